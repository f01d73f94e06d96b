/*
 * Handles document banner add, list, image and delete requests. A banner that is not found ends on
 * Error/Unknown. DeleteDocBanner sends an empty id back to List with status 400.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MediatR;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using RMS.Utility;
using RMS.Utility.Models;
using RMS.Web.Helper;

namespace RMS.Web.Controllers
{
    public class DocBannerController : Controller
    {
        private readonly IMediator _mediator;

        public DocBannerController(IMediator mediator) => _mediator = mediator;
        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid dbId)
        {
            // Whitespace-only values become null so the redirect omits them.
            msg = string.IsNullOrWhiteSpace(msg) ? null : msg;
            Status = string.IsNullOrWhiteSpace(Status) ? null : Status;

            try
            {
                ViewBag.Msg = msg;
                ViewBag.Status = Status;
                if (dbId == Guid.Empty) return View(new DocBannerVM());
                var banner = await _mediator.Send(new GetDocBannerQuery(dbId));
                return banner == null ? RedirectToAction("List", "DocBanner", new { msg = "Banner not found", Status = StatusCodes.Status404NotFound }) : View(banner);
            }
            catch (Exception ex)
            {
                // Redirect to Unknown action with message and status if an exception occurs
                return RedirectToAction("Unknown", "Error", new { msg = ex.Message, Status = StatusCodes.Status500InternalServerError });
            }
        }

        [HttpPost]
        public async Task<IActionResult> Add(DocBannerVM docBannerVM)
        {
            if (docBannerVM.Id == Guid.Empty && docBannerVM.file == null)
                return RedirectToAction("List", "DocBanner", new { type = "empty" });
            await _mediator.Send(new SaveDocBannerCommand(docBannerVM));
            return RedirectToAction("List", "DocBanner", new { type = "succ" });

        }

        [HttpGet]
        public async Task<IActionResult> List(string? msg, string? Status)
        {
            msg = string.IsNullOrWhiteSpace(msg) ? null : msg;
            Status = string.IsNullOrWhiteSpace(Status) ? null : Status;

            try
            {
                ViewBag.Msg = msg;
                ViewBag.Status = Status;
                return View(await _mediator.Send(new GetDocBannersQuery()));
            }
            catch (Exception ex)
            {
                // Redirect to Unknown action with message and status if an exception occurs
                return RedirectToAction("Unknown", "Error", new { msg = ex.Message, Status = StatusCodes.Status500InternalServerError });
            }
        }

        [HttpGet]
        public async Task<IActionResult> GetDocumentById(Guid id)
        {
            var file = await _mediator.Send(new GetDocBannerFileQuery(id));
            if (file != null) return File(file.Data, file.ContentType, file.FileName);
            return RedirectToAction("Unknown", "Error", new { msg = "Banner not found", Status = StatusCodes.Status404NotFound });

        }

        [HttpGet]
        public async Task<IActionResult> DeleteDocBanner(Guid dbId)
        {
            // A missing or unparsable dbId binds to Guid.Empty and is sent back to List with
            // status 400.
            if (dbId == Guid.Empty)
            {
                return RedirectToAction("List", "DocBanner", new { msg = "Please, Provide DocBannerId.", Status = StatusCodes.Status400BadRequest });
            }
            if (await _mediator.Send(new DeleteDocBannerCommand(dbId)))
                return RedirectToAction("List", "DocBanner", new { msg = "Banner deleted", Status = "Success" });
            return RedirectToAction("Unknown", "Error", new { msg = "Banner not found", Status = StatusCodes.Status404NotFound });

        }
    }
}

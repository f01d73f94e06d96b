/*
 * Handles committee add, list and delete requests. DeleteCommitee sends an empty id back to List
 * with status 400 and an unknown one to Error/Unknown.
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
using RMS.Utility.Models.Commitee;
using RMS.Web.Helper;

namespace RMS.Web.Controllers
{
    public class CommiteeController : Controller
    {
        private readonly IMediator _mediator;

        public CommiteeController(IMediator mediator) => _mediator = mediator;
        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid cId)
        {
            // Whitespace-only msg and Status become null so the redirect omits them.
            msg = string.IsNullOrWhiteSpace(msg) ? null : msg;
            Status = string.IsNullOrWhiteSpace(Status) ? null : Status;

            try
            {
                ViewBag.Msg = msg;
                ViewBag.Status = Status;
                return View(cId == Guid.Empty ? new CommiteeVM() : await _mediator.Send(new GetCommiteeQuery(cId)) ?? new CommiteeVM());
            }
            catch (Exception ex)
            {
                // Redirect to Unknown action with message and status if an exception occurs
                return RedirectToAction("Unknown", "Error", new { msg = ex.Message, Status = StatusCodes.Status500InternalServerError });
            }
        }

        [HttpPost]
        public async Task<IActionResult> Add(CommiteeVM CommiteeVM)
        {
            if (string.IsNullOrWhiteSpace(CommiteeVM.MemberName))
                return RedirectToAction("Add", "Commitee", new { msg = "Member name is required.", Status = StatusCodes.Status400BadRequest });
            await _mediator.Send(new SaveCommiteeCommand(CommiteeVM));
            return RedirectToAction("List", "Commitee", new { msg = "Committee member saved", Status = "Success" });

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
                return View(await _mediator.Send(new GetCommiteesQuery()));
            }
            catch (Exception ex)
            {
                // Redirect to Unknown action with message and status if an exception occurs
                return RedirectToAction("Unknown", "Error", new { msg = ex.Message, Status = StatusCodes.Status500InternalServerError });
            }
        }

        /// <summary>
        /// DeleteCommitee
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public async Task<IActionResult> DeleteCommitee(Guid cId)
        {
            // A missing or unparsable cId query value binds to Guid.Empty, so both cases take this
            // 400 branch.
            if (cId == Guid.Empty)
            {
                return RedirectToAction("List", "Commitee", new { msg = "Please, Provide commiteeId.", Status = StatusCodes.Status400BadRequest });
            }
            if (await _mediator.Send(new DeleteCommiteeCommand(cId)))
                return RedirectToAction("List", "Commitee", new { msg = "Committee member deleted", Status = "Success" });
            return RedirectToAction("Unknown", "Error", new { msg = "Committee member not Found", Status = StatusCodes.Status404NotFound });

        }
    }
}

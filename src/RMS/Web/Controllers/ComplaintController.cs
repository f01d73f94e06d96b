/*
 * Handles resident complaint requests: add, filtered list, document lookup, deletion, and a JSON
 * endpoint keyed by building that lists the units with complaints for a page script to show.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RMS.Utility.Models;
using RMS.Web.Helper;

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading.Tasks;
using MediatR;
using Microsoft.AspNetCore.Authentication;

using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using RMS.Utility;
using RMS.Utility.Models.ResidentManagement;

namespace RMS.Web.Controllers
{
    public class ComplaintController : Controller
    {
        private readonly IMediator _mediator;

        public ComplaintController(IMediator mediator) => _mediator = mediator;

        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid cId)
        {
            // Whitespace-only msg and Status become null so they drop out of the redirect query
            // string.
            msg = string.IsNullOrWhiteSpace(msg) ? null : msg;
            Status = string.IsNullOrWhiteSpace(Status) ? null : Status;

            try
            {
                ViewBag.Msg = msg;
                ViewBag.Status = Status;
                return View(new ComplaintVM());
            }
            catch (Exception ex)
            {
                // Redirect to Unknown action with message and status if an exception occurs
                return RedirectToAction("Unknown", "Error", new { msg = ex.Message, Status = StatusCodes.Status500InternalServerError });
            }
        }

        [HttpPost]

        public async Task<IActionResult> Add(ComplaintVM ComplaintVM)
        {
            if (string.IsNullOrWhiteSpace(ComplaintVM.Title))
                return RedirectToAction("Add", "Complaint", new { msg = "Please, Provide a subject.", Status = StatusCodes.Status400BadRequest });
            await _mediator.Send(new SaveComplaintCommand(ComplaintVM));
            return RedirectToAction("List", "Complaint", new { msg = "Complaint saved", Status = "Success" });
        }

        [HttpGet]
        public async Task<IActionResult> List(string? msg , string? Status, DateTime FromDate, DateTime ToDate, Guid Building, Guid Unit, Status ListStatus, bool byFilter)
        {
            msg =string.IsNullOrWhiteSpace(msg) ? null : msg;
            Status =string.IsNullOrWhiteSpace(Status) ? null : Status;

            ViewBag.Msg = msg;
            ViewBag.Status = Status;
            // The filters apply only when the filter form sent byFilter.
            var complaints = byFilter
                ? await _mediator.Send(new GetComplaintsQuery(FromDate, ToDate, Building, Unit == Guid.Empty ? null : Unit.ToString(), (int)ListStatus))
                : await _mediator.Send(new GetComplaintsQuery(DateTime.MinValue, DateTime.MinValue, Guid.Empty, null, 0));
            return View(complaints);

        }

        [HttpPost]
        public async Task<JsonResult> AjaxMethod(string buildingId)
        {
           
            // The JSON body is the building's units with complaints, ["Building Not Selected"] for
            // a blank id, and ["Something Went Wrong"] when an exception is caught.
            var model = new List<string>();
            try
            {
                // Empty and whitespace-only ids are treated alike as no selection.
                if (string.IsNullOrWhiteSpace(buildingId))
                {
                    model.Add("Building Not Selected");
                    return Json(model);
                }
                model.AddRange(await _mediator.Send(new GetComplaintUnitsQuery(Guid.Parse(buildingId))));
                return Json(model);
            }
            catch (Exception ex)
            {
                model.Add("Something Went Wrong");
                return Json(model);
            }
            
        }

        [HttpGet]
        public async Task<IActionResult> GetDocumentById(Guid id)
        {
            try
            {

                var document = await _mediator.Send(new GetComplaintDocumentQuery(id));
                if (document != null) return File(document.Data, document.ContentType ?? "application/octet-stream", document.FileName);
                return RedirectToAction("Unknown", "Error", new { msg = "Docmuent Bind Image not Found", Status = StatusCodes.Status500InternalServerError });

            }
            catch (Exception ex)
            {
                // Redirect to Unknown action with message and status if an exception occurs
                return RedirectToAction("Unknown", "Error", new { msg = ex.Message, Status = StatusCodes.Status500InternalServerError });
            }
        }

        [HttpGet]
        public async Task<IActionResult> DeleteComplaint(Guid cId)
        {
            // Guid.Empty is also what a missing or unparsable cId binds to; it returns to List with
            // status 400.
            if (cId == Guid.Empty)
            {
                return RedirectToAction("List", "Complaint", new { msg = "Please, Provide complaintId.", Status = StatusCodes.Status400BadRequest });
            }
            if (await _mediator.Send(new DeleteComplaintCommand(cId)))
                return RedirectToAction("List", "Complaint", new { msg = "Complaint deleted", Status = "Success" });
            return RedirectToAction("Unknown", "Error", new { msg = "Complaint not Found", Status = StatusCodes.Status404NotFound });

        }

    }
}

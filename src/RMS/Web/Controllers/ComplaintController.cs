/*
 * Handles resident complaint requests: add, filtered list, document lookup, deletion, and a JSON
 * endpoint keyed by building. The page actions answer with redirects. The GET Add goes to List,
 * and List forwards its message and status to Error/Unknown. AjaxMethod alone returns data: a JSON
 * array of strings for a page script to show.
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
        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid cId)
        {
            // Whitespace-only msg and Status become null so they drop out of the redirect query
            // string.
            msg = string.IsNullOrWhiteSpace(msg) ? null : msg;
            Status = string.IsNullOrWhiteSpace(Status) ? null : Status;

            try
            {
                return RedirectToAction("List", "Complaint", new { msg, Status });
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
            // Here Status is the text "False" rather than a numeric HTTP code like the other
            // redirects.
            return RedirectToAction("Unknown", "Error", new { msg = "Unknown", Status = "False" });
        }

        [HttpGet]
        public async Task<IActionResult> List(string? msg , string? Status, DateTime FromDate, DateTime ToDate, Guid Building, Guid Unit, Status ListStatus, bool byFilter)
        {
            msg =string.IsNullOrWhiteSpace(msg) ? null : msg;
            Status =string.IsNullOrWhiteSpace(Status) ? null : Status;

            // Whatever the date, building, unit and status filters hold, only msg and Status are
            // forwarded to the error page.
            return RedirectToAction("Unknown", "Error", new { msg = msg, Status= Status });

        }

        [HttpPost]
        public async Task<JsonResult> AjaxMethod(string buildingId)
        {
           
            // The list starts empty, so the JSON body is [] for any non-blank building id,
            // ["Building Not Selected"] for a blank one, and ["Something Went Wrong"] when an
            // exception is caught.
            var model = new List<string>();
            try
            {
                // Empty and whitespace-only ids are treated alike as no selection.
                if (string.IsNullOrWhiteSpace(buildingId))
                {
                    model.Add("Building Not Selected");
                    return Json(model);
                }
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

              

                // Every id ends on the error page with status 500. The catch below would send the
                // exception message instead.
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
            // Guid.Empty is also what a missing or unparsable cId binds to. It returns to List
            // with status 400, while any other id ends on the error page with 500.
            if (cId == Guid.Empty)
            {
                return RedirectToAction("List", "Complaint", new { msg = "Please, Provide complaintId.", Status = StatusCodes.Status400BadRequest });
            }
            return RedirectToAction("Unknown", "Error", new { msg = "Complaint Image not Found", Status = StatusCodes.Status500InternalServerError });

        }

    }
}

/*
 * Handles committee add, list and delete requests, each answered by a redirect rather than a view.
 * The GET Add passes its message and status to the List action of the controller named Committee.
 * List, the POST Add and deletions with a non-empty id all end on Error/Unknown. Only
 * DeleteCommitee checks its input: an empty id goes back to List with status 400.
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
        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid cId)
        {
            // Whitespace-only msg and Status become null so the redirect omits them.
            msg = string.IsNullOrWhiteSpace(msg) ? null : msg;
            Status = string.IsNullOrWhiteSpace(Status) ? null : Status;

            try
            {
                // The target controller is named Committee, and msg and Status travel as query
                // values whatever cId holds.
                return RedirectToAction("List", "Committee", new { msg, Status });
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
            // Whatever committee data is posted, the result is the error page with status 500.
            return RedirectToAction("Unknown", "Error", new { msg = "Failed to retrieve history of issue.", Status = StatusCodes.Status500InternalServerError });

        }

        [HttpGet]
        public async Task<IActionResult> List(string? msg, string? Status)
        {
            msg = string.IsNullOrWhiteSpace(msg) ? null : msg;
            Status = string.IsNullOrWhiteSpace(Status) ? null : Status;

            try
            {



                return RedirectToAction("Unknown", "Error", new { msg, Status });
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
            // 400 branch. Any other id ends on the error page with status 500.
            if (cId == Guid.Empty)
            {
                return RedirectToAction("List", "Committee", new { msg = "Please, Provide commiteeId.", Status = StatusCodes.Status400BadRequest });
            }
            return RedirectToAction("Unknown", "Error", new { msg = "Complaint Image not Found", Status = StatusCodes.Status500InternalServerError });

        }
    }
}

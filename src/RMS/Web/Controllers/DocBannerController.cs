/*
 * Handles document banner add, list, lookup and delete requests, answering each with a redirect.
 * The GET Add forwards its message and status to List, which passes them on to Error/Unknown. The
 * POST Add and deletions with a non-empty id go to the error page directly with status 500.
 * DeleteDocBanner sends an empty id back to List with status 400.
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
        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid dbId)
        {
            // Whitespace-only values become null so the redirect omits them.
            msg = string.IsNullOrWhiteSpace(msg) ? null : msg;
            Status = string.IsNullOrWhiteSpace(Status) ? null : Status;

            try
            {
                // Whatever dbId holds, the request moves on to List carrying msg and Status.
                return RedirectToAction("List", "DocBanner", new { msg, Status });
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
            // Whatever banner data is posted, the result is the error page with status 500.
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

        [HttpGet]
        public async Task<IActionResult> GetDocumentById(Guid id)
        {
            return RedirectToAction("Unknown", "Error", new { msg = "", Status = "" });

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
            return RedirectToAction("Unknown", "Error", new { msg = "Failed to retrieve history of issue.", Status = StatusCodes.Status500InternalServerError });

        }
    }
}

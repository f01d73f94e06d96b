/*
 * Handles facility booking list, status change and delete requests, each ending in a redirect to
 * Error/Unknown. StatusUpdateFacilityBooking reports status 500, while DeleteFacilityBooking
 * reports 404.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using MediatR;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using RMS.Utility;
using RMS.Utility.Models;
using RMS.Utility.Helper;
using RMS.Web.Helper;
using Microsoft.AspNetCore.Authentication;

namespace RMS.Web.Controllers
{
    public class FacilityBookingController : Controller
    {
        [HttpGet]
        public async Task<IActionResult> List(string msg, string Status, DateTime FromDate, DateTime ToDate, Guid UserId, Guid FacilityId, StatusModel ListStatus, bool byFilter)
        {
            msg = string.IsNullOrWhiteSpace(msg) ? null : msg;
            // Only an exactly empty Status becomes null, so a value such as " " is kept and
            // forwarded. msg, by contrast, is cleared when it is blank or whitespace.
            Status =(Status == "" ? null : Status);

          

            // Whatever the date, user, facility and status filters hold, only msg and Status reach
            // the error page.
            return RedirectToAction("Unknown", "Error", new { msg, Status });
        }

        [HttpGet]
        public async Task<IActionResult> StatusUpdateFacilityBooking(Guid fbId, Utility.Models.Status status)
        {
            // Whatever fbId and status are given, every call gets the same error page with status
            // 500.
            return RedirectToAction("Unknown", "Error", new { msg = "Apartment Booking facility not Found", Status = StatusCodes.Status500InternalServerError });
        }

        [HttpGet]
        public async Task<IActionResult> DeleteFacilityBooking(Guid fbId)
        {
            return RedirectToAction("Unknown", "Error", new { msg = "Apartment Booking Facility not Found", Status =StatusCodes.Status404NotFound});
        }

    }
}

/*
 * Handles facility booking list, status change and delete requests. A booking that is not found
 * ends on Error/Unknown: status 500 for a status change, 404 for a delete.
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
        private readonly IMediator _mediator;

        public FacilityBookingController(IMediator mediator) => _mediator = mediator;

        [HttpGet]
        public async Task<IActionResult> List(string msg, string Status, DateTime FromDate, DateTime ToDate, Guid UserId, Guid FacilityId, StatusModel ListStatus, bool byFilter)
        {
            msg = string.IsNullOrWhiteSpace(msg) ? null : msg;
            Status =(Status == "" ? null : Status);
            ViewBag.Msg = msg;
            ViewBag.Status = Status;
            var bookings = byFilter ? await _mediator.Send(new GetFacilityBookingsQuery(FromDate, ToDate, UserId, FacilityId, (int)ListStatus))
                : await _mediator.Send(new GetFacilityBookingsQuery(DateTime.MinValue, DateTime.MinValue, Guid.Empty, Guid.Empty, 0));
            return View(bookings);
        }

        [HttpGet]
        public async Task<IActionResult> StatusUpdateFacilityBooking(Guid fbId, Utility.Models.Status status)
        {
            if (await _mediator.Send(new UpdateFacilityBookingStatusCommand(fbId, (int)status)))
                return RedirectToAction("List", new { msg = "Status updated", Status = "Success" });
            return RedirectToAction("Unknown", "Error", new { msg = "Apartment Booking facility not Found", Status = StatusCodes.Status500InternalServerError });
        }

        [HttpGet]
        public async Task<IActionResult> DeleteFacilityBooking(Guid fbId)
        {
            if (await _mediator.Send(new DeleteFacilityBookingCommand(fbId)))
                return RedirectToAction("List", new { msg = "Booking deleted", Status = "Success" });
            return RedirectToAction("Unknown", "Error", new { msg = "Apartment Booking Facility not Found", Status =StatusCodes.Status404NotFound});
        }

    }
}

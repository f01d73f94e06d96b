/*
 * Backs the booking-slot screens: an add form, a list and a delete action. The POST Add checks
 * that a facility and then a service provider were chosen, and re-renders the form with a model
 * error on the first one missing; otherwise it redirects to List. DeleteSlot redirects to List
 * with msg and Status, and List keeps its own URL in TempData under OldUrl.
 */
using Microsoft.AspNetCore.Mvc;
using RMS.Entity.Entities;
using RMS.Services.IServices;
using RMS.Utility.Models;


using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RMS.Utility.Models.Inquiry;
using RMS.Utility.Interface;
using RMS.Utility.Constants;
using System.Net.Http;
using static RMS.Utility.Constants.SD;
using Microsoft.AspNetCore.Http;

namespace RMS.Web.Controllers
{
    public class SlotController : Controller
    {
        private readonly ISlotService _slotService;

        public SlotController(ISlotService slotService) => _slotService = slotService;

        #region GET : Add

        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid sId)
        {

            SlotVM model = sId == Guid.Empty ? new SlotVM() : await _slotService.GetAsync(sId) ?? new SlotVM();



            return View(model);
        }

        #endregion GET : Add

        #region POST : Add

        [HttpPost]
        public async Task<IActionResult> Add(SlotVM Slot)
        {
            // Only the first missing field is reported: with both empty, the form comes back with
            // an error on FacilityId alone, and ServiceProviderId is flagged only on the next
            // submit.
            if (Slot.FacilityId == null)
            {
                ModelState.AddModelError("FacilityId", "This is Rquired Field");


                // Returning the view with the posted model keeps the user's entries and lets
                // validation helpers show the error beside the field.
                return View(Slot);
            }
            if (Slot.ServiceProviderId == null)
            {
                ModelState.AddModelError("ServiceProviderId", "This is Rquired Field");


                return View(Slot);
            }

            await _slotService.SaveAsync(Slot);

            return RedirectToAction("List");
        }

        #endregion POST : Add

        #region GET : LIST

        [HttpGet]
        public async Task<IActionResult> List(string msg, string Status)
        {
            TempData["OldUrl"] = Request.Path + Request.QueryString;
            List<SlotVM> lstSlot = await _slotService.GetAllAsync();
            ViewBag.Msg = msg;
            ViewBag.Status = Status;


            return View(lstSlot);
        }

        #endregion GET : LIST

        #region GET : DELETE

        [HttpGet]
        public async Task<IActionResult> DeleteSlot(Guid sId)
        {
            string msg = "Successfully";
            string Status = SD.SUCCESS;
            if (!await _slotService.DeleteAsync(sId)) { msg = "Slot not found"; Status = SD.WARNING; }

            return RedirectToAction("List", "Slot", new { msg = msg, Status = Status });
        }

        #endregion GET : DELETE




    }
}

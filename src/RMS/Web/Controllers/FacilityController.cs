/*
 * Backs the facility screens: an add form, a list page and a delete action. The GET Add hands its
 * view a fresh FacilityVM, or the stored one for fId, the POST Add sends the browser to List, and DeleteFacility redirects to
 * List with msg and Status route values. List stores its own URL in TempData before rendering, so
 * a later request can return to the same list.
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
using System.Security.Claims;
using RMS.Utility.CommonUtilities;

namespace RMS.Web.Controllers
{
    public class FacilityController : Controller
    {
        private readonly IFacilityService _facilityService;

        public FacilityController(IFacilityService facilityService) => _facilityService = facilityService;

        #region GET : Add

        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid fId)
        {


            FacilityVM Data = fId == Guid.Empty ? new FacilityVM() : await _facilityService.GetAsync(fId) ?? new FacilityVM();

            return View(Data);
        }

        #endregion GET : Add

        #region POST : Add

        [HttpPost]
        public async Task<IActionResult> Add(FacilityVM facilityVM)
        {
            await _facilityService.SaveAsync(facilityVM);


            return RedirectToAction("List");
        }

        #endregion POST : Add
        #region GET : LIST

        [HttpGet]
        public async Task<IActionResult> List(string msg, string Status)
        {
            TempData["OldUrl"] = Request.Path + Request.QueryString;
            List<FacilityVM> lstFacility = await _facilityService.GetAllAsync();
            ViewBag.Msg = msg;
            ViewBag.Status = Status;
          

            return View(lstFacility);
        }

        #endregion GET : LIST

        #region GET : DELETE

        [HttpGet]
        public async Task<IActionResult> DeleteFacility(Guid fId)
        {
            string msg = "Successfully";
            string Status = SD.SUCCESS;
            if (!await _facilityService.DeleteAsync(fId)) { msg = "Facility not found"; Status = SD.WARNING; }

            // The anonymous object becomes query values, giving a URL of the form
            // /Facility/List?msg=Successfully&Status=… whose values bind to List's msg and Status
            // parameters.
            return RedirectToAction("List", "Facility", new { msg = msg, Status = Status });
        }

        #endregion GET : DELETE




    }
}

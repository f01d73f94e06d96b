/*
 * Backs the facility screens: an add form, a list page and a delete action. The GET Add hands its
 * view a fresh FacilityVM, the POST Add sends the browser to List, and DeleteFacility redirects to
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

        #region GET : Add

        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid fId)
        {


            FacilityVM Data = new FacilityVM();

            return View(Data);
        }

        #endregion GET : Add

        #region POST : Add

        [HttpPost]
        public async Task<IActionResult> Add(FacilityVM facilityVM)
        {



            return RedirectToAction("List");
        }

        #endregion POST : Add
        #region GET : LIST

        [HttpGet]
        public async Task<IActionResult> List(string msg, string Status)
        {
            TempData["OldUrl"] = Request.Path + Request.QueryString;
            List<FacilityVM> lstFacility = new List<FacilityVM>();
          

            return View(lstFacility);
        }

        #endregion GET : LIST

        #region GET : DELETE

        [HttpGet]
        public async Task<IActionResult> DeleteFacility(Guid fId)
        {
            string msg = "Successfully";
            string Status = SD.SUCCESS;
          

            // The anonymous object becomes query values, giving a URL of the form
            // /Facility/List?msg=Successfully&Status=… whose values bind to List's msg and Status
            // parameters.
            return RedirectToAction("List", "Facility", new { msg = msg, Status = Status });
        }

        #endregion GET : DELETE




    }
}

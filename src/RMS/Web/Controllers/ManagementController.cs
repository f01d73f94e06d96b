/*
 * Backs the management-member screens: an add form, a list, a delete action and a JSON document
 * lookup. Add on GET renders a new ManagementVM and Add on POST redirects to List.
 * DeleteManagement redirects to List with msg and Status, so the list page gets a success outcome.
 * GetDocumentById answers with JSON instead of a view, for script calls from a page.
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
    public class ManagementController : Controller
    {

        #region GET : Add

        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid mId)
        {


            ManagementVM model = new ManagementVM();

            return View(model);
        }

        #endregion GET : Add

        #region POST : Add

        [HttpPost]
        public async Task<IActionResult> Add(ManagementVM managementVM)
        {
            return RedirectToAction("List");
        }

        #endregion POST : Add

        #region GET : LIST

        [HttpGet]
        public async Task<IActionResult> List(string msg, string Status)
        {
            // Path plus query, e.g. /Management/List?msg=Successfully, is kept under TempData
            // "OldUrl" so the next request can read where the list was.
            TempData["OldUrl"] = Request.Path + Request.QueryString;
            List<ManagementVM> lstManagement = new List<ManagementVM>();


            return View(lstManagement);
        }

        #endregion GET : LIST

        #region GET : DELETE

        [HttpGet]
        public async Task<IActionResult> DeleteManagement(Guid mId)
        {
            string msg = "Successfully";
            string Status = SD.SUCCESS;


            return RedirectToAction("List", "Management", new { msg = msg, Status = Status });
        }

        #endregion GET : DELETE

        [HttpGet]
        public async Task<IActionResult> GetDocumentById(Guid id)
        {
            // Serialises as {"success":false,"message":"Not Found"}, so a caller should test
            // success before using the payload.
            return Json(new { success = false, message = "Not Found" });
        }


    }
}

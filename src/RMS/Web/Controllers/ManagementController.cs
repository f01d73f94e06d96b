/*
 * Backs the management-member screens: an add form, a list, a delete action and a JSON document
 * lookup. Add on GET renders a new ManagementVM, or the stored one for mId, and Add on POST redirects to List.
 * DeleteManagement redirects to List with msg and Status: success, or a warning when not found.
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
        private readonly IManagementService _managementService;

        public ManagementController(IManagementService managementService) => _managementService = managementService;

        #region GET : Add

        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid mId)
        {


            ManagementVM model = mId == Guid.Empty ? new ManagementVM() : await _managementService.GetAsync(mId) ?? new ManagementVM();
            ViewBag.allTables = await _managementService.GetTablesAsync();

            return View(model);
        }

        #endregion GET : Add

        #region POST : Add

        [HttpPost]
        public async Task<IActionResult> Add(ManagementVM managementVM)
        {
            await _managementService.SaveAsync(managementVM);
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
            List<ManagementVM> lstManagement = await _managementService.GetAllAsync();
            ViewBag.Msg = msg;
            ViewBag.Status = Status;


            return View(lstManagement);
        }

        #endregion GET : LIST

        #region GET : DELETE

        [HttpGet]
        public async Task<IActionResult> DeleteManagement(Guid mId)
        {
            string msg = "Successfully";
            string Status = SD.SUCCESS;
            if (!await _managementService.DeleteAsync(mId)) { msg = "Management member not found"; Status = SD.WARNING; }

            return RedirectToAction("List", "Management", new { msg = msg, Status = Status });
        }

        #endregion GET : DELETE

        [HttpGet]
        public async Task<IActionResult> GetDocumentById(Guid id)
        {
            // Answers {"success":false,"message":"Not Found"} when there is no document, so a
            // caller should test success before using the payload.
            var document = await _managementService.GetDocumentAsync(id);
            if (document == null) return Json(new { success = false, message = "Not Found" });
            return Json(new { success = true, fileName = document.FileName, contentType = document.ContentType, data = Convert.ToBase64String(document.Data) });
        }


    }
}

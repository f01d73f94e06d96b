/*
 * Backs the inquiry screens with the same add, list and delete actions as the other admin
 * controllers. Add on GET renders a new InquiryVM, or the stored one for cId, Add on POST redirects to List, and
 * DeleteInquiry redirects to List carrying msg and Status. List saves the requested path and query
 * string under the OldUrl TempData key, then renders its view.
 */
using Microsoft.AspNetCore.Http;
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
using static RMS.Utility.Constants.SD;

namespace RMS.Web.Controllers
{
    public class InquiryController : Controller
    {
        private readonly IInquiryService _inquiryService;

        public InquiryController(IInquiryService inquiryService) => _inquiryService = inquiryService;

        #region GET : Add

        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid cId)
        {


            InquiryVM Inquiry = cId == Guid.Empty ? new InquiryVM() : await _inquiryService.GetAsync(cId) ?? new InquiryVM();
            return View(Inquiry);
        }

        #endregion GET : Add

        #region POST : Add

        [HttpPost]
        public async Task<IActionResult> Add(InquiryVM InquiryVM)
        {
            await _inquiryService.SaveAsync(InquiryVM);
            return RedirectToAction("List");
        }

        #endregion POST : Add

        #region GET : LIST

        [HttpGet]
        public async Task<IActionResult> List(string msg, string Status)
        {
            TempData["OldUrl"] = Request.Path + Request.QueryString;
            IEnumerable<InquiryVM> lstInquiry = await _inquiryService.GetAllAsync();
            ViewBag.Msg = msg;
            ViewBag.Status = Status;


            return View(lstInquiry);
        }

        #endregion GET : LIST

        #region GET : DELETE

        [HttpGet]
        public async Task<IActionResult> DeleteInquiry(Guid cId)
        {
            string msg = "Successfully";
            string Status = SD.SUCCESS;
            if (!await _inquiryService.DeleteAsync(cId)) { msg = "Inquiry not found"; Status = SD.WARNING; }

            return RedirectToAction("List", "Inquiry", new { msg = msg, Status = Status });
        }

        #endregion GET : DELETE




    }
}

/*
 * Backs the residence screens: an add form, a list, a delete action, a parking list and JSON
 * endpoints for documents and QR codes. Add renders a ResidenceVM and List a filtered, paged
 * ResidenceListVM, while the POST Add
 * and DeleteResidence end by redirecting to List, the latter with msg and Status values.
 * GenerateQRCode is a static helper that turns a text code into an inline image string that an img
 * tag can show directly. List and ParkingList both store their own URL in TempData under OldUrl
 * before rendering.
 */
using Microsoft.AspNetCore.Mvc;
using RMS.Entity.Entities;
using RMS.Services.IServices;
using RMS.Utility.Models;


using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using RMS.Utility.Models.Inquiry;
using RMS.Utility.Interface;
using RMS.Utility.Constants;
using ZXing;
using System.Security.Claims;
using System.Drawing.Imaging;
using System.Drawing;
using ZXing.Common;
using RMS.Utility.CommonUtilities;
using static RMS.Utility.Constants.SD;
using Microsoft.AspNetCore.Http;
using System.Linq.Expressions;
using RMS.Utility.Models.ViewModel;

namespace RMS.Web.Controllers
{
    public class ResidenceController : Controller
    {
        private readonly IResidenceService _residenceService;

        public ResidenceController(IResidenceService residenceService) => _residenceService = residenceService;

        #region GET : Add

        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid resId)
        {

            ResidenceVM model = new ResidenceVM();
          

            if (resId != Guid.Empty)
            {
                model = await _residenceService.GetAsync(resId) ?? model;
            }

            return View(model);
        }

        #endregion GET : Add

        #region POST : Add

        [HttpPost]
        public async Task<IActionResult> Add(ResidenceVM residenceVM)
        {
            await _residenceService.SaveAsync(residenceVM);

            return RedirectToAction("List");
        }

        #endregion POST : Add

        #region GET : LIST

        [HttpGet]
        public async Task<IActionResult> List(string msg, string Status, ResidenceCondition Condition)
        {
            TempData["OldUrl"] = Request.Path + Request.QueryString;
            Condition ??= new ResidenceCondition();
            IEnumerable<ResidenceVM> lstResidence = await _residenceService.GetAllAsync();
            if (!string.IsNullOrWhiteSpace(Condition.city)) lstResidence = lstResidence.Where(r => r.City == Condition.city);
            if (!string.IsNullOrWhiteSpace(Condition.area)) lstResidence = lstResidence.Where(r => r.Area == Condition.area);
            if (!string.IsNullOrWhiteSpace(Condition.address)) lstResidence = lstResidence.Where(r => r.ResidenceAddress?.Contains(Condition.address) == true);
            if (Condition.floor != null) lstResidence = lstResidence.Where(r => r.Floor == Condition.floor);
            var found = lstResidence.ToList();
            var model = new ResidenceListVM { Condition = Condition };
            model.ResidencesList = new RMS.Utility.Group.PagedResult<RMS.Utility.DTOs.ResidenceDTO> { TotalCount = found.Count };
            model.ResidencesList.Pagination.Data = found.Skip((Math.Max(Condition.pageIndex, 1) - 1) * PaginationViewComponent.PageSize).Take(PaginationViewComponent.PageSize)
                .Select(r => new RMS.Utility.DTOs.ResidenceDTO { Id = r.Id, ResidenceName = r.ResidenceName, ResidenceAddress = r.ResidenceAddress }).ToList();

            return View(model);
        }

        #endregion GET : LIST

        #region GET : DOCUMENT

        [HttpGet]
        public async Task<IActionResult> GetDocumentById(Guid id)
        {
            var document = await _residenceService.GetDocumentAsync(id);
            if (document != null) return File(document.Data, document.ContentType ?? "application/octet-stream", document.FileName);
            return Json(new { success = false, message = "Not Found" });
        }

        /// <summary>
        /// Encodes Code as a QR symbol, draws it into an in-memory bitmap, saves that as JPEG bytes
        /// and returns the bytes Base64-encoded behind a data URI prefix.
        /// </summary>
        public static string GenerateQRCode(string Code)
        {

            using (var stream = new MemoryStream())
            {
                // Produces a 120 by 120 pixel image with a one-module margin; PureBarcode keeps
                // the symbol free of any printed text.
                var writer = new ZXing.BarcodeWriter()
                {

                    Format = ZXing.BarcodeFormat.QR_CODE,
                    Options = new EncodingOptions
                    {
                        Height = 120,
                        Width = 120,
                        Margin = 1,
                        PureBarcode = true
                    }
                };
                // Both images are disposed at the end of this statement; Save has written into the
                // stream before ToArray reads it on the next line.
                using (var result = writer.Write(Code))
                using (var bitmap = new Bitmap(result))
                    bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                // ToArray copies the whole buffer regardless of stream position; Base64 turns each
                // three bytes into four characters, so 300 bytes become 400 characters.
                return "data:image/jpeg;base64," + Convert.ToBase64String(stream.ToArray());
            }




        }

        [HttpGet]

        public async Task<IActionResult> GetQrcodeById(Guid id)
        {
            var residence = await _residenceService.GetAsync(id);
            if (!string.IsNullOrEmpty(residence?.Code)) return Json(new { success = true, data = GenerateQRCode(residence.Code) });
            return Json(new { success = false, message = "Not Found" });
        }

        #endregion GET : DOCUMENT

        #region GET : DELETE

        [HttpGet]
        public async Task<IActionResult> DeleteResidence(Guid resId)
        {
            string msg = "Successfully";
            string Status = SD.SUCCESS;
            if (!await _residenceService.DeleteAsync(resId)) { msg = "Residence not found"; Status = SD.WARNING; }
            return RedirectToAction("List", "Residence", new { msg = msg, Status = Status });
        }

        #endregion GET : DELETE

        #region GET : PARKING LIST

        [HttpGet]
        public async Task<IActionResult> ParkingList(string msg, string Status)
        {
            TempData["OldUrl"] = Request.Path + Request.QueryString;
            List<ResidenceVM> lstResidence = (await _residenceService.GetAllAsync()).Where(r => !string.IsNullOrEmpty(r.ParkingSlot)).ToList();
          
            return View(lstResidence);
        }

        #endregion GET : PARKING LIST
    }
}

/*
 * Handles checkpoint requests: adding (with its QR image), listing, guard check logs, QR lookup
 * and deletion. Failures end on Error/Unknown with the message and status in the query string.
 * GenerateQRCode is static and stands apart from the actions: it draws a QR image, saves it under
 * the web root and returns the URL path the site serves it from.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MediatR;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using QRCoder;
using RMS.Utility;
using RMS.Utility.Models;
using RMS.Web.Helper;

namespace RMS.Web.Controllers
{
    public class CheckpointController : Controller
    {
        private readonly IMediator _mediator;

        public CheckpointController(IMediator mediator) => _mediator = mediator;

        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status,Guid cId)
        {
            // Blank or whitespace-only values become null, so the redirect leaves them out of the
            // query string instead of carrying empty text.
            msg = string.IsNullOrWhiteSpace(msg) ? null : msg;
            Status = string.IsNullOrWhiteSpace(Status) ? null : Status;

            try
            {
                TempData["message"] = msg;
                if (cId == Guid.Empty) return View(new CheckpointVM());
                var checkpoint = await _mediator.Send(new GetCheckpointQuery(cId));
                return checkpoint == null ? RedirectToAction("List", "Checkpoint", new { msg = "Checkpoint not found", Status = StatusCodes.Status404NotFound }) : View(checkpoint);
            }
            catch (Exception ex)
            {
                // Redirect to Unknown action with message and status if an exception occurs
                return RedirectToAction("Unknown", "Error", new { msg = ex.Message, Status = StatusCodes.Status500InternalServerError });
            }
        }


        [HttpPost]
        public async Task<IActionResult> Add(CheckpointVM CheckpointVM)
        {
            try
            {
                CheckpointVM.QrCodePath = GenerateQRCode(CheckpointVM.CheckpointCode);
                await _mediator.Send(new SaveCheckpointCommand(CheckpointVM));
                return RedirectToAction("List", "Checkpoint", new { msg = "Checkpoint saved", Status = "Success" });
            }
            catch (Exception ex)
            {
                return RedirectToAction("Unknown", "Error", new { msg = ex.Message, Status = StatusCodes.Status500InternalServerError });
            }
        }



        [HttpGet]
        public async Task<IActionResult> List(string msg, string Status)
        {
            msg = string.IsNullOrWhiteSpace(msg) ? null : msg;
            Status = string.IsNullOrWhiteSpace(Status) ? null : Status;

            try
            {
                ViewBag.Msg = msg;
                ViewBag.Status = Status;
                return View(await _mediator.Send(new GetCheckpointsQuery()));
            }
            catch (Exception ex)
            {
                // Redirect to Unknown action with message and status if an exception occurs
                return RedirectToAction("Unknown", "Error", new { msg = ex.Message, Status = StatusCodes.Status500InternalServerError });
            }
        }

        [HttpGet]
        public async Task<IActionResult> CheckList(string msg, string Status, DateTime FromDate, DateTime ToDate, Guid GuardUserId, Guid CheckpointId, bool byFilter)
        {
            msg = string.IsNullOrWhiteSpace(msg) ? null : msg;
            Status = string.IsNullOrWhiteSpace(Status) ? null : Status;




            ViewBag.Msg = msg;
            ViewBag.Status = Status;
            ViewBag.Checkpoints = await _mediator.Send(new GetCheckpointsQuery());
            // Without byFilter every log is shown; with it the dates, guard and checkpoint narrow the list.
            var logs = byFilter
                ? await _mediator.Send(new GetCheckLogsQuery(FromDate, ToDate, GuardUserId, CheckpointId))
                : await _mediator.Send(new GetCheckLogsQuery(DateTime.MinValue, DateTime.MinValue, Guid.Empty, Guid.Empty));
            return View(logs);
        }

        /// <summary>
        /// Code is encoded as-is at error-correction level Q, which lets a reader recover the text
        /// with roughly a quarter of the symbol damaged. Each call writes a new file named by a
        /// fresh GUID, so repeated calls with the same Code leave separate files.
        /// </summary>
        public static string GenerateQRCode(string Code)
        { // Specify the URL you want to embed in the QR Code
            string url = Code;

            // Create a QR Code generator instance
            using QRCodeGenerator qrGenerator = new QRCodeGenerator();

            // Generate the QR Code data for the URL
            using QRCodeData qrCodeData = qrGenerator.CreateQrCode(url, QRCodeGenerator.ECCLevel.Q);

            // Create a QR Code instance using the generated data
            using QRCode qrCode = new QRCode(qrCodeData);

            // Create a bitmap (you can use other output formats, such as PNG)
            using Bitmap qrCodeBitmap = qrCode.GetGraphic(5); // Resize to 5x the module size

            // Convert the Bitmap to a byte array (PNG format)
            using (MemoryStream ms = new MemoryStream())
            {
                // GetGraphic(5) draws each module as a 5×5 pixel block, so a 21-module symbol is
                // 105 pixels across plus its quiet-zone border. The PNG bytes are buffered in
                // memory before the file is written.
                qrCodeBitmap.Save(ms, ImageFormat.Png);
                string fileName = $"{Guid.NewGuid()}.png";
                // The path is resolved against the process working directory, so the
                // wwwroot/DocumentUpload/QR folder must already exist there or WriteAllBytes
                // throws DirectoryNotFoundException.
                string filePath = Path.Combine(Directory.GetCurrentDirectory(), "wwwroot/DocumentUpload/QR", fileName);
                System.IO.File.WriteAllBytes(filePath, ms.ToArray());

                // The root-relative URL, for example /DocumentUpload/QR/<guid>.png, points at the
                // file just written under wwwroot.
                return $"/DocumentUpload/QR/{fileName}";
            }
        }

        [HttpGet]
        public async Task<IActionResult> GetQrcodeById(Guid id)
        {
            var checkpoint = await _mediator.Send(new GetCheckpointQuery(id));
            var path = checkpoint?.QrCodePath == null ? null : Path.Combine(Directory.GetCurrentDirectory(), "wwwroot" + checkpoint.QrCodePath);
            if (path != null && System.IO.File.Exists(path)) return File(System.IO.File.ReadAllBytes(path), "image/png");
            return RedirectToAction("Unknown", "Error", new { msg = "Failed to retrieve QR Code.", Status = StatusCodes.Status404NotFound });
           
        }

        
        [HttpGet]
        public async Task<IActionResult> DeleteCheckpoint(Guid cId)
        {
            if (await _mediator.Send(new DeleteCheckpointCommand(cId)))
                return RedirectToAction("List", "Checkpoint", new { msg = "Checkpoint deleted", Status = "Success" });
            return RedirectToAction("Unknown", "Error", new { msg = "Checkpoint not found", Status = StatusCodes.Status404NotFound });

        }

        [HttpGet]
        public async Task<IActionResult> GetDocumentById(Guid id)
        {
            return await GetQrcodeById(id);

        }
    }
}

/*
 * Backs the service-provider screens: an add form, a list and a delete action. Add on GET gives
 * the view an empty SerProviderVM, or the stored one for sId, Add on POST returns to List, and DeleteServiceProvider
 * redirects to List with msg and Status route values. List keeps its own path and query in
 * TempData under OldUrl before showing the view.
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
    public class ServiceProviderController : Controller
    {
        private readonly IServiceProviderService _serviceProviderService;

        public ServiceProviderController(IServiceProviderService serviceProviderService) => _serviceProviderService = serviceProviderService;

        #region GET : Add

        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid sId)
        {


            SerProviderVM model = sId == Guid.Empty ? new SerProviderVM() : await _serviceProviderService.GetAsync(sId) ?? new SerProviderVM();

            return View(model);
        }

        #endregion GET : Add

        #region POST : Add

        [HttpPost]
        public async Task<IActionResult> Add(SerProviderVM serProviderVM)
        {
            await _serviceProviderService.SaveAsync(serProviderVM);
            return RedirectToAction("List");
        }

        #endregion POST : Add

        #region GET : LIST

        [HttpGet]
        public async Task<IActionResult> List(string msg, string Status)
        {
            TempData["OldUrl"] = Request.Path + Request.QueryString;
            List<SerProviderVM> lstServiceProvider = await _serviceProviderService.GetAllAsync();


            return View(lstServiceProvider);
        }

        #endregion GET : LIST

        #region GET : DELETE

        [HttpGet]
        public async Task<IActionResult> DeleteServiceProvider(Guid sId)
        {
            string msg = "Successfully";
            string Status = SD.SUCCESS;
            if (!await _serviceProviderService.DeleteAsync(sId)) { msg = "Service provider not found"; Status = SD.WARNING; }

            // Targets the controller by its name without the Controller suffix; msg and Status
            // travel as query values that bind to List's parameters.
            return RedirectToAction("List", "ServiceProvider", new { msg = msg, Status = Status });
        }

        #endregion GET : DELETE




    }
}

/*
 * Backs the announcement pages: a create form with building and unit drop-downs, a JSON endpoint
 * that reloads units for a chosen building, a filtered list, a document download and a delete.
 * Every action opens its own client on ServiceHelper.GrpcChannel for the announcement, building or
 * unit service and maps the string fields of the replies into view models. Writes redirect with
 * the service's Message and Status, so the GET action that follows shows them as an alert. List
 * filters run in memory after the full list is fetched.
 */
using Google.Protobuf;
using Grpc.Net.Client;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Mvc;
using RMS.Utility.Constants;
using RMS.Utility.Models;
using RMS.Utility.Models.Helpers;
using RMS.Web.Helper;
using RMS.Web.Protos;
using System;
using Microsoft.AspNetCore.Hosting;
using static RMS.Utility.Models.Enum;

namespace RMS.Web.Controllers
{
    public class AnnouncementController : Controller
    {
        #region Add View

        /// <summary>
        /// this methid use for for render the ADD view
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="Status"></param>
        /// <param name="aId"></param>
        /// <returns></returns>
        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid aId)
        {

            // The building list is fetched before the alert check so the drop-down is filled on
            // every render, including after a failed save.
            BuildingGrpcService.BuildingGrpcServiceClient building = new BuildingGrpcService.BuildingGrpcServiceClient(ServiceHelper.GrpcChannel);

            var response = await building.GetBuildingListAsync(new DDListReq());


            if (msg != null && Status != null)
            {

                this.ViewData[CrudConstants.ShowAlert] = CrudConstants.BlockShowAlert;
                this.ViewData[CrudConstants.Msg] = msg;
                this.ViewData[CrudConstants.Status] = Status;
            }
            else
            {
                this.ViewData[CrudConstants.ShowAlert] = CrudConstants.NoneShowAlert;
                this.ViewData[CrudConstants.Msg] = CrudConstants.Default;
                this.ViewData[CrudConstants.Status] = CrudConstants.Default;
            }
            BuildingListVM buildingListVM = new BuildingListVM();

            foreach (var item in response.Response)
            {
                buildingListVM.Buildings.Add(new BuildingVM
                {
                    bId = Guid.Parse(item.BId),
                    bName = item.BName

                });

            }

            UnitGrpcService.UnitGrpcServiceClient unitGrpc = new UnitGrpcService.UnitGrpcServiceClient(ServiceHelper.GrpcChannel);
            DDUnitListReq reqUnit = new DDUnitListReq();
            // aId is sent as the building id of the unit query. When the query omits aId,
            // Guid.Empty is sent.
            reqUnit.BId = aId.ToString();
            var unitRes = await unitGrpc.GetUnitsByBuildingAsync(reqUnit);
            UnitListVm unitListVm = new UnitListVm();

            foreach (var item in unitRes.Response)
            {

                unitListVm.UnitList.Add(new UnitVM
                {
                    UId = Guid.Parse(item.UId),
                    UName = item.UName


                });

            }
           CommonList common = new CommonList();
            // LocationAadd starts as "Area" and LocationList as empty. The location choices reach
            // the view separately, through ViewData under the UserRoles key, and only when
            // locationList() returns items.
            var viewModel = new AnnouncementVM
            {
                Buildings = new BuildingListVM(),
                Units = new UnitListVm(),
                LocationList = new List<LocationList>(),
                LocationAadd = "Area",


            };

            viewModel.Buildings = buildingListVM;

            viewModel.Units = unitListVm;
            if (common.locationList().Count > 0)
            {
                ViewData[CrudConstants.UserRoles] = common.locationList();
            }
           
            return View(viewModel);
        }

        /// <summary>
        /// Returns units for one building as a JSON array of UnitVM for a drop-down refresh.
        /// buildingId is passed through unchanged as the request's BId, and a non-GUID UId in the
        /// reply throws.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> AjaxMethod(string buildingId)
        {

            List<UnitVM> listUnitVM = new List<UnitVM>();

            UnitGrpcService.UnitGrpcServiceClient unitGrpc = new UnitGrpcService.UnitGrpcServiceClient(ServiceHelper.GrpcChannel);
            DDUnitListReq reqUnit = new DDUnitListReq();
            reqUnit.BId = buildingId;
            var unitRes = await unitGrpc.GetUnitsByBuildingAsync(reqUnit);

            foreach (var item in unitRes.Response)
            {
                listUnitVM.Add(new UnitVM
                {
                    UId = Guid.Parse(item.UId),
                    UName = item.UName


                });

            }

            return Json(listUnitVM);
        }
        #endregion

        #region Submit from Data

        /// <summary>
        /// //this methid calling by Ajjax for Submit the form data
        /// </summary>
        /// <param name="announcementVM"></param>
        /// <returns></returns>
        [HttpPost]
        public async Task<IActionResult> Add(AnnouncementVM announcementVM)
        {
            AnnouncementGrpcService.AnnouncementGrpcServiceClient announcementGrpc = new AnnouncementGrpcService.AnnouncementGrpcServiceClient(ServiceHelper.GrpcChannel);
            // The bound model goes straight to AddorEditAsync. The Message and Status in the reply
            // become the alert on the redirected Add page.
            var result = await announcementGrpc.AddorEditAsync(announcementVM);
            return RedirectToAction("Add", "Announcement", new { msg = result.Message, Status = result.Status });

        }

        #endregion
      

        #region List Section

        /// <summary>
        /// this methid use for for render the All Announcement view list 
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="Status"></param>
        /// <returns></returns>
        [HttpGet]
        public async Task<IActionResult> List(string msg, string Status, DateTime FromDate, DateTime ToDate, Guid Building, Guid Unit, string ListStatus,bool byFilter)
        {


            if (msg != null && Status != null)
            {

                this.ViewData[CrudConstants.ShowAlert] = CrudConstants.BlockShowAlert;
                this.ViewData[CrudConstants.Msg] = msg;
                this.ViewData[CrudConstants.Status] = Status;
            }
            else
            {
                this.ViewData[CrudConstants.ShowAlert] = CrudConstants.NoneShowAlert;
                this.ViewData[CrudConstants.Msg] = CrudConstants.Default;
                this.ViewData[CrudConstants.Status] = CrudConstants.Default;
            }
            // Builds three things in order: the building and unit drop-downs, then the
            // announcement rows, and finally the rows narrowed by whichever filters were given.
            AnnouncementGrpcService.AnnouncementGrpcServiceClient announcementGrpc = new AnnouncementGrpcService.AnnouncementGrpcServiceClient(ServiceHelper.GrpcChannel);
            AnnouncementReq req = new AnnouncementReq();
            AnnouncementListVM announcementListVM = new AnnouncementListVM();

            #region For Buildings DropDown List
            BuildingGrpcService.BuildingGrpcServiceClient building = new BuildingGrpcService.BuildingGrpcServiceClient(ServiceHelper.GrpcChannel);

            var response = await building.GetBuildingListAsync(new DDListReq());

            foreach (var item in response.Response)
            {
                announcementListVM.Buildings.Buildings.Add(new BuildingVM
                {
                    bId = Guid.Parse(item.BId),
                    bName = item.BName

                });

            }
              

            UnitGrpcService.UnitGrpcServiceClient unitGrpc = new UnitGrpcService.UnitGrpcServiceClient(ServiceHelper.GrpcChannel);
            DDUnitListReq reqUnit = new DDUnitListReq();
            // reqUnit has no BId set here, so the unit drop-down comes from a request without a
            // building id, unlike Add and AjaxMethod.
            var unitRes = await unitGrpc.GetUnitsByBuildingAsync(reqUnit);
              
            foreach (var item in unitRes.Response)
            {
                announcementListVM.Units.UnitList.Add(new UnitVM
                {
                    UId = Guid.Parse(item.UId),
                    UName = item.UName


                });

            }

            #endregion
            var announcementRes = await announcementGrpc.GetAnnouncementListAsync(req);

            foreach (AnnouncementRes item in announcementRes.Response)
            {


                // DueDate, AId, Building, PaidBy and Unit are converted unconditionally and throw
                // on a blank or malformed value. Api and the Created/Upadted fields become null
                // when empty, and the reply's UpadtedBy is stored in the model's UpdatedBy.
                announcementListVM.Announcement.Add(new AnnouncementVM
                {
                    Title=item.Title,
                    Description=item.Description,
                    Api = item.Api != null && item.Api != "" ? Guid.Parse(item.Api) : null,
                    AName = item.AName,
                    BuildingName = item.BuildingName,
                    aId = Guid.Parse(item.AId),
                    Building = Guid.Parse(item.Building),
                    DueDate = Convert.ToDateTime(item.DueDate),
                    PaymentStatus =(PaymentStatus) item.PaymentStatus,
                    PaidByName = item.PaidByName,
                    PaidBy = Guid.Parse(item.PaidBy),
                    UnitName = item.UnitName,
                    Unit = Guid.Parse(item.Unit),
                    
                    CreatedBy = item.CreatedBy != null && item.CreatedBy != "" ? Guid.Parse(item.CreatedBy) : null,
                    UpdatedBy = item.UpadtedBy != null && item.UpadtedBy != "" ? Guid.Parse(item.UpadtedBy) : null,
                    LocationId = item.LocationId,
                    CreatedOn = item.CreatedOn != null && item.CreatedOn != "" ? Convert.ToDateTime(item.CreatedOn) : null,
                    UpdatedOn = item.UpadtedOn != null && item.UpadtedOn != "" ? Convert.ToDateTime(item.UpadtedOn) : null,

                });

            }
            // Both dates must be present for this filter to run. ToDate is inclusive because the
            // bound is the start of the following day, and rows with no CreatedOn are excluded
            // once the filter runs.
            if (FromDate != DateTime.MinValue && ToDate != DateTime.MinValue)
            {
                ViewBag.FromDate = FromDate;
                ViewBag.ToDate = ToDate;

                announcementListVM.Announcement = announcementListVM.Announcement.Where(p => p.CreatedOn >= FromDate && p.CreatedOn < ToDate.AddDays(1)).ToList();
            }
            // Guid.Empty, the bound value when the query omits Building or Unit, turns that filter
            // off.
            if (Building != Guid.Empty)
            {
                ViewBag.Building = Building;
                announcementListVM.Announcement = announcementListVM.Announcement.Where(p => p.Building == Building).ToList();
            }
            if (Unit != Guid.Empty)
            {
                ViewBag.Unit = Unit;
                announcementListVM.Announcement = announcementListVM.Announcement.Where(p => p.Unit == Unit).ToList();
            }
            // When byFilter is false, the paid/unpaid tab logic runs. ListStatus "Paid" keeps Paid
            // rows and marks that tab active; any other value, null included, keeps UnPaid rows
            // and marks the first tab. When byFilter is true, neither tab filter runs, so rows of
            // every payment status remain.
            if (byFilter ==false)
            {
                ViewBag.ListStatus = ListStatus;
                if (ListStatus == "Paid")
                {
                    ViewBag.Paid = "list - group - item list - group - item - action active";
                    announcementListVM.Announcement = announcementListVM.Announcement.Where(p => p.PaymentStatus == CrudConstants.Paid).ToList();
                }
                else
                {
                    ViewBag.First = "list - group - item list - group - item - action active";
                    announcementListVM.Announcement = announcementListVM.Announcement.Where(p => p.PaymentStatus == CrudConstants.UnPaid).ToList();
                }

            }

            return View(announcementListVM);

        }
        #endregion

        #region Get Pdf
        /// <summary>
        /// Downloads the announcement's file by id and returns the bytes with the content type and
        /// file name from the service reply. ToArray copies the ByteString into a new byte array
        /// for the FileResult.
        /// </summary>
        [HttpGet]
        public async Task<IActionResult> GetDocumentById(Guid id)
        {

            AnnouncementGrpcService.AnnouncementGrpcServiceClient announcementGrpc = new AnnouncementGrpcService.AnnouncementGrpcServiceClient(ServiceHelper.GrpcChannel);

            AnnouncementReq req = new AnnouncementReq();
            req.AId= id.ToString();

            var file = await announcementGrpc.DownloadAsync(req);

           
            return File(file.Response.ToArray(), file.Type, file.FileName);
        }
        #endregion

        #region Delete

        /// <summary>
        /// this methid use for for delete the Announcement
        /// </summary>
        /// <param name="aId"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> DeleteAnnouncement(Guid aId)
        {

            // Deletion requires a POST with a valid antiforgery token, then shows the service's
            // outcome as an alert on List.
            AnnouncementGrpcService.AnnouncementGrpcServiceClient announcementGrpc = new AnnouncementGrpcService.AnnouncementGrpcServiceClient(ServiceHelper.GrpcChannel);

            AnnouncementReq announcementReq = new AnnouncementReq();
            announcementReq.AId = aId.ToString();
            var result = await announcementGrpc.DeleteAsync(announcementReq);
            return RedirectToAction("List", "Announcement", new { msg = result.Message, Status = result.Status });
        }

        #endregion
    }
}

/*
 * Provides create, edit, list and delete pages for buildings by calling the building gRPC service
 * over ServiceHelper.GrpcChannel. The GET Add action doubles as the edit form: a non-empty bId
 * loads that building, and otherwise a blank model is shown. Saves and deletes redirect with the
 * service's Message and Status. The target GET action shows these as an alert and also copies the
 * message into TempData.
 */
using Google.Protobuf;
using Grpc.Net.Client;
using Microsoft.AspNetCore.Mvc;
using RMS.Web.Helper;
using RMS.Utility.Models;
using RMS.Utility.Constants;
using RMS.Utility.Models.Identity;
using RMS.Web.Protos;
using RMS.Utility.Models.Helpers;

namespace RMS.Web.Controllers
{
    public class BuildingController : Controller
    {
        #region Add View

        /// <summary>
        /// this methid use for for render the ADD view
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="Status"></param>
        /// <param name="bId"></param>
        /// <returns></returns>
        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid bId)
        {
            if (msg != null && Status != null)
            {

                this.ViewData[CrudConstants.ShowAlert] = CrudConstants.BlockShowAlert;
                this.ViewData[CrudConstants.Msg] = msg;
                this.ViewData[CrudConstants.Status] = Status;
                // The message is also put in TempData["message"], which stays available until it
                // is read, unlike ViewData.
                TempData["message"] = msg;
            }
            else
            {
                this.ViewData[CrudConstants.ShowAlert] = CrudConstants.NoneShowAlert;
                this.ViewData[CrudConstants.Msg] = CrudConstants.Default;
                this.ViewData[CrudConstants.Status] = CrudConstants.Default;
            }
            BuildingVM buildingVM = new BuildingVM();
            // Guid.Empty, bound when the query has no bId, means a new building. Any other id is
            // loaded for editing through GetAsync, and a non-GUID BId in the reply throws.
            if (bId != Guid.Empty)
            {
                BuildingGrpcService.BuildingGrpcServiceClient buildingGrpc = new BuildingGrpcService.BuildingGrpcServiceClient(ServiceHelper.GrpcChannel);
                BuildingReq buildingReq = new BuildingReq();
                buildingReq.BId = bId.ToString();
                var building = await buildingGrpc.GetAsync(buildingReq);

                buildingVM.bId = Guid.Parse(building.Response.BId);
                buildingVM.bName = building.Response.BName;
                buildingVM.bCode = building.Response.BCode;
            }
            // This blank model is built on every call but used only when bId is empty.
            var viewModel = new BuildingVM
            {
                bId = Guid.Empty,
                bName = "",
                bCode = "",

            };

            return View(bId != Guid.Empty ? buildingVM : viewModel);
        }

        #endregion

        #region Submit from Data

        /// <summary>
        /// //this methid calling by Ajjax for Submit the form data
        /// </summary>
        /// <param name="buildingVM"></param>
        /// <returns></returns>
        [HttpPost]
        public async Task<IActionResult> Add(BuildingVM buildingVM)
        {
            BuildingGrpcService.BuildingGrpcServiceClient buildingGrpc = new BuildingGrpcService.BuildingGrpcServiceClient(ServiceHelper.GrpcChannel);
            // AddorEditAsync receives the bound model, including its bId. The redirect to Add
            // passes no bId, so a blank form is shown with the outcome alert.
            var result = await buildingGrpc.AddorEditAsync(buildingVM);
            return RedirectToAction("Add", "Building", new { msg = result.Message, Status = result.Status });
        }

        #endregion

        #region List Section

        /// <summary>
        /// this methid use for for render the All Building view list 
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="Status"></param>
        /// <returns></returns>
        [HttpGet]
        public async Task<IActionResult> List(string msg, string Status)
        {

            if (msg != null && Status != null)
            {

                this.ViewData[CrudConstants.ShowAlert] = CrudConstants.BlockShowAlert;
                this.ViewData[CrudConstants.Msg] = msg;
                this.ViewData[CrudConstants.Status] = Status;
                TempData["message"] = msg;
            }
            else
            {
                this.ViewData[CrudConstants.ShowAlert] = CrudConstants.NoneShowAlert;
                this.ViewData[CrudConstants.Msg] = CrudConstants.Default;
                this.ViewData[CrudConstants.Status] = CrudConstants.Default;
            }
            BuildingGrpcService.BuildingGrpcServiceClient buildingGrpc = new BuildingGrpcService.BuildingGrpcServiceClient(ServiceHelper.GrpcChannel);
            BuildingReq req = new BuildingReq();
            BuildingListVM buildingListVM = new BuildingListVM();
            var buildingRes = await buildingGrpc.GetBuildingListAsync(req);

            // Reads the Buildings collection of the reply. Blank Created/Upadted fields become
            // null, while BId must be a valid GUID or the page fails.
            foreach (BuildingRes item in buildingRes.Buildings)
            {


                buildingListVM.Buildings.Add(new BuildingVM
                {
                    bId = Guid.Parse(item.BId),
                    bName = item.BName,
                    bCode = item.BCode,
                    CreatedBy = item.CreatedBy != null && item.CreatedBy != "" ? Guid.Parse(item.CreatedBy) : null,
                    UpdatedBy = item.UpadtedBy != null && item.UpadtedBy != "" ? Guid.Parse(item.UpadtedBy) : null,
                    LocationId = item.LocationId,
                    CreatedOn = item.CreatedOn != null && item.CreatedOn != "" ? Convert.ToDateTime(item.CreatedOn) : null,
                    UpdatedOn = item.UpadtedOn != null && item.UpadtedOn != "" ? Convert.ToDateTime(item.UpadtedOn) : null,

                });

            }





            return View(buildingListVM);

        }

        #endregion

        #region Delete

        /// <summary>
        /// this methid use for for delete the Building
        /// </summary>
        /// <param name="bId"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> DeleteBuilding(Guid bId)
        {

            // Deletion requires a POST with a valid antiforgery token and reports the outcome on
            // List.
            BuildingGrpcService.BuildingGrpcServiceClient buildingGrpc = new BuildingGrpcService.BuildingGrpcServiceClient(ServiceHelper.GrpcChannel);

            BuildingReq buildingReq = new BuildingReq();
            buildingReq.BId = bId.ToString();
            var result = await buildingGrpc.DeleteAsync(buildingReq);
            return RedirectToAction("List", "Building", new { msg = result.Message, Status = result.Status });
        }

        #endregion
    }
}

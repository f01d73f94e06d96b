/*
 * Serves the account (payment) pages by calling the accounts, building and unit gRPC services over
 * the shared ServiceHelper.GrpcChannel, turning their string-typed replies into view models and
 * rendering them. Write actions pass the bound AccountsVM to the accounts service and then
 * redirect to a GET action, sending the service's Message and Status as query values. The GET
 * actions copy those two values into ViewData so the view can show an alert. The three list
 * actions all read the same full account list and differ only in how they narrow it: pending
 * payments, sold units, or query-string filters.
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
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using static RMS.Utility.Models.Enum;

namespace RMS.Web.Controllers
{
    /// <summary>
    /// Holds no fields, and every action builds its own gRPC client on the shared channel, so
    /// actions share nothing between requests apart from that channel.
    /// </summary>
    public class AccountsController : Controller
    {
        #region Add View

        /// <summary>
        /// this methid use for for render the ADD view
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="Status"></param>
        /// <param name="uId"></param>
        /// <returns></returns>
        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid uId)
        {

            // The building list is fetched on every render, whether or not an alert is shown,
            // because the form's building drop-down needs it.
            BuildingGrpcService.BuildingGrpcServiceClient building = new BuildingGrpcService.BuildingGrpcServiceClient(ServiceHelper.GrpcChannel);

            var response = await building.GetBuildingListAsync(new DDListReq());


            // The alert is shown only when both msg and Status arrive, as they do after the POST
            // Add redirect. A request with only one of them, or neither, gets the hidden alert and
            // the default placeholders.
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

            // Guid.Parse throws FormatException if the service returns a BId that is not a GUID,
            // which fails the whole page rather than skipping that row.
            foreach (var item in response.Response)
            {
                buildingListVM.Buildings.Add(new BuildingVM
                {
                    bId = Guid.Parse(item.BId),
                    bName = item.BName,
                    bCode = item.BCode,
                });

            }

            UnitGrpcService.UnitGrpcServiceClient unitGrpc = new UnitGrpcService.UnitGrpcServiceClient(ServiceHelper.GrpcChannel);
            DDUnitListReq reqUnit = new DDUnitListReq();
            // uId is sent as the building id of the unit query. When the query omits uId, model
            // binding leaves it as Guid.Empty and that value's string form is sent.
            reqUnit.BId = uId.ToString();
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
            // locationList() is called twice, once for the count test and once for the stored
            // value. When the list is empty, the UserRoles key is left unset in ViewData.
            CommonList common = new CommonList();
            if (common.locationList().Count > 0)
            {
                ViewData[CrudConstants.UserRoles] = common.locationList();
            }
            // The placeholder Buildings and Units set here are replaced just below by the filled
            // lists.
            var viewModel = new AccountsVM
            {
                Buildings = new BuildingListVM(),
                Units = new UnitListVm(),
              

            };

            viewModel.Buildings = buildingListVM;

            viewModel.Units = unitListVm;


            return View(viewModel);
        }

        #endregion

        #region Submit from Data

        /// <summary>
        /// //this methid calling by Ajjax for Submit the form data
        /// </summary>
        /// <param name="accountsVM"></param>
        /// <returns></returns>
        [HttpPost]
        public async Task<IActionResult> Add(AccountsVM accountsVM)
        {
            // The bound form model is handed to AddorEditAsync as is. The reply's Message and
            // Status go back to the GET Add action as query values, so refreshing the resulting
            // page repeats the GET rather than the POST.
            AccountsGrpcService.AccountsGrpcServiceClient accountGrpc = new AccountsGrpcService.AccountsGrpcServiceClient(ServiceHelper.GrpcChannel);
            var result = await accountGrpc.AddorEditAsync(accountsVM);
            return RedirectToAction("Add", "Accounts", new { msg = result.Message, Status = result.Status });

        }

        #endregion

        #region Update Status

        /// <summary>
        /// this method use for to update the account status
        /// </summary>
        /// <param name="accountsVM"></param>
        /// <returns></returns>
        [HttpPost]
        public async Task<IActionResult> AdminUpdatestatus(AccountsVM accountsVM)
        {

            // AdminUpdatestatus and Updatestatus send the same UpdateAsync call and both redirect
            // to List with the result, so either route gives the same outcome for the same model.
            AccountsGrpcService.AccountsGrpcServiceClient accountsGrpc = new AccountsGrpcService.AccountsGrpcServiceClient(ServiceHelper.GrpcChannel);
            var result = await accountsGrpc.UpdateAsync(accountsVM);

            return RedirectToAction("List", "Accounts", new { msg = result.Message, Status = result.Status });

        }

        [HttpPost]
        public async Task<IActionResult> Updatestatus(AccountsVM accountsVM)
        {

            AccountsGrpcService.AccountsGrpcServiceClient accountsGrpc = new AccountsGrpcService.AccountsGrpcServiceClient(ServiceHelper.GrpcChannel);
            var result = await accountsGrpc.UpdateAsync(accountsVM);

            return RedirectToAction("List", "Accounts", new { msg = result.Message, Status = result.Status });

        }
        #endregion

        #region List Section

        /// <summary>
        /// this methid use for for render the All Accounts view list 
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="Status"></param>
        /// <returns></returns>
        [HttpGet]
        public async Task<IActionResult> AccountList(string msg, string Status)
        {

            // Uses the same alert rule as Add: both msg and Status must be present. DeleteAccounts
            // reports its outcome here that way.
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
            AccountsGrpcService.AccountsGrpcServiceClient accountsGrpc = new AccountsGrpcService.AccountsGrpcServiceClient(ServiceHelper.GrpcChannel);
            AccountsReq req = new AccountsReq();
            AccountsListVM accountsListVM = new AccountsListVM();
            var accountsRes = await accountsGrpc.GetAccountsListAsync(req);

            // Only rows whose PaymentStatus equals the Pending value are mapped. Every other
            // account is dropped before conversion, so its fields are never parsed.
            foreach (AccountsRes item in accountsRes.Response.Where(p => p.PaymentStatus == (int)RMS.Utility.Models.PaymentStatus.Pending))
            {


                // Optional strings become null when they are null or empty, so a blank Api,
                // PaymentOn, CreatedBy, UpadtedBy, CreatedOn or UpadtedOn maps to null. Building,
                // AcctId, Unit and PaidBy are parsed unconditionally and throw on a blank value.
                // PaymentFor 0 maps to Bill.Announcement and every other number to Bill.Rent.
                // PaymentStatus is cast without a range check, and Convert.ToDateTime parses with
                // the current culture.
                accountsListVM.Accounts.Add(new AccountsVM
                {

                    Api = item.Api != null && item.Api != "" ? Guid.Parse(item.Api) : null,
                    BuildingCode = item.BuildingCode,
                    BuildingName = item.BuildingName,
                    PaymentFor = item.PaymentFor == 0 ? Bill.Announcement : Bill.Rent,
                    Building = Guid.Parse(item.Building),
                    PaidAmount = item.PaidAmount,
                    AcctId = Guid.Parse(item.AcctId),
                    PaymentOn = item.PaymentOn != null && item.PaymentOn != "" ? Convert.ToDateTime(item.PaymentOn) : null,
                    UniqueNo = item.UniqueNo,
                    UnitName = item.UnitName,
                    Unit = Guid.Parse(item.Unit),
                    PaidBy = Guid.Parse(item.PaidBy),
                    PaymentStatus = (PaymentStatus)item.PaymentStatus,
                    PaidByName = item.PaidByName,
                    CreatedBy = item.CreatedBy != null && item.CreatedBy != "" ? Guid.Parse(item.CreatedBy) : null,
                    UpadtedBy = item.UpadtedBy != null && item.UpadtedBy != "" ? Guid.Parse(item.UpadtedBy) : null,
                    LocationId = item.LocationId,
                    CreatedOn = item.CreatedOn != null && item.CreatedOn != "" ? Convert.ToDateTime(item.CreatedOn) : null,
                    UpdatedOn = item.UpadtedOn != null && item.UpadtedOn != "" ? Convert.ToDateTime(item.UpadtedOn) : null,

                });

            }
            CommonList common = new CommonList();
            // The filter status list is stored under the UserRoles key, the same key the Add
            // action uses for locations.
            if (common.FilterstatusList().Count > 0)
            {
                ViewData[CrudConstants.UserRoles] = common.FilterstatusList();
            }

            return View(accountsListVM);

        }

        /// <summary>
        /// Loads every account and then filters in memory. Each active filter narrows the result of
        /// the one before it, and each chosen value is echoed through ViewBag so the view can show
        /// it again.
        /// </summary>
        [HttpGet]
        public async Task<IActionResult> List(string msg, string Status, DateTime FromDate, DateTime ToDate, Bill PaymentFor, PaymentStatus PaymentStatus)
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
            AccountsGrpcService.AccountsGrpcServiceClient accountsGrpc = new AccountsGrpcService.AccountsGrpcServiceClient(ServiceHelper.GrpcChannel);
            AccountsReq req = new AccountsReq();
            AccountsListVM accountsListVM = new AccountsListVM();
            var accountsRes = await accountsGrpc.GetAccountsListAsync(req);

            // Unlike AccountList and ViewSoldUnit, this action maps every row before any filter
            // runs.
            foreach (AccountsRes item in accountsRes.Response)
            {


                accountsListVM.Accounts.Add(new AccountsVM
                {

                    Api = item.Api != null && item.Api != "" ? Guid.Parse(item.Api) : null,
                    BuildingCode = item.BuildingCode,
                    BuildingName = item.BuildingName,
                    PaymentFor = item.PaymentFor == 0 ? Bill.Announcement : Bill.Rent,
                    Building = Guid.Parse(item.Building),
                    PaidAmount = item.PaidAmount,
                    AcctId = Guid.Parse(item.AcctId),
                    PaymentOn = item.PaymentOn != null && item.PaymentOn != "" ? Convert.ToDateTime(item.PaymentOn) : null,
                    UniqueNo = item.UniqueNo,
                    UnitName = item.UnitName,
                    Unit = Guid.Parse(item.Unit),
                    PaidBy = Guid.Parse(item.PaidBy),
                    PaidByName = item.PaidByName,
                    PaymentStatus = (PaymentStatus)item.PaymentStatus,
                    CreatedBy = item.CreatedBy != null && item.CreatedBy != "" ? Guid.Parse(item.CreatedBy) : null,
                    UpadtedBy = item.UpadtedBy != null && item.UpadtedBy != "" ? Guid.Parse(item.UpadtedBy) : null,
                    LocationId = item.LocationId,
                    CreatedOn = item.CreatedOn != null && item.CreatedOn != "" ? Convert.ToDateTime(item.CreatedOn) : null,
                    UpdatedOn = item.UpadtedOn != null && item.UpadtedOn != "" ? Convert.ToDateTime(item.UpadtedOn) : null,

                });

            }
            // The date filter applies only when both dates were supplied, since an omitted
            // DateTime binds to DateTime.MinValue. The upper bound is the day after ToDate, so
            // ToDate is inclusive: From at midnight of day 1 and To at midnight of day 5 keep
            // CreatedOn from day 1 up to, but not including, midnight of day 6. Rows with a null
            // CreatedOn fail both comparisons and are dropped.
            if (FromDate != DateTime.MinValue && ToDate != DateTime.MinValue)
            {
                ViewBag.FromDate = FromDate;
                ViewBag.ToDate = ToDate;

                accountsListVM.Accounts = accountsListVM.Accounts.Where(p => p.CreatedOn >= FromDate && p.CreatedOn < ToDate.AddDays(1)).ToList();
            }
            // A PaymentFor of 0, the value bound when the query omits it, means no payment-type
            // filter.
            if (PaymentFor !=0)
            {
                ViewBag.PaymentFor = (int)PaymentFor;
                accountsListVM.Accounts = accountsListVM.Accounts.Where(p => p.PaymentFor == PaymentFor).ToList();
            }
            // Likewise, a PaymentStatus of 0 is treated as no status filter.
            if (PaymentStatus !=0)
            {
                ViewBag.PaymentStatus = (int)PaymentStatus;
                accountsListVM.Accounts = accountsListVM.Accounts.Where(p => p.PaymentStatus ==PaymentStatus).ToList();
            }

            CommonList common = new CommonList();
            if (common.FilterstatusList().Count > 0)
            {
                ViewData[CrudConstants.UserRoles] = common.FilterstatusList();
            }

            return View(accountsListVM);

        }

        #endregion

        #region Delete

        /// <summary>
        /// this methid use for for delete the Accounts
        /// </summary>
        /// <param name="aId"></param>
        /// <returns></returns>
        [HttpGet]
        public async Task<IActionResult> DeleteAccounts(Guid aId)
        {

            // Deletion is reached by GET with the id in the query, and the outcome is reported on
            // AccountList rather than List.
            AccountsGrpcService.AccountsGrpcServiceClient accountsGrpc = new AccountsGrpcService.AccountsGrpcServiceClient(ServiceHelper.GrpcChannel);

            AccountsReq accountsReq = new AccountsReq();
            accountsReq.AcctId = aId.ToString();
            var result = await accountsGrpc.DeleteAsync(accountsReq);
            return RedirectToAction("AccountList", "Accounts", new { msg = result.Message, Status = result.Status });
        }

        #endregion

        #region View Sold Unit
        [HttpGet]
        public async Task<IActionResult> ViewSoldUnit()
        {

            AccountsGrpcService.AccountsGrpcServiceClient accountsGrpc = new AccountsGrpcService.AccountsGrpcServiceClient(ServiceHelper.GrpcChannel);
            AccountsReq req = new AccountsReq();
            AccountsListVM accountsListVM = new AccountsListVM();
            var accountsRes = await accountsGrpc.GetAccountsListAsync(req);

            // Only rows flagged SoldUnit are shown. The field mapping is the same as in the other
            // list actions.
            foreach (AccountsRes item in accountsRes.Response.Where(p => p.SoldUnit == true))
            {

                accountsListVM.Accounts.Add(new AccountsVM
                {

                    Api = item.Api != null && item.Api != "" ? Guid.Parse(item.Api) : null,
                    BuildingCode = item.BuildingCode,
                    BuildingName = item.BuildingName,
                    PaymentFor = item.PaymentFor == 0 ? Bill.Announcement : Bill.Rent,
                    Building = Guid.Parse(item.Building),
                    PaidAmount = item.PaidAmount,
                    AcctId = Guid.Parse(item.AcctId),
                    PaymentOn = item.PaymentOn != null && item.PaymentOn != "" ? Convert.ToDateTime(item.PaymentOn) : null,
                    UniqueNo = item.UniqueNo,
                    UnitName = item.UnitName,
                    Unit = Guid.Parse(item.Unit),
                    PaidByName = item.PaidByName,
                    PaidBy = Guid.Parse(item.PaidBy),
                    PaymentStatus = (PaymentStatus)item.PaymentStatus,
                    CreatedBy = item.CreatedBy != null && item.CreatedBy != "" ? Guid.Parse(item.CreatedBy) : null,
                    UpadtedBy = item.UpadtedBy != null && item.UpadtedBy != "" ? Guid.Parse(item.UpadtedBy) : null,
                    LocationId = item.LocationId,
                    CreatedOn = item.CreatedOn != null && item.CreatedOn != "" ? Convert.ToDateTime(item.CreatedOn) : null,
                    UpdatedOn = item.UpadtedOn != null && item.UpadtedOn != "" ? Convert.ToDateTime(item.UpadtedOn) : null,

                });

            }
            CommonList common = new CommonList();
            if (common.FilterstatusList().Count > 0)
            {
                ViewData[CrudConstants.UserRoles] = common.FilterstatusList();
            }

            return View(accountsListVM);

        }
        #endregion
    }

}

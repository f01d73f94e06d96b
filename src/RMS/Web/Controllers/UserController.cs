/*
 * Manages user accounts through the backend API. The GET Add loads a user for editing and splits
 * each stored phone number into a 4-character code and the rest. The POST Add saves the user and,
 * for a new one, mails an activation link through SendActivationMail. List loads the session's
 * users and counts how many have an installation. Messages travel through TempData and route
 * values.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.Filters;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using RMS.Utility;
using RMS.Utility.Models;
using RMS.Utility.Helper;
using RMS.Web.Helper;
using System.Collections.Generic;
using System.Linq;


namespace RMS.Web.Controllers
{
    public class UserController : Controller
    {

        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid uId)
        {
            // The two document types use Type as both value and text; Id is not read. The Select
            // is deferred and runs when the view enumerates it.
            List<DocType> DocTypes = new List<DocType>()
            {
              new DocType {Id=1,Type="V"},
                  new DocType {Id=2,Type="E"} };

            var Doctype = DocTypes.Select(v => new SelectListItem
            {
                Value = v.Type,
                Text = v.Type,


            });
            ViewBag.DocType = Doctype;

            if (uId != Guid.Empty)
            {
                // The reply holds adminUser, administrativeEmail and userVindicator objects, each
                // read separately below.
                var response = await WebApiHelper.PrepApiCall($"user/get/id/{uId}", Request);

                string result = response.Content.ReadAsStringAsync().Result;

                var varResult = JsonConvert.DeserializeObject<dynamic>(result);

                UserViewModel user = JsonConvert.DeserializeObject<UserViewModel>(varResult.adminUser.ToString());

                // Stored numbers begin with a 4-character code: "1234567890" gives code "1234" and
                // number "567890". Both numbers must be non-null and at least 4 characters long,
                // or Substring throws.
                String phone1 = user.phoneNumber1.Substring(4);
                String phone2 = user.phoneNumber2.Substring(4);
                String code1 = user.phoneNumber1.Substring(0, 4);
                String code2 = user.phoneNumber2.Substring(0, 4);
                user.phoneNumber1 = phone1;
                user.phoneNumber2 = phone2;
                ViewBag.code1 = code1;
                ViewBag.code2 = code2;
                ViewBag.SremisalEmail = varResult.administrativeEmail;


                // The vindicator's numbers are trimmed the same way, but their codes are not kept.
                UserVindicater Uservindicator = JsonConvert.DeserializeObject<UserVindicater>(varResult.userVindicator.ToString());
                String phone1V = Uservindicator.phoneNumber1.Substring(4);
                String phone2V = Uservindicator.phoneNumber2.Substring(4);
                Uservindicator.phoneNumber1 = phone1V;
                Uservindicator.phoneNumber2 = phone2V;


                ViewBag.Uservindicator = Uservindicator;
                return View(user);
            }
            else
            {
                return View();
            }
        }

        [HttpPost]
        public async Task<IActionResult> Add(UserVM userVM)
        {

            if (ModelState.IsValid)
            {



                var response = await WebApiHelper.PrepApiCall($"user/save", Request, userVM);

                var json = response.Content.ReadAsStringAsync().Result;

                var data = JsonConvert.DeserializeObject<dynamic>(json);

                // An "error" status in the body sets the message even when the HTTP call
                // succeeded; the branches below may overwrite it.
                if (data.status == "error")
                {

                    TempData["Status"] = (string)data.status;

                    TempData["Msg"] = (string)data.message;

                }
                if (response.IsSuccessStatusCode)
                {
                    // An empty Id means a new user, so the activation mail is sent before
                    // redirecting back to a blank Add form.
                    if (userVM.Id == Guid.Empty)
                    {
                        await SendActivationMail(userVM);
                        TempData["Status"] = (string)data.status;
                        TempData["Msg"] = (string)data.message;


                        return RedirectToAction(nameof(Add), new { msg = (string)data.message, status = (string)data.status });
                    }
                    else
                    {
                        // For an update, the reply's resid is kept in TempData as r_id.
                        TempData["r_id"] = (string)data.resid;
                        TempData["Status"] = (string)data.status;

                        TempData["Msg"] = (string)data.message;
                        return RedirectToAction(nameof(List));
                    }

                }
                else
                {
                    // On an unsuccessful reply, the form is redisplayed with the posted values.
                    TempData["Status"] = (string)data.status;
                    TempData["Msg"] = (string)data.message;

                    return View(userVM);
                }
            }

            // Reached only when validation fails. All error messages are joined with "<br>" and
            // shown on List.
            List<string> messages = new List<string>();
            foreach (var item in ViewData.ModelState.Values)
            {
                foreach (var error in item.Errors)
                {
                    messages.Add(error.ErrorMessage);
                }
            }
            TempData["Status"] = "error";
            TempData["Msg"] = String.Join("<br>", messages);
            return RedirectToAction(nameof(List));
        }



        [HttpGet]
        public async Task<IActionResult> List(string msg, string Status)
        {
            // Copies the route-value messages into TempData only when both are non-empty.
            if (!String.IsNullOrEmpty(msg) && !String.IsNullOrEmpty(Status))
            {
                TempData["Status"] = Status;
                TempData["Msg"] = msg;
            }

            IEnumerable<UserViewModel> allUsers = new List<UserViewModel>();

            var allUserResponse = await WebApiHelper.PrepApiCall($"user/get/List/{Guid.Parse(HttpContext.Session.GetString(WC.SessionId))}", Request);

            string allUserresult = allUserResponse.Content.ReadAsStringAsync().Result;

            if (allUserResponse.IsSuccessStatusCode)
            {
                allUsers = JsonConvert.DeserializeObject<IEnumerable<UserViewModel>>(allUserresult);
                 
                int userInstallationAmount = 0;

                // Count of total users with installations installed
                 userInstallationAmount = allUsers.Where(x => x.installationsId != Guid.Empty).Count();

                // Formatted as users with an installation over all users; for example, 3 of 10
                // gives "3/10".
                String userDataInstallations = $"{userInstallationAmount}/{allUsers.Count()}";

                ViewBag.userInstallationAmount = userDataInstallations;
            }

            return View(allUsers);
        }

        /// <summary>Mails the new user the link that activates the account.</summary>
        private async Task SendActivationMail(UserVM userVM)
        {
            // A gRPC ResetPassword call over the shared channel returns the token used as the
            // activation key. A null email is sent as an empty string.
            var authenticationServiceClient = new Protos.AuthenticationService.AuthenticationServiceClient(ServiceHelper.GrpcChannel);
            var response = await authenticationServiceClient.ResetPasswordAsync(new Protos.ResetPasswordReq { UserName = userVM.UserName, Email = userVM.Email ?? "" });
            string getToken = response.JsonToken;
            // This literal token means the service found no account, so no mail is sent.
            if (getToken == "No Record Found") return;
            // The cache entry, keyed by email and token, records the pending activation as
            // non-admin.
            CacheHelper.Set(EmailHelper.CacheKeyActvatedAccount(userVM.Email, getToken), new ActivateAdminVM { Email = userVM.Email, IsAdmin = false });

            // BaseURL comes from the app settings. The email is escaped with Uri.EscapeDataString
            // (for example "@" becomes "%40"), while the token is appended as returned.
            string ActionUrl = System.Configuration.ConfigurationManager.AppSettings["BaseURL"] + "/Authentication/ActivateAccount?Email=" + Uri.EscapeDataString(userVM.Email) + "&Key=" + getToken;
            TemplateEmailVM templateEmailVM = new TemplateEmailVM();
            templateEmailVM.Recipient = userVM.Email;
            templateEmailVM.StatusType = Utility.Models.Enum.StatusType.ActivateAccount.ToString();
            templateEmailVM.TemplateIdOrPath = Utility.Models.Enum.EmailTemplateType.ActivateAccount.ToString();
            // Fills the template placeholders ACTIVATELINK and UserName with the link and the user
            // name.
            templateEmailVM.ListString = new Dictionary<string, string> { { "ACTIVATELINK", ActionUrl }, { "UserName", userVM.UserName } };
            await new EmailHelper().PostEmailDataAsync(templateEmailVM);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> DeleteUser(Guid id)
        {
            // The response is ignored, and the user always returns to List.
            await WebApiHelper.PrepApiCall($"user/delete/{id}", Request);

            return RedirectToAction(nameof(List));
        }
    }
}

/*
 * Handles sign-in, sign-out, forgotten and reset passwords, account activation and token refresh,
 * with every action open to anonymous users. On a successful sign-in it issues the cookie
 * authentication principal and stores the returned token, the refresh token and the sent password
 * value in session. RefreshToken later reads those session values back, together with the
 * NameIdentifier claim. Password reset takes two steps: ForgotPassword obtains a token and emails
 * a link carrying it, and the ResetPassword POST verifies the token before updating the password
 * through the user service. Outcomes reach the user as msg and Status query values on a redirect
 * to SignIn.
 */
using Google.Protobuf;
using Grpc.Net.Client;
using Microsoft.AspNetCore.Mvc;
using RMS.Web.Helper;
using RMS.Utility.Models;
using RMS.Utility.Constants;
using RMS.Web.Protos;
using System.Text;
using RMS.Utility.Models.Helpers;
using Microsoft.AspNetCore.Authorization;
using System.Security.Cryptography;
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Hosting;
using RMS.Utility;
using JalneniaWeb.Utils;
using AuthenticationService = RMS.Web.Protos.AuthenticationService;

namespace RMS.Web.Controllers
{
    /// <summary>
    /// [AllowAnonymous] on the class lets every action run without a signed-in user, including
    /// Logout and RefreshToken.
    /// </summary>
    [AllowAnonymous]
    public class AuthenticationController : Controller
    {
        #region Login

        [HttpGet]
        [AllowAnonymous]
        public IActionResult SignIn(string? returnUrl)
        {

           
            // A user who already has an authenticated cookie skips the form and goes straight to
            // the dashboard.
            if (User.Identity.IsAuthenticated)
            {
                return RedirectToAction("Index", "Dashboard");
            }
            ViewData[CrudConstants.ReturnUrl] = returnUrl;
            // returnUrl is kept in the jwtReturnUrl cookie because the POST SignIn does not take
            // it as a parameter. The POST reads the cookie after a successful login.
            if (returnUrl != null) Response.Cookies.Append("jwtReturnUrl", returnUrl);
            return View();
        }

        /// <summary>
        /// This post request method use for sending signin request to grpc
        /// </summary>
        /// <param name="userVM"></param>
        /// <returns></returns>
        [HttpPost]
        [AllowAnonymous]
        public async Task<IActionResult> SignIn(UserVM userVM)
        {
                // Failed model validation redisplays the form with the entered values and makes no
                // service call.
                if (!ModelState.IsValid) return View(userVM);
                AuthenticationService.AuthenticationServiceClient authenticationServiceClient = new AuthenticationService.AuthenticationServiceClient(ServiceHelper.GrpcChannel);
                AuthenticationReq req = new AuthenticationReq();

                req.UserName = userVM.UserName;
                // The password sent to the service is the value returned by
                // PasswordHelper.EncodePasswordBase64, not the typed text. That same value is
                // stored in session for RefreshToken.
                req.Password = PasswordHelper.EncodePasswordBase64(userVM.Password);



                var authResult  = await authenticationServiceClient.AuthenticateAsync(req);

                // Status 6 gets the inactive-account message, and any status other than 1 gets the
                // wrong-credentials message. Only status 1 signs the user in.
                if (authResult.UserRes.Status == 6)
                {
                return RedirectToAction("SignIn", "Authentication", new { msg = "*Your are InActiive Mode Please Conatct With Admin", Status = "block" });
                }
                else if (authResult.UserRes.Status != 1)
                {
                return RedirectToAction("SignIn", "Authentication", new { msg = "*Wrong user name or password", Status = "Error" });
                }

                 else
                {
                    
                        // Some claim types hold values unlike their names: Sid carries the user
                        // id, Role carries IsSuperAdmin as text, and Anonymous carries the email.
                        // Code that reads these claims must use the same mapping; RefreshToken,
                        // for example, reads NameIdentifier as the user name.
                        var Claims = new List<Claim>
                        {
                        new Claim(ClaimTypes.Sid, authResult.UserRes.UserId),
                       new Claim(ClaimTypes.NameIdentifier, authResult.UserRes.UserName),
                        new Claim(ClaimTypes.GivenName, authResult.UserRes.Name), //full name
                        new Claim(ClaimTypes.Surname, authResult.UserRes.MobileNo),//mobileNo
                        new Claim(ClaimTypes.Role, authResult.UserRes.IsSuperAdmin.ToString()),
                        new Claim(ClaimTypes.Anonymous, authResult.UserRes.Email),
                        new Claim(ClaimTypes.Uri, authResult.UserRes.PrfUrl),//profileUrl  
                        new Claim(ClaimTypes.Dns, authResult.UserRes.UserType.ToString())// user type
                        };

                        await HttpContext.SignInAsync(CookieAuthenticationDefaults.AuthenticationScheme,
                            new ClaimsPrincipal(new ClaimsIdentity(Claims, CookieAuthenticationDefaults.AuthenticationScheme)));
                    // With RememberMe, the token is also written to an HttpOnly, Secure cookie
                    // that expires one hour after sign-in. Without it, the token is kept only in
                    // session.
                    if (userVM.RememberMe == true)
                    {
                        HttpContext.Response.Cookies.Append("jwtToken", authResult.UserRes.Token, new CookieOptions()
                        {
                            Expires = DateTimeOffset.Now.AddHours(1),
                            HttpOnly = true,
                            Secure = true,
                        });
                    }
                    HttpContext.Session.SetString("JsonToken", authResult.UserRes.Token);
                        HttpContext.Session.SetString("RefToken", authResult.UserRes.RefreshToken);
                        HttpContext.Session.SetString("Password", req.Password);
                        // The same user id is written under each of the three WC session keys.
                        foreach (var key in new[] { WC.SessionId, WC.SessionUserId, WC.SessionConstructCompanyId })
                            HttpContext.Session.SetString(key, authResult.UserRes.UserId);

                        // The cookie is deleted before it is checked, so a return URL is used at
                        // most once. Only a value that Url.IsLocalUrl accepts is followed;
                        // anything else falls back to the dashboard.
                        var returnURL = Request.Cookies["jwtReturnUrl"];
                        if(returnURL!=null)
                        {
                            Response.Cookies.Delete("jwtReturnUrl");
                            if (Url.IsLocalUrl(returnURL))
                            {
                                return Redirect(returnURL);
                            }
                            return RedirectToAction("Index", "Dashboard");
                        }
                        else
                        {
                            return RedirectToAction("Index", "Dashboard");
                        }
                        
                    

                }

            
        }
        #endregion

        #region Logout

        /// <summary>
        /// Signout request
        /// </summary>
        /// <returns></returns>
        public async Task<IActionResult> Logout()
        {
            if (Request.Cookies["jwtToken"] != null)
            {
                Response.Cookies.Delete("jwtToken");
            }
            // The jwtToken cookie is deleted, then deleted again with options, before SignOutAsync
            // clears the authentication cookie.
            Response.Cookies.Delete("jwtToken", new CookieOptions()
            {
                Expires = DateTimeOffset.Now.AddHours(1),

            });
            await HttpContext.SignOutAsync(Microsoft.AspNetCore.Authentication.Cookies.CookieAuthenticationDefaults.AuthenticationScheme);

            return RedirectToAction("SignIn", "Authentication");

            
        }

        #endregion

        #region ForgotPassword

        /// <summary>
        /// this method use for render the ForgotPassword view
        /// </summary>
        /// <returns></returns>
       
        public IActionResult ForgotPassword()
        {

            return View();
        }

        /// <summary>
        /// this methid use for for Submit the ForgotPassword
        /// </summary>
        /// <param name="forgotPasswordVM"></param>
        /// <returns></returns>
        [HttpPost]
        public async Task<IActionResult> ForgotPassword(ForgotPasswordVM forgotPasswordVM)
        {
            AuthenticationService.AuthenticationServiceClient authenticationServiceClient = new AuthenticationService.AuthenticationServiceClient(ServiceHelper.GrpcChannel);
            ForgotPasswordReq req = new ForgotPasswordReq();
            ResetPasswordReq resetReq = new ResetPasswordReq();

            // Two requests are built from the same user name and email. The ForgotPassword call
            // returns the recipient address, and the ResetPassword call returns the token for the
            // link.
            req.ApiUrl = UserConstants.UserApiUrl;
            req.UserName = forgotPasswordVM.UserName;
            req.Email = forgotPasswordVM.Email;
            resetReq.UserName = forgotPasswordVM.UserName;
            resetReq.Email = forgotPasswordVM.Email;
            var res = await authenticationServiceClient.ForgotPasswordAsync(req);
            // A null reply skips the email. The redirect message is the same whether or not a link
            // was sent.
            if (res != null)
            {
                var response = await authenticationServiceClient.ResetPasswordAsync(resetReq);
                string getToken = response.JsonToken;
                // The service signals an unknown user with the text "No Record Found" in
                // JsonToken. Any other value is taken as the token and appended to the BaseURL app
                // setting to form the ResetPassword link.
                if(getToken != "No Record Found")
                {
                    //Send Email              
                    string ActionUrl = System.Configuration.ConfigurationManager.AppSettings["BaseURL"] + "/Authentication/ResetPassword?token=" + getToken;

                    Dictionary<string, string> ListString = new Dictionary<string, string>();
                    ListString.Add("RESETLINK", ActionUrl);
                    ListString.Add("UserName", req.UserName);
                    // RESETLINK and UserName are the keys passed in ListString. The recipient is
                    // the email from the ForgotPassword reply, not the one the user typed.
                    TemplateEmailVM templateEmailVM = new TemplateEmailVM();
                    templateEmailVM.Recipient = res.Email;
                    templateEmailVM.StatusType = Utility.Models.Enum.StatusType.ResetPassword.ToString();
                    templateEmailVM.TemplateIdOrPath = Utility.Models.Enum.EmailTemplateType.ResetPassword.ToString();
                    templateEmailVM.ListString = ListString;
                    EmailHelper emailHelper = new EmailHelper();
                    await emailHelper.PostEmailDataAsync(templateEmailVM);
                }
            }

            return RedirectToAction("SignIn", "Authentication", new { msg = "Please Check your Email for Reset password", Status = "Success" });


        }

        #endregion

        #region ResetPassword

        /// <summary>
        /// this method use for render the ResetPassword view
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        [HttpGet]
        public IActionResult ResetPassword(string token)
        {
            // The token from the link is placed in ViewData under gettoken so the view can read
            // it.
            this.ViewData["gettoken"] = token;
            return View();
        }

        /// <summary>
        ///    //this methid use for for Submit the ResetPassword
        /// </summary>
        /// <param name="resetPasswordVM"></param>
        /// <returns></returns>
        [HttpPost]
        public async Task<IActionResult> ResetPassword(ResetPasswordVM resetPasswordVM)
        {

            AuthenticationService.AuthenticationServiceClient authenticationServiceClient = new AuthenticationService.AuthenticationServiceClient(ServiceHelper.GrpcChannel);
            ResetPasswordReq req = new ResetPasswordReq();
            req.Token = resetPasswordVM.Token;
            req.IsAdmin = resetPasswordVM.IsAdmin;
            // VerifyResetPasswordAsync answers through JsonToken: "Success", "Expired", "Already"
            // or "Changed" select the branches below. Any other value falls through to the
            // URL-expired message.
            var response = await authenticationServiceClient.VerifyResetPasswordAsync(req);

            if (response.JsonToken == "Success")
            {
                UserVM userVM = new UserVM();
                // The new password goes through the same PasswordHelper.EncodePasswordBase64 call
                // that SignIn applies to the login password.
                userVM.Password = PasswordHelper.EncodePasswordBase64(resetPasswordVM.Password);
                userVM.UserName = response.UserName;
                userVM.Email = response.Email;
                ResultRes result = null;

                // Admins are updated through UpdatePasswordAsync. Non-admins are updated only when
                // Miscellaneous.CheckResidentUser accepts the email, and they also get an email
                // with a SignIn link. If neither branch runs, result stays null, result?.Status is
                // null, and the error redirect is taken.
                if (resetPasswordVM.IsAdmin == true)
                {

                    UserGrpcService.UserGrpcServiceClient userGrpc = new UserGrpcService.UserGrpcServiceClient(ServiceHelper.GrpcChannel);
                    result = await userGrpc.UpdatePasswordAsync(userVM);

                }
                else if ((resetPasswordVM.IsAdmin == false && Miscellaneous.CheckResidentUser(userVM.Email) == true))
                {
                    UserGrpcService.UserGrpcServiceClient userGrpc = new UserGrpcService.UserGrpcServiceClient(ServiceHelper.GrpcChannel);
                    result = await userGrpc.UpdatePasstoResidentAsync(userVM);

                    //Send Email              
                    string ActionUrl = System.Configuration.ConfigurationManager.AppSettings["BaseURL"] + "/Authentication/SignIn";

                    Dictionary<string, string> ListString = new Dictionary<string, string>();
                    ListString.Add("RESETLINK", ActionUrl);
                    ListString.Add("UserName", userVM.UserName);
                    TemplateEmailVM templateEmailVM = new TemplateEmailVM();
                    templateEmailVM.Recipient = userVM.Email;
                    templateEmailVM.StatusType = Utility.Models.Enum.StatusType.ResetPassword.ToString();
                    templateEmailVM.TemplateIdOrPath = Utility.Models.Enum.EmailTemplateType.ResetPassword.ToString();
                    templateEmailVM.ListString = ListString;
                    EmailHelper emailHelper = new EmailHelper();
                    await emailHelper.PostEmailDataAsync(templateEmailVM);
                }
                if (result?.Status != "Success")
                    return RedirectToAction("SignIn", "Authentication", new { msg = "*Password Not Reset, Please Try Again", Status = "Error" });

                // The two success messages differ only by the leading asterisk.
                if (resetPasswordVM.IsAdmin)
                    
                    return RedirectToAction("SignIn", "Authentication", new { msg = "*Password Successfully Reset, Please Login using the New Password", Status = "Success" });
                else
                    return RedirectToAction("SignIn", "Authentication", new { msg = "Password Successfully Reset, Please Login using the New Password", Status = "Success" });

            }

            else if (response.JsonToken == "Expired")
            {
                return RedirectToAction("SignIn", "Authentication", new { msg = "*URL Expired", Status = "Error" });
            }
            else if (response.JsonToken == "Already")
            {
                return RedirectToAction("SignIn", "Authentication", new { msg = "*URL Already Used", Status = "Error" });
            }
            else if (response.JsonToken == "Changed")
            {
                return RedirectToAction("SignIn", "Authentication", new { msg = "*Password Changed Please Try Again", Status = "Error" });
            }
            return RedirectToAction("SignIn", "Authentication", new { msg = "*URL Expired", Status = "Error" });
        }

        #endregion

        #region ActivateAccount

        /// <summary>
        /// this method use for the activate account 
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public IActionResult ActivateAccount()
        {

            return View();
        }

        /// <summary>
        /// Activation needs a cache entry keyed from the email and key; without one, the form is
        /// shown again. The cached ActivateAdminVM supplies the email and the admin flag. The key
        /// is verified with the same VerifyResetPasswordAsync call and JsonToken values as
        /// ResetPassword.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> ActivateAccount(ActivateAccountVM activateAccountVM)
        {
            //Verify Activated Account link sent to user email
            if (CacheHelper.Contains(EmailHelper.CacheKeyActvatedAccount(activateAccountVM.Email, activateAccountVM.Key)))
            {



                ActivateAdminVM activateAdminVM = CacheHelper.Get<ActivateAdminVM>(EmailHelper.CacheKeyActvatedAccount(activateAccountVM.Email, activateAccountVM.Key));

                AuthenticationService.AuthenticationServiceClient authenticationServiceClient = new AuthenticationService.AuthenticationServiceClient(ServiceHelper.GrpcChannel);
                ResetPasswordReq req = new ResetPasswordReq();
                req.Token = activateAccountVM.Key;

                var response = await authenticationServiceClient.VerifyResetPasswordAsync(req);
                if (response.JsonToken == "Success")
                {



                    // Only Email is set on this UserVM before the update call. The update reply is
                    // not read, and the success redirect follows whichever branch ran, or neither.
                    UserVM userVM = new UserVM();

                    userVM.Email = activateAdminVM.Email;

                    if (activateAdminVM.IsAdmin == true)
                    {

                        UserGrpcService.UserGrpcServiceClient userGrpc = new UserGrpcService.UserGrpcServiceClient(ServiceHelper.GrpcChannel);
                        await userGrpc.UpdatePasswordAsync(userVM);

                    }
                    else if ((activateAdminVM.IsAdmin == false && Miscellaneous.CheckResidentUser(userVM.Email) == true))
                    {
                        UserGrpcService.UserGrpcServiceClient userGrpc = new UserGrpcService.UserGrpcServiceClient(ServiceHelper.GrpcChannel);
                        await userGrpc.UpdatePasstoResidentAsync(userVM);
                    }

                    return RedirectToAction("SignIn", "Authentication", new { msg = "Password Successfully Reset, Please Login using the New Password", Status = "Success" });

                }

                else if (response.JsonToken == "Expired")
                {
                    return RedirectToAction("SignIn", "Authentication", new { msg = "*URL Expired", Status = "Error" });
                }
                else if (response.JsonToken == "Already")
                {
                    return RedirectToAction("SignIn", "Authentication", new { msg = "*URL Already Used", Status = "Error" });
                }
                else if (response.JsonToken == "Changed")
                {
                    return RedirectToAction("SignIn", "Authentication", new { msg = "*Password Changed Please Try Again", Status = "Error" });
                }
                return RedirectToAction("SignIn", "Authentication", new { msg = "*URL Expired", Status = "Error" });

            }



            return View();

        }

        #endregion
        #region RefreshToken

        /// <summary>
        /// this method use for refresh the token
        /// </summary>
        public async Task<IActionResult> RefreshToken()
        {
            this.ViewData[CrudConstants.ShowAlert] = CrudConstants.NoneShowAlert;

            // Rebuilds an authentication request from the NameIdentifier claim and from the
            // Password and RefToken session values written at sign-in.
            AuthenticationService.AuthenticationServiceClient authenticationServiceClient = new AuthenticationService.AuthenticationServiceClient(ServiceHelper.GrpcChannel);
            AuthenticationReq req = new AuthenticationReq();
            req.UserName = User.FindFirstValue(ClaimTypes.NameIdentifier);
            req.Password = HttpContext.Session.GetString("Password");
            req.RefreshToken = HttpContext.Session.GetString("RefToken");
            var result = await authenticationServiceClient.RefreshTokenAsync(req);
            // An empty Status means the refresh succeeded, and the dashboard partial is returned.
            // Any non-empty Status sends the user to SignIn with the service's message.
            if (result.Status != "")
            {
                return RedirectToAction("SignIn", "Authentication",new { msg = result.Message, Status = result.Status });
            }

            return PartialView(CrudConstants.SuperAdminDashboard);
        }
        #endregion
    }
}

/*
 * Renders the three error pages that the other controllers redirect to, each through the default
 * view named after its action. Each action copies the msg and Status query values into an ErrorVM
 * unchanged. Status arrives as text such as "500", and either value is null when the redirect left
 * it out.
 */
using Microsoft.AspNetCore.Mvc;
using RMS.Utility.Models;

namespace RMS.Web.Controllers
{
    [Microsoft.AspNetCore.Authorization.AllowAnonymous]
    public class ErrorController : Controller
    {
        [HttpGet]
        public IActionResult PermissionDenied(string msg, string Status)
        {
            return View(new ErrorVM()
            {
                msg = msg,
                Status = Status
            });
        }

        [HttpGet]
        public IActionResult Unknown(string msg, string Status)
        {
            return View(new ErrorVM()
            {
                msg = msg,
                Status = Status
            });
        }

        [HttpGet]
        public IActionResult Unauthenticated(string msg,string Status)
        {


            return View(new ErrorVM()
            { msg = msg,
                Status = Status
            });
        }
    }
}

/*
 * Serves the dashboard entry point, which sends every request to the Unknown error page with
 * status 500 and a fixed message.
 */
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RMS.Utility.Helper;
using RMS.Utility.Models.Dashboard;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication;
using Dapper;
using RMS.Utility;
using Microsoft.Extensions.Configuration;

namespace RMS.Web.Controllers
{
    public class DashboardController : Controller
    {
        public async Task<IActionResult> Index()
        {
            return RedirectToAction("Unknown", "Error", new { msg = "Failed to retrieve history of issue.", Status = StatusCodes.Status500InternalServerError });
        }
    }
}

/*
 * Serves the dashboard entry point: the counts of the app's own records.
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
        private readonly IMediator _mediator;

        public DashboardController(IMediator mediator) => _mediator = mediator;

        public async Task<IActionResult> Index()
        {
            return View(await _mediator.Send(new GetDashboardQuery()));
        }
    }
}

/*
 * Lists the signed-in user's visitors, with optional filtering by date range, building and unit
 * done in memory after loading every visitor. It also fills the building and unit dropdowns from
 * all buildings, and returns a building's residences as JSON for an AJAX call.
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
using System.Collections.Generic;
using System.Linq;


namespace RMS.Web.Controllers
{

    public class VisitorController : Controller
    {

        [HttpGet]
        public async Task<IActionResult> List(string msg, string Status, DateTime FromDate, DateTime ToDate, Guid Building, Guid Unit, string ListStatus, bool byFilter)
        {
            // Every visitor of the session user is loaded and parsed without a status check.
            var Data = await WebApiHelper.PrepApiCall($"visitor/get/user/{Guid.Parse(HttpContext.Session.GetString(WC.SessionUserId))}", Request);

            string content = Data.Content.ReadAsStringAsync().Result;
            var result = JsonConvert.DeserializeObject<List<Visitor>>(content);

            if (byFilter)
            {
                // Dates are compared by day only, and both ends are inclusive. With no building
                // chosen the unit is optional, and the Unit == Guid.Empty test short-circuits, so
                // VisitorResidanceDTO is read only when a unit is chosen.
                if (Building == Guid.Empty)
                {
                    result = result.Where(f => f.Created_at.Date >= FromDate
                                        && f.Created_at.Date <= ToDate
                                        && (Unit == Guid.Empty || f.VisitorResidanceDTO.Id == Unit)
                                        ).ToList();
                }
                else if (Unit == Guid.Empty)
                {
                    // With a building but no unit, visitors match on their unit's BuildingId,
                    // which needs a non-null VisitorResidanceDTO.
                    result = result.Where(f => f.Created_at.Date >= FromDate
                                       && f.Created_at.Date <= ToDate
                                       && f.VisitorResidanceDTO.BuildingId == Building
                                       ).ToList();
                }
                else
                {
                    // With both chosen, a visitor must match the building and the unit.
                    result = result.Where(f => f.Created_at.Date >= FromDate
                                        && f.Created_at.Date <= ToDate
                                        && f.VisitorResidanceDTO.BuildingId == Building
                                        && f.VisitorResidanceDTO.Id == Unit
                                        ).ToList();
                }
            }

            if (msg != null)
            {
                TempData["Status"] = Status;
                TempData["Msg"] = msg;
            }

            // Every building is requested, with an empty id.
            var buildings = JsonConvert.DeserializeObject<IEnumerable<BuildingViewModel>>(
                    (await WebApiHelper.PrepApiCall("building/get/all/{id}", Request, new { id = "" })).Content.ReadAsStringAsync().Result);


            // The chosen status string is handed back to the view unchanged.
            ViewBag.ListStatus = ListStatus;

            ViewBag.Building = new SelectList(
                buildings
                .Select(x => new
                {
                    Value = x.Id,
                    Text = x.BuildingName
                }).ToList(),
                "Value", "Text");

            // Flattens each building's Residence collection into one unit list of Id and
            // UnitNumber. Every building needs a non-null Residence, or Select throws.
            ViewBag.Unit = new SelectList(buildings.Select(building =>
            {
                return building.Residence.Select(residence => new
                {
                    residence.Id,
                    residence.UnitNumber
                });
            }).SelectMany(residences => residences).ToList(), "Id", "UnitNumber");

            return View(result);

        }

        /// <summary>
        /// buildingId must be a valid Guid, or Guid.Parse throws. Only the residence property of
        /// the building JSON is returned.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> AjaxMethod(string buildingId)
        {
            var ajaxResponse = await WebApiHelper.PrepApiCall("building/get/{buildingId}", Request, new { buildingId = Guid.Parse(buildingId) });
            string Results = ajaxResponse.Content.ReadAsStringAsync().Result;


            dynamic results = JsonConvert.DeserializeObject(Results);

            return Json(results.residence);
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> DeleteVisitor(Guid vId)
        {
            // Posted with an empty object; the reply is ignored, and the user returns to List.
            await WebApiHelper.PrepApiCall($"visitor/delete/{vId}", Request, new { });
            return RedirectToAction(nameof(List));
        }
    }
}

/*
 * Forwards unit pages to a backend API through WebApiHelper.PrepApiCall and renders or redirects
 * based on the JSON reply. The GET actions Add, Edit and List each rebuild the same two dropdown
 * lists into ViewBag. The two actions named View list a building's units and bulk-save new ones;
 * other actions redirect there, passing a building id as rId. Status and message travel as route
 * values or in TempData.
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

    public class UnitController : Controller
    {

        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status)
        {
            // Floor-count choices, where each option uses the same string as value and text. Edit
            // and List rebuild this list identically.
            List<string> listOfFloorPerUnit = new List<string>
            {
                "Simple","Doble"

            };
            var floorPerUnit = listOfFloorPerUnit.Select(v => new {
                Value = v,
                Text = v
            }).ToList();

            ViewBag.listOfFloorPerUnit = floorPerUnit;


            // Private elevator choices, built the same way as the floor list.
            List<string> listOfPrivateElevator = new List<string>
            {
                "Si","No"

            };
            var privateElevator = listOfPrivateElevator.Select(v => new {
                Value = v,
                Text = v
            }).ToList();

            ViewBag.privateElevator = privateElevator;
            return View();
        }

        /// <summary>
        /// This action is named View, so the View(result) and View() calls inside it resolve to the
        /// base Controller overloads, because neither View action accepts those arguments.
        /// nameof(View) in the redirects names this action.
        /// </summary>
        [HttpGet]
        public async Task<IActionResult> View(string msg, string Status, Guid rId)
        {
            // rId is the building whose units are listed. An unsuccessful reply renders the view
            // without a model.
            var Data = await WebApiHelper.PrepApiCall($"Unit/get/List/building/{rId}", Request);

            string content = Data.Content.ReadAsStringAsync().Result;

            if (Data.IsSuccessStatusCode)
            {
                var result = JsonConvert.DeserializeObject<IEnumerable<UnitViewModel>>(content);
                return View(result);
            }
            else
            {
                return View();
            }
        }

        [HttpPost]
        public async Task<IActionResult> View(GetUnits model)
        {
            // A building is required, so without one the user is sent back with an error. The
            // route value names are lower-case, but binding is case-insensitive, so they still
            // fill the GET action's Status and msg.
            if (model.BuildingId == Guid.Empty)
            {
                return RedirectToAction(nameof(View), new
                {
                    status = "error",
                    msg = $"Selecciona un edificio.",
                });
            }


            // The unit strings are wrapped in an object under the property u and posted to the
            // building and residence path.
            var response = await WebApiHelper.PrepApiCall($"unit/save/{model.BuildingId}/{model.ResidenceId}", Request, new
            {
                u = model.Units,

            });


            string result = response.Content.ReadAsStringAsync().Result;

            // On success rId is included, so the GET View reloads the building just saved. On
            // failure it is left out, and the GET action receives Guid.Empty.
            if (response.IsSuccessStatusCode)
            {
                dynamic Data = JsonConvert.DeserializeObject<dynamic>(result);

                return RedirectToAction(nameof(View), new
                {
                    status = (string)Data.status,
                    msg = (string)Data.message,
                    rId = model.BuildingId,
                });
            }
            else
            {
                dynamic Data = JsonConvert.DeserializeObject<dynamic>(result);
                return RedirectToAction(nameof(View), new
                {
                    status = (string)Data.status,
                    msg = (string)Data.message
                });
            }
        }
        [HttpGet]
        public async Task<IActionResult> Edit(string msg, string Status, Guid uId, Guid bId, string fromRequest)
        {
            List<string> listOfFloorPerUnit = new List<string>
            {
                "Simple","Doble"

            };
            var floorPerUnit = listOfFloorPerUnit.Select(v => new {
                Value = v,
                Text = v
            }).ToList();

            ViewBag.listOfFloorPerUnit = floorPerUnit;


            List<string> listOfPrivateElevator = new List<string>
            {
                "Si","No"

            };
            var privateElevator = listOfPrivateElevator.Select(v => new {
                Value = v,
                Text = v
            }).ToList();

            ViewBag.privateElevator = privateElevator;

            // msg is copied into TempData only when present, so a plain visit writes nothing
            // there.
            if (msg != null)
            {
                TempData["Status"] = Status;
                TempData["Msg"] = msg;
            }
            var response = await WebApiHelper.PrepApiCall($"Unit/get/unit/{uId}", Request);
            string result = response.Content.ReadAsStringAsync().Result;
            if (response.IsSuccessStatusCode)
            {
                UnitViewModel Data = JsonConvert.DeserializeObject<UnitViewModel>(result);
                ViewBag.FromRequest = fromRequest;
                return View(Data);

            }
            else
            {
                // If the unit can't be loaded, the user returns to the unit list of building bId.
                return RedirectToAction(nameof(View), new { rId = bId });
            }
        }

        [HttpPost]
        public async Task<IActionResult> Edit(UnitVM unit)
        {

            // The whole UnitVM is posted to unit/save without path segments, unlike the bulk save
            // of the View action.
            var response = await WebApiHelper.PrepApiCall($"unit/save", Request, unit);

            string result = response.Content.ReadAsStringAsync().Result;
            if (response.IsSuccessStatusCode)
            {

                dynamic Data = JsonConvert.DeserializeObject<dynamic>(result);
                TempData["Status"] = (string)Data.status;
                // The message is "Propiedad " followed by the status string from the reply.
                TempData["Msg"] = $"Propiedad {Data.status}";

                if (unit.Id != null)

                {
                    // BuildingId is a string in UnitVM and binds to the Guid rId of the GET View.
                    return RedirectToAction(nameof(View), new { rId = unit.BuildingId });
                }
                else
                {
                    return RedirectToAction(nameof(View));
                }
            }
            else
            {
                // On failure the reply's status and message go to TempData, and the user lands on
                // View with no building id.
                dynamic Data = JsonConvert.DeserializeObject<dynamic>(result);
                TempData["Status"] = (string)Data.status;
                TempData["Msg"] = (string)Data.message;
                return RedirectToAction(nameof(View));
            }
        }

        [HttpGet]
        public async Task<IActionResult> List(string msg, string Status)
        {

            List<string> listOfFloorPerUnit = new List<string>
            {
                "Simple","Doble"

            };
            var floorPerUnit = listOfFloorPerUnit.Select(v => new {
                Value = v,
                Text = v
            }).ToList();

            ViewBag.listOfFloorPerUnit = floorPerUnit;


            List<string> listOfPrivateElevator = new List<string>
            {
                "Si","No"

            };
            var privateElevator = listOfPrivateElevator.Select(v => new {
                Value = v,
                Text = v
            }).ToList();

            ViewBag.privateElevator = privateElevator;
            // Unlike the other actions, the session id is interpolated without Guid.Parse, so a
            // missing session value produces an empty path segment rather than an exception.
            var Data = await WebApiHelper.PrepApiCall($"Unit/get/List/admin/{HttpContext.Session.GetString(WC.SessionId)}", Request);

            string content = Data.Content.ReadAsStringAsync().Result;

            if (Data.IsSuccessStatusCode)
            {
                var result = JsonConvert.DeserializeObject<IEnumerable<UnitViewModel>>(content);
                return View(result);
            }
            else
            {
                return View();
            }
        }

        [HttpGet]
        public async Task<IActionResult> ViewBuilding(string msg, string Status, Guid rId)
        {
            // The reply is deserialized to a dynamic object and passed to
            // WebApiHelper.GetFileResult, whose result is returned as JSON. On failure the user is
            // redirected to View without a building id.
            var requestM = await WebApiHelper.PrepApiCall($"building/get/requestM/{rId}", Request);
            var content = requestM.Content.ReadAsStringAsync().Result;
            if (requestM.IsSuccessStatusCode)
            {
                var res = JsonConvert.DeserializeObject<dynamic>(content);
                TempData["Status"] = Status;
                TempData["Msg"] = msg;
                return Json(await WebApiHelper.GetFileResult(res));
            }
            return RedirectToAction(nameof(View));
        }

        [HttpGet]
        public async Task<IActionResult> ViewUnit(string msg, string Status, Guid bId)
        {
            // Same pattern as ViewBuilding, using the get/document path with bId.
            var requestM = await WebApiHelper.PrepApiCall($"get/document/{bId}", Request);
            var content = requestM.Content.ReadAsStringAsync().Result;
            if (requestM.IsSuccessStatusCode)
            {
                var res = JsonConvert.DeserializeObject<dynamic>(content);
                TempData["Status"] = Status;
                TempData["Msg"] = msg;
                return Json(await WebApiHelper.GetFileResult(res));
            }
            return RedirectToAction(nameof(View));
        }

        [HttpGet]
        public async Task<IActionResult> UnitRequest(string msg, string Status)
        {
            // The reply body is returned as JSON whatever the response status.
            var req = await WebApiHelper.PrepApiCall($"construction/image/{Guid.Parse(HttpContext.Session.GetString(WC.SessionConstructCompanyId))}", Request);
            string Data = req.Content.ReadAsStringAsync().Result;
            return Json(JsonConvert.DeserializeObject<dynamic>(Data));
        }

        [HttpGet]
        public async Task<IActionResult> DeleteUnit(Guid uId, Guid bId)
        {
            // The response is ignored, and the user always returns to List.
            await WebApiHelper.PrepApiCall("unit/delete/{uId}", Request, new { uId = uId });

            return RedirectToAction(nameof(List));

        }

        [HttpPost]
        public async Task<IActionResult> DeleteAllUnit(Guid bId, Guid rId)
        {

            // Removes units by bId and rId, then shows the View action for rId.
            await WebApiHelper.PrepApiCall("Units/delete/{bId}/{rId}", Request, new { bId = bId, rId = rId });
            return RedirectToAction(nameof(View), new { rId = rId });
        }
        /// <summary>
        /// Form model bound by the POST View action. Units is posted as-is, BuildingId must be
        /// non-empty, and ResidenceId goes into the save path.
        /// </summary>
        public class GetUnits
        {
            public String[] Units { get; set; }
            public Guid BuildingId { get; set; }
            public Guid ResidenceId { get; set; }
        }
    }
}

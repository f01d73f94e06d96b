/*
 * Forwards technician pages to a backend API. Each action builds a path, calls
 * WebApiHelper.PrepApiCall with the current request, reads the JSON reply and either renders a
 * view or redirects. Status and message strings travel between actions both as route values and in
 * TempData, and List copies the route values back into TempData. Session ids are read with
 * Guid.Parse, which throws when the session key is missing. Add serves both creation (no id) and
 * editing (a technician id).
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
using Enum = System.Enum;

namespace RMS.Web.Controllers
{
    public class TechnicianController : Controller
    {

        [HttpGet]
        public async Task<IActionResult> Add(string msg, string Status, Guid tId)
        {

            // Pairs each Priorities name with its integer, giving
            // [{0,"Medium"},{1,"Low"},{2,"High"}] for the view's dropdown.
            var Priorities = Enum.GetNames(typeof(Priorities)).Select(x => new { Value = ((int)Enum.Parse(typeof(Priorities), x)), Text = x }).ToList();
            ViewBag.Priorities = Priorities;

            // Guid.Empty (no tId in the query) means a new technician, so a blank form is shown
            // without calling the API.
            if (tId != Guid.Empty)
            {
                var response = await WebApiHelper.PrepApiCall($"technician/get/id/{tId}", Request);
                string json = response.Content.ReadAsStringAsync().Result;
                if (response.IsSuccessStatusCode)
                {
                    // The edit form receives the API's TechnicianViewModel, not the TechnicianVM
                    // that the POST action binds.
                    TechnicianViewModel technicianView = JsonConvert.DeserializeObject<TechnicianViewModel>(json);
                    return View(technicianView);
                }
                else
                {
                    // When the technician can't be loaded, the incoming msg and Status are kept in
                    // TempData for the list page.
                    TempData["Status"] = Status;
                    TempData["Msg"] = msg;
                    return RedirectToAction(nameof(List));
                }
            }
            else
            {
                return View();
            }

        }

        [HttpPost]
        public async Task<IActionResult> Add(TechnicianVM technicianVM)
        {
            // Validity comes from the Required attributes on TechnicianVM. Failures are reported
            // on the list page instead of redisplaying the form.
            if (ModelState.IsValid)

            {
                // The company id is taken from the session, so a technician is saved under the
                // signed-in company; a missing session value makes Guid.Parse throw.
                technicianVM.ConstructionCompanyId = Guid.Parse(HttpContext.Session.GetString(WC.SessionConstructCompanyId));
                var response = await WebApiHelper.PrepApiCall($"technician/Save", Request, technicianVM);
                string json = response.Content.ReadAsStringAsync().Result;
                if (response.IsSuccessStatusCode)
                {
                    // The reply JSON is expected to have status and message properties; the casts
                    // turn them into strings for TempData and the route values.
                    dynamic result = JsonConvert.DeserializeObject<dynamic>(json);
                    TempData["Status"] = (string)result.status;
                    TempData["Msg"] = (string)result.message;


                    // Both branches redirect to the GET Add with the same values. An empty Id
                    // makes that action show a blank form, while a set Id reloads the saved
                    // technician.
                    if (technicianVM.Id != Guid.Empty)
                    {
                        return RedirectToAction(nameof(Add), new { msg = (string)result.message, status = (string)result.status, tId = technicianVM.Id });
                    }
                    else
                    {
                        return RedirectToAction(nameof(Add), new { msg = (string)result.message, status = (string)result.status, tId = technicianVM.Id });
                    }
                }
                else
                {
                    // A failed save still reads status and message from the reply body, then falls
                    // through to the redirect to List.
                    dynamic result = JsonConvert.DeserializeObject<dynamic>(json);
                    TempData["Status"] = (string)result.status;
                    TempData["Msg"] = (string)result.message;
                }
            }
            else
            {
                // Gathers every model-state error and joins them with "<br>" for HTML display. For
                // example, two missing fields give "Este campo es requerido.<br>Este campo es
                // requerido.".
                List<string> messages = new List<string>();
                foreach (var item in ViewData.ModelState.Values)
                {
                    foreach (var error in item.Errors)
                    {
                        messages.Add(error.ErrorMessage);
                    }
                }
                TempData["Status"] = "Error";
                TempData["Msg"] = String.Join("<br>", messages);
            }

            // Reading TempData here marks the entries for removal after this request. List
            // receives them again as route values and stores them back when both are non-empty.
            return RedirectToAction(nameof(List), new { msg = TempData["Msg"], status = TempData["Status"] });
        }



        [HttpGet]
        public async Task<IActionResult> List(string msg, string Status, DateTime FromDate, DateTime ToDate, Guid TechnicianUserId, Priorities Priorities, Status TechStatus, Boolean byFilter)
        {
            List<TechnicianViewModel> ListTechnician = new List<TechnicianViewModel>();
            if (byFilter)
            {
                // The path is a plain string with braces, not an interpolated one; the values go
                // in the anonymous object passed as the third argument. FromDate.Date and
                // ToDate.Date drop any time of day.
                var listReqResponse = await WebApiHelper.PrepApiCall("technician/get/List/fromdate/{FromDate}/todate/{ToDate}/technician/{TechnicianUserId}/status/{TechStatus}"
                                                                , Request
                                                                , new
                                                                {
                                                                    construct_Id = Guid.Parse(HttpContext.Session.GetString(WC.SessionId)),
                                                                    FromDate = FromDate.Date,
                                                                    ToDate = ToDate.Date,
                                                                    TechnicianUserId = TechnicianUserId,
                                                                    Priorities = Priorities,
                                                                    TechStatus = TechStatus,
                                                                });


                String content = listReqResponse.Content.ReadAsStringAsync().Result;
                if (listReqResponse.IsSuccessStatusCode)
                {
                    ListTechnician = JsonConvert.DeserializeObject<List<TechnicianViewModel>>(content);
                }
            }
            else
            {
                var listReqResponse = await WebApiHelper.PrepApiCall("technician/get/List/construct/{construct_Id}", Request, new
                {
                    construct_Id = Guid.Parse(HttpContext.Session.GetString(WC.SessionId))
                });

                String content = listReqResponse.Content.ReadAsStringAsync().Result;

                if (listReqResponse.IsSuccessStatusCode)
                {
                    ListTechnician = JsonConvert.DeserializeObject<List<TechnicianViewModel>>(content);
                }
            }


            // A separate call loads every technician of the session's construction company into
            // ViewBag.Technicians, regardless of the filter. This call uses
            // SessionConstructCompanyId, while the list calls above use SessionId.
            var technicianList = await WebApiHelper.PrepApiCall($"technician/get/List/construct/{Guid.Parse(HttpContext.Session.GetString(WC.SessionConstructCompanyId))}", Request);

            string techContent = technicianList.Content.ReadAsStringAsync().Result;

            if (technicianList.IsSuccessStatusCode)
            {
                var technicians = JsonConvert.DeserializeObject<List<TechnicianViewModel>>(techContent);
                ViewBag.Technicians = technicians;
            }


            var Priority = Enum.GetNames(typeof(Priorities)).Select(x => new { Value = ((int)Enum.Parse(typeof(Priorities), x)), Text = x }).ToList();
            ViewBag.Priorities = Priority;


            // Both branches render the same model; the first also restores msg and Status into
            // TempData.
            if (!String.IsNullOrEmpty(msg) && !String.IsNullOrEmpty(Status))
            {
                TempData["Status"] = Status;
                TempData["Msg"] = msg;
                return View(TechnicianList(ListTechnician));
            }
            else
            {
                return View(TechnicianList(ListTechnician));
            }
        }

        // The list view shows one request row per technician: name, email and status.
        static TechnicianVM TechnicianList(List<TechnicianViewModel> technicians) => new TechnicianVM
        {
            UserReq = technicians.Select(t => new UsersList { Sender = $"{t.Fname} {t.Lname}", Subject = t.email, Status = t.TechStatus.ToString() }).ToList()
        };

        /// <summary>
        /// Returns the attachment body as a binary download without checking the response status.
        /// </summary>
        [HttpGet]
        public async Task<IActionResult> GetDocumentById(Guid id)
        {
            var response = await WebApiHelper.PrepApiCall("technician/attachment/{id}", Request, new { id = id });
            return File(response.Content.ReadAsByteArrayAsync().Result, "application/octet-stream");
        }

        /// <summary>
        /// Same endpoint as GetDocumentById, but the body is parsed as JSON and returned as a JSON
        /// result.
        /// </summary>
        public async Task<IActionResult> ViewDocument(string id)
        {
            var response = await WebApiHelper.PrepApiCall($"technician/attachment/{id}", Request);
            return Json(JsonConvert.DeserializeObject(response.Content.ReadAsStringAsync().Result));
        }

        /// <summary>
        /// The reply's message and status are passed to List, which puts them in TempData.
        /// </summary>
        [HttpGet]
        public async Task<IActionResult> DeleteTechnician(Guid tId)
        {
            var response = await WebApiHelper.PrepApiCall($"technician/delete/{tId}", Request);
            dynamic result = JsonConvert.DeserializeObject<dynamic>(response.Content.ReadAsStringAsync().Result);
            return RedirectToAction(nameof(List), new { msg = (string)result.message, Status = (string)result.status });
        }

        [HttpGet]
        public async Task<IActionResult> DeleteTechnicianDocument(Guid tdId, Guid tId)
        {
            // The path puts the technician id first, then the document id.
            var response = await WebApiHelper.PrepApiCall($"technician/document/delete/{tId}/{tdId}", Request);
            dynamic result = JsonConvert.DeserializeObject<dynamic>(response.Content.ReadAsStringAsync().Result);
            return RedirectToAction(nameof(List), new { msg = (string)result.message, Status = (string)result.status });
        }

    }
}

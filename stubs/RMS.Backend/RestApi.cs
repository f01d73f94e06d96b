// Stand-in for the RMS backend server (not in the repo): the REST API under /api, over the in-memory Store.
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RMS.Backend
{
    public static class RestApi
    {
        static Guid Id(object s) => Guid.TryParse(s?.ToString(), out var g) ? g : Guid.Empty;
        static IResult Json(object o) => Results.Text(JsonConvert.SerializeObject(o), "application/json");
        static IResult Done(string message, object extra = null) => Json(new { status = "Success", message, resid = extra, residenceId = extra });
        static IResult Fail(string message) => Results.Text(JsonConvert.SerializeObject(new { status = "error", message }), "application/json", statusCode: 400);
        static async Task<JObject> Body(HttpRequest r) => r.ContentLength > 0 || r.Headers.ContentType.Count > 0
            ? JObject.Parse(await new StreamReader(r.Body).ReadToEndAsync()) : new JObject();
        static object Document(string name, string text) => new { fileName = name, contentType = "text/plain", content = Convert.ToBase64String(Encoding.UTF8.GetBytes(text)) };

        static object UnitView(UnitRecord u) => new
        {
            u.Id, u.UnitNumber, u.SquareFeet, u.PrivateElevator, u.NumberOfFloorsPerUnit, u.NumberOfRooms, u.NumberOfKitchen,
            u.NumberOfToilets, u.NumberOfPowerPlugUsage, u.LightCondictions, u.BuildingId, u.UnitStatus
        };

        static object UserView(User u) => new { u.Id, u.Fname, u.Lname, email = u.Email, u.phoneNumber1, u.phoneNumber2, u.Address, u.BuildingId, UserStatus = u.Status == 1 ? 1 : 0, UserName = u.UserName };

        public static void Map(WebApplication app, Store store)
        {
            var api = app.MapGroup("/api");
            void Route(string pattern, Func<HttpContext, Task<IResult>> handler) =>
                api.MapMethods(pattern, new[] { "GET", "POST" }, (Delegate)handler);
            User Caller(HttpContext ctx)
            {
                var token = ctx.Request.Headers.Authorization.ToString().Replace("Bearer ", "");
                return store.Users.FirstOrDefault(u => u.Token != null && u.Token == token);
            }
            string V(HttpContext ctx, string key) => ctx.Request.RouteValues[key]?.ToString();

            // Buildings and their units
            Route("building/get/all/{id?}", async ctx =>
            {
                lock (store.Lock)
                    return Json(store.Buildings.Select(b => new
                    {
                        b.Id, BuildingName = b.Name,
                        Residence = store.Units.Where(u => u.BuildingId == b.Id).Select(u => new { u.Id, u.UnitNumber, u.BuildingId })
                    }).ToList());
            });
            Route("building/get/{buildingId}", async ctx =>
            {
                lock (store.Lock)
                {
                    var b = store.Buildings.FirstOrDefault(b => b.Id == Id(V(ctx, "buildingId")));
                    if (b == null) return Fail("Building not found");
                    return Json(new { id = b.Id, buildingName = b.Name, residence = store.Units.Where(u => u.BuildingId == b.Id).Select(u => new { id = u.Id, unitNumber = u.UnitNumber }) });
                }
            });
            Route("building/get/requestM/{rId}", async ctx =>
            {
                lock (store.Lock)
                {
                    var b = store.Buildings.FirstOrDefault(b => b.Id == Id(V(ctx, "rId")));
                    if (b == null) return Fail("Building not found");
                    var units = store.Units.Where(u => u.BuildingId == b.Id).Select(u => $"{u.UnitNumber}\t{u.SquareFeet}\t{u.NumberOfRooms}");
                    return Json(Document($"{b.Code}.txt", $"{b.Name} ({b.Code})\n" + string.Join("\n", units)));
                }
            });
            Route("get/document/{bId}", async ctx =>
            {
                lock (store.Lock)
                {
                    var u = store.Units.FirstOrDefault(u => u.Id == Id(V(ctx, "bId")));
                    if (u == null) return Fail("Unit not found");
                    return Json(Document($"{u.UnitNumber}.txt", JsonConvert.SerializeObject(UnitView(u), Formatting.Indented)));
                }
            });
            Route("construction/image/{id}", async ctx =>
            {
                lock (store.Lock)
                    return Json(store.Units.Where(u => u.AdminId == Id(V(ctx, "id")) && u.UnitStatus == 6).Select(UnitView).ToList());
            });
            Route("Unit/get/List/building/{rId}", async ctx =>
            {
                lock (store.Lock) return Json(store.Units.Where(u => u.BuildingId == Id(V(ctx, "rId"))).OrderBy(u => u.UnitNumber).Select(UnitView).ToList());
            });
            Route("Unit/get/List/admin/{adminId?}", async ctx =>
            {
                lock (store.Lock) return Json(store.Units.Where(u => u.AdminId == Id(V(ctx, "adminId"))).OrderBy(u => u.UnitNumber).Select(UnitView).ToList());
            });
            Route("Unit/get/unit/{uId}", async ctx =>
            {
                lock (store.Lock)
                {
                    var u = store.Units.FirstOrDefault(u => u.Id == Id(V(ctx, "uId")));
                    return u == null ? Fail("Unit not found") : Json(UnitView(u));
                }
            });
            Route("unit/save/{buildingId}/{residenceId}", async ctx =>
            {
                var body = await Body(ctx.Request);
                lock (store.Lock)
                {
                    var building = Id(V(ctx, "buildingId"));
                    if (!store.Buildings.Any(b => b.Id == building)) return Fail("Building not found");
                    var names = body["u"]?.ToObject<string[]>() ?? Array.Empty<string>();
                    var added = names.Where(n => !string.IsNullOrWhiteSpace(n) && !store.Units.Any(u => u.BuildingId == building && u.UnitNumber == n)).ToList();
                    store.Units.AddRange(added.Select(n => new UnitRecord { UnitNumber = n, BuildingId = building, AdminId = Caller(ctx)?.Id ?? Guid.Empty, UnitStatus = 2 }));
                    return Done($"{added.Count} units added", building);
                }
            });
            Route("unit/save", async ctx =>
            {
                var body = await Body(ctx.Request);
                lock (store.Lock)
                {
                    var u = store.Units.FirstOrDefault(u => u.Id == Id(body["Id"]));
                    var isNew = u == null;
                    if (isNew) u = new UnitRecord { AdminId = Caller(ctx)?.Id ?? Guid.Empty };
                    JsonConvert.PopulateObject(body.ToString(), u);
                    if (isNew) { u.Id = Guid.NewGuid(); store.Units.Add(u); }
                    return Done(isNew ? "Creada" : "Actualizada");
                }
            });
            Route("unit/delete/{uId}", async ctx =>
            {
                lock (store.Lock) return store.Units.RemoveAll(u => u.Id == Id(V(ctx, "uId"))) > 0 ? Done("Unit deleted") : Fail("Unit not found");
            });
            Route("Units/delete/{bId}/{rId}", async ctx =>
            {
                lock (store.Lock) return Done($"{store.Units.RemoveAll(u => u.BuildingId == Id(V(ctx, "bId")))} units deleted");
            });

            // Visitors
            Route("visitor/get/user/{userId}", async ctx =>
            {
                lock (store.Lock)
                    return Json(store.Visitors.Where(v => v.UserId == Id(V(ctx, "userId"))).OrderByDescending(v => v.Created_at).Select(v => new
                    {
                        v.Id, v.Fname, v.Lname, v.PhoneNumber, v.Created_at,
                        VisitorResidanceDTO = new { Id = v.UnitId, UnitNumber = store.UnitName(v.UnitId), BuildingId = store.Units.FirstOrDefault(u => u.Id == v.UnitId)?.BuildingId ?? Guid.Empty }
                    }).ToList());
            });
            Route("visitor/delete/{vId}", async ctx =>
            {
                lock (store.Lock) return store.Visitors.RemoveAll(v => v.Id == Id(V(ctx, "vId"))) > 0 ? Done("Visitor deleted") : Fail("Visitor not found");
            });

            // Technicians
            Route("technician/get/id/{tId}", async ctx =>
            {
                lock (store.Lock) { var t = store.Technicians.FirstOrDefault(t => t.Id == Id(V(ctx, "tId"))); return t == null ? Fail("Technician not found") : Json(t); }
            });
            Route("technician/Save", async ctx =>
            {
                var body = await Body(ctx.Request);
                lock (store.Lock)
                {
                    if (string.IsNullOrWhiteSpace((string)body["Fname"]) || string.IsNullOrWhiteSpace((string)body["email"])) return Fail("Name and email are required");
                    var t = store.Technicians.FirstOrDefault(t => t.Id == Id(body["Id"]));
                    var isNew = t == null;
                    if (isNew) t = new TechnicianRecord();
                    var id = t.Id;
                    JsonConvert.PopulateObject(body.ToString(), t);
                    t.Id = isNew ? Guid.NewGuid() : id;
                    if (isNew) store.Technicians.Add(t);
                    return Done(isNew ? "Technician added" : "Technician updated");
                }
            });
            Route("technician/get/List/construct/{construct_Id}", async ctx =>
            {
                lock (store.Lock) return Json(store.Technicians.Where(t => t.ConstructionCompanyId == Id(V(ctx, "construct_Id"))).ToList());
            });
            Route("technician/get/List/fromdate/{FromDate}/todate/{ToDate}/technician/{TechnicianUserId}/status/{TechStatus}", async ctx =>
            {
                var body = await Body(ctx.Request);
                lock (store.Lock)
                {
                    DateTime.TryParse(V(ctx, "FromDate"), out var from);
                    DateTime.TryParse(V(ctx, "ToDate"), out var to);
                    var tech = Id(V(ctx, "TechnicianUserId"));
                    var status = V(ctx, "TechStatus");
                    var statusNumber = int.TryParse(status, out var n) ? n : status == "Active" ? 1 : status == "Sale" ? 2 : 0;
                    return Json(store.Technicians.Where(t => t.ConstructionCompanyId == Id(body["construct_Id"])
                        && (from == DateTime.MinValue || t.CreatedOn.Date >= from) && (to == DateTime.MinValue || t.CreatedOn.Date <= to)
                        && (tech == Guid.Empty || t.Id == tech) && t.TechStatus == statusNumber).ToList());
                }
            });
            Route("technician/attachment/{id}", async ctx =>
            {
                lock (store.Lock)
                {
                    var doc = store.Technicians.SelectMany(t => t.documents).FirstOrDefault(d => d.Id == Id(V(ctx, "id")));
                    if (doc == null) return Fail("Document not found");
                    return ctx.Request.Method == "POST" ? Results.Bytes(doc.Content, doc.ContentType)
                        : Json(new { fileName = doc.FileName, contentType = doc.ContentType, content = Convert.ToBase64String(doc.Content) });
                }
            });
            Route("technician/delete/{tId}", async ctx =>
            {
                lock (store.Lock) return store.Technicians.RemoveAll(t => t.Id == Id(V(ctx, "tId"))) > 0 ? Done("Technician deleted") : Fail("Technician not found");
            });
            Route("technician/document/delete/{tId}/{tdId}", async ctx =>
            {
                lock (store.Lock)
                {
                    var t = store.Technicians.FirstOrDefault(t => t.Id == Id(V(ctx, "tId")));
                    return t != null && t.documents.RemoveAll(d => d.Id == Id(V(ctx, "tdId"))) > 0 ? Done("Document deleted") : Fail("Document not found");
                }
            });

            // Users
            Route("user/get/id/{uId}", async ctx =>
            {
                lock (store.Lock)
                {
                    var u = store.Users.FirstOrDefault(u => u.Id == Id(V(ctx, "uId")));
                    if (u == null) return Fail("User not found");
                    return Json(new { adminUser = UserView(u), administrativeEmail = u.Email, userVindicator = new { u.Id, personAuthorizedFname = u.Fname, personAuthorizedLname = u.Lname, u.phoneNumber1, u.phoneNumber2 } });
                }
            });
            Route("user/save", async ctx =>
            {
                var body = await Body(ctx.Request);
                lock (store.Lock)
                {
                    var u = store.Users.FirstOrDefault(u => u.Id == Id(body["Id"]));
                    var userName = (string)body["UserName"];
                    if (store.Users.Any(o => o != u && o.UserName == userName)) return Fail("User name already used");
                    var isNew = u == null;
                    if (isNew) u = new User { IsAdmin = false, Status = 6, CreatedBy = Caller(ctx)?.Id ?? Guid.Empty };
                    var id = u.Id;
                    JsonConvert.PopulateObject(body.ToString(), u);
                    u.Id = id;
                    u.Email = (string)body["Email"];
                    u.Password = Convert.ToBase64String(Encoding.UTF8.GetBytes((string)body["Password"] ?? ""));
                    if (isNew) store.Users.Add(u);
                    return Done(isNew ? "User added" : "User updated", u.Id);
                }
            });
            Route("user/get/List/{adminId}", async ctx =>
            {
                lock (store.Lock) return Json(store.Users.Where(u => u.CreatedBy == Id(V(ctx, "adminId"))).Select(UserView).ToList());
            });
            Route("user/delete/{id}", async ctx =>
            {
                lock (store.Lock) return store.Users.RemoveAll(u => u.Id == Id(V(ctx, "id")) && !u.IsSuperAdmin) > 0 ? Done("User deleted") : Fail("User not found");
            });
            Route("user/resident/{email}", async ctx =>
            {
                lock (store.Lock) return Json(store.Users.Any(u => u.Email == V(ctx, "email") && !u.IsAdmin));
            });

            // Mail: written to the mail folder
            Route("email/send", async ctx =>
            {
                var body = await Body(ctx.Request);
                lock (store.Lock)
                {
                    var values = body["ListString"]?.ToObject<Dictionary<string, string>>() ?? new();
                    var file = store.WriteMail((string)body["Recipient"], (string)body["StatusType"], string.Join("\n", values.Select(v => $"{v.Key}: {v.Value}")));
                    return Done("Mail sent", Path.GetFileName(file));
                }
            });
        }
    }
}

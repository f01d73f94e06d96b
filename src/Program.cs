/*
 * Builds and runs the MVC site. Every action requires a cookie sign-in, and that sign-in is valid
 * only while the session still holds its key. Data lives in a Sqlite file created at start, and
 * services and MediatR handlers are registered for injection. Static helpers receive their
 * addresses and the memory cache only after Build, so they cannot be used before that point.
 */
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Mvc.Authorization;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using RMS.Services;
using RMS.Services.IServices;
using RMS.Utility;
using RMS.Utility.Constants;
using RMS.Utility.Interface;
using RMS.Web.Authorization;
using RMS.Web.Helper;

var builder = WebApplication.CreateBuilder(args);

// The global AuthorizeFilter makes every action require a signed-in user unless the action allows
// anonymous access; other requests are redirected to LoginPath.
builder.Services.AddControllersWithViews(options => options.Filters.Add(new AuthorizeFilter())).AddNewtonsoftJson();
builder.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme).AddCookie(options =>
{
    options.LoginPath = "/Authentication/SignIn";
    options.AccessDeniedPath = "/Error/PermissionDenied";
    // The ids and token that pages read are kept in the session; once it has expired, sign in again.
    options.Events.OnValidatePrincipal = context =>
    {
        if (context.HttpContext.Session.GetString(WC.SessionId) == null)
            context.RejectPrincipal();
        return Task.CompletedTask;
    };
});
builder.Services.AddSession();
builder.Services.AddMemoryCache();
builder.Services.AddMediatR(cfg => cfg.RegisterServicesFromAssembly(typeof(Program).Assembly));
builder.Services.AddDbContext<ApplicationDbContext>(options => options.UseSqlite(builder.Configuration.GetConnectionString("DefaultConnection")));
builder.Services.AddScoped(typeof(IRepository<>), typeof(Repository<>));
builder.Services.AddScoped<IFacilityService, FacilityService>();
builder.Services.AddScoped<IResidenceService, ResidenceService>();
builder.Services.AddScoped<IManagementService, ManagementService>();
builder.Services.AddScoped<ISlotService, SlotService>();
builder.Services.AddScoped<IServiceProviderService, ServiceProviderService>();
builder.Services.AddScoped<IInquiryService, InquiryService>();

var app = builder.Build();

UserConstants.UserApiUrl = app.Configuration["Api:BaseUrl"];
ServiceHelper.Address = app.Configuration["Grpc:Address"];
CacheHelper.Cache = app.Services.GetRequiredService<IMemoryCache>();
Directory.CreateDirectory(Path.Combine(Directory.GetCurrentDirectory(), "wwwroot/DocumentUpload/QR"));
// EnsureCreated builds the schema and seed rows only when the database doesn't exist yet; an
// existing file is not changed to match later model edits.
using (var scope = app.Services.CreateScope())
    scope.ServiceProvider.GetRequiredService<ApplicationDbContext>().Database.EnsureCreated();

app.UseStaticFiles();
app.UseRouting();
// Session must come before authentication, because OnValidatePrincipal reads HttpContext.Session,
// which is unavailable until this middleware has run.
app.UseSession();
app.UseAuthentication();
app.UseAuthorization();
app.UseMiddleware<AdminMiddleware>();
app.MapControllerRoute("default", "{controller=Dashboard}/{action=Index}/{id?}");

app.Run();

public partial class Program { }

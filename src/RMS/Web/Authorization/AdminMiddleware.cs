using System.Security.Claims;
using RMS.Utility.Models.Identity;

namespace RMS.Web.Authorization
{
    public class SuperAdminResponse
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }

    public class ManagementAdminResponse
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }

    /// <summary>
    /// Puts the signed-in administrator in HttpContext.Items, as "SuperAdmin" or "ManagementAdmin"
    /// after the role claim, for the pages that greet them.
    /// </summary>
    public class AdminMiddleware
    {
        readonly RequestDelegate next;

        public AdminMiddleware(RequestDelegate next) => this.next = next;

        public Task Invoke(HttpContext context)
        {
            if (context.User.Identity?.IsAuthenticated == true)
            {
                var (first, last) = context.User.Names();
                if (context.User.FindFirstValue(ClaimTypes.Role) == bool.TrueString)
                    context.Items["SuperAdmin"] = new SuperAdminResponse { FirstName = first, LastName = last };
                else
                    context.Items["ManagementAdmin"] = new ManagementAdminResponse { FirstName = first, LastName = last };
            }
            return next(context);
        }
    }
}

namespace RMS.Utility.Models.Identity
{
    public static class ClaimsExtensions
    {
        /// <summary>First and last name from the full-name claim set at sign-in.</summary>
        public static (string, string) Names(this ClaimsPrincipal user)
        {
            var parts = (user.FindFirstValue(ClaimTypes.GivenName) ?? "").Split(' ', 2);
            return (parts[0], parts.Length > 1 ? parts[1] : "");
        }
    }
}

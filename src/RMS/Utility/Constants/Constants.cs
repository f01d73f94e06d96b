using RMS.Utility.Models;

namespace RMS.Utility.Constants
{
    /// <summary>Keys and values the controllers put in ViewData for the alert bar.</summary>
    public static class CrudConstants
    {
        public const string ReturnUrl = "ReturnUrl";
        public const string ShowAlert = "ShowAlert";
        public const string BlockShowAlert = "block";
        public const string NoneShowAlert = "none";
        public const string Msg = "Msg";
        public const string Status = "Status";
        public const string Default = "";
        public const string UserRoles = "UserRoles";
        public const string SuperAdminDashboard = "_SuperAdminDashboard";
        public const PaymentStatus Paid = PaymentStatus.Paid;
        public const PaymentStatus UnPaid = PaymentStatus.Pending;
    }

    /// <summary>Outcome names shown with a message.</summary>
    public static class SD
    {
        public const string SUCCESS = "Success";
        public const string WARNING = "Warning";
        public const string ERROR = "Error";
    }

    public static class UserConstants
    {
        /// <summary>Base address of the REST API, read from appsettings.json ("Api:BaseUrl") at start.</summary>
        public static string UserApiUrl { get; set; }
    }
}

namespace RMS.Utility
{
    /// <summary>Session keys set at sign-in.</summary>
    public static class WC
    {
        public const string SessionId = "SessionId";
        public const string SessionUserId = "SessionUserId";
        public const string SessionConstructCompanyId = "SessionConstructId";
    }
}

/*
 * Extension methods on the generated gRPC clients that turn view models into request messages and
 * then await the call. Protobuf string fields cannot hold null, so null strings become "", unset
 * Guids and dates become "", other dates go as round-trip text, and enums go as their int values.
 * The reply comes back as the service sent it, and nothing here checks its Status.
 */
using RMS.Web.Protos;

namespace RMS.Utility.Models.Helpers
{
    /// <summary>
    /// Lets the controllers hand their view models to the gRPC clients: each method maps the view
    /// model to the request message and makes the call.
    /// </summary>
    public static class GrpcMappings
    {
        /// <summary>
        /// A null date becomes ""; the "o" format keeps full precision and any UTC or offset suffix
        /// the DateTime's Kind gives.
        /// </summary>
        static string Date(DateTime? d) => d?.ToString("o") ?? "";

        public static async Task<ResultRes> AddorEditAsync(this AccountsGrpcService.AccountsGrpcServiceClient client, AccountsVM vm)
            => await client.AddorEditAsync(ToReq(vm));

        public static async Task<ResultRes> UpdateAsync(this AccountsGrpcService.AccountsGrpcServiceClient client, AccountsVM vm)
            => await client.UpdateAsync(ToReq(vm));

        /// <summary>
        /// An empty AcctId becomes "", while Building, Unit and PaidBy always go as Guid text, even
        /// when they are unset.
        /// </summary>
        static AccountsReq ToReq(AccountsVM vm) => new AccountsReq
        {
            AcctId = vm.AcctId == Guid.Empty ? "" : vm.AcctId.ToString(),
            Building = vm.Building.ToString(),
            Unit = vm.Unit.ToString(),
            PaidAmount = vm.PaidAmount,
            PaymentFor = (int)vm.PaymentFor,
            PaymentStatus = (int)vm.PaymentStatus,
            PaymentOn = Date(vm.PaymentOn),
            UniqueNo = vm.UniqueNo ?? "",
            PaidBy = vm.PaidBy.ToString(),
            LocationId = vm.LocationId ?? "",
        };

        public static async Task<ResultRes> AddorEditAsync(this BuildingGrpcService.BuildingGrpcServiceClient client, BuildingVM vm)
            => await client.AddorEditAsync(new BuildingReq
            {
                BId = vm.bId == Guid.Empty ? "" : vm.bId.ToString(),
                BName = vm.bName ?? "",
                BCode = vm.bCode ?? "",
            });

        public static async Task<BuildingListRes> GetBuildingListAsync(this BuildingGrpcService.BuildingGrpcServiceClient client, BuildingReq req)
            => await client.GetBuildingsAsync(req);

        public static async Task<ResultRes> AddorEditAsync(this AnnouncementGrpcService.AnnouncementGrpcServiceClient client, AnnouncementVM vm)
        {
            // A DueDate equal to DateTime.MinValue, the default for this non-nullable field, is
            // sent as "".
            var req = new AnnouncementReq
            {
                AId = vm.aId == Guid.Empty ? "" : vm.aId.ToString(),
                Title = vm.Title ?? "",
                Description = vm.Description ?? "",
                AName = vm.AName ?? "",
                Building = vm.Building == Guid.Empty ? "" : vm.Building.ToString(),
                Unit = vm.Unit == Guid.Empty ? "" : vm.Unit.ToString(),
                DueDate = vm.DueDate == DateTime.MinValue ? "" : vm.DueDate.ToString("o"),
                LocationId = vm.LocationId ?? "",
                PaymentStatus = (int)vm.PaymentStatus,
            };
            // The upload is read whole into memory and then copied into a ByteString, so the
            // file's size is paid twice while the request is built; with no file, the Document
            // field stays empty.
            if (vm.Document != null)
            {
                using var ms = new MemoryStream();
                await vm.Document.CopyToAsync(ms);
                req.Document = Google.Protobuf.ByteString.CopyFrom(ms.ToArray());
                req.FileName = vm.Document.FileName;
                // The browser may send no content type; generic binary is used in that case.
                req.Type = vm.Document.ContentType ?? "application/octet-stream";
            }
            return await client.AddorEditAsync(req);
        }

        public static async Task<ResultRes> UpdatePasswordAsync(this UserGrpcService.UserGrpcServiceClient client, UserVM vm)
            => await client.UpdatePasswordAsync(ToReq(vm));

        public static async Task<ResultRes> UpdatePasstoResidentAsync(this UserGrpcService.UserGrpcServiceClient client, UserVM vm)
            => await client.UpdatePasstoResidentAsync(ToReq(vm));

        /// <summary>
        /// Both password calls share this mapping, which sends only the user name, email and
        /// password.
        /// </summary>
        static UserReq ToReq(UserVM vm) => new UserReq { UserName = vm.UserName ?? "", Email = vm.Email ?? "", Password = vm.Password ?? "" };
    }
}

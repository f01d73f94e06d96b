/*
 * Writes a static block holding a text anchor for the parking-space search page. Nothing from a
 * model, URL helper or view component is used, so every request gets identical markup.
 */
namespace AspNetCoreGeneratedDocument
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line default
    #line hidden
    #nullable restore
    using global::RMS.Utility.Models;
    using global::RMS.Utility.Models.ViewModel;
    using global::RMS.Utility.Group;
    
    #line default
    #line hidden
    #nullable disable
    /// <summary>
    /// The CreateNewOnMetadataUpdate marker lets hot reload replace this type with a fresh one when
    /// the view changes, instead of editing it in place.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"c77949a8ccdcc50ccc9c5bea7a9cccd7d0e336a9ffa89d7189e38d8642eef308", @"/Views/Residence/ParkingList.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"a5a32a98c31f51010152e8291def50a3a6af7441d84a418e588bfaa93060c33a", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Residence/ParkingList.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Residence_ParkingList : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        /// <summary>
        /// The method is async only for the RazorPage override; it awaits nothing and finishes
        /// synchronously.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // The anchor carries no href, so browsers show it as text that navigates nowhere.
            WriteLiteral("<div>\r\n    <a>車位搜尋</a>\r\n</div>\r\n");
            foreach (var item in (IEnumerable<RMS.Utility.Models.ResidenceVM>)Model)
            {
                WriteLiteral("<div>");
                Write(item.ParkingSlot + " " + item.ResidenceName);
                WriteLiteral("</div>\r\n");
            }
        }
        #pragma warning restore 1998
        /// <summary>
        /// The view activator sets these helper properties before rendering; this page reads none
        /// of them.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public IJsonHelper Json { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public IHtmlHelper<object> Html { get; private set; }
    }
}
#pragma warning restore 1591

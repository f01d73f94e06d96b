/*
 * Writes a fixed "QR Codes" heading for the residence QR-code page and nothing else. It reads no
 * model value, URL or helper, so every request gets the same markup.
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
    using global::Microsoft.AspNetCore.Mvc.ModelBinding;
    using global::RMS.Utility.Models;
    using global::RMS.Utility.Models.ViewModel;
    using global::RMS.Utility.Group;
    
    #line default
    #line hidden
    #nullable disable
    /// <summary>
    /// The SHA256 checksums tie this page class to its .cshtml source and to the shared
    /// _ViewImports file, so a changed source can be detected. The second checksum is the same in
    /// every view here because they all share one imports file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"c83050c4d27588ed7c502fb60a572a194120a70ab09e30d435664fd9563d2de9", @"/Views/Residence/GetQrcodeById.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"a5a32a98c31f51010152e8291def50a3a6af7441d84a418e588bfaa93060c33a", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Residence/GetQrcodeById.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Residence_GetQrcodeById : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral(@"<h3 class=""mb-0 fw-bolder"">QR Codes</h3>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These helper properties are filled from dependency injection when the page is activated,
        /// before ExecuteAsync runs, but this page's output uses none of them.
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

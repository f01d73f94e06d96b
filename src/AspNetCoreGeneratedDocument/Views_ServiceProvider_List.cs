/*
 * Renders a single link to the ServiceProvider Create action, which leads staff from the provider
 * list to the add-provider form. No model data is read.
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
    /// The Identifier metadata records the view path that the view engine matches when locating
    /// this page.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"5fb475e5fc267d4ba20fdfbb10b0071827f76dee86528763be3444d0de16a654", @"/Views/ServiceProvider/List.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"a5a32a98c31f51010152e8291def50a3a6af7441d84a418e588bfaa93060c33a", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/ServiceProvider/List.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_ServiceProvider_List : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the markup in order: a link to the Add action of ServiceProvider, then one div
        /// per provider in the model. Model is cast to IEnumerable&lt;SerProviderVM&gt;, so the
        /// page needs that model type; another type makes the cast throw InvalidCastException, and
        /// a null model throws at the foreach.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("<div>\r\n    <a");
            // The href attribute is opened here, its value written by WriteAttributeValue and
            // closed by EndWriteAttribute; these three calls must stay together and in this order.
            BeginWriteAttribute("href", " href=\"", 22, "\"", 57, 1);
#nullable restore
#line 2 "/Views/ServiceProvider/List.cshtml"
// The address comes from routing, so with the default route set at start it resolves to
// /ServiceProvider/Add rather than to a fixed path.
WriteAttributeValue("", 29, Url.Action("Add","ServiceProvider"), 29, 28, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">服務者新增</a>\r\n</div>\r\n");
            foreach (var item in (IEnumerable<RMS.Utility.Models.SerProviderVM>)Model)
            {
                WriteLiteral("<div>");
                // Write HTML-encodes the name, so markup inside a provider name shows as text.
                Write(item.Name);
                // ImageCount is an int written raw; a provider named A with 3 images renders as "A
                // (3)".
                WriteLiteral(" (" + item.ImageCount + ") <a href=\"");
                // sId is not a route segment, so it becomes a query string:
                // /ServiceProvider/DeleteServiceProvider?sId= followed by the provider's Guid;
                // Write encodes the URL for the attribute.
                Write(Url.Action("DeleteServiceProvider", "ServiceProvider", new { sId = item.Id }));
                WriteLiteral("\">Delete</a></div>\r\n");
            }
        }
        #pragma warning restore 1998
        /// <summary>
        /// These helper properties are set from dependency injection as the page is activated; only
        /// Url is used here.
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

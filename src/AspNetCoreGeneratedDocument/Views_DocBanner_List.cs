/*
 * Renders the banner list page. It sets two ViewData entries, writes a header with an alert area
 * and an Add New button, and then writes one table row per model item, each with an image preview,
 * the name, and Edit and Delete links built by the injected Url helper. After the table, a type
 * query value can add one MyCommonjs.ShowAlert call. A scripts section is defined for the layout
 * to place.
 */
#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #nullable restore
    using RMS.Web;
    #nullable disable
    #nullable restore
    using System.Security.Claims;
    using RMS.Utility.Models;
    using RMS.Utility;
    using RMS.Web.Authorization;
    using RMS;
    #nullable disable

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0cdbce59100991a31af58742811ca5d126909c9157feeaac45343d6b31f5561", @"/Views/DocBanner/List.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"a5a32a98c31f51010152e8291def50a3a6af7441d84a418e588bfaa93060c33a", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/DocBanner/List.cshtml")]
    #nullable restore
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_DocBanner_List : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    #nullable disable
    {
        #nullable restore
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#nullable restore
#line 2 "/Views/DocBanner/List.cshtml"
  
    // Both entries go into this request's ViewData, which the layout and any partials share; this
    // page never reads them back.
    ViewData["Title"] = "List";
    ViewData["H1Tag"] = "Banner";

#line default
#line hidden
#nullable disable
            // The header ends by opening the tbody with id toProcessTxnsTable, so the rows written
            // by the loop below land inside it.
            WriteLiteral(@"
<section style=""background-color: #010322;"">
    <div class=""row justify-content-center mb-2"">
        <div id=""showAlert"" class=""text-center btn-block text-danger col-12"" style=""font-weight: bold;font-size: 15px;""></div>
    </div>
    <div class=""card bg-dark"">
        <div class=""card-body"">
            <button id=""addBanner"" class=""btn btn-block theam-button btnKycEdit"" type=""button"" onclick=""location.href='/DocBanner/Add'"">Add New</button>
        </div>
    </div>
    <div class=""card bg-dark"">
        <div class=""card-body"">
            <div class=""table-responsive"">
                <table class=""table table-borderless table-dark"">
                    <thead>
                        <tr>
                            <th scope=""col"">Image Preview</th>
                            <th scope=""col"">Name</th>
                            <th scope=""col"">Action Button</th>
                        </tr>
                    </thead>
                    <tbody id=""toProcessTxnsTable"">
");
            // Model is dynamic here, so the cast is checked at runtime: a model of another type
            // throws InvalidCastException, and a null model throws NullReferenceException when
            // enumerated. An empty sequence leaves the table body with no rows.
            foreach (var item in (IEnumerable<RMS.Utility.Models.DocBannerVM>)Model)
            {
                WriteLiteral("<tr><td><img width=\"120\" src=\"");
                // The image source points at GetDocumentById with the item's Id as route value id;
                // under a {controller}/{action}/{id?} route an Id of 7 gives
                // /DocBanner/GetDocumentById/7.
                Write(Url.Action("GetDocumentById", "DocBanner", new { id = item.Id }));
                WriteLiteral("\" /></td><td>");
                // Write HTML-encodes string values, so a < or & in a name shows as text rather
                // than markup.
                Write(item.Name);
                WriteLiteral("</td><td><a href=\"");
                // Edit reuses the Add action but passes dbId, which that route has no segment for,
                // so an Id of 7 becomes /DocBanner/Add?dbId=7.
                Write(Url.Action("Add", "DocBanner", new { dbId = item.Id }));
                WriteLiteral("\">Edit</a> <a href=\"");
                // Delete is a plain link, so following it sends a GET to DeleteDocBanner with the
                // same dbId query value.
                Write(Url.Action("DeleteDocBanner", "DocBanner", new { dbId = item.Id }));
                WriteLiteral("\">Delete</a></td></tr>\r\n");
            }
            WriteLiteral("                    </tbody>\r\n                </table>\r\n            </div>\r\n\r\n        </div>\r\n    </div>\r\n</section>\r\n<section>\r\n    <div class=\"pageloader\"></div>\r\n</section>\r\n");
#nullable restore
#line 45 "/Views/DocBanner/List.cshtml"
 // Nothing is written when the type key is absent; a present value is lower-cased, so Succ and
 // SUCC match the same branch as succ.
 if (Context.Request.Query.ContainsKey("type"))
{
    // Values other than empty, err or succ fall through every branch and add no alert.
    if (Context.Request.Query["type"].ToString().ToLower() == "empty")
    {

#line default
#line hidden
#nullable disable
            WriteLiteral("        <script type=\"text/javascript\">MyCommonjs.ShowAlert(\'Error: Please select document!\')</script>\r\n");
#nullable restore
#line 48 "/Views/DocBanner/List.cshtml"
    }
    else if (Context.Request.Query["type"].ToString().ToLower() == "err")
    {

#line default
#line hidden
#nullable disable
            WriteLiteral("        <script type=\"text/javascript\">MyCommonjs.ShowAlert(\'Error: Error while upload document!\')</script>\r\n");
#nullable restore
#line 51 "/Views/DocBanner/List.cshtml"
    }
    else if (Context.Request.Query["type"].ToString().ToLower() == "succ")
    {


#line default
#line hidden
#nullable disable
            WriteLiteral("        <script type=\"text/javascript\">MyCommonjs.ShowAlert(\'Document Uploaded Successfully!\',\'/DocBanner/List\')</script>\r\n");
#nullable restore
#line 55 "/Views/DocBanner/List.cshtml"
    }
}

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n");
            // The section's markup appears where the layout renders scripts. If the layout neither
            // renders nor ignores it, rendering throws InvalidOperationException.
            DefineSection("scripts", async() => {
                // On ready the script pushes a history entry whose URL is the current href plus "
                // /" and window.performance.now(). It also wires a toggle that calls
                // update-banner-status with status=false when the clicked element's class contains
                // success, and true otherwise.
                WriteLiteral(@"
    <script type=""application/ecmascript"">

        $(document).ready(function () {
            var now = window.performance.now();
            var href = window.location.href;
            var url = window.location.href + "" /""+now;
            window.history.pushState({ path: url }, '', url);

            $('#addBanner').on('click', function () {
                location.replace(document.location.origin + '/DocBanner/Add');
            });

            $('.btnEditImgDisplayStatus').click(async function () {
                $("".pageloader"").fadeIn();

                const Id = this.id;
                const json = await fetchApiResp(`target-group-api/update-banner-status?id=${Id}&status=${(this.className.indexOf('success') > -1 ? false : true)}`, 'GET', null, false);
                if (json && json != '') {
                    if (json.meta.success) {
                        location.reload();
                    }
                    else {
                        MyCommonjs.ShowAlert('Error: ' + json.meta.errorMessage)
                    }
          ");
                // The rest of the script shows a generic error for an empty response and fades the
                // loader out after the call. Elements with class btnEditImg then open
                // /DocBanner/Add?dbId= followed by their element id.
                WriteLiteral("      }\r\n                else {\r\n                    MyCommonjs.ShowAlert(\'Error: Unable to process request! Please try after some time.\');\r\n                }\r\n\r\n                $(\".pageloader\").fadeOut(\"slow\");\r\n            });\r\n\r\n            $(\'.btnEditImg\').click(function () {\r\n                $(\".pageloader\").fadeIn();\r\n                const Id = this.id;\r\n                location.replace(document.location.origin + `/DocBanner/Add?dbId=${Id}`);\r\n            });\r\n        });\r\n\r\n       \r\n    </script>\r\n");
            }
            );
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591

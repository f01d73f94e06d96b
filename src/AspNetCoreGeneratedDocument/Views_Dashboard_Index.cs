/*
 * Renders the dashboard greeting and counts. It reads admin objects stored in HttpContext.Items
 * under ManagementAdmin and SuperAdmin, and writes a Welcome heading with first and last name for
 * each one that is present, so both headings appear when both entries exist. When the model is a
 * DashboardVM, it then lists every public property of that model by name and value.
 */
#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    using System;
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

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"4f0a5f95f5b1e54d94eb154b9592b9ab6dbebf75fda2018d408e9efbc6a4fb73", @"/Views/Dashboard/Index.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"a5a32a98c31f51010152e8291def50a3a6af7441d84a418e588bfaa93060c33a", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Dashboard/Index.cshtml")]
    #nullable restore
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Dashboard_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    #nullable disable
    {
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            #nullable restore
#line 1 "/Views/Dashboard/Index.cshtml"
 // A missing key yields null, which the nullable cast passes through and the check below skips. A
 // value of any other type throws InvalidCastException. The ! only silences the nullable warning
 // and checks nothing.
 var managementAdmin = (ManagementAdminResponse ? )Context.Items["ManagementAdmin"]!; 

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n");
#nullable restore
#line 2 "/Views/Dashboard/Index.cshtml"
 if (managementAdmin != null)
{

#line default
#line hidden
#nullable disable
            WriteLiteral("    <center>\r\n        <h2>Welcome ");
#nullable restore
#line 4 "/Views/Dashboard/Index.cshtml"
               Write(managementAdmin.FirstName);

#line default
#line hidden
#nullable disable
            WriteLiteral(" ");
#nullable restore
#line 4 "/Views/Dashboard/Index.cshtml"
                                          Write(managementAdmin.LastName);

#line default
#line hidden
#nullable disable
            WriteLiteral("</h2>\r\n    </center>\r\n");
#nullable restore
#line 6 "/Views/Dashboard/Index.cshtml"
}

#line default
#line hidden
#nullable disable

#nullable restore
#line 7 "/Views/Dashboard/Index.cshtml"
 
    var superAdmin = (SuperAdminResponse ? )Context.Items["SuperAdmin"]!;

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n");
#nullable restore
#line 9 "/Views/Dashboard/Index.cshtml"
 // This is not an else of the check above: each greeting is decided on its own.
 if (superAdmin != null)
{

#line default
#line hidden
#nullable disable
            WriteLiteral("    <center>\r\n        <h2>Welcome ");
#nullable restore
#line 11 "/Views/Dashboard/Index.cshtml"
               Write(superAdmin.FirstName);

#line default
#line hidden
#nullable disable
            WriteLiteral(" ");
#nullable restore
#line 11 "/Views/Dashboard/Index.cshtml"
                                        Write(superAdmin.LastName);

#line default
#line hidden
#nullable disable
            WriteLiteral("</h2>\r\n    </center>\r\n");
#nullable restore
#line 13 "/Views/Dashboard/Index.cshtml"
}

#line default
#line hidden
#nullable disable
            WriteLiteral(" \r\n");
            // The pattern test both checks the type and binds counts. With a null model or any
            // other type, the list is left out entirely.
            if (Model is RMS.Utility.Models.Dashboard.DashboardVM counts)
            {
                WriteLiteral("<ul id=\"counts\">");
                // Reflection turns each public property into one list item, 'Name: value',
                // HTML-encoded by Write. A property X holding 3 gives 'X: 3', and a null value
                // leaves just 'X: '. A property added to DashboardVM shows up here with no change
                // to this page.
                foreach (var count in counts.GetType().GetProperties())
                {
                    WriteLiteral("<li>");
                    Write(count.Name + ": " + count.GetValue(counts));
                    WriteLiteral("</li>");
                }
                WriteLiteral("</ul>\r\n");
            }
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

/*
 * Renders the building list: a breadcrumb, a one-time TempData message, an Add New link, and one
 * row per building in the model. The page is typed as dynamic, so ExecuteAsync casts Model to
 * BuildingListVM before looping over Buildings. Each row shows the code and name, an Edit link to
 * the Add action carrying the building's bId, and a small POST form to DeleteBuilding that
 * includes an antiforgery token.
 */
#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #line default
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #nullable restore
    #line 1 "/Views/Building/List.cshtml"
using RMS.Utility.Models;

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line (3,2)-(5,40) "/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc;

#line default
#line hidden
#nullable disable

#nullable restore
#line (6,2)-(7,12) "/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable

#nullable restore
#line (8,2)-(9,18) "/Views/_ViewImports.cshtml"
using System.Collections.Generic;

#line default
#line hidden
#nullable disable

#nullable restore
#line (10,2)-(11,16) "/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable

#nullable restore
#line (12,2)-(13,20) "/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable

#nullable restore
#line (14,2)-(15,24) "/Views/_ViewImports.cshtml"
using System.Threading.Tasks;

#line default
#line hidden
#nullable disable

#nullable restore
#line (16,2)-(17,28) "/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#nullable disable

#nullable restore
#line (18,2)-(19,37) "/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.ModelBinding;

#line default
#line hidden
#nullable disable

#nullable restore
#line (20,2)-(21,29) "/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#nullable disable

#nullable restore
#line (22,2)-(23,32) "/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.ViewFeatures;

#line default
#line hidden
#nullable disable

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"9b53760d861787561dadf7de0fd13bc500fa77a5dee8fcfd61754546d7adedb6", @"/Views/Building/List.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"a5a32a98c31f51010152e8291def50a3a6af7441d84a418e588bfaa93060c33a", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Building/List.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    #nullable restore
    internal sealed class Views_Building_List : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    #nullable disable
    {
        #line hidden
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            BeginContext(25, 87, true);
            WriteLiteral("<h6 class=\"row\">\r\n    <p class=\"col-6\"><a href=\"#\">Building</a> > <b>List</b></p>\r\n");
            EndContext();
#nullable restore
#line (2, 3)-(5, 6) "/Views/Building/List.cshtml"

    // The message is consumed on read, so it appears on this render only.
    if (TempData["message"] != null)
    {

#line default
#line hidden
#nullable disable
            BeginContext(138, 96, true);
            WriteLiteral("    <span class=\"w-100 alert-success\">\r\n        <p class=\"text-center\">\r\n            ");
            EndContext();
            BeginContext(235, 22, false);
#nullable restore
#line (7, 13)-(7, 35) "/Views/Building/List.cshtml"
       Write(TempData["message"]);

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(257, 29, true);
            WriteLiteral("\r\n        </p>\r\n    </span>\r\n");
            EndContext();
#nullable restore
#line 10 "/Views/Building/List.cshtml"
    }

#line default
#line hidden
#nullable disable
            BeginContext(292, 146, true);
            // Add New is a fixed link to /Building/Add with no bId, unlike the Edit links written
            // below.
            WriteLiteral("</h6>\r\n<div class=\"container-fluid\">\r\n    <p>\r\n        <a href=\"/Building/Add\" class=\"btn btn-info\">Add New</a>\r\n    </p>\r\n</div>\r\n");
            EndContext();
            // The explicit cast throws InvalidCastException if a different model type is passed,
            // and a null Buildings collection throws when the loop starts. An empty collection
            // simply renders no rows.
            foreach (var item in ((RMS.Utility.Models.BuildingListVM)Model).Buildings)
            {
                WriteLiteral("<div>");
                // Code and name are joined with one space and HTML-encoded by Write; code 'ABCD'
                // and name 'Main' give 'ABCD Main'.
                Write(item.bCode + " " + item.bName);
                WriteLiteral(" <a href=\"");
                // Url.Action puts bId into the generated link, as a route segment if the matched
                // route has one and otherwise in the query string. Edit therefore reaches the Add
                // action with an id.
                Write(Url.Action("Add", "Building", new { bId = item.bId }));
                WriteLiteral("\">Edit</a> <form method=\"post\" action=\"");
                Write(Url.Action("DeleteBuilding", "Building", new { bId = item.bId }));
                WriteLiteral("\">");
                // Delete goes by POST with the antiforgery hidden field inside its own form, so an
                // action that validates the token receives it. The Delete button is that form's
                // only submit control.
                Write(Html.AntiForgeryToken());
                WriteLiteral("<button>Delete</button></form></div>\r\n");
            }
#pragma warning restore 1998
        }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<object> Html { get; private set; }
    }
}
#pragma warning restore 1591

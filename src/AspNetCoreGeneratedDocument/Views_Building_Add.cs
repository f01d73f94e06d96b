/*
 * Renders the Building add page for a BuildingVM model: a breadcrumb heading, a one-time success
 * message from TempData when one is set, and a form that posts back to the current action. The
 * code and name inputs are plain HTML, and their names bCode and bName are what model binding
 * matches on the server side. The creator field and its validation message come from HTML helpers
 * bound to BuildingVM.CreatedBy. ExecuteAsync writes everything in document order through
 * WriteLiteral and Write, so the order of the markup is the order of the calls.
 */
#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #line default
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #nullable restore
    #line (1,2)-(2,25) "/Views/_ViewImports.cshtml"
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
using System;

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

    // Records SHA256 checksums of Add.cshtml and _ViewImports.cshtml and the identifier path under
    // which this view is registered. CreateNewOnMetadataUpdate makes the class be recreated rather
    // than patched on a metadata update.
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"c9a5a1772e809dafee9efc8c0497cbb32d9810cbf4215fe6c50da4a8bff1b472", @"/Views/Building/Add.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"a5a32a98c31f51010152e8291def50a3a6af7441d84a418e588bfaa93060c33a", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Building/Add.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    #nullable restore
    internal sealed class Views_Building_Add : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<RMS.Utility.Models.BuildingVM>
    #nullable disable
    {
        #line hidden
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Offset 26 and length 86 locate this heading literal in Add.cshtml; the context calls
            // do not change what is written.
            BeginContext(26, 86, true);
            WriteLiteral("<h6 class=\"row\">\r\n    <p class=\"col-6\"><a href=\"#\">Building</a> > <b>add</b></p>\r\n");
            EndContext();
#nullable restore
#line (2, 3)-(5, 6) "/Views/Building/Add.cshtml"

    // Reading TempData through the indexer marks the entry for removal at the end of the request,
    // so the message shows on one render only. When no message is set, the whole alert span is
    // skipped.
    if (TempData["message"] != null)
    {

#line default
#line hidden
#nullable disable
            BeginContext(136, 96, true);
            WriteLiteral("    <span class=\"w-100 alert-success \">\r\n        <p class=\"text-center\">\r\n            ");
            EndContext();
            BeginContext(233, 22, false);
#nullable restore
#line (7, 13)-(7, 35) "/Views/Building/Add.cshtml"
       // Write HTML-encodes the value, so any markup inside the message is shown as text rather
       // than parsed.
       Write(TempData["message"]);

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(255, 29, true);
            WriteLiteral("\r\n        </p>\r\n    </span>\r\n");
            EndContext();
#nullable restore
#line 10 "/Views/Building/Add.cshtml"
    }

#line default
#line hidden
#nullable disable
            BeginContext(290, 46, true);
            WriteLiteral("</h6>\r\n\r\n<br />\r\n\r\n<div class=\"w-50 ml-3\">\r\n\r\n");
            EndContext();
#nullable restore
#line (16, 2)-(56, 3) "/Views/Building/Add.cshtml"
     // BeginForm with no arguments emits a POST form aimed at the current action. Disposing it at
     // the end of the using block writes the closing form tag, so everything written inside lands
     // in the form.
     using (Html.BeginForm())
    {

#line default
#line hidden
#nullable disable
            BeginContext(357, 713, true);
            // These are browser-side checks only. The pattern must match the whole value, so
            // 'ABCD' and 'ABCDE' pass, while 'abcd', 'ABC1' or 'ABCDEF' are refused before submit.
            // bName allows up to 45 characters. None of these checks runs for a request that does
            // not come through this form.
            WriteLiteral(@"
        <div class=""form-group"">
            <label>
                Building Code:
                <span class=""text-danger"">*</span>
            </label>
            <input type=""text"" name=""bCode""
                   required minlength=""4"" maxlength=""5"" placeholder=""Building Code..."" pattern=""[A-Z]{4,5}""
                   title=""Minimum length is 5 characters and Maximum length is 10 characters""
                   class=""form-control"" />
        </div>

        <div class=""form-group"">
            <label> Building Name: <span class=""text-danger"">*</span></label>
            <input type=""text"" name=""bName"" maxlength=""45"" required placeholder=""Building Name...""
                   class=""form-control"" />
        </div>
        <div class=""form-row form-group"">
            <div class=""col-4"">
                ");
            EndContext();
            BeginContext(1071, 101, false);
#nullable restore
#line (37, 17)-(37, 118) "/Views/Building/Add.cshtml"
           // Renders CreatedBy as a read-only password-type input, with Model.CreatedBy handed
           // over as its value attribute. Read-only fields are still submitted, so the creator is
           // posted under the name CreatedBy without being editable.
           Write(Html.PasswordFor(x => x.CreatedBy, new { @readonly = "true", @class = "form-control", value = Model.CreatedBy }));

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(1172, 67, true);
            WriteLiteral("\r\n                <small class=\"text-muted\">Creator</small>\r\n            ");
            EndContext();
            BeginContext(1240, 141, false);
#nullable restore
#line (38, 13)-(38, 154) "/Views/Building/Add.cshtml"
        // Places the validation message slot for CreatedBy beside the creator field, styled as
        // danger text at a fixed 200px width.
        Write(Html.ValidationMessageFor(x => x.CreatedBy, String.Empty, new { @class = "text-danger", @style = "width:200px" }));

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(1379, 13, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(1395, 390, true);
            // The submit button posts the form. Back is a plain link to /Building/List and sends
            // nothing.
            WriteLiteral(@"</div>
        <div class=""form-group"">
            <input type=""submit"" class=""btn btn-primary"" value=""Add"">
            <a href=""/Building/List"" class=""btn btn-info"">Back</a>
        </div>
        <div class=""form-group"">
            <span>
                * marked is required
            </span>
        </div>
");
            EndContext();
#nullable restore
#line 56 "/Views/Building/Add.cshtml"
    }

#line default
#line hidden
#nullable disable
            BeginContext(1788, 6, true);
            WriteLiteral("</div>");
            EndContext();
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
        /// <summary>
        /// Html is typed to BuildingVM, which is what lets the lambdas above name CreatedBy. These
        /// injected helpers are set when the page is activated, before ExecuteAsync runs.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<RMS.Utility.Models.BuildingVM> Html { get; private set; }
    }
}
#pragma warning restore 1591

/*
 * Renders the checkpoint add page for a CheckpointVM: a breadcrumb, a one-time TempData message,
 * and a POST form back to the current action. The form collects checkpointCode, checkpointName,
 * BuildingCode and Facing through plain HTML inputs. The model's Type round-trips through a hidden
 * field written by the typed HTML helper. All validation here is HTML attributes that the browser
 * enforces before submit.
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

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"a23c377e9294eb35fa56fc749d34129a21bf9a198330fe36193e4e26e2f4e5b6", @"/Views/Checkpoint/Add.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"a5a32a98c31f51010152e8291def50a3a6af7441d84a418e588bfaa93060c33a", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Checkpoint/Add.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    #nullable restore
    internal sealed class Views_Checkpoint_Add : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<RMS.Utility.Models.CheckpointVM>
    #nullable disable
    {
        #line hidden
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            BeginContext(26, 90, true);
            WriteLiteral("<h6 class=\"row\">\r\n    <p class=\"col-6\"><a href=\"#\">Checkpoint</a> > <b>add</b></p>\r\n");
            EndContext();
#nullable restore
#line (2, 3)-(5, 6) "/Views/Checkpoint/Add.cshtml"

    // Shown only when a message was set; reading it uses it up for later requests.
    if (TempData["message"] != null)
    {

#line default
#line hidden
#nullable disable
            BeginContext(140, 96, true);
            WriteLiteral("    <span class=\"w-100 alert-success \">\r\n        <p class=\"text-center\">\r\n            ");
            EndContext();
            BeginContext(237, 22, false);
#nullable restore
#line (7, 13)-(7, 35) "/Views/Checkpoint/Add.cshtml"
       Write(TempData["message"]);

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(259, 29, true);
            WriteLiteral("\r\n        </p>\r\n    </span>\r\n");
            EndContext();
#nullable restore
#line 10 "/Views/Checkpoint/Add.cshtml"
    }

#line default
#line hidden
#nullable disable
            BeginContext(294, 46, true);
            WriteLiteral("</h6>\r\n\r\n<br />\r\n\r\n<div class=\"w-50 ml-3\">\r\n\r\n");
            EndContext();
#nullable restore
#line (16, 2)-(58, 3) "/Views/Checkpoint/Add.cshtml"
     // The form posts to the current action. Its closing tag is written when the using block ends,
     // after the Add and Back buttons.
     using (Html.BeginForm())
    {

#line default
#line hidden
#nullable disable
            BeginContext(361, 1079, true);
            // The code pattern needs two or three capitals followed by one or two digits. 'AB1'
            // has that shape but fails minlength 4; 'AB12' and 'ABC1' pass; 'ABC12' fills
            // maxlength 5. The name pattern accepts letters, spaces and commas (the comma inside
            // the brackets is literal) with at least 5 characters, so 'Gate A' passes and 'Gate 1'
            // is refused. BuildingCode has only length limits, 4 to 10.
            WriteLiteral(@"        <div class=""form-group"">
            <label for=""CheckpointCode"">Checkpoint code:</label>
            <input type=""text"" name=""checkpointCode"" id=""CheckpointCode"" required minlength=""4"" maxlength=""5"" placeholder=""Checkpoint code..."" pattern=""^([A-Z]{2,3})(\d{1,2})$""
                   title=""Minimum length is 4 characters and Maximum length is 5 characters""
                   class=""form-control"" />
        </div>


        <div class=""form-group"">
            <label for=""CheckpointName"">Checkpoint Name :</label>
            <input type=""text"" id=""CheckpointName"" name=""checkpointName"" required pattern=""[A-Z,a-z ]{1,50}""
                   minlength=""5"" maxlength=""50"" title=""Max length is 50 characters"" placeholder=""Checkpoint Name...""
                   class=""form-control"" />
        </div>

        <div class=""form-group"">
            <label for=""BuildingCode"">Building Code:</label>
            <input type=""text"" name=""BuildingCode"" required
                   placehold");
            // This literal continues the placeholder attribute begun in the previous one. Both are
            // written back to back, so the browser receives one unbroken attribute.
            WriteLiteral(@"er=""Building Code..."" minlength=""4"" maxlength=""10"" title=""Minimum length is 5 characters and Maximum length is 10 characters""
                   class=""form-control"">");
            EndContext();
            BeginContext(1441, 28, false);
#nullable restore
#line 34 "/Views/Checkpoint/Add.cshtml"
                                                                   // Writes Type as a hidden input, named and
                                                                   // identified Type, holding the model's current
                                                                   // value, so it is posted back unchanged alongside
                                                                   // the visible fields.
                                                                   Write(Html.HiddenFor(x => x.Type));

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(1469, 395, true);
            // The first option is selected but disabled, and disabled options are not submitted,
            // so if nothing is picked no Facing value is posted. The real choices post 0 to 3, in
            // the order N-S, S-N, E-W, W-E.
            WriteLiteral(@"
        </div>
        <div class=""form-group"">
            <label class=""d-flex"">
                <a href=""#"" class=""flex-fill"">Facing:</a>
            </label>
            <select class=""custom-select"" id=""inputGroupSelect02"" name=""Facing"">
                <option selected disabled>Note</option>
                <option value=""0"">N-S</option>
                <option value=""1"">S-N</option>
                <option value=""2"">E-W</option>
                <option value=""3"">W-E</option>
            </select>
        </div>
        <div class=""form-group"">
            <input type=""submit"" class=""btn btn-primary"" value=""Add"">
            <a href=""/Checkpoint/List"" class=""btn btn-info"">Back</a>
        </div>
");
            EndContext();
#nullable restore
#line 58 "/Views/Checkpoint/Add.cshtml"
    }

#line default
#line hidden
#nullable disable
            BeginContext(1868, 6, true);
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
        /// Typed to CheckpointVM so that HiddenFor can resolve x.Type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<RMS.Utility.Models.CheckpointVM> Html { get; private set; }
    }
}
#pragma warning restore 1591

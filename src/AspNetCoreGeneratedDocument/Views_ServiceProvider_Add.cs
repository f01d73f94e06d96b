/*
 * Renders the add-service-provider page for a SerProviderVM. It writes a list of error messages,
 * then a multipart form posted to the ServiceProvider Add action. The form holds one file editor
 * per ProviderImage entry, two name editors and two buttons. Model members are read directly with
 * no null checks, so the controller must supply a populated SerProviderVM.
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
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"9ed0837e18fbce0c09be774b0c7d5b176da825db529fe582fb887dba46fdf9a4", @"/Views/ServiceProvider/Add.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"a5a32a98c31f51010152e8291def50a3a6af7441d84a418e588bfaa93060c33a", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/ServiceProvider/Add.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_ServiceProvider_Add : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<global::RMS.Utility.Models.SerProviderVM>
    {
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("<h3 class=\"mb-0 fw-bolder\">服務者新增</h3>\r\n");
#nullable restore
#line 7 "/Views/ServiceProvider/Add.cshtml"
 // The ! only silences the nullable warning: a null Errors still throws NullReferenceException as
 // the loop starts. An empty collection renders no messages.
 foreach (var item in Model.Errors!)
{

#line default
#line hidden
#nullable disable
            WriteLiteral("    <div>");
#nullable restore
#line 9 "/Views/ServiceProvider/Add.cshtml"
    // Write HTML-encodes each message, so text containing markup shows as literal characters.
    Write(item.ErrorMessage);

#line default
#line hidden
#nullable disable
            WriteLiteral("</div>\r\n");
#nullable restore
#line 10 "/Views/ServiceProvider/Add.cshtml"
}

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n\r\n<div><form");
            BeginWriteAttribute("action", " action=\"", 262, "\"", 303, 1);
#nullable restore
#line 14 "/Views/ServiceProvider/Add.cshtml"
WriteAttributeValue("", 271, Url.Action("Add","ServiceProvider"), 271, 32, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            // multipart/form-data is the encoding that lets browsers send file contents, rather
            // than just file names, for the file inputs below.
            WriteLiteral(" method=\"post\" enctype=\"multipart/form-data\">\r\n");
#nullable restore
#line 15 "/Views/ServiceProvider/Add.cshtml"
 // ProviderImage must be non-null; each element yields one file editor, and an empty list renders
 // none.
 for (var i = 0; i < Model.ProviderImage!.Count; i++)
{

#line default
#line hidden
#nullable disable
            WriteLiteral("        <span class=\"input-group-btn\">\r\n            <span class=\"btn btn-primary btn-file\">\r\n                <i class=\"fa-sharp fa-solid fa-image\"></i>");
#nullable restore
#line 18 "/Views/ServiceProvider/Add.cshtml"
                                                  // The lambda indexes the page model, so the field is
                                                  // named ProviderImage[i].ImageFile and binds back to
                                                  // that entry of the list.
                                                  Write(Html.EditorFor(m => m.ProviderImage[i].ImageFile));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n            </span>\r\n        </span>\r\n");
#nullable restore
#line 21 "/Views/ServiceProvider/Add.cshtml"
}

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n    ");
#nullable restore
#line 23 "/Views/ServiceProvider/Add.cshtml"
// The anonymous object's ViewModel entry adds Model.Name to the template's ViewData under the key
// ViewModel for the editor of expression a.
Write(Html.Editor("a", new { ViewModel = Model.Name }));

#line default
#line hidden
#nullable disable
            // Buttons inside a form default to type submit, so each button submits the form. Its
            // value 1 is not sent, because neither button has a name.
            WriteLiteral("\r\n    <p><button value=\"1\"");
            BeginWriteAttribute("onclick", " onclick=\"", 558, "\"", 598, 1);
#nullable restore
#line 24 "/Views/ServiceProvider/Add.cshtml"
WriteAttributeValue("", 568, Url.Action("Add","ServiceProvider"), 568, 30, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">修改</button></p>\r\n    <div>");
#nullable restore
#line 25 "/Views/ServiceProvider/Add.cshtml"
// EditorFor over m.Name produces an input named Name, matching the SerProviderVM property, so a
// submitted value binds back under that key.
Write(Html.EditorFor(m => m.Name));

#line default
#line hidden
#nullable disable
            WriteLiteral("</div>\r\n    <p><button value=\"1\">修改</button></p>\r\n</form></div>\r\n<div");
            BeginWriteAttribute("class", " class=\"", 655, "\"", 663, 0);
            EndWriteAttribute();
            WriteLiteral("></div>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Html is typed to SerProviderVM, which lets the lambdas above be checked against the
        /// model's members when the page is built.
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
        public IHtmlHelper<RMS.Utility.Models.SerProviderVM> Html { get; private set; }
    }
}
#pragma warning restore 1591

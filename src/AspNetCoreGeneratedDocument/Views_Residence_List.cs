/*
 * Renders the staff residence search: city and district selects, a search form for address and
 * floor, the current page of residences as links to their details, and a pager built by the
 * Pagination view component. The model is dynamic, so every member access such as
 * Model.Condition.floor or Model.ResidencesList.Pagination.Data is resolved at render time. A
 * misspelled or missing member throws while rendering rather than failing the build. Markup is
 * written strictly in the order of the calls, so moving a call moves its output.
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
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"51ec1c42cf0584e3c0a75977591e1c2663f13cf13b5cdf87cbb9c9804506a30e", @"/Views/Residence/List.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"a5a32a98c31f51010152e8291def50a3a6af7441d84a418e588bfaa93060c33a", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Residence/List.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Residence_List : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("<div");
            // With an attribute-value count of zero, the prefix and suffix are written as they
            // are, so this emits an empty class attribute rather than dropping it.
            BeginWriteAttribute("class", " class=\"", 18, "\"", 26, 0);
            EndWriteAttribute();
            WriteLiteral("><a");
            // A single-value attribute is held back until its value is known: if that value is
            // null or false, the whole href is left out. Url.Action returns null when no route
            // matches, so an unroutable action drops the link target instead of writing an empty
            // one.
            BeginWriteAttribute("href", " href=\"", 34, "\"", 48, 1);
            WriteAttributeValue("", 41, Url.Action("List"), 41, 7, false);
            EndWriteAttribute();
            WriteLiteral(">住宅查詢</a></div>\r\n<br />\r\n<div");
            BeginWriteAttribute("class", " class=\"", 61, "\"", 69, 0);
            EndWriteAttribute();
            WriteLiteral(">\r\n    <label");
            BeginWriteAttribute("for", " for=\"", 80, "\"", 86, 0);
            EndWriteAttribute();
            WriteLiteral(">地區</label>\r\n    <select");
            // Choosing a city reloads the list for that city.
            BeginWriteAttribute("onchange", " onchange=\"", 100, "\"", 146, 2);
#nullable restore
#line 12 "/Views/Residence/List.cshtml"
WriteAttributeValue("", 111, "location.href='" + Url.Action("List", "Residence") + "?Condition.city='", 111, 35, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 146, "+encodeURIComponent(this.value)", 146, 1, true);
            EndWriteAttribute();
            BeginWriteAttribute("id", " id=\"", 147, "\"", 175, 1);
#nullable restore
#line 12 "/Views/Residence/List.cshtml"
// Html.Id turns the dots of the expression into underscores (Condition.city becomes
// Condition_city) so the result is a valid element id. Html.Name keeps the dotted form, which
// model binding maps back onto Condition.city.
WriteAttributeValue("", 152, Html.Id("Condition.city"), 152, 23, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            BeginWriteAttribute("name", " name=\"", 176, "\"", 206, 1);
#nullable restore
#line 12 "/Views/Residence/List.cshtml"
WriteAttributeValue("", 183, Html.Name("Condition.city"), 183, 23, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral("></select>\r\n</div><br />\r\n<div");
            BeginWriteAttribute("class", " class=\"", 225, "\"", 233, 0);
            EndWriteAttribute();
            WriteLiteral(">\r\n    <label");
            BeginWriteAttribute("for", " for=\"", 244, "\"", 250, 0);
            EndWriteAttribute();
            WriteLiteral(">行政區</label>\r\n    <select");
            BeginWriteAttribute("id", " id=\"", 265, "\"", 293, 1);
#nullable restore
#line 15 "/Views/Residence/List.cshtml"
WriteAttributeValue("", 270, Html.Id("Condition.area"), 270, 23, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            BeginWriteAttribute("name", " name=\"", 294, "\"", 324, 1);
#nullable restore
#line 15 "/Views/Residence/List.cshtml"
WriteAttributeValue("", 301, Html.Name("Condition.area"), 301, 23, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral("></select>\r\n</div><br />\r\n<div");
            BeginWriteAttribute("class", " class=\"", 343, "\"", 351, 0);
            EndWriteAttribute();
            WriteLiteral("><form");
            // The form has no method attribute, so browsers submit it as a GET with its named
            // fields in the query string. Url.Action given only an action name reuses the current
            // request's controller.
            BeginWriteAttribute("action", " action=\"", 358, "\"", 387, 1);
#nullable restore
#line 17 "/Views/Residence/List.cshtml"
WriteAttributeValue("", 367, Url.Action("List"), 367, 20, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\r\n        <span><i class=\"fa-sharp fa-solid fa-magnifying-glass\"></i></span>\r\n        ");
#nullable restore
#line 19 "/Views/Residence/List.cshtml"
   // The editor's input is named Condition.address, so a submitted search arrives under that key.
   Write(Html.Editor("Condition.address"));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n        <span>樓<input name=\"Condition.floor\" max=\"50\" size=\"5\"");
            // The floor box shows Model.Condition.floor; when floor is null the single-value rule
            // drops the value attribute and the box renders empty.
            BeginWriteAttribute("value", " value=\"", 486, "\"", 522, 1);
#nullable restore
#line 20 "/Views/Residence/List.cshtml"
WriteAttributeValue("", 494, Model.Condition.floor, 494, 28, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral("></span>\r\n        <span><button>搜尋</button></span>\r\n    </form></div><br />\r\n");
#nullable restore
#line 23 "/Views/Residence/List.cshtml"
// The anonymous object's ViewModel property is added to the template's ViewData under the key
// ViewModel, carrying the whole residence list into whatever template renders for the TESSSSST
// expression.
Write(Html.Editor("TESSSSST", new { ViewModel = Model.ResidencesList }));

#line default
#line hidden
#nullable disable
            WriteLiteral("<br />\r\n<div");
            BeginWriteAttribute("id", " id=\"", 590, "\"", 600, 1);
#nullable restore
#line 25 "/Views/Residence/List.cshtml"
// Model.Id becomes the container's id; a null Id drops the attribute entirely.
WriteAttributeValue("", 595, Model.Id, 595, 5, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">\r\n");
#nullable restore
#line 26 "/Views/Residence/List.cshtml"
     // Each entry of the current page becomes one link block. An empty Data collection leaves the
     // container empty, while a null ResidencesList or Pagination throws before any entry is
     // written.
     foreach (var item in Model.ResidencesList.Pagination.Data)
    {

#line default
#line hidden
#nullable disable
            WriteLiteral("        <a");
            BeginWriteAttribute("href", " href=\"", 664, "\"", 731, 1);
#nullable restore
#line 27 "/Views/Residence/List.cshtml"
// resId is passed as a route value and appended as a query parameter, opening the residence's form.
WriteAttributeValue("", 671, Url.Action("Add", "Residence", new { resId = item.Id! }), 671, 60, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral("><div");
            BeginWriteAttribute("class", " class=\"", 732, "\"", 740, 0);
            EndWriteAttribute();
            WriteLiteral(">\r\n                <img alt=\"\"");
            BeginWriteAttribute("src", " src=\"", 758, "\"", 812, 1);
#nullable restore
#line 28 "/Views/Residence/List.cshtml"
// The ~ is resolved against the app's base path. When an item has no image, concatenating null
// adds nothing, so the value is just ~/image/.
WriteAttributeValue("", 766, Url.Content("~/image/" + item?.ResidenceImage?.ImagePath), 766, 46, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(" />\r\n                <div");
            BeginWriteAttribute("class", " class=\"", 832, "\"", 839, 0);
            EndWriteAttribute();
            WriteLiteral(">");
#nullable restore
#line 29 "/Views/Residence/List.cshtml"
                      // Write HTML-encodes the text and writes nothing for null, so an item
                      // missing a name or address leaves its div empty.
                      Write(item?.ResidenceName);

#line default
#line hidden
#nullable disable
            WriteLiteral("</div>\r\n                <div");
            BeginWriteAttribute("class", " class=\"", 878, "\"", 885, 0);
            EndWriteAttribute();
            WriteLiteral(">");
#nullable restore
#line 30 "/Views/Residence/List.cshtml"
                      Write(item?.ResidenceAddress);

#line default
#line hidden
#nullable disable
            WriteLiteral(@"</div>
            </div></a><hr />
");
#nullable restore
#line 32 "/Views/Residence/List.cshtml"
    }

#line default
#line hidden
#nullable disable
            WriteLiteral("</div>\r\n<div>\r\n    ");
#nullable restore
#line 34 "/Views/Residence/List.cshtml"
// This is the only await in the method. The Pagination view component is found by name, and these
// three values are matched by name to its invoke parameters. Condition must be non-null here: the
// ! only quiets the nullable warning, and a null Condition throws at render time.
Write(await Component.InvokeAsync("Pagination", new
    {
        action = Url.Action("List", "Residence"),
        pageIndex = Model.Condition!.pageIndex,
        totalCount = Model.ResidencesList.TotalCount
    }));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n</div>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are filled from dependency injection when the page is
        /// activated, before ExecuteAsync runs; this page uses Url, Html and Component.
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
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591

/*
 * Renders the create-residence form as a page typed over ResidenceVM. The page links two
 * stylesheets through Url.Content and writes localized headings and an anti-forgery token. Inside
 * the form come the Main_CompsView partial, a building parameters fieldset, and the
 * Entrance_CompsView and Entrance_mComps_View partials. Field labels, placeholders, titles and the
 * Cancel and Save captions come from Localizer.GetTranslation with fixed keys, while section
 * headings and warnings are fixed Russian text. An inline script intercepts submit, checks the
 * area fields in #areas against each other by position, and only then posts the form to the
 * current URL.
 */
#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #line default
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #nullable restore
#line 1 "/Views/_ViewImports.cshtml"
using RMS.Web;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 2 "/Views/_ViewImports.cshtml"
using RMS.Utility.DTOs;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 3 "/Views/_ViewImports.cshtml"
using RMS.Utility.Models;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 4 "/Views/_ViewImports.cshtml"
using Google.Protobuf;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 5 "/Views/_ViewImports.cshtml"
using Grpc.Net.Client;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 6 "/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Components.Forms;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 7 "/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Http.Features;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 8 "/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 9 "/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 10 "/Views/_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 11 "/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 12 "/Views/_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 13 "/Views/_ViewImports.cshtml"
using System.Net.Http;

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 14 "/Views/_ViewImports.cshtml"
using System.Threading.Tasks;

#line default
#line hidden
    #nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"febd2e27c95a81e968c937fc17341ff98e88838bb38b25288df48a597a3a7c8d", @"/Views/Residence/Add.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"a5a32a98c31f51010152e8291def50a3a6af7441d84a418e588bfaa93060c33a", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Residence/Add.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    #nullable restore
    internal sealed class Views_Residence_Add : Microsoft.AspNetCore.Mvc.Razor.RazorPage<RMS.Utility.Models.ResidenceVM>
    #nullable disable
    {
        #nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url.Content maps the ~/ stylesheet paths under the application's base path: at the site
        /// root ~/static/styles/r-block.css becomes /static/styles/r-block.css, and under a /app
        /// base path it becomes /app/static/styles/r-block.css.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html shares the page's ResidenceVM type; here it only supplies the anti-forgery token
        /// and the three partial renders.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<RMS.Utility.Models.ResidenceVM> Html { get; private set; }
        #nullable disable
        /// <summary>
        /// Output follows the order of the calls below, so each partial's markup lands exactly
        /// between the literal blocks around its RenderPartialAsync call; moving a call moves that
        /// markup in the page.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("<link");
            // The last argument of BeginWriteAttribute counts the value parts that follow; 1 pairs
            // with the single WriteAttributeValue before EndWriteAttribute closes the quoted href.
            BeginWriteAttribute("href", " href=\"", 50, "\"", 103, 1);
#nullable restore
#line 2 "/Views/Residence/Add.cshtml"
// The false flag marks the value as non-literal, so the resolved path is HTML-encoded as it is
// written into the attribute.
WriteAttributeValue("", 57, Url.Content("~/static/styles/r-block.css"), 57, 46, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(" rel=\"stylesheet\"");
            // With a count of 0 and no value parts, the begin and end calls write only the prefix
            // and suffix, so the link carries an empty type="" attribute.
            BeginWriteAttribute("type", " type=\"", 112, "\"", 133, 0);
            EndWriteAttribute();
            WriteLiteral(" />\r\n<link");
            BeginWriteAttribute("href", " href=\"", 142, "\"", 197, 1);
#nullable restore
#line 3 "/Views/Residence/Add.cshtml"
WriteAttributeValue("", 149, Url.Content("~/static/styles/select-block.css"), 149, 48, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(" rel=\"stylesheet\"");
            BeginWriteAttribute("type", " type=\"", 206, "\"", 227, 0);
            EndWriteAttribute();
            WriteLiteral(" />\r\n\r\n\r\n<main style=\"margin-top:60px;\">\r\n    <div id=\"create_apartment\">\r\n        <h1 class=\"big_title\">");
#nullable restore
#line 9 "/Views/Residence/Add.cshtml"
                        // Each visible string costs one GetTranslation call with a fixed key, and
                        // keys repeat: Nsp fills all six area placeholders and Price all six
                        // payment placeholders, each call writing its result at that spot.
                        Write(Localizer.GetTranslation("Create_res_title"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</h1>\r\n        <h2>");
#nullable restore
#line 10 "/Views/Residence/Add.cshtml"
Write(Localizer.GetTranslation("Create_res_subtitle"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</h2>\r\n        <hr>\r\n        <form method=\"POST\" id=\"create_form\">\r\n            ");
#nullable restore
#line 13 "/Views/Residence/Add.cshtml"
       // The token is a hidden field inside create_form, so it travels with the POST that
       // submitHandler finally sends and lets an action that validates anti-forgery tokens accept
       // it.
       Write(Html.AntiForgeryToken());

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n<div class=\"all_params\">\r\n\r\n");
#nullable restore
#line 17 "/Views/Residence/Add.cshtml"
    // Called without a model, RenderPartialAsync gives Main_CompsView this page's ResidenceVM and
    // ViewData, and writes its output straight into the page ahead of the building fieldset.
    await Html.RenderPartialAsync("Main_CompsView");

#line default
#line hidden
#nullable disable
            // #areas holds, in order, building_square, building_floor, building_living_area,
            // building_non_living_area, building_common_area_participation and
            // building_area_without_common_areas. The submit script reads them by position as
            // inputs[0] to inputs[5], not by name. Adding, removing or reordering an input inside
            // #areas therefore changes which values each area check compares.
            WriteLiteral(@"

    <fieldset class=""building_management params_division"">
        <h2>Параметры здания</h2>
        <hr>
        <div class=""params_division"">
            <h3>Площадь здания</h3>
            <hr>
            <div id=""areas"">
                <div class=""surface_square"">
                    <label for=""house-surface-square"">
                        <input type=""number"" name=""building_square"" id=""house-surface-square"" placeholder=""");
#nullable restore
#line 29 "/Views/Residence/Add.cshtml"
                                                                                                   // The placeholder text is written inside attribute
                                                                                                   // quotes that are already open. Write HTML-encodes
                                                                                                   // string results, so a quote in a translation cannot
                                                                                                   // end the attribute early.
                                                                                                   Write(Localizer.GetTranslation("Nsp"));

#line default
#line hidden
#nullable disable
            WriteLiteral("\" >\r\n                        <p>");
#nullable restore
#line 30 "/Views/Residence/Add.cshtml"
                      Write(Localizer.GetTranslation("Surface_square"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\r\n                    </label>\r\n                </div>\r\n                <div class=\"floor\">\r\n                    <label for=\"building_floor\">\r\n                        <input type=\"number\" name=\"building_floor\" id=\"building_floor\" placeholder=\"");
#nullable restore
#line 35 "/Views/Residence/Add.cshtml"
                                                                                                Write(Localizer.GetTranslation("Nsp"));

#line default
#line hidden
#nullable disable
            WriteLiteral("\">\r\n                        <p>");
#nullable restore
#line 36 "/Views/Residence/Add.cshtml"
                      Write(Localizer.GetTranslation("Building_floors"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\r\n                    </label>\r\n                </div>\r\n                <div class=\"floor\">\r\n                    <label for=\"building_living_area\">\r\n                        <input type=\"number\" name=\"building_living_area\" id=\"building_living_area\" placeholder=\"");
#nullable restore
#line 41 "/Views/Residence/Add.cshtml"
                                                                                                      Write(Localizer.GetTranslation("Nsp"));

#line default
#line hidden
#nullable disable
            WriteLiteral("\">\r\n                        <p>");
#nullable restore
#line 42 "/Views/Residence/Add.cshtml"
                      Write(Localizer.GetTranslation("Living_square"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\r\n                    </label>\r\n                </div>\r\n                <div class=\"floor\">\r\n                    <label for=\"building_non_living_area\">\r\n                        <input type=\"number\" name=\"building_non_living_area\" id=\"building_non_living_area\" placeholder=\"");
#nullable restore
#line 47 "/Views/Residence/Add.cshtml"
                                                                                                          Write(Localizer.GetTranslation("Nsp"));

#line default
#line hidden
#nullable disable
            WriteLiteral("\">\r\n                        <p>");
#nullable restore
#line 48 "/Views/Residence/Add.cshtml"
                      Write(Localizer.GetTranslation("Unliving_square"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\r\n                    </label>\r\n                </div>\r\n                <div class=\"floor\">\r\n                    <label for=\"building_common_area_participation\">\r\n                        <input type=\"number\" name=\"building_common_area_participation\" id=\"building_common_area_participation\" placeholder=\"");
#nullable restore
#line 53 "/Views/Residence/Add.cshtml"
                                                                                                                Write(Localizer.GetTranslation("Nsp"));

#line default
#line hidden
#nullable disable
            WriteLiteral("\">\r\n                        <p>");
#nullable restore
#line 54 "/Views/Residence/Add.cshtml"
                      Write(Localizer.GetTranslation("Div_area"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\r\n                    </label>\r\n                </div>\r\n                <div class=\"floor\">\r\n                    <label for=\"building_area_without_common_areas\">\r\n                        <input type=\"number\" name=\"building_area_without_common_areas\" id=\"building_area_without_common_areas\" placeholder=\"");
#nullable restore
#line 59 "/Views/Residence/Add.cshtml"
                                                                                                                Write(Localizer.GetTranslation("Nsp"));

#line default
#line hidden
#nullable disable
            WriteLiteral("\">\r\n                        <p>");
#nullable restore
#line 60 "/Views/Residence/Add.cshtml"
                      Write(Localizer.GetTranslation("Non_div_area"));

#line default
#line hidden
#nullable disable
            // The six payment inputs sit outside #areas, so the submit script never checks them.
            // They post as typed, or as empty strings when left blank.
            WriteLiteral("</p>\r\n                    </label>\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div class=\"params_division\">\r\n            <h3>Оплата по зданию</h3>\r\n            <hr>\r\n            <div class=\"payment_process\">\r\n                <div class=\"name_of_payment_process\">\r\n                    <label for=\"building_water\">\r\n                        <input type=\"number\" name=\"building_water\" id=\"building_water\" placeholder=\"");
#nullable restore
#line 72 "/Views/Residence/Add.cshtml"
                                                                                                Write(Localizer.GetTranslation("Price"));

#line default
#line hidden
#nullable disable
            WriteLiteral("\">\r\n                        <p>");
#nullable restore
#line 73 "/Views/Residence/Add.cshtml"
                      Write(Localizer.GetTranslation("Water_expence"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\r\n                    </label>\r\n                </div>\r\n                <div class=\"sum_payment_process\">\r\n                    <label for=\"building_heat\">\r\n                        <input type=\"number\" name=\"building_heat\" id=\"building_heat\" placeholder=\"");
#nullable restore
#line 78 "/Views/Residence/Add.cshtml"
                                                                                            Write(Localizer.GetTranslation("Price"));

#line default
#line hidden
#nullable disable
            WriteLiteral("\">\r\n                        <p>");
#nullable restore
#line 79 "/Views/Residence/Add.cshtml"
                      Write(Localizer.GetTranslation("Heat_expence"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\r\n                    </label>\r\n                </div>\r\n            </div>\r\n            <div class=\"payment_process\">\r\n                <div class=\"name_of_payment_process\">\r\n                    <label for=\"building_gas\">\r\n                        <input type=\"number\" name=\"building_gas\" id=\"building_gas\" placeholder=\"");
#nullable restore
#line 86 "/Views/Residence/Add.cshtml"
                                                                                             Write(Localizer.GetTranslation("Price"));

#line default
#line hidden
#nullable disable
            WriteLiteral("\">\r\n                        <p>");
#nullable restore
#line 87 "/Views/Residence/Add.cshtml"
                      Write(Localizer.GetTranslation("Gas_expence"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\r\n                    </label>\r\n                </div>\r\n                <div class=\"sum_payment_process\">\r\n                    <label for=\"building_electricity\">\r\n                        <input type=\"number\" name=\"building_electricity\" id=\"building_electricity\" placeholder=\"");
#nullable restore
#line 92 "/Views/Residence/Add.cshtml"
                                                                                                  Write(Localizer.GetTranslation("Price"));

#line default
#line hidden
#nullable disable
            WriteLiteral("\">\r\n                        <p>");
#nullable restore
#line 93 "/Views/Residence/Add.cshtml"
                      Write(Localizer.GetTranslation("Electricity_expence"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\r\n                    </label>\r\n                </div>\r\n            </div>\r\n            <div class=\"payment_process\">\r\n                <div class=\"name_of_payment_process\">\r\n                    <label for=\"building_waste_water\">\r\n                        <input type=\"number\" name=\"building_waste_water\" id=\"building_waste_water\" placeholder=\"");
#nullable restore
#line 100 "/Views/Residence/Add.cshtml"
                                                                                                   Write(Localizer.GetTranslation("Price"));

#line default
#line hidden
#nullable disable
            WriteLiteral("\">\r\n                        <p>");
#nullable restore
#line 101 "/Views/Residence/Add.cshtml"
                      Write(Localizer.GetTranslation("Waste_water_expence"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\r\n                    </label>\r\n                </div>\r\n                <div class=\"sum_payment_process\">\r\n                    <label for=\"building_conditioning\">\r\n                        <input type=\"number\" name=\"building_conditioning\" id=\"building_conditioning\" placeholder=\"");
#nullable restore
#line 106 "/Views/Residence/Add.cshtml"
                                                                                                    Write(Localizer.GetTranslation("Price"));

#line default
#line hidden
#nullable disable
            WriteLiteral("\">\r\n                        <p>");
#nullable restore
#line 107 "/Views/Residence/Add.cshtml"
                      Write(Localizer.GetTranslation("Condition_expence"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\r\n                    </label>\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div class=\"params_division\">\r\n            <h3>Формула платежа</h3>\r\n            <hr>\r\n            <label for=\"ps\" class=\"formule_of_payment_resource\">\r\n                <div class=\"temp\">\r\n                    <i class=\"fa-solid fa-calculator\"></i>\r\n                    <p>");
#nullable restore
#line 119 "/Views/Residence/Add.cshtml"
                  Write(Localizer.GetTranslation("Square_rate"));

#line default
#line hidden
#nullable disable
            // Both formula textareas are readonly rather than disabled, so their fixed texts are
            // still posted under payment_percebtage_imp and payment_percebtage_common_used_areas
            // even though the user cannot change them.
            WriteLiteral("</p>\r\n                </div>\r\n                <textarea name=\"payment_percebtage_imp\" readonly>основная часть</textarea>\r\n            </label>\r\n            <label for=\"gs\" class=\"formule_of_payment_resource\">\r\n                <div class=\"temp\">\r\n                    <i class=\"fa-solid fa-calculator\"></i>\r\n                    <p>");
#nullable restore
#line 125 "/Views/Residence/Add.cshtml"
                  Write(Localizer.GetTranslation("Square_rate"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</p>\r\n                </div>\r\n                <textarea name=\"payment_percebtage_common_used_areas\" readonly>Содержание общедомового имущества </textarea>\r\n            </label>\r\n        </div>\r\n</fieldset>\r\n");
#nullable restore
#line 130 "/Views/Residence/Add.cshtml"
    // Entrance_CompsView renders after the building fieldset closes but still inside the
    // all_params div and the form, so any fields it writes are posted with the rest.
    await Html.RenderPartialAsync("Entrance_CompsView");

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n<div class=\"add_wpl_container\" id=\"add_wpl_container\">\r\n\r\n");
#nullable restore
#line 133 "/Views/Residence/Add.cshtml"
    // Entrance_mComps_View is written inside the #add_wpl_container div, which sits just before
    // the button that calls add_wpl(event).
    await Html.RenderPartialAsync("Entrance_mComps_View");

#line default
#line hidden
#nullable disable
            // Buttons inside a form default to type submit, so the add button, Cancel and Save can
            // each raise the form's submit event and reach submitHandler unless a click handler
            // stops it first.
            WriteLiteral("\r\n</div>\r\n\r\n<button class=\"add_wpl_button\" onclick=\"add_wpl(event);\">Добавить еще</button>\r\n</div>\r\n\r\n            <div class=\"buttons_field form_button\">\r\n                <button class=\"cancel formButton\">");
#nullable restore
#line 140 "/Views/Residence/Add.cshtml"
                                             Write(Localizer.GetTranslation("Cancel_button"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</button>\r\n                <button class=\"submit formButton\">");
#nullable restore
#line 141 "/Views/Residence/Add.cshtml"
                                             // Save has no name attribute, so its caption is not
                                             // part of the posted data.
                                             Write(Localizer.GetTranslation("Save_button"));

#line default
#line hidden
#nullable disable
            // submitHandler always cancels the native submit and calls form.submit() only when
            // every check passes; submit() does not fire the submit event again. Blank fields
            // count as 0 through unary +. With inputs 1000, 9, 600, 200, 850 and 150: 1000 > 9,
            // 1000 ≥ 800, 850 ≤ 1000, 850 ≥ 800, and 850 + 150 equals 1000 exactly, so the form
            // posts. All blank stops at the first check, since 0 is not greater than 0. With fewer
            // than three inputs, only that first check runs.
            WriteLiteral(@"</button>
            </div>
        </form>
    </div>
</main>

<script>
    let form = document.getElementById(""create_form"");
    form.addEventListener(""submit"", submitHandler);
    function submitHandler(e) {
        e.preventDefault();

        let inputs = [...document.querySelectorAll(""#areas input"")];
        if (+inputs[0].value <= +inputs[1].value) {
            window.alert(""Предупреждение! Площадь помещений не может быть больше чем площадь дома"");
            return;
        }
        if (inputs.length > 2) {
            if (+inputs[0].value < (+inputs[2].value) + (+inputs[3].value)) {
                window.alert(""Предупреждение! Жилая и нежилая площадь не могут быть больше общей площади дома"");
                return;
            }
            if (+inputs[4].value > +inputs[0].value) {
                window.alert(""Предупреждение! Площадь без доли на общедомовные нужды не может быть больше общей площади дома"");
                return;
            }
            if (+inputs[4].value < (+inputs[2].value) + (+inputs[3].value)) {
                window.alert(""Предупреждение! Площадь без общедомовных нужд не может быть меньше жилой и нежилой сложенных вместе"");
                return;
            }

            if ((+inputs[4].value) + (+inputs[5].value) != +inputs[0].value) {
                window.alert(""Предупреждение! Неверно посчитаны остаточные проценты."");
                return;
            }
        }

        e.target.removeEventListener(""submit"", submitHandler);

        e.target.submit();
    }
</script>");
        }
    }
}
#pragma warning restore 1591

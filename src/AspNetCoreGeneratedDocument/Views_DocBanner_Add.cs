/*
 * Renders the add-or-update page for an image banner, switching on Model.IsAdd. In update mode it
 * shows the current image, writes the model's identifying fields into hidden inputs, and offers a
 * replacement file field plus a Replace Document checkbox; in add mode it shows a single file
 * field. The Name box and the Save button appear in both modes. Saving is done by the script in
 * the scripts section. It reads the inputs by id, checks the file's extension and size, builds
 * FormData and posts it through fetchApiResp to either add-banner or update-banner. It then
 * reports the outcome with MyCommonjs.ShowAlert and moves to /DocBanner/List on success.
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

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"5166af9a3165e5d2575ab09e7e244d7805628fc29dabacf5d9b3eec275c797be", @"/Views/DocBanner/Add.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"a5a32a98c31f51010152e8291def50a3a6af7441d84a418e588bfaa93060c33a", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/DocBanner/Add.cshtml")]
    #nullable restore
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_DocBanner_Add : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<RMS.Utility.Models.DocBannerVM>
    #nullable disable
    {
        #nullable restore
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#nullable restore
#line 2 "/Views/DocBanner/Add.cshtml"
  
    ViewData["Title"] = "Add";
    // Title is fixed at Add in both modes; only the H1Tag text changes with IsAdd. Model is
    // dereferenced here, so a null model throws before any markup is written.
    ViewData["H1Tag"] = Model.IsAdd ? " Add Image Banner " : " Update Image Banner";

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n<div class=\"card bg-dark\">\r\n    <div class=\"card-body card-block\">\r\n        <form");
            // The method attribute is built from the single literal value 'post'. The form has no
            // action attribute and uses multipart encoding, so a native submit would include
            // files.
            BeginWriteAttribute("method", " method=\"", 430, "\"", 438, 1);
            WriteAttributeValue("", 439, "post", 439, 4, true);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\">\r\n");
#nullable restore
#line 10 "/Views/DocBanner/Add.cshtml"
             // Update-mode block: everything up to its matching close applies only when the banner
             // already exists.
             if (!Model.IsAdd)
            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                <div class=\"clsloader\" id=\"disabledDiv\" style=\"display:none\">Please wait</div>\r\n");
            WriteLiteral("                <div class=\"row form-group\">\r\n                    <div class=\"col col-md-3\">\r\n                        <label for=\"DocBannerImage\" class=\" form-control-label text-info\">Image Path:</label>\r\n                    </div>\r\n                    <div class=\"col-12 col - md - 9\">\r\n                        <img");
            BeginWriteAttribute("src", " src=\"", 1669, "\"", 1732, 4);
            // The src is four parts joined: a fixed storage prefix, FileName, '.', and
            // FileExtension. FileName 'b1' with extension 'png' ends in 'b1.png'. The two model
            // values are encoded into the attribute.
            WriteAttributeValue("", 1675, "https://storage.example/docs/", 1675, 60, true);
#nullable restore
#line 24 "/Views/DocBanner/Add.cshtml"
WriteAttributeValue("", 1735, Model.FileName, 1735, 15, false);

#line default
#line hidden
#nullable disable
            WriteAttributeValue("", 1750, ".", 1750, 2, true);
#nullable restore
#line 24 "/Views/DocBanner/Add.cshtml"
WriteAttributeValue("", 1752, Model.FileExtension, 1752, 18, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(" loading=\"lazy\" alt=\"My Image\" width=\"100%\"/>\r\n                    </div>\r\n");
            WriteLiteral("                </div>\r\n");
#nullable restore
#line 29 "/Views/DocBanner/Add.cshtml"
                // HiddenFor gives each input an id equal to the property name. This is how the
                // save script finds IsAdd, FileName, FilePath, FileExtension, Id, IsActive and
                // DocFileStatus with $('#…').val(). A bool such as IsAdd is written as 'True' or
                // 'False', which is the form the script compares against.
                Write(Html.HiddenFor(m => m.IsAdd));

#line default
#line hidden
#nullable disable
#nullable restore
#line 31 "/Views/DocBanner/Add.cshtml"
                Write(Html.HiddenFor(m => m.FileName));

#line default
#line hidden
#nullable disable
#nullable restore
#line 32 "/Views/DocBanner/Add.cshtml"
                Write(Html.HiddenFor(m => m.FilePath));

#line default
#line hidden
#nullable disable
#nullable restore
#line 33 "/Views/DocBanner/Add.cshtml"
                Write(Html.HiddenFor(m => m.FileExtension));

#line default
#line hidden
#nullable disable
#nullable restore
#line 34 "/Views/DocBanner/Add.cshtml"
                Write(Html.HiddenFor(m => m.Id));

#line default
#line hidden
#nullable disable
#nullable restore
#line 35 "/Views/DocBanner/Add.cshtml"
                Write(Html.HiddenFor(m => m.IsActive));

#line default
#line hidden
#nullable disable
#nullable restore
#line 36 "/Views/DocBanner/Add.cshtml"
                Write(Html.HiddenFor(m => m.DocFileStatus));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n");
#nullable restore
#line 38 "/Views/DocBanner/Add.cshtml"
                 // The replace file field is always there in update mode; ticking Replace Document sends it.
                {

#line default
#line hidden
#nullable disable
            // The replacement input has id 'file' but the form name NewDocFile. The script reads
            // it by id and sends it as 'file' in its own FormData. fileDiv starts out visible, and
            // the checkbox's change handler shows or hides it.
            WriteLiteral("                        <div id=\"fileDiv\">\r\n                            <div class=\"clsloader\" id=\"disabledDiv\" style=\"display:none\">Please wait</div>\r\n                            <div class=\"row form-group\">\r\n                                <div class=\"col col-md-3\">\r\n                                    <label for=\"NewDocFile\" class=\" form-control-label text-info\">Image File (Support only .jpg, .png):</label>\r\n                                </div>\r\n                                <div class=\"col-12 col-md-9\">\r\n                                    <input type=\"file\" id=\"file\" class=\"" +
"form-control-file\" name=\"NewDocFile\" accept=\".jpg,.png\">\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n");
#nullable restore
#line 52 "/Views/DocBanner/Add.cshtml"
                }

#line default
#line hidden
#nullable disable
            WriteLiteral("                <input");
            // The checkbox carries the fixed value 'true'; the script reads its checked state
            // directly rather than this value.
            BeginWriteAttribute("value", " value=\"", 2494, "\"", 2512, 1);
#nullable restore
#line 54 "/Views/DocBanner/Add.cshtml"
WriteAttributeValue("", 2502, "true", 2502, 10, true);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(" id=\"ReplaceDoc\" name=\"ReplaceDoc\" type=\"checkbox\">\r\n                ");
            WriteLiteral("<label");
            BeginWriteAttribute("for", " for=\"", 2597, "\"", 2603, 0);
            EndWriteAttribute();
            WriteLiteral(" class=\" form-control-label text-info\">Replace Document :</label>\r\n");
#nullable restore
#line 55 "/Views/DocBanner/Add.cshtml"
            }

#line default
#line hidden
#nullable disable
#nullable restore
#line 56 "/Views/DocBanner/Add.cshtml"
             // Add-mode block: a single file input, again with id 'file', so the same script
             // lookup finds the file in both modes.
             if (Model.IsAdd)
            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                <div class=\"clsloader\" id=\"disabledDiv\" style=\"display:none\">Please wait</div>\r\n                <div class=\"row form-group\">\r\n                    <div class=\"col col-md-3\">\r\n                        <label for=\"file\" class=\" form-control-label text-info\">Image File (Support only .jpg, .png):</label>\r\n                    </div>\r\n                    <div class=\"col-12 col-md-9\">\r\n                        <input type=\"file\" name=\"file\" id=\"file\" class=\"form-control-file\" accept=\".jpg,.png\">\r\n                    </div>\r\n                </div>\r\n");
#nullable restore
#line 65 "/Views/DocBanner/Add.cshtml"
            }

#line default
#line hidden
#nullable disable
            WriteLiteral(@"            <div class=""row form-group"">
                <div class=""col col-md-3"">
                    <label for=""text-input"" class="" form-control-label text-info"">Name:</label>
                </div>
                <div class=""col-12 col-md-9"">
                    <input type=""text"" id=""Name"" name=""Name""");
            BeginWriteAttribute("value", " value=\"", 0, "\"", 0, 1);
            // Model.Name is HTML-encoded into the value attribute, so an existing name is
            // prefilled in update mode.
            WriteAttributeValue("", 0, Model.Name, 0, 0, false);
            EndWriteAttribute();
            WriteLiteral(@" class=""form-control"" autofocus>
                </div>
            </div>

            <button id=""saveBanner"" class=""btn btn-block theam-button btnKycEdit"" type=""submit"">
                <i class=""fa fa-dot-circle-o""></i> Save Banner
            </button>
        </form>
    </div>
</div>
<section>
    <div class=""pageloader""></div>
</section>
");
            // DefineSection hands this script to the layout's 'scripts' section. The callback
            // writes the script when the layout renders that section, not at this point in the
            // page.
            DefineSection("scripts", async() => {
                // On load the script pushes a history entry whose URL is the current one plus ' /'
                // and a timestamp. The Replace Document checkbox toggles fileDiv. Keypress on Name
                // cancels key codes 48 to 57, the digits 0 to 9, so typing '7' (code 55) enters
                // nothing.
                WriteLiteral(@"
    <script type=""text/javascript"">
        $(document).ready(function () {
            var now = window.performance.now();
            var href = window.location.href;
            var url = window.location.href + "" /""+now;
            window.history.pushState({ path: url }, '', url);

            $(""#ReplaceDoc"").change(function () {
                if ($(this).is("":checked"")) {
                    $(""#fileDiv"").show();
                }
                else {
                    $(""#fileDiv"").hide();
                }
            });


            $('#Name').on('keypress', function () {
                var k = event.keyCode || event.which;
                var inputVal = $('#Name').val() ? $('#Name').val() : """";

                if (k >= 48 && k <= 57) {
                    event.preventDefault();
                }
            });

            $('#saveBanner').on('click', async function () {

                $(""#disabledDiv"").show();
  ");
                // Save first shows the loader and disables Name and file, then trims Name. The
                // extension is the text after the last dot, compared case-insensitively:
                // 'photo.PNG' gives 'png' and passes, while 'photo' with no dot gives 'photo' and
                // is refused. Size is bytes / 1024 / 1024 and must be at most 5, so 3,145,728
                // bytes (3) passes and 6,291,456 bytes (6) is refused.
                WriteLiteral("              $(\'#Name\').prop(\"disabled\", true);\r\n                $(\'#file\').prop(\"disabled\", true);\r\n\r\n                var Name = (($(\'#Name\').val() == null ? \'\' : $(\'#Name\').val()).trim() == \'\' ? \'\' : $(\'#Name\').val()).trim();\r\n                var isAdd = $(\'#IsAdd\').val();\r\n\r\n                var fileExt;\r\n                var file;\r\n                var formData;\r\n                if (isAdd == \'True\') {\r\n                    file = document.getElementById(\"file\").files[0];\r\n                    if (file != undefined && file.size > 0) {\r\n                        const fileExtArr = file.name.split(\'.\');\r\n                        fileExt = fileExtArr[fileExtArr.length - 1];\r\n\r\n                        formData = new FormData();\r\n                        formData.append(\'file\', file);\r\n\r\n                        if ((fileExt.trim().toLowerCase() == \'jpg\' || fileExt.trim().toLowerCase() == \'png\')) {\r\n                            const fileSizeInMB = ((file.size / 1024) / 1024);\r\n                            if (fileSizeInMB <= 5) {\r\n    ");
                // This branch, taken when the IsAdd field reads 'True', sends only file,
                // FileExtension and Name to add-banner. On success ShowAlert receives
                // /DocBanner/List as its second argument. A failed response shows its
                // meta.errorMessage, and an empty response shows the generic retry text.
                WriteLiteral(@"                            formData.append('FileExtension', fileExt);
                                formData.append('Name', Name);

                                const resp = await fetchApiResp('target-group-api/add-banner', 'POST', formData, true);
                                if (resp && resp != '') {
                                    if (resp.meta.success) {
                                        MyCommonjs.ShowAlert(""Document Uploaded Successfully!"", ""/DocBanner/List"")
                                    }
                                    else {
                                        MyCommonjs.ShowAlert('Error: ' + resp.meta.errorMessage)
                                    }
                                }
                                else {
                                    MyCommonjs.ShowAlert('Error: Unable to process request! Please try after some time.');
                                }
                            }
              ");
                // These else branches report, in order, an oversized file, a wrong extension and
                // no file selected; none of them posts anything.
                WriteLiteral(@"              else {
                                MyCommonjs.ShowAlert('Error: File size must be less than 5 MB');
                            }
                        }
                        else {
                            MyCommonjs.ShowAlert('Error: Invalid document type!');
                        }
                    }
                    else {
                        MyCommonjs.ShowAlert('Error: Please select document!');
                    }
                }
                else {
                    const hasReplaceDoc = $(""#ReplaceDoc"")[0].checked;
                    if (hasReplaceDoc) {
                        file = document.getElementById(""file"").files[0];
                        if (file != undefined && file.size > 0) {
                            const fileExtArr = file.name.split('.');
                            fileExt = fileExtArr[fileExtArr.length - 1];

                            formData = ne");
                // With Replace Document ticked, the same extension and size rules apply. The
                // request carries the new file plus every hidden field, so update-banner receives
                // the banner's full current state alongside the replacement.
                WriteLiteral(@"w FormData();
                            formData.append('file', file);

                            if ((fileExt.trim().toLowerCase() == 'jpg' || fileExt.trim().toLowerCase() == 'png')) {
                                const fileSizeInMB = ((file.size / 1024) / 1024);
                                if (fileSizeInMB <= 5) {
                                    formData.append('FileExtension', fileExt);
                                    formData.append('Id', $('#Id').val());
                                    formData.append('Name', Name);
                                    formData.append('FileName', $('#FileName').val());
                                    formData.append('FilePath', $('#FilePath').val());
                                    formData.append('IsAdd', $('#IsAdd').val());
                                    formData.append('DocFileStatus', $('#DocFileStatus').val());
                                    formData.append('IsActive', $('#IsActive').val());
         ");
                // IsReplaceDocRequest is the checkbox's checked state, which is true on this path.
                // On success the alert shows, and 5000 ms later location.replace opens
                // /DocBanner/List without keeping this page in history.
                WriteLiteral(@"                           formData.append('IsReplaceDocRequest', $('#ReplaceDoc')[0].checked);

                                    const resp = await fetchApiResp('target-group-api/update-banner', 'POST', formData, true);
                                    if (resp && resp != '') {
                                        if (resp.meta.success) {
                                            MyCommonjs.ShowAlert('Document Replaced Successfully!');
                                            window.setTimeout(() => {
                                                location.replace(document.location.origin + '/DocBanner/List');
                                            }, 5000);
                                        }
                                        else {
                                            MyCommonjs.ShowAlert('Error: ' + resp.meta.errorMessage)
                                        }
                                    }
                                    else {
                                        MyCommonjs.ShowAlert('Error: Unable to process req");
                // Without a replacement, no file is sent. The request carries Id, Name, FileName,
                // FilePath, IsAdd, FileExtension and IsReplaceDocRequest false, and leaves out
                // IsActive and DocFileStatus. Success redirects after the same 5000 ms delay.
                WriteLiteral(@"uest! Please try after some time.');
                                    }
                                }
                                else {
                                    MyCommonjs.ShowAlert('Error: File size must be less than 5 MB');
                                }
                            }
                            else {
                                MyCommonjs.ShowAlert('Error: Invalid document type!');
                            }
                        }
                        else {
                            MyCommonjs.ShowAlert('Error: Please select document!');
                        }
                    }
                    else {
                        formData = new FormData();
                        formData.append('Id', $('#Id').val());
                        formData.append('Name', Name);
                        formData.append('FileName', $('#FileName').val());
                        formData.append('FilePath', $('#FilePath').val());
                        forma");
                WriteLiteral("Data.append(\'IsAdd\', $(\'#IsAdd\').val());\r\n                        formData.append(\'FileExtension\', $(\'#FileExtension\').val());\r\n                        formData.append(\'IsReplaceDocRequest\', false);\r\n\r\n                        const resp = await fetchApiResp(\'target-group-api/update-banner\', \'POST\', formData, true);\r\n                        if (resp && resp != \'\') {\r\n                            if (resp.meta.success) {\r\n                                MyCommonjs.ShowAlert(\'Document Uploaded Successfully!\');\r\n                                window.setTimeout(() => {\r\n                                    location.replace(document.location.origin + \'/DocBanner/List\');\r\n                                }, 5000);\r\n                            }\r\n                            else { MyCommonjs.ShowAlert(\'Error: \' + resp.meta.errorMessage) }\r\n                        }\r\n                        else {\r\n                            MyCommonjs.ShowAlert(\'Error: Unable to process request! Please try after some time.\');\r\n                        }\r\n   ");
                // After any branch, including the early validation alerts, the loader is hidden
                // and Name and file are enabled again. On the API paths this happens only once the
                // awaited call has returned.
                WriteLiteral("                 }\r\n                }\r\n                $(\"#disabledDiv\").hide();\r\n\r\n                $(\'#Name\').prop(\"disabled\", false);\r\n                $(\'#file\').prop(\"disabled\", false);\r\n            });\r\n        });\r\n    </script>\r\n");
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
        /// <summary>
        /// Typed to DocBannerVM so that the HiddenFor lambdas resolve; the injected helpers are set
        /// before ExecuteAsync runs.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<RMS.Utility.Models.DocBannerVM> Html { get; private set; }
    }
}
#pragma warning restore 1591

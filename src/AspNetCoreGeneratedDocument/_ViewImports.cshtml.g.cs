#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #line default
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

#line default
#line hidden
    #nullable disable
}
#pragma warning restore 1591

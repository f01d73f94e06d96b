// Registers the views that ship already compiled in AspNetCoreGeneratedDocument, by the path in each class's Identifier.
using Microsoft.AspNetCore.Razor.Hosting;

[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Checkpoint_Add), "mvc.1.0.view", "/Views/Checkpoint/Add.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_DocBanner_Add), "mvc.1.0.view", "/Views/DocBanner/Add.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Residence_Add), "mvc.1.0.view", "/Views/Residence/Add.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_ServiceProvider_Add), "mvc.1.0.view", "/Views/ServiceProvider/Add.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Building_Add), "mvc.1.0.view", "/Views/Building/Add.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Residence_GetQrcodeById), "mvc.1.0.view", "/Views/Residence/GetQrcodeById.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Dashboard_Index), "mvc.1.0.view", "/Views/Dashboard/Index.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_ServiceProvider_List), "mvc.1.0.view", "/Views/ServiceProvider/List.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_DocBanner_List), "mvc.1.0.view", "/Views/DocBanner/List.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Residence_List), "mvc.1.0.view", "/Views/Residence/List.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Building_List), "mvc.1.0.view", "/Views/Building/List.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Residence_ParkingList), "mvc.1.0.view", "/Views/Residence/ParkingList.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Error_PermissionDenied), "mvc.1.0.view", "/Views/Error/PermissionDenied.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Technician_List), "mvc.1.0.view", "/Views/Technician/List.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Unit_Add), "mvc.1.0.view", "/Views/Unit/Add.cshtml")]

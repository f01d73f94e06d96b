// Stand-in for the RMS backend server, which is not in the repo: gRPC services on one port (HTTP/2)
// and the REST API under /api on another (HTTP/1.1), keeping records in memory.
using Microsoft.AspNetCore.Server.Kestrel.Core;
using RMS.Backend;

var builder = WebApplication.CreateBuilder(args);
var grpcPort = builder.Configuration.GetValue("GrpcPort", 5081);
var apiPort = builder.Configuration.GetValue("ApiPort", 5082);
builder.WebHost.ConfigureKestrel(k =>
{
    k.ListenLocalhost(grpcPort, o => o.Protocols = HttpProtocols.Http2);
    k.ListenLocalhost(apiPort, o => o.Protocols = HttpProtocols.Http1);
});
builder.Services.AddGrpc();
builder.Services.AddSingleton(Store.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"),
    builder.Configuration["MailFolder"] ?? Path.Combine(Path.GetTempPath(), "rms-mail")));

var app = builder.Build();
app.MapGrpcService<AuthenticationGrpc>();
app.MapGrpcService<UserGrpc>();
app.MapGrpcService<BuildingGrpc>();
app.MapGrpcService<UnitGrpc>();
app.MapGrpcService<AccountsGrpc>();
app.MapGrpcService<AnnouncementGrpc>();
RestApi.Map(app, app.Services.GetRequiredService<Store>());
app.Run();

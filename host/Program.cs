/*
 * Builds and runs the web host: it binds the HighFormworkWeb configuration section into the
 * module's options and registers the module. It then serves static files from disk and from the
 * module assembly's embedded resources, along with Razor pages, API controllers and the records
 * hub.
 */
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.FileProviders;
using Zalvotia.Ics.HighFormwork.Records;
using Zalvotia.Ics.HighFormwork.Web;
using Zalvotia.Ics.HighFormwork.Web.Options;

var builder = WebApplication.CreateBuilder(args);
// This must be registered before AddApplicationAsync, because the module reads these
// pre-configured actions while it configures its services.
builder.Services.PreConfigure<HighFormworkWebOptions>(options => builder.Configuration.GetSection("HighFormworkWeb").Bind(options));
await builder.Services.AddApplicationAsync<HighFormworkWebModule>();

var app = builder.Build();
await app.InitializeAsync();
app.UseStaticFiles();
app.UseStaticFiles(new StaticFileOptions { FileProvider = new EmbeddedFileProvider(typeof(HighFormworkWebModule).Assembly) });
app.UseAuthentication();
app.MapRazorPages();
app.MapControllers();
app.MapHub<HighFormworkHub>("/signalr-hubs/high-formwork");

// Sign-in stand-in: signs in the configured user Users:<userName> with the cookie.
app.MapGet("/Account/Login", async (HttpContext http, string userName) =>
{
    var user = app.Configuration.GetSection($"Users:{userName}");
    // An unknown name gets 401 and no cookie, so later requests from that client stay anonymous.
    if (!user.Exists())
    {
        return Results.Unauthorized();
    }

    var identity = new ClaimsIdentity([new(ClaimTypes.NameIdentifier, user["Id"]), new(ClaimTypes.Name, user["Name"])], "Cookies");
    await http.SignInAsync(new ClaimsPrincipal(identity));
    return Results.Redirect("/HighFormwork");
});

await app.RunAsync();

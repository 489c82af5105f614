/*
 * Builds the web host, loads the ABP module graph rooted at FireHttpApiHostModule, and initializes
 * it.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.Fire;

var builder = WebApplication.CreateBuilder(args);
builder.Services.ReplaceConfiguration(builder.Configuration);
var application = await builder.Services.AddApplicationAsync<FireHttpApiHostModule>();
var app = builder.Build();
// Initialization runs each module's startup code before requests are served; this includes
// creating the database schema.
await application.InitializeAsync(app.Services);
// Authentication must come before authorization, so the [Authorize] checks see the signed-in user.
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
await app.RunAsync();

/*
 * Hosts the API: builds a SQLite context from the Default connection string, initializes the ABP
 * modules, creates the schema, then maps controllers.
 */
using Zalvotia.Ics.CuringRoom;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddDbContext<CuringRoomDbContext>(options => options.UseSqlite(builder.Configuration.GetConnectionString("Default")));
var abpApplication = await builder.Services.AddApplicationAsync<CuringRoomHttpApiModule>();
var app = builder.Build();
await abpApplication.InitializeAsync(app.Services);
using (var scope = app.Services.CreateScope())
{
    // Creates tables only for a new database; an existing schema is not migrated.
    scope.ServiceProvider.GetRequiredService<CuringRoomDbContext>().Database.EnsureCreated();
}
app.MapControllers();
app.Run();

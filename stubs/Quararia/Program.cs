// Stand-in for the QUARARIA web application and its SQL Server: the pages at
// http://localhost/quararia/ (port 80) and the named instance localhost\QUARARIA (UDP 1434, TCP 1433),
// over one SQLite store built afresh from seed.sql at each start.
var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
var app = builder.Build();
Store.Open(Path.Combine(AppContext.BaseDirectory, "seed.sql"));
SqlServer.Start();
WebPages.Map(app, app.Configuration["SignedInUser"]);
app.Run("http://localhost:80");

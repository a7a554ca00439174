// Example host: does the Galralin host's part for the module and no more.
using Ixtetor.Galralin.AspNetCore.Mvc.UI.VirtualKeyboard;
using Ixtetor.Galralin.Modularity;
using Ixtetor.Galralin.VirtualFileSystem;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Options;

// Runs a Razor Pages app that registers the virtual keyboard module, then serves static files from
// the file sets the virtual file system options hold once the app is built.
var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorPages();
builder.Services.AddGalralinModule<GalralinAspNetCoreMvcUiVirtualKeyboardModule>();

var app = builder.Build();
var fileSets = app.Services.GetRequiredService<IOptions<GalralinVirtualFileSystemOptions>>().Value.FileSets;
// CompositeFileProvider looks through the file sets in list order and serves the first match.
app.UseStaticFiles(new StaticFileOptions { FileProvider = new CompositeFileProvider(fileSets) });
app.MapRazorPages();
app.Run();

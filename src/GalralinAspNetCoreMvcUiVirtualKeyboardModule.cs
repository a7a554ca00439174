/*
 * Module that wires the virtual keyboard into the host application. It registers this assembly's
 * embedded files with the virtual file system. It also creates one style bundle and one script
 * bundle, each under the Global name from VirtualKeyboardBundles. Each bundle gets its file list
 * from a contributor that is referenced by type rather than by instance.
 */
using Ixtetor.Galralin.AspNetCore.Mvc.UI.VirtualKeyboard.Bundling;
using Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap;
using Ixtetor.Galralin.Modularity;
using Ixtetor.Galralin.VirtualFileSystem;
using Ixtetor.Galralin.AspNetCore.Mvc.UI.Bundling;

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.VirtualKeyboard
{
    /// <summary>
    /// The MVC UI and Bootstrap modules are declared as dependencies of this one.
    /// </summary>
    [DependsOn(
        typeof(GalralinAspNetCoreMvcUiModule),
        typeof(GalralinAspNetCoreMvcUiBootstrapModule))]
    public class GalralinAspNetCoreMvcUiVirtualKeyboardModule : GalralinModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<GalralinVirtualFileSystemOptions>(options =>
            {
                // Registers files embedded in this assembly with the virtual file system, keyed by
                // the given root namespace.
                options.FileSets.AddEmbedded<GalralinAspNetCoreMvcUiVirtualKeyboardModule>("Ixtetor.Galralin.AspNetCore.Mvc.UI.VirtualKeyboard");
            });

            Configure<GalralinBundlingOptions>(options =>
            {
                options
                    .StyleBundles
                    .Add(VirtualKeyboardBundles.Styles.Global, bundle =>
                    {
                        bundle.AddContributors(typeof(VirtualKeyboardStyleContributor));
                    });

                options
                    .ScriptBundles
                    .Add(VirtualKeyboardBundles.Scripts.Global, bundle =>
                    {
                        bundle.AddContributors(typeof(VirtualKeyboardScriptContributor));
                    });
            });
        }
    }
}

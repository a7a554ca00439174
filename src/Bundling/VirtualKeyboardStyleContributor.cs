/*
 * Adds the keyboard library stylesheet to the global virtual keyboard style bundle the module
 * registers.
 */
using Ixtetor.Galralin.AspNetCore.Mvc.UI.Bundling;

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.VirtualKeyboard.Bundling
{
    internal class VirtualKeyboardStyleContributor : BundleContributor
    {
        public override void ConfigureBundle(BundleConfigurationContext context)
        {
            context.Files.Add("/libs/virtual-keyboard/css/index.css");
        }
    }
}

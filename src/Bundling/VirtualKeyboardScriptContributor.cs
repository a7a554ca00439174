/*
 * Lists the script files the module attaches to the global virtual keyboard script bundle: the
 * keyboard library, its numpad layout and the Galralin integration script, added in that order.
 */
using Ixtetor.Galralin.AspNetCore.Mvc.UI.Bundling;

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.VirtualKeyboard.Bundling
{
    public class VirtualKeyboardScriptContributor : BundleContributor
    {
        public override void ConfigureBundle(BundleConfigurationContext context)
        {
            context.Files.Add("/libs/virtual-keyboard/js/index.js");
            context.Files.Add("/libs/virtual-keyboard/js/index.modern.js");
            context.Files.Add("/libs/virtual-keyboard/js/layouts/numpad.js");
            context.Files.Add("/libs/virtual-keyboard/js/galralin-virtual-keyboard.js");
        }
    }
}

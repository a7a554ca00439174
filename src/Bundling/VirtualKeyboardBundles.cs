/*
 * Holds the bundle names the module registers; scripts and styles share one string but go into
 * separate bundle collections.
 */
namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.VirtualKeyboard.Bundling
{
    public static class VirtualKeyboardBundles
    {
        public static class Scripts
        {
            public const string Global = "VirtualKeyboard.Global";
        }

        public static class Styles
        {
            public const string Global = "VirtualKeyboard.Global";
        }
    }
}

/*
 * Chooses the keyboard layout for the virtual keyboard tag helper.
 */
namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.VirtualKeyboard.TagHelpers
{
    public enum GalralinVirtualKeyboardType : int
    {
        Default = 0,
        NumPad = 1
    }
}

/*
 * Tag helper that applies to a void input element carrying the galralin-virtual-keyboard attribute
 * and binds that attribute's value to KeyboardType. All rendering is handed to
 * VirtualKeyboardTagHelperService, which the base class receives through the constructor.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;

using Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.TagHelpers;

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.VirtualKeyboard.TagHelpers
{
    [HtmlTargetElement("input", Attributes = VirtualKeyboardAttributeName, TagStructure = TagStructure.WithoutEndTag)]
    public class VirtualKeyboardTagHelper : GalralinTagHelper<VirtualKeyboardTagHelper, VirtualKeyboardTagHelperService>
    {
        private const string VirtualKeyboardAttributeName = "galralin-virtual-keyboard";
        /// <summary>
        /// The same attribute name both selects this helper and sets the layout, so an input needs
        /// only this one attribute.
        /// </summary>
        [HtmlAttributeName(VirtualKeyboardAttributeName)]
        public GalralinVirtualKeyboardType KeyboardType { get; set; }

        public VirtualKeyboardTagHelper(VirtualKeyboardTagHelperService service)
            : base(service)
        {
        }
    }
}

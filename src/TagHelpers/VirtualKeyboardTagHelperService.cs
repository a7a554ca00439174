/*
 * Renders the tag helper's output. Process runs three overridable steps in order: it forces
 * start-tag-only mode, adds CSS classes that mark the input and its layout, and writes a keyboard
 * container div directly after the input. The layout class suffix is the lowercased enum name with
 * underscores turned into hyphens, so NumPad yields virtual-keyboard-numpad.
 */
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.TagHelpers;
using Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.Microsoft.AspNetCore.Razor.TagHelpers;

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.VirtualKeyboard.TagHelpers
{
    public class VirtualKeyboardTagHelperService : GalralinTagHelperService<VirtualKeyboardTagHelper>
    {
        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            NormalizeTagMode(context, output);
            AddClasses(context, output);
            AddKeyboard(context, output);
        }

        protected virtual void NormalizeTagMode(TagHelperContext context, TagHelperOutput output)
        {
            // Renders the void input with its start tag alone, with no end tag.
            output.TagMode = TagMode.StartTagOnly;
        }

        protected virtual void AddClasses(TagHelperContext context, TagHelperOutput output)
        {
            output.Attributes.AddClass("virtual-keyboard-input");

            // Default gets only the base class; NumPad also gets virtual-keyboard-numpad.
            if (TagHelper.KeyboardType != GalralinVirtualKeyboardType.Default)
            {
                output.Attributes.AddClass("virtual-keyboard-" + TagHelper.KeyboardType.ToString().ToLowerInvariant().Replace("_", "-"));
            }
        }

        protected virtual void AddKeyboard(TagHelperContext context, TagHelperOutput output)
        {
            var keyboard = new TagBuilder("div");
            keyboard.AddCssClass("simple-keyboard");
            // Unlike the input, the div always gets the layout class, so Default yields
            // virtual-keyboard-default here.
            keyboard.AddCssClass("virtual-keyboard-" + TagHelper.KeyboardType.ToString().ToLowerInvariant().Replace("_", "-"));

            // PostElement places the div right after the input element; SetHtmlContent replaces
            // anything already set there.
            output.PostElement.SetHtmlContent(keyboard);
        }
    }
}

/*
 * Starts the host app in memory through WebApplicationFactory, shared by both tests through
 * IClassFixture, and requests the root page. One test checks that each input gets its extra
 * classes and is directly followed by one keyboard div. The other checks that the bundle's files
 * appear on the page in a fixed order and that each one is served with a success status.
 */
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.VirtualKeyboard.Tests
{
    public class VirtualKeyboardPageTests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
    {
        [Fact]
        public async Task Inputs_get_their_classes_and_one_keyboard_after_them()
        {
            var page = await factory.CreateClient().GetStringAsync("/");

            // The match is on exact markup, so the attribute order, the class order and the lack
            // of any whitespace between the input and the div all matter.
            Assert.Contains("<input class=\"virtual-keyboard-input\"><div class=\"simple-keyboard virtual-keyboard-default\"></div>", page);
            Assert.Contains("<input class=\"amount virtual-keyboard-input virtual-keyboard-numpad\"><div class=\"simple-keyboard virtual-keyboard-numpad\"></div>", page);
        }

        [Fact]
        public async Task Page_lists_the_bundle_files_in_order_and_each_is_served()
        {
            var client = factory.CreateClient();
            var page = await client.GetStringAsync("/");
            var files = new[] { "css/index.css", "js/index.js", "js/index.modern.js", "js/layouts/numpad.js", "js/galralin-virtual-keyboard.js" }
                .Select(file => "/libs/virtual-keyboard/" + file);

            // Searching for the quoted path matches only a complete attribute value. IndexOf gives
            // -1 for a missing file, and the next line rejects that before the order check, where
            // -1 would sort first.
            var positions = files.Select(file => page.IndexOf($"\"{file}\"")).ToList();
            Assert.DoesNotContain(-1, positions);
            // Order() sorts ascending, so equality means the files appear on the page in the order
            // listed above.
            Assert.Equal(positions.Order(), positions);
            foreach (var file in files)
            {
                (await client.GetAsync(file)).EnsureSuccessStatusCode();
            }
        }
    }
}

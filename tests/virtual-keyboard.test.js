// The browser job: the script bundle in its order, over the tag helper's markup.
const test = require("node:test");
const assert = require("node:assert");
const fs = require("node:fs");
const { JSDOM } = require("../src/node_modules/jsdom");

test("each keyboard types into its own input, in its own layout", () => {
    const { window } = new JSDOM(
        '<input class="virtual-keyboard-input"><div class="simple-keyboard virtual-keyboard-default"></div>' +
        '<input class="virtual-keyboard-input virtual-keyboard-numpad"><div class="simple-keyboard virtual-keyboard-numpad"></div>',
        { runScripts: "outside-only" });
    ["node_modules/simple-keyboard/build/index", "node_modules/simple-keyboard/build/index.modern",
        "libs/virtual-keyboard/js/layouts/numpad", "libs/virtual-keyboard/js/galralin-virtual-keyboard"]
        .forEach(file => window.eval(fs.readFileSync(`${__dirname}/../src/${file}.js`, "utf8")));
    const [text, amount] = window.document.querySelectorAll("input");
    const press = (input, ...keys) => keys.forEach(key => input.nextElementSibling.querySelector(`[data-skbtn="${key}"]`).click());

    press(text, "h", "{shift}", "I", "{lock}", "j");
    press(amount, "1", ".", "5", "{bksp}", "2");
    assert.strictEqual(text.value, "hIj");
    assert.strictEqual(amount.value, "1.2");
    assert.strictEqual(amount.nextElementSibling.querySelector('[data-skbtn="q"]'), null);

    // Typing into an input updates its keyboard; its caret moves no other keyboard's.
    text.value = "ab";
    text.dispatchEvent(new window.Event("input"));
    text.setSelectionRange(0, 0);
    text.dispatchEvent(new window.KeyboardEvent("keyup", { bubbles: true }));
    press(text, "c");
    press(amount, "3");
    assert.strictEqual(text.value, "abc");
    assert.strictEqual(amount.value, "1.23");
});

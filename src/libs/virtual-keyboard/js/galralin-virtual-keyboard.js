// Makes the div after each virtual keyboard input a keyboard that types into it. simple-keyboard replaces
// the div's classes, so the layout comes from the input's.
document.querySelectorAll("input.virtual-keyboard-input").forEach(function (input) {
    var keyboard = new window.SimpleKeyboard.default(input.nextElementSibling, {
        layout: input.classList.contains("virtual-keyboard-numpad") ? window.virtualKeyboardLayouts.numpad : undefined,
        // Keyboards share simple-keyboard's caret tracking, which would insert at another input's caret.
        disableCaretPositioning: true,
        onChange: function (value) {
            input.value = value;
        },
        onKeyPress: function (button) {
            if (button === "{shift}" || button === "{lock}") {
                keyboard.setOptions({ layoutName: keyboard.options.layoutName === "shift" ? "default" : "shift" });
            }
        }
    });

    input.addEventListener("input", function () {
        keyboard.setInput(input.value);
    });
});

// Numeric keypad layout for simple-keyboard: digits, a decimal point and backspace.
window.virtualKeyboardLayouts = {
    numpad: { default: ["7 8 9", "4 5 6", "1 2 3", "0 . {bksp}"] }
};

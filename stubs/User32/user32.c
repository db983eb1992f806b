/*
 * Stand-in for the keyboard-state calls of the Windows User32 library (GetKeyState,
 * GetKeyboardState, SetKeyboardState), which the program's screens call through DllImport and
 * which Mono off Windows does not have. Mono's dllmap (App.config of part 011) sends those calls
 * here. The state of a key is read from the X server the program's windows run on
 * (XQueryKeymap); libX11 is opened at run time, so no X headers are needed to build this.
 * A table set with SetKeyboardState is laid over that state until it is set again.
 */
#include <dlfcn.h>
#include <string.h>

typedef void *(*open_display_fn)(const char *);
typedef int (*query_keymap_fn)(void *, char *);
typedef unsigned char (*keysym_to_keycode_fn)(void *, unsigned long);

static void *display;
static query_keymap_fn query_keymap;
static keysym_to_keycode_fn keysym_to_keycode;
static unsigned char override_table[256];
static int override_set;

static int open_x(void)
{
    if (display != 0) {
        return 1;
    }
    void *lib = dlopen("libX11.so.6", RTLD_LAZY);
    if (lib == 0) {
        return 0;
    }
    open_display_fn open_display = (open_display_fn)dlsym(lib, "XOpenDisplay");
    query_keymap = (query_keymap_fn)dlsym(lib, "XQueryKeymap");
    keysym_to_keycode = (keysym_to_keycode_fn)dlsym(lib, "XKeysymToKeycode");
    if (open_display == 0 || query_keymap == 0 || keysym_to_keycode == 0) {
        return 0;
    }
    display = open_display(0);
    return display != 0;
}

/* X keysyms of a Windows virtual-key code; a second one for the right-hand key of a pair. */
static int keysyms_of(int vk, unsigned long *first, unsigned long *second)
{
    *second = 0;
    switch (vk) {
    case 0x08: *first = 0xff08; return 1;                      /* Back */
    case 0x09: *first = 0xff09; *second = 0xfe20; return 1;    /* Tab, ISO_Left_Tab */
    case 0x0d: *first = 0xff0d; *second = 0xff8d; return 1;    /* Return, KP_Enter */
    case 0x10: case 0xa0: *first = 0xffe1; *second = vk == 0x10 ? 0xffe2 : 0; return 1; /* Shift */
    case 0xa1: *first = 0xffe2; return 1;
    case 0x11: case 0xa2: *first = 0xffe3; *second = vk == 0x11 ? 0xffe4 : 0; return 1; /* Control */
    case 0xa3: *first = 0xffe4; return 1;
    case 0x12: case 0xa4: *first = 0xffe9; *second = vk == 0x12 ? 0xffea : 0; return 1; /* Alt */
    case 0xa5: *first = 0xffea; return 1;
    case 0x1b: *first = 0xff1b; return 1;                      /* Escape */
    case 0x20: *first = 0x0020; return 1;                      /* Space */
    case 0x21: *first = 0xff55; return 1;                      /* Prior */
    case 0x22: *first = 0xff56; return 1;                      /* Next */
    case 0x23: *first = 0xff57; return 1;                      /* End */
    case 0x24: *first = 0xff50; return 1;                      /* Home */
    case 0x25: *first = 0xff51; return 1;                      /* Left */
    case 0x26: *first = 0xff52; return 1;                      /* Up */
    case 0x27: *first = 0xff53; return 1;                      /* Right */
    case 0x28: *first = 0xff54; return 1;                      /* Down */
    case 0x2d: *first = 0xff63; return 1;                      /* Insert */
    case 0x2e: *first = 0xffff; return 1;                      /* Delete */
    }
    if ((vk >= '0' && vk <= '9') || (vk >= 'A' && vk <= 'Z')) {
        *first = (unsigned long)(vk >= 'A' ? vk + 0x20 : vk);  /* keysyms of a-z and 0-9 */
        return 1;
    }
    if (vk >= 0x70 && vk <= 0x7b) {
        *first = 0xffbe + (unsigned long)(vk - 0x70);          /* F1 to F12 */
        return 1;
    }
    return 0;
}

static int key_down(const char *keys, unsigned long keysym)
{
    unsigned char code = keysym == 0 ? 0 : keysym_to_keycode(display, keysym);
    return code != 0 && (keys[code / 8] & (1 << (code % 8))) != 0;
}

static int real_state(int vk, const char *keys)
{
    unsigned long first, second;
    if (!keysyms_of(vk, &first, &second)) {
        return 0;
    }
    return key_down(keys, first) || key_down(keys, second);
}

short GetKeyState(int vk)
{
    vk &= 0xff;
    if (override_set) {
        return (override_table[vk] & 0x80) ? (short)0x8000 : 0;
    }
    char keys[32];
    if (!open_x() || !query_keymap(display, keys)) {
        return 0;
    }
    return real_state(vk, keys) ? (short)0x8000 : 0;
}

short GetKeyboardState(unsigned char *table)
{
    char keys[32];
    if (override_set) {
        memcpy(table, override_table, 256);
        return 1;
    }
    memset(table, 0, 256);
    if (!open_x() || !query_keymap(display, keys)) {
        return 0;
    }
    for (int vk = 1; vk < 256; vk++) {
        table[vk] = real_state(vk, keys) ? 0x80 : 0;
    }
    return 1;
}

short SetKeyboardState(const unsigned char *table)
{
    int any = 0;
    for (int vk = 0; vk < 256; vk++) {
        any |= table[vk] & 0x80;
    }
    /* An all-up table gives the keyboard back to the X server's state. */
    memcpy(override_table, table, 256);
    override_set = any != 0;
    return 1;
}

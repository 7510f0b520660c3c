/* Stand-in for Windows' imm32.dll (the input method manager), which Linux lacks.
   Built by src/DailyNote.csproj into libimm32.so beside DailyNote.exe when not on Windows.
   It keeps one input method's state, open and full-width at first, and holds only the
   five calls that ImeControl makes. */
#define IME_CMODE_FULLSHAPE 0x8
#define IME_CHOTKEY_SHAPE_TOGGLE 0x11

typedef struct { int open; int conversion; } ime_state;
static ime_state ime = { 1, IME_CMODE_FULLSHAPE };

void *ImmGetContext(void *hwnd) { return &ime; }

int ImmGetOpenStatus(void *himc) { return ((ime_state *)himc)->open; }

int ImmGetConversionStatus(void *himc, int *conversion, int *sentence)
{
    *conversion = ((ime_state *)himc)->conversion;
    *sentence = 0;
    return 1;
}

int ImmSimulateHotKey(void *hwnd, int hotkey)
{
    if (hotkey != IME_CHOTKEY_SHAPE_TOGGLE || !ime.open)
        return 0;
    ime.conversion ^= IME_CMODE_FULLSHAPE;
    return 1;
}

int ImmReleaseContext(void *hwnd, void *himc) { return 1; }

/* Stand-in for Windows' user32 (mouse input): Mono loads this as libuser32.so for
   DllImport("user32.dll"). It keeps the pointer's position and the buttons' state and prints one
   line an event: what happened and where the pointer now is. */
#include <stdio.h>

typedef struct { int x, y; } POINT;

static POINT s_cursor;
static int s_left_down, s_right_down, s_left_pressed, s_right_pressed;

void mouse_event(unsigned flags, int dx, int dy, unsigned data, void *extra)
{
    if (flags & 0x0001) { s_cursor.x += dx; s_cursor.y += dy; }
    if (flags & 0x0002) s_left_down = s_left_pressed = 1;
    if (flags & 0x0004) s_left_down = 0;
    if (flags & 0x0008) s_right_down = s_right_pressed = 1;
    if (flags & 0x0010) s_right_down = 0;
    printf("user32: %s%s%s%s%spointer at (%d, %d)\n",
           flags & 0x0001 ? "move, " : "", flags & 0x0002 ? "left down, " : "",
           flags & 0x0004 ? "left up, " : "", flags & 0x0008 ? "right down, " : "",
           flags & 0x0010 ? "right up, " : "", s_cursor.x, s_cursor.y);
    fflush(stdout);
}

int GetCursorPos(POINT *point)
{
    *point = s_cursor;
    return 1;
}

/* VK_LBUTTON is 1, VK_RBUTTON 2. The high bit tells that the button is down, the low bit that it
   was pressed since the previous call. */
short GetAsyncKeyState(int key)
{
    int *down = key == 1 ? &s_left_down : &s_right_down;
    int *pressed = key == 1 ? &s_left_pressed : &s_right_pressed;
    short state = (short)((*down ? 0x8000 : 0) | *pressed);
    *pressed = 0;
    return state;
}

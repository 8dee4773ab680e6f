/* Stand-in for the user32 calls that Form1 makes, built as libuser32.so for Mono.
   There are no string resources off Windows, so LoadString gives an empty string. */
#include <stdint.h>

uint32_t SendMessage(void *hWnd, uint32_t msg, uint32_t wParam, uint32_t lParam)
{
    return 0;
}

int LoadString(void *hInstance, uint32_t uID, char *lpBuffer, int nBufferMax)
{
    if (nBufferMax > 0)
        lpBuffer[0] = 0;
    return 0;
}

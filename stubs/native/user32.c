/* Stand-in for the Windows desktop's user32: prints what the program asked and answers success. */
#include <stdio.h>
#include <stdint.h>

int SystemParametersInfo(int action, int param, const char *value, int winIni)
{
    printf("user32: SystemParametersInfo action=%d param=%d value=%s flags=%d\n", action, param, value ? value : "(null)", winIni);
    fflush(stdout);
    return 1;
}

intptr_t SendMessage(intptr_t hwnd, unsigned int msg, uintptr_t wParam, intptr_t lParam)
{
    printf("user32: SendMessage hwnd=0x%lx msg=0x%x wParam=0x%lx lParam=%ld\n", (long)hwnd, msg, (unsigned long)wParam, (long)lParam);
    fflush(stdout);
    return 0;
}

int ShowWindowAsync(intptr_t hwnd, int command)
{
    printf("user32: ShowWindowAsync hwnd=0x%lx command=%d\n", (long)hwnd, command);
    fflush(stdout);
    return 1;
}

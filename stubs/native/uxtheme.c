/* Stand-in for the Windows desktop's uxtheme: prints what the program asked and answers success. */
#include <stdio.h>
#include <stdint.h>

static void print_utf16(const uint16_t *s)
{
    if (!s) { printf("(null)"); return; }
    for (; *s; s++) putchar(*s < 128 ? (char)*s : '?');
}

int SetWindowTheme(intptr_t hwnd, const uint16_t *appName, const uint16_t *idList)
{
    printf("uxtheme: SetWindowTheme hwnd=0x%lx app=", (long)hwnd);
    print_utf16(appName);
    printf(" ids=");
    print_utf16(idList);
    printf("\n");
    fflush(stdout);
    return 0;
}

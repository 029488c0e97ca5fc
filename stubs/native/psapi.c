/* Stand-in for the Windows desktop's psapi: prints what the program asked and answers success. */
#include <stdio.h>
#include <stdint.h>

int EmptyWorkingSet(intptr_t process)
{
    printf("psapi: EmptyWorkingSet process=0x%lx\n", (long)process);
    fflush(stdout);
    return 1;
}

/* Stand-in for Windows CE's coredll.dll: only MessageBeep, which the forms call. There is no
   speaker here, so each beep is shown as a line on standard error. */
#include <stdio.h>

int MessageBeep(int uType)
{
    fprintf(stderr, "beep %d\n", uType);
    return 1;
}

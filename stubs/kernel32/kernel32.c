/* Stand-in for Windows' kernel32.dll: only OutputDebugString, which writes the text to standard error. */
#include <stdio.h>

void OutputDebugString(const char *message)
{
    fprintf(stderr, "%s\n", message);
}

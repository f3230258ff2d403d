/*
 * Stand-in for Windows' winmm.dll, which this machine does not have: answers classSound's MCI call
 * mciSendStringA. It makes no sound; it writes each command it gets (open, play, close with the
 * quoted path) to standard output, and also appends it to the file named by WINMM_LOG when that is
 * set. Build: gcc -shared -fPIC -o libwinmm.so winmm.c (stubs/start does this).
 */
#include <stdio.h>
#include <stdlib.h>

int mciSendStringA(const char *command, char *returnString, int returnLength, int hwndCallback)
{
    const char *logPath = getenv("WINMM_LOG");
    printf("winmm: %s\n", command);
    fflush(stdout);
    if (logPath != NULL) {
        FILE *log = fopen(logPath, "a");
        if (log != NULL) {
            fprintf(log, "%s\n", command);
            fclose(log);
        }
    }
    if (returnString != NULL && returnLength > 0) {
        returnString[0] = '\0';
    }
    return 0;
}

/* Stand-in for CoreDll.dll, the phone's system library, with the three calls MiviLio makes.
 * CreateProcess starts the named program (backslashes read as slashes) with the given command
 * line and hands its process id back as hProcess; WaitForSingleObject waits for that process;
 * GetLastError answers the error of the last call that failed. */
#include <errno.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/wait.h>
#include <time.h>
#include <unistd.h>

typedef struct {
    intptr_t hProcess;
    intptr_t hThread;
    int32_t dwProcessId;
    int32_t dwThreadId;
} PROCESS_INFORMATION;

static int last_error;

int CreateProcess(const char *image, const char *cmdLine, void *processAttributes, void *threadAttributes,
                  int inheritHandles, int creationFlags, void *environment, void *currentDir,
                  void *startupInfo, PROCESS_INFORMATION *pi)
{
    char *path = strdup(image);
    for (char *c = path; *c; c++)
        if (*c == '\\')
            *c = '/';
    if (access(path, X_OK) != 0) {
        last_error = errno;
        free(path);
        return 0;
    }
    pid_t pid = fork();
    if (pid == 0) {
        /* The shell splits the command line into arguments as the phone's loader would. */
        execl("/bin/sh", "sh", "-c", "exec \"$0\" $1", path, cmdLine ? cmdLine : "", (char *)NULL);
        _exit(127);
    }
    free(path);
    if (pid < 0) {
        last_error = errno;
        return 0;
    }
    if (pi) {
        pi->hProcess = pid;
        pi->hThread = 0;
        pi->dwProcessId = pid;
        pi->dwThreadId = 0;
    }
    return 1;
}

/* Returns 0 when the process has ended, 0x102 when the wait timed out, -1 on failure. */
int WaitForSingleObject(intptr_t handle, int milliseconds)
{
    int status;
    for (int waited = 0;; waited += 10) {
        pid_t done = waitpid((pid_t)handle, &status, milliseconds < 0 ? 0 : WNOHANG);
        if (done == (pid_t)handle || (done < 0 && errno == ECHILD))
            return 0;
        if (done < 0) {
            last_error = errno;
            return -1;
        }
        if (waited >= milliseconds)
            return 0x102;
        struct timespec pause = { 0, 10 * 1000 * 1000 };
        nanosleep(&pause, NULL);
    }
}

int GetLastError(void)
{
    return last_error;
}

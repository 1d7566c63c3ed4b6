/* Stand-in for the user32, winmm and shell32 functions that SolveNor imports through DllImport.
   There are no Win32 windows here: window queries find nothing, capture/message/hot-key calls do
   nothing, timeGetTime reads a monotonic clock and ShellExecute hands the file to xdg-open. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <spawn.h>
#include <unistd.h>

extern char **environ;

/* winmm */
uint32_t timeGetTime(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint32_t)(ts.tv_sec * 1000u + ts.tv_nsec / 1000000);
}

/* user32: windows */
intptr_t GetForegroundWindow(void) { return 0; }
intptr_t FindWindow(const char *cls, const char *name) { return 0; }
intptr_t SetParent(intptr_t child, intptr_t parent) { return 0; }
int EnumWindows(void *callback, void *lparam) { return 1; }
int IsWindowVisible(intptr_t hwnd) { return 0; }
int SetForegroundWindow(intptr_t hwnd) { return 0; }
int GetClassName(intptr_t hwnd, char *buf, int n) { if (buf && n > 0) buf[0] = 0; return 0; }
int GetWindowText(intptr_t hwnd, char *buf, int n) { if (buf && n > 0) buf[0] = 0; return 0; }
int GetWindowThreadProcessId(intptr_t hwnd, int *pid) { if (pid) *pid = 0; return 0; }

/* user32: capture, messages, hot keys, DPI */
int ReleaseCapture(void) { return 1; }
intptr_t SendMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }
int RegisterHotKey(intptr_t hwnd, int id, int modifiers, int vk) { return 0; }
int UnregisterHotKey(intptr_t hwnd, int id) { return 0; }
int SetProcessDPIAware(void) { return 1; }

/* shell32: open a file with the desktop's default program; > 32 means success, 2 file not found. */
int ShellExecute(intptr_t hwnd, const char *op, const char *file, const char *params, const char *dir, int show)
{
    if (!file || !*file) return 2;
    char *path = strdup(file);
    for (char *p = path; *p; p++) if (*p == '\\') *p = '/';
    int rc = 2;
    if (access(path, F_OK) == 0) {
        char *argv[] = { "xdg-open", path, NULL };
        pid_t pid;
        if (posix_spawnp(&pid, "xdg-open", NULL, NULL, argv, environ) == 0) rc = 42;
    }
    free(path);
    return rc;
}

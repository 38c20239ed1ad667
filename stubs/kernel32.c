/*
 * Stand-in for Windows' kernel32.dll memory calls, so the tool can attach to the game stand-in
 * under Mono on Linux. BRARERO.exe.config beside the tool maps kernel32.dll onto this library.
 * OpenProcess hands out the process id itself as the handle. Reads and writes go through
 * process_vm_readv/process_vm_writev and succeed only when the whole range was copied. A handle
 * this library did not hand out (Mono's own Process.Handle) stands for the process whose
 * executable is named MonsterHunterWorld.
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/uio.h>
#include <unistd.h>

#define GAME_NAME "MonsterHunterWorld"

static intptr_t handles[64];
static int handle_count;

/* The pid of the running game stand-in, or -1 when none runs. */
static pid_t find_game(void)
{
    DIR *proc = opendir("/proc");
    struct dirent *entry;
    pid_t found = -1;
    if (proc == NULL)
        return -1;
    while (found < 0 && (entry = readdir(proc)) != NULL) {
        char path[300], exe[4096];
        ssize_t n;
        if (entry->d_name[0] < '0' || entry->d_name[0] > '9')
            continue;
        snprintf(path, sizeof path, "/proc/%s/exe", entry->d_name);
        n = readlink(path, exe, sizeof exe - 1);
        if (n <= 0)
            continue;
        exe[n] = '\0';
        const char *name = strrchr(exe, '/');
        if (strcmp(name ? name + 1 : exe, GAME_NAME) == 0)
            found = (pid_t)atoi(entry->d_name);
    }
    closedir(proc);
    return found;
}

static pid_t target(void *handle)
{
    for (int i = 0; i < handle_count; i++)
        if (handles[i] == (intptr_t)handle)
            return (pid_t)handles[i];
    return find_game();
}

void *OpenProcess(uint32_t access, int inherit, int pid)
{
    (void)access;
    (void)inherit;
    if (pid <= 0)
        return NULL;
    if (handle_count < (int)(sizeof handles / sizeof handles[0]))
        handles[handle_count++] = pid;
    return (void *)(intptr_t)pid;
}

int CloseHandle(void *handle)
{
    for (int i = 0; i < handle_count; i++)
        if (handles[i] == (intptr_t)handle) {
            handles[i] = handles[--handle_count];
            return 1;
        }
    return 0;
}

int ReadProcessMemory(void *handle, void *address, void *buffer, int size, intptr_t *done)
{
    struct iovec local = { buffer, (size_t)size }, remote = { address, (size_t)size };
    pid_t pid = target(handle);
    ssize_t n = pid > 0 ? process_vm_readv(pid, &local, 1, &remote, 1, 0) : -1;
    if (done)
        *done = n > 0 ? n : 0;
    return n == size;
}

int WriteProcessMemory(void *handle, void *address, const void *buffer, int size, intptr_t *done)
{
    struct iovec local = { (void *)buffer, (size_t)size }, remote = { address, (size_t)size };
    pid_t pid = target(handle);
    ssize_t n = pid > 0 ? process_vm_writev(pid, &local, 1, &remote, 1, 0) : -1;
    if (done)
        *done = n > 0 ? n : 0;
    return n == size;
}

/*
 * Stand-in for the game process. The executable is named MonsterHunterWorld, as the tool looks
 * for it. It writes an image file, also named MonsterHunterWorld, into a folder of its own and
 * maps it read/write and shared at 0x140000000, so it is the process's main module and whatever
 * the tool writes into memory shows in that file. It also maps a steam_api64.dll file there that
 * holds the Steam user ID. Then it waits until it is killed.
 *
 * Usage: MonsterHunterWorld FOLDER STEAMID SLOT1 [SLOT2 [SLOT3]]
 *   each SLOT is head,body,arms,waist,legs:gender, for example 12,12,12,12,12:1
 *
 * Image layout: slot n's five 4-byte IDs at 0x100000 + n * 0x139F00, its gender byte 0x604DC
 * before them, and the tool's search signature 0x1D bytes after slot 1's IDs.
 */
#define _GNU_SOURCE
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <unistd.h>

#define IMAGE_BASE 0x140000000UL
#define IMAGE_SIZE 0x400000
#define SLOT0 0x100000
#define SLOT_LENGTH 0x139F00
#define GENDER_BACK 0x604DC
#define STEAM_SIZE 0x3B000
#define STEAM_ID_OFFSET 0x3A018

static const unsigned char signature[] = { 0x48, 0x8B, 0x0D, 0x10, 0x20, 0x30, 0x40, 0x48, 0x8B, 0x01,
                                           0xFF, 0x90, 0x50, 0x60, 0x70, 0x00, 0x84, 0xC0, 0x74 };

static unsigned char *map_file(const char *folder, const char *name, size_t size, void *at)
{
    char path[4096];
    snprintf(path, sizeof path, "%s/%s", folder, name);
    int fd = open(path, O_RDWR | O_CREAT | O_TRUNC, 0644);
    if (fd < 0 || ftruncate(fd, (off_t)size) != 0) {
        perror(path);
        exit(1);
    }
    unsigned char *p = mmap(at, size, PROT_READ | PROT_WRITE, MAP_SHARED | (at ? MAP_FIXED_NOREPLACE : 0), fd, 0);
    if (p == MAP_FAILED || (at && p != at)) {
        perror("mmap");
        exit(1);
    }
    close(fd);
    return p;
}

int main(int argc, char **argv)
{
    if (argc < 4 || argc > 6) {
        fprintf(stderr, "usage: %s FOLDER STEAMID head,body,arms,waist,legs:gender [SLOT2 [SLOT3]]\n", argv[0]);
        return 2;
    }
    unsigned char *image = map_file(argv[1], "MonsterHunterWorld", IMAGE_SIZE, (void *)IMAGE_BASE);
    unsigned char *steam = map_file(argv[1], "steam_api64.dll", STEAM_SIZE, NULL);
    int32_t steam_id = (int32_t)strtol(argv[2], NULL, 10);
    memcpy(steam + STEAM_ID_OFFSET, &steam_id, 4);
    memcpy(image + SLOT0 + 0x1D, signature, sizeof signature);
    for (int slot = 0; slot + 3 < argc; slot++) {
        uint32_t ids[5] = { 0 };
        unsigned gender = 0;
        if (sscanf(argv[slot + 3], "%u,%u,%u,%u,%u:%u", &ids[0], &ids[1], &ids[2], &ids[3], &ids[4], &gender) != 6) {
            fprintf(stderr, "slot %d: expected head,body,arms,waist,legs:gender\n", slot + 1);
            return 2;
        }
        memcpy(image + SLOT0 + slot * SLOT_LENGTH, ids, sizeof ids);
        image[SLOT0 + slot * SLOT_LENGTH - GENDER_BACK] = (unsigned char)gender;
    }
    printf("MonsterHunterWorld stand-in %d ready\n", (int)getpid());
    fflush(stdout);
    for (;;)
        pause();
}

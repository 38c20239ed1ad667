/*
 * Stand-in for the game's oo2core_5_win64.dll, built as a Linux library under that file name.
 * Its OodleLZ_Decompress inflates zlib data with zlib and returns the bytes written, or 0 when
 * the data does not inflate into the output buffer. The other arguments are not used.
 */
#include <zlib.h>

int OodleLZ_Decompress(const unsigned char *buffer, long long bufferSize, unsigned char *outputBuffer,
                       long long outputBufferSize, unsigned a, unsigned b, unsigned long long c, unsigned d,
                       unsigned e, unsigned f, unsigned g, unsigned h, unsigned i, unsigned threadModule)
{
    uLongf written = (uLongf)outputBufferSize;
    (void)a; (void)b; (void)c; (void)d; (void)e; (void)f; (void)g; (void)h; (void)i; (void)threadModule;
    if (uncompress(outputBuffer, &written, buffer, (uLong)bufferSize) != Z_OK)
        return 0;
    return (int)written;
}

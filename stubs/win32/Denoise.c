/* Stand-in for Denoise.dll (a noise filter over a wave file) under Mono: neutral, it passes the
 * samples through unchanged, copying the input file to the output file. Returns 0 on success. */
#include <stdio.h>

int Denoise(const char *IniPath, const char *OutPath, int samplerate, int denoise_db)
{
    FILE *in = fopen(IniPath, "rb");
    if (!in) return -1;
    FILE *out = fopen(OutPath, "wb");
    if (!out) { fclose(in); return -1; }
    char buf[65536];
    size_t n;
    while ((n = fread(buf, 1, sizeof buf, in)) > 0)
        fwrite(buf, 1, n, out);
    fclose(in);
    fclose(out);
    return 0;
}

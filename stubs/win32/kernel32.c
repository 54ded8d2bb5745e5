/* Stand-in for kernel32.dll under Mono: only the functions the code calls, with neutral results. */

/* No 8.3 short names on this file system: 0 tells the caller to keep the long name. */
int GetShortPathName(const char *path, char *shortPath, int length)
{
    return 0;
}

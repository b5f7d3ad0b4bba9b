/*
 * Stand-in for the native wrapper.dll whose CreateCheckSum(string) DatabaseChecksumGenerator
 * (Garvobex.TotalStation.Lib/src/Common/DatabaseChecksumGenerator.cs) P/Invokes to seal a
 * generated database file (";"-comment header, "NAME indices = value" lines) with a checksum.
 *
 * CreateCheckSum appends one line to the file: "; Checksum: XXXXXXXX", the CRC-32 (IEEE 802.3,
 * as in zip) of every byte of the file before that line, in upper-case hex. The line ends like the
 * file's last line (CR LF or LF, else CR LF); a non-empty file not ending in a line break gets
 * a CR LF first, which the checksum covers. Return codes as the caller reads them: 0 success,
 * 1 invalid parameter (no name, or no readable regular file by that name), 2 library error
 * (reading or writing failed).
 *
 * Build: gcc -shared -fPIC -O2 -o libwrapper.so wrapper.c   (Mono finds libwrapper.so for
 * DllImport("wrapper.dll") in the directory of the calling assembly.)
 */
#include <stdio.h>
#include <sys/stat.h>

static unsigned long crc32_update(unsigned long crc, const unsigned char *data, size_t length)
{
    size_t i;
    int bit;

    for (i = 0; i < length; i++) {
        crc ^= data[i];
        for (bit = 0; bit < 8; bit++)
            crc = (crc >> 1) ^ (0xEDB88320UL & (0UL - (crc & 1UL)));
    }
    return crc;
}

int CreateCheckSum(const char *fileName)
{
    struct stat info;
    FILE *file;
    unsigned char buffer[8192];
    size_t count;
    unsigned long crc = 0xFFFFFFFFUL;
    int last = -1, beforeLast = -1;
    const char *lineEnd;

    if (fileName == NULL || fileName[0] == '\0')
        return 1;
    if (stat(fileName, &info) != 0 || !S_ISREG(info.st_mode))
        return 1;

    file = fopen(fileName, "rb");
    if (file == NULL)
        return 1;
    while ((count = fread(buffer, 1, sizeof buffer, file)) > 0) {
        crc = crc32_update(crc, buffer, count);
        beforeLast = count > 1 ? buffer[count - 2] : last;
        last = buffer[count - 1];
    }
    if (ferror(file)) {
        fclose(file);
        return 2;
    }
    fclose(file);

    file = fopen(fileName, "ab");
    if (file == NULL)
        return 2;
    if (last == '\n') {
        lineEnd = beforeLast == '\r' ? "\r\n" : "\n";
    } else {
        /* The checksum line must start on a line of its own; the added break is checksummed. */
        lineEnd = "\r\n";
        if (last != -1) {
            crc = crc32_update(crc, (const unsigned char *)lineEnd, 2);
            if (fputs(lineEnd, file) == EOF) {
                fclose(file);
                return 2;
            }
        }
    }
    crc ^= 0xFFFFFFFFUL;
    if (fprintf(file, "; Checksum: %08lX%s", crc & 0xFFFFFFFFUL, lineEnd) < 0) {
        fclose(file);
        return 2;
    }
    if (fclose(file) != 0)
        return 2;
    return 0;
}

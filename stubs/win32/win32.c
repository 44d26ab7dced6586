/*
 * Stand-in for the Windows kernel32/user32 calls SolnoLio makes, for running
 * it under Mono on Linux (mapped in by the dllmap entries of SolnoLio.exe.config):
 *
 *   kernel32  MultiByteToWideChar, WideCharToMultiByte  (StringParser)
 *   user32    SetForegroundWindow                        (File/FolderInjectionDialog)
 *
 * The conversions follow the Windows contract for CP_UTF8 (65001): a null
 * output buffer or zero output size asks for the needed length; an input
 * length of -1 means null-terminated input, and then the terminator is
 * converted and counted too. Wide chars are UTF-16 code units (2 bytes, with
 * surrogate pairs beyond the BMP), not the 4-byte Linux wchar_t. Any other code
 * page, or any invalid argument, fails with 0 as Windows does (there is no
 * GetLastError here). Invalid input is replaced by U+FFFD unless the
 * MB_ERR_INVALID_CHARS / WC_ERR_INVALID_CHARS flag asks for failure.
 */
#include <stddef.h>
#include <stdint.h>

#define WIN32_EXPORT __attribute__((visibility("default")))

#define CP_UTF8 65001u
#define MB_ERR_INVALID_CHARS 0x00000008u
#define WC_ERR_INVALID_CHARS 0x00000080u

typedef uint16_t WCHAR;

/* Decodes one UTF-8 sequence of s[0..n); stores the code point (U+FFFD when the
 * sequence is invalid, consuming its maximal valid prefix) and returns the number
 * of bytes consumed (>= 1). *bad is set when the sequence was invalid. */
static size_t utf8_decode(const unsigned char *s, size_t n, uint32_t *cp, int *bad)
{
    unsigned char c = s[0];
    uint32_t v;
    size_t len, i;
    unsigned char lo = 0x80, hi = 0xBF;

    *bad = 0;
    if (c < 0x80) { *cp = c; return 1; }
    if (c >= 0xC2 && c <= 0xDF) { len = 2; v = c & 0x1F; }
    else if (c >= 0xE0 && c <= 0xEF) {
        len = 3; v = c & 0x0F;
        if (c == 0xE0) lo = 0xA0;          /* no overlongs */
        else if (c == 0xED) hi = 0x9F;     /* no surrogates */
    }
    else if (c >= 0xF0 && c <= 0xF4) {
        len = 4; v = c & 0x07;
        if (c == 0xF0) lo = 0x90;          /* no overlongs */
        else if (c == 0xF4) hi = 0x8F;     /* nothing above U+10FFFF */
    }
    else { *cp = 0xFFFD; *bad = 1; return 1; }

    for (i = 1; i < len; i++) {
        unsigned char b;
        if (i >= n) { *cp = 0xFFFD; *bad = 1; return i; }
        b = s[i];
        if (b < lo || b > hi) { *cp = 0xFFFD; *bad = 1; return i; }
        lo = 0x80; hi = 0xBF;
        v = (v << 6) | (b & 0x3F);
    }
    *cp = v;
    return len;
}

WIN32_EXPORT int MultiByteToWideChar(unsigned int CodePage, unsigned int dwFlags,
                                     const char *lpMultiByteStr, int cbMultiByte,
                                     WCHAR *lpWideCharStr, int cchWideChar)
{
    const unsigned char *s = (const unsigned char *)lpMultiByteStr;
    size_t n, i = 0;
    int out = 0;

    if (CodePage != CP_UTF8 || (dwFlags & ~MB_ERR_INVALID_CHARS) != 0)
        return 0;
    if (s == NULL || cbMultiByte == 0 || cbMultiByte < -1 || cchWideChar < 0)
        return 0;
    if (lpWideCharStr == NULL)
        cchWideChar = 0;

    if (cbMultiByte == -1) {
        n = 0;
        while (s[n] != 0) n++;
        n++;                               /* the terminator is converted too */
    } else {
        n = (size_t)cbMultiByte;
    }

    while (i < n) {
        uint32_t cp;
        int bad, units;
        i += utf8_decode(s + i, n - i, &cp, &bad);
        if (bad && (dwFlags & MB_ERR_INVALID_CHARS))
            return 0;
        units = cp >= 0x10000 ? 2 : 1;
        if (cchWideChar > 0) {
            if (out + units > cchWideChar)
                return 0;                  /* ERROR_INSUFFICIENT_BUFFER */
            if (units == 2) {
                cp -= 0x10000;
                lpWideCharStr[out] = (WCHAR)(0xD800 + (cp >> 10));
                lpWideCharStr[out + 1] = (WCHAR)(0xDC00 + (cp & 0x3FF));
            } else {
                lpWideCharStr[out] = (WCHAR)cp;
            }
        }
        out += units;
    }
    return out;
}

WIN32_EXPORT int WideCharToMultiByte(unsigned int CodePage, unsigned int dwFlags,
                                     const WCHAR *lpWideCharStr, int cchWideChar,
                                     char *lpMultiByteStr, int cbMultiByte,
                                     const char *lpDefaultChar, int *lpUsedDefaultChar)
{
    unsigned char *d = (unsigned char *)lpMultiByteStr;
    size_t n, i = 0;
    int out = 0;

    if (CodePage != CP_UTF8 || (dwFlags & ~WC_ERR_INVALID_CHARS) != 0)
        return 0;
    /* For CP_UTF8 Windows requires both default-char pointers to be null. */
    if (lpDefaultChar != NULL || lpUsedDefaultChar != NULL)
        return 0;
    if (lpWideCharStr == NULL || cchWideChar == 0 || cchWideChar < -1 || cbMultiByte < 0)
        return 0;
    if (d == NULL)
        cbMultiByte = 0;

    if (cchWideChar == -1) {
        n = 0;
        while (lpWideCharStr[n] != 0) n++;
        n++;                               /* the terminator is converted too */
    } else {
        n = (size_t)cchWideChar;
    }

    while (i < n) {
        uint32_t cp = lpWideCharStr[i++];
        unsigned char buf[4];
        int len, k;

        if (cp >= 0xD800 && cp <= 0xDBFF && i < n
            && lpWideCharStr[i] >= 0xDC00 && lpWideCharStr[i] <= 0xDFFF) {
            cp = 0x10000 + ((cp - 0xD800) << 10) + (lpWideCharStr[i++] - 0xDC00);
        } else if (cp >= 0xD800 && cp <= 0xDFFF) {
            if (dwFlags & WC_ERR_INVALID_CHARS)
                return 0;                  /* lone surrogate */
            cp = 0xFFFD;
        }

        if (cp < 0x80) { buf[0] = (unsigned char)cp; len = 1; }
        else if (cp < 0x800) {
            buf[0] = (unsigned char)(0xC0 | (cp >> 6));
            buf[1] = (unsigned char)(0x80 | (cp & 0x3F));
            len = 2;
        } else if (cp < 0x10000) {
            buf[0] = (unsigned char)(0xE0 | (cp >> 12));
            buf[1] = (unsigned char)(0x80 | ((cp >> 6) & 0x3F));
            buf[2] = (unsigned char)(0x80 | (cp & 0x3F));
            len = 3;
        } else {
            buf[0] = (unsigned char)(0xF0 | (cp >> 18));
            buf[1] = (unsigned char)(0x80 | ((cp >> 12) & 0x3F));
            buf[2] = (unsigned char)(0x80 | ((cp >> 6) & 0x3F));
            buf[3] = (unsigned char)(0x80 | (cp & 0x3F));
            len = 4;
        }

        if (cbMultiByte > 0) {
            if (out + len > cbMultiByte)
                return 0;                  /* ERROR_INSUFFICIENT_BUFFER */
            for (k = 0; k < len; k++)
                d[out + k] = buf[k];
        }
        out += len;
    }
    return out;
}

/* user32: there is no window manager call to make here; report success. */
WIN32_EXPORT int SetForegroundWindow(void *hWnd)
{
    (void)hWnd;
    return 1;
}

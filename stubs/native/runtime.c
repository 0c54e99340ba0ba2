/* Stands in for the C++ runtime of the original component (operator new/delete, memmove, the
 * std exception raisers and the CRT assert hook), which the [DllImport("example.dll")] methods
 * of src/Module1.cs call; LteDecoder.dll.config maps example.dll to this libexample.so.
 * Built for the 32-bit Mono by scripts/setup.sh. */
#include <stdio.h>
#include <stdlib.h>
#include <stddef.h>
#include <wchar.h>

/* For the DllImports declared with CallingConvention.ThisCall: on i386 the object pointer
 * comes in ecx; armhf has one convention. */
#if defined(__i386__)
#define THISCALL __attribute__((thiscall))
#else
#define THISCALL
#endif

/* operator new(size_t): the C++ semantics leave the memory uninitialised. */
void *new(unsigned int size)
{
    void *p = malloc(size ? size : 1);
    if (!p) { fputs("bad allocation\n", stderr); abort(); }
    return p;
}

void delete(void *p) { free(p); }
void DeleteArray(void *p) { free(p); }

/* Byte copy that is right when the ranges overlap; written out so the export does not depend
 * on which memmove the dynamic linker would pick. */
void *memmove(void *dst, const void *src, size_t n)
{
    volatile unsigned char *d = dst;
    const unsigned char *s = src;
    if (d < s) for (size_t i = 0; i < n; i++) d[i] = s[i];
    else       for (size_t i = n; i > 0; i--) d[i - 1] = s[i - 1];
    return dst;
}

/* These throw std::bad_alloc, std::length_error and std::out_of_range in the original; the
 * C# code does not catch them, so here they end the process with the message. */
void RaiseBadAlloc(void) { fputs("bad allocation\n", stderr); abort(); }
void RaiseLengthError(const char *msg) { fprintf(stderr, "length_error: %s\n", msg); abort(); }
void RaiseOutOfRange(const char *msg) { fprintf(stderr, "out_of_range: %s\n", msg); abort(); }

/* _wassert(message, file, line): the strings are UTF-16 (C# char*), printed as ASCII. */
static void put_utf16(const unsigned short *s) { for (; s && *s; s++) fputc(*s < 128 ? *s : '?', stderr); }
void _wassert(const unsigned short *msg, const unsigned short *file, unsigned int line)
{
    fputs("Assertion failed: ", stderr); put_utf16(msg);
    fputs(", file ", stderr); put_utf16(file);
    fprintf(stderr, ", line %u\n", line);
    abort();
}

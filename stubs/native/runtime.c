/* Stands in for the C++ runtime of the original component (operator new/delete, memmove, the
 * bad_alloc raiser and the container base), which the [DllImport("example.dll")] methods
 * of src/Module1.cs call; LteDecoder.dll.config maps example.dll to this libexample.so.
 * Built for the 32-bit Mono by scripts/setup.sh. */
#include <stdio.h>
#include <stdlib.h>
#include <stddef.h>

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

/* Throws std::bad_alloc in the original; the C# code does not catch it, so here it ends the
 * process with the message. */
void RaiseBadAlloc(void) { fputs("bad allocation\n", stderr); abort(); }

/* _Container_base0::_Orphan_all: the container base without iterator debugging keeps no list of
 * iterators, so there is none to detach. */
THISCALL void OrphanAll(void *container) { (void)container; }

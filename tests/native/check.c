/* Tries the message senders of stubs/iOS/native/objc.S on this architecture (under qemu-user for
 * aarch64): the lookup hands back the method, which must see the caller's arguments unchanged. */
#include <stdio.h>
#include <string.h>

typedef struct { int fields; unsigned short m[8]; } decimal20;
typedef struct { void *receiver; void *super_class; } objc_super;

extern void objc_stub_set_lookup (void *fn);
extern long objc_msgSend (void);
extern long objc_msgSendSuper (void);
extern long objc_msgSend_stret (void);

static long nine (void *self, void *sel, long a1, long a2, long a3, long a4, long a5, long a6, long a7, long a8, long a9)
{
	return a1 + 10 * a2 + 100 * a3 + 1000 * a4 + 10000 * a5 + 100000 * a6 + 1000000 * a7 + 10000000 * a8 + 100000000 * a9;
}
static double mixed (void *self, void *sel, double d, long i, double e) { return d * i + e; }
static decimal20 dec (void *self, void *sel) { decimal20 r; memset (&r, 0, sizeof r); r.fields = 42; r.m[0] = 7; return r; }
static long decarg (void *self, void *sel, long a, decimal20 d, long b) { return a + d.fields + d.m[0] + b; }

static void *lookup (void *receiver, void *sel, int kind)
{
	if (kind & 1)
		receiver = ((objc_super *) receiver)->receiver;
	if (receiver != (void *) 0x1234)
		return 0;
	return sel;
}

int main (void)
{
	objc_stub_set_lookup ((void *) lookup);
	void *self = (void *) 0x1234;
	objc_super sup = { self, 0 };
	int failed = 0;
	long n = ((long (*) (void *, void *, long, long, long, long, long, long, long, long, long)) objc_msgSend) (self, (void *) nine, 1, 2, 3, 4, 5, 6, 7, 8, 9);
	failed += n != 987654321;
	double m = ((double (*) (void *, void *, double, long, double)) objc_msgSendSuper) (&sup, (void *) mixed, 1.5, 4, 0.25);
	failed += m != 6.25;
#if defined(__x86_64__)
	decimal20 d = ((decimal20 (*) (void *, void *)) objc_msgSend_stret) (self, (void *) dec);
#else
	decimal20 d = ((decimal20 (*) (void *, void *)) objc_msgSend) (self, (void *) dec);
#endif
	failed += d.fields != 42 || d.m[0] != 7;
	long a = ((long (*) (void *, void *, long, decimal20, long)) objc_msgSend) (self, (void *) decarg, 100, d, 1000);
	failed += a != 1149;
	printf ("message senders: %d of 4 checks hold\n", 4 - failed);
	return failed != 0;
}

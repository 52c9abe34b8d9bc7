/*
 * Stand-in for the Objective-C runtime's message senders (libobjc), for Linux on x86_64 and aarch64.
 * Each sender saves the argument registers, asks the managed runtime stand-in (objc_stub_lookup)
 * for the method of (receiver or objc_super, selector), restores the registers and jumps to it,
 * so the method sees the caller's arguments exactly as they were passed.
 * The managed side hands its lookup over through objc_stub_set_lookup.
 * kind: bit 0 = the receiver is an objc_super, bit 1 = a struct is returned through memory.
 */
	.data
	.balign 8
objc_stub_lookup_fn:
	.quad 0

	.text
#if defined(__x86_64__)
	.globl objc_stub_set_lookup
	.type objc_stub_set_lookup, @function
objc_stub_set_lookup:
	mov %rdi, objc_stub_lookup_fn(%rip)
	ret
#elif defined(__aarch64__)
	.globl objc_stub_set_lookup
	.type objc_stub_set_lookup, %function
objc_stub_set_lookup:
	adrp x9, objc_stub_lookup_fn
	str x0, [x9, #:lo12:objc_stub_lookup_fn]
	ret
#endif
#if defined(__x86_64__)

	/* lookup (receiver, selector, kind) with receiver in \recv and selector in \sel */
	.macro SENDER name, recv, sel, kind
	.globl \name
	.type \name, @function
\name:
	push %rbp
	mov %rsp, %rbp
	sub $176, %rsp
	mov %rdi, 0(%rsp)
	mov %rsi, 8(%rsp)
	mov %rdx, 16(%rsp)
	mov %rcx, 24(%rsp)
	mov %r8, 32(%rsp)
	mov %r9, 40(%rsp)
	movsd %xmm0, 48(%rsp)
	movsd %xmm1, 64(%rsp)
	movsd %xmm2, 80(%rsp)
	movsd %xmm3, 96(%rsp)
	movsd %xmm4, 112(%rsp)
	movsd %xmm5, 128(%rsp)
	movsd %xmm6, 144(%rsp)
	movsd %xmm7, 160(%rsp)
	mov \recv, %rax
	mov \sel, %r11
	mov %rax, %rdi
	mov %r11, %rsi
	mov $\kind, %edx
	call *objc_stub_lookup_fn(%rip)
	mov %rax, %r11
	mov 0(%rsp), %rdi
	mov 8(%rsp), %rsi
	mov 16(%rsp), %rdx
	mov 24(%rsp), %rcx
	mov 32(%rsp), %r8
	mov 40(%rsp), %r9
	movsd 48(%rsp), %xmm0
	movsd 64(%rsp), %xmm1
	movsd 80(%rsp), %xmm2
	movsd 96(%rsp), %xmm3
	movsd 112(%rsp), %xmm4
	movsd 128(%rsp), %xmm5
	movsd 144(%rsp), %xmm6
	movsd 160(%rsp), %xmm7
	leave
	jmp *%r11
	.size \name, .-\name
	.endm

	SENDER objc_msgSend, %rdi, %rsi, 0
	SENDER objc_msgSendSuper, %rdi, %rsi, 1
	SENDER objc_msgSend_stret, %rsi, %rdx, 2
	SENDER objc_msgSendSuper_stret, %rsi, %rdx, 3

#elif defined(__aarch64__)

	/* aarch64 returns large structs through x8 from the plain senders; the binding sends no _stret there. */
	.macro SENDER name, kind
	.globl \name
	.type \name, %function
\name:
	stp x29, x30, [sp, #-16]!
	mov x29, sp
	sub sp, sp, #208
	stp x0, x1, [sp, #0]
	stp x2, x3, [sp, #16]
	stp x4, x5, [sp, #32]
	stp x6, x7, [sp, #48]
	str x8, [sp, #64]
	stp q0, q1, [sp, #80]
	stp q2, q3, [sp, #112]
	stp q4, q5, [sp, #144]
	stp q6, q7, [sp, #176]
	mov x2, #\kind
	adrp x9, objc_stub_lookup_fn
	ldr x9, [x9, #:lo12:objc_stub_lookup_fn]
	blr x9
	mov x16, x0
	ldp x0, x1, [sp, #0]
	ldp x2, x3, [sp, #16]
	ldp x4, x5, [sp, #32]
	ldp x6, x7, [sp, #48]
	ldr x8, [sp, #64]
	ldp q0, q1, [sp, #80]
	ldp q2, q3, [sp, #112]
	ldp q4, q5, [sp, #144]
	ldp q6, q7, [sp, #176]
	mov sp, x29
	ldp x29, x30, [sp], #16
	br x16
	.size \name, .-\name
	.endm

	SENDER objc_msgSend, 0
	SENDER objc_msgSendSuper, 1

#else
#error "objc stand-in: unsupported architecture"
#endif

	.section .note.GNU-stack,"",@progbits

/*
 * Stand-in for the native library TallaNex.MeUpdate.Component_nat.dll, which can't be had here.
 * It exports the three entry points that NativeLoader declares and does nothing beyond answering:
 * l loads nothing, and k and j register nothing, so they answer false.
 * The README gives the command that builds it.
 */
#include <stdint.h>

/* The path arrives as a BSTR; it is not read. */
typedef const uint16_t *BSTR;

void l(BSTR path)
{
}

int32_t k(BSTR path, intptr_t baseAddress)
{
	return 0;
}

int32_t j(BSTR path, intptr_t baseAddress)
{
	return 0;
}

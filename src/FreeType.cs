/*
 * Two single-bit flags; [Flags] lets callers combine them with bitwise OR.
 */
namespace Velbevik.SdiExpress
{
		using System;

		[Flags]
		enum FreeType : uint
		{
				DECOMMIT = 0x4000,
				RELEASE = 0x8000
		}
}

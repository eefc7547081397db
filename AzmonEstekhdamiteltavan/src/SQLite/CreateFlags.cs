/*
 * Combinable flags; AllImplicit (0x3) equals ImplicitPK | ImplicitIndex, and AutoIncPK is
 * separate.
 */
using System;

namespace SQLite
{
	[System.FlagsAttribute]
	public enum CreateFlags
	{
		None = 0,
		ImplicitPK = 0x1,
		ImplicitIndex = 0x2,
		AllImplicit = 0x3,
		AutoIncPK = 0x4,
	}
}

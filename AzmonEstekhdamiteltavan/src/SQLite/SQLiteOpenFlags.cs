using System;

namespace SQLite
{
	/// <summary>
	/// Flags controlling how the connection should be opened.
	/// </summary>
	[Flags]
	public enum SQLiteOpenFlags
	{
		/// <summary>
		/// The database is opened in read-only mode. If the database does not already exist, an error is returned.
		/// </summary>
		ReadOnly = 1,
		/// <summary>
		/// The database is opened for reading and writing if possible, or reading only if the file is write protected by the operating system. In either case the database must already exist, otherwise an error is returned.
		/// </summary>
		ReadWrite = 2,
		/// <summary>
		/// The database is created if it does not already exist
		/// </summary>
		Create = 4,
		/// <summary>
		/// The new database connection will use the "multi-thread" threading mode.
		/// </summary>
		NoMutex = 0x8000,
		/// <summary>
		/// The new database connection will use the "serialized" threading mode.
		/// </summary>
		FullMutex = 0x10000,
		/// <summary>
		/// The database is opened shared cache enabled.
		/// </summary>
		SharedCache = 0x00020000,
		/// <summary>
		/// The database is opened shared cache disabled.
		/// </summary>
		PrivateCache = 0x00040000,

		/// <summary>
		/// File should be created with complete file protection
		/// </summary>
		ProtectionComplete = 0x00100000,

		/// <summary>
		/// File should be created with protection until first user authentication
		/// </summary>
		ProtectionCompleteUnlessOpen = 0x00200000,

		/// <summary>
		/// File should be created with until first user authentication
		/// </summary>
		ProtectionCompleteUntilFirstUserAuthentication = 0x00300000,

		/// <summary>
		/// File should be created with no particular protection
		/// </summary>
		ProtectionNone = 0x00400000
	}
}

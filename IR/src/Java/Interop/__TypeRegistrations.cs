/*
 * Registers Java package-to-type lookups with the runtime type manager; both arrays are empty, so
 * none are added.
 */
namespace Java.Interop {

	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{
					},
					new System.Converter <string, System.Type>[]{
					}
			);
		}
		static System.Type Lookup (string[] mappings, string javaType)
		{
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null)
				return null;
			return System.Type.GetType (t);
		}
	}
}

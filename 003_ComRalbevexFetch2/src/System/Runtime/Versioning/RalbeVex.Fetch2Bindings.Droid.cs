/*
 * Registers a lookup with the Java interop TypeManager that maps Java class names in the
 * com/ralbevex/fetch2 package to managed type names. It also declares a
 * SupportedOSPlatformAttribute whose uses are dropped at compile time. RegisterPackages hands the
 * package prefix and its converter to TypeManager. Each lookup builds the mapping table on first
 * use and resolves the match through LookupTypeMapping and Type.GetType.
 */
namespace System.Runtime.Versioning
{
	/// <summary>
	/// Uses of this attribute are omitted from compiled code unless the NEVER symbol is defined.
	/// </summary>
	[global::System.Diagnostics.Conditional ("NEVER")]
	[global::System.AttributeUsage (
		AttributeTargets.Assembly |
		AttributeTargets.Class |
		AttributeTargets.Constructor |
		AttributeTargets.Enum |
		AttributeTargets.Event |
		AttributeTargets.Field |
		AttributeTargets.Interface |
		AttributeTargets.Method |
		AttributeTargets.Module |
		AttributeTargets.Property |
		AttributeTargets.Struct,
		Inherited = false,
		AllowMultiple = true)]
	sealed class SupportedOSPlatformAttribute : global::System.Attribute {
		/// <summary>
		/// platformName is accepted but not stored.
		/// </summary>
		public SupportedOSPlatformAttribute (string platformName) {}
	}
}
namespace Java.Interop {
	class __TypeRegistrations {
		
		/// <summary>
		/// Stays null until the first lookup, then holds "javaName:ManagedName" pairs.
		/// </summary>
		static  string[] package_com_ralbevex_fetch2_mappings;
		
		public static  void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (new []{"com/ralbevex/fetch2"}, new System.Converter<string, global::System.Type>[]{lookup_com_ralbevex_fetch2_package});
		}
		
		static  global::System.Type Lookup (string[] mappings, string javaType)
		{
			string stringOfType = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			// An unmapped Java name yields null instead of an exception.
			if (stringOfType == null) {
				return null;
			}
			return global::System.Type.GetType (stringOfType);
		}
		
		static  global::System.Type lookup_com_ralbevex_fetch2_package (string klass)
		{
			if (package_com_ralbevex_fetch2_mappings == null) {
				package_com_ralbevex_fetch2_mappings = new string[]{
					/* com/ralbevex/fetch2/Fetch$DefaultImpls */ "com/ralbevex/fetch2/Fetch$DefaultImpls:Com.Ralbevex.Fetch2.FetchDefaultImpls",
					/* com/ralbevex/fetch2/Fetch$Impl */ "com/ralbevex/fetch2/Fetch$Impl:Com.Ralbevex.Fetch2.FetchImpl"
				};
			}
			return Lookup (package_com_ralbevex_fetch2_mappings, klass);
		}
		
		public __TypeRegistrations () {}
	}
}

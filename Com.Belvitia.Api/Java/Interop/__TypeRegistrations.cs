/*
 * Registers a lookup that turns Java class names in the com/belvitia/api package into .NET types,
 * building its mapping table on first use and loading the mapped name through Type.GetType.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;

[global::System.AttributeUsage (global::System.AttributeTargets.Assembly)]
internal class LinkerSafeAttribute : global::System.Attribute {
	public LinkerSafeAttribute ()
	{
	}
}

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string[]{"com/belvitia/api"},
				new Converter<string, Type>[]{lookup_com_belvitia_api_package});
		}
		static string [] package_com_belvitia_api_mappings;
		[UnconditionalSuppressMessage ("Trimming", "IL2057")]
		static Type Lookup (string [] mappings, string javaType) {
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// An unmapped Java class yields null instead of an exception.
			if (type == null) {
				return null;
			}
			return Type.GetType (type);
		}
		static Type lookup_com_belvitia_api_package (string klass)
		{
			// The table is built once, then reused by later lookups.
			if (package_com_belvitia_api_mappings == null)
				package_com_belvitia_api_mappings = new string[]{
			"com/belvitia/api/Card:Com.Belvitia.Api.CardPaymentMethod"
			};
			// For example, com/belvitia/api/Card resolves to Com.Belvitia.Api.CardPaymentMethod.
			return Lookup (package_com_belvitia_api_mappings, klass);
		}
	}
}

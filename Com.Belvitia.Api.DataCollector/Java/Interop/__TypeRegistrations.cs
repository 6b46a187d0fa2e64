/*
 * Resolves Java class names in one package to managed types for the runtime type manager.
 * RegisterPackages registers the package lookup, and that lookup builds its name table on first
 * use. Each "java/name:Managed.Name" entry is resolved through Type.GetType, and null is returned
 * when nothing matches.
 */
using System;

namespace Java.Interop {
	class __TypeRegistrations {
		static string[]? package_com_belvitia_api_mappings;
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new[]{"com/belvitia/api"},
					new[]{
						(System.Converter<string, Type?>) lookup_com_belvitia_api_package,
					}
			);
		}

		[System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2057")]
		private static Type? Lookup (string[] mappings, string javaType) {
			var type = TypeManager.LookupTypeMapping(mappings, javaType);
			return type == null ? null : Type.GetType (type);
		}

		static Type? lookup_com_belvitia_api_package (string klass)
		{
			if (package_com_belvitia_api_mappings == null)
				package_com_belvitia_api_mappings = new string[]{ "com/belvitia/api/DataCollector:Com.Belvitia.Api.DataCollectorClass", };
			return Lookup (package_com_belvitia_api_mappings, klass);
		}
	}
}

/*
 * Detects Nullable<T> types and unwraps them to their underlying type, e.g. int? gives int; other
 * types are returned unchanged.
 */
using System;

namespace NorriVan.Core.Extensions {
    public static class TypeExtensions {
        public static bool IsNullable(this Type type) {
            return type.IsGenericType &&
                   type.GetGenericTypeDefinition() == typeof (Nullable<>);
        }

        public static Type GetGenericType(this Type type) {
            if(!type.IsNullable()) {
                return type;
            }
            return type.GetGenericArguments()[0];
        }

    }
}

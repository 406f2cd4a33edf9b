/*
 * Argument guards that throw instead of returning, for any object and for null or empty strings
 * and collections. Each one-argument overload passes a null name to its named twin, which falls
 * back to "object", "string" or "collection".
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace NorriVan.Core.Extensions {
    public static class AssertExtensions {
        /// <summary>
        /// Checks the arguments in order and throws at the first null. Its exception carries the
        /// default name "object" because no names are passed.
        /// </summary>
        public static void ThrowOnFirstNull(params object[] objects){
            Array.ForEach(objects, ThrowIfNull);
        }

        public static void ThrowIfNull(this object @object) {
            @object.ThrowIfNull(null);
        }

        public static void ThrowIfNull(this object @object, string variableName) {
            if (@object == null) {
                throw new ArgumentNullException(variableName??"object");
            }
        }

        public static void ThrowIfNullOrEmpty(this string value) {
            value.ThrowIfNullOrEmpty(null);
        }

        public static void ThrowIfNullOrEmpty(this string value, string variableName) {
            // An empty string also raises ArgumentNullException, not ArgumentException, unlike the
            // collection checks below.
            if (string.IsNullOrEmpty(value)) {
                throw new ArgumentNullException(variableName ?? "string");
            }
        }

        public static void ThrowIfNullOrEmpty(this ICollection collection) {
            collection.ThrowIfNullOrEmpty(null);
        }

        public static void ThrowIfNullOrEmpty(this ICollection collection, string variableName) {
            var varName = variableName ?? "collection";
            if (collection == null) {
                throw new ArgumentNullException(varName);
            }
            // Null and empty are told apart here: null gives ArgumentNullException, and a zero
            // Count gives ArgumentException with a message such as "items is empty".
            if (collection.Count == 0) {
                throw new ArgumentException(varName + " is empty");
            }
        }

        public static void ThrowIfNullOrEmpty<T>(this ICollection<T> collection) {
            collection.ThrowIfNullOrEmpty(null);
        }

        public static void ThrowIfNullOrEmpty<T>(this ICollection<T> collection, string variableName) {
            var varName = variableName ?? "collection";
            if (collection == null) {
                throw new ArgumentNullException(varName);
            }
            if (collection.Count == 0) {
                throw new ArgumentException(varName + " is empty");
            }
        }
    }
}

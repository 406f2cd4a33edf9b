/*
 * Dictionary and array helpers, including a plain key=value text format that SaveToFile writes and
 * LoadFromFile reads back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NorriVan.Core.Extensions {
    public static class IDictionaryExtensions {
        public static TValue TryGetValue<TKey, TValue>(this IDictionary<TKey, TValue> map, TKey key) {
            TValue value;
            // The bool result is ignored, so a missing key returns default(TValue), e.g. null or
            // 0, just like a stored default value.
            map.TryGetValue(key, out value);
            return value;
        }

        public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T> source) where T : class {
            return source.Where(x => x != null);
        }

        public static T[] ForEach<T>(this T[] source, Action<T> action) {
            if (action == null)
                throw new ArgumentNullException("action");
            Array.ForEach(source, item => action(item));
            return source;
        }

        public static T[] ForEach<T>(this T[] source, Action<T, int> action) {
            if (action == null)
                throw new ArgumentNullException("action");
            var index = 0;
            foreach(var item in source) {
                action(item, index);
                index++;
            }
            return source;
        }

        public static void SaveToFile(this IDictionary<string, object> dictionary, string fileName) {
            // Each value is written through string.Format, so a null value leaves empty text after
            // the '='.
            File.WriteAllLines(fileName, dictionary.Select(pair => string.Format("{0}={1}", pair.Key, pair.Value)));
        }

        public static void LoadFromFile(this IDictionary<string, object> dictionary, string fileName) {
            using (var stream = File.OpenRead(fileName)) {
                using (var sr = new StreamReader(stream)) {
                    while(!sr.EndOfStream){
                        var line = sr.ReadLine();
                        // Splitting at the first '=' lets values contain '='. Lines without one,
                        // or starting with one, are skipped.
                        var separator = line.IndexOf('=');
                        if (separator > 0) {
                            // Values come back as strings whatever type was saved. Add throws on a
                            // key already present, whether it came from the file or was there
                            // before loading.
                            dictionary.Add(line.Substring(0, separator), line.Substring(separator+1));
                        }
                    }
                }
            }
        }
    }
}

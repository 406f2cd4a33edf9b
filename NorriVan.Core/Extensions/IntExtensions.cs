/*
 * Integer helpers for byte-size conversion, and for repeating an action or producing values a
 * given number of times, either synchronously or through delegate BeginInvoke.
 */
using System;
using System.Collections.Generic;

namespace NorriVan.Core.Extensions {
    public static class IntExtensions {
        public static int AsKilobytes(this int size) {
            // Integer division truncates, e.g. 1536 gives 1 and 1023 gives 0.
            return size / 1024;
        }

        public static int AsMegabytes(this int size) {
            return size / 1048576;
        }

        /// <summary>
        /// A zero or negative count yields nothing.
        /// </summary>
        public static IEnumerable<int> Times(this int times) {
            for(var i = 0; i < times; i++){
                yield return i;
            }
        }

        public static void Times(this int times, Action<int> actionFn) {
            for (var i = 0; i < times; i++) {
                actionFn(i);
            }
        }

        public static void Times(this int times, Action actionFn) {
            for (var i = 0; i < times; i++) {
                actionFn();
            }
        }

        public static List<IAsyncResult> TimesAsync(this int times, Action<int> actionFn) {
            // The capacity argument makes a negative count throw ArgumentOutOfRangeException here,
            // whereas Times simply runs nothing. Each call starts asynchronously, and the caller
            // must pass the returned results to actionFn's EndInvoke to wait for them and see
            // their exceptions.
            var result = new List<IAsyncResult>(times);
            for (var i = 0; i < times; i++) {
                result.Add(actionFn.BeginInvoke(i, null, null));
            }
            return result;
        }

        public static List<IAsyncResult> TimesAsync(this int times, Action actionFn) {
            var result = new List<IAsyncResult>(times);
            for (var i = 0; i < times; i++) {
                result.Add(actionFn.BeginInvoke(null, null));
            }
            return result;
        }

        public static List<T> Times<T>(this int times, Func<T> actionFn) {
            // Results keep call order, one per call.
            var result = new List<T>();
            for (var i = 0; i < times; i++) {
                result.Add(actionFn());
            }
            return result;
        }

        public static List<T> Times<T>(this int times, Func<int, T> actionFn) {
            var result = new List<T>();
            for (var i = 0; i < times; i++) {
                result.Add(actionFn(i));
            }
            return result;
        }
    }
}

/*
 * Sequence helpers: eager ForEach overloads that return their source, wrapping and appending
 * single items, a lazy Cartesian product, and combinations with repetition of sizes one to five.
 * CartesianProduct builds on Append and EnumerableFrom, and Combine picks one of the SubCombine
 * iterators by size.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorriVan.Core.Extensions {
    public static class IEnumerableExtensions {
        public static IList<T> Swap<T>(this IList<T> list, int indexA, int indexB){
            var tmp = list[indexA];
            list[indexA] = list[indexB];
            list[indexB] = tmp;
            return list;
        }

        public static IEnumerable<T> ForEach<T>(this IEnumerable<T> source, Action<T> action) {
            if (action == null)
                throw new ArgumentNullException("action");
            // Runs at once, unlike LINQ operators. The returned source is the same object, so
            // enumerating it again enumerates the source again.
            foreach(var item in source) {
                action(item);
            }
            return source;
        }

        public static IEnumerable<T> ForEach<T>(this IEnumerable<T> source, Action<T,int> action) {
            if (action == null)
                throw new ArgumentNullException("action");
            // Starts at -1 because the index is incremented before each call, so the first item
            // gets 0.
            var index = -1;
            foreach (var item in source) {
                action(item, ++index);
            }
            return source;
        }

        public static IEnumerable<T> EnumerableFrom<T>(T item) {
            return new[] { item };
        }

        public static IEnumerable<T> Append<T>(this IEnumerable<T> that, T item) {
            return that.Concat(EnumerableFrom(item));
        }

        public static IEnumerable<IEnumerable<T>> CartesianProduct<T>(this IEnumerable<IEnumerable<T>> inputs){
            // The seed is one empty product, and each input extends every product so far with each
            // of its items, e.g. {{1,2},{3}} gives {1,3} and {2,3}. No inputs give one empty
            // product, and an empty input gives none.
            return inputs.Aggregate(
                EnumerableFrom(Enumerable.Empty<T>()),
                (soFar, input) => soFar.SelectMany(prevProductItem => input, (prevProductItem, item) => prevProductItem.Append(item))
            );
        }

        private static IEnumerable<IEnumerable<T>> SubCombine1<T>(IEnumerable<T> elements) {
            foreach (var i1 in elements) {
                yield return new[] { i1 };
            }
        }

        private static IEnumerable<IEnumerable<T>> SubCombine2<T>(IEnumerable<T> elements) {
            var s1 = 0;
            foreach (var i1 in elements) {
                // Skipping s1 items starts i2 at i1's own position, so pairs come with repetition
                // in index order: {a,b,c} gives aa, ab, ac, bb, bc, cc.
                foreach (var i2 in elements.Skip(s1)) {
                    yield return new[] { i1, i2 };
                }
                s1++;
            }
        }

        private static IEnumerable<IEnumerable<T>> SubCombine3<T>(IEnumerable<T> elements) {
            var s1 = 0;
            foreach (var i1 in elements) {
                var s2 = 0;
                foreach (var i2 in elements.Skip(s1)) {
                    // Each inner loop starts at the position of the element picked just outside
                    // it, which keeps indices nondecreasing. The four- and five-element versions
                    // repeat the same rule.
                    foreach (var i3 in elements.Skip(s2 + s1)) {
                        yield return new[] { i1, i2, i3 };
                    }
                    s2++;
                }
                s1++;
            }
        }

        private static IEnumerable<IEnumerable<T>> SubCombine4<T>(IEnumerable<T> elements) {
            var s1 = 0;
            foreach (var i1 in elements) {
                var s2 = 0;
                foreach (var i2 in elements.Skip(s1)) {
                    var s3 = 0;
                    foreach (var i3 in elements.Skip(s2 + s1)) {
                        foreach (var i4 in elements.Skip(s3 + s2 + s1)) {
                            yield return new[] { i1, i2, i3, i4 };
                        }
                        s3++;
                    }
                    s2++;
                }
                s1++;
            }
        }

        private static IEnumerable<IEnumerable<T>> SubCombine5<T>(IEnumerable<T> elements) {
            var s1 = 0;
            foreach (var i1 in elements) {
                var s2 = 0;
                foreach (var i2 in elements.Skip(s1)) {
                    var s3 = 0;
                    foreach (var i3 in elements.Skip(s2 + s1)) {
                        var s4 = 0;
                        foreach (var i4 in elements.Skip(s3 + s2 + s1)) {
                            foreach (var i5 in elements.Skip(s4 + s3 + s2 + s1)) {
                                yield return new[] {i1, i2, i3, i4, i5};
                            }
                            s4++;
                        }
                        s3++;
                    }
                    s2++;
                }
                s1++;
            }
        }

        /// <summary>
        /// Yields C(n+k-1, k) tuples for n elements and enumerates elements many times, so the
        /// source should give the same items on every pass. Any k outside 1 to 5 throws here at
        /// call time, because this method is not itself an iterator; the tuples are produced
        /// lazily.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> Combine<T>(this IEnumerable<T> elements, int k) {
            switch (k) {
            case 1:
                return SubCombine1(elements);
            case 2:
                return SubCombine2(elements);
            case 3:
                return SubCombine3(elements);
            case 4:
                return SubCombine4(elements);
            case 5:
                return SubCombine5(elements);
            default:
                throw new NotSupportedException();
            }
        }
    }
}

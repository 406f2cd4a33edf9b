/*
 * String helpers: turning a route-like pattern into an anchored Regex, and an e-mail format check.
 */
#region

using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

#endregion

namespace NorriVan.Core.Extensions {
    public static class StringExtensions {
        public static Regex ToRegularExpression(this string expression) {
            expression.ThrowIfNullOrEmpty();

            var builder = new StringBuilder();
            builder.Append('^');
            var index = 0;
            // Odd segments between colons become named word groups and the others are inserted
            // unescaped; afterwards '*' becomes \S+. For example, "users/:id:/edit" gives
            // ^users/(?<id>\w+)/edit$.
            foreach (var item in expression.Split(':')) {
                if ((index%2) == 1) {
                    builder.AppendFormat(@"(?<{0}>\w+)", item);
                }
                else {
                    builder.Append(item);
                }
                index++;
            }
            builder.Replace("*", @"\S+");
            builder.Append('$');
            return new Regex(builder.ToString());
        }

        public static bool IsValidEmail(this string inputEmail){
            // Null is matched as an empty string, so it returns false.
            inputEmail = inputEmail ?? string.Empty;
            var re = new Regex("^([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}" + @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" + @"." + ")+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$");
            return re.IsMatch(inputEmail);
        }
    }
}

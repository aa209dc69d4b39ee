/*
 * Static helpers that turn loosely typed values, such as database fields, into decimal, int or
 * string with zero or empty fallbacks, check and upper-case GUID text, deduplicate string lists,
 * build random codes and add or strip suffixes. None keep state; ReadyGuid builds on IsGuid and
 * CStr2, and AppendBackslash on AppendIfNeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace AllShared
{
    public class StringUtilities
    {
        // Constants
        public const string FormatDateTimeSql2 = "yyyy-MM-dd HH:mm:ss.fff";
        public const string FormatDateTimeStamp = "yyyy_MM_dd__HH_mm_ss_ffff";
        public const string FormatDate = "yyyy-MM-dd";
        /// <summary>
        /// Values under one show no leading zero, so 0.5 formats as ".50"; separators follow the
        /// formatting culture.
        /// </summary>
        public const string FormatMoney = "#,###.00";

        // Functions
        // Will remove duplicate strings (case insensitive)
        public static List<string> UniqueItems(IEnumerable<string> vItems, bool vExcludeSubstrings = false)
        {
            // Keeps the first occurrence of each value, compared trimmed and lower-cased, and
            // stores it trimmed: [" Abc", "abc ", "x"] becomes ["Abc", "x"].
            var uItems = new List<string>();

            foreach (var pItem in vItems)
            {
                if (!uItems.Where(pFoundItem => pFoundItem.Trim().ToLower() == pItem.Trim().ToLower()).Any())
                {
                    uItems.Add(pItem.Trim());
                }
            }

            if (!vExcludeSubstrings)
            {
                return uItems;
            }

            // Drops any item contained in another, different item, ignoring case: ["Abc", "ab",
            // "x"] keeps "Abc" and "x"; the inequality test stops an item from excluding itself.
            var rItems = new List<string>();

            foreach (var pItem in uItems)
            {
                if (!uItems.Where(pFoundItem => pFoundItem.ToLower().Contains(pItem.ToLower()) && pFoundItem.ToLower() != pItem.ToLower()).Any())
                {
                    rItems.Add(pItem);
                }
            }

            return rItems;
        }
        /// <summary>
        /// Null and DBNull give 0; boolean text, including a bool's "True" or "False", gives 1 or
        /// 0; other text is parsed with the current culture, and failure gives 0.
        /// </summary>
        public static decimal CDec2(object? vObject)
        {
            if (vObject == null)
            {
                return 0;
            }

            if (vObject == DBNull.Value)
            {
                return 0;
            }

            if (bool.TryParse(vObject.ToString(), out bool vBool))
            {
                return vBool ? 1 : 0;
            }

            if (decimal.TryParse(vObject.ToString(), out decimal vDecimal))
            {
                return vDecimal;
            }

            return 0;
        }
        /// <summary>
        /// Same checks as CDec2 but parsing as int, so "12.5" is not rounded: it fails to parse and
        /// returns 0.
        /// </summary>
        public static int CInt2(object? vObject)
        {
            if (vObject == null)
            {
                return 0;
            }

            if (vObject == DBNull.Value)
            {
                return 0;
            }

            if (bool.TryParse(vObject.ToString(), out bool vBool))
            {
                return vBool ? 1 : 0;
            }

            if (int.TryParse(vObject.ToString(), out int vInt))
            {
                return vInt;
            }

            return 0;
        }
        public static string GetRandomString(int length, string valid = "ABCDEFGHIJKLMNOPQRSTUVWXYZ1234567890")
        {
            // Each output character consumes four random bytes read as an unsigned 32-bit number,
            // reduced modulo the alphabet length; with the default 36 characters, a value of 40
            // picks index 4, 'E'.
            byte[] random = new byte[4 * length];

            using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
            {
                generator.GetBytes(random);
            }

            StringBuilder output = new StringBuilder(length);
            for (int i = 0; i < length; i++)
            {
                long index = BitConverter.ToUInt32(random, i * 4) % valid.Length;
                output.Append(valid[(int)index]);
            }

            return output.ToString();
        }
        public static string DateTimeStamp()
        {
            // Local time, with underscores in place of spaces and colons.
            return DateTime.Now.ToString(StringUtilities.FormatDateTimeStamp);
        }

        // String
        public static string CStr2(Guid vGuid)
        {
            return vGuid.ToString();
        }
        public static string CStr2(DBNull i) => "";
        public static string CStr2(object? vObj)
        {
            if (vObj == null)
            {
                return "";
            }

            return vObj.ToString();
        }

        // IsGuid
        public static bool IsGuid(string? vStr)
        {
            // The whole string must be 32 hex digits in 8-4-4-4-12 groups, in any case, with each
            // brace and each hyphen optional on its own; null fails.
            return Regex.IsMatch(vStr ?? "", @"\A\{?[A-F0-9]{8}(?:-?[A-F0-9]{4}){3}-?[A-F0-9]{12}\}?\z", RegexOptions.IgnoreCase);
        }
        public static bool IsGuid(Guid i) => true;
        public static bool IsGuid(DBNull i) => false;

        // ReadyGuid
        public static string ReadyGuid(DBNull i) => "";
        /// <summary>
        /// Valid text is upper-cased as given, braces or missing hyphens kept; invalid text gives
        /// "".
        /// </summary>
        public static string ReadyGuid(string vValue)
        {
            if (IsGuid(vValue))
            {
                return CStr2(vValue).ToUpper();
            }

            return "";
        }
        public static string ReadyGuid(Guid vGuid)
        {
            return vGuid.ToString().ToUpper();
        }
        /// <summary>
        /// Non-Guid values are upper-cased without the IsGuid check, so a string passed as object
        /// is not validated.
        /// </summary>
        public static string ReadyGuid(object? vObj)
        {
            if (vObj is Guid vGuid)
            {
                return vGuid.ToString().ToUpper();
            }

            return CStr2(vObj).ToUpper();
        }

        // Append
        public static string AppendIfNeeded(string? vText, string vStringToAppend)
        {
            // Blank or null text yields just the suffix; the end test ignores case, so text
            // already ending with the suffix is returned unchanged.
            if (string.IsNullOrWhiteSpace(vText))
            {
                return vStringToAppend;
            }

            if (vText.ToLower().EndsWith(vStringToAppend.ToLower()))
            {
                return vText;
            }

            return vText + vStringToAppend;
        }
        public static string AppendBackslash(string? vText)
        {
            return AppendIfNeeded(vText, @"\");
        }

        // Trim
        public static string TrimTrailing(string? vText, string? vTrailing)
        {
            // An empty suffix returns the text (null as ""); otherwise only one case-sensitive
            // occurrence is cut, so "a//" with "/" gives "a/".
            if (string.IsNullOrEmpty(vTrailing))
            {
                return CStr2(vText);
            }

            if (vText == null)
            {
                return "";
            }

            if (vText.EndsWith(vTrailing))
            {
                return vText[..^vTrailing.Length];
            }

            return vText;
        }
    }
}

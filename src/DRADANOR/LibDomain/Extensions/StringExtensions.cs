using DRADANOR.LibDomain.Utils;
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace DRADANOR.LibDomain.Extensions
{
    /// <summary>
    /// Text helpers: emptiness, comparisons ignoring case and accents, conversions, adjustments
    /// and item lists of the form "title=value1,value2;title2=value3".
    /// </summary>
    public static class StringExtensions
    {
        #region Empty

        public static bool IsEmpty(this string value) => string.IsNullOrWhiteSpace(value);

        public static bool NotEmpty(this string value) => !value.IsEmpty();

        public static bool IsEmpty<T>(this T[] value) => value == null || value.Length == 0;

        public static bool NotEmpty<T>(this T[] value) => !value.IsEmpty();

        #endregion

        #region Compare

        /// <summary>
        /// True when the text contains the expression, ignoring case and accents; false for null.
        /// </summary>
        public static bool IsContainsAct(this string value, string expr)
        {
            if (value == null || expr == null) return false;
            return value.RemoveAccents().Contains(expr.RemoveAccents(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True when both texts are equal, ignoring case and accents; false for null.
        /// </summary>
        public static bool IsEqualsAct(this string value, string other)
        {
            if (value == null || other == null) return false;
            return string.Equals(value.RemoveAccents(), other.RemoveAccents(), StringComparison.OrdinalIgnoreCase);
        }

        private static string RemoveAccents(this string value)
        {
            var chars = value.Normalize(NormalizationForm.FormD)
                .Where(x => CharUnicodeInfo.GetUnicodeCategory(x) != UnicodeCategory.NonSpacingMark);
            return new string(chars.ToArray()).Normalize(NormalizationForm.FormC);
        }

        #endregion

        #region Convert

        public static string ToStr(this object value) => value?.ToString();

        /// <summary>
        /// Zero when the text is not a whole number.
        /// </summary>
        public static long ToLong(this string value) => long.TryParse(value, out var result) ? result : 0;

        public static string SoDigitos(this string value) => value == null ? null : new string(value.Where(char.IsDigit).ToArray());

        public static string[] GetPartes(this string value, string separator) => value.Split(separator);

        /// <summary>
        /// The item at the index, or null past the end.
        /// </summary>
        public static T GetItem<T>(this T[] array, int index) => array != null && index < array.Length ? array[index] : default;

        public static string GetMd5(this string value)
        {
            if (value == null) return null;
            return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(value)));
        }

        public static string Base64Decode(this string value) => Encoding.UTF8.GetString(Convert.FromBase64String(value));

        #endregion

        #region Ajust

        /// <summary>
        /// Upper case without accents, keeping letters, digits and single spaces.
        /// </summary>
        public static string AjustAlfa(this string value)
        {
            var chars = value.RemoveAccents().Where(x => char.IsLetterOrDigit(x) || x == ' ').ToArray();
            return Regex.Replace(new string(chars), " +", " ").Trim().ToUpperInvariant();
        }

        /// <summary>
        /// Single spaces and each word starting in upper case.
        /// </summary>
        public static string AjustWord(this string value) => Regex.Replace(value, "\\s+", " ").Trim().PriMaiuscula();

        public static string AjustCep(this string value) => value.SoDigitos();

        /// <summary>
        /// Each word starts in upper case and goes on in lower case, e.g. "ana SILVA" gives
        /// "Ana Silva".
        /// </summary>
        public static string PriMaiuscula(this string value)
        {
            return string.Join(" ", value.Split(' ').Select(x => x.Length == 0 ? x : char.ToUpper(x[0]) + x[1..].ToLower()));
        }

        /// <summary>
        /// Throws when the text is not an e-mail address of the form name@domain.tld.
        /// </summary>
        public static bool IsEmailValidNew(this string value)
        {
            var isValid = value != null && Regex.IsMatch(value, "^[^@\\s]+@[^@\\s]+\\.[^@\\s]+$");
            CheckUtil.That(!isValid, "email", "email invalid");
            return isValid;
        }

        #endregion

        #region Items

        /// <summary>
        /// The value of the item with that title, or null when the text has none.
        /// </summary>
        public static string GetItem(this string text, string title)
        {
            var item = text?.Split(';').FirstOrDefault(x => x.StartsWith(title + "="));
            return item?[(title.Length + 1)..];
        }

        /// <summary>
        /// Writes the item with that title: allField replaces its whole value, otherwise the value
        /// is added to it. An item not yet in the text is appended.
        /// </summary>
        public static string PutItem(this string text, string title, string value, bool allField)
        {
            var items = text.IsEmpty() ? new string[0] : text.Split(';');
            var index = Array.FindIndex(items, x => x.StartsWith(title + "="));
            if (index < 0) items = items.Append(title + "=" + value).ToArray();
            else
            {
                var current = items[index][(title.Length + 1)..];
                if (!allField) value.AddStringItem(ref current);
                items[index] = title + "=" + (allField ? value : current);
            }
            return string.Join(";", items);
        }

        /// <summary>
        /// Adds the value to the separated list in target, unless it is empty or already there.
        /// </summary>
        public static void AddStringItem(this string value, ref string target, string separator = ",")
        {
            if (value.IsEmpty()) return;
            if (target.IsEmpty()) target = value;
            else if (!target.Split(separator).Contains(value)) target = target + separator + value;
        }

        #endregion
    }
}

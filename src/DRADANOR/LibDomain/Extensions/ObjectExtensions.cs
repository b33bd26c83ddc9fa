using DRADANOR.LibDomain.Attributes;
using DRADANOR.LibDomain.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace DRADANOR.LibDomain.Extensions
{
    /// <summary>
    /// Helpers on any value: defaults, enums, lists, properties by name or attribute, JSON and
    /// mapping between shapes with the same property names.
    /// </summary>
    public static class ObjectExtensions
    {
        #region Value

        public static bool NotDefault<T>(this T value) => !EqualityComparer<T>.Default.Equals(value, default);

        public static bool IsNull(this object value) => value == null;

        public static bool In<T>(this T value, params T[] values) => values.Contains(value);

        /// <summary>
        /// The enum member named by the text, ignoring case; default(T) when it names none.
        /// </summary>
        public static T ToValueType<T>(this string value)
        {
            var name = typeof(T).IsEnum ? Enum.GetNames(typeof(T)).FirstOrDefault(x => x.Equals(value, StringComparison.OrdinalIgnoreCase)) : null;
            return name != null ? (T)Enum.Parse(typeof(T), name) : default;
        }

        /// <summary>
        /// The [DefaultValue] of an enum member, or null when it has none.
        /// </summary>
        public static object GetDefaultValue<T>(this T value)
        {
            var field = value?.GetType().GetField(value.ToString());
            return field?.GetCustomAttribute<DefaultValueAttribute>()?.Value;
        }

        /// <summary>
        /// Calls the setter only with a value that is not empty, so an update keeps what it does
        /// not carry.
        /// </summary>
        public static void SetObjectValue<TTarget, TValue>(this TTarget target, TValue value, Action<TTarget, TValue> setter)
        {
            var isEmpty = value is string text ? text.IsEmpty() : !value.NotDefault();
            if (!isEmpty) setter(target, value);
        }

        #endregion

        #region Enum

        public static bool IsEmptyEnum<T>(this IEnumerable<T> list) => list == null || !list.Any();

        public static void ForEachEnum<T>(this IEnumerable<T> list, Action<T> action)
        {
            foreach (var item in list) action(item);
        }

        public static TResult[] ConvertToArray<T, TResult>(this IEnumerable<T> list, Func<T, TResult> func) => list.Select(func).ToArray();

        #endregion

        #region Property

        public static object GetValueProp(this object obj, string name) => obj.GetType().GetProperty(name).GetValue(obj);

        public static void SetValueProp(this object obj, string name, object value) => obj.GetType().GetProperty(name).SetValue(obj, value);

        /// <summary>
        /// The value, as text, of the first property marked with the attribute.
        /// </summary>
        public static string GetValuePropStr<TAttribute>(this object obj) where TAttribute : Attribute
        {
            var prop = obj.GetType().GetProperties().FirstOrDefault(x => x.IsDefined(typeof(TAttribute)));
            return prop?.GetValue(obj).ToStr();
        }

        public static string GetCollectionName(this object obj) => obj.GetType().GetCustomAttribute<CollectionNameAttribute>()?.Name;

        public static string GetFullName(this object obj) => obj.GetType().FullName;

        /// <summary>
        /// The key values of the record joined by "#", which identify it.
        /// </summary>
        public static string GetValidStr(this object obj) => string.Join("#", ValueUtil.GetValuesKey(obj));

        #endregion

        #region Json

        /// <summary>
        /// The object as JSON, by its runtime type. When it cannot be written the result is null,
        /// and propertyLogError traces the error.
        /// </summary>
        public static string GetJson(this object obj, bool propertyLogError = true)
        {
            try
            {
                return JsonSerializer.Serialize(obj, obj?.GetType() ?? typeof(object));
            }
            catch (Exception ex) when (ex is JsonException || ex is NotSupportedException)
            {
                if (propertyLogError) Trace.TraceError(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// A new T filled from the source's properties of the same names, nested lists included.
        /// </summary>
        public static T Mapper<T>(this object source)
        {
            return JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(source, source.GetType()));
        }

        #endregion
    }
}

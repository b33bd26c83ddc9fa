using DRADANOR.LibDomain.Extensions;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace DRADANOR.LibDomain.Utils
{
    /// <summary>
    /// Reads values of an object's properties by their attributes.
    /// </summary>
    public static class ValueUtil
    {
        /// <summary>
        /// Values of the properties marked [Key], in declaration order.
        /// </summary>
        public static string[] GetValuesKey(object obj)
        {
            return obj.GetType().GetProperties()
                .Where(x => x.IsDefined(typeof(KeyAttribute)))
                .OrderBy(x => x.MetadataToken)
                .Select(x => x.GetValue(obj).ToStr())
                .ToArray();
        }
    }
}

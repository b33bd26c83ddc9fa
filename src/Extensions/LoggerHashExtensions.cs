/*
 * Writes a configured value into one text property of a log entity. SetValueHash picks the
 * property named by the configuration part and reads its text by reflection. It then either
 * records the value under the configuration title or appends the title to a ';'-separated list,
 * and writes the result back.
 */
using DRADANOR.LibDomain.Attributes;
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.Extensions
{
    public static class LoggerHashExtensions
    {
        public static void SetValueHash(this ILoggerEnt.Root loggerEnt, LoggerConfAttribute loggerConf, object value)
        {
            // nameof yields the property name, such as "Code" or "Detail", which GetValueProp and
            // SetValueProp use to reach the property.
            var loggerPart = loggerConf.Part.IsCode() ? nameof(loggerEnt.Code)
                : loggerConf.Part.IsDetail() ? nameof(loggerEnt.Detail)
                : loggerConf.Part.IsOption() ? nameof(loggerEnt.Option)
                : loggerConf.Part.IsMessage() ? nameof(loggerEnt.Message)
                : null;
            if (loggerPart == null) return;

            var partValue = loggerEnt.GetValueProp(loggerPart).ToStr();
            string valueStr = string.Empty;
            if (loggerConf.Hash.IsIdValue())
                valueStr = loggerConf.SetDetailHash(partValue, value.ToStr());
            else if (loggerConf.Hash.IsValue())
                valueStr = loggerConf.SetOptionHash(partValue);
            // An empty result, including the case where the Hash setting matches neither branch,
            // leaves the property unchanged.
            if (valueStr.IsEmpty()) return;

            loggerEnt.SetValueProp(loggerPart, valueStr);
        }

        private static string SetDetailHash(this LoggerConfAttribute loggerConf, string fieldValues, string valueStr)
        {
            string item = loggerConf.Title;
            string value = fieldValues?.GetItem(item);
            valueStr.AddStringItem(ref value);
            // When the incoming value is empty, the original field text is returned untouched.
            if (valueStr.NotEmpty()) fieldValues = fieldValues.PutItem(item, value, allField:true);
            return fieldValues;
        }

        private static string SetOptionHash(this LoggerConfAttribute loggerConf, string fieldValues)
        {
            string value = loggerConf.Title;
            value.AddStringItem(ref fieldValues, ";");
            return fieldValues;
        }
    }
}

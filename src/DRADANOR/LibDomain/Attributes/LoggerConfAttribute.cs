using System;

namespace DRADANOR.LibDomain.Attributes
{
    /// <summary>
    /// Tells which field of a log entry receives a value (Part), how the value is written there
    /// (Hash) and under which item title.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class, AllowMultiple = true)]
    public class LoggerConfAttribute : Attribute
    {
        public LoggerPartType Part { get; set; }
        public LoggerHashType Hash { get; set; }
        public string Title { get; set; }

        public LoggerConfAttribute(LoggerPartType part = LoggerPartType.None,
            LoggerHashType hash = LoggerHashType.None, string title = null)
        {
            Part = part;
            Hash = hash;
            Title = title;
        }
    }

    /// <summary>
    /// The field of the log entry that a value goes to.
    /// </summary>
    public enum LoggerPartType
    {
        None,
        Code,
        Detail,
        Option,
        Message
    }

    /// <summary>
    /// IdValue adds the value to the titled item; Value adds the title itself.
    /// </summary>
    public enum LoggerHashType
    {
        None,
        IdValue,
        Value
    }

    public static class LoggerConfExtensions
    {
        public static bool IsCode(this LoggerPartType type) => type == LoggerPartType.Code;
        public static bool IsDetail(this LoggerPartType type) => type == LoggerPartType.Detail;
        public static bool IsOption(this LoggerPartType type) => type == LoggerPartType.Option;
        public static bool IsMessage(this LoggerPartType type) => type == LoggerPartType.Message;
        public static bool IsIdValue(this LoggerHashType type) => type == LoggerHashType.IdValue;
        public static bool IsValue(this LoggerHashType type) => type == LoggerHashType.Value;
    }
}

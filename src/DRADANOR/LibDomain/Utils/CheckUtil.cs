using System;
using System.Collections.Generic;

namespace DRADANOR.LibDomain.Utils
{
    /// <summary>
    /// Checks on arguments and records; a failed check throws a DomainException that carries the
    /// name of what failed and the message.
    /// </summary>
    public static class CheckUtil
    {
        public static void NotNull(object value, string name, string message = null)
        {
            if (value == null) throw new DomainException(name, message ?? $"{name} is required");
        }

        public static void NotEmpty(string value, string name)
        {
            if (string.IsNullOrWhiteSpace(value)) throw new DomainException(name, $"{name} is required");
        }

        public static void NotDefault<T>(T value, string name)
        {
            if (EqualityComparer<T>.Default.Equals(value, default)) throw new DomainException(name, $"{name} is required");
        }

        /// <summary>
        /// Throws when the condition holds: callers pass the failure, e.g. !isValid.
        /// </summary>
        public static void That(bool condition, string name, string message)
        {
            if (condition) throw new DomainException(name, message);
        }
    }

    /// <summary>
    /// The error of a failed check: Name tells the field or record, Message what is wrong.
    /// </summary>
    public class DomainException : Exception
    {
        public string Name { get; }

        public DomainException(string name, string message) : base(message)
        {
            Name = name;
        }
    }
}

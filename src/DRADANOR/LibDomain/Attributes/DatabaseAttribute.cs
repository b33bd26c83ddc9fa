using System;

namespace DRADANOR.LibDomain.Attributes
{
    /// <summary>
    /// Connection template of a database type; {database}, {username}, {password}, {host} and
    /// {appPath} are filled in by the caller.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DatabaseAttribute : Attribute
    {
        public string Uri { get; }
        public DatabaseAttribute(string uri) { Uri = uri; }
    }
}

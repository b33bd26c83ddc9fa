using System;

namespace DRADANOR.LibDomain.Attributes
{
    /// <summary>
    /// Names the table of an entity in a relational database.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableNameAttribute : Attribute
    {
        public string Name { get; }
        public TableNameAttribute(string name) { Name = name; }
    }

    /// <summary>
    /// Names the file that holds an entity's records in the file store.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class FileNameAttribute : Attribute
    {
        public string Name { get; }
        public FileNameAttribute(string name) { Name = name; }
    }

    /// <summary>
    /// Names the collection of an entity in a document database.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CollectionNameAttribute : Attribute
    {
        public string Name { get; }
        public CollectionNameAttribute(string name) { Name = name; }
    }
}

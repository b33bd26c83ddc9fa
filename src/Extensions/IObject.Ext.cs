/*
 * Declares three marker attributes: the entity attribute holds an entity name that is fixed when
 * it is built, and the key and date attributes hold no data, so they matter only by being present.
 */
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Models;
using DRADANOR.LibDomain.Types;
using DRADANOR.LibDomain.Utils;
using System;

namespace DRADANOR.LibManager.Extensions
{

    public class IObjectEntityAttribute : Attribute
    {
        public string EntityName { get; private set; }
        public IObjectEntityAttribute(string entityName) { EntityName = entityName; }
    }

    public class IObjectKeyAttribute : Attribute
    {
        public IObjectKeyAttribute() { }
    }

    public class IObjectDateAttribute : Attribute
    {
        public IObjectDateAttribute() { }
    }

}

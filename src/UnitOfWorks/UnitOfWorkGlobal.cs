/*
 * Builds on the UnitOfWork base to bundle the Contact, Control, Param and Redis repositories into
 * one unit of work tagged TenantType.Global.
 */
using DRADANOR.LibDomain.Attributes;
using DRADANOR.LibDomain.Types;
using DRADANOR.LibDomain.UnitOfWorks;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.UnitOfWorks
{
    [Tenant(TenantType.Global)]
    public class UnitOfWorkGlobal : UnitOfWork, IUnitOfWorkGlobal
    {
        public IContactRepository Contact { get; }
        public IControlRepository Control { get; }
        public IParamRepository Param { get; }
        public IRedisRepository Redis { get; }

        /// <summary>
        /// The container supplies the repositories, which are stored once in get-only properties.
        /// </summary>
        public UnitOfWorkGlobal(
IContactRepository contact
, IControlRepository control
, IParamRepository param
, IRedisRepository redis
)
        {
            Contact = contact;
            Control = control;
            Param = param;
            Redis = redis;
        }
    }
}

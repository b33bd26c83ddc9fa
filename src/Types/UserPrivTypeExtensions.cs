/*
 * Gives UserPrivType one boolean predicate per privilege value. Each predicate passes a single
 * member to the In extension, so callers can test a role by name instead of comparing enum values
 * directly.
 */
using DRADANOR.LibDomain.Extensions;

namespace DRADANOR.LibManager.Types
{
    public static class UserPrivTypeExtensions
    {
        /// <summary>
        /// Each predicate checks exactly one privilege, and none groups several. A caller that
        /// needs to accept more than one privilege must combine calls or use In directly.
        /// </summary>
        public static bool IsMaster(this UserPrivType type)
            => type.In(UserPrivType.Master);

        public static bool IsSuport(this UserPrivType type)
            => type.In(UserPrivType.Suport);

        public static bool IsManage(this UserPrivType type)
            => type.In(UserPrivType.Manage);

        public static bool IsRepres(this UserPrivType type)
            => type.In(UserPrivType.Repres);

        public static bool IsSeller(this UserPrivType type)
            => type.In(UserPrivType.Seller);

        public static bool IsClient(this UserPrivType type)
            => type.In(UserPrivType.Client);

        public static bool IsFornec(this UserPrivType type)
            => type.In(UserPrivType.Fornec);

        public static bool IsAdmini(this UserPrivType type)
            => type.In(UserPrivType.Admini);

        public static bool IsOperad(this UserPrivType type)
            => type.In(UserPrivType.Operad);

        public static bool IsConsul(this UserPrivType type)
            => type.In(UserPrivType.Consul);
    }
}

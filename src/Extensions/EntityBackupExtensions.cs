/*
 * Backs up a non-null valid entity under its full name and valid string. Date and hash are left
 * null so that SaveBackup fills in today's date and the content hash.
 */
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.Extensions
{
    public static class EntityBackupExtensions
    {
        public static void SetBackup(this IUnitOfWorkData unitOfWorkData, IEntityValid request)
        {
            if (request.IsNull()) return;

            string entity = request.GetFullName();
            string hashId = request.GetValidStr();
            string content = request.GetJson(propertyLogError:false);
            unitOfWorkData.SaveBackup(entity, hashId, null, content, null);
        }
    }
}

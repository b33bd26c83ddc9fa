using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// Backup lookup and full-record write over the data unit of work; the record is mapped to a
    /// BackupEnt.Root before it is stored.
    /// </summary>
    public class BackupDomainService : IBackupDomainService
    {
        private readonly IUnitOfWorkData _data;

        public BackupDomainService(IUnitOfWorkData data)
        {
            _data = data;
        }

        public IBackupEnt.Root Search(IBackupEnt.RootSearch request)
        {
            var data = _data.Backup.Search(request);
            return data;
        }

        public void UpSert(IBackupEnt.Root request)
        {
            var param = request.Mapper<BackupEnt.Root>();
            _data.Backup.AddOrUpdate(param);
        }
    }
}

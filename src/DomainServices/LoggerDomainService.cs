using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibManager.Models;
using System.Collections.Generic;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// Log service over the data unit of work. The two clean-up calls remove stored entries, which
    /// match by Type, Group, Date and Code as LoggerEnt.Root compares them.
    /// </summary>
    public class LoggerDomainService : ILoggerDomainService
    {
        private readonly IUnitOfWorkData _data;

        public LoggerDomainService(IUnitOfWorkData data)
        {
            _data = data;
        }

        public List<ILoggerEnt.Root> Listen(ILoggerEnt.RootListen request)
        {
            var data = _data.Logger.Listen(request);
            return data;
        }

        public ILoggerEnt.Root Search(ILoggerEnt.RootSearch request)
        {
            var data = _data.Logger.Search(request);
            return data;
        }

        public void UpSert(ILoggerEnt.Root request)
        {
            var param = request.Mapper<LoggerEnt.Root>();
            _data.Logger.AddOrUpdate(param);
        }

        /// <summary>
        /// Removes the one stored entry with the same Type, Group, Date and Code.
        /// </summary>
        public void Cleaner(ILoggerEnt.Root request)
        {
            var param = request.Mapper<LoggerEnt.Root>();
            _data.Logger.Remove(param);
        }

        /// <summary>
        /// Removes every stored entry with the same Type, Group and Code dated on or before the
        /// entry's Date.
        /// </summary>
        public void CleanerFilter(ILoggerEnt.Root request)
        {
            var filter = new LoggerModel.Filter
            {
                TypeList = new[] { request.Type },
                GroupList = new[] { request.Group },
                CodeList = new[] { request.Code },
                EndDate = request.Date,
            };
            var data = _data.Logger.Listen(filter);

            foreach (var item in data)
                _data.Logger.Remove((LoggerEnt.Root)item);
        }
    }
}

/*
 * Lists, finds and stores Cep records through the Cep repository of the lograd unit of work,
 * mapping each incoming model to a CepEnt before the repository sees it.
 */
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// Cep counterpart of the region service, with the same mapping and unit-of-work pattern.
    /// </summary>
    public class CepDomainService : ICepDomainService
    {
        private readonly IUnitOfWorkLograd _lograd;

        public CepDomainService(IUnitOfWorkLograd lograd)
        {
            _lograd = lograd;
        }

        public List<ICepEnt> Listen(ICepEnt model)
        {
            var param = model.Mapper<CepEnt>();
            var data = _lograd.Cep.Listen(param);

            return data;
        }
        public ICepEnt Search(ICepEnt model)
        {
            var param = model.Mapper<CepEnt>();
            // Search reuses the list query and takes its first match; an empty list, or a null
            // one, gives null.
            var data = _lograd.Cep.Listen(param)?.FirstOrDefault();
            return data;
        }

        public ICepEnt UpSert(ICepEnt model)
        {
            var param = model.Mapper<CepEnt>();
            _lograd.Cep.AddOrUpdate(param);
            // Returns the mapped CepEnt that was stored, not the caller's model.
            return param;
        }
    }
}

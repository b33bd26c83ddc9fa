/*
 * Groups the country, region, state, city and Cep repositories under the External tenant. It hands
 * out the instances it receives through the constructor.
 */
using DRADANOR.LibDomain.Attributes;
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Types;
using DRADANOR.LibDomain.UnitOfWorks;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.UnitOfWorks
{
    [Tenant(TenantType.External)]
    public class UnitOfWorkLograd : UnitOfWork, IUnitOfWorkLograd, IUnitOfWork
    {
        public ICountryRepository Country { get; }
        public IRegionRepository Region { get; }
        public IStateRepository State { get; }
        public ICityRepository City { get; }
        public ICepRepository Cep { get; }

        /// <summary>
        /// Each argument is stored once in a get-only property, so replacing a repository means
        /// building a new unit of work.
        /// </summary>
        public UnitOfWorkLograd(
            ICountryRepository country,
            IRegionRepository region,
            IStateRepository state,
            ICityRepository city,
            ICepRepository cep)
        {
            Country = country;
            Region = region;
            State = state;
            City = city;
            Cep = cep;
        }
    }
}

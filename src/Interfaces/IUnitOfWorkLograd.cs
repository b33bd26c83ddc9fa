/*
 * Extends IUnitOfWork with location repositories, from country through region, state and city down
 * to Cep.
 */
using DRADANOR.LibDomain.Interfaces;
namespace DRADANOR.LibManager.Interfaces
{
    public interface IUnitOfWorkLograd : IUnitOfWork
    {
        ICountryRepository Country { get; }
        IRegionRepository Region { get; }
        IStateRepository State { get; }
        ICityRepository City { get; }
        ICepRepository Cep { get; }
    }
}

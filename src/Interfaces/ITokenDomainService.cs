/*
 * Declares a token service set up in a fluent way. Each With method takes a delegate that supplies
 * one kind of lookup data and returns an ITokenDomainService, so the setup calls can be chained.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Delegates;
namespace DRADANOR.LibManager.Interfaces
{
	public interface ITokenDomainService
	{
		//DATA
		ITokenDomainService WithEnvironData(FuncGetEnviron func);
		ITokenDomainService WithEnvironDataToken(FuncGetEnvironToken func);
		ITokenDomainService WithTenantData(FuncGetTenant func);
		ITokenDomainService WithBranchData(FuncGetBranch func);
		ITokenDomainService WithPersonData(FuncGetPerson func);
		ITokenDomainService WithTermData(FuncGetTerm func);
		ITokenDomainService WithUserData(FuncGetUser func);
		/// <summary>
		/// Genere, Renove and Create each take their own ITokenEnt request type and all return an
		/// ITokenEnt.Access.
		/// </summary>
		ITokenEnt.Access Genere(ITokenEnt.Genere request);
		ITokenEnt.Access Renove(ITokenEnt.Renove request);
		ITokenEnt.Access Create(ITokenEnt.Create request);
	}
}

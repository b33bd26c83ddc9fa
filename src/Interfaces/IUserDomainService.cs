/*
 * User operations at service level: list by filter lists, look up one user by criteria, and UpSert
 * a user record.
 */
using System.Collections.Generic;
namespace DRADANOR.LibManager.Interfaces
{
	public interface IUserDomainService
	{
		List<IUserEnt.Root> Listen(IUserEnt.RootListen request);
		IUserEnt.Root Search(IUserEnt.RootSearch request);
		void UpSert(IUserEnt.Root request);
	}
}

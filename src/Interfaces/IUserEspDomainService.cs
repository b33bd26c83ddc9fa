using System.Collections.Generic;
namespace DRADANOR.LibManager.Interfaces
{
	/// <summary>
	/// Twin of IUserDomainService over the login store; UpSert both inserts and updates, so it
	/// returns nothing.
	/// </summary>
	public interface IUserEspDomainService
	{
		List<IUserEnt.Root> Listen(IUserEnt.RootListen request);
		IUserEnt.Root Search(IUserEnt.RootSearch request);
		void UpSert(IUserEnt.Root request);
	}
}

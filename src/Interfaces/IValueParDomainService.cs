/*
 * Value-parameter service: look up one parameter by its code, or UpSert a parameter together with
 * its per-branch values.
 */
namespace DRADANOR.LibManager.Interfaces
{
	public interface IValueParDomainService
	{
		IValueParEnt.Root Search(IValueParEnt.RootSearch request);
		void UpSert(IValueParEnt.Root request);
	}
}

/*
 * Models a coded value parameter. Root holds a Value plus an array of Branch entries, each pairing
 * a branch Code with its own Value. Listing filters by CodeList and searching uses one Code.
 */
namespace DRADANOR.LibManager.Interfaces
{
	public interface IValueParEnt
	{
		public interface Branch
		{
			string Code { get; set; }
			string Value { get; set; }
		}
		public interface Root
		{
			string Code { get; set; }
			string Value { get; set; }
			IValueParEnt.Branch[] Branches { get; set; }
		}
		public interface RootListen
		{
			public string[] CodeList { get; set; }
		}
		public interface RootSearch
		{
			string Code { get; set; }
		}
	}
}

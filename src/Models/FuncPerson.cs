using static DRADANOR.LibManager.Entities.PersonEnt;
namespace DRADANOR.LibManager.Models
{
	/// <summary>
	/// Maps a SearchPersonModel.Root to a PersonEnt.Root, imported through using static.
	/// </summary>
	public delegate Root FuncPerson(SearchPersonModel.Root model);
}

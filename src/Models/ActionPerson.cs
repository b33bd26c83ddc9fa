namespace DRADANOR.LibManager.Models
{
	/// <summary>
	/// Callback that receives a SearchPersonModel.Root and returns nothing.
	/// </summary>
	public delegate void ActionPerson(SearchPersonModel.Root model);
}

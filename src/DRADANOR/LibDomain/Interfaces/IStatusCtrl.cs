namespace DRADANOR.LibDomain.Interfaces
{
    /// <summary>
    /// Marks a record whose state is controlled; the record keeps its own status field, if any.
    /// </summary>
    public interface IStatusCtrl
    {
    }
}

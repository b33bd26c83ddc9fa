namespace DRADANOR.LibDomain.Entities
{
    /// <summary>
    /// Base of every record kept in a collection of the document store.
    /// </summary>
    public abstract class MongoCollectEnt
    {
    }
}

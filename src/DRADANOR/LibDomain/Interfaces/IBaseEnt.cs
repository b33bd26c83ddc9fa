namespace DRADANOR.LibDomain.Interfaces
{
    /// <summary>
    /// Shapes shared by entity records, nested so callers name them as IBaseEnt.RootChange.
    /// </summary>
    public interface IBaseEnt
    {
        /// <summary>
        /// Marks a record whose changes are tracked, such as a log entry.
        /// </summary>
        public interface RootChange
        {
        }
    }
}

namespace DRADANOR.LibManager.Interfaces
{
    /// <summary>
    /// Marks a record that can be backed up by SetBackup: it is stored under its full type name,
    /// keyed by its validation string, with its JSON as content.
    /// </summary>
    public interface IEntityValid
    {
    }
}

namespace DRADANOR.LibManager.Interfaces
{
    /// <summary>
    /// Marks an object that SaveBackup can store: its type carries IObjectEntity (the entity
    /// name) and its properties IObjectKey and IObjectDate (the key and date of the backup).
    /// </summary>
    public interface IObjectBackup
    {
    }
}

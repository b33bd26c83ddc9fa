namespace DRADANOR.LibDomain.Extensions
{
    /// <summary>
    /// Free-text expressions that a record matches when any of them appears in its fields.
    /// </summary>
    public interface IExprFilter
    {
        string[] exprList { get; set; }
    }
}

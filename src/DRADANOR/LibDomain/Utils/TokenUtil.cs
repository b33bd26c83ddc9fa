namespace DRADANOR.LibDomain.Utils
{
    /// <summary>
    /// Defaults of issued access tokens.
    /// </summary>
    public static class TokenUtil
    {
        /// <summary>
        /// Default lifetime of an access token, in seconds (one hour).
        /// </summary>
        public const int ExpireIn = 3600;
    }
}

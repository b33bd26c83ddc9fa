using System;

namespace DRADANOR.LibDomain.Utils
{
    /// <summary>
    /// Paths of the running application.
    /// </summary>
    public static class PathUtil
    {
        public static string GetPath()
        {
            return AppContext.BaseDirectory;
        }
    }
}

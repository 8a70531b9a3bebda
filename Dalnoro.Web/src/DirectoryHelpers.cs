/*
 * Creates a directory through the ZetaLongPaths helpers, but only when it is not already there.
 */
using ZetaLongPaths;

namespace Dalnoro.Web
{
    public static class DirectoryHelpers
    {
        public static void CreateDirectoryIfAbsence(string absoluteDirectoryPath)
        {
            // Checking first means the create call is skipped for a directory that already exists.
            if (!ZlpIOHelper.DirectoryExists(absoluteDirectoryPath))
                ZlpIOHelper.CreateDirectory(absoluteDirectoryPath);
        }
    }
}

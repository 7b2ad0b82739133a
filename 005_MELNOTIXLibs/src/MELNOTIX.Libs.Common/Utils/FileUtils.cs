/*
 * Points the process's current directory at the folder holding the executing assembly, falling
 * back to AppContext.BaseDirectory when Location is empty, as in single-file bundles.
 */
using System;
using System.IO;
using System.Reflection;

namespace MELNOTIX.Libs.Common.Utils
{
    public static class FileUtils
    {
        public static void SetCurrentDirectory()
        {
            var filePath = Assembly.GetExecutingAssembly().Location;
            if (string.IsNullOrEmpty(filePath))
            {
                filePath = AppContext.BaseDirectory;
            }
            Directory.SetCurrentDirectory(Path.GetDirectoryName(filePath)!);
        }
    }
}

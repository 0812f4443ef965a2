using System.IO;

namespace USE55.Common
{
    public static class WorkDirectories
    {
        /// <summary>
        /// Deletes the file where it exists; a missing file is no error.
        /// </summary>
        public static void SafeDeteleFile(string path)
        {
            if (File.Exists(path))
                File.Delete(path);
        }

        /// <summary>
        /// Creates the folder where it is absent.
        /// </summary>
        public static void SafeCreateDirectory(string path)
        {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }
    }
}

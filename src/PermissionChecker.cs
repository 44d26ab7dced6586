using System;
using System.IO;
using System.Linq;

namespace SolnoLio
{
    /// <summary>
    /// Tests folder access by trying it, which also covers network shares and ACLs that cannot be
    /// judged from attributes alone.
    /// </summary>
    public static class PermissionChecker
    {
        /// <summary>
        /// True if the folder's entries can be listed.
        /// </summary>
        public static bool hasReadPermission(string folder)
        {
            try
            {
                // Enumerating reads only the first entry, so a large folder costs no more than a
                // small one; an empty folder still goes through the access check.
                Directory.EnumerateFileSystemEntries(folder).FirstOrDefault();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True if a new file can be created in the folder and deleted again.
        /// </summary>
        public static bool hasWritePermission(string folder)
        {
            try
            {
                // A random name with CreateNew never touches an existing file.
                string probe = Path.Combine(folder, Path.GetRandomFileName());
                using (new FileStream(probe, FileMode.CreateNew, FileAccess.Write))
                {
                }
                File.Delete(probe);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

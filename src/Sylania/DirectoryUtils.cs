/*
 * Works with directory paths taken from file names, using the last '/' as the separator, and
 * creates directories when they do not exist. Creation errors are caught and reported as a false
 * return.
 */
using System;
using System.IO;
using SLua;

namespace Sylania
{
    /// Static class with helpers for directories.
    [CustomLuaClass]
    public static class DirectoryUtils
    {
        static public string GetFileDirectory(string filename)
        {
            // "a/b/c.txt" gives "a/b"; with no '/' the input comes back unchanged, and '\\' is not
            // treated as a separator.
            int i = filename.LastIndexOf('/');
            return i < 0 ? filename : filename.Substring(0, i);
        }

        /// Create Directory For File
        static public bool CreateDirectoryForFile(string filename)
        {
            try
            {
                int i = filename.LastIndexOf('/');
                // A name without '/' creates nothing and still returns true.
                if (i >= 0)
                {
                    string dir = filename.Substring(0, i);
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// Create Directory
        static public bool CreateDirectory(string path)
        {
            try
            {
                // An existing directory counts as success.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

/*
 * Lists the immediate subfolders, or the files matching a mask, of a directory, ordered by
 * creation time ascending or descending. A missing directory gives an empty array instead of an
 * exception. A private helper creates a folder on demand and reports whether it exists afterwards.
 */
using System;
using System.IO;

namespace BELLERIA.BLL.Common.Utils
{
    public class FileSystemHelper
    {
        public static DirectoryInfo[] GetFoldersSortedByDate(string path, bool descending)
        {
            DirectoryInfo di = new DirectoryInfo(path);

            if (!di.Exists)
                return new DirectoryInfo[0];

            DirectoryInfo[] dirs = di.GetDirectories("*");

            // With descending false, a folder created earlier than another compares as -1 and
            // comes first; descending flips both signs. Array.Sort is not stable, so entries with
            // equal creation times may come out in any order.
            Array.Sort(dirs, delegate(DirectoryInfo a, DirectoryInfo b)
            {
                if (a.CreationTime < b.CreationTime)
                {
                    if (descending)
                        return 1;
                    else
                        return -1;
                }
                else if (a.CreationTime > b.CreationTime)
                {
                    if (descending)
                        return -1;
                    else
                        return 1;
                }
                else
                    return 0;
            });

            return dirs;
        }

        public static FileInfo[] GetFilesSortedByDate(string path, string mask, bool descending)
        {
            DirectoryInfo di = new DirectoryInfo(path);

            if (!di.Exists)
                return new FileInfo[0];

            // Only the top level is searched, using the wildcard pattern syntax of GetFiles.
            FileInfo[] files = di.GetFiles(mask, SearchOption.TopDirectoryOnly);

            Array.Sort(files, delegate(FileInfo a, FileInfo b)
            {
                if (a.CreationTime < b.CreationTime)
                {
                    if (descending)
                        return 1;
                    else
                        return -1;
                }
                else if (a.CreationTime > b.CreationTime)
                {
                    if (descending)
                        return -1;
                    else
                        return 1;
                }
                else
                    return 0;
            });

            return files;
        }

        private bool CheckFolderAndCreate(string path)
        {
            if (!Directory.Exists(path))
            {
                // Any error during creation is swallowed, and the existence check that follows
                // decides the result, so a failure shows up as false.
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch { }
            }

            return Directory.Exists(path);
        }
    }
}

/*
 * Prompts for directory paths until an empty line and prints every file found under each one,
 * walking subdirectories recursively. Main only turns the path into a DirectoryInfo, and
 * DisplayDirectoryInfo does the walk. Each recursive call has its own try, so a failure in one
 * folder is reported and its siblings still print.
 */
namespace BrataRex.CSharpCoreRef.DirList
{
    using System;
    using System.IO;

    class DirListApp
    {
        static void Main(string[] args)
        {
            string path;

            do
            {
                Console.WriteLine("Enter directory path, or <return> to quit.");

                path = Console.ReadLine() ?? "";
                // An empty line, or the end of input read as one, skips the listing and ends the
                // loop below.
                if (path.Length != 0)
                {
                    try
                    {
                        // A missing directory does not fail here; it surfaces later as a
                        // DirectoryNotFoundException from GetDirectories.
                        DirectoryInfo info = new DirectoryInfo(path);

                        DisplayDirectoryInfo(info);
                    }
                    catch (ArgumentException e)
                    {
                        Console.WriteLine(e);
                    }
                }
            } while (path.Length > 0);
        }

        static private void DisplayDirectoryInfo(DirectoryInfo info)
        {
            try
            {
                DirectoryInfo[] subDirs = info.GetDirectories();

                // Nested folders print before this folder's own files.
                foreach (DirectoryInfo subDir in subDirs)
                    DisplayDirectoryInfo(subDir);

                FileInfo[] files = info.GetFiles();

                foreach (FileInfo file in files)
                    Console.WriteLine(file);
            }
            catch (DirectoryNotFoundException)
            {
                Console.WriteLine("Could not find the directory.");
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }
    }
}

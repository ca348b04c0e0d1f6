/*
 * Drives three console programs through Program.Console, which replaces standard input with the
 * given text and captures everything printed, then compares the printed lines. The output is split
 * into lines with blanks removed, so expected counts and indices ignore empty lines. The folder
 * test builds its own temporary tree and removes it afterwards.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    public class ConsoleProgramsTests
    {
        /// <summary>
        /// Empty entries are dropped, so a blank printed line neither counts toward a length nor
        /// shifts an index.
        /// </summary>
        static string[] Lines(string output) =>
            output.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

        [Fact]
        public void DirListPrintsSubfolderFilesFirstAndReportsMissingFolders()
        {
            // A random folder under the temp path keeps runs apart, and the finally block deletes
            // it recursively.
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(root, "sub"));
            File.WriteAllText(Path.Combine(root, "own.txt"), "");
            File.WriteAllText(Path.Combine(root, "sub", "deep.txt"), "");
            try
            {
                // The empty third line ends the program's loop, so "never read" must produce no
                // output at all.
                string[] lines = Lines(Program.Console("DirList",
                    root + "\n" + Path.Combine(root, "missing") + "\n\nnever read\n"));

                const string prompt = "Enter directory path, or <return> to quit.";
                Assert.Equal(6, lines.Length);
                Assert.Equal(prompt, lines[0]);
                // The subfolder's file is expected before the folder's own file.
                Assert.EndsWith("deep.txt", lines[1]);
                Assert.EndsWith("own.txt", lines[2]);
                Assert.Equal(new[] { prompt, "Could not find the directory.", prompt }, lines.Skip(3));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void ElementHashtablePrintsLookupPairsNamesAndDone()
        {
            string[] lines = Lines(Program.Console("ElementHashtable", ""));

            // Eight lines are one lookup result, three pairs, three names and "Done".
            Assert.Equal(8, lines.Length);
            Assert.Equal("Sodium", lines[0]);
            // Each group is sorted before comparing, so only its members are fixed, not their
            // order.
            Assert.Equal(new[] { "Au - Gold", "Na - Sodium", "Pb - Lead" }, lines.Skip(1).Take(3).OrderBy(l => l));
            Assert.Equal(new[] { "Gold", "Lead", "Sodium" }, lines.Skip(4).Take(3).OrderBy(l => l));
            Assert.Equal("Done", lines[7]);
        }

        [Fact]
        public void ThreadPoolTestPrintsCircumferenceThenFibonacci()
        {
            string[] lines = Lines(Program.Console("ThreadPoolTest", ""));

            Assert.Equal("12.566370614", lines[0]);
            // Builds the first 25 Fibonacci numbers from 0 and 1, for example 0, 1, 1, 2, 3, 5.
            int[] fibonacci = new int[25];
            fibonacci[1] = 1;
            for (int i = 2; i < 25; i++)
                fibonacci[i] = fibonacci[i - 1] + fibonacci[i - 2];
            Assert.Equal(fibonacci.Select(n => n.ToString()), lines.Skip(1));
        }
    }
}

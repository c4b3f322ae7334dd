/*
 * Tests of MLP that judge it only by what it prints. Printed redirects descriptor 1 itself to a
 * temporary file, so output written straight to that descriptor, not through Console, is caught.
 * It also sets the working directory, because the data files are read by relative name.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Xunit;

// World and MLP each hold one native handle for the whole process, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace client.tests
{
    public class MLPTests
    {
        /// <summary>
        /// These are POSIX calls from libc, so these tests need a Unix-like system.
        /// </summary>
        [DllImport("libc")] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int to);
        [DllImport("libc")] static extern int close(int fd);

        /// <summary>
        /// The lines that the native library prints to standard output while call runs in folder.
        /// </summary>
        static string[] Printed(string folder, Action call)
        {
            string file = Path.GetTempFileName(), was = Environment.CurrentDirectory;
            // dup keeps a copy of the real standard output for restoring later. Flag 1 opens the
            // already created temporary file write-only.
            int saved = dup(1), output = open(file, 1 /* O_WRONLY */);
            dup2(output, 1);
            // After dup2, descriptor 1 refers to the file, so the extra descriptor can be closed.
            close(output);
            try
            {
                Environment.CurrentDirectory = folder;
                call();
            }
            finally
            {
                // Restored in finally, so a throwing call still gives back the directory and
                // standard output.
                Environment.CurrentDirectory = was;
                dup2(saved, 1);
                close(saved);
            }
            return File.ReadAllLines(file);
        }

        static double Error(string line)
        {
            Match m = Regex.Match(line, @"^learn: (\d+) samples, mean error (\d+\.\d+)$");
            // The sample count must equal the number of lines in learn.data of the current
            // directory, so callers must be in that folder.
            Assert.Equal(File.ReadAllLines("learn.data").Length.ToString(), m.Groups[1].Value);
            return double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void Learn_lowers_the_error_and_Test_then_gets_most_samples_right()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string[] lines = Printed(".", () =>
            {
                for (int i = 0; i < 200; i++)
                    MLP.Learn();
                MLP.Test();
            });
            Assert.True(Error(lines[199]) < Error(lines[0]) / 2, lines[0] + " / " + lines[199]);
            Match test = Regex.Match(lines[200], @"^test: (\d+) of (\d+) right$");
            Assert.Equal(File.ReadAllLines("test.data").Length.ToString(), test.Groups[2].Value);
            // More than half must be right: 51 of 100 passes, 50 of 100 does not.
            Assert.True(2 * int.Parse(test.Groups[1].Value) > int.Parse(test.Groups[2].Value), lines[200]);
        }

        [Fact]
        public void Without_data_files_both_say_so()
        {
            // A new, empty temporary folder, so neither data file can be found.
            string empty = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Assert.Equal(new[] { "learn: cannot open learn.data", "test: cannot open test.data" },
                         Printed(empty, () => { MLP.Learn(); MLP.Test(); }));
        }
    }
}

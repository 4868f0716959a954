/*
 * Runs DLHelper.exe under mono as a separate process with a key, value name, data, type code and
 * optional root argument, then reads HKEY_CURRENT_USER through Microsoft.Win32.Registry to see
 * what was written. Each test instance uses its own key name and deletes that key in Dispose. Type
 * "1" stores a string and "4" a DWORD, four arguments write nothing, and non-numeric DWORD data
 * exits with 1.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the built DLHelper.exe under mono with a unique key and reads the value back.
    /// </summary>
    public class DLHelperTests : IDisposable
    {
        /// <summary>
        /// Passed as the fifth argument; without it the tool writes nothing.
        /// </summary>
        private const string HKEY_CURRENT_USER = "-2147483647";
        /// <summary>
        /// The GUID suffix keeps each test's key apart from the others and from earlier runs.
        /// </summary>
        private readonly string key = @"Software\DLHelperTests" + Guid.NewGuid().ToString("N");

        /// <summary>
        /// Passing false means a key that was never created does not throw.
        /// </summary>
        public void Dispose() => Registry.CurrentUser.DeleteSubKeyTree(key, false);

        // Mono splits the command line as a shell would, so quotes keep the backslash in the key.
        private static int Run(params string[] args)
        {
            var exe = Path.Combine(Path.GetDirectoryName(typeof(DLHelperTests).Assembly.Location), "DLHelper.exe");
            // Each argument is wrapped in quotes so mono passes it through whole.
            using (var process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + string.Join("\" \"", args) + "\"") { UseShellExecute = false }))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        /// <summary>
        /// Gives null when the key or the value is absent.
        /// </summary>
        private object Read(string name) => Registry.CurrentUser.OpenSubKey(key)?.GetValue(name);

        [Fact]
        public void WritesStringAndDword()
        {
            Assert.Equal(0, Run(key, "Name", "hello", "1", HKEY_CURRENT_USER));
            Assert.Equal(0, Run(key, "Count", "42", "4", HKEY_CURRENT_USER));
            Assert.Equal("hello", Read("Name"));
            Assert.Equal(42, Read("Count"));
        }

        [Fact]
        public void FourArgumentsWriteNothing()
        {
            Assert.Equal(0, Run(key, "Name", "hello", "1"));
            Assert.Null(Registry.CurrentUser.OpenSubKey(key));
        }

        [Fact]
        public void NonNumericDwordWritesNoValue()
        {
            Assert.Equal(1, Run(key, "Count", "many", "4", HKEY_CURRENT_USER));
            Assert.Null(Read("Count"));
        }
    }
}

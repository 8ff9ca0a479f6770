/*
 * Redirects the roaming ApplicationData folder to a fresh temporary directory for the life of one
 * object, and restores it on Dispose.
 */
using System;
using System.IO;
using Xunit;

// Settings and roaming-folder tests share the process environment and the test host's .config
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CYTELOR.Entity.Tests
{
    /// <summary>
    /// 把用户的ApplicationData目录（Linux下即XDG_CONFIG_HOME）临时指向一个新建的临时文件夹
    /// </summary>
    public sealed class TempRoamingFolder : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the old value is captured before
        /// it is overwritten.
        /// </summary>
        private readonly string _previous = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public string Path { get; } = Directory.CreateTempSubdirectory("cytelor-").FullName;

        public TempRoamingFolder()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path);
        }

        public void Dispose()
        {
            // Restoring a null value removes the variable again; the folder is then deleted with
            // all its contents.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _previous);
            Directory.Delete(Path, true);
        }
    }
}

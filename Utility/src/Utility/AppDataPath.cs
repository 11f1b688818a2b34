/*
 * Resolves once per process, under a lock, the folder where user data is written, and joins file
 * names onto it. Candidates are tried in order: the environment variable, then the named folder
 * under roaming application data. Each is accepted only if the directory exists after creation;
 * otherwise the application base directory is used without a check.
 */
using System;
using System.IO;

namespace Utility
{
    /// <summary>
    /// Single source of truth for where user data resides.
    ///
    /// - Env override
    /// - Store path : %APPDATA%\OCTFIS ZB to Tally
    /// - Portable   : app folder
    /// </summary>
    public static class AppDataPath
    {
        public const string FolderName = "TALREVIA ZB to Tally";
        public const string EnvVar = "ZBTOTALLY_DATA_DIR";

        private static readonly object _gate = new object();
        private static string _root;

        public static string Root
        {
            get
            {
                lock (_gate)
                {
                    // The first result is cached, so later changes to the environment variable
                    // have no effect until the process restarts.
                    if (_root == null)
                        _root = Resolve();
                    return _root;
                }
            }
        }

        public static string Combine(string name)
        {
            return Path.Combine(Root, name);
        }

        private static string Resolve()
        {
            string env = null;
            try { env = Environment.GetEnvironmentVariable(EnvVar); } catch { }
            if (TryUse(env)) return env;

            string roaming = null;
            try { roaming = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); }
            catch { }
            if (!string.IsNullOrWhiteSpace(roaming))
            {
                string p = Path.Combine(roaming, FolderName);
                if (TryUse(p)) return p;
            }

            // Last resort only: app folder.
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        }

        /// <summary>
        /// CreateDirectory does nothing for an existing folder; any exception, such as access
        /// denied, returns false so Resolve moves on to the next candidate.
        /// </summary>
        private static bool TryUse(string dir)
        {
            if (string.IsNullOrWhiteSpace(dir)) return false;
            try
            {
                Directory.CreateDirectory(dir);
                return Directory.Exists(dir);
            }
            catch
            {
                return false;
            }
        }
    }
}

/*
 * The program's settings: key/value strings kept in SysConfig.json under Utility.AppDataPath.Root,
 * so they survive a restart. A key never set reads as "", which each caller turns into its own
 * default (Convert throws on "" inside their catch; TallyClient takes "" as localhost:9000).
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace ZBtoTally.Api.Config
{
    public static class SysConfigStore
    {
        private static readonly object _gate = new object();

        private static string FilePath
        {
            get { return Utility.AppDataPath.Combine("SysConfig.json"); }
        }

        private static Dictionary<string, string> Load()
        {
            if (!File.Exists(FilePath)) return new Dictionary<string, string>();
            return JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, string>();
        }

        public static string GetSysValue(string key)
        {
            lock (_gate)
            {
                string value;
                return Load().TryGetValue(key, out value) ? value : "";
            }
        }

        public static void SetSysValue(string key, string value)
        {
            lock (_gate)
            {
                var values = Load();
                values[key] = value;
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(values, Formatting.Indented));
            }
        }
    }
}

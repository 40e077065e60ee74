/*
 * Reads and writes app settings and connection strings in the running executable's configuration
 * file. Each setter opens the file anew, adds or replaces one entry, and saves only the modified
 * sections. The integer it returns tells whether the entry was added or replaced.
 */
using System.Configuration;

namespace Jaltavia.Tools
{
    public static class config
    {
        public static string getAppValue(string key)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // A missing key yields null rather than an exception.
            if (config.AppSettings.Settings[key] != null)
            {
                return config.AppSettings.Settings[key].Value;
            }
            else
            {
                return null;
            }
        }
        public static int? setAppValue(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            int ret = 0;
            // Returns 0 when an existing key is overwritten and 1 when a new key is added, so null
            // is never returned.
            if (config.AppSettings.Settings[key] != null)
            {
                config.AppSettings.Settings[key].Value = value;
                ret = 0;
            }
            else
            {
                config.AppSettings.Settings.Add(key, value);
                ret = 1;
            }
            config.Save(ConfigurationSaveMode.Modified);
            return ret;
        }
        public static int? setConnection(string conKey, string dataSource, string initialCatalog)
        {
            // Any null or empty argument returns null before the file is opened, so nothing is
            // written.
            if (string.IsNullOrEmpty(conKey)) return null;
            if (string.IsNullOrEmpty(dataSource)) return null;
            if (string.IsNullOrEmpty(initialCatalog)) return null;
            int ret = 0;
            System.Configuration.Configuration rConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // With "srv" and "db" this gives "Data Source=srv;Initial Catalog=db;Integrated
            // Security=True", which uses Windows authentication.
            string conText = string.Format("Data Source={0};Initial Catalog={1};Integrated Security=True", dataSource, initialCatalog);
            // The codes here run opposite to setAppValue: 0 means added and 1 means replaced.
            if (rConfig.ConnectionStrings.ConnectionStrings[conKey] == null)
            {
                ConnectionStringSettings conSetting = new ConnectionStringSettings(conKey, conText, "System.Data.SqlClient");
                rConfig.ConnectionStrings.ConnectionStrings.Add(conSetting);
                ret = 0;
            }
            else
            {
                rConfig.ConnectionStrings.ConnectionStrings[conKey].ConnectionString = conText;
                ret = 1;
            }
            rConfig.Save(ConfigurationSaveMode.Modified);
            return ret;
        }
        public static string getConnection(string conKey)
        {
            if (string.IsNullOrEmpty(conKey)) return null;
            // Reads through ConfigurationManager's loaded section instead of opening the file as
            // the setters do.
            System.Configuration.ConnectionStringSettings conSetting = ConfigurationManager.ConnectionStrings[conKey];
            if (conSetting == null) return null;
            return conSetting.ConnectionString;
        }
    }
}

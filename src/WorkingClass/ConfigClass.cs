using System;
using System.IO;
using System.Xml.Serialization;

namespace ExprAn.WorkingClass
{
    /// <summary>
    /// Where the data lives: "local" and "server" keep an embedded database in FilePath, "FireBird"
    /// uses a Firebird server. Saved per user as XML.
    /// </summary>
    public class ConfigClass
    {
        public string DatabaseType = "local";
        public string FilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ExprAn") + Path.DirectorySeparatorChar;
        public string DatabaseServer = "";
        public string DatabaseName = "";
        public string DatabaseUser = "";
        public string DatabasePassword = "";
        public string UserName = Environment.UserDomainName + @"\" + Environment.UserName;
        public int Mandant = 0;

        private static string ConfigFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ExprAn", "ExprAn.config"); }
        }

        /// <summary>Loads the saved configuration into RunExprAn.conf; false when none is saved.</summary>
        public static bool GetConfig()
        {
            if (!File.Exists(ConfigFile))
                return false;
            using (FileStream file = File.OpenRead(ConfigFile))
                RunExprAn.conf = (ConfigClass)new XmlSerializer(typeof(ConfigClass)).Deserialize(file);
            return true;
        }

        public static void Serialize(ConfigClass conf)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFile));
            using (FileStream file = File.Create(ConfigFile))
                new XmlSerializer(typeof(ConfigClass)).Serialize(file, conf);
        }
    }
}

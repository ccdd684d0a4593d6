using System;
using System.IO;
using System.Windows.Forms;
using ExprAn.Masken;
using ExprAn.WorkingClass;
using FirebirdSql.Data.FirebirdClient;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Tool.hbm2ddl;

namespace ExprAn
{
    /// <summary>
    /// Program start and the one shared NHibernate session of the domain classes.
    /// </summary>
    public class RunExprAn
    {
        public static ConfigClass conf = new ConfigClass();

        private static RunExprAn instance;
        private ISessionFactory factory;
        private ISession session;

        public static RunExprAn Instance
        {
            get
            {
                if (instance == null)
                    instance = new RunExprAn();
                return instance;
            }
        }

        public static int ExprAn_Mandant
        {
            get { return conf.Mandant; }
        }

        /// <summary>Every database but the local one may be shared with other users.</summary>
        public static bool ExprAn_MultiUser
        {
            get { return conf.DatabaseType != "local"; }
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ConfigClass.GetConfig();
            Instance.getSession();

            // Msk_Admin's closing rule ends the program while the licence is not valid.
            if (!LicenceValid())
                new Msk_Admin().ShowDialog();

            Application.Run(new Start());
        }

        /// <summary>The saved licence, checked the way Msk_Admin checks its fields.</summary>
        public static bool LicenceValid()
        {
            genKey key = new genKey();
            key.CompanyName = Properties.Settings.Default.Firma;
            key.LicenceCount = Properties.Settings.Default.LizenzAnzahl;
            key.ValidUntil = Properties.Settings.Default.LizenzEnd.ToString().Substring(0, 10);
            key.Licence = Properties.Settings.Default.LizenzKey;
            return key.checkKey() >= 0;
        }

        /// <summary>
        /// The shared session, opened on the first call; the schema is brought up to date from the
        /// mappings when the session factory is built.
        /// </summary>
        public ISession getSession()
        {
            if (session == null)
            {
                Configuration cfg = new Configuration();
                cfg.SetProperty(NHibernate.Cfg.Environment.Dialect, typeof(NHibernate.Dialect.FirebirdDialect).AssemblyQualifiedName);
                cfg.SetProperty(NHibernate.Cfg.Environment.ConnectionDriver, typeof(NHibernate.Driver.FirebirdClientDriver).AssemblyQualifiedName);
                cfg.SetProperty(NHibernate.Cfg.Environment.ConnectionString, ConnectionString());
                cfg.SetProperty(NHibernate.Cfg.Environment.Hbm2ddlKeyWords, "auto-quote");
                cfg.AddAssembly(typeof(RunExprAn).Assembly);
                cfg.AddInputStream(NHibernate.Mapping.Attributes.HbmSerializer.Default.Serialize(typeof(RunExprAn).Assembly));
                // Mail texts outgrow a VARCHAR column.
                foreach (string name in new[] { "Text", "Comment" })
                    foreach (NHibernate.Mapping.Column column in cfg.GetClassMapping(typeof(domain.Message)).GetProperty(name).ColumnIterator)
                        column.SqlType = "BLOB SUB_TYPE TEXT";
                new SchemaUpdate(cfg).Execute(false, true);
                factory = cfg.BuildSessionFactory();
                session = factory.OpenSession();
            }
            return session;
        }

        private static string ConnectionString()
        {
            FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
            cs.Charset = "UTF8";
            if (conf.DatabaseType == "FireBird")
            {
                cs.DataSource = conf.DatabaseServer;
                cs.Database = conf.DatabaseName;
                cs.UserID = conf.DatabaseUser;
                cs.Password = conf.DatabasePassword;
                return cs.ToString();
            }

            // "local" and "server": an embedded database file in the data folder.
            Directory.CreateDirectory(conf.FilePath);
            cs.ServerType = FbServerType.Embedded;
            cs.Pooling = false; // pooled embedded attachments detach at process exit and hang it
            cs.ClientLibrary = System.Environment.OSVersion.Platform == PlatformID.Unix ? "libfbclient.so.2" : "fbclient.dll";
            cs.UserID = "SYSDBA";
            cs.Database = Path.GetFullPath(conf.FilePath + "ExprAn.fdb");
            if (!File.Exists(cs.Database))
                FbConnection.CreateDatabase(cs.ToString());
            return cs.ToString();
        }
    }
}

/*
 * Client holds one client record's settings as virtual properties that NHibernate maps: mail
 * servers and credentials, address, currency and date formats, directories and version data. Each
 * property reads and writes its backing field. All data goes through the session returned by
 * RunExprAn.Instance.getSession(). The static GetList and HoleMaxVersion read across all rows,
 * while the instance methods HoleData and Save load or write one row. Each data method begins and
 * commits its own transaction on that session. The read methods report errors and return null or
 * 0, whereas Save rethrows.
 */
using System.Collections;
using NHibernate;
using NHibernate.Criterion;
using ExprAn;
using System.Windows.Forms;

namespace ExprAn.domain
{
    public class Client
    {
        /// <summary>
        /// An int, not a date type; HoleMaxVersion returns the largest of these across all rows.
        /// </summary>
        private int versiondate;
        private string version;
        private int mandant;
        private string emailusername;
        private string emailpassword;
        private string emailsmtppassword;
        private string emailsmtpusername;
        private string attachmentdirectory;
        private string city;
        private string code;
        private string currencyformat;
        private string currencysymbol;
        private string dateformat;
        private string drawingsdirectory;
        private string email;
        private bool enablessl;
        private bool authenticate;
        private System.Guid id;
        private string imapserver;
        private string name;
        private string popserver;
        private string servername;
        private string street;
        private string workphone;
        private string emailtextbody;
        private string emailsubject;
    
        /// <summary>
        /// HoleData and Save store their session and transaction here. GetList and HoleMaxVersion
        /// use locals of the same names and never touch these fields.
        /// </summary>
        ITransaction tx;
        ISession session;

        public virtual void Dispose()
        {

        }

        public Client()
        {
        }
        ~Client()
        {
        }
        /// <summary>
        /// Every property is virtual, which NHibernate needs in order to build lazy-loading proxies
        /// of this class.
        /// </summary>
        public virtual string Attachmentdirectory
        {
            get { return attachmentdirectory; }
            set { attachmentdirectory = value; }
        }

        public virtual string City
        {
            get { return city; }
            set { city = value; }
        }
        public virtual string EmailTextBody 
        {
            get { return emailtextbody; }
            set { emailtextbody = value; }
        }
        public virtual string EmailSubject 
        {
            get { return emailsubject; }
            set { emailsubject = value; }
        }
        public virtual string Version
        {
            get { return version; }
            set { version = value; }
        }
        public virtual int Mandant
        {
            get { return mandant; }
            set { mandant = value; }
        }
        public virtual int VersionDate
        {
            get { return versiondate; }
            set { versiondate = value; }
        }
        public virtual string Code
        {
            get { return code; }
            set { code = value; }
        }
        public virtual string Currencyformat
        {
            get { return currencyformat; }
            set { currencyformat = value; }
        }
        public virtual string Currencysymbol
        {
            get { return currencysymbol; }
            set { currencysymbol = value; }
        }
        public virtual string Dateformat
        {
            get { return dateformat; }
            set { dateformat = value; }
        }
        public virtual string Drawingsdirectory
        {
            get { return drawingsdirectory; }
            set { drawingsdirectory = value; }
        }
        public virtual string Email
        {
            get { return email; }
            set { email = value; }
        }
        public virtual bool EnableSsl
        {
            get { return enablessl; }
            set { enablessl = value; }
        }
        public virtual string EmailPassword
        {
            get { return emailpassword;}
            set { emailpassword = value;}
        }
        public virtual string EmailUsername
        {
            get { return emailusername; }
            set { emailusername = value; }
        }
        public virtual string Emailsmtppassword
        {
            get { return emailsmtppassword; }
            set { emailsmtppassword = value; }
        }
        public virtual string Emailsmtpusername
        {
            get { return emailsmtpusername; }
            set { emailsmtpusername = value; }
        }
        public virtual System.Guid Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual string Imapserver
        {
            get { return imapserver; }
            set { imapserver = value; }
        }
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }
        public virtual bool Authenticate
        {
            get { return authenticate; }
            set { authenticate = value; }
        }
        public virtual string Popserver
        {
            get { return popserver; }
            set { popserver = value; }
        }
        public virtual string ServerName
        {
            get { return servername; }
            set { servername = value; }
        }
        public virtual string Street
        {
            get { return street; }
            set { street = value; }
        }
        public virtual string Workphone
        {
            get { return workphone; }
            set { workphone = value; }
        }

        /// <summary>
        /// Lists every Client row with no Mandant filter. It is the only method here that
        /// reconnects a disconnected session first. On any exception the error is written to the
        /// console, the transaction is rolled back if one was begun, and null is returned instead
        /// of an empty list.
        /// </summary>
        public static IList GetList()
        {
            IList list = null;
            ITransaction tx = null;
            try
            {
                ISession session = RunExprAn.Instance.getSession();
                if (!session.IsConnected)
                    session.Reconnect();

                tx = session.BeginTransaction();
                list = session.CreateCriteria(typeof(Client)).List();
                tx.Commit();
            }
            catch (System.Exception ex)
            {
                System.Console.Write(ex);
                if (tx != null) tx.Rollback();
            }
            return list;
        }
        /// <summary>
        /// Returns the highest VersionDate over all Client rows through a Max projection, with no
        /// Mandant filter. With rows holding 5 and 9 the list is [9] and 9 is returned. With no
        /// rows, Max yields a single null and 0 is returned. It also returns 0 after an error,
        /// because list then stays null.
        /// </summary>
        public static int HoleMaxVersion()
        {
            IList list = null;
            ITransaction tx = null;
            try
            {
                ISession session = RunExprAn.Instance.getSession();
                tx = session.BeginTransaction();
                ICriteria crit = session.CreateCriteria(typeof(Client))
                    .SetProjection(NHibernate.Criterion.Projections.Max("VersionDate"));
                list = crit.List();
                tx.Commit();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error: " + typeof(Client).ToString() + "\n" + ex.Message);
                if (tx != null) tx.Rollback();
            }
            if (list == null || list.Count == 0 || list[0] == null)
                return 0;
            // The projected value arrives boxed as object and is unboxed to int. Unboxing throws
            // InvalidCastException if the box holds any other numeric type.
            return (int)list[0];
        }

        public virtual Client HoleData(System.Guid Id)
        {
            return HoleData(Id, false);
        }

        /// <summary>
        /// Finds the Client with this Id. Whenever RunExprAn.conf.Mandant is above 0, the row must
        /// also have Mandant equal to RunExprAn.ExprAn_Mandant; at 0 or below, any mandant matches.
        /// The loaded record is a separate object, and the instance this is called on is left
        /// unchanged.
        /// </summary>
        public virtual Client HoleData(System.Guid Id, bool refresh)
        {
            Client client = null;
            try
            {

                session = RunExprAn.Instance.getSession();
                tx = session.BeginTransaction();
                ICriteria crit = session.CreateCriteria(typeof(Client))
                       .Add(Restrictions.Eq("Id", Id));
                if (RunExprAn.conf.Mandant > 0)
                    crit.Add(Restrictions.Eq("Mandant", RunExprAn.ExprAn_Mandant));
                
                // UniqueResult throws when more than one row matches. That lands in the catch
                // block, which shows a message box, and the method returns null, as it does when
                // nothing matches.
                client = crit.UniqueResult<Client>();
                // Refresh re-reads the row from the database, so a copy already held by the
                // session picks up changes saved by other users. It runs only when the caller asks
                // for it and multi-user mode is on.
                if (refresh && RunExprAn.ExprAn_MultiUser && client != null)  session.Refresh(client);
                tx.Commit();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error: " + typeof(Client).ToString() + "\n" + ex.Message);
                if (tx != null) tx.Rollback();
            }
            return client;
        }
        /// <summary>
        /// A failed save or commit is rolled back and throws to the caller.
        /// </summary>
        public virtual System.Guid Save()
        {
            // BeginTransaction runs before the try block, so a failure there reaches the caller
            // without a rollback call.
            session = RunExprAn.Instance.getSession();
            tx = session.BeginTransaction();
            try
            {
                // SaveOrUpdate inserts this object or updates its row, depending on whether
                // NHibernate treats it as new. Either way the instance becomes attached to the
                // session.
                session.SaveOrUpdate(this);
                tx.Commit();
            }
            catch
            {
                tx.Rollback();
                throw;
            }
            // Read after the commit, so it holds whatever identifier the save left on the object.
            return Id;
        }
    }
}

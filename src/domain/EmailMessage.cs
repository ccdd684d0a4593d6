/*
 * EmailMessage records one mail sent for an Inquiry: addresses, subject, comment, date, status, a
 * history code and a list of drawings. It is mapped through NHibernate and stored via the session
 * from RunExprAn.Instance.getSession(). GetHistory turns the history code into display text, and
 * InquiryId exposes the linked inquiry's id. GetGenericList lists the mails of one inquiry,
 * HoleData loads one mail by id, and Save writes this instance, each inside a transaction it
 * begins and commits. Errors raised inside their try blocks are shown in a message box or written
 * to the console rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NHibernate;
using NHibernate.Criterion;
using System.Collections;

namespace ExprAn.domain
{
    public class EmailMessage
    {
        private Guid id;
        private int mandant;
        private Guid useradd;
        private string address;
        private string address2;
        private string comment;
        private string subject;
        /// <summary>
        /// GetGenericList leaves out rows whose Status is 10 or more.
        /// </summary>
        private int status;
        /// <summary>
        /// Read by GetHistory, where only the values 1, 2 and 3 have their own texts.
        /// </summary>
        private int history;
        private DateTime maildate;
        private IList drawings;
        private Inquiry inquiry;

        #region Properties
        /// <summary>
        /// HoleData and Save store their session and transaction here. The static GetGenericList
        /// uses locals.
        /// </summary>
        ITransaction tx;
        ISession session;
        public virtual void Dispose()
        {
          
        }
        public EmailMessage(){}
        ~EmailMessage()
        {
        }

        public virtual Guid Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual int Mandant
        {
            get { return mandant; }
            set { mandant = value; }
        }
        public virtual Guid UserAdd
        {
            get { return useradd; }
            set { useradd = value; }
        }

        public virtual string Address
        {
            get { return address; }
            set { address = value; }
        }

        public virtual string Address2
        {
            get { return address2; }
            set { address2 = value; }
        }
        public virtual string Comment
        {
            get { return comment; }
            set { comment = value; }
        }
        public virtual string Subject
        {
            get { return subject; }
            set { subject = value; }
        }
        public virtual int Status
        {
            get { return status; }
            set { status = value; }
        }
        public virtual int History
        {
            get { return history; }
            set { history = value; }
        }
        public virtual DateTime MailDate
        {
            get { return  maildate;}
            set { maildate = value; }
        }

        /// <summary>
        /// Maps History values 1, 2 and 3 to fixed status texts, and every other value, 0 included,
        /// to the fallback "k.A.". The setter discards its value, so the text always follows
        /// History.
        /// </summary>
        public virtual string GetHistory
        {
            get {
                if (history == 1) return "Anfrage abgesendet";
                if (history == 2) return "Lieferanten Email gesendet";
                if (history == 3) return "Anfrage abgeschlossen";
                return "k.A.";
            }
            set { }
               
        }

        /// <summary>
        /// Returns Guid.Empty when there is no inquiry or when reading its id throws. The setter
        /// changes the Id on the linked Inquiry object, so an Inquiry must be set.
        /// </summary>
        public virtual Guid InquiryId
        {
            get {
                try
                {
                    if (inquiry == null) return Guid.Empty;
                    return inquiry.Id;
                }
                catch
                { return Guid.Empty; }
            }
            set { inquiry.Id = value; }
        }
        public virtual Inquiry Inquiry
        {
            get { return inquiry; }
            set { inquiry = value; }
        }

        /// <summary>
        /// Created as an empty list on first read, or again after being set to null.
        /// </summary>
        public virtual IList Drawings
        {
           get { 
               if(drawings == null)
                   drawings = new System.Collections.Generic.List<object>();
               return drawings; }
           set { drawings = value; }
        }
        #endregion
        #region persistance
        /// <summary>
        /// Returns the mails of this inquiry whose Status is below 10: a mail with Status 9 is
        /// listed, one with 10 is not. The Mandant restriction is added only when conf.Mandant is
        /// above 0. On failure the exception goes to the console and null is returned.
        /// </summary>
        public static IList<EmailMessage> GetGenericList(Guid inqId)
        {
            IList<EmailMessage> list = null;
            ITransaction tx = null;
            try
            {
                ISession session = RunExprAn.Instance.getSession();
                tx = session.BeginTransaction();
                ICriteria crit = session.CreateCriteria(typeof(EmailMessage))
                       .Add(Restrictions.Eq("Inquiry.Id", inqId))
                       .Add(Restrictions.Lt("Status", 10));
                if (RunExprAn.conf.Mandant>0)
                    crit.Add(Restrictions.Eq("Mandant", RunExprAn.ExprAn_Mandant));
                
                list = crit.List<EmailMessage>();
                tx.Commit();
            }
            catch (Exception ex)
            {
                Console.Write(ex);
                if (tx != null) tx.Rollback();
            }
            return list;
        }

        public virtual EmailMessage HoleData(Guid Id)
        {
            return HoleData(Id, false);
        }

        /// <summary>
        /// Follows the same steps as Client.HoleData. It matches on Id, adds Mandant only when
        /// conf.Mandant is above 0, refreshes optionally in multi-user mode, and returns null after
        /// a message box on failure.
        /// </summary>
        public virtual EmailMessage HoleData(Guid Id, bool refresh)
        {
            EmailMessage emailMessage = null;
            try
            {

                session = RunExprAn.Instance.getSession();
                tx = session.BeginTransaction();
                ICriteria crit = session.CreateCriteria(typeof(EmailMessage))
                       .Add(Restrictions.Eq("Id", Id));
                if (RunExprAn.conf.Mandant>0)
                    crit.Add(Restrictions.Eq("Mandant", RunExprAn.ExprAn_Mandant));

                emailMessage = crit.UniqueResult<EmailMessage>();
                if (refresh && RunExprAn.ExprAn_MultiUser && emailMessage != null)  session.Refresh(emailMessage);
                tx.Commit();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + typeof(EmailMessage).ToString() + "\n" + ex.Message);
                if (tx != null) tx.Rollback();
            }
            return emailMessage;
        }
        /// <summary>
        /// On failure the error is shown, the transaction is rolled back and the method still
        /// returns Id, so the return value alone does not show whether the save succeeded. The
        /// session is fetched before the try block, so an exception from getSession does reach the
        /// caller.
        /// </summary>
        public virtual Guid Save()
        {
            session = RunExprAn.Instance.getSession();
            try
            {
                tx = session.BeginTransaction();
                session.SaveOrUpdate(this);
                tx.Commit();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + typeof(Message).ToString() + "\n" + ex.Message);
                if (tx != null) tx.Rollback();
            }
            return this.Id;
        }
        #endregion
    }
}

/*
 * Contact is a mapped person record linked to one Supplier and to inquiry and message collections,
 * loaded and saved through the NHibernate session from RunExprAn.Instance.getSession().
 * SupplierName, SupplierKey, SupplierId and PoolId pass through to the Supplier and its first
 * Pool, and fall back to empty values when there is no supplier. HoleData, HoleDataEmail and
 * HoleContacts look contacts up by id, by address or by inquiry. GetGenericList lists contacts per
 * mandant. Each data method begins and commits its own transaction.
 */
using System;
using System.Collections;
using NHibernate;
using NHibernate.Criterion;
using System.Collections.Generic;
using System.Windows.Forms;


namespace ExprAn.domain
{
    public class Contact
    {
        private string email;
        private Guid id;
        private int mandant;
        private string name;
        private string sex;
        private bool checkbox;
        private Supplier supplier;
        /// <summary>
        /// Starts as an empty list, so a new Contact can take inquiries before it is saved. Unlike
        /// Messages, the Inquiries getter does not recreate the list once it has been set to null.
        /// </summary>
        private IList inquiries = new System.Collections.Generic.List<object>();
        private IList messages  = new System.Collections.ArrayList();
        
        /// <summary>
        /// Save, HoleData, HoleDataEmail and HoleContacts store their session and transaction here.
        /// The static GetGenericList uses locals instead.
        /// </summary>
        ITransaction tx;
        ISession session;

        public virtual void Dispose()
        {
           
        }

        public Contact()
        {
        }
        ~Contact()
        {
        }

        public virtual string Email
        {
            get { return email; }
            set { email = value; }
        }
        public virtual Supplier Supplier
        {
            get { return supplier; }
            set { supplier = value; }
        }
        /// <summary>
        /// Returns an empty string when there is no supplier or when reading the name throws. The
        /// setter writes into the Supplier object itself, so it needs Supplier to be non-null.
        /// </summary>
        public virtual string SupplierName
        {
            get{
                try{
                    if (supplier == null) return "";
                    return supplier.Companyname;
                }catch { return ""; }
            }
            set { supplier.Companyname = value; }
        }
        public virtual string SupplierKey
        {
            get
            {
                try
                {
                    if (supplier == null) return "";
                    return supplier.ExternalKey;
                }
                catch { return ""; }
            }
            set { supplier.ExternalKey = value; }
        }
        /// <summary>
        /// Guid.Empty stands for no supplier. HoleContacts reads this getter, so a contact without
        /// a supplier adds Guid.Empty to its result.
        /// </summary>
        public virtual Guid SupplierId
        {
            get{
                try{
                    if (supplier == null) return Guid.Empty;
                    return supplier.Id;
                }catch { return Guid.Empty; }
            }
            set { supplier.Id = value; }
        }
        /// <summary>
        /// Only the first entry of supplier.Pools counts. With no supplier, or an empty Pools list,
        /// the getter returns Guid.Empty. The setter overwrites the Id of that first Pool and
        /// throws if there is none.
        /// </summary>
        public virtual Guid PoolId
        {
            get
            {
                try
                {
                    if (supplier == null || supplier.Pools.Count == 0 ) return Guid.Empty;
                    return ((Pool)supplier.Pools[0]).Id;
                }
                catch { return Guid.Empty; }
            }
            set { ((Pool)supplier.Pools[0]).Id = value; }
        }
        public virtual int Mandant
        {
            get { return mandant; }
            set { mandant = value; }
        }
        public virtual string Sex
        {
            get { return sex; }
            set { sex = value; }
        }
        public virtual Guid Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual bool Checkbox
        {
            get { return checkbox; }
            set { checkbox = value; }
        }
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Recreated as an empty ArrayList whenever it has become null, so callers can add to it
        /// without checking for null.
        /// </summary>
        public virtual IList Messages
        {
           get { 
               if(messages == null)
                   messages = new System.Collections.ArrayList();
               return messages; }
           set { messages = value; }
        }
        public virtual IList Inquiries
        {
            get { return inquiries; }
            set { inquiries = value; }
        }

        /// <summary>
        /// A failed save is rolled back and its exception reaches the caller. Returns Id after
        /// SaveOrUpdate so the caller gets the record's identifier.
        /// </summary>
        public virtual Guid Save()
        {
            session = RunExprAn.Instance.getSession();
            tx = session.BeginTransaction();
            try
            {
                session.SaveOrUpdate(this);
                tx.Commit();
            }
            catch
            {
                tx.Rollback();
                throw;
            }
            return Id;
        }

        public virtual Contact HoleData(Guid Id)
        {
            return HoleData(Id, false);
        }

        /// <summary>
        /// Works like Client.HoleData. It matches on Id and adds the Mandant restriction only when
        /// conf.Mandant is above 0. It refreshes only when asked and in multi-user mode. It returns
        /// null when nothing matches, or after showing a message box on failure.
        /// </summary>
        public virtual Contact HoleData(Guid Id, bool refresh)
        {
            Contact  contact = null;
            try
            {
                session = RunExprAn.Instance.getSession();
                tx = session.BeginTransaction();
                ICriteria crit = session.CreateCriteria(typeof(Contact))
                       .Add(Restrictions.Eq("Id", Id));
                if (RunExprAn.conf.Mandant > 0)
                    crit.Add(Restrictions.Eq("Mandant", RunExprAn.ExprAn_Mandant));
                contact = crit.UniqueResult<Contact>();
                
                if (refresh && RunExprAn.ExprAn_MultiUser && contact != null)  session.Refresh(contact);
                tx.Commit();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + typeof(Contact).ToString() + "\n" + ex.Message);
                if (tx != null) tx.Rollback();
            }
            return contact;
        }

        /// <summary>
        /// Looks a contact up by exact Email, with no Mandant filter, and returns null when none
        /// matches. It has no catch block, so any exception reaches the caller. That includes the
        /// one UniqueResult raises when two contacts share the address.
        /// </summary>
        public virtual Contact HoleDataEmail(string Email)
        {
            session = RunExprAn.Instance.getSession();
            tx = session.BeginTransaction();
            Contact contact = (Contact) session.CreateCriteria<Contact>()
                   .Add(Restrictions.Eq("Email", Email ))
                   .UniqueResult();
            tx.Commit();
            return contact;
        }

        /// <summary>
        /// Returns the SupplierId of each contact linked to the inquiry whose Id equals InqId, as
        /// boxed Guids in query order. A supplier shared by two such contacts appears twice. No
        /// Mandant filter is applied.
        /// </summary>
        public virtual ArrayList HoleContacts(int InqId)
        {
            ArrayList list = new ArrayList();
            session = RunExprAn.Instance.getSession();
            tx = session.BeginTransaction();
            ICriteria crit = session.CreateCriteria(typeof(Contact));
            // The alias joins the Inquiries collection, so the restriction below can test a
            // property of the joined inquiry.
            crit.CreateAlias("Inquiries", "b");
            crit.Add(Restrictions.Eq("b.Id", InqId));
            IList contacts = crit.List();
            foreach (Contact contact in contacts)
            {
                list.Add(contact.SupplierId);
            }
            tx.Commit();
            return list;
        }

        public static IList<Contact> GetGenericList()
        {
            return  GetGenericList(0);
        }
        /// <summary>
        /// The contacts of the inquiry with this number (Id_Mail), or all of them for 0. Returns
        /// null on failure, and the exception goes only to the console.
        /// </summary>
        public static IList<Contact> GetGenericList(int InquiryId)
        {
            IList<Contact> list = null;
            ITransaction tx = null;
            try
            {
                ISession session = RunExprAn.Instance.getSession();
                tx = session.BeginTransaction();
                ICriteria crit = session.CreateCriteria(typeof(Contact));
                // For a nonzero InquiryId the join filters on the inquiry's Id_Mail, not on its Id
                // as HoleContacts does.
                if (InquiryId != 0)
                    crit.CreateAlias("Inquiries", "b").Add(Restrictions.Eq("b.Id_Mail", InquiryId));
                // Unlike HoleData, the Mandant restriction is always added and compares against
                // conf.Mandant. With conf.Mandant at 0, only rows whose Mandant is 0 come back.
                // Permissions is loaded with separate selects rather than a join.
                list = crit
                       .Add(Restrictions.Eq("Mandant", RunExprAn.conf.Mandant))
                       .SetFetchMode("Permissions", FetchMode.Select).List<Contact>();
                
                tx.Commit();
            }
            catch (Exception ex)
            {
                Console.Write(ex);
                if (tx != null) tx.Rollback();
            }
            return list;
        }


    }
}

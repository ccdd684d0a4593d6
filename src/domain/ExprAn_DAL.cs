/*
 * Maps a reply message and a role to database tables through NHibernate mapping attributes, and
 * gives static query helpers that load messages by inquiry, supplier, status or any one field.
 * Each helper gets the shared session from RunExprAn.Instance, runs a criteria query inside a
 * transaction, and catches its own exceptions, rolling back when a transaction was begun. Message
 * also has unmapped properties that either read through to its Supplier and Inquiry or compute
 * discounted net prices from the stored price and discount pairs. HoleData and Save keep the
 * session and transaction they use in instance fields. Several queries add a Mandant filter when
 * RunExprAn.conf.Mandant is above zero.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using NHibernate.Cfg;
using NHibernate.Mapping.Attributes;
using NHibernate;
using NHibernate.Criterion;
using System.Xml.Serialization;

namespace ExprAn.domain
{
    /// <summary>
    /// The class is mapped with Lazy=true, so NHibernate may hand out proxies of Message, which
    /// needs every public member to be virtual.
    /// </summary>
    [Class(Table="Message", Lazy=true)]
    public class Message
        {
            System.Guid id;
            int mandant;
            string subject;
            string text;
            string emailfrom;
            string emailto;
            int status;
            int rating01;
            int rating02;
            int rating03;
            double price01;
            double price02;
            double price03;
            double discount01;
            double discount02;
            double discount03;
            string delivery;
            string quotenum;
            string annulation;
            string canceldue;
            string comment;
            string response;
            ExprAn.domain.Inquiry inquiry;
            ExprAn.domain.Supplier supplier;
            DateTime maildate;
            /// <summary>
            /// Backs the Drawings bag mapping; it stays null until NHibernate fills it or Drawings
            /// is first read.
            /// </summary>
            IList drawings;
            /// <summary>
            /// The tx and session fields are set by HoleData and Save and overwritten on every
            /// call; the static query helpers use locals instead.
            /// </summary>
            ITransaction tx;
            ISession session;

        /// <summary>TOPRINT marks a valid reply, the one that the ranking reads.</summary>
        public enum STATUS { TOPRINT = 5 }

        public virtual void Dispose(){}
        public Message() { }
        ~Message() { }

        #region "Properties"
        /// <summary>
        /// guid.comb lets NHibernate create the Id on insert, so callers don't set it before Save.
        /// </summary>
        [Id(0, Column = "ID", Name = "Id", UnsavedValue = "00000000-0000-0000-0000-000000000000", Type = "Guid")]
        [Generator(1, Class = "guid.comb")]
        public virtual System.Guid Id { set { id = value; } get { return id; } }
        [Property(Column = "Mandant", Name = "Mandant", Lazy = false)]
        public virtual int Mandant { set { mandant = value; } get { return mandant; } }
        /// <summary>
        /// InquiryId and PriceSet1 to PriceSet3 are read through this reference and are not mapped
        /// themselves.
        /// </summary>
        [ManyToOne(Name = "Inquiry", Column ="InquiryId", ClassType = typeof(ExprAn.domain.Inquiry))]
        public virtual ExprAn.domain.Inquiry Inquiry { set { inquiry = value; } get { return inquiry; } }
        [ManyToOne(Name = "Supplier", Column = "SupplierId", ClassType = typeof(ExprAn.domain.Supplier))]
        public virtual ExprAn.domain.Supplier Supplier { set { supplier = value; } get { return supplier; } }

        /// <summary>
        /// Unmapped. The getter gives "" when there is no supplier or when reading it throws. The
        /// setter writes into the referenced Supplier and does nothing when there is none.
        /// </summary>
        public virtual string SupplierCompanyname
        { 
            get {
                try
                {
                    if (supplier == null)
                        return "";
                    else
                        return supplier.Companyname;
                }
                catch { return ""; }
            }
            set
            {
                if (supplier != null)
                {
                    supplier.Companyname = value;
                }
            }
        }
        
        /// <summary>
        /// Same pattern as SupplierCompanyname, applied to the supplier's ExternalKey.
        /// </summary>
        public virtual string SupplierKey
        { 
            get
            {
                try
                {
                    if (supplier == null)
                        return "";
                    else
                        return supplier.ExternalKey;
                }
                catch { return ""; }
            }
            set
            {
                if (supplier != null)
                {
                    supplier.ExternalKey = value;
                }
            }
        }
        
        /// <summary>
        /// Gives Guid.Empty when there is no supplier or reading it throws. The setter drops the
        /// value, so this cannot change the supplier. GetGenericList(Guid) compares it with each
        /// contact's SupplierId.
        /// </summary>
        public virtual System.Guid SupplierId
        { 
            get {
                try
                {
                    if (supplier== null)
                        return Guid.Empty;
                    else
                        return supplier.Id;
                }
                catch { return Guid.Empty; }
            }
            set
            {
            }
        }

        /// <summary>
        /// The getter gives Guid.Empty without an inquiry. The setter writes into the Id of the
        /// referenced Inquiry object, so Inquiry must be set before it is used.
        /// </summary>
        public virtual System.Guid InquiryId
        { 
            get {
                if (inquiry == null)
                    return Guid.Empty;
                else
                    return inquiry.Id;
            }
            set
            {
                inquiry.Id = value;
            }        
        }

        /// <summary>
        /// The getter gives "" without an inquiry. The setter writes into the inquiry and needs
        /// Inquiry to be set; PriceSet2 and PriceSet3 below follow the same rule.
        /// </summary>
        public virtual string PriceSet1
        { 
            get {
                if (inquiry == null)
                    return "";
                else
                    return inquiry.PriceSet1;
            }
            set
            {
                inquiry.PriceSet1 = value;
            }        
        }

        public virtual string PriceSet2
        { 
            get {
                if (inquiry == null)
                    return "";
                else
                    return inquiry.PriceSet2;
            }
            set
            {
                inquiry.PriceSet2 = value;
            }        
        }

        public virtual string PriceSet3
        { 
            get {
                if (inquiry == null)
                    return "";
                else
                    return inquiry.PriceSet3;
            }
            set
            {
                inquiry.PriceSet3 = value;
            }        
        }
        
        [Property(Column = "Subject", Name = "Subject", Type = "System.String")]
        public virtual string Subject { set { subject = value; } get { return subject; } }
        [Property(Column = "Price01", Name = "Price01", Type = "System.Double")]
        public virtual double Price01 { set { price01 = value; } get { 
            return price01; } }   
        /// <summary>
        /// Net price as text: two decimals in the current culture plus " €". With Price01 200 and
        /// Discount01 15 it computes 200 - 200*15/100 = 170 and shows "170.00 €". A discount of
        /// zero or less shows the gross price. The setter ignores its value.
        /// </summary>
        public virtual string Price01Netto
        {
            get
            {
                if (discount01 > 0)
                {
                    return Math.Round(price01 - price01 * discount01 / 100, 2).ToString("F2") + " €";
                }
                else
                {
                    return price01.ToString("F2") + " €";
                }
            }
            set
            {
            }
        }

        /// <summary>
        /// Numeric form of Price01Netto, rounded to two places. With 99.99 and 3 it computes 99.99
        /// - 2.9997 = 96.9903, which rounds to 96.99.
        /// </summary>
        public virtual double Price01NettoVal
        {
            get
            {
                if (discount01 > 0)
                {
                    return Math.Round(price01 - price01 * discount01 / 100, 2);
                }
                else
                {
                    return price01;
                }
            }
            set{}
        }

        [Property(Column = "Price02", Name = "Price02", Type = "System.Double")]
        public virtual double Price02 { set { price02 = value; } get { return price02; } }   
        /// <summary>
        /// Same rule as Price01Netto, applied to Price02 and Discount02.
        /// </summary>
        public virtual string Price02Netto 
        {
           get
            {
                if (discount02 > 0)
                {
                    return Math.Round(price02 - price02 * discount02 / 100, 2).ToString("F2") + " €";
                }
                else
                {
                    return price02.ToString("F2") + " €"; ;
                }
            }
            set
            {
            }
        }

        /// <summary>
        /// Same rounding as Price01NettoVal, applied to Price02 and Discount02.
        /// </summary>
        public virtual double Price02NettoVal
        {
            get
            {
                if (discount02 > 0)
                {
                    return Math.Round(price02 - price02 * discount02 / 100, 2);
                }
                else
                {
                    return price02;
                }
                
            }
            set
            {
            }
        }

        [Property(Column = "Price03", Name = "Price03", Type = "System.Double")]
        public virtual double Price03 { set { price03 = value; } get { return price03; } }   
        /// <summary>
        /// Same rule as Price01Netto, applied to Price03 and Discount03.
        /// </summary>
        public virtual string Price03Netto 
        {
           get
            {
                if (discount03 > 0)
                {
                    return Math.Round(price03 - price03 * discount03 / 100, 2).ToString("F2") + " €";
                }
                else
                {
                    return price03.ToString("F2") + " €"; ;
                }
            }
            set
            {
            }
        }

        /// <summary>
        /// Same rounding as Price01NettoVal, applied to Price03 and Discount03.
        /// </summary>
        public virtual double Price03NettoVal
        {
            get
            {
                if (discount03 > 0)
                {
                    return Math.Round(price03 - price03 * discount03 / 100, 2);
                }
                else
                {
                    return price03;
                }
                
            }
            set
            {
            }
        }

        /// <summary>
        /// A percentage; the netto properties take 15 to mean 15 percent off the matching price.
        /// </summary>
        [Property(Column = "Discount01", Name = "Discount01", Type = "System.Double")]
        public virtual double Discount01 { set { discount01 = value; } get { return discount01; } }

        [Property(Column = "Discount02", Name = "Discount02", Type = "System.Double")]
        public virtual double Discount02 { set { discount02 = value; } get { return discount02; } }
        
        [Property(Column = "Discount03", Name = "Discount03", Type = "System.Double")]
        public virtual double Discount03 { set { discount03 = value; } get { return discount03; } }
                
        [Property(Column = "Delivery", Name = "Delivery", Type = "System.String")]
        public virtual string Delivery { set { delivery = value; } get { return delivery; } }
        [Property(Column = "Response", Name = "Response", Type = "System.String")]
        public virtual string Response {set {response = value;} get {return response;}} 
        [Property(Column = "Quotenum", Name = "Quotenum", Type = "System.String")]
        public virtual string Quotenum { set { quotenum = value; } get { return quotenum; } }
        [Property(Column = "Annulation", Name = "Annulation", Type = "System.String")]
        public virtual string Annulation { set { annulation = value; } get { return annulation; } }
        [Property(Column = "Canceldue", Name = "Canceldue", Type = "System.String")]
        public virtual string Canceldue { set { canceldue = value; } get { return canceldue; } }
        [Property(Column = "Comment", Name = "Comment", Type = "System.String")]
        public virtual string Comment { set { comment = value; } get { return comment; } }
        [Property(Column = "MailDate", Name = "MailDate")]
        public virtual DateTime MailDate { set { maildate = value; } get { return maildate; } }
        /// <summary>
        /// Most query helpers keep only messages with Status below 10. The placeholders built in
        /// GetGenericList(Guid) use 0.
        /// </summary>
        [Property(Column = "Status", Name = "Status")]
        public virtual int Status { set { status = value; } get { return status; } }
        [Property(Column = "Rating01", Name = "Rating01")]
        public virtual int Rating01 { set { rating01 = value; } get { return rating01; } }
        [Property(Column = "Rating02", Name = "Rating02")]
        public virtual int Rating02 { set { rating02 = value; } get { return rating02; } }
        [Property(Column = "Rating03", Name = "Rating03")]
        public virtual int Rating03 { set { rating03 = value; } get { return rating03; } }
        [Property(Column = "Text", Name = "Text", Type = "System.String")]
        public virtual string Text { set { text = value; } get { return text; } }
        [Property(Column = "EmailTo", Name = "EmailTo")]
        public virtual string EmailTo { set { emailto = value; } get { return emailto; } }
        [Property(Column = "EmailFrom", Name = "EmailFrom")]
        public virtual string EmailFrom { set { emailfrom = value; } get { return emailfrom; } }

        /// <summary>
        /// Reads the field and not Drawings, so before the bag is loaded or first read it gives ""
        /// rather than "0". A failure while counting also gives "".
        /// </summary>
        public virtual string DrawingsCount 
        {
            get
            {
                try
                {
                    if (drawings == null)
                        return "";
                    else
                        return drawings.Count.ToString();
                }
                catch { return ""; }
            }
            set { }
        }
        /// <summary>
        /// Drawing rows are joined through their AnfrageId column. Cascade all carries saves and
        /// deletes of a message on to its drawings.
        /// </summary>
        [Bag(Name="Drawings", Table="Drawings", Cascade="all", Lazy=true)]
        [Key(1, Column = "AnfrageId")]
        [OneToMany(2, ClassType=typeof(Drawing))]
        public virtual IList Drawings 
        { 
            set { drawings = value; } 
            // Creating an empty list on first access means callers never get null from
            // Drawings.
            get
            {
                if (drawings == null)
                {
                    drawings = new System.Collections.Generic.List<object>();
                }
                return drawings;
            }
        }

        /// <summary>
        /// All messages with no status or Mandant filter, in descending Id order. On failure the
        /// error goes to the console and the caller gets null.
        /// </summary>
        public static IList GetList()
        {
            IList list = null;
            ITransaction tx = null;

            try
            {
                ISession mySession = RunExprAn.Instance.getSession();

                // A disconnected shared session is reconnected before a transaction is begun on
                // it.
                if (!mySession.IsConnected)
                {
                    mySession.Reconnect();
                }

                tx = mySession.BeginTransaction();

                list = mySession.CreateCriteria(typeof(Message))
                    .AddOrder(Order.Desc("Id"))
                    .List();

                tx.Commit();
            }
            catch (Exception er)
            {
                Console.Write(er);
                if (tx != null)
                    tx.Rollback();
            }

            return list;
        }

        /// <summary>
        /// Messages with Status below 10, with no ordering and no Mandant filter. On failure the
        /// caller gets null.
        /// </summary>
        public static IList<Message> GetGenericList()
        {
            IList<Message> list = null;
            ITransaction tx = null;

            try
            {
                ISession mySession = RunExprAn.Instance.getSession();

                if (!mySession.IsConnected)
                {
                    mySession.Reconnect();
                }

                tx = mySession.BeginTransaction();

                list = mySession.CreateCriteria(typeof(Message))
                    .Add(Restrictions.Lt("Status", 10))
                    .List<Message>();

                tx.Commit();
            }
            catch (Exception er)
            {
                Console.Write(er);
                if (tx != null)
                {
                    tx.Rollback();
                }
            }

            return list;
        }

        /// <summary>
        /// Builds one inquiry's reply list. It first looks for the inquiry with Status above 0 and
        /// returns null if there is none. Otherwise it loads the inquiry's messages with Status
        /// below 10, newest MailDate first. It then adds an unsaved placeholder for each contact
        /// linked to the inquiry whose supplier has no message in the list. For example, with
        /// contacts A, B and C and two replies from A, the result is A, A, then placeholders for B
        /// and C.
        /// </summary>
        public static IList<Message> GetGenericList(System.Guid InqId)
        {
            IList<Message> list = null;
            ITransaction tx = null;

            try
            {
                ISession mySession = RunExprAn.Instance.getSession();

                if (!mySession.IsConnected)
                {
                    mySession.Reconnect();
                }

                tx = mySession.BeginTransaction();

                ICriteria cr = mySession.CreateCriteria(typeof(Inquiry));

                cr.Add(Restrictions.Eq("Id", InqId) );
                cr.Add(Restrictions.Gt("Status", 0));

                Inquiry inq = cr.UniqueResult<Inquiry>();

                if (inq == null)
                {
                    tx.Commit();
                    return list;
                }
                else
                {
                    if (inq.Id != Guid.Empty && inq.Status > 0)
                    {

                        // This list is filled in place below, so real replies come first and
                        // placeholders follow them.
                        ICriteria cri = mySession.CreateCriteria(typeof(Message))
                            .Add(Restrictions.Lt("Status", 10))
                            .Add(Restrictions.Eq("Inquiry", inq))
                            .AddOrder(Order.Desc("MailDate"));
                            
                        list = cri.List<Message>();

                        // Add dummy entries for all other suppliers
                        ICriteria crCont = mySession.CreateCriteria(typeof(Contact));
                        // The alias joins Contact to its Inquiries collection, so the next
                        // restriction keeps only contacts linked to this inquiry.
                        crCont.CreateAlias("Inquiries", "b");
                        crCont.Add(Restrictions.Eq("b.Id", InqId));
                        
                        IList suppliers = crCont.List();

                        foreach (Contact s in suppliers)
                        {
                            bool result = false;
                            // A supplier counts as answered if any entry in the list matches it,
                            // including placeholders added for earlier contacts.
                            foreach (Message m in list)
                            {
                                if (m.SupplierId == s.SupplierId)
                                {
                                    result = true; 
                                }
                            }

                            if (!result)
                            {
                               // The placeholder is only put in the returned list and never saved
                               // here. Its Status of 0 keeps it apart from real replies.
                               Message dummy = new Message();
                               dummy.SupplierCompanyname = "Alex";
                               dummy.Status = 0;
                               dummy.Annulation = "";
                               dummy.Inquiry = inq;
                               dummy.Supplier = s.Supplier;

                               list.Add(dummy);

                            }

                        }

                    }
                    tx.Commit();
                }

            }
            catch (Exception er)
            {
                Console.Write(er);
                if (tx != null)
                    tx.Rollback();
            }

            return list;
        }


        /// <summary>
        /// Equality filter on any mapped property name, newest MailDate first. A wrong property
        /// name or value type fails inside the try, and the caller gets null.
        /// </summary>
        public static IList GetList(string field, object val)
        {
            IList list = null;
            ITransaction tx = null;

            try
            {
                ISession mySession = RunExprAn.Instance.getSession();

                if (!mySession.IsConnected)
                {
                    mySession.Reconnect();
                }

                tx = mySession.BeginTransaction();

                list = mySession.CreateCriteria(typeof(Message))
                    .Add(Restrictions.Eq(field, val))
                    .AddOrder(Order.Desc("MailDate"))
                    .List();

                tx.Commit();
            }
            catch (Exception er)
            {
                Console.Write(er);
                if (tx != null)
                    tx.Rollback();
            }

            return list;
        }

        /// <summary>
        /// The inquiry's messages with Status below 10, newest first. Here errors are shown in a
        /// message box instead of the console. This helper does not reconnect the session.
        /// </summary>
        public static IList<Message> GetList(ExprAn.domain.Inquiry inquiry)
        {
            IList<Message> list = null;
            ITransaction tx = null;

            try
            {
                ISession mySession = RunExprAn.Instance.getSession();
                tx = mySession.BeginTransaction();
                
                ICriteria cr = mySession.CreateCriteria(typeof(Message))
                    .Add(Restrictions.Eq("Inquiry", inquiry))
                    .AddOrder(Order.Desc("MailDate"))
                    .Add(Restrictions.Lt("Status", 10));
                
                // The switch is conf.Mandant, but the compared value is RunExprAn.ExprAn_Mandant.
                if (RunExprAn.conf.Mandant > 0)
                    cr.Add(Restrictions.Eq("Mandant", RunExprAn.ExprAn_Mandant));

                list = cr.List<Message>();
                tx.Commit();
            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show("Error: " + typeof(Message).ToString() + "\n" + er.Message);

                if (tx != null)
                    tx.Rollback();
            }

            return list;
        }
        
        /// <summary>
        /// Loads the supplier and inquiry by Id through their own HoleData, then filters messages
        /// by both, with the same status and Mandant rules as GetList(Inquiry).
        /// </summary>
        public static IList GetList(System.Guid InquiryId, System.Guid SupplierId, bool reload)
        {
            IList list = null;
            ITransaction tx = null;
            try
            {
                ISession mySession = RunExprAn.Instance.getSession();
                tx = mySession.BeginTransaction();

                Supplier supplier = new Supplier().HoleData(SupplierId);
                Inquiry inquiry = new Inquiry().HoleData(InquiryId);

                ICriteria cr = mySession.CreateCriteria(typeof(Message))
                    .Add(Restrictions.Eq("Inquiry", inquiry))
                    .Add(Restrictions.Eq("Supplier", supplier))
                    .AddOrder(Order.Desc("MailDate"))
                    .Add(Restrictions.Lt("Status", 10));
                if(RunExprAn.conf.Mandant > 0)
                    cr.Add(Restrictions.Eq("Mandant", RunExprAn.ExprAn_Mandant));

                list = cr.List();

            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show("Error: " + typeof(Message).ToString() + "\n" + er.Message);
                if(tx != null)
                    tx.Rollback();
            }

            return list;
        }
        
        /// <summary>
        /// Filters by both entities with Status below 10 and reconnects first, but applies no
        /// Mandant filter.
        /// </summary>
        public static IList GetList(ExprAn.domain.Inquiry inquiry, ExprAn.domain.Supplier supplier)
        {
            IList list = null;
            ITransaction tx = null;
            try
            {
                ISession mySession = RunExprAn.Instance.getSession();
                
                if (!mySession.IsConnected)
                {
                    mySession.Reconnect();
                }

                tx = mySession.BeginTransaction();

                list = mySession.CreateCriteria(typeof(Message))
                    .Add(Restrictions.Lt("Status", 10))
                    .Add(Restrictions.Eq("Inquiry", inquiry))
                    .Add(Restrictions.Eq("Supplier", supplier))
                    .AddOrder(Order.Desc("MailDate")).List();
                tx.Commit();
            }

            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show("Error: " + typeof(Message).ToString() + "\n" + er.Message);
                if (tx != null)
                    tx.Rollback();
            }

            return list;
        }

        /// <summary>
        /// Loads without the multi-user refresh.
        /// </summary>
        public virtual Message HoleData(System.Guid Id )
        {
            return HoleData(Id, false);
        }

        /// <summary>
        /// The result is a new object from the session, not this instance filled in. It is null
        /// when no row matches, when the Mandant filter excludes the row, or when the load fails; a
        /// failure is also reported in a message box.
        /// </summary>
        public virtual Message HoleData(System.Guid Id, bool refresh)
        {
            Message message = null;
            try 	 
	        {
                session = RunExprAn.Instance.getSession();

                tx = session.BeginTransaction();

                ICriteria cr = session.CreateCriteria(typeof(Message))
                    .Add(Restrictions.Eq("Id", Id));

                if (RunExprAn.conf.Mandant > 0)
                    cr.Add(Restrictions.Eq("Mandant", RunExprAn.ExprAn_Mandant));

                // UniqueResult throws if more than one row matches; the catch below turns that
                // into a null result.
                message = cr.UniqueResult<Message>();

                if (refresh && RunExprAn.ExprAn_MultiUser && message != null)
                {
                    // re-read user's data to get changes from other users
                    session.Refresh(message);
                }

                tx.Commit();
            }

	        catch (Exception er)
	        {
                System.Windows.Forms.MessageBox.Show("Error: " + typeof(Message).ToString() + "\n" + er.Message);
                if(tx != null)
                    tx.Rollback();
            }

            return message;
        }

        /// <summary>
        /// SaveOrUpdate inserts when Id still equals the unsaved value, letting guid.comb assign
        /// one, and updates otherwise; the returned Id is the stored one. Drawings are saved along
        /// through the cascade. A failed save is rolled back and its exception reaches the caller.
        /// </summary>
        public virtual System.Guid Save()
        {
            // Unlike the query helpers, Save lets its exception reach the caller after the
            // rollback.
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
            
            return this.Id;
        }
        #endregion
    }

    /// <summary>
    /// Mapped to Roles without lazy loading. Only Client, Id and Name carry mapping attributes, so
    /// Groups and Users are not filled by this mapping.
    /// </summary>
    [Class(Table = "Roles", Lazy = false)]
    public class Role
    {
        private Client client;
        private IList groups;
        private System.Guid id;
        private int name;
        private IList users;

        public virtual void Dispose() { }
        public Role() { }
        ~Role() { }

        #region "Properties"

        /// <summary>
        /// Many-to-one to Client through the ClientId column.
        /// </summary>
        [ManyToOne(Name = "Client", Column = "ClientId", ClassType = typeof(Client))]
        public virtual Client Client { set { client = value; } get { return client; } }

        public virtual IList Groups { set { groups = value; } get { return groups; } }

        [Id(0, Column = "ID", Name = "Id", UnsavedValue = "00000000-0000-0000-0000-000000000000", Type = "Guid")]
        [Generator(1, Class = "guid.comb")]
        public virtual System.Guid Id { set { id = value; } get { return id; } }

        /// <summary>
        /// Name is stored and mapped as an int, not as text.
        /// </summary>
        [Property(Column = "Name", Name = "Name")]
        public virtual int Name { set { name = value; } get { return name; } }

        public virtual IList Users { set { users = value; } get { return users; } }
        #endregion
    }
}

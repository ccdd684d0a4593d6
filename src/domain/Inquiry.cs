/*
 * Inquiry is an NHibernate-mapped record with helpers that query or save it. Each helper runs in
 * its own transaction on the session from RunExprAn.Instance.getSession(). List and lookup queries
 * add a filter on RunExprAn.ExprAn_Mandant only when RunExprAn.conf.Mandant is above zero, and the
 * list queries also keep only rows with Status below 10. Save numbers a new inquiry through
 * HoleMaxId before writing it. Read helpers roll back on failure, report the error by console or
 * message box and return null or 0, while Save rolls back and rethrows.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using NHibernate;
using NHibernate.Criterion;
using System.Collections.Generic;

namespace ExprAn.domain
{
	/// <summary>
	/// Every member is virtual, which NHibernate needs when it builds proxy subclasses of a mapped
	/// class.
	/// </summary>
	public class Inquiry
	{
		
		public virtual void Dispose() {
		}
		
		#region private fields
		private string description;
		private Guid id;
		private Int32 id_mail;
		private DateTime inquiryend;
		private DateTime inquirystart;
		private int status;
		private Int32 mandant;
		private Guid useradd;
		private string priceset1;
		private string priceset2;
		private string priceset3;
        private string reference;
		private string comment;
        private DateTime inquiryfinish;
		private Article article;
		private Pool pool;
		private IList drawings;
		private IList contacts;
		private IList messages;
        /// <summary>
        /// HoleData, HoleDataMail and Save overwrite these two fields on each call with the current
        /// session and a new transaction; the static helpers use locals of the same names instead.
        /// </summary>
        private ITransaction tx;
        private ISession session;

		#endregion

        #region constructor

        public Inquiry() { }
		~Inquiry() {
		}
		#endregion
		
		#region public properties

		public virtual string Description {
			get { 
				return description;
				}
			set {
				description = value;
				}
		}
		
		public virtual Guid Id {
			get { return id; }
			set { id = value; }
		}
		public virtual DateTime Inquiryend {
			get { return inquiryend; }
			set { inquiryend = value; }
		}
		public virtual DateTime Inquirystart {
			get { return inquirystart; }
			set { inquirystart = value; }
		}
		public virtual DateTime Inquiryfinish
        {
			get { return inquiryfinish; }
			set { inquiryfinish = value; }
		}
		
		public virtual Int32 Status
		{
			get { return status; }
			set { status = value; }
		}
		
		public virtual Int32 Mandant
		{
			get { return mandant; }
			set { mandant = value; }
		}
		public virtual Int32 Id_Mail
		{
			get { return id_mail; }
			set { id_mail = value; }
		}
		
		/// <summary>
		/// The getter gives an empty string when no article is attached or reading its name throws.
		/// The setter writes through to the attached Article, so one must be set before assigning.
		/// </summary>
		public virtual string ArticleName{
			get {
				try{
					if(article==null) return "";
					return article.Name;
				}catch{
					return "";
				}
			}
			set {
				article.Name = value;
			}
		}
		public virtual Article Article {
			get {
				if(article==null) return null;
				return article;
			}
			set { article = value; }
		}

		public virtual string Comment
		{
			get { return comment; }
			set { comment= value; }
		}
		public virtual string Reference
		{
			get { return reference; }
			set { reference = value; }
		}
		
		public virtual string PriceSet1
		{
			get { return priceset1; }
			set { priceset1= value; }
		}
		public virtual string PriceSet2
		{
			get { return priceset2; }
			set { priceset2= value; }
		}
		public virtual string PriceSet3
		{
			get { return priceset3; }
			set { priceset3= value; }
		}
		public virtual Pool Pool {
			get { return pool; }
			set {
				pool = value;
				}
		}
		public virtual string PoolName{
			get {
				try{
					if(pool==null) return "";
					return pool.Name;
				}catch{
					return "";
				}
			}
			set {
				pool.Name = value;
			}
		}
		/// <summary>
		/// Gives the attached pool's Id as text, or an empty string when there is none. Assignments
		/// are ignored.
		/// </summary>
		public virtual string PoolId{
			get {
				try{
					if(pool==null) return "";
					return pool.Id.ToString();
				}catch{
					return "";
				}
			}
			set {
			}
		}
		public virtual Guid UserAdd
		{
			get { return useradd; }
			set { useradd = value; }
		}
		
		
		/// <summary>
		/// Returns open inquiries, meaning Status below 10, together with the tenant filter. A
		/// failure is written to the console and null is returned.
		/// </summary>
		public static IList GetList()
		{
			
			IList list = null;
		      ITransaction tx = null;	
		      try 
		      {
		         ISession session = RunExprAn.Instance.getSession();
				 tx = session.BeginTransaction();
		         ICriteria criteria =session.CreateCriteria(typeof(Inquiry)).
                    Add(Expression.Lt("Status", 10));
		         if((RunExprAn.conf.Mandant>0)) 
                    criteria.Add(Expression.Eq("Mandant", RunExprAn.ExprAn_Mandant));
             list = criteria.List();
		         tx.Commit();
		      } 
		      catch (System.Exception ex) 
		      {
		         System.Console.Write(ex);
		         if (tx != null) 
		         {
		            tx.Rollback();
		         }
		      }
		      return list;
			
		}


		/// <summary>
		/// Runs the same query as GetList but returns it typed as Inquiry.
		/// </summary>
		public static IList<Inquiry> GetGenericList()
		{
			IList<Inquiry> list = null;
		      ITransaction tx = null;	
		      try 
		      {
		         ISession session = RunExprAn.Instance.getSession();
				 tx = session.BeginTransaction();
                ICriteria criteria = session.CreateCriteria(typeof(Inquiry)).
                    Add(Expression.Lt("Status", 10));
                if ((RunExprAn.conf.Mandant > 0))
                    criteria.Add(Expression.Eq("Mandant", RunExprAn.ExprAn_Mandant));
                list = criteria.List<Inquiry>();
                tx.Commit();
		      } 
		      catch (System.Exception ex) 
		      {
		         // Shows the error, rolls back and returns null.
		         MessageBox.Show("Error: " + typeof(Inquiry) + "\n" + ex.Message);
		         if (tx != null) tx.Rollback();
		      }
		      return list;
			
		}
		
		/// <summary>
		/// Highest Id_Mail over the inquiries of every tenant; 0 when there are none or the query
		/// failed, after its error was shown.
		/// </summary>
		public static Int32 HoleMaxId()
			{
			IList list = null;
		      ITransaction tx = null;	
		      	ISession session;
		      try 
		      {
		         session = RunExprAn.Instance.getSession();
		         tx = session.BeginTransaction();
		         ICriteria criteria = session.CreateCriteria(typeof(Inquiry));
		         // The Max projection turns the result into a single row holding the largest
		         // Id_Mail; on an empty table that row is null.
		         criteria.SetProjection( Projections.Max("Id_Mail") );
		         list = criteria.List();
		         tx.Commit();
		      } 
		      catch (System.Exception ex) 
		      {
				  MessageBox.Show("Error: "+typeof(Inquiry)+"\n"+ex.Message);
		         if (tx != null) 
		         {
		            tx.Rollback();
		         }
		      }
			if((list==null)||(list.Count==0)||(list[0]==null))
				return 0;
		      // This unboxing cast only works if the projected value is an Int32, matching the
		      // type of the Id_Mail property.
		      return (Int32)list[0];
			}
		
		public virtual Inquiry HoleData(Guid Id){
			return HoleData(Id, false);
		}

		/// <summary>
		/// Fetches one inquiry by Id within the tenant filter, so an inquiry of another Mandant
		/// comes back as null. When refresh is true and multi-user mode is on, the entity is
		/// reloaded from the database, replacing the session's cached copy with other users' edits.
		/// If more than one row matches, UniqueResult throws and the error path returns null.
		/// </summary>
		public virtual Inquiry HoleData(Guid Id, bool refresh)
		{
			Inquiry mappedObject = null;
		    try
		    {
				  session = RunExprAn.Instance.getSession();
		          tx=session.BeginTransaction();
		          ICriteria criteria= session.CreateCriteria(typeof(Inquiry)).
                    Add(Expression.Eq("Id", Id));
		          if((RunExprAn.conf.Mandant>0))
                    criteria.Add(Expression.Eq("Mandant", RunExprAn.ExprAn_Mandant));
                 mappedObject = criteria.UniqueResult<Inquiry>();
                 if(refresh && RunExprAn.ExprAn_MultiUser && mappedObject != null)
                    session.Refresh(mappedObject);
		         tx.Commit();
		    }
		    catch (System.Exception ex)
		    {
		        MessageBox.Show("Error: " + typeof(Inquiry) + "\n" + ex.Message);
		        if (tx != null)
		        {
		            tx.Rollback();
		        }
		    }
		    return mappedObject;
		}

		/// <summary>
		/// Does the same lookup as HoleData, keyed on Id_Mail and without refresh. It returns null
		/// when no row matches or the query fails.
		/// </summary>
		public virtual Inquiry HoleDataMail(Int32 Id){
			Inquiry mappedObject = null;
		      try
		      {
				  session = RunExprAn.Instance.getSession();
		         tx=session.BeginTransaction();
				 ICriteria criteria= session.CreateCriteria(typeof(Inquiry)).
                    Add(Expression.Eq("Id_Mail", Id));
		         if((RunExprAn.conf.Mandant>0))
		         	 criteria.Add(Expression.Eq("Mandant", RunExprAn.ExprAn_Mandant));
                 mappedObject = criteria.UniqueResult<Inquiry>();
		         tx.Commit();
		      }
		      catch (System.Exception ex)
		      {
		         MessageBox.Show("Error: " + typeof(Inquiry) + "\n" + ex.Message);
		         if (tx != null) 
		         {
		           tx.Rollback();
		         }
		      }
		    	
		      return mappedObject;
		}

		public virtual Guid Save(){
			
			// Zero means not numbered yet; if the highest number in the table is 41, the inquiry
			// gets 42. A failed save is rolled back and its error reaches the caller.
			if(Id_Mail==0)
			{
				// HoleMaxId commits its own transaction before this save begins, so reading the
				// highest number and writing the row happen in two separate transactions.
				Id_Mail = HoleMaxId() + 1;
			}
			session = RunExprAn.Instance.getSession();
			tx=session.BeginTransaction();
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
		
		/// <summary>
		/// Contacts, Drawings and Messages each start as an empty list on first read, so callers
		/// can add to them without a null check. The setters replace the whole list.
		/// </summary>
		public virtual IList Contacts {
			get { 
				if(contacts == null)
					contacts = new System.Collections.Generic.List<object>();
				return contacts; 
			}
			set { contacts = value; }
		}
		public virtual IList Drawings {
			get { 
				if(drawings == null)
					drawings = new System.Collections.Generic.List<object>();
				return drawings; 
			}
			set { drawings = value; }
		}
		public virtual IList Messages {
			get { 
				if(messages == null)
					messages = new System.Collections.Generic.List<object>();
				return messages; 
			}
			set { messages = value; }
		}
		
		/// <summary>
		/// Builds "contacts/to print/annulled": the contact count, the number of messages with
		/// status TOPRINT, and how many of those have a non-empty Annulation. For example, 3
		/// contacts plus messages TOPRINT with Annulation "x", TOPRINT with "", and one other
		/// status gives "3/2/1". A null Annulation also counts, because only the empty string is
		/// excluded. Messages is read through its property, which never returns null, so no
		/// messages shows as 0. Any exception, such as a list element that is not a Message,
		/// returns an empty string.
		/// </summary>
		public virtual string InfoCount {
			get {
				string s="";
				int i=0;
				
				try{
					if(contacts==null) s=s+"0";
					else s=s+contacts.Count;

					if(Messages==null) s=s+"/0";
					else{
						i=0;
						foreach (Message m in Messages) 
							if(m.Status==(int)Message.STATUS.TOPRINT) i++;
						s=s+"/"+i;
					} 
					
					if(Messages==null) s=s+"/0";
					else{
						i=0;
						foreach (Message m in Messages) 
							if(m.Status==(int)Message.STATUS.TOPRINT && m.Annulation!="") i++;
						s=s+"/"+i;
					} 
					return s;
					
				}
				catch{
					return "";
				}
			}
			// Assignments are ignored; the value is always computed from the lists.
			set{}
		}
		#endregion
		
		#region private methods

		#endregion


	}
}

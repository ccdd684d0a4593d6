/*
 * Supplier is an NHibernate-mapped company record that holds its contacts, messages and pools,
 * with helpers that query or save it. Each helper runs in its own transaction on the session from
 * RunExprAn.Instance.getSession(). The list helpers reconnect that session when it is disconnected
 * and apply no tenant filter. HoleData and HoleDataMail restrict to RunExprAn.ExprAn_Mandant when
 * RunExprAn.conf.Mandant is above zero. Save numbers a new supplier through HoleMaxId before
 * writing it; read helpers roll back and return null or 0 on failure, while Save rethrows.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using NHibernate;
using NHibernate.Criterion;
using System.Collections.Generic;

namespace ExprAn.domain
{
	public class Supplier
	{

		public virtual void Dispose() {
		}
		
		#region private fields

		private string companycity;
		private string companycode;
		private string companycountry;
		private string companyname;
		private string companystreet;
		private IList contacts;
		private IList messages;
        private IList pools;
        private Guid id;
		private Int32 id_mail;
		private Int32 mandant;
		private string externalKey;

        /// <summary>
        /// HoleData, HoleDataMail and Save overwrite these two fields on each call; the static
        /// helpers declare their own locals instead.
        /// </summary>
        private ITransaction tx;
        private ISession session;

        #endregion

        #region constructor

        public Supplier() { }
		~Supplier() {
		}
		#endregion
		
		#region public properties

		public virtual string Companycity {
			get { return companycity; }
			set { companycity = value; }
		}
		public virtual string Companycode {
			get { return companycode; }
			set { companycode = value; }
		}
		public virtual string Companycountry {
			get { return companycountry; }
			set { companycountry = value; }
		}
		public virtual string ExternalKey
		{
			get { return externalKey; }
			set { externalKey = value; }
		}
		
		public virtual string Companyname {
			get { return companyname; }
			set { companyname = value; }
		}
		public virtual string Companystreet {
			get { return companystreet; }
			set { companystreet = value; }
		}
		/// <summary>
		/// Contacts, Messages and Pools are each created as an empty list on first read, so callers
		/// can add to them at once. The setters swap in the whole list.
		/// </summary>
		public virtual IList Contacts {
			get { 
				if(contacts == null)
					contacts = new System.Collections.Generic.List<object>();
                return contacts; 
			}
			set { contacts = value; }
		}
		public virtual IList Messages {
			get { 
				if(messages == null)
					messages = new System.Collections.Generic.List<object>();
				return messages; 
			}
			set { messages = value; }
		}
        public virtual IList Pools
        {
            get
            {
                if (pools == null)
                    pools = new System.Collections.Generic.List<object>();
                return pools;
            }
            set
            {
                pools = value;
            }
        }

		public virtual Guid Id
		{
			get { return id; }
			set { id = value; }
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
        /// Returns every supplier, typed as Supplier. Reconnect reattaches a disconnected session
        /// before the transaction starts; a failure is written to the console and null is returned.
        /// </summary>
        public static IList<Supplier> GetGenericList()
        {
            IList<Supplier> list = null;
            ITransaction tx = null;
            try
            {
                ISession Session = RunExprAn.Instance.getSession();
                if (!Session.IsConnected)
                {
                    Session.Reconnect();
                }
                tx = Session.BeginTransaction();

                list = Session.CreateCriteria(typeof(Supplier)).List<Supplier>();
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
		/// Runs the same query as GetGenericList but returns an untyped list.
		/// </summary>
		public static IList GetList()
		{
			
			IList list = null;
		      ITransaction tx = null;	
		      try 
		      {
				  ISession Session = RunExprAn.Instance.getSession();
				  if(!Session.IsConnected){
				        Session.Reconnect();
				     }
				 tx = Session.BeginTransaction();
		          list = Session.CreateCriteria(typeof(Supplier)).List();
		          tx.Commit();
		      } 
		      catch (System.Exception ex) 
		      {
		         System.Console.Write(ex);
		         if (tx != null)
		            tx.Rollback();
		      }
		      return list;
			
		}

        /// <summary>
        /// Returns suppliers whose PoolId property, as known to the Supplier mapping, equals Id.
        /// Any failure, including a property the mapping does not know, is written to the console
        /// and null is returned.
        /// </summary>
        public static IList GetList(int Id)
        {

            IList list = null;
            ITransaction tx = null;
            try
            {
                ISession Session = RunExprAn.Instance.getSession();
                if (!Session.IsConnected)
                {
                    Session.Reconnect();
                }
                tx = Session.BeginTransaction();
                list = Session.CreateCriteria(typeof(Supplier)).Add(Expression.Eq("PoolId", Id)).List();
                tx.Commit();
            }
            catch (System.Exception ex)
            {
                System.Console.Write(ex);
                if (tx != null)
                    tx.Rollback();
            }
            return list;

        }

		public virtual Supplier HoleData(Guid Id){
			return HoleData(Id, false);
		}

		/// <summary>
		/// Fetches one supplier by Id within the tenant filter, so a supplier of another Mandant
		/// comes back as null. When refresh is true and multi-user mode is on, the entity is
		/// reloaded so other users' edits replace the cached copy. If more than one row matches,
		/// UniqueResult throws and the error path returns null.
		/// </summary>
		public virtual Supplier HoleData(Guid Id, bool refresh){
			
			Supplier mappedObject = null;
		    try
		    {
				  session = RunExprAn.Instance.getSession();
		          tx=session.BeginTransaction();
		          ICriteria criteria= session.CreateCriteria(typeof(Supplier)).
                    Add(Expression.Eq("Id", Id));
		          if((RunExprAn.conf.Mandant>0))
                    criteria.Add(Expression.Eq("Mandant", RunExprAn.ExprAn_Mandant));
                 mappedObject = criteria.UniqueResult<Supplier>();
                 if(refresh && RunExprAn.ExprAn_MultiUser && mappedObject != null)
		         	 session.Refresh(mappedObject);
		         tx.Commit();
		    }
		    catch (System.Exception ex)
		    {
		        MessageBox.Show("Error: " + typeof(Pool) + "\n" + ex.Message);
		        if (tx != null)
		        {
		            tx.Rollback();
		        }
		    }
		
		    return mappedObject;
		}

		/// <summary>
		/// Does the same lookup keyed on Id_Mail, without refresh; no match or a failed query gives
		/// null.
		/// </summary>
		public virtual Supplier HoleDataMail(Int32 Id){
			Supplier mappedObject = null;
		    try
		    {
				  session = RunExprAn.Instance.getSession();
		          tx=session.BeginTransaction();
		          ICriteria criteria= session.CreateCriteria(typeof(Supplier)).
                    Add(Expression.Eq("Id_Mail", Id));
		          if((RunExprAn.conf.Mandant>0))
                    criteria.Add(Expression.Eq("Mandant", RunExprAn.ExprAn_Mandant));
                 mappedObject = criteria.UniqueResult<Supplier>();
		         tx.Commit();
		    }
		    catch (System.Exception ex)
		    {
		        MessageBox.Show("Error: " + typeof(Pool) + "\n" + ex.Message);
		        if (tx != null)
		        {
		            tx.Rollback();
		        }
		    }
		
		    return mappedObject;
		}
		
		/// <summary>
		/// Highest Id_Mail over all suppliers, with no tenant filter. An empty table yields one
		/// null row and so 0; so does a failed query, after its error was shown.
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
		          ICriteria criteria = session.CreateCriteria(typeof(Supplier));
		          // The Max projection reduces the query to one row holding the largest Id_Mail.
		          criteria.SetProjection(Projections.Max("Id_Mail"));
		          list = criteria.List();
		          tx.Commit();
		      } 
		      catch (System.Exception ex) 
		      {
				  MessageBox.Show("Error: "+typeof(Supplier)+"\n"+ex.Message);
		         if (tx != null) 
		         {
		            tx.Rollback();
		         }
		      }
			if((list==null)||(list.Count==0)||(list[0]==null))
				return 0;
		      // This unboxing cast needs the projected value to be an Int32, like the Id_Mail
		      // property.
		      return (Int32)list[0];
			}


		public virtual Guid Save(){
			
			// Zero marks a supplier that has not been numbered yet. It takes one more than the
			// highest Id_Mail in the table, for example 17 when the highest is 16. A supplier that
			// already has a number keeps it.
			if(Id_Mail==0) 
			{
				Id_Mail = HoleMaxId() + 1;
			}
			// A failed save is rolled back and its database error reaches the caller.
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
            // SaveOrUpdate works on this same instance, so the Id returned after the commit is the
            // one the saved row carries.
            return Id;
		}
 
		#endregion

		#region private methods

		#endregion


	}
}

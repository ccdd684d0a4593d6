/*
 * Holds one drawing's description, stored file name, file bytes, Guid id and owning inquiry. All
 * its members are virtual, the form NHibernate needs to proxy an entity. Save writes the object
 * through an NHibernate session inside its own transaction.
 */
using System;
using NHibernate;

namespace ExprAn.domain
{
	public class Drawing
	{
		private string description;
		private byte[] file;
		private string db_filename;
		private Guid id;
		private Inquiry inquiry;
		


		/// <summary>
		/// Overwritten by each Save call with that call's session and transaction.
		/// </summary>
		private NHibernate.ITransaction tx;
		private NHibernate.ISession session;	
		
		#region IDisposable Members
		
		public virtual void Dispose()
		{
		}
		
		#endregion
		
		#region Constructors
		
		public Drawing()
		{
		}
	    
		~Drawing()
	    {
	    }
		
		#endregion
		
		#region Properties

		public virtual string Description
		{
	        get { return description; }
            set { description = value; }
		}
		
		public virtual string DB_Filename
		{
	        get { return db_filename; }
            set { db_filename = value; }
		}
		
		public virtual byte[] File
		{
	        get { return file; }
            set { file = value; }
		}
		
		public virtual Guid Id
		{
	        get { return id; }
            set { id = value; }
		}
		
		public virtual Inquiry Inquiry
		{
	        get 
            { 
                // Returns the field either way, so a missing inquiry reads as null.
                if (inquiry == null)
                    return null; 
                return inquiry; 
            }
            set { inquiry = value; }
		}

		
		#endregion
		
		#region save and update
		
		/// <summary>
        /// Speichert die Zeichnung in die Datenbank
        /// oder aktualisiert sie, wenn sie schon in der DB ist.
        /// </summary>
        /// <returns>
        /// A <see cref="Guid"/>
        /// </returns>
        public virtual Guid Save()
		{
            
            session = RunExprAn.Instance.getSession();
		    tx = session.BeginTransaction();
		    try
		    {
		        // SaveOrUpdate inserts or updates this object depending on its identifier. On any
		        // failure the transaction is rolled back and the exception rethrown to the caller.
		        session.SaveOrUpdate(this);
		        tx.Commit();
		    }
		    catch
		    {
		        tx.Rollback();
		        throw;
		    }
            // Returns Id as it stands after the commit.
            return this.Id;

		}
		
		#endregion
    }
}

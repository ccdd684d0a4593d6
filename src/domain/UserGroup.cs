/*
 * Holds a user group's Guid id and an int Name, with virtual members as NHibernate requires for
 * proxying.
 */
using System;
using NHibernate;

namespace ExprAn.domain
{
	public class UserGroup
	{
		private Guid id;
		private int name;
		
		#region IDisposable Members
		
		public virtual void Dispose()
		{
		}
		
		#endregion
		
		#region Constructors
		
		public UserGroup()
		{
		}
	    
		~UserGroup()
	    {
	    }
		
		#endregion
		
		#region Properties

	    public virtual Guid Id
		{
	        get { return id; }
            set { id = value; }
		}
		
		/// <summary>
		/// Name is an int, not text.
		/// </summary>
		public virtual int Name
		{
	        get { return name; }
            set { name = value; }
		}

		#endregion
    }
}

/*
 * NHibernate entity for a supplier pool whose properties are all virtual so NHibernate can proxy
 * them. Each method works on the one session from RunExprAn.Instance.getSession() within its own
 * transaction, but they report failures differently: GetGenericList writes the exception to the
 * console and returns null, HoleData shows a message box and returns null, and Save rolls back and
 * rethrows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NHibernate;
using NHibernate.Criterion;

namespace ExprAn.domain
{
	/// <summary>
	/// A group of suppliers that an inquiry goes to. Status 10 hides the pool from new inquiries.
	/// </summary>
	public class Pool
	{
		private Guid id;
		private string name;
		private string description;
		private int status;

		public virtual Guid Id
		{
			get { return id; }
			set { id = value; }
		}
		public virtual string Name
		{
			get { return name; }
			set { name = value; }
		}
		public virtual string Description
		{
			get { return description; }
			set { description = value; }
		}
		public virtual int Status
		{
			get { return status; }
			set { status = value; }
		}

		/// <summary>
		/// Loads every pool, Status 10 included; the caller has to filter hidden pools out.
		/// </summary>
		public static IList<Pool> GetGenericList()
		{
			IList<Pool> list = null;
			ITransaction tx = null;
			try
			{
				ISession session = RunExprAn.Instance.getSession();
				tx = session.BeginTransaction();
				list = session.CreateCriteria(typeof(Pool)).List<Pool>();
				tx.Commit();
			}
			catch (Exception ex)
			{
				Console.Write(ex);
				if (tx != null) tx.Rollback();
			}
			return list;
		}

		public virtual Pool HoleData(Guid Id)
		{
			Pool pool = null;
			ITransaction tx = null;
			try
			{
				ISession session = RunExprAn.Instance.getSession();
				tx = session.BeginTransaction();
				// UniqueResult gives null when no pool has that Id.
				pool = session.CreateCriteria(typeof(Pool)).Add(Restrictions.Eq("Id", Id)).UniqueResult<Pool>();
				tx.Commit();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error: " + typeof(Pool) + "\n" + ex.Message);
				if (tx != null) tx.Rollback();
			}
			return pool;
		}

		public virtual Guid Save()
		{
			ISession session = RunExprAn.Instance.getSession();
			ITransaction tx = session.BeginTransaction();
			try
			{
				// SaveOrUpdate inserts or updates depending on whether the Id counts as unsaved;
				// the generated Id is returned after commit.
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
	}
}

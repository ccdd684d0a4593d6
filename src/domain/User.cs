using System;
using NHibernate;
using NHibernate.Criterion;

namespace ExprAn.domain
{
	/// <summary>
	/// A user of the program, known by the name of the configuration (domain\user).
	/// </summary>
	public class User
	{
		private Guid id;
		private string name;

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

		/// <summary>The Id of the user of that name; a new user is saved on first use.</summary>
		public static Guid HoleUser(string name)
		{
			ISession session = RunExprAn.Instance.getSession();
			ITransaction tx = session.BeginTransaction();
			User user = session.CreateCriteria(typeof(User)).Add(Restrictions.Eq("Name", name)).UniqueResult<User>();
			if (user == null)
			{
				user = new User();
				user.Name = name;
				session.Save(user);
			}
			tx.Commit();
			return user.Id;
		}
	}
}

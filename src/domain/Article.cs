using System;
using System.Collections;
using System.Collections.Generic;

using NHibernate;
using NHibernate.Criterion;
using Exceptions = NHibernate.Exceptions;
using System.Timers;

namespace ExprAn.domain
{
    /// <summary>
    /// POCO class that represents an article.
    /// </summary>
    public class Article
    {
        // Defining attributes.
        private Guid id;
        private string name;
        private string nummer;
        /// <summary>
        /// The client number that rows are filtered by in HoleData.
        /// </summary>
        private int mandant;
        private IList pictures;
        private IList drawings;
        private IList inquiries;
        
        // Transaction.
        private ITransaction tx;
        // Session.
        private ISession session;

        public virtual void Dispose()
        {
        }

        public Article()
        {
        }

        ~Article()
        {
        }

		/// <summary>
        /// Abrufen der unique ID des Artikels.
        /// </summary>
        public virtual Guid Id
        {
            get { return id; }
            set { id = value; }
        }

		/// <summary>
        /// Abrufen und setzen desr Mandantnr.
        /// </summary>
	public virtual int Mandant
	{
		get { return mandant; }
		set { mandant = value; }
	}

        /// <summary>
        /// Return or assign the inquiries of the article.
        /// </summary>
        public virtual IList Inquiries
        {
            get 
            { 
                // Created on first access, so this getter never returns null even when nothing was
                // assigned.
                if (inquiries == null)
                    inquiries = new ArrayList();

                return inquiries; 
            }
            set { inquiries = value; }
        }

        public virtual IList Pictures
        {
            get 
            { 
                if (pictures == null)
                    pictures = new ArrayList();

                return pictures; 
            }
            set { pictures = value; }
        }

        public virtual IList Drawings
        {
            get 
            { 
                if (drawings == null)
                    drawings = new ArrayList();

                return drawings; 
            }
            set { drawings = value; }
        }


        /// <summary>
        /// Bezeichnung des Artikels.
        /// </summary>
        public virtual string Name
        {
            get { return name; }
            set { name = value; }

        }
        
        /// <summary>
        /// Nummer des Artikels.
        /// </summary>
        public virtual string Nummer
        {
            get { return nummer; }
            set { nummer = value; }

        }


        /// <summary>
        /// Liefert eine Liste mit allen Artikeln.
        /// </summary>
        /// <returns>List of Article objects, or null if the query failed.</returns>
        public static IList GetList()
        {
            // On any error the exception goes to the console, an open transaction is rolled back
            // and null is returned.
            IList articles = null;
            ITransaction tx = null;
            try
            {
                // Get a session.
                ISession session = RunExprAn.Instance.getSession();

                // A session that was disconnected is reconnected before a transaction is started
                // on it.
                if (!session.IsConnected)
                    session.Reconnect();
                
                // Start a transaction.
                tx = session.BeginTransaction();
                
                // Get a list with all articles.
                articles = session.CreateCriteria(typeof(Article)).List();
                
                // Commit the transaction.
                tx.Commit();
            }
            catch (Exception er)
            {
                Console.Write(er);
                if(tx!=null) tx.Rollback();
            }
            return articles;
        }

        public static IList<Article> GetGenericList()
        {
            // Null when the query fails, so callers must check before iterating.
            IList<Article> articles = null;
            ITransaction tx = null;
            
            try
            {
                // Get a session.
                ISession session = RunExprAn.Instance.getSession();

                if (!session.IsConnected)
                    session.Reconnect();
                
                // Start a transaction.
                tx = session.BeginTransaction();
                
                // Get a list with all Articles
                articles = session.CreateCriteria(typeof(Article)).List<Article>();
                
                // Commit the transaction.
                tx.Commit();
            }
            catch (Exception er)
            {
                Console.Write(er);
                if(tx!=null) tx.Rollback();
            }
            return articles;
        }


        
        /// <summary>
        /// Return an Article with a defining primary key.
        /// </summary>
        /// <param name="Id">Returns an Article with the defining Id; this one should be an existing one, 
        ///                  because otherwise you`ll get errors while saving it.</param>
        /// <returns>An Article with a defining Id.</returns>
        public virtual Article HoleData(Guid Id)
        {
            return HoleData(Id, false);
        }
        /// <summary>
        /// Return an Article with a defining primary key.
        /// </summary>
        /// <param name="Id">Returns an Article with the defining Id; this one should be an existing one, 
        ///                  because otherwise you`ll get errors while saving it.</param>
        /// <param name="refresh">Should the properties data automatic refresh, 
        ///                       because a different user changes it.</param>
        /// <returns>An Article with a defining Id.</returns>
        public virtual Article HoleData(Guid Id, bool refresh)
        {
            Article Artikel = null;
	    try
            {
                // Get a session.
                session = RunExprAn.Instance.getSession();
                
                tx = session.BeginTransaction(); // Start a transaction.
                
                // Criteria for the selection of the Artikel with the given ID.
                ICriteria cr = session.CreateCriteria(typeof(Article))
                    .Add(Restrictions.Eq("Id", Id));

                // The client filter applies only when conf.Mandant is above zero. Otherwise an
                // Article of any client matches.
                if (RunExprAn.conf.Mandant > 0)
                    cr.Add(Restrictions.Eq("Mandant", RunExprAn.ExprAn_Mandant));

                // Null when no row matches, for instance when the Id belongs to another client.
                Artikel = cr.UniqueResult<Article>();


                // Reloads the row from the database only in multi-user mode, so changes by other
                // users are seen.
                if(refresh && RunExprAn.ExprAn_MultiUser && Artikel != null)
                    session.Refresh(Artikel);


                tx.Commit();
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of thrown. If the failure comes after the
                // load, the loaded Article is still returned.
                System.Windows.Forms.MessageBox.Show("Error: " + typeof(Article) + "\n" + ex.Message);
                if (tx != null) tx.Rollback();
            }
	    return Artikel;
        }

        /// <summary>
        /// Save the current Article.
        /// </summary>
        /// <returns>Returns the Primarykey; if you save a new Article,
        ///          the Id`s will be null. So you`ll get the new Id, if you need
        ///          it for saving referenced Objects.</returns>
        public virtual Guid Save()
        {
            // Get a session.
            session = RunExprAn.Instance.getSession();
            
            // Start a transaction.
            tx = session.BeginTransaction();

            try
            {
                // Save the data with the session.
                session.Save(this);
                // Commit the transaction.
                tx.Commit();
            }
            catch
            {
                // A failed save is rolled back; its exception reaches the caller.
                tx.Rollback();
                throw;
            }
            return Id;
        }
   }
}

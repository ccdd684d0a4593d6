/*
 * Builds test records through the domain classes' own Save, giving each one a name no earlier run
 * has used, so tests can add to a shared database without clearing it. Records depend on one
 * another: a supplier and its contacts join a pool, an inquiry takes a pool and contacts, and a
 * reply links an inquiry to a supplier, so callers create them in that order.
 */
using System;
using System.Collections.Generic;
using ExprAn.domain;

namespace ExprAn.Tests
{
    /// <summary>Pools, suppliers, contacts and inquiries made with the domain classes' Save.</summary>
    public static class Data
    {
        /// <summary>
        /// Counts Unique calls in this process. It starts at 0 in every run, so the Guid part is
        /// what keeps names apart across runs.
        /// </summary>
        private static int count;

        public static string Unique(string name)
        {
            // For example, the third call with "Pool" gives "Pool 3-" followed by six hex digits
            // of a new Guid.
            return name + " " + (++count) + "-" + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        public static Pool Pool(int status = 0)
        {
            var pool = new Pool { Name = Unique("Pool"), Description = "Testpool", Status = status };
            pool.Save();
            return pool;
        }

        /// <summary>A supplier in the pool with one contact per name.</summary>
        public static Supplier Supplier(Pool pool, params string[] contacts)
        {
            // ExternalKey reads count after Unique has raised it, so it carries the same number as
            // the company name.
            var supplier = new Supplier { Companyname = Unique("Lieferant"), ExternalKey = "K" + count };
            supplier.Pools.Add(pool);
            // The supplier is saved before its contacts, which refer to it.
            supplier.Save();
            foreach (string name in contacts)
            {
                // The email is the name in lower case with its spaces turned into dots.
                var contact = new Contact { Name = name, Email = name.ToLowerInvariant().Replace(" ", ".") + "@lieferant.example", Supplier = supplier };
                contact.Save();
                supplier.Contacts.Add(contact);
            }
            return supplier;
        }

        public static Inquiry Inquiry(Pool pool, int status, IEnumerable<Contact> contacts)
        {
            // The article is saved first so the inquiry can refer to it.
            var article = new Article { Name = Unique("ART") };
            article.Save();
            var inquiry = new Inquiry
            {
                Description = Unique("Anfrage"), Article = article, Pool = pool, Status = status,
                PriceSet1 = "10", PriceSet2 = "100", PriceSet3 = "1000", Inquiryend = DateTime.Today.AddDays(7)
            };
            // Contacts are attached before the single Save of the inquiry.
            foreach (Contact c in contacts)
                inquiry.Contacts.Add(c);
            inquiry.Save();
            return inquiry;
        }

        /// <summary>A valid reply (Status 5) of the supplier to the inquiry.</summary>
        public static Message Reply(Inquiry inquiry, Supplier supplier, double p1, double p2, double p3, string annulation = "")
        {
            var m = new Message
            {
                Inquiry = inquiry, Supplier = supplier, Status = 5, Price01 = p1, Price02 = p2, Price03 = p3,
                Annulation = annulation, Subject = "Re: Anfrage", Text = "Eingabezeilen", MailDate = DateTime.Now
            };
            m.Save();
            // The reply is also added to inquiry.Messages, so the object in memory matches what
            // was stored.
            inquiry.Messages.Add(m);
            return m;
        }
    }
}

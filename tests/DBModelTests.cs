/*
 * Checks the data context's round trip for wfTemplate rows: insert, change, then read back. Each
 * step uses its own context, so every read goes to the database and not to an object already
 * tracked in memory.
 */
using System;
using System.Linq;
using Jaltavia.DBModel;
using Jaltavia.Tools;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Jaltavia.DBModel 的 teldaNixDataContext 经 PostgreSQL 读写 dbo.wfTemplate。</summary>
    public class DBModelTests
    {
        /// <summary>
        /// Opens a new context on the configured connection; each step disposes its context when it
        /// finishes.
        /// </summary>
        private static teldaNixDataContext context()
        {
            return new teldaNixDataContext(config.getConnection("teldaNixConnectionString"));
        }

        [Fact]
        public void a_template_is_inserted_changed_and_read_back()
        {
            // A fresh template ID keeps this test's rows apart from earlier runs, so Single and
            // First see only them.
            string id = serviceHost.newTemplateID();
            using (teldaNixDataContext db = context())
            {
                wfTemplate template = new wfTemplate();
                template.rowID = Guid.NewGuid();
                template.templateID = id;
                template.templateEdition = "1";
                template.xoml = "<x/>";
                template.rules = "<r/>";
                db.wfTemplate.InsertOnSubmit(template);
                db.SubmitChanges();
            }
            using (teldaNixDataContext db = context())
            {
                wfTemplate template = db.wfTemplate.First(p => p.templateID == id && p.templateEdition == "1");
                Assert.Equal("<x/>", template.xoml);
                template.xoml = "<y/>";
                db.SubmitChanges();
            }
            using (teldaNixDataContext db = context())
            {
                Assert.Equal("<y/>", db.wfTemplate.Where(p => p.templateID == id).Single().xoml);
                // First throws InvalidOperationException when no row matches, and edition "2" was
                // never inserted.
                Assert.Throws<InvalidOperationException>(() => db.wfTemplate.First(p => p.templateID == id && p.templateEdition == "2"));
            }
        }
    }
}

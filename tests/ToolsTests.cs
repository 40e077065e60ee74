/*
 * xUnit tests for the config and log helpers of Jaltavia.Tools. App settings and connection
 * strings are written to the executable's own configuration file and then read back. Parallel runs
 * are turned off because these tests share that file and Console.Out.
 */
using System;
using System.Configuration;
using System.IO;
using Jaltavia.Tools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Enterprise.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void setAppValue_adds_then_overwrites_and_getAppValue_reads_back()
        {
            // A fresh key on each run keeps entries that earlier runs saved in the config file
            // from changing the first return value.
            string key = "k" + Guid.NewGuid().ToString("N");
            Assert.Null(config.getAppValue(key));
            // setAppValue gives 1 when it adds the key and 0 when it overwrites it.
            Assert.Equal(1, config.setAppValue(key, "a"));
            Assert.Equal(0, config.setAppValue(key, "b"));
            Assert.Equal("b", config.getAppValue(key));
        }

        [Fact]
        public void setConnection_writes_the_text_and_reports_new_and_replaced_entries()
        {
            string key = "c" + Guid.NewGuid().ToString("N");
            // setConnection uses the opposite counts: 0 for a new entry and 1 for a replaced one.
            Assert.Equal(0, config.setConnection(key, "srv", "db"));
            Assert.Equal(1, config.setConnection(key, "srv2", "db2"));
            // Reopening the configuration from disk shows what was saved, including the connection
            // text built from server and database.
            Configuration saved = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            Assert.Equal("Data Source=srv2;Initial Catalog=db2;Integrated Security=True", saved.ConnectionStrings.ConnectionStrings[key].ConnectionString);
        }

        [Fact]
        public void setConnection_with_an_empty_argument_returns_null_and_leaves_the_file()
        {
            string file = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            // The file may not exist yet, so null stands for "no file" on both sides of the
            // comparison.
            string before = File.Exists(file) ? File.ReadAllText(file) : null;
            Assert.Null(config.setConnection("x", "", "db"));
            Assert.Null(config.setConnection("", "srv", "db"));
            Assert.Null(config.setConnection("x", "srv", null));
            Assert.Equal(before, File.Exists(file) ? File.ReadAllText(file) : null);
        }

        [Fact]
        public void getConnection_reads_the_program_settings()
        {
            // Relies on the program's configuration holding this connection string with the given
            // prefix.
            Assert.StartsWith("Host=127.0.0.1;", config.getConnection("teldaNixConnectionString"));
            Assert.Null(config.getConnection("missing"));
            Assert.Null(config.getConnection(""));
        }

        [Fact]
        public void writeLog_prints_one_comma_separated_line()
        {
            TextWriter original = Console.Out;
            StringWriter captured = new StringWriter();
            Console.SetOut(captured);
            try
            {
                log.writeLog("sender", "message", "state");
            }
            finally
            {
                // Restoring Console.Out in finally keeps a failing call from leaving later output
                // captured.
                Console.SetOut(original);
            }
            Assert.Equal("sender,message,state" + Environment.NewLine, captured.ToString());
        }
    }
}

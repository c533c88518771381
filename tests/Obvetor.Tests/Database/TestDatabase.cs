using System;
using System.Diagnostics;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;

namespace Obvetor.Tests.Database
{
    /// <summary>
    /// A fresh database for a test, created on the local Firebird server (database/setup.sh starts
    /// it and sets the account) from the program's scripts database/NN_*.sql, dropped on Dispose.
    /// Use: using (TestDatabase db = TestDatabase.Create()) { ... db.Builder() / db.Path ... }
    /// </summary>
    public sealed class TestDatabase : IDisposable
    {
        // The account of the code's Firebird 2.5 path (026 SystemSequence).
        public const string User = "SWD2";
        public const string Password = "<FB25_DB_PASSWORD>";
        public const string Host = "127.0.0.1";

        public string Path { get; private set; }

        TestDatabase(string path)
        {
            Path = path;
        }

        public static TestDatabase Create()
        {
            TestDatabase db = new TestDatabase(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "obvetor_test_" + Guid.NewGuid().ToString("N") + ".fdb"));
            // Creating a database takes the server admin role, which FirebirdClient does not hand
            // over on create: isql-fb creates it, as setup.sh does.
            Isql("-role RDB$ADMIN", "CREATE DATABASE '" + Host + ":" + db.Path + "' PAGE_SIZE 16384 DEFAULT CHARACTER SET WIN1250;");
            // A test database need not survive a crash: unforced writes load it twice as fast.
            new FbConfiguration(db.Builder().ToString()).SetForcedWrites(false);

            string[] files = Directory.GetFiles(ScriptsDirectory(), "??_*.sql");
            Array.Sort(files, StringComparer.Ordinal);
            string input = "SET BAIL ON;\n";
            foreach (string file in files)
                input += "INPUT '" + file + "';\n";
            Isql("-ch UTF8 " + Host + ":" + db.Path, input);
            return db;
        }

        public FbConnectionStringBuilder Builder()
        {
            FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
            cs.DataSource = Host;
            cs.Database = Path;
            cs.UserID = User;
            cs.Password = Password;
            cs.Charset = "WIN1250";
            cs.Pooling = false;
            return cs;
        }

        public void Dispose()
        {
            // Pooled connections of the code under test would hold the database open.
            FbConnection.ClearAllPools();
            FbConnection.DropDatabase(Builder().ToString());
        }

        static void Isql(string arguments, string input)
        {
            ProcessStartInfo isql = new ProcessStartInfo("isql-fb", "-q -bail -user " + User + " -password \"" + Password + "\" " + arguments);
            isql.UseShellExecute = false;
            isql.RedirectStandardInput = true;
            isql.RedirectStandardError = true;
            using (Process p = Process.Start(isql))
            {
                p.StandardInput.Write(input);
                p.StandardInput.Close();
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0 || error.Length > 0)
                    throw new InvalidOperationException("isql-fb failed (is the server up? run database/setup.sh): " + error);
            }
        }

        static string ScriptsDirectory()
        {
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string scripts = System.IO.Path.Combine(dir.FullName, "database");
                if (File.Exists(System.IO.Path.Combine(scripts, "setup.sh")))
                    return scripts;
            }
            throw new DirectoryNotFoundException("database/ (the schema scripts) not found above " + AppDomain.CurrentDomain.BaseDirectory);
        }
    }
}

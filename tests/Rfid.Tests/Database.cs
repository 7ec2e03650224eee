using System.IO;
using Mono.Data.Sqlite;
using Xunit;

namespace Rfid.Tests
{
    /// <summary>
    /// A new, empty bdRfid.sdf beside Rfid.exe, made from the program's schema, for each test.
    /// </summary>
    public abstract class Database
    {
        protected static readonly string Folder = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);

        protected Database()
        {
            string path = Path.Combine(Folder, "bdRfid.sdf");
            File.Delete(path);
            using (SqliteConnection cn = new SqliteConnection("Data Source=" + path))
            {
                cn.Open();
                new SqliteCommand(File.ReadAllText(Path.Combine(Folder, "bdRfid.sql")), cn).ExecuteNonQuery();
            }
        }
    }
}

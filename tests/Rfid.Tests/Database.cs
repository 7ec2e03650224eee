using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using Rfid.Models;
using Rfid.ViewModels;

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

        /// <summary>
        /// Adds an item to the catalogue with the given tag codes, as an import would.
        /// </summary>
        private protected static Nomenklature AddItem(string id_1C, string name, int plan, params string[] codes)
        {
            new NomenklatureViewModel().CreateNomenklature(id_1C, name, name + " полное", name.Substring(0, 2), plan);
            Nomenklature item = Item(id_1C);
            foreach (string code in codes)
                new RfidViewModel().CreateRfid(item.Id, id_1C, code, 0);
            return item;
        }

        private protected static Nomenklature Item(string id_1C)
        {
            return new NomenklatureViewModel().GetNomenklatures().Cast<Nomenklature>().Single(n => n.Id_1C == id_1C);
        }
    }
}

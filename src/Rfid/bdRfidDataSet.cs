using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;

namespace Rfid
{
    /// <summary>
    /// The catalogue as the forms bind it: table Nomenklature with the columns under their
    /// display names. SearchRfidForm reads column 0 as the item's id and column 1 as its 1C number.
    /// </summary>
    public class bdRfidDataSet : DataSet
    {
        public bdRfidDataSet()
        {
            DataTable nomenklature = new DataTable("Nomenklature");
            nomenklature.Columns.Add("Номер", typeof(int));
            nomenklature.Columns.Add("Номер 1С", typeof(string));
            nomenklature.Columns.Add("Наименование", typeof(string));
            nomenklature.Columns.Add("Полное наименование", typeof(string));
            nomenklature.Columns.Add("Артикул", typeof(string));
            Tables.Add(nomenklature);
        }

        public DataTable Nomenklature
        {
            get { return Tables["Nomenklature"]; }
        }
    }
}

namespace Rfid.bdRfidDataSetTableAdapters
{
    public class NomenklatureTableAdapter : System.ComponentModel.Component
    {
        public bool ClearBeforeFill { get; set; }

        /// <summary>
        /// Reads the Nomenklature table of bdRfid.sdf, ordered by name, into the given table.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            if (ClearBeforeFill)
                dataTable.Clear();
            int count = 0;
            using (SqlCeConnection cn = new SqlCeConnection("Data Source =" + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\bdRfid.sdf"))
            {
                SqlCeCommand cmd = new SqlCeCommand("SELECT Id, Id_1C, Name, FullName, Articul FROM Nomenklature ORDER BY Name", cn);
                cn.Open();
                SqlCeDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    dataTable.Rows.Add(reader["Id"], reader["Id_1C"], reader["Name"], reader["FullName"], reader["Articul"]);
                    count++;
                }
                reader.Close();
                cn.Close();
            }
            return count;
        }
    }
}

/*
 * Empties five tables of a SQL Server Compact database file named bdRfid.sdf that sits beside the
 * executing assembly. ClearTables opens the shared connection, runs one DELETE per table in a
 * fixed order, and closes the connection in a finally block. It reports its outcome as a string,
 * either "success" or a SqlCeException message, instead of throwing.
 */
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;

namespace Rfid.ViewModels
{
    class CommonModul
    {
        /// <summary>
        /// Built per CommonModul instance and left closed between calls, so the database file must
        /// be in the executable's directory.
        /// </summary>
        public SqlCeConnection cn = new SqlCeConnection(@"Data Source =" + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\bdRfid.sdf");


        public string ClearTables() 
        {
            string result = "success";
            try
            {
                // One variable is reused by every using block, so each command is disposed before
                // the next one is created.
                SqlCeCommand command;
                try
                {
                    this.cn.Open();
                   
                    // The deletes run without a transaction, so if a later DELETE fails the tables
                    // emptied before it stay empty.
                    using (command = new SqlCeCommand("DELETE FROM Nomenklature", cn))
                    {
                        command.CommandType = System.Data.CommandType.Text;
                        command.ExecuteNonQuery();
                    }

                    using (command = new SqlCeCommand("DELETE FROM Barcode", cn))
                    {
                        command.CommandType = System.Data.CommandType.Text;
                        command.ExecuteNonQuery();
                    }

                    using (command = new SqlCeCommand("DELETE FROM RfidCode", cn))
                    {
                        command.CommandType = System.Data.CommandType.Text;
                        command.ExecuteNonQuery();
                    }

                    using (command = new SqlCeCommand("DELETE FROM DataInventory", cn))
                    {
                        command.CommandType = System.Data.CommandType.Text;
                        command.ExecuteNonQuery();
                    }


                    using (command = new SqlCeCommand("DELETE FROM DocInventory", cn))
                    {
                        command.CommandType = System.Data.CommandType.Text;
                        command.ExecuteNonQuery();
                    }
                }
                finally
                {
                    cn.Close();
                }
            }
            catch (SqlCeException ex)
            {
                // Only SqlCeException is caught here; any other exception type propagates to the
                // caller.
                result = ex.Message;
            }
            
            return result;
        }
    }
}

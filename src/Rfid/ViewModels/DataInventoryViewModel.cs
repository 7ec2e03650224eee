/*
 * Stores inventory documents in a SQL Server Compact database file: each document is a header row
 * in DocInventory and its lines are rows in DataInventory, linked by DocId. All methods share one
 * connection field, opening it at the start of a call and closing it in a finally block before
 * returning. Create and Update write the header and lines inside a transaction, while the two
 * reading methods fill a DataTable supplied by the caller. Only SqlCeException is caught: it
 * becomes a zero id or an error-message string, and any other exception reaches the caller after
 * the connection is closed.
 */
using System;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Data;
using System.Data.SqlServerCe;

namespace Rfid.ViewModels
{
    /// <summary>
    /// Every method uses the single cn field, so calls run one after another on it; opening it
    /// while another call holds it open would throw.
    /// </summary>
    class DataInventoryViewModel
    {
        /// <summary>
        /// The database file is expected next to the executing assembly.
        /// </summary>
        public SqlCeConnection cn = new SqlCeConnection(@"Data Source =" + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)
                    + "\\bdRfid.sdf");

        //--создать документ инв
        public int CreateDocInventory(DateTime dateDoc, string manager, DataTable dataInventory)
        {
            // Stays 0 unless the header insert produces a non-zero identity, so callers treat 0 as
            // "not created".
            int docId = 0;

            // This catch handles SqlCeException only; for example, an InvalidOperationException
            // from Open, or a conversion error from a row, passes through to the caller.
            try
            {
                string query;
                SqlCeCommand command;
                int id = 0;

                // The header and its lines are written in one transaction, which closing the
                // connection before the commit rolls back.
                try
                {
                    query = "INSERT INTO DocInventory (DateDoc, Manager) VALUES (@dateDoc, @manager)";
                    command = new SqlCeCommand(query);

                    this.cn.Open();
                    SqlCeTransaction transaction = this.cn.BeginTransaction();
                    using (command)
                    {
                        command.Connection = this.cn;
                        command.Transaction = transaction;
                        command.Parameters.AddWithValue("@dateDoc", dateDoc);
                        command.Parameters.AddWithValue("@manager", manager);
             

                        command.ExecuteNonQuery();
                    }

                        // @@IDENTITY reads the last identity value generated on this connection,
                        // so it must run on the same connection and transaction straight after the
                        // header insert. If the header received Id 42, id becomes 42.
                        query = "SELECT @@IDENTITY AS Id";
                        id = 0;
                        command = new SqlCeCommand(query);
                    using (command)
                    {
                        command.Connection = this.cn;
                        command.Transaction = transaction;
                        // The scalar is turned into text and parsed back, so the identity must be
                        // a whole number within Int32 range.
                        id = Convert.ToInt32(command.ExecuteScalar().ToString());
                    }

                        // When the identity comes back as 0, no lines are written, yet the header
                        // insert is still committed and the method returns 0.
                        if (id != 0)
                        {
                            docId = id;

                            // Each row of the caller's table becomes one line row under the new
                            // header. The table needs NomId, NomName, CountPlan and CountFact
                            // columns. An empty table produces a header with no lines.
                            foreach (DataRow row in dataInventory.AsEnumerable())
                            {
                                query = "INSERT INTO DataInventory (NomId, NomName, CountPlan, CountFact, DocId) VALUES " +
                                    "(@nomId, @nomName, @countPlan, @countFact, @docId)";
                                command = new SqlCeCommand(query);
                            using (command)
                            {
                                command.Connection = this.cn;
                                command.Transaction = transaction;
                                // Values are converted through their string form, so a null or
                                // non-numeric cell throws a FormatException or
                                // InvalidCastException, which the SqlCeException handler does not
                                // catch; nothing of the document is then kept.
                                command.Parameters.AddWithValue("@nomId", Convert.ToInt32(row["NomId"].ToString()));
                                command.Parameters.AddWithValue("@nomName", row["NomName"].ToString());
                                command.Parameters.AddWithValue("@countPlan", Convert.ToInt32(row["CountPlan"].ToString()));
                                command.Parameters.AddWithValue("@countFact", Convert.ToInt32(row["CountFact"].ToString()));
                                command.Parameters.AddWithValue("@docId", id);

                                command.ExecuteNonQuery();
                                }
                            }
                        }
                    // Reached only after every insert has succeeded; an exception anywhere above
                    // skips it.
                    transaction.Commit();

                }
                finally
                {
                    this.cn.Close();
                }
            }
            catch (SqlCeException)
            {
                // A database error discards the id that may already have been assigned, so the
                // caller sees the same 0 as for any other failure.
                docId = 0;
            }

            return docId;
        }

        // обновление документа инв
        public string UpdateDocInventory(int docId, DateTime dateDoc, string manager, DataTable dataInventory)
        {
            // Returns the literal "success" or the database error text, so callers tell the two
            // apart by comparing strings.
            string result = "success";

            try
            {
                string query;
                SqlCeCommand command;

                // One transaction, so a failure leaves the document's old lines as they were.
                try
                {
                    // If no header has this Id, the update affects zero rows without raising an
                    // error, and the delete and inserts below still run for that DocId.
                    query = "UPDATE DocInventory SET DateDoc = @dateDoc, Manager = @manager " +
                        "WHERE Id = @docId";
                    command = new SqlCeCommand(query);

                    this.cn.Open();
                    SqlCeTransaction transaction = this.cn.BeginTransaction();
                    using (command)
                    {
                        command.Connection = this.cn;
                        command.Transaction = transaction;
                        command.Parameters.AddWithValue("@dateDoc", dateDoc);
                        command.Parameters.AddWithValue("@manager", manager);
                        command.Parameters.AddWithValue("@docId", docId);

                        command.ExecuteNonQuery();
                    }

                        // Lines are replaced wholesale: all existing lines of the document are
                        // removed and the table's rows are written fresh. The table must therefore
                        // hold the complete set of lines, not just the changed ones.
                        query = "DELETE FROM DataInventory WHERE (DocId = @docId)";
                        command = new SqlCeCommand(query);
                    using (command)
                    {
                        command.Connection = this.cn;
                        command.Transaction = transaction;
                        command.Parameters.AddWithValue("@docId", docId);

                        command.ExecuteNonQuery();
                    }

                        foreach (DataRow row in dataInventory.AsEnumerable())
                        {
                            query = "INSERT INTO DataInventory (NomId, NomName, CountPlan, CountFact, DocId) VALUES " +
                                    "(@nomId, @nomName, @countPlan, @countFact, @docId)";
                            command = new SqlCeCommand(query);
                        using (command)
                        {
                            command.Connection = this.cn;
                            command.Transaction = transaction;
                            // The same string-based conversions as in CreateDocInventory apply
                            // here. A failure in any of them is not caught, so the transaction is
                            // never committed.
                            command.Parameters.AddWithValue("@nomId", Convert.ToInt32(row["NomId"].ToString()));
                            command.Parameters.AddWithValue("@nomName", row["NomName"].ToString());
                            command.Parameters.AddWithValue("@countPlan", Convert.ToInt32(row["CountPlan"].ToString()));
                            command.Parameters.AddWithValue("@countFact", Convert.ToInt32(row["CountFact"].ToString()));
                            command.Parameters.AddWithValue("@docId", docId);

                            command.ExecuteNonQuery();
                        }
                        }
                    transaction.Commit();
                }
                finally
                {
                    this.cn.Close();
                }
            }
            catch (SqlCeException e)
            {
                // The transaction is not committed on this path.
                result = e.Message;
            }

            return result;
        }

        //--все существующие инвентаризации

        public string GetDocsInventory(ref DataTable docsInventory)
        {
            // Rows are appended without clearing docsInventory first, so calling this twice on the
            // same table lists each document twice. The table needs Id, DateDoc and Manager
            // columns.
            string result = "success";

            SqlCeCommand command = new SqlCeCommand("SELECT Id, DateDoc, Manager FROM DocInventory " +
                "ORDER BY DateDoc", cn);

            try
            {
                cn.Open();
                SqlCeDataReader dataReader = command.ExecuteReader();
                while (dataReader.Read())
                {
                    DataRow row = docsInventory.NewRow();
                    row["Id"] = Convert.ToInt32(dataReader["Id"].ToString());
                    // The date goes through its string form and is parsed back with the current
                    // culture's date format.
                    row["DateDoc"] = Convert.ToDateTime(dataReader["DateDoc"].ToString());
                    row["Manager"] = dataReader["Manager"].ToString();
                    docsInventory.Rows.Add(row);
                }
                dataReader.Close();
                dataReader.Dispose();
            }
            catch (SqlCeException e)
            {
                result = e.Message;
            }
            finally
            {
                cn.Close();
            }

            return result;
        }

        // данные инвентаризации

        public string FillDataInventory(int docId, bool fullRows, ref DataTable dataInventory)
        {
            string result = "success";

            // Cleared before the query runs, so after a database error the table holds no rows or
            // only the rows read before the failure.
            dataInventory.Rows.Clear();
            SqlCeCommand command;

            // With fullRows false, only lines whose planned and counted quantities differ are
            // returned. For example, a line with plan 5 and fact 3 is kept, while plan 4 and fact
            // 4 is left out.
            if (fullRows)
                command = new SqlCeCommand("SELECT * FROM DataInventory WHERE DocId = @docId", cn);
            else
                command = new SqlCeCommand("SELECT * FROM DataInventory WHERE DocId = @docId AND CountPlan <> CountFact", cn);

            command.Parameters.AddWithValue("@docId", docId);

            try
            {
                cn.Open();
                SqlCeDataReader dataReader = command.ExecuteReader();
                while (dataReader.Read())
                {
                    DataRow row = dataInventory.NewRow();
                    // Besides the columns written by the insert methods, the target table also
                    // needs an Id column for the line's own key.
                    row["Id"] = Convert.ToInt32(dataReader["Id"].ToString());
                    row["NomName"] = dataReader["NomName"].ToString();
                    row["NomId"] = Convert.ToInt32(dataReader["NomId"].ToString());
                    row["CountPlan"] = Convert.ToInt32(dataReader["CountPlan"].ToString());
                    row["CountFact"] = Convert.ToInt32(dataReader["CountFact"].ToString());
                    dataInventory.Rows.Add(row);
                }
                dataReader.Close();
                dataReader.Dispose();
            }
            catch (SqlCeException e)
            {
                result = e.Message;
            }
            finally
            {
                cn.Close();
            }

            return result;
        }

        // удаление документа инвентаризации

        public string DeleteInventoryDoc(int docId)
        {
            string result = "success";

            try
            {
                string query;
                SqlCeCommand command;

                try
                {
                    // The header is deleted before its lines, each by a separate command with no
                    // transaction. If the second delete fails, its message is returned, and the
                    // header is already gone.
                    query = "DELETE FROM DocInventory WHERE (Id = @docId)";
                    command = new SqlCeCommand(query);

                    this.cn.Open();
                    using (command)
                    {
                        command.Connection = this.cn;
                        command.Parameters.AddWithValue("@docId", docId);

                        command.ExecuteNonQuery();
                    }

                        // A docId that matches nothing deletes zero rows in both statements and
                        // still returns "success".
                        query = "DELETE FROM DataInventory WHERE (DocId = @docId)";
                        command = new SqlCeCommand(query);
                    using (command)
                    {
                        command.Connection = this.cn;
                        command.Parameters.AddWithValue("@docId", docId);

                        command.ExecuteNonQuery();
                    }
                }
                finally
                {
                    this.cn.Close();
                }
            }
            catch (SqlCeException e)
            {
                result = e.Message;
            }

            return result;
        }
    }
}

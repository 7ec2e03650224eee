/*
 * Reads and writes RFID codes in the RfidCode table of bdRfid.sdf. Each instance holds one
 * connection that every method opens and closes itself, so one method must close it before the
 * next opens it. The list overload of CreateRfid relies on this: it calls FillNomId, which closes
 * the connection in its finally block, before reopening it for the inserts. Codes are read per
 * item, as the set flagged NewCode = 1, or into a caller's DataTable with a Found flag.
 * Single-code creation refuses a code that is already stored; list creation inserts without that
 * check.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using Rfid.Models;
using Rfid.ViewModels;

namespace Rfid.ViewModels
{
   class RfidViewModel
    {
        public SqlCeConnection cn = new SqlCeConnection("Data Source =" +
            System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
            "\\bdRfid.sdf");

       /// <summary>
       /// Returns, in an ArrayList, the codes linked to one item id. The direct int casts require
       /// Id and NomId to be non-null integers; otherwise the cast throws and the inner catch
       /// handles it. A failure of Open itself is not caught here: the finally block closes the
       /// connection and the exception reaches the caller.
       /// </summary>
       public ArrayList GetRfides(int nomId)
       {
           ArrayList listRfides = new ArrayList();

           try
           {
               string commandText = "SELECT Code, NomId, Id FROM RfidCode " +
                   "WHERE NomId = @nomId";
               SqlCeCommand cmd = new SqlCeCommand(commandText, this.cn);
               cmd.Parameters.AddWithValue("@nomId", nomId);
               this.cn.Open();
               // A read error is shown. The caller then gets the rows read so far, possibly none.
               try
               {
                   SqlCeDataReader sqlReader = cmd.ExecuteReader();
                   while (sqlReader.Read())
                   {
                       RfidCode rfid = new RfidCode();
                       rfid.Id = (int)sqlReader["Id"];
                       rfid.NomId = (int)sqlReader["NomId"];
                       rfid.Code = sqlReader["Code"].ToString();
                       listRfides.Add(rfid);
                   }
                   sqlReader.Close();
                   sqlReader.Dispose();
               }
               catch (Exception e)
               { MessageBox.Show(e.Message); }
           }
           finally
           {
               this.cn.Close();
           }
           return listRfides;
       }

       /// <summary>
       /// Returns the codes whose NewCode is 1, ordered by Id_1C. UnloadTo1C groups them by
       /// comparing each Id_1C with the previous one, so this ordering keeps each item's codes
       /// under a single element.
       /// </summary>
       public List<RfidCode> GetRfides()
       {
           List<RfidCode> listRfides = new List<RfidCode>();

           try
           {
               string commandText = "SELECT * FROM RfidCode WHERE NewCode = @newCode ORDER BY Id_1C";
               SqlCeCommand cmd = new SqlCeCommand(commandText, this.cn);
               cmd.Parameters.AddWithValue("@newCode", 1);
               this.cn.Open();
               try
               {
                   SqlCeDataReader sqlReader = cmd.ExecuteReader();
                   while (sqlReader.Read())
                   {
                       RfidCode rfid = new RfidCode();
                       rfid.Id = (int)sqlReader["Id"];
                       rfid.Id_1C = sqlReader["Id_1C"].ToString();
                       rfid.NomId = (int)sqlReader["NomId"];
                       rfid.Code = sqlReader["Code"].ToString();                      
                       listRfides.Add(rfid);
                   }
                   sqlReader.Close();
                   sqlReader.Dispose();
               }
               catch (Exception e)
               { MessageBox.Show(e.Message); }
           }
           finally
           {
               this.cn.Close();
           }
           return listRfides;
       }
       /// <summary>
       /// Appends one row per stored code to the caller's table, which must already have Id, Code
       /// and Found columns. The item id goes into Id, and Found starts as false. Errors while
       /// reading are swallowed without a message, leaving whatever rows were added before the
       /// error.
       /// </summary>
       public void FillTabNomIdRfid(ref DataTable tabCodeNomId)
       {
           try
           {
               string commandText = "SELECT Code, NomId FROM RfidCode";
               SqlCeCommand cmd = new SqlCeCommand(commandText, this.cn);
               this.cn.Open();
               try
               {
                   SqlCeDataReader sqlReader = cmd.ExecuteReader();
                   while (sqlReader.Read())
                   {
                       DataRow newRow = tabCodeNomId.NewRow();
                       newRow["Id"] = (int)sqlReader["NomId"];
                       newRow["Code"] = sqlReader["Code"].ToString();
                       newRow["Found"] = false;
                       tabCodeNomId.Rows.Add(newRow);
                   }
                   sqlReader.Close();
                   sqlReader.Dispose();
               }
               catch (Exception)
               { }
           }
           finally
           {
               this.cn.Close();
           }
       }
       /// <summary>
       /// Inserts a code only if no row already has it, running the lookup and the insert on one
       /// open connection. Returns "success" on insert. If the code exists, nothing is inserted and
       /// the already-assigned resource text is returned. A database error is shown and the result
       /// is an empty string.
       /// </summary>
       public string CreateRfid(int nomId, string id_1C, string code, int newCode)
       {
           string success = "success";
           try
           {
               try
               {
                   this.cn.Open();
                   // The reader loop only notes that at least one match exists; the Id values
                   // themselves are not used.
                   bool isRfidCode = false;
                   SqlCeCommand cmd = new SqlCeCommand("SELECT Id FROM RfidCode WHERE Code = @code", this.cn);
                   cmd.Parameters.AddWithValue("@code", code);
                   SqlCeDataReader sqlReader = cmd.ExecuteReader();
                   while (sqlReader.Read())
                   {
                       isRfidCode = true;
                   }
                   sqlReader.Close();
                   sqlReader.Dispose();
                   if (isRfidCode == false)
                   {
                       cmd = new SqlCeCommand("INSERT INTO RfidCode" +
                           " (NomId, Code, Id_1C, NewCode)" +
                           " VALUES (@nomId, @code, @id_1C, @newCode)", this.cn);
                       using (cmd)
                       {
                           cmd.Parameters.AddWithValue("@nomId", nomId);
                           cmd.Parameters.AddWithValue("@code", code);
                           cmd.Parameters.AddWithValue("@id_1C", id_1C);
                           cmd.Parameters.AddWithValue("@newCode", newCode);
                           cmd.CommandType = CommandType.Text;
                           cmd.ExecuteNonQuery();
                       }
                   }
                   else
                       success = Properties.Resources.ThisRfidAlreadyAssigned;

               }
               finally
               {
                   this.cn.Close();
               }
           }
           catch (SqlCeException e)
           {
               MessageBox.Show(e.Message);
               success = "";
           }
           return success;
       }
       /// <summary>
       /// Inserts a list of codes after FillNomId has resolved each item id from its Id_1C. If any
       /// lookup reported an error, nothing is inserted and that message is returned. Unlike the
       /// single-code overload, this one does not check for existing codes. The first insert error
       /// stops the loop and its message is returned; rows already inserted remain.
       /// </summary>
       public string CreateRfid(List<RfidCode> listRfid, System.Windows.Forms.ProgressBar pbStateExchange)
       {
           pbStateExchange.Minimum = 1;
           pbStateExchange.Maximum = listRfid.Count;
           pbStateExchange.Value = 1;
           int k = 1;

           // FillNomId has closed the shared connection by the time it returns, so the Open below
           // starts from a closed state.
           string success = FillNomId(ref listRfid);

          
           if (success == "success")
           {
           try
           {
               try
               {
                   this.cn.Open();
                   foreach (RfidCode rfid in listRfid)
                   {
                       SqlCeCommand cmd = new SqlCeCommand("INSERT INTO RfidCode" +
                                       " (NomId, Code, Id_1C, NewCode)" +
                                       " VALUES (@nomId, @code, @id_1C, @newCode)", this.cn);
                       using (cmd)
                       {
                           cmd.Parameters.AddWithValue("@nomId", rfid.NomId);
                           cmd.Parameters.AddWithValue("@code", rfid.Code);
                           cmd.Parameters.AddWithValue("@id_1C", rfid.Id_1C);
                           cmd.Parameters.AddWithValue("@newCode", rfid.NewCode);
                           cmd.CommandType = CommandType.Text;
                           cmd.ExecuteNonQuery();
                           // The bar moves only after a successful insert, so after an error it
                           // shows how many rows went in.
                           pbStateExchange.Value = k;
                           k++;
                       }
                   }
               }
               finally
               {
                   this.cn.Close();
               }
           }
           catch (SqlCeException e)
           {
               success = e.Message;
           }
           }
           return success;
       }
       /// <summary>
       /// Looks up each code's item id by its Id_1C and writes it into the NomId of that list
       /// entry. A code with no matching item keeps the NomId it already had. An error on one
       /// lookup is recorded and the loop goes on, so the result is the last error message, or
       /// "success" if none occurred. A failure of Open is not caught and reaches the caller.
       /// </summary>
       private string FillNomId(ref List<RfidCode> listRfidcode)
       {
           string success = "success";
           try
           {
               SqlCeDataReader sqlReader;
               string commandText = "SELECT Id FROM Nomenklature WHERE Id_1C = @id_1C";
               this.cn.Open();
               foreach (RfidCode rfidcode in listRfidcode)
               {
                   SqlCeCommand cmd = new SqlCeCommand(commandText, this.cn);
                   cmd.Parameters.AddWithValue("@id_1C", rfidcode.Id_1C);
                   try
                   {
                       sqlReader = cmd.ExecuteReader();
                       if (sqlReader.Read())
                       {
                           rfidcode.NomId = Convert.ToInt32(sqlReader["Id"]);
                       }
                       sqlReader.Close();
                   }
                   catch (Exception ex)
                   {
                       success = ex.Message;
                   }
               }
           }
           finally
           {
               this.cn.Close();
           }
           return success;
       }
    }
}

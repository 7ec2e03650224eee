using Rfid.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Rfid.ViewModels
{
    /// <summary>
    /// Reads and writes Barcode rows in the local bdRfid.sdf database next to the executing
    /// assembly.
    /// </summary>
    class BarcodeViewModel
    {
        /// <summary>
        /// Shared by all methods; each one opens it and closes it again before returning.
        /// </summary>
        public SqlCeConnection cn = new SqlCeConnection
            ("Data Source =" + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\bdRfid.sdf");

        public List<Barcode> GetBarcodes(int nomId)
        {
            List<Barcode> barcodes = new List<Barcode>();

            string selectQuery = "SELECT Code, NomId, Id FROM Barcode WHERE NomId = @nomId";

            System.Data.SqlServerCe.SqlCeCommand sqlCmd = new System.Data.SqlServerCe.SqlCeCommand(selectQuery, cn);
            sqlCmd.Parameters.AddWithValue("@nomId", nomId);

            try
            {
                cn.Open();

                {
                    // Any exception ends the read with its message shown, and the caller gets the
                    // rows read so far, possibly none. A DBNull in Id or NomId fails the int cast
                    // and ends the read the same way.
                    try
                    {
                        SqlCeDataReader sqlDataReader = sqlCmd.ExecuteReader();

                        while (sqlDataReader.Read())
                        {
                            Barcode b = new Barcode();

                            b.Id = (int)sqlDataReader["Id"];
                            b.NomId = (int)sqlDataReader["NomId"];
                            b.Code = sqlDataReader["Code"].ToString();

                            barcodes.Add(b);
                        }
                    }
                    catch (Exception e) { MessageBox.Show(e.Message); }
                }
            }
            finally
            {
                cn.Close();
            }

            return barcodes;
        }

        /// <summary>
        /// Заполнить список штрихкодов
        /// </summary>
        public string CreateBarcode(List<Barcode> listBarcode, ProgressBar pbStateExchange)
        {
            // The caller passes only non-empty lists. With 4 barcodes the bar runs 1 to 4, one
            // step per insert.
            pbStateExchange.Minimum = 1;
            pbStateExchange.Maximum = listBarcode.Count;
            pbStateExchange.Value = 1;
            int step = 1;

            string result = FillNomId(ref listBarcode);

            // FillNomId returns the error message when the items could not be read.
            if (result == "success")
            {
                try
                {
                    // Rows are inserted one by one without a transaction, so rows inserted before
                    // a failure stay in the table.
                    try
                    {
                        cn.Open();
                        foreach (Barcode b in listBarcode)
                        {
                            using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO Barcode (NomId, Code, Id_1C) VALUES (@nomId, @code, @id_1C)", cn))
                            {
                                cmd.Parameters.AddWithValue("@nomId", b.NomId);
                                cmd.Parameters.AddWithValue("@code", b.Code);
                                cmd.Parameters.AddWithValue("@id_1C", b.Id_1C);

                                cmd.CommandType = System.Data.CommandType.Text;
                                cmd.ExecuteNonQuery();
                                pbStateExchange.Value = step;
                                step++;
                            }
                        }

                    }
                    finally
                    {
                        cn.Close();
                    }
                }
                catch (SqlCeException ef)
                {
                    result = ef.Message;
                }
            }

            return result;
        }

        /// <summary>
        /// Заполняет список штрихкодов значением из поля NomId
        /// </summary>
        private string FillNomId(ref List<Barcode> listBarcode)
        {
            string result = "success";

            // Slots are indexed by Nomenklature.Id; FillMappingArray grows the array to the
            // largest Id.
            System.Array mappingNomId = System.Array.CreateInstance(typeof(string), listBarcode.Count);
            result = FillMappingArray(ref mappingNomId);

            int index;

            foreach (var b in listBarcode)
            {
                index = -1;
                if (mappingNomId.Length > 0)
                {
                    // The slot index is the Nomenklature Id. If row Id 3 holds Id_1C "A", a
                    // barcode with Id_1C "A" gets NomId 3. With duplicate Id_1C the lowest Id
                    // wins, and no match leaves NomId unchanged.
                    index = System.Array.IndexOf(mappingNomId, b.Id_1C);
                    if (index != -1) b.NomId = index;
                }
            }

            return result;
        }

        private string FillMappingArray(ref System.Array mappingId)
        {
            string result = "success";
            // ORDER BY has no effect on the mapping, because each value is placed by its Id.
            System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT * FROM Nomenklature ORDER BY Name", cn);
            try
            {
                cn.Open();

                SqlCeDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    int id = (int)reader["Id"];
                    if (id >= mappingId.Length)
                    {
                        System.Array grown = System.Array.CreateInstance(typeof(string), id + 1);
                        mappingId.CopyTo(grown, 0);
                        mappingId = grown;
                    }
                    mappingId.SetValue(reader["Id_1C"].ToString(), id);
                }

                reader.Close();
                reader.Dispose();
            }
            catch (System.Data.SqlServerCe.SqlCeException e)
            {
                // On failure the mapping stays partly filled, and the message goes back through
                // FillNomId so that no barcode is stored.
                MessageBox.Show(e.Message);
                result = e.Message;
            }
            finally
            {
                cn.Close();
            }
            return result;
        }
    }
}

/*
 * Reads and inserts Nomenklature rows in bdRfid.sdf next to the executable. Each instance owns one
 * connection. Every method that uses the database opens it at the start and closes it in a finally
 * block, so calls on one instance must not overlap. GetNomenklatures returns items sorted by name.
 * The two CreateNomenklature overloads insert one row or a whole list and report failure
 * differently: the single insert returns the error message, while the list insert shows it and
 * returns an empty string.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using Rfid.Models;

namespace Rfid.ViewModels
{
    class NomenklatureViewModel
    {      
        public SqlCeConnection cn = new SqlCeConnection("Data Source =" +
            System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + 
            "\\bdRfid.sdf");

        /// <summary>
        /// Returns Nomenklature objects in an ArrayList, so callers must cast each item. A null or
        /// empty CountPlan becomes 0. Only SqlCeException is caught and shown. A conversion error,
        /// such as a non-numeric Id, reaches the caller after the finally block has closed the
        /// connection.
        /// </summary>
        public ArrayList GetNomenklatures()
        {
            SqlCeCommand cmdNom = new SqlCeCommand("SELECT * FROM Nomenklature ORDER BY Name", cn);
            ArrayList listNom = new ArrayList();
            try
            {
                cn.Open();
                SqlCeDataReader sqlReader = cmdNom.ExecuteReader();
                while (sqlReader.Read())
                {
                    Nomenklature nom = new Nomenklature();
                    nom.Id = Convert.ToInt32(sqlReader["Id"].ToString());
                    nom.Id_1C = sqlReader["Id_1C"].ToString();
                    nom.Name = sqlReader["Name"].ToString();
                    nom.FullName = sqlReader["FullName"].ToString();
                    nom.Articul = sqlReader["Articul"].ToString();
                    if (!string.IsNullOrEmpty(sqlReader["CountPlan"].ToString()))
                        nom.CountPlan = Convert.ToInt32(sqlReader["CountPlan"].ToString());
                    else
                        nom.CountPlan = 0;
                    listNom.Add(nom);
                }
                sqlReader.Close();
                sqlReader.Dispose();
            }
            catch (SqlCeException e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                cn.Close();
            }
            return listNom;
        }

        /// <summary>
        /// Inserts one row and returns "success" or the database error text. The inner finally
        /// closes the connection before the outer catch records the message, so the connection ends
        /// closed on both paths.
        /// </summary>
        public string CreateNomenklature(string id_1C, string name, string fullName, string articul, double countPlan)
        {
			string success = "success";
            try
            {
                try
                {
                    this.cn.Open();
                    using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO Nomenklature" +
                        " (Id_1C, Name, FullName, Articul, CountPlan)" +
                        " VALUES (@id_1C, @name, @fullName, @articul, @countPlan)", this.cn))
                    {
                        cmd.Parameters.AddWithValue("@id_1C", id_1C);
                        cmd.Parameters.AddWithValue("@name", name);
                        cmd.Parameters.AddWithValue("@fullName", fullName);
                        cmd.Parameters.AddWithValue("@articul", articul);
                        cmd.Parameters.AddWithValue("@countPlan", countPlan);
                        cmd.CommandType = CommandType.Text;
                        cmd.ExecuteNonQuery();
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
            return success;
        }
		/// <summary>
		/// Inserts every item of listNom over one open connection and moves the progress bar after
		/// each insert; for example, 3 items set it to 1, 2 and then 3. The first database error
		/// stops the loop, is shown in a message box, and makes the result an empty string. Rows
		/// inserted before the error remain, because no transaction wraps the loop.
		/// </summary>
		public string CreateNomenklature(List<Nomenklature> listNom, System.Windows.Forms.ProgressBar pbStateExchange)
        {
			pbStateExchange.Minimum = 1;
            pbStateExchange.Maximum = listNom.Count;
            pbStateExchange.Value = 1;
            int k = 1;

            string success = "success";
            try
            {
                try
                {
                    this.cn.Open();                   
                    
					foreach (Nomenklature nom in listNom)
                    {
                        using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO Nomenklature" +
                            " (Id_1C, Name, FullName, Articul, CountPlan)" +
                            " VALUES (@id_1C, @name, @fullName, @articul, @countPlan)", this.cn))
                        {
                            cmd.Parameters.AddWithValue("@id_1C", nom.Id_1C);
                            cmd.Parameters.AddWithValue("@name", nom.Name);
                            cmd.Parameters.AddWithValue("@fullName", nom.FullName);
                            cmd.Parameters.AddWithValue("@articul", nom.Articul);
                            cmd.Parameters.AddWithValue("@countPlan", nom.CountPlan);
                            cmd.CommandType = CommandType.Text;
                            cmd.ExecuteNonQuery();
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
                MessageBox.Show(e.Message);
                success = "";
            }
            return success;

        }
		
        public string DeleteNomenklature()
        {
            return "";
        }
    }
}

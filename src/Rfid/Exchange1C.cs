/*
 * Exports codes and inventory results captured on the device to an XML file named tsd_1c.xml in
 * the executable's folder. UnloadTo1C first writes a document holding only an empty head root. It
 * then reloads that file as an XmlDocument and appends two groups: new RFID codes from
 * RfidViewModel.GetRfides, nested under one element per Id_1C, and inventory rows from
 * GetDataInventory, nested under one element per document. Each grouping opens a new parent only
 * when the key differs from the previous row, so it depends on the sort order of the query that
 * feeds it. The method returns a summary text with the three counts.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Rfid.ViewModels;
using System.Data.SqlServerCe;
using Rfid.Models;

namespace Rfid
{
    class Exchange1C
    {
        /// <summary>
        /// Builds the export file and returns a summary of what it wrote. The file is overwritten
        /// on each call. With no new codes and no inventory rows, the file still holds the empty
        /// head element and all three counts are zero.
        /// </summary>
        public string UnloadTo1C()
        {
            string success = "success";
            List<DataInventory> listInventory = GetDataInventory();
            RfidViewModel rfidViewModel = new RfidViewModel();
            List<RfidCode> listRfides = rfidViewModel.GetRfides();
            
            string filepath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\tsd_1c.xml";
            // The writer must be closed before Load reads the same file back, so the skeleton is
            // finished and released before the document is built in memory.
            XmlTextWriter textWriter = new XmlTextWriter(filepath, Encoding.UTF8);
            textWriter.WriteStartDocument();
            textWriter.WriteStartElement("head");
            textWriter.WriteEndElement();
            textWriter.Close();
            XmlDocument xDoc = new XmlDocument();
            // With no resolver, loading does not fetch external entities or DTDs.
            xDoc.XmlResolver = null;
            xDoc.Load(filepath);
            int countNomenclature = 0;
            int countRfidcode = 0;
            int countDocInventory = 0;
            int idDoc;

            // Codes arrive ordered by Id_1C, so equal ids sit next to each other. For example, ids
            // A, A, B give two Номенклатура elements holding three Rfidcode children, leaving
            // countNomenclature at 2 and countRfidcode at 3.
            if (listRfides.Count > 0)
            {
                string nomId;
                // The first parent is created from the first row before the loop. On its first
                // pass the loop then finds an equal id and only adds a child.
                XmlNode xNode = xDoc.CreateElement("Номенклатура");
                nomId = listRfides[0].Id_1C;
                xDoc.DocumentElement.AppendChild(xNode);
                XmlAttribute xAttr = xDoc.CreateAttribute("Id");
                xAttr.Value = nomId;
                xNode.Attributes.Append(xAttr);
                countNomenclature++;

                foreach (RfidCode rfidRow in listRfides)
                {
                    if (nomId != rfidRow.Id_1C)
                    {
                        xNode = xDoc.CreateElement("Номенклатура");
                        xDoc.DocumentElement.AppendChild(xNode);
                        xAttr = xDoc.CreateAttribute("Id");
                        xAttr.Value = rfidRow.Id_1C;
                        xNode.Attributes.Append(xAttr);
                        nomId = rfidRow.Id_1C;
                        countNomenclature++;
                    }

                    // xNode always refers to the most recently created parent, and each code is
                    // nested under it.
                    XmlNode xChild = xDoc.CreateElement("Rfidcode");
                    xAttr = xDoc.CreateAttribute("Code");
                    xAttr.Value = rfidRow.Code;
                    xChild.Attributes.Append(xAttr);
                    xNode.AppendChild(xChild);
                    countRfidcode++;
                }
            }
            
            // Inventory rows come ordered by document id, and a new ДокументИнвентаризация element
            // starts whenever DocId changes. Its date and manager are taken from the first row of
            // that document.
            if (listInventory.Count > 0)
            {
                idDoc = listInventory[0].DocId;
                XmlNode xNode = xDoc.CreateElement("ДокументИнвентаризация");
                xDoc.DocumentElement.AppendChild(xNode);
                XmlAttribute xAttr = xDoc.CreateAttribute("DateDoc");
                // Written as day.month.year followed by 24-hour time; the colons follow the
                // current culture's time separator.
                xAttr.Value = listInventory[0].DateDoc.ToString("dd.MM.yyyy HH:mm:ss");
                xNode.Attributes.Append(xAttr);
                xAttr = xDoc.CreateAttribute("Manager");
                xAttr.Value = listInventory[0].Manager;
                xNode.Attributes.Append(xAttr);
                countDocInventory++;
                foreach (DataInventory dataInventoryRow in listInventory)
                {
                    if (idDoc != dataInventoryRow.DocId)
                    {
                        xNode = xDoc.CreateElement("ДокументИнвентаризация");
                        xDoc.DocumentElement.AppendChild(xNode);
                        xAttr = xDoc.CreateAttribute("DateDoc");
                        xAttr.Value = dataInventoryRow.DateDoc.ToString("dd.MM.yyyy HH:mm:ss");
                        xNode.Attributes.Append(xAttr);
                        xAttr = xDoc.CreateAttribute("Manager");
                        xAttr.Value = dataInventoryRow.Manager;
                        xNode.Attributes.Append(xAttr);
                        idDoc = dataInventoryRow.DocId;
                        countDocInventory++;
                    }

                    // Each Row carries the item's Id_1C and its plan and fact counts as decimal
                    // text. An inventory row with no matching Nomenklature row gets an empty Id.
                    XmlNode xChild = xDoc.CreateElement("Row");
                    xAttr = xDoc.CreateAttribute("Id");
                    xAttr.Value = dataInventoryRow.NomId_1C;
                    xChild.Attributes.Append(xAttr);
                    xAttr = xDoc.CreateAttribute("Plan");
                    xAttr.Value = dataInventoryRow.Plan.ToString();
                    xChild.Attributes.Append(xAttr);
                    xAttr = xDoc.CreateAttribute("Fact");
                    xAttr.Value = dataInventoryRow.Fact.ToString();
                    xChild.Attributes.Append(xAttr);
                    xNode.AppendChild(xChild);
                }
            }
           
            // Only this Save puts the appended groups on disk. An exception before it leaves the
            // file holding just the empty head element.
            xDoc.Save(filepath);

            // The summary joins resource texts with the counts. With counts 2, 3 and 1 it reads as
            // the first resource text, then "2; RFID - 3", then the second resource text and "1".
            success = Properties.Resources.UnloadedNomenclature + countNomenclature.ToString() + "; RFID - " + countRfidcode.ToString() +
                Properties.Resources.DocInventory1 + countDocInventory;

            return success;
        }

       /// <summary>
       /// Reads every inventory row, with its document header and the item's Id_1C, in one query.
       /// The rows are ordered by document id, as UnloadTo1C's grouping requires. The method uses
       /// its own connection to bdRfid.sdf in the executable's folder, which the using block
       /// disposes.
       /// </summary>
       public List<DataInventory> GetDataInventory()
        {
            List<DataInventory> listInventory = new List<DataInventory>();
            
            using (SqlCeConnection cn = new SqlCeConnection("Data Source =" +
            System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
            "\\bdRfid.sdf"))
            {
                // Both joins are outer, so an inventory row with no matching item still appears.
                // Its Id_1C is null and is read as an empty string.
                string commandText = "SELECT DataInventory.CountPlan, DataInventory.CountFact," +
                " DocInventory.Id AS DocId, DocInventory.DateDoc, DocInventory.Manager," +
                " Nomenklature.Id_1C FROM DataInventory LEFT OUTER JOIN DocInventory" +
                " ON DataInventory.DocId=DocInventory.Id LEFT OUTER JOIN Nomenklature ON DataInventory.NomId=Nomenklature.Id" +
                " ORDER BY DocInventory.Id";
                SqlCeCommand cmd = new SqlCeCommand(commandText, cn);
                cn.Open();
                // A NULL count, date or document value makes the conversion throw. The loop stops
                // there with the error shown, and the rows read so far are returned.
                try
                {
                    SqlCeDataReader sqlReader = cmd.ExecuteReader();
                    while (sqlReader.Read())
                    {
                        DataInventory headerDoc = new DataInventory();
                        headerDoc.NomId_1C = sqlReader["Id_1C"].ToString();
                        headerDoc.Plan = Convert.ToInt32(sqlReader["CountPlan"].ToString());
                        headerDoc.Fact = Convert.ToInt32(sqlReader["CountFact"].ToString());
                        headerDoc.DocId = Convert.ToInt32(sqlReader["DocId"].ToString());
                        headerDoc.DateDoc = Convert.ToDateTime(sqlReader["DateDoc"].ToString());
                        headerDoc.Manager = sqlReader["Manager"].ToString();
                        listInventory.Add(headerDoc);
                    }
                    sqlReader.Close();
                    sqlReader.Dispose();
                }
                catch(Exception e)
                { MessageBox.Show(e.Message); }
                cn.Close();
            }
            return listInventory;
        }
    }

}

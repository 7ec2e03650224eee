/*
 * Drives ExchangeForm's import and export handlers against a fresh database, using the files
 * beside the program. Import writes a three-item XML file, runs the download handler under the
 * ru-RU culture and returns the result label. The import tests check what lands in the catalogue,
 * barcode and tag tables, and that a second import or a missing file leaves the catalogue at three
 * items. The export test adds tags and two inventory documents, runs the unload handler, then
 * reads the written XML back.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Rfid.Models;
using Rfid.ViewModels;
using Rfid.Views;
using Xunit;

namespace Rfid.Tests
{
    public class ExchangeTests : Database
    {
        const string File1C = @"<?xml version=""1.0"" encoding=""utf-8""?>
<head>
  <Номенклатура Id=""00001"" Name=""Стул"" FullName=""Стул офисный"" Articul=""СТ-1"" Count=""1.5"">
    <Barcode Id=""4600000000011""/>
    <Rfidcode Id=""E20000000000000000000001""/>
    <Rfidcode Id=""E20000000000000000000002""/>
  </Номенклатура>
  <Номенклатура Id=""00002"" Name=""Ваза"" FullName=""Ваза напольная"" Articul=""ВЗ-2"" Count=""1"">
    <Barcode Id=""4600000000028""/>
    <Rfidcode Id=""E20000000000000000000003""/>
  </Номенклатура>
  <Номенклатура Id=""00003"" Name=""Абажур"" FullName=""Абажур тканевый"" Articul=""АБ-3"" Count=""3"">
    <Barcode Id=""4600000000035""/>
  </Номенклатура>
</head>";

        static string Import()
        {
            // The download handler reads this file name from the program folder, so it must be
            // written before the click.
            File.WriteAllText(Path.Combine(Folder, "1c_tsd.xml"), File1C);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The culture is switched only for the handler call and restored in finally, so other
            // tests keep theirs.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                using (ExchangeForm form = new ExchangeForm())
                {
                    // An empty result means no dialog appeared while importing.
                    Assert.Empty(Ui.Modal(() => Ui.Click(form, "btDownload_Click")));
                    return Ui.Get<Label>(form, "lbResult").Text;
                }
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void ImportLoadsItemsBarcodesAndTagsOfTheFile()
        {
            // Three items, three barcodes and three tags: two tags on the chair, one on the vase,
            // none on the lampshade.
            Assert.Equal("Номенклатура загрузилась из базы данных3Штриход3; RFID - 3", Import());
            Nomenklature chair = Item("00001");
            Assert.Equal(new[] { "Стул офисный", "СТ-1" }, new[] { chair.FullName, chair.Articul });
            // The file gives the chair Count="1.5", and the test expects a plan of 2 under ru-RU.
            Assert.Equal(2, chair.CountPlan);
            Assert.Equal(new[] { "E20000000000000000000001", "E20000000000000000000002" },
                new RfidViewModel().GetRfides(chair.Id).Cast<RfidCode>().Select(r => r.Code));
            // Item 00003 has a barcode in the file but no Rfidcode, and its one barcode is still
            // stored.
            Assert.Equal("4600000000035", new BarcodeViewModel().GetBarcodes(Item("00003").Id).Single().Code);
        }

        [Fact]
        public void SecondImportReplacesTheFirst()
        {
            Import();
            Import();
            // After two imports of the same file, there are still three items and no duplicates.
            Assert.Equal(3, new NomenklatureViewModel().GetNomenklatures().Count);
            Nomenklature vase = Item("00002");
            // Barcodes and tags are not doubled either: exactly one of each remains for the vase.
            Assert.Equal("4600000000028", new BarcodeViewModel().GetBarcodes(vase.Id).Single().Code);
            Assert.Equal("E20000000000000000000003", new RfidViewModel().GetRfides(vase.Id).Cast<RfidCode>().Single().Code);
        }

        [Fact]
        public void ImportWithNoFileSaysSoAndKeepsTheCatalogue()
        {
            // The first import gives the catalogue three items, so the later count shows the
            // failed import removed nothing.
            Import();
            File.Delete(Path.Combine(Folder, "1c_tsd.xml"));
            using (ExchangeForm form = new ExchangeForm())
                Assert.Equal(new[] { "Нет файла для выгрузки" }, Ui.Modal(() => Ui.Click(form, "btDownload_Click")));
            Assert.Equal(3, new NomenklatureViewModel().GetNomenklatures().Count);
        }

        [Fact]
        public void ExportGroupsNewTagsPerItemAndRowsPerDocument()
        {
            Import();
            Nomenklature chair = Item("00001"), vase = Item("00002");
            // These three tags are created with 1 as the last argument. Only they reach the
            // export; the three imported tags do not appear in tsd_1c.xml.
            Assert.Equal("success", new RfidViewModel().CreateRfid(chair.Id, chair.Id_1C, "E2000000000000000000000A", 1));
            Assert.Equal("success", new RfidViewModel().CreateRfid(vase.Id, vase.Id_1C, "E2000000000000000000000B", 1));
            Assert.Equal("success", new RfidViewModel().CreateRfid(chair.Id, chair.Id_1C, "E2000000000000000000000C", 1));
            DateTime afternoon = new DateTime(2026, 12, 14, 14, 30, 5);
            // Each document gets one row from Rows: item, plan and fact. A result of 0 would mean
            // the document was not created.
            Assert.NotEqual(0, new DataInventoryViewModel().CreateDocInventory(afternoon, "Иванов", Rows(chair, 2, 1)));
            Assert.NotEqual(0, new DataInventoryViewModel().CreateDocInventory(afternoon, "Петров", Rows(vase, 1, 1)));

            string summary;
            using (ExchangeForm form = new ExchangeForm())
            {
                Ui.Click(form, "btUnload_Click");
                summary = Ui.Get<Label>(form, "lbResult").Text;
            }

            // Two items with new tags, three tags in all, and two inventory documents.
            Assert.Equal("Выгруженные2; RFID - 3Документ инвентаризации2", summary);
            XmlDocument file = new XmlDocument();
            file.Load(Path.Combine(Folder, "tsd_1c.xml"));
            XmlNodeList items = file.SelectNodes("/head/Номенклатура");
            // Tags are grouped under their item. The chair gets A and C together, even though B
            // was created between them.
            Assert.Equal(new[] { "00001:E2000000000000000000000A,E2000000000000000000000C", "00002:E2000000000000000000000B" },
                items.Cast<XmlElement>().Select(n => n.GetAttribute("Id") + ":" + string.Join(",", n.ChildNodes.Cast<XmlElement>().Select(c => c.GetAttribute("Code")))));
            XmlNodeList docs = file.SelectNodes("/head/ДокументИнвентаризация");
            // DateDoc is written as day.month.year hours:minutes:seconds. Each document lists its
            // rows as Id/Plan/Fact.
            Assert.Equal(new[] { "14.12.2026 14:30:05 Иванов 00001/2/1", "14.12.2026 14:30:05 Петров 00002/1/1" },
                docs.Cast<XmlElement>().Select(d => d.GetAttribute("DateDoc") + " " + d.GetAttribute("Manager") + " " + string.Join(",",
                    d.ChildNodes.Cast<XmlElement>().Select(r => r.GetAttribute("Id") + "/" + r.GetAttribute("Plan") + "/" + r.GetAttribute("Fact")))));
        }

        /// <summary>
        /// Builds the one-row table that CreateDocInventory takes. The columns are given no type,
        /// so they are string columns and the numbers are stored as text.
        /// </summary>
        static System.Data.DataTable Rows(Nomenklature item, int plan, int fact)
        {
            System.Data.DataTable rows = new System.Data.DataTable();
            foreach (string column in new[] { "NomId", "NomName", "CountPlan", "CountFact" })
                rows.Columns.Add(column);
            rows.Rows.Add(item.Id, item.Name, plan, fact);
            return rows;
        }
    }
}

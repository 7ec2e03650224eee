using Rfid.Models;
using Rfid.ViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Rfid.Views
{
    public partial class ExchangeForm : Form
    {
        public ExchangeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Импорт справочника из 1С:tsd
        /// </summary>
        private void btDownload_Click(object sender, EventArgs e)
        {
            string result;
            try
            {
                XmlReader reader = XmlReader.Create(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\1c_tsd.xml");
                string id = String.Empty;
                List<Barcode> barcodes = new List<Barcode>();
                List<RfidCode> rfidCodes = new List<RfidCode>();
                List<Nomenklature> nomenklatures = new List<Nomenklature>();
                while (reader.Read())
                {
                    // Barcode and Rfidcode elements take the Id of the latest preceding
                    // Номенклатура, so they must follow their item in the file.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Номенклатура")
                    {
                        id = reader.GetAttribute("Id");
                        Nomenklature n = new Nomenklature();
                        n.Id_1C = id;
                        n.Name = reader.GetAttribute("Name");
                        n.FullName = reader.GetAttribute("FullName");
                        n.Articul = reader.GetAttribute("Articul");
                        // Parsed with a dot as the decimal separator, whatever the device's
                        // culture, and rounded half to even: "2.5" gives 2 and "3.5" gives 4. A
                        // missing Count gives 0.
                        n.CountPlan = (int)Math.Round(Convert.ToDouble(reader.GetAttribute("Count"), CultureInfo.InvariantCulture), 0);
                        nomenklatures.Add(n);
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Barcode")
                    {
                        Barcode b = new Barcode();
                        b.Id_1C = id;
                        b.Code = reader.GetAttribute("Id");
                        barcodes.Add(b);
                    }

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Rfidcode")
                    {
                        RfidCode rf = new RfidCode();
                        rf.Id_1C = id;
                        rf.Code = reader.GetAttribute("Id");
                        rf.NewCode = 0;
                        rfidCodes.Add(rf);
                    }
                }
                reader.Close();

                // The tables are emptied only once the whole file has been read, so a missing or
                // malformed file leaves them as they were. When clearing fails, nothing is
                // imported and no message appears.
                result = new CommonModul().ClearTables();

                pbStateExchange.Visible = true;

                // Items are stored first because the barcode import looks up NomId from the
                // Nomenklature table. A step that fails stops the steps after it.
                if (result == "success" && nomenklatures.Count() > 0)
                {
                    lbResult.Text = Properties.Resources.NomenclatureLoading;
                    result = new NomenklatureViewModel().CreateNomenklature(nomenklatures, pbStateExchange);
                }

                if (result == "success" && barcodes.Count() > 0)
                {
                    lbResult.Text = Properties.Resources.BarCodesLoading;
                    result = new BarcodeViewModel().CreateBarcode(barcodes, pbStateExchange);
                }

                if (result == "success" && rfidCodes.Count() > 0)
                {
                    lbResult.Text = Properties.Resources.RfidLoading;
                    result = new RfidViewModel().CreateRfid(rfidCodes, pbStateExchange);
                }

                pbStateExchange.Visible = false;

                // The summary is shown only when every step succeeded.
                if (result == "success")
                {
                    lbResult.Text = Properties.Resources.NomenclatureLoaded + nomenklatures.Count().ToString()
                    + Properties.Resources.BarCode + barcodes.Count().ToString()
                    + "; RFID - " + rfidCodes.Count().ToString();
                }

                nomenklatures = null;
                barcodes = null;
                rfidCodes = null;

            }
            catch (Exception)
            {
                MessageBox.Show(Rfid.Properties.Resources.NoFileToLoad);
                result = "";
            }
        }

        /// <summary>
        /// Выгрузка результатов в tsd
        /// </summary>
        private void btUnload_Click(object sender, EventArgs e)
        {
            lbResult.Text = new Exchange1C().UnloadTo1C();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

using System.Data;
using System.Linq;
using System.Windows.Forms;
using Rfid.Models;
using Rfid.ViewModels;
using Xunit;

namespace Rfid.Tests
{
    public class CatalogueTests : Database
    {
        [Fact]
        public void ListIsOrderedByNameAndAClickOpensTheItemCard()
        {
            NomenklatureViewModel items = new NomenklatureViewModel();
            items.CreateNomenktlature("00001", "Стул", "Стул офисный", "СТ-1", 2);
            new NomenklatureViewModel().CreateNomenktlature("00002", "Ваза", "Ваза напольная", "ВЗ-2", 1);
            int vase = new NomenklatureViewModel().GetNomenklatures().Cast<Nomenklature>().Single(n => n.Name == "Ваза").Id;
            new RfidViewModel().CreateRfid(vase, "00002", "E20000000000000000000003", 0);
            new BarcodeViewModel().CreateBarcode(new System.Collections.Generic.List<Barcode> { new Barcode { Code = "4600000000028", Id_1C = "00002" } }, new ProgressBar());

            using (NomenklaturesForm form = new NomenklaturesForm())
            {
                form.Show();
                DataTable shown = Ui.Get<bdRfidDataSet>(form, "bdRfidDataSet").Nomenklature;
                Assert.Equal(new[] { "Ваза", "Стул" }, shown.Rows.Cast<DataRow>().Select(r => (string)r["Наименование"]));

                string[] card = null;
                Ui.Get<BindingSource>(form, "nomenklatureBindingSource").Position = 0;
                Ui.Modal(() => Ui.Click(form, "dgNomenklatures_Click"), dialog => card = new[]
                {
                    Ui.Get<TextBox>(dialog, "tbId_1C").Text, Ui.Get<TextBox>(dialog, "tbName").Text,
                    Ui.Get<TextBox>(dialog, "tbFullName").Text, Ui.Get<TextBox>(dialog, "tbArticul").Text,
                    Ui.Get<ListView>(dialog, "lvRfid").Items[0].Text, Ui.Get<ListView>(dialog, "lvBarcode").Items[0].Text,
                });
                Assert.Equal(new[] { "00002", "Ваза", "Ваза напольная", "ВЗ-2", "E20000000000000000000003", "4600000000028" }, card);
            }
        }
    }
}

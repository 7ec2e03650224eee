/*
 * Seeds two items out of name order, with a barcode on the second only, and opens the catalogue
 * form. It checks that the bound Nomenklature table lists the items by name. It then moves the
 * binding position to each row, clicks the grid and captures the fields of the modal item card
 * that opens. The first card is checked inside the loop and the last one after it.
 */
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
            AddItem("00001", "Стул", 2, "E20000000000000000000001");
            AddItem("00002", "Ваза", 1, "E20000000000000000000003");
            // The barcode finds its item through Id_1C "00002", so only the vase gets one.
            new BarcodeViewModel().CreateBarcode(new System.Collections.Generic.List<Barcode> { new Barcode { Code = "4600000000028", Id_1C = "00002" } }, new ProgressBar());

            using (NomenklaturesForm form = new NomenklaturesForm())
            {
                form.Show();
                DataTable shown = Ui.Get<bdRfidDataSet>(form, "bdRfidDataSet").Nomenklature;
                // Ваза sorts before Стул because В comes before С, though the vase was added
                // second.
                Assert.Equal(new[] { "Ваза", "Стул" }, shown.Rows.Cast<DataRow>().Select(r => (string)r["Наименование"]));

                string[] card = null;
                foreach (int position in new[] { 0, 1 })
                {
                    Ui.Get<BindingSource>(form, "nomenklatureBindingSource").Position = position;
                    Ui.Modal(() => Ui.Click(form, "dgNomenklatures_Click"), dialog => card = new[]
                    {
                        Ui.Get<TextBox>(dialog, "tbId_1C").Text, Ui.Get<TextBox>(dialog, "tbName").Text,
                        Ui.Get<TextBox>(dialog, "tbFullName").Text, Ui.Get<TextBox>(dialog, "tbArticul").Text,
                        string.Join(",", Ui.Get<ListView>(dialog, "lvRfid").Items.Cast<ListViewItem>().Select(i => i.Text)),
                        string.Join(",", Ui.Get<ListView>(dialog, "lvBarcode").Items.Cast<ListViewItem>().Select(i => i.Text)),
                    });
                    if (position == 0)
                        Assert.Equal(new[] { "00002", "Ваза", "Ваза полное", "Ва", "E20000000000000000000003", "4600000000028" }, card);
                }
                // card holds the dialog from the last pass, position 1, the chair. With no
                // barcode, its joined barcode list is the empty string.
                Assert.Equal(new[] { "00001", "Стул", "Стул полное", "Ст", "E20000000000000000000001", "" }, card);
            }
        }
    }
}

/*
 * Each test starts from a chair and a vase with one tag each and an empty reader field. Open shows
 * SearchRfidForm and selects an item in cbNomSearch by exact name. The tests check that a scanned
 * code is assigned to an item once only and that beepflag follows the chosen code in the field.
 * They also check that reader settings written on one screen show up on the other, and that with
 * no reader both screens report it and close.
 */
using System.Linq;
using System.Windows.Forms;
using Rfid.Models;
using Rfid.ViewModels;
using Rfid.Views;
using Xunit;

namespace Rfid.Tests
{
    public class SearchTests : Database
    {
        const string ChairTag = "E20000000000000000000001", VaseTag = "E20000000000000000000003", NewTag = "E2000000000000000000000A";

        public SearchTests()
        {
            AddItem("00001", "Стул", 2, ChairTag);
            AddItem("00002", "Ваза", 1, VaseTag);
            Reader.Field();
        }

        static SearchRfidForm Open(string itemName)
        {
            SearchRfidForm form = new SearchRfidForm();
            // Showing the form must raise no dialog. The item is selected only after the form is
            // shown.
            Assert.Empty(Ui.Modal(form.Show));
            ComboBox items = Ui.Get<ComboBox>(form, "cbNomSearch");
            items.SelectedIndex = items.FindStringExact(itemName);
            return form;
        }

        [Fact]
        public void ScannedCodeIsLinkedToTheItemOnceOnly()
        {
            using (SearchRfidForm form = Open("Стул"))
            {
                Reader.Field(NewTag);
                Ui.Click(form, "btActivateScan_Click");
                // One tick of timerAssign with the new tag in the field puts its code into tbCode.
                Ui.Click(form, "timerAssign_Tick");
                Ui.Click(form, "btActivateScan_Click");
                Assert.Equal(NewTag, Ui.Get<TextBox>(form, "tbCode").Text);

                Ui.Click(form, "btAssignRfid_Click");
                Assert.Equal("Успех", Ui.Get<Label>(form, "lbResultAssign").Text);
                // The parameterless GetRfides returns only this tag, not the two seeded by
                // AddItem.
                RfidCode linked = new RfidViewModel().GetRfides().Single();
                Assert.Equal(new object[] { NewTag, "00001" }, new object[] { linked.Code, linked.Id_1C });

                Ui.Get<ComboBox>(form, "cbNomSearch").SelectedIndex = 0;
                // The same code is offered again, now for the item at index 0, and the assignment
                // fails.
                Ui.Click(form, "btAssignRfid_Click");
                Assert.Equal("Ошибка", Ui.Get<Label>(form, "lbResultAssign").Text);
                form.Close();
            }
        }

        [Fact]
        public void SearchBeepsOnlyWhileTheChosenCodeIsInTheField()
        {
            using (SearchRfidForm form = Open("Стул"))
            {
                ComboBox codes = Ui.Get<ComboBox>(form, "cbRfidCode");
                codes.SelectedIndex = codes.FindStringExact(ChairTag);
                Ui.Click(form, "btActivateSearch_Click");
                // Each tick reads one field. [vase, chair] gives true, [vase] gives false and
                // [chair] gives true, so beepflag follows whether the chosen chair tag is present.
                bool[] beeps = new[] { new[] { VaseTag, ChairTag }, new[] { VaseTag }, new[] { ChairTag } }.Select(field =>
                {
                    Reader.Field(field);
                    Ui.Click(form, "timerSearch_Tick");
                    return Ui.Get<bool>(form, "beepflag");
                }).ToArray();
                Ui.Click(form, "btActivateSearch_Click");
                Assert.Equal(new[] { true, false, true }, beeps);
                // Search is started again so that closing is shown to stop timerSearch and clear
                // queryflag.
                Ui.Click(form, "btActivateSearch_Click");
                form.Close();
                Assert.False(Ui.Get<Timer>(form, "timerSearch").Enabled || Ui.Get<bool>(form, "queryflag"));
            }
        }

        /// <summary>
        /// Picks a power, a minimum frequency and the longest scan time on either screen's
        /// Параметры tab, writes them to the reader and closes the screen.
        /// </summary>
        static void WriteSettings(Form form, int power, int minFrequency)
        {
            Ui.Get<ComboBox>(form, "cbPowerDbm").SelectedIndex = power;
            Ui.Get<ComboBox>(form, "cbDminfre").SelectedIndex = minFrequency;
            ComboBox scanTime = Ui.Get<ComboBox>(form, "cbInventoryScan");
            // Picks the last entry of the scan-time list, which reads back as 255*100ms.
            scanTime.SelectedIndex = scanTime.Items.Count - 1;
            Ui.Click(form, "btnUpdate_Click");
            form.Close();
        }

        [Fact]
        public void SettingsAreShownAndWrittenToTheReader()
        {
            using (SearchRfidForm form = Open("Стул"))
            {
                // The reader's starting values as this screen shows them.
                Assert.Equal(new[] { "03.01", "30", "902.75 MHz", "927.25 MHz", "30*100ms" },
                    new[] { "tbVersion", "cbPowerDbm", "cbDminfre", "cbDmaxfre", "cbInventoryScan" }.Select(c => Ui.Get<Control>(form, c).Text));
                WriteSettings(form, 17, 4);
            }
            using (InventoryEditForm form = InventoryTests.NewDocument())
            {
                // The other screen reads back what was written: power index 17 shows as 17, and
                // cbDminfre index 4 as 904.75 MHz. The maximum frequency is unchanged.
                Assert.Equal(new[] { "17", "904.75 MHz", "927.25 MHz", "255*100ms" },
                    new[] { "cbPowerDbm", "cbDminfre", "cbDmaxfre", "cbInventoryScan" }.Select(c => Ui.Get<Control>(form, c).Text));
                WriteSettings(form, 30, 0);
            }
            using (SearchRfidForm form = Open("Стул"))
            {
                // Writing 30 and 0 restores the power and the minimum frequency. The scan time
                // stays at the longest value.
                Assert.Equal(new[] { "30", "902.75 MHz", "255*100ms" },
                    new[] { "cbPowerDbm", "cbDminfre", "cbInventoryScan" }.Select(c => Ui.Get<Control>(form, c).Text));
                form.Close();
            }
        }

        [Fact]
        public void WithNoReaderBothScreensSaySoAndClose()
        {
            // DL880_TAGS now names a file that does not exist.
            Reader.None();
            foreach (Form form in new Form[] { new SearchRfidForm(), new InventoryEditForm() })
            {
                // Each screen shows this message when shown and then disposes itself.
                Assert.Equal(new[] { "Неудалось соединиться с базой данных" }, Ui.Modal(form.Show));
                Assert.True(form.IsDisposed);
            }
        }
    }
}

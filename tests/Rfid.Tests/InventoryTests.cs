/*
 * Each test starts from a chair with plan 2 and two tags, a vase with plan 1 and one tag, and an
 * empty reader field. The tests drive InventoryEditForm and the Inventory list by invoking their
 * handlers. Scan starts scanning, reads the field once per timer tick, then stops. Saving,
 * reopening from the list, deleting and the difference view are checked through the dataTabInvent
 * rows, the text boxes and the modal messages.
 */
using System;
using System.Data;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Rfid.Tests
{
    public class InventoryTests : Database
    {
        const string ChairTag1 = "E20000000000000000000001", ChairTag2 = "E20000000000000000000002", VaseTag = "E20000000000000000000003";

        public InventoryTests()
        {
            AddItem("00001", "Стул", 2, ChairTag1, ChairTag2);
            AddItem("00002", "Ваза", 1, VaseTag);
            // The field is empty, so opening a screen reads no tags until a test fills it.
            Reader.Field();
        }

        /// <summary>
        /// Internal so that SearchTests can open the same screen. Showing it must raise no dialog.
        /// </summary>
        internal static InventoryEditForm NewDocument()
        {
            InventoryEditForm form = new InventoryEditForm();
            Assert.Empty(Ui.Modal(form.Show));
            return form;
        }

        /// <summary>
        /// Gives each row as Name=Plan/Fact in table order, for example "Ваза=1/0 Стул=2/0" for a
        /// new document.
        /// </summary>
        static string Facts(InventoryEditForm form)
        {
            return string.Join(" ", Ui.Get<DataTable>(form, "dataTabInvent").Rows.Cast<DataRow>().Select(r => r["NomName"] + "=" + r["CountPlan"] + "/" + r["CountFact"]));
        }

        /// <summary>
        /// The first click starts scanning; each tick reads the current field once; the second
        /// click stops.
        /// </summary>
        static void Scan(InventoryEditForm form, int ticks)
        {
            Ui.Click(form, "btActivateScan_Click");
            for (int i = 0; i < ticks; i++)
                Ui.Click(form, "timerInventory_Tick");
            Ui.Click(form, "btActivateScan_Click");
        }

        [Fact]
        public void NewDocumentListsTheCatalogueAndAScanCountsEachKnownTagOnce()
        {
            using (InventoryEditForm form = NewDocument())
            {
                Assert.Equal("Ваза=1/0 Стул=2/0", Facts(form));
                // Two chair tags and one unknown code are in the field.
                Reader.Field(ChairTag1, "E2000000000000000000FFFF", ChairTag2);
                // Three ticks read the same three codes three times. The chair's fact is still 2,
                // not 6, because a known tag counts once and the unknown one is ignored.
                Scan(form, 3);
                Assert.Equal("Ваза=1/0 Стул=2/2", Facts(form));
                // Scanning is started again so the checks below can show that closing the form
                // stops the timer and clears queryflag.
                Ui.Click(form, "btActivateScan_Click");
                form.Close();
                Assert.False(Ui.Get<Timer>(form, "timerInventory").Enabled || Ui.Get<bool>(form, "queryflag"));
            }
        }

        [Fact]
        public void DocumentIsCreatedUpdatedReopenedFromTheListAndDeleted()
        {
            int docId;
            using (InventoryEditForm form = NewDocument())
            {
                Ui.Get<TextBox>(form, "tbManager").Text = "Иванов";
                Reader.Field(VaseTag);
                Scan(form, 1);
                // The first save inserts the document and puts its new id in tbId.
                Assert.Equal(new[] { "Документ создан" }, Ui.Modal(() => Ui.Click(form, "btSave_Click")));
                docId = int.Parse(Ui.Get<TextBox>(form, "tbId").Text);
                Reader.Field(ChairTag1);
                Scan(form, 1);
                // With an id present, the second save updates the same document and reports
                // "Документ записан".
                Assert.Equal(new[] { "Документ записан" }, Ui.Modal(() => Ui.Click(form, "btSave_Click")));
                Ui.Get<DataTable>(form, "dataTabInvent").Rows[1]["CountFact"] = DBNull.Value;
                // A missing fact makes the save throw FormatException. Ui.Click calls the handler
                // through reflection, so it arrives wrapped in TargetInvocationException.
                Assert.IsType<FormatException>(Assert.Throws<TargetInvocationException>(() => Ui.Click(form, "btSave_Click")).InnerException);
                form.Close();
            }

            using (Inventory list = new Inventory())
            {
                list.Show();
                DataGrid grid = Ui.Get<DataGrid>(list, "dgInventDocs");
                DataTable docs = Ui.Get<DataTable>(list, "inventDocsTab");
                Assert.Equal(new object[] { docId, "Иванов" }, new[] { docs.Rows[0]["Id"], docs.Rows[0]["Manager"] });
                grid.CurrentRowIndex = 0;
                Ui.Click(list, "dgInventDocs_Click");
                // The click opens a new InventoryEditForm. The one closed above is disposed, which
                // leaves exactly one live instance.
                InventoryEditForm reopened = Application.OpenForms.OfType<InventoryEditForm>().Single(f => !f.IsDisposed);
                // The vase's fact comes from the first save and the chair's from the second. The
                // failed third save changed nothing stored.
                Assert.Equal("Ваза=1/1 Стул=2/1", Facts(reopened));
                Assert.Equal("Иванов", Ui.Get<TextBox>(reopened, "tbManager").Text);

                Assert.Equal(new[] { "Документ удален" }, Ui.Modal(() => Ui.Click(reopened, "btDelete_Click")));
                // Deleting reports "Документ удален" and closes the reopened form. The list shows
                // the deletion only after miUpdate refreshes it.
                Assert.True(reopened.IsDisposed);
                Ui.Click(list, "miUpdate_Click");
                Assert.Empty(Ui.Get<DataTable>(list, "inventDocsTab").Rows);
            }
        }

        [Fact]
        public void SavingWithoutAManagerIsRefusedAndAFailedSaveKeepsNoDocument()
        {
            using (InventoryEditForm form = NewDocument())
            {
                Assert.Equal(new[] { "Нет ответственного" }, Ui.Modal(() => Ui.Click(form, "btSave_Click")));
                // A save refused for lack of a manager assigns no id.
                Assert.Equal("", Ui.Get<TextBox>(form, "tbId").Text);
                Ui.Get<TextBox>(form, "tbManager").Text = "Иванов";
                Ui.Get<DataTable>(form, "dataTabInvent").Rows[0]["CountFact"] = DBNull.Value;
                Assert.Throws<TargetInvocationException>(() => Ui.Click(form, "btSave_Click"));
                form.Close();
            }
            using (Inventory list = new Inventory())
            {
                list.Show();
                // The save that threw created no document either, so the list stays empty.
                Assert.Empty(Ui.Get<DataTable>(list, "inventDocsTab").Rows);
            }
        }

        [Fact]
        public void DifferenceShowsOnlyRowsWherePlanAndFactDiffer()
        {
            using (InventoryEditForm form = NewDocument())
            {
                Ui.Get<TextBox>(form, "tbManager").Text = "Иванов";
                Reader.Field(VaseTag);
                Scan(form, 1);
                CheckBox difference = Ui.Get<CheckBox>(form, "cbViewAllRows");
                // Checking the box saves the document first, which shows "Документ создан". It
                // then keeps only rows whose plan and fact differ, so the vase at 1/1 is hidden.
                Assert.Equal(new[] { "Документ создан" }, Ui.Modal(() => difference.CheckState = CheckState.Checked));
                Assert.Equal("Стул=2/0", Facts(form));
                difference.CheckState = CheckState.Unchecked;
                // Unchecking brings back every row.
                Assert.Equal("Ваза=1/1 Стул=2/0", Facts(form));
                form.Close();
            }
        }
    }
}

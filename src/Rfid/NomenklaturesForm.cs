/*
 * Shows the Nomenklature table in a grid. On load the table adapter fills the dataset table behind
 * the binding source, then a table style replaces the grid's default columns with two named ones.
 * Clicking the grid opens a modal summary form on the same binding source, and the close button
 * closes this form.
 */
using Rfid.Views;
using System;
using System.Windows.Forms;

namespace Rfid
{
    public partial class NomenklaturesForm : Form
    {
        public NomenklaturesForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Заполняет таблицу с номенклатурами
        /// </summary>
        private void NomenklaturesForm_Load(object sender, EventArgs e)
        {
            this.nomenklatureTableAdapter.Fill(this.bdRfidDataSet.Nomenklature);
            this.nomenklatureTableAdapter.Fill(this.bdRfidDataSet.Nomenklature);
            // настройки для DataGrid таблицы для вывода названий колонок
            DataGridTableStyle dbTableStyle = new DataGridTableStyle();
            // The style applies only when its mapping name equals the list name of the grid's data
            // source, here the binding source's data member.
            dbTableStyle.MappingName = this.nomenklatureBindingSource.GetListName(null);

            //Отчищаем дефолтные значения для DataGridTableStyle
            dbTableStyle.GridColumnStyles.Clear();

            DataGridTextBoxColumn c1 = new DataGridTextBoxColumn();
            // Mapping names must match column names of the filled table; the widths of 50 and 160
            // pixels fit inside the 231-pixel grid.
            c1.MappingName = "Номер 1С";
            c1.HeaderText = Properties.Resources.Number;
            c1.Width = 50;

            DataGridTextBoxColumn c2 = new DataGridTextBoxColumn();
            c2.MappingName = "Наименование";
            c2.HeaderText = Properties.Resources.Name1;
            c2.Width = 160;

            dbTableStyle.GridColumnStyles.Add(c1);
            dbTableStyle.GridColumnStyles.Add(c2);

            // Применяем настройки
            dgNomenklatures.TableStyles.Clear();
            dgNomenklatures.TableStyles.Add(dbTableStyle);
        }

        /// <summary>
        /// Событие - клик по элементу списка номенклатур
        /// </summary>
        private void dgNomenklatures_Click(object sender, EventArgs e)
        {
            // The grid and this call share the binding source, so its current position is the row
            // the grid has selected.
            NomenklatureSummaryForm nomenklatureForm = NomenklatureSummaryForm.Instance(nomenklatureBindingSource);
            nomenklatureForm.ShowDialog();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

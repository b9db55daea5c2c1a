/*
 * Edits an AgendaSettings object that the caller supplies before showing the form. Load fills the
 * three combo boxes with the column names of DataSource's table and copies the current settings
 * into the controls. The button handlers write the controls back and set DialogResult: OK writes
 * only the date, display and day-count values, Save also writes the three part values and returns
 * Retry, and Cancel writes nothing. Choosing a new start or end date column copies its name into
 * the matching part field.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace BELLERIA.GUI.Win.Journal
{
	/// <summary>
	/// Форма, предназначенная для создания и редактирования настроек повестки.
	/// </summary>
	public partial class AgendaSettingsForm : Form
	{
		/// <summary>
		/// Optional; when null, the combo boxes get no item list and only show the text copied from
		/// the settings.
		/// </summary>
		public DataView DataSource { get; set; }
		/// <summary>
		/// Must be set before the form loads, since every handler dereferences it.
		/// </summary>
		public AgendaSettings AgendaSettings { get; set; }

		public AgendaSettingsForm()
		{
			DataSource = null;
			this.AgendaSettings = null;
			// Closing the form by any way other than OK or Save reports Cancel.
			this.DialogResult = DialogResult.Cancel;
			InitializeComponent();
		}

		private void okButtons1_OK_Click(object sender, EventArgs e)
		{
			int num = 0;
			// Text that does not parse as an integer stores 0.
			int.TryParse(this.textBoxCountOfDays.Text, out num);

			this.AgendaSettings.CountOfDays = num;
			this.AgendaSettings.DisplayField = this.comboBoxBrief.Text;
			this.AgendaSettings.EndDateField = this.comboBoxEndDT.Text;
			this.AgendaSettings.StartDateField = this.comboBoxStartDT.Text;

			this.DialogResult = DialogResult.OK;
		}

		private void okButtons1_Save_Click(object sender, EventArgs e)
		{
			int num = 0;
			int.TryParse(this.textBoxCountOfDays.Text, out num);

			this.AgendaSettings.CountOfDays = num;
			this.AgendaSettings.DisplayField = this.comboBoxBrief.Text;
			this.AgendaSettings.EndDateField = this.comboBoxEndDT.Text;
			this.AgendaSettings.StartDateField = this.comboBoxStartDT.Text;
			this.AgendaSettings.Part = this.textBoxPart.Text;
			this.AgendaSettings.PartStartField = this.textBoxPartStartField.Text;
			this.AgendaSettings.PartEndField = this.textBoxPartEndField.Text;

			// Retry tells the caller that Save, not OK, was pressed.
			this.DialogResult = DialogResult.Retry;
		}

		private void okButtons1_Cancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void AgendaSettings_Load(object sender, EventArgs e)
		{
			if (this.DataSource != null)
			{
				var list_sd = new System.Collections.Generic.List<string>();
				var list_ed = new System.Collections.Generic.List<string>();
				var list_br = new System.Collections.Generic.List<string>();

				// Each combo box gets its own list so the three do not share one binding position
				// and selection.
				foreach (DataColumn dte in this.DataSource.Table.Columns)
				{
					list_sd.Add(dte.ColumnName);
					list_ed.Add(dte.ColumnName);
					list_br.Add(dte.ColumnName);
				}
				this.comboBoxStartDT.DataSource = list_sd;
				this.comboBoxEndDT.DataSource = list_ed;
				this.comboBoxBrief.DataSource = list_br;
			}

			this.comboBoxBrief.Text = this.AgendaSettings.DisplayField;
			this.comboBoxEndDT.Text = this.AgendaSettings.EndDateField;
			this.comboBoxStartDT.Text = this.AgendaSettings.StartDateField;
			this.textBoxPart.Text = this.AgendaSettings.Part;
			this.textBoxPartStartField.Text = this.AgendaSettings.PartStartField;
			this.textBoxPartEndField.Text = this.AgendaSettings.PartEndField;
		}

		private void comboBoxEndDT_TextChanged(object sender, EventArgs e)
		{
			// Comparing with the stored value leaves the part field untouched while Load restores
			// the saved column name.
			if (this.comboBoxEndDT.Text != this.AgendaSettings.EndDateField)
			{
				this.textBoxPartEndField.Text = this.comboBoxEndDT.Text;
			}
		}

		private void comboBoxStartDT_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboBoxStartDT.Text != this.AgendaSettings.StartDateField)
			{
				this.textBoxPartStartField.Text = this.comboBoxStartDT.Text;
			}
		}

	}
}

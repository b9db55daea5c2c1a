/*
 * Modal dialog that asks for the year, quarter and month of the data. The constructor builds the
 * controls and sets the year to the current one. OK copies the boxes into the public period fields
 * and closes the dialog with DialogResult.OK. Cancel, through CancelButton, leaves those fields at
 * -1.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win;

namespace IXRIFEN.StatReportCheckDataLoader
{
    /// <summary>
    /// Settings of the check data load: the period of the data in the chosen workbook.
    /// </summary>
    public class FormCheckReportSettings : Form
    {
        private NumericUpDown numericUpDownYear;
        private NumericUpDown numericUpDownQuarter;
        private NumericUpDown numericUpDownMonth;
        private Label labelYear;
        private Label labelQuarter;
        private Label labelMonth;
        private Button buttonOK;
        private Button buttonCancel;

        public IGUIManager guimanager_ = null;
        public IDocumentManager manager_ = null;
        public PRIVONEX rpt_info = null;
        public LORRANIA_REPORT_TABLE rpt_table = null;
        public string FileName = string.Empty;

        /// <summary>
        /// Read only after OK; 0 in the quarter or month box gives -1 (not set).
        /// </summary>
        public int Year = -1;
        /// <summary>
        /// Box range 0 to 4, so after OK this is -1 or 1 to 4.
        /// </summary>
        public int Quarter = -1;
        /// <summary>
        /// Box range 0 to 12, so after OK this is -1 or 1 to 12.
        /// </summary>
        public int Month = -1;

        public FormCheckReportSettings()
        {
            InitializeComponent();
            // Must lie within the box's Minimum 2000 and Maximum 2100 set in InitializeComponent,
            // which therefore has to run first.
            numericUpDownYear.Value = DateTime.Now.Year;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Year = (int)numericUpDownYear.Value;
            // Example: quarter 0 and month 5 give Quarter = -1 and Month = 5.
            Quarter = numericUpDownQuarter.Value == 0 ? -1 : (int)numericUpDownQuarter.Value;
            Month = numericUpDownMonth.Value == 0 ? -1 : (int)numericUpDownMonth.Value;
            // Setting DialogResult on a modal form already ends ShowDialog with OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.numericUpDownYear = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownQuarter = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMonth = new System.Windows.Forms.NumericUpDown();
            this.labelYear = new System.Windows.Forms.Label();
            this.labelQuarter = new System.Windows.Forms.Label();
            this.labelMonth = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelYear.AutoSize = true;
            this.labelYear.Location = new System.Drawing.Point(12, 14);
            this.labelYear.Text = "Год";
            this.numericUpDownYear.Location = new System.Drawing.Point(90, 12);
            this.numericUpDownYear.Minimum = 2000;
            this.numericUpDownYear.Maximum = 2100;
            this.numericUpDownYear.Size = new System.Drawing.Size(80, 20);
            this.labelQuarter.AutoSize = true;
            this.labelQuarter.Location = new System.Drawing.Point(12, 40);
            this.labelQuarter.Text = "Квартал";
            this.numericUpDownQuarter.Location = new System.Drawing.Point(90, 38);
            this.numericUpDownQuarter.Maximum = 4;
            this.numericUpDownQuarter.Size = new System.Drawing.Size(80, 20);
            this.labelMonth.AutoSize = true;
            this.labelMonth.Location = new System.Drawing.Point(12, 66);
            this.labelMonth.Text = "Месяц";
            this.numericUpDownMonth.Location = new System.Drawing.Point(90, 64);
            this.numericUpDownMonth.Maximum = 12;
            this.numericUpDownMonth.Size = new System.Drawing.Size(80, 20);
            this.buttonOK.Location = new System.Drawing.Point(14, 96);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(100, 96);
            this.buttonCancel.Text = "Отмена";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(200, 130);
            this.Controls.Add(this.labelYear);
            this.Controls.Add(this.numericUpDownYear);
            this.Controls.Add(this.labelQuarter);
            this.Controls.Add(this.numericUpDownQuarter);
            this.Controls.Add(this.labelMonth);
            this.Controls.Add(this.numericUpDownMonth);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormCheckReportSettings";
            this.Text = "Параметры загрузки";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

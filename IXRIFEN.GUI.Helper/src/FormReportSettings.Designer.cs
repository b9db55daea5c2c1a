namespace IXRIFEN.GUI.Helper
{
    partial class FormReportSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelReport = new System.Windows.Forms.Label();
            this.labelDRAROLIO = new System.Windows.Forms.Label();
            this.labelPeriodType = new System.Windows.Forms.Label();
            this.textBoxTemplate = new System.Windows.Forms.TextBox();
            this.textBoxDRAROLIO = new System.Windows.Forms.TextBox();
            this.textBoxPeriodType = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonSet = new System.Windows.Forms.Button();
            this.numericUpDownYear = new System.Windows.Forms.NumericUpDown();
            this.comboBoxQuarter = new System.Windows.Forms.ComboBox();
            this.comboBoxMonth = new System.Windows.Forms.ComboBox();
            this.buttonShow = new System.Windows.Forms.Button();
            this.checkBoxOnlyCompleted = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimePickerDateOn = new System.Windows.Forms.DateTimePicker();
            this.buttonTableSettings = new System.Windows.Forms.Button();
            this.textBoxPreset = new System.Windows.Forms.TextBox();
            this.labelPreset = new System.Windows.Forms.Label();
            this.buttonSelectPreset = new System.Windows.Forms.Button();
            this.buttonDeletePreset = new System.Windows.Forms.Button();
            this.checkBoxIsYearSummary = new System.Windows.Forms.CheckBox();
            this.checkBoxHideSubMed = new System.Windows.Forms.CheckBox();
            this.labelWeekNumber = new System.Windows.Forms.Label();
            this.textBoxWeekNumber = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYear)).BeginInit();
            this.SuspendLayout();
            // 
            // labelReport
            // 
            this.labelReport.AutoSize = true;
            this.labelReport.Location = new System.Drawing.Point(13, 13);
            this.labelReport.Name = "labelReport";
            this.labelReport.Size = new System.Drawing.Size(36, 13);
            this.labelReport.TabIndex = 0;
            this.labelReport.Text = "Отчёт";
            // 
            // labelDRAROLIO
            // 
            this.labelDRAROLIO.AutoSize = true;
            this.labelDRAROLIO.Location = new System.Drawing.Point(13, 43);
            this.labelDRAROLIO.Name = "labelDRAROLIO";
            this.labelDRAROLIO.Size = new System.Drawing.Size(144, 13);
            this.labelDRAROLIO.TabIndex = 0;
            this.labelDRAROLIO.Text = "Медицинская организация";
            // 
            // labelPeriodType
            // 
            this.labelPeriodType.AutoSize = true;
            this.labelPeriodType.Location = new System.Drawing.Point(13, 73);
            this.labelPeriodType.Name = "labelPeriodType";
            this.labelPeriodType.Size = new System.Drawing.Size(71, 13);
            this.labelPeriodType.TabIndex = 0;
            this.labelPeriodType.Text = "Тип периода";
            // 
            // textBoxTemplate
            // 
            this.textBoxTemplate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxTemplate.Enabled = false;
            this.textBoxTemplate.Location = new System.Drawing.Point(179, 10);
            this.textBoxTemplate.Name = "textBoxTemplate";
            this.textBoxTemplate.Size = new System.Drawing.Size(553, 20);
            this.textBoxTemplate.TabIndex = 1;
            // 
            // textBoxDRAROLIO
            // 
            this.textBoxDRAROLIO.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxDRAROLIO.Enabled = false;
            this.textBoxDRAROLIO.Location = new System.Drawing.Point(179, 40);
            this.textBoxDRAROLIO.Name = "textBoxDRAROLIO";
            this.textBoxDRAROLIO.Size = new System.Drawing.Size(553, 20);
            this.textBoxDRAROLIO.TabIndex = 1;
            // 
            // textBoxPeriodType
            // 
            this.textBoxPeriodType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxPeriodType.Enabled = false;
            this.textBoxPeriodType.Location = new System.Drawing.Point(179, 70);
            this.textBoxPeriodType.Name = "textBoxPeriodType";
            this.textBoxPeriodType.Size = new System.Drawing.Size(553, 20);
            this.textBoxPeriodType.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Год";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 133);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Квартал";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 163);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Месяц";
            // 
            // buttonSet
            // 
            this.buttonSet.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonSet.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSet.Location = new System.Drawing.Point(657, 280);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(75, 23);
            this.buttonSet.TabIndex = 2;
            this.buttonSet.Text = "ОК";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // numericUpDownYear
            // 
            this.numericUpDownYear.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.numericUpDownYear.Location = new System.Drawing.Point(179, 100);
            this.numericUpDownYear.Name = "numericUpDownYear";
            this.numericUpDownYear.Size = new System.Drawing.Size(553, 20);
            this.numericUpDownYear.TabIndex = 3;
            // 
            // comboBoxQuarter
            // 
            this.comboBoxQuarter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboBoxQuarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxQuarter.FormattingEnabled = true;
            this.comboBoxQuarter.Location = new System.Drawing.Point(179, 130);
            this.comboBoxQuarter.Name = "comboBoxQuarter";
            this.comboBoxQuarter.Size = new System.Drawing.Size(553, 21);
            this.comboBoxQuarter.TabIndex = 4;
            // 
            // comboBoxMonth
            // 
            this.comboBoxMonth.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboBoxMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMonth.FormattingEnabled = true;
            this.comboBoxMonth.Location = new System.Drawing.Point(179, 160);
            this.comboBoxMonth.Name = "comboBoxMonth";
            this.comboBoxMonth.Size = new System.Drawing.Size(553, 21);
            this.comboBoxMonth.TabIndex = 4;
            // 
            // buttonShow
            // 
            this.buttonShow.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonShow.Location = new System.Drawing.Point(487, 280);
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.Size = new System.Drawing.Size(152, 23);
            this.buttonShow.TabIndex = 2;
            this.buttonShow.Text = "Показать подходящие";
            this.buttonShow.UseVisualStyleBackColor = true;
            this.buttonShow.Visible = false;
            this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
            // 
            // checkBoxOnlyCompleted
            // 
            this.checkBoxOnlyCompleted.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxOnlyCompleted.AutoSize = true;
            this.checkBoxOnlyCompleted.Checked = true;
            this.checkBoxOnlyCompleted.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOnlyCompleted.Location = new System.Drawing.Point(13, 286);
            this.checkBoxOnlyCompleted.Name = "checkBoxOnlyCompleted";
            this.checkBoxOnlyCompleted.Size = new System.Drawing.Size(140, 17);
            this.checkBoxOnlyCompleted.TabIndex = 5;
            this.checkBoxOnlyCompleted.Text = "Только утверждённые";
            this.checkBoxOnlyCompleted.UseVisualStyleBackColor = true;
            this.checkBoxOnlyCompleted.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 193);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Дата";
            // 
            // dateTimePickerDateOn
            // 
            this.dateTimePickerDateOn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dateTimePickerDateOn.Location = new System.Drawing.Point(179, 190);
            this.dateTimePickerDateOn.Name = "dateTimePickerDateOn";
            this.dateTimePickerDateOn.Size = new System.Drawing.Size(431, 20);
            this.dateTimePickerDateOn.TabIndex = 6;
            this.dateTimePickerDateOn.ValueChanged += new System.EventHandler(this.dateTimePickerDateOn_ValueChanged);
            // 
            // buttonTableSettings
            // 
            this.buttonTableSettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonTableSettings.Location = new System.Drawing.Point(317, 280);
            this.buttonTableSettings.Name = "buttonTableSettings";
            this.buttonTableSettings.Size = new System.Drawing.Size(151, 23);
            this.buttonTableSettings.TabIndex = 2;
            this.buttonTableSettings.Text = "Настройка таблиц";
            this.buttonTableSettings.UseVisualStyleBackColor = true;
            this.buttonTableSettings.Visible = false;
            this.buttonTableSettings.Click += new System.EventHandler(this.buttonTableSettings_Click);
            // 
            // textBoxPreset
            // 
            this.textBoxPreset.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxPreset.Location = new System.Drawing.Point(179, 240);
            this.textBoxPreset.Name = "textBoxPreset";
            this.textBoxPreset.Size = new System.Drawing.Size(498, 20);
            this.textBoxPreset.TabIndex = 7;
            this.textBoxPreset.Visible = false;
            // 
            // labelPreset
            // 
            this.labelPreset.AutoSize = true;
            this.labelPreset.Location = new System.Drawing.Point(13, 244);
            this.labelPreset.Name = "labelPreset";
            this.labelPreset.Size = new System.Drawing.Size(144, 13);
            this.labelPreset.TabIndex = 0;
            this.labelPreset.Text = "Предустановленный набор";
            this.labelPreset.Visible = false;
            // 
            // buttonSelectPreset
            // 
            this.buttonSelectPreset.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonSelectPreset.Location = new System.Drawing.Point(682, 240);
            this.buttonSelectPreset.Name = "buttonSelectPreset";
            this.buttonSelectPreset.Size = new System.Drawing.Size(25, 20);
            this.buttonSelectPreset.TabIndex = 8;
            this.buttonSelectPreset.Text = "...";
            this.buttonSelectPreset.UseVisualStyleBackColor = true;
            this.buttonSelectPreset.Visible = false;
            this.buttonSelectPreset.Click += new System.EventHandler(this.buttonSelectPreset_Click);
            // 
            // buttonDeletePreset
            // 
            this.buttonDeletePreset.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonDeletePreset.Location = new System.Drawing.Point(707, 240);
            this.buttonDeletePreset.Name = "buttonDeletePreset";
            this.buttonDeletePreset.Size = new System.Drawing.Size(25, 20);
            this.buttonDeletePreset.TabIndex = 8;
            this.buttonDeletePreset.Text = "X";
            this.buttonDeletePreset.UseVisualStyleBackColor = true;
            this.buttonDeletePreset.Visible = false;
            this.buttonDeletePreset.Click += new System.EventHandler(this.buttonDeletePreset_Click);
            // 
            // checkBoxIsYearSummary
            // 
            this.checkBoxIsYearSummary.AutoSize = true;
            this.checkBoxIsYearSummary.Location = new System.Drawing.Point(179, 215);
            this.checkBoxIsYearSummary.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxIsYearSummary.Name = "checkBoxIsYearSummary";
            this.checkBoxIsYearSummary.Size = new System.Drawing.Size(98, 17);
            this.checkBoxIsYearSummary.TabIndex = 9;
            this.checkBoxIsYearSummary.Text = "Годовой отчёт";
            this.checkBoxIsYearSummary.UseVisualStyleBackColor = true;
            // 
            // checkBoxHideSubMed
            // 
            this.checkBoxHideSubMed.AutoSize = true;
            this.checkBoxHideSubMed.Checked = true;
            this.checkBoxHideSubMed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHideSubMed.Location = new System.Drawing.Point(326, 215);
            this.checkBoxHideSubMed.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxHideSubMed.Name = "checkBoxHideSubMed";
            this.checkBoxHideSubMed.Size = new System.Drawing.Size(166, 17);
            this.checkBoxHideSubMed.TabIndex = 9;
            this.checkBoxHideSubMed.Text = "Скрыть подведомственные";
            this.checkBoxHideSubMed.UseVisualStyleBackColor = true;
            this.checkBoxHideSubMed.Visible = false;
            // 
            // labelWeekNumber
            // 
            this.labelWeekNumber.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labelWeekNumber.AutoSize = true;
            this.labelWeekNumber.Location = new System.Drawing.Point(617, 193);
            this.labelWeekNumber.Name = "labelWeekNumber";
            this.labelWeekNumber.Size = new System.Drawing.Size(59, 13);
            this.labelWeekNumber.TabIndex = 10;
            this.labelWeekNumber.Text = "№ Недели";
            this.labelWeekNumber.Visible = false;
            // 
            // textBoxWeekNumber
            // 
            this.textBoxWeekNumber.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxWeekNumber.Location = new System.Drawing.Point(682, 190);
            this.textBoxWeekNumber.Name = "textBoxWeekNumber";
            this.textBoxWeekNumber.Size = new System.Drawing.Size(50, 20);
            this.textBoxWeekNumber.TabIndex = 11;
            this.textBoxWeekNumber.Visible = false;
            // 
            // FormReportSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 320);
            this.Controls.Add(this.textBoxWeekNumber);
            this.Controls.Add(this.labelWeekNumber);
            this.Controls.Add(this.checkBoxHideSubMed);
            this.Controls.Add(this.checkBoxIsYearSummary);
            this.Controls.Add(this.buttonDeletePreset);
            this.Controls.Add(this.buttonSelectPreset);
            this.Controls.Add(this.textBoxPreset);
            this.Controls.Add(this.dateTimePickerDateOn);
            this.Controls.Add(this.checkBoxOnlyCompleted);
            this.Controls.Add(this.comboBoxMonth);
            this.Controls.Add(this.comboBoxQuarter);
            this.Controls.Add(this.numericUpDownYear);
            this.Controls.Add(this.buttonTableSettings);
            this.Controls.Add(this.buttonShow);
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.labelPreset);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxPeriodType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxDRAROLIO);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxTemplate);
            this.Controls.Add(this.labelPeriodType);
            this.Controls.Add(this.labelDRAROLIO);
            this.Controls.Add(this.labelReport);
            this.MinimumSize = new System.Drawing.Size(426, 231);
            this.Name = "FormReportSettings";
            this.Text = "Настройка отчёта";
            this.Load += new System.EventHandler(this.FormReportSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelReport;
        private System.Windows.Forms.Label labelDRAROLIO;
        private System.Windows.Forms.Label labelPeriodType;
        private System.Windows.Forms.TextBox textBoxTemplate;
        private System.Windows.Forms.TextBox textBoxDRAROLIO;
        private System.Windows.Forms.TextBox textBoxPeriodType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.NumericUpDown numericUpDownYear;
        private System.Windows.Forms.ComboBox comboBoxQuarter;
        private System.Windows.Forms.ComboBox comboBoxMonth;
        private System.Windows.Forms.Button buttonShow;
        private System.Windows.Forms.CheckBox checkBoxOnlyCompleted;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateTimePickerDateOn;
        private System.Windows.Forms.Button buttonTableSettings;
        private System.Windows.Forms.TextBox textBoxPreset;
        private System.Windows.Forms.Label labelPreset;
        private System.Windows.Forms.Button buttonSelectPreset;
        private System.Windows.Forms.Button buttonDeletePreset;
        private System.Windows.Forms.CheckBox checkBoxIsYearSummary;
        private System.Windows.Forms.CheckBox checkBoxHideSubMed;
        private System.Windows.Forms.Label labelWeekNumber;
        private System.Windows.Forms.TextBox textBoxWeekNumber;
    }
}

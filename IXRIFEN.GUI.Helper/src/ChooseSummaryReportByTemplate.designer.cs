namespace IXRIFEN.GUI.Helper
{
    partial class ChooseSummaryReportByTemplate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseSummaryReportByTemplate));
            this.numericUpDownYear = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxQuarter = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxMonth = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePickerDateOn = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBoxOnlySummary = new System.Windows.Forms.CheckBox();
            this.buttonSelectMCU = new System.Windows.Forms.Button();
            this.textBoxMCU = new System.Windows.Forms.TextBox();
            this.labelPreset = new System.Windows.Forms.Label();
            this.checkBoxOnlyYears = new System.Windows.Forms.CheckBox();
            this.buttonDo = new System.Windows.Forms.Button();
            this.checkedListBoxPrefered = new System.Windows.Forms.CheckedListBox();
            this.buttonCheck = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYear)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDownYear
            // 
            this.numericUpDownYear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownYear.Location = new System.Drawing.Point(233, 13);
            this.numericUpDownYear.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownYear.Name = "numericUpDownYear";
            this.numericUpDownYear.Size = new System.Drawing.Size(514, 22);
            this.numericUpDownYear.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "Год";
            // 
            // comboBoxQuarter
            // 
            this.comboBoxQuarter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxQuarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxQuarter.FormattingEnabled = true;
            this.comboBoxQuarter.Location = new System.Drawing.Point(233, 43);
            this.comboBoxQuarter.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxQuarter.Name = "comboBoxQuarter";
            this.comboBoxQuarter.Size = new System.Drawing.Size(514, 24);
            this.comboBoxQuarter.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 48);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 17);
            this.label2.TabIndex = 6;
            this.label2.Text = "Квартал";
            // 
            // comboBoxMonth
            // 
            this.comboBoxMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMonth.FormattingEnabled = true;
            this.comboBoxMonth.Location = new System.Drawing.Point(233, 75);
            this.comboBoxMonth.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxMonth.Name = "comboBoxMonth";
            this.comboBoxMonth.Size = new System.Drawing.Size(514, 24);
            this.comboBoxMonth.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 80);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 17);
            this.label3.TabIndex = 8;
            this.label3.Text = "Месяц";
            // 
            // dateTimePickerDateOn
            // 
            this.dateTimePickerDateOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerDateOn.Location = new System.Drawing.Point(233, 107);
            this.dateTimePickerDateOn.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePickerDateOn.Name = "dateTimePickerDateOn";
            this.dateTimePickerDateOn.Size = new System.Drawing.Size(514, 22);
            this.dateTimePickerDateOn.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 107);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 17);
            this.label4.TabIndex = 10;
            this.label4.Text = "Дата";
            // 
            // checkBoxOnlySummary
            // 
            this.checkBoxOnlySummary.AutoSize = true;
            this.checkBoxOnlySummary.Checked = true;
            this.checkBoxOnlySummary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOnlySummary.Enabled = false;
            this.checkBoxOnlySummary.Location = new System.Drawing.Point(233, 165);
            this.checkBoxOnlySummary.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxOnlySummary.Name = "checkBoxOnlySummary";
            this.checkBoxOnlySummary.Size = new System.Drawing.Size(137, 21);
            this.checkBoxOnlySummary.TabIndex = 12;
            this.checkBoxOnlySummary.Text = "Только сводные";
            this.checkBoxOnlySummary.UseVisualStyleBackColor = true;
            // 
            // buttonSelectMCU
            // 
            this.buttonSelectMCU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectMCU.Enabled = false;
            this.buttonSelectMCU.Location = new System.Drawing.Point(714, 193);
            this.buttonSelectMCU.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSelectMCU.Name = "buttonSelectMCU";
            this.buttonSelectMCU.Size = new System.Drawing.Size(33, 24);
            this.buttonSelectMCU.TabIndex = 15;
            this.buttonSelectMCU.Text = "...";
            this.buttonSelectMCU.UseVisualStyleBackColor = true;
            // 
            // textBoxMCU
            // 
            this.textBoxMCU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMCU.Enabled = false;
            this.textBoxMCU.Location = new System.Drawing.Point(233, 194);
            this.textBoxMCU.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxMCU.Name = "textBoxMCU";
            this.textBoxMCU.Size = new System.Drawing.Size(480, 22);
            this.textBoxMCU.TabIndex = 14;
            // 
            // labelPreset
            // 
            this.labelPreset.AutoSize = true;
            this.labelPreset.Enabled = false;
            this.labelPreset.Location = new System.Drawing.Point(11, 197);
            this.labelPreset.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPreset.Name = "labelPreset";
            this.labelPreset.Size = new System.Drawing.Size(215, 17);
            this.labelPreset.TabIndex = 13;
            this.labelPreset.Text = "Для медицинской организации";
            this.labelPreset.Visible = false;
            // 
            // checkBoxOnlyYears
            // 
            this.checkBoxOnlyYears.AutoSize = true;
            this.checkBoxOnlyYears.Location = new System.Drawing.Point(233, 137);
            this.checkBoxOnlyYears.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxOnlyYears.Name = "checkBoxOnlyYears";
            this.checkBoxOnlyYears.Size = new System.Drawing.Size(127, 21);
            this.checkBoxOnlyYears.TabIndex = 12;
            this.checkBoxOnlyYears.Text = "Годовой отчёт";
            this.checkBoxOnlyYears.UseVisualStyleBackColor = true;
            // 
            // buttonDo
            // 
            this.buttonDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDo.Location = new System.Drawing.Point(631, 561);
            this.buttonDo.Name = "buttonDo";
            this.buttonDo.Size = new System.Drawing.Size(116, 23);
            this.buttonDo.TabIndex = 16;
            this.buttonDo.Text = "Выполнить";
            this.buttonDo.UseVisualStyleBackColor = true;
            this.buttonDo.Click += new System.EventHandler(this.buttonDo_Click);
            // 
            // checkedListBoxPrefered
            // 
            this.checkedListBoxPrefered.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxPrefered.FormattingEnabled = true;
            this.checkedListBoxPrefered.Location = new System.Drawing.Point(233, 224);
            this.checkedListBoxPrefered.Name = "checkedListBoxPrefered";
            this.checkedListBoxPrefered.Size = new System.Drawing.Size(515, 327);
            this.checkedListBoxPrefered.TabIndex = 17;
            // 
            // buttonCheck
            // 
            this.buttonCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCheck.Location = new System.Drawing.Point(233, 561);
            this.buttonCheck.Name = "buttonCheck";
            this.buttonCheck.Size = new System.Drawing.Size(116, 23);
            this.buttonCheck.TabIndex = 16;
            this.buttonCheck.Text = "Подобрать";
            this.buttonCheck.UseVisualStyleBackColor = true;
            this.buttonCheck.Click += new System.EventHandler(this.buttonCheck_Click);
            // 
            // ChooseSummaryReportByTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 596);
            this.Controls.Add(this.checkedListBoxPrefered);
            this.Controls.Add(this.buttonCheck);
            this.Controls.Add(this.buttonDo);
            this.Controls.Add(this.buttonSelectMCU);
            this.Controls.Add(this.textBoxMCU);
            this.Controls.Add(this.labelPreset);
            this.Controls.Add(this.checkBoxOnlyYears);
            this.Controls.Add(this.checkBoxOnlySummary);
            this.Controls.Add(this.dateTimePickerDateOn);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxMonth);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxQuarter);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownYear);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ChooseSummaryReportByTemplate";
            this.Text = "Выгрузка отчётности в МедСтат (dbf): Подбор отчётности";
            this.Load += new System.EventHandler(this.ChooseSummaryReportByTemplate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

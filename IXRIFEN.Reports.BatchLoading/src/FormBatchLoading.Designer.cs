namespace IXRIFEN.Reports.BatchLoading
{
    partial class FormBatchLoading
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBatchLoading));
            this.pathSelect1 = new BELLERIA.GUI.Win.PathSelect();
            this.label1 = new System.Windows.Forms.Label();
            this.textLog = new System.Windows.Forms.TextBox();
            this.buttonDo = new System.Windows.Forms.Button();
            this.buttonChooseDRAROLIOUser = new System.Windows.Forms.Button();
            this.textBoxObject = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxMonth = new System.Windows.Forms.ComboBox();
            this.comboBoxQuarter = new System.Windows.Forms.ComboBox();
            this.numericUpDownYear = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxPeriodType = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelPeriodType = new System.Windows.Forms.Label();
            this.checkBoxLoadAsApproved = new System.Windows.Forms.CheckBox();
            this.checkBoxMonthIsDirName = new System.Windows.Forms.CheckBox();
            this.checkBoxYearSummary = new System.Windows.Forms.CheckBox();
            this.checkBoxSearchPersists = new System.Windows.Forms.CheckBox();
            this.checkBoxShowError = new System.Windows.Forms.CheckBox();
            this.checkBoxMinusNULL = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYear)).BeginInit();
            this.SuspendLayout();
            // 
            // pathSelect1
            // 
            this.pathSelect1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pathSelect1.Description = "";
            this.pathSelect1.Location = new System.Drawing.Point(127, 12);
            this.pathSelect1.MinimumSize = new System.Drawing.Size(210, 20);
            this.pathSelect1.Name = "pathSelect1";
            this.pathSelect1.Path = "";
            this.pathSelect1.Size = new System.Drawing.Size(896, 20);
            this.pathSelect1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Папка с отчётами:";
            // 
            // textLog
            // 
            this.textLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textLog.Location = new System.Drawing.Point(8, 199);
            this.textLog.Multiline = true;
            this.textLog.Name = "textLog";
            this.textLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textLog.Size = new System.Drawing.Size(1015, 216);
            this.textLog.TabIndex = 2;
            // 
            // buttonDo
            // 
            this.buttonDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDo.Enabled = false;
            this.buttonDo.Location = new System.Drawing.Point(902, 421);
            this.buttonDo.Name = "buttonDo";
            this.buttonDo.Size = new System.Drawing.Size(121, 23);
            this.buttonDo.TabIndex = 3;
            this.buttonDo.Text = "Загрузить";
            this.buttonDo.UseVisualStyleBackColor = true;
            this.buttonDo.Click += new System.EventHandler(this.buttonDo_Click);
            // 
            // buttonChooseDRAROLIOUser
            // 
            this.buttonChooseDRAROLIOUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonChooseDRAROLIOUser.Location = new System.Drawing.Point(999, 38);
            this.buttonChooseDRAROLIOUser.Name = "buttonChooseDRAROLIOUser";
            this.buttonChooseDRAROLIOUser.Size = new System.Drawing.Size(25, 20);
            this.buttonChooseDRAROLIOUser.TabIndex = 10;
            this.buttonChooseDRAROLIOUser.Text = "...";
            this.buttonChooseDRAROLIOUser.UseVisualStyleBackColor = true;
            this.buttonChooseDRAROLIOUser.Click += new System.EventHandler(this.buttonChooseDRAROLIOUser_Click);
            // 
            // textBoxObject
            // 
            this.textBoxObject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxObject.Enabled = false;
            this.textBoxObject.Location = new System.Drawing.Point(127, 38);
            this.textBoxObject.Name = "textBoxObject";
            this.textBoxObject.Size = new System.Drawing.Size(871, 20);
            this.textBoxObject.TabIndex = 11;
            this.textBoxObject.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Шаблон отчёта:";
            // 
            // comboBoxMonth
            // 
            this.comboBoxMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMonth.Enabled = false;
            this.comboBoxMonth.FormattingEnabled = true;
            this.comboBoxMonth.Location = new System.Drawing.Point(127, 143);
            this.comboBoxMonth.Name = "comboBoxMonth";
            this.comboBoxMonth.Size = new System.Drawing.Size(896, 21);
            this.comboBoxMonth.TabIndex = 18;
            // 
            // comboBoxQuarter
            // 
            this.comboBoxQuarter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxQuarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxQuarter.Enabled = false;
            this.comboBoxQuarter.FormattingEnabled = true;
            this.comboBoxQuarter.Location = new System.Drawing.Point(127, 117);
            this.comboBoxQuarter.Name = "comboBoxQuarter";
            this.comboBoxQuarter.Size = new System.Drawing.Size(896, 21);
            this.comboBoxQuarter.TabIndex = 19;
            // 
            // numericUpDownYear
            // 
            this.numericUpDownYear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownYear.Enabled = false;
            this.numericUpDownYear.Location = new System.Drawing.Point(127, 92);
            this.numericUpDownYear.Name = "numericUpDownYear";
            this.numericUpDownYear.Size = new System.Drawing.Size(702, 20);
            this.numericUpDownYear.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Месяц";
            // 
            // textBoxPeriodType
            // 
            this.textBoxPeriodType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPeriodType.Enabled = false;
            this.textBoxPeriodType.Location = new System.Drawing.Point(127, 66);
            this.textBoxPeriodType.Name = "textBoxPeriodType";
            this.textBoxPeriodType.Size = new System.Drawing.Size(896, 20);
            this.textBoxPeriodType.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Квартал";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Год";
            // 
            // labelPeriodType
            // 
            this.labelPeriodType.AutoSize = true;
            this.labelPeriodType.Location = new System.Drawing.Point(12, 69);
            this.labelPeriodType.Name = "labelPeriodType";
            this.labelPeriodType.Size = new System.Drawing.Size(71, 13);
            this.labelPeriodType.TabIndex = 15;
            this.labelPeriodType.Text = "Тип периода";
            // 
            // checkBoxLoadAsApproved
            // 
            this.checkBoxLoadAsApproved.AutoSize = true;
            this.checkBoxLoadAsApproved.Enabled = false;
            this.checkBoxLoadAsApproved.Location = new System.Drawing.Point(127, 171);
            this.checkBoxLoadAsApproved.Name = "checkBoxLoadAsApproved";
            this.checkBoxLoadAsApproved.Size = new System.Drawing.Size(163, 17);
            this.checkBoxLoadAsApproved.TabIndex = 20;
            this.checkBoxLoadAsApproved.Text = "Загрузить утверждёнными";
            this.checkBoxLoadAsApproved.UseVisualStyleBackColor = true;
            // 
            // checkBoxMonthIsDirName
            // 
            this.checkBoxMonthIsDirName.AutoSize = true;
            this.checkBoxMonthIsDirName.Location = new System.Drawing.Point(470, 171);
            this.checkBoxMonthIsDirName.Name = "checkBoxMonthIsDirName";
            this.checkBoxMonthIsDirName.Size = new System.Drawing.Size(180, 17);
            this.checkBoxMonthIsDirName.TabIndex = 20;
            this.checkBoxMonthIsDirName.Text = "Месяц (номер) - имя подпапки";
            this.checkBoxMonthIsDirName.UseVisualStyleBackColor = true;
            this.checkBoxMonthIsDirName.Visible = false;
            // 
            // checkBoxYearSummary
            // 
            this.checkBoxYearSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxYearSummary.AutoSize = true;
            this.checkBoxYearSummary.Location = new System.Drawing.Point(835, 93);
            this.checkBoxYearSummary.Name = "checkBoxYearSummary";
            this.checkBoxYearSummary.Size = new System.Drawing.Size(188, 17);
            this.checkBoxYearSummary.TabIndex = 20;
            this.checkBoxYearSummary.Text = "Дополнительный годовой отчёт";
            this.checkBoxYearSummary.UseVisualStyleBackColor = true;
            this.checkBoxYearSummary.Visible = false;
            // 
            // checkBoxSearchPersists
            // 
            this.checkBoxSearchPersists.AutoSize = true;
            this.checkBoxSearchPersists.Checked = true;
            this.checkBoxSearchPersists.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSearchPersists.Location = new System.Drawing.Point(296, 171);
            this.checkBoxSearchPersists.Name = "checkBoxSearchPersists";
            this.checkBoxSearchPersists.Size = new System.Drawing.Size(169, 17);
            this.checkBoxSearchPersists.TabIndex = 20;
            this.checkBoxSearchPersists.Text = "Загружать в существующие";
            this.checkBoxSearchPersists.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowError
            // 
            this.checkBoxShowError.AutoSize = true;
            this.checkBoxShowError.Location = new System.Drawing.Point(666, 171);
            this.checkBoxShowError.Name = "checkBoxShowError";
            this.checkBoxShowError.Size = new System.Drawing.Size(129, 17);
            this.checkBoxShowError.TabIndex = 21;
            this.checkBoxShowError.Text = "Отображать ошибки";
            this.checkBoxShowError.UseVisualStyleBackColor = true;
            // 
            // checkBoxMinusNULL
            // 
            this.checkBoxMinusNULL.AutoSize = true;
            this.checkBoxMinusNULL.Checked = true;
            this.checkBoxMinusNULL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMinusNULL.Location = new System.Drawing.Point(801, 171);
            this.checkBoxMinusNULL.Name = "checkBoxMinusNULL";
            this.checkBoxMinusNULL.Size = new System.Drawing.Size(153, 17);
            this.checkBoxMinusNULL.TabIndex = 21;
            this.checkBoxMinusNULL.Text = "Трактовать \"-\" как NULL";
            this.checkBoxMinusNULL.UseVisualStyleBackColor = true;
            // 
            // FormBatchLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1035, 449);
            this.Controls.Add(this.checkBoxMinusNULL);
            this.Controls.Add(this.checkBoxShowError);
            this.Controls.Add(this.checkBoxYearSummary);
            this.Controls.Add(this.checkBoxMonthIsDirName);
            this.Controls.Add(this.checkBoxSearchPersists);
            this.Controls.Add(this.checkBoxLoadAsApproved);
            this.Controls.Add(this.comboBoxMonth);
            this.Controls.Add(this.comboBoxQuarter);
            this.Controls.Add(this.numericUpDownYear);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxPeriodType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelPeriodType);
            this.Controls.Add(this.buttonChooseDRAROLIOUser);
            this.Controls.Add(this.textBoxObject);
            this.Controls.Add(this.buttonDo);
            this.Controls.Add(this.textLog);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pathSelect1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(520, 365);
            this.Name = "FormBatchLoading";
            this.Text = "Пакетная загрузка отчётов";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBatchLoading_FormClosing);
            this.Load += new System.EventHandler(this.FormBatchLoading_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BELLERIA.GUI.Win.PathSelect pathSelect1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textLog;
        private System.Windows.Forms.Button buttonDo;
        private System.Windows.Forms.Button buttonChooseDRAROLIOUser;
        private System.Windows.Forms.TextBox textBoxObject;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxMonth;
        private System.Windows.Forms.ComboBox comboBoxQuarter;
        private System.Windows.Forms.NumericUpDown numericUpDownYear;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxPeriodType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelPeriodType;
        private System.Windows.Forms.CheckBox checkBoxLoadAsApproved;
        private System.Windows.Forms.CheckBox checkBoxMonthIsDirName;
        private System.Windows.Forms.CheckBox checkBoxYearSummary;
        private System.Windows.Forms.CheckBox checkBoxSearchPersists;
        private System.Windows.Forms.CheckBox checkBoxShowError;
        private System.Windows.Forms.CheckBox checkBoxMinusNULL;
    }
}

namespace IXRIFEN.GUI.Helper.Actions.Spravka
{
    partial class FormSpravka
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelReportName = new System.Windows.Forms.Label();
            this.radioButtonRows = new System.Windows.Forms.RadioButton();
            this.radioButtonHeaders = new System.Windows.Forms.RadioButton();
            this.buttonDo = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxDRAROLIOCode = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxPeriod = new System.Windows.Forms.TextBox();
            this.buttonGetPeriod = new System.Windows.Forms.Button();
            this.buttonAddPeriod = new System.Windows.Forms.Button();
            this.listBoxPeriods = new System.Windows.Forms.ListBox();
            this.buttonRemovePeriod = new System.Windows.Forms.Button();
            this.checkBoxSubDRAROLIO = new System.Windows.Forms.CheckBox();
            this.checkBoxSub_RayonSum = new System.Windows.Forms.CheckBox();
            this.checkBoxSub_SubSum = new System.Windows.Forms.CheckBox();
            this.buttonPeriodDitails = new System.Windows.Forms.Button();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonAddPeriodEx = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.guiRowChooseTable = new IXRIFEN.GUI.Helper.Common.GUIRowChoose();
            this.guiRowChooseDetails = new IXRIFEN.GUI.Helper.Common.GUIRowChoose();
            this.guiRowChooseHeader = new IXRIFEN.GUI.Helper.Common.GUIRowChoose();
            this.guiRowChooseRow = new IXRIFEN.GUI.Helper.Common.GUIRowChoose();
            this.guiRowChooseDRAROLIOSet = new IXRIFEN.GUI.Helper.Common.GUIRowChoose();
            this.label5 = new System.Windows.Forms.Label();
            this.progressBarProcess = new System.Windows.Forms.ProgressBar();
            this.checkBoxSetZerro = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelReportName
            // 
            this.labelReportName.AutoSize = true;
            this.labelReportName.Location = new System.Drawing.Point(13, 13);
            this.labelReportName.Name = "labelReportName";
            this.labelReportName.Size = new System.Drawing.Size(34, 13);
            this.labelReportName.TabIndex = 0;
            this.labelReportName.Text = "отчёт";
            // 
            // radioButtonRows
            // 
            this.radioButtonRows.AutoSize = true;
            this.radioButtonRows.Checked = true;
            this.radioButtonRows.Location = new System.Drawing.Point(16, 66);
            this.radioButtonRows.Name = "radioButtonRows";
            this.radioButtonRows.Size = new System.Drawing.Size(61, 17);
            this.radioButtonRows.TabIndex = 1;
            this.radioButtonRows.TabStop = true;
            this.radioButtonRows.Text = "Строка";
            this.radioButtonRows.UseVisualStyleBackColor = true;
            this.radioButtonRows.CheckedChanged += new System.EventHandler(this.radioButtonRows_CheckedChanged);
            // 
            // radioButtonHeaders
            // 
            this.radioButtonHeaders.AutoSize = true;
            this.radioButtonHeaders.Location = new System.Drawing.Point(16, 93);
            this.radioButtonHeaders.Name = "radioButtonHeaders";
            this.radioButtonHeaders.Size = new System.Drawing.Size(57, 17);
            this.radioButtonHeaders.TabIndex = 3;
            this.radioButtonHeaders.Text = "Графа";
            this.radioButtonHeaders.UseVisualStyleBackColor = true;
            this.radioButtonHeaders.CheckedChanged += new System.EventHandler(this.radioButtonHeaders_CheckedChanged);
            // 
            // buttonDo
            // 
            this.buttonDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDo.Location = new System.Drawing.Point(1036, 536);
            this.buttonDo.Name = "buttonDo";
            this.buttonDo.Size = new System.Drawing.Size(75, 23);
            this.buttonDo.TabIndex = 5;
            this.buttonDo.Text = "Выполнить";
            this.buttonDo.UseVisualStyleBackColor = true;
            this.buttonDo.Click += new System.EventHandler(this.buttonDo_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Таблица";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Состав";
            // 
            // checkBoxDRAROLIOCode
            // 
            this.checkBoxDRAROLIOCode.AutoSize = true;
            this.checkBoxDRAROLIOCode.Location = new System.Drawing.Point(160, 259);
            this.checkBoxDRAROLIOCode.Name = "checkBoxDRAROLIOCode";
            this.checkBoxDRAROLIOCode.Size = new System.Drawing.Size(143, 17);
            this.checkBoxDRAROLIOCode.TabIndex = 7;
            this.checkBoxDRAROLIOCode.Text = "Печатать код субьекта";
            this.checkBoxDRAROLIOCode.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 151);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Период (ы):";
            // 
            // textBoxPeriod
            // 
            this.textBoxPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPeriod.Enabled = false;
            this.textBoxPeriod.Location = new System.Drawing.Point(160, 144);
            this.textBoxPeriod.Name = "textBoxPeriod";
            this.textBoxPeriod.Size = new System.Drawing.Size(855, 20);
            this.textBoxPeriod.TabIndex = 9;
            // 
            // buttonGetPeriod
            // 
            this.buttonGetPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGetPeriod.Location = new System.Drawing.Point(1017, 144);
            this.buttonGetPeriod.Name = "buttonGetPeriod";
            this.buttonGetPeriod.Size = new System.Drawing.Size(46, 20);
            this.buttonGetPeriod.TabIndex = 10;
            this.buttonGetPeriod.Text = "...";
            this.buttonGetPeriod.UseVisualStyleBackColor = true;
            this.buttonGetPeriod.Click += new System.EventHandler(this.buttonGetPeriod_Click);
            // 
            // buttonAddPeriod
            // 
            this.buttonAddPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddPeriod.Location = new System.Drawing.Point(1065, 144);
            this.buttonAddPeriod.Name = "buttonAddPeriod";
            this.buttonAddPeriod.Size = new System.Drawing.Size(46, 20);
            this.buttonAddPeriod.TabIndex = 10;
            this.buttonAddPeriod.Text = "+";
            this.toolTip1.SetToolTip(this.buttonAddPeriod, "Добавить интервал в список\r\nНет необходимости при \r\nиспользовании только\r\nодного и" +
        "нтервала");
            this.buttonAddPeriod.UseVisualStyleBackColor = true;
            this.buttonAddPeriod.Click += new System.EventHandler(this.buttonAddPeriod_Click);
            // 
            // listBoxPeriods
            // 
            this.listBoxPeriods.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxPeriods.FormattingEnabled = true;
            this.listBoxPeriods.Location = new System.Drawing.Point(160, 171);
            this.listBoxPeriods.Name = "listBoxPeriods";
            this.listBoxPeriods.Size = new System.Drawing.Size(903, 82);
            this.listBoxPeriods.TabIndex = 11;
            // 
            // buttonRemovePeriod
            // 
            this.buttonRemovePeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemovePeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonRemovePeriod.Location = new System.Drawing.Point(1065, 201);
            this.buttonRemovePeriod.Name = "buttonRemovePeriod";
            this.buttonRemovePeriod.Size = new System.Drawing.Size(46, 20);
            this.buttonRemovePeriod.TabIndex = 10;
            this.buttonRemovePeriod.Text = "-";
            this.toolTip1.SetToolTip(this.buttonRemovePeriod, "Удалить");
            this.buttonRemovePeriod.UseVisualStyleBackColor = true;
            this.buttonRemovePeriod.Click += new System.EventHandler(this.buttonRemovePeriod_Click);
            // 
            // checkBoxSubDRAROLIO
            // 
            this.checkBoxSubDRAROLIO.AutoSize = true;
            this.checkBoxSubDRAROLIO.Location = new System.Drawing.Point(309, 259);
            this.checkBoxSubDRAROLIO.Name = "checkBoxSubDRAROLIO";
            this.checkBoxSubDRAROLIO.Size = new System.Drawing.Size(128, 17);
            this.checkBoxSubDRAROLIO.TabIndex = 7;
            this.checkBoxSubDRAROLIO.Text = "С подразделениями";
            this.checkBoxSubDRAROLIO.UseVisualStyleBackColor = true;
            this.checkBoxSubDRAROLIO.CheckedChanged += new System.EventHandler(this.checkBoxSubDRAROLIO_CheckedChanged);
            // 
            // checkBoxSub_RayonSum
            // 
            this.checkBoxSub_RayonSum.AutoSize = true;
            this.checkBoxSub_RayonSum.Location = new System.Drawing.Point(443, 259);
            this.checkBoxSub_RayonSum.Name = "checkBoxSub_RayonSum";
            this.checkBoxSub_RayonSum.Size = new System.Drawing.Size(182, 17);
            this.checkBoxSub_RayonSum.TabIndex = 7;
            this.checkBoxSub_RayonSum.Text = "Промежуточный итог - Районы";
            this.checkBoxSub_RayonSum.UseVisualStyleBackColor = true;
            this.checkBoxSub_RayonSum.CheckedChanged += new System.EventHandler(this.checkBoxSub_RayonSum_CheckedChanged);
            // 
            // checkBoxSub_SubSum
            // 
            this.checkBoxSub_SubSum.AutoSize = true;
            this.checkBoxSub_SubSum.Enabled = false;
            this.checkBoxSub_SubSum.Location = new System.Drawing.Point(631, 259);
            this.checkBoxSub_SubSum.Name = "checkBoxSub_SubSum";
            this.checkBoxSub_SubSum.Size = new System.Drawing.Size(223, 17);
            this.checkBoxSub_SubSum.TabIndex = 7;
            this.checkBoxSub_SubSum.Text = "Промежуточный итог (Подразделения)";
            this.checkBoxSub_SubSum.UseVisualStyleBackColor = true;
            this.checkBoxSub_SubSum.CheckedChanged += new System.EventHandler(this.checkBoxSub_SubSum_CheckedChanged);
            // 
            // buttonPeriodDitails
            // 
            this.buttonPeriodDitails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPeriodDitails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonPeriodDitails.Location = new System.Drawing.Point(1065, 233);
            this.buttonPeriodDitails.Name = "buttonPeriodDitails";
            this.buttonPeriodDitails.Size = new System.Drawing.Size(46, 20);
            this.buttonPeriodDitails.TabIndex = 10;
            this.buttonPeriodDitails.Text = "...";
            this.toolTip1.SetToolTip(this.buttonPeriodDitails, "Редактировать");
            this.buttonPeriodDitails.UseVisualStyleBackColor = true;
            this.buttonPeriodDitails.Click += new System.EventHandler(this.buttonPeriodDitails_Click);
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.Location = new System.Drawing.Point(160, 309);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(951, 221);
            this.textBoxLog.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 312);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Лог:";
            // 
            // buttonAddPeriodEx
            // 
            this.buttonAddPeriodEx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddPeriodEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonAddPeriodEx.Location = new System.Drawing.Point(1065, 171);
            this.buttonAddPeriodEx.Name = "buttonAddPeriodEx";
            this.buttonAddPeriodEx.Size = new System.Drawing.Size(46, 20);
            this.buttonAddPeriodEx.TabIndex = 10;
            this.buttonAddPeriodEx.Text = "+ ...";
            this.toolTip1.SetToolTip(this.buttonAddPeriodEx, "Добавить другой интервал / отчёт / набор данных");
            this.buttonAddPeriodEx.UseVisualStyleBackColor = true;
            this.buttonAddPeriodEx.Click += new System.EventHandler(this.buttonAddPeriodEx_Click);
            // 
            // guiRowChooseTable
            // 
            this.guiRowChooseTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.guiRowChooseTable.Location = new System.Drawing.Point(160, 35);
            this.guiRowChooseTable.Name = "guiRowChooseTable";
            this.guiRowChooseTable.Size = new System.Drawing.Size(951, 21);
            this.guiRowChooseTable.TabIndex = 4;
            // 
            // guiRowChooseDetails
            // 
            this.guiRowChooseDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.guiRowChooseDetails.Enabled = false;
            this.guiRowChooseDetails.Location = new System.Drawing.Point(160, 116);
            this.guiRowChooseDetails.Name = "guiRowChooseDetails";
            this.guiRowChooseDetails.Size = new System.Drawing.Size(951, 21);
            this.guiRowChooseDetails.TabIndex = 4;
            // 
            // guiRowChooseHeader
            // 
            this.guiRowChooseHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.guiRowChooseHeader.Enabled = false;
            this.guiRowChooseHeader.Location = new System.Drawing.Point(160, 89);
            this.guiRowChooseHeader.Name = "guiRowChooseHeader";
            this.guiRowChooseHeader.Size = new System.Drawing.Size(951, 21);
            this.guiRowChooseHeader.TabIndex = 4;
            // 
            // guiRowChooseRow
            // 
            this.guiRowChooseRow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.guiRowChooseRow.Enabled = false;
            this.guiRowChooseRow.Location = new System.Drawing.Point(160, 62);
            this.guiRowChooseRow.Name = "guiRowChooseRow";
            this.guiRowChooseRow.Size = new System.Drawing.Size(951, 21);
            this.guiRowChooseRow.TabIndex = 2;
            // 
            // guiRowChooseDRAROLIOSet
            // 
            this.guiRowChooseDRAROLIOSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.guiRowChooseDRAROLIOSet.Location = new System.Drawing.Point(160, 282);
            this.guiRowChooseDRAROLIOSet.Name = "guiRowChooseDRAROLIOSet";
            this.guiRowChooseDRAROLIOSet.Size = new System.Drawing.Size(951, 21);
            this.guiRowChooseDRAROLIOSet.TabIndex = 4;
            this.guiRowChooseDRAROLIOSet.OnSelect += new System.EventHandler(this.guiRowChooseDRAROLIOSet_OnSelect);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 290);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Выборка";
            // 
            // progressBarProcess
            // 
            this.progressBarProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarProcess.Location = new System.Drawing.Point(160, 536);
            this.progressBarProcess.Name = "progressBarProcess";
            this.progressBarProcess.Size = new System.Drawing.Size(870, 23);
            this.progressBarProcess.TabIndex = 13;
            this.progressBarProcess.Visible = false;
            // 
            // checkBoxSetZerro
            // 
            this.checkBoxSetZerro.AutoSize = true;
            this.checkBoxSetZerro.Location = new System.Drawing.Point(860, 259);
            this.checkBoxSetZerro.Name = "checkBoxSetZerro";
            this.checkBoxSetZerro.Size = new System.Drawing.Size(213, 17);
            this.checkBoxSetZerro.TabIndex = 7;
            this.checkBoxSetZerro.Text = "Заполнять \"0\" при отутствии данных";
            this.checkBoxSetZerro.UseVisualStyleBackColor = true;
            // 
            // FormSpravka
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1123, 571);
            this.Controls.Add(this.progressBarProcess);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.listBoxPeriods);
            this.Controls.Add(this.buttonAddPeriodEx);
            this.Controls.Add(this.buttonPeriodDitails);
            this.Controls.Add(this.buttonRemovePeriod);
            this.Controls.Add(this.buttonAddPeriod);
            this.Controls.Add(this.buttonGetPeriod);
            this.Controls.Add(this.textBoxPeriod);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkBoxSub_SubSum);
            this.Controls.Add(this.checkBoxSub_RayonSum);
            this.Controls.Add(this.checkBoxSubDRAROLIO);
            this.Controls.Add(this.checkBoxSetZerro);
            this.Controls.Add(this.checkBoxDRAROLIOCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonDo);
            this.Controls.Add(this.guiRowChooseDRAROLIOSet);
            this.Controls.Add(this.guiRowChooseTable);
            this.Controls.Add(this.guiRowChooseDetails);
            this.Controls.Add(this.guiRowChooseHeader);
            this.Controls.Add(this.radioButtonHeaders);
            this.Controls.Add(this.guiRowChooseRow);
            this.Controls.Add(this.radioButtonRows);
            this.Controls.Add(this.labelReportName);
            this.Name = "FormSpravka";
            this.Text = "Справка по отчёту";
            this.Load += new System.EventHandler(this.FormSpravka_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelReportName;
        private System.Windows.Forms.RadioButton radioButtonRows;
        private Common.GUIRowChoose guiRowChooseRow;
        private Common.GUIRowChoose guiRowChooseHeader;
        private System.Windows.Forms.RadioButton radioButtonHeaders;
        private System.Windows.Forms.Button buttonDo;
        private System.Windows.Forms.Label label1;
        private Common.GUIRowChoose guiRowChooseTable;
        private Common.GUIRowChoose guiRowChooseDetails;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxDRAROLIOCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxPeriod;
        private System.Windows.Forms.Button buttonGetPeriod;
        private System.Windows.Forms.Button buttonAddPeriod;
        private System.Windows.Forms.ListBox listBoxPeriods;
        private System.Windows.Forms.Button buttonRemovePeriod;
        private System.Windows.Forms.CheckBox checkBoxSubDRAROLIO;
        private System.Windows.Forms.CheckBox checkBoxSub_RayonSum;
        private System.Windows.Forms.CheckBox checkBoxSub_SubSum;
        private System.Windows.Forms.Button buttonPeriodDitails;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonAddPeriodEx;
        private System.Windows.Forms.ToolTip toolTip1;
        private Common.GUIRowChoose guiRowChooseDRAROLIOSet;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ProgressBar progressBarProcess;
        private System.Windows.Forms.CheckBox checkBoxSetZerro;
    }
}

namespace FDXMLSaver
{
    partial class FDXMLSaver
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDXMLSaver));
            this.labelPath = new System.Windows.Forms.Label();
            this.textLog = new System.Windows.Forms.TextBox();
            this.checkBoxAll = new System.Windows.Forms.CheckBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.pathSelectXMLSave = new BELLERIA.GUI.Win.PathSelect();
            this.checkBoxPrefix = new System.Windows.Forms.CheckBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.labelDateTimeFrom = new System.Windows.Forms.Label();
            this.checkBoxSkipPersists = new System.Windows.Forms.CheckBox();
            this.buttonExclude = new System.Windows.Forms.Button();
            this.checkBoxMT = new System.Windows.Forms.CheckBox();
            this.checkBoxJSON = new System.Windows.Forms.CheckBox();
            this.numericUpDownMaxThreads = new System.Windows.Forms.NumericUpDown();
            this.documentCollectionControl1 = new BELLERIA.GUI.Win.DocumentCollectionControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxThreads)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPath
            // 
            this.labelPath.AutoSize = true;
            this.labelPath.Location = new System.Drawing.Point(12, 9);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(93, 13);
            this.labelPath.TabIndex = 1;
            this.labelPath.Text = "Путь сохранения";
            // 
            // textLog
            // 
            this.textLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textLog.Location = new System.Drawing.Point(0, 0);
            this.textLog.Multiline = true;
            this.textLog.Name = "textLog";
            this.textLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textLog.Size = new System.Drawing.Size(771, 151);
            this.textLog.TabIndex = 2;
            // 
            // checkBoxAll
            // 
            this.checkBoxAll.AutoSize = true;
            this.checkBoxAll.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxAll.Checked = true;
            this.checkBoxAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAll.Location = new System.Drawing.Point(12, 37);
            this.checkBoxAll.Name = "checkBoxAll";
            this.checkBoxAll.Size = new System.Drawing.Size(162, 17);
            this.checkBoxAll.TabIndex = 4;
            this.checkBoxAll.Text = "Все документы всех типов";
            this.checkBoxAll.UseVisualStyleBackColor = true;
            this.checkBoxAll.CheckedChanged += new System.EventHandler(this.checkBoxAll_CheckedChanged);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(708, 492);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 5;
            this.buttonSave.Text = "Save XML";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // pathSelectXMLSave
            // 
            this.pathSelectXMLSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pathSelectXMLSave.Description = "";
            this.pathSelectXMLSave.Location = new System.Drawing.Point(158, 3);
            this.pathSelectXMLSave.MinimumSize = new System.Drawing.Size(158, 16);
            this.pathSelectXMLSave.Name = "pathSelectXMLSave";
            this.pathSelectXMLSave.Path = "";
            this.pathSelectXMLSave.Size = new System.Drawing.Size(625, 28);
            this.pathSelectXMLSave.TabIndex = 0;
            // 
            // checkBoxPrefix
            // 
            this.checkBoxPrefix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxPrefix.AutoSize = true;
            this.checkBoxPrefix.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxPrefix.Checked = true;
            this.checkBoxPrefix.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPrefix.Location = new System.Drawing.Point(12, 494);
            this.checkBoxPrefix.Name = "checkBoxPrefix";
            this.checkBoxPrefix.Size = new System.Drawing.Size(212, 17);
            this.checkBoxPrefix.TabIndex = 4;
            this.checkBoxPrefix.Text = "Добавлять префикс типа документа";
            this.checkBoxPrefix.UseVisualStyleBackColor = true;
            this.checkBoxPrefix.CheckedChanged += new System.EventHandler(this.checkBoxAll_CheckedChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(12, 115);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.documentCollectionControl1);
            this.splitContainer1.Panel2.Controls.Add(this.textLog);
            this.splitContainer1.Size = new System.Drawing.Size(771, 370);
            this.splitContainer1.SplitterDistance = 215;
            this.splitContainer1.TabIndex = 6;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker1.Checked = false;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(448, 492);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowCheckBox = true;
            this.dateTimePicker1.Size = new System.Drawing.Size(254, 20);
            this.dateTimePicker1.TabIndex = 7;
            // 
            // labelDateTimeFrom
            // 
            this.labelDateTimeFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDateTimeFrom.AutoSize = true;
            this.labelDateTimeFrom.Location = new System.Drawing.Point(358, 495);
            this.labelDateTimeFrom.Name = "labelDateTimeFrom";
            this.labelDateTimeFrom.Size = new System.Drawing.Size(59, 13);
            this.labelDateTimeFrom.TabIndex = 8;
            this.labelDateTimeFrom.Text = "Начиная с";
            // 
            // checkBoxSkipPersists
            // 
            this.checkBoxSkipPersists.AutoSize = true;
            this.checkBoxSkipPersists.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxSkipPersists.Location = new System.Drawing.Point(12, 61);
            this.checkBoxSkipPersists.Name = "checkBoxSkipPersists";
            this.checkBoxSkipPersists.Size = new System.Drawing.Size(166, 17);
            this.checkBoxSkipPersists.TabIndex = 4;
            this.checkBoxSkipPersists.Text = "Пропускать существующие";
            this.checkBoxSkipPersists.UseVisualStyleBackColor = true;
            // 
            // buttonExclude
            // 
            this.buttonExclude.Location = new System.Drawing.Point(12, 84);
            this.buttonExclude.Margin = new System.Windows.Forms.Padding(2);
            this.buttonExclude.Name = "buttonExclude";
            this.buttonExclude.Size = new System.Drawing.Size(146, 19);
            this.buttonExclude.TabIndex = 9;
            this.buttonExclude.Text = "Добавить исключение";
            this.buttonExclude.UseVisualStyleBackColor = true;
            this.buttonExclude.Click += new System.EventHandler(this.buttonExclude_Click);
            // 
            // checkBoxMT
            // 
            this.checkBoxMT.AutoSize = true;
            this.checkBoxMT.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxMT.Location = new System.Drawing.Point(201, 37);
            this.checkBoxMT.Name = "checkBoxMT";
            this.checkBoxMT.Size = new System.Drawing.Size(212, 17);
            this.checkBoxMT.TabIndex = 68;
            this.checkBoxMT.Text = "Multithreading (Experimental, no output)";
            this.checkBoxMT.UseVisualStyleBackColor = true;
            this.checkBoxMT.CheckedChanged += new System.EventHandler(this.checkBoxMT_CheckedChanged);
            // 
            // checkBoxJSON
            // 
            this.checkBoxJSON.AutoSize = true;
            this.checkBoxJSON.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxJSON.Location = new System.Drawing.Point(201, 61);
            this.checkBoxJSON.Name = "checkBoxJSON";
            this.checkBoxJSON.Size = new System.Drawing.Size(86, 17);
            this.checkBoxJSON.TabIndex = 68;
            this.checkBoxJSON.Text = "JSON format";
            this.checkBoxJSON.UseVisualStyleBackColor = true;
            // 
            // numericUpDownMaxThreads
            // 
            this.numericUpDownMaxThreads.Location = new System.Drawing.Point(432, 36);
            this.numericUpDownMaxThreads.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownMaxThreads.Name = "numericUpDownMaxThreads";
            this.numericUpDownMaxThreads.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownMaxThreads.TabIndex = 69;
            this.numericUpDownMaxThreads.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDownMaxThreads.Visible = false;
            // 
            // documentCollectionControl1
            // 
            this.documentCollectionControl1.AllowAdd = false;
            this.documentCollectionControl1.AllowButtonSelect = true;
            this.documentCollectionControl1.AllowDelete = false;
            this.documentCollectionControl1.AllowEdit = false;
            this.documentCollectionControl1.AllowFilter = true;
            this.documentCollectionControl1.AllowMultiSelect = true;
            this.documentCollectionControl1.AllowSelect = true;
            this.documentCollectionControl1.AllowSelectObjectType = true;
            this.documentCollectionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentCollectionControl1.Document_typename = "";
            this.documentCollectionControl1.Enabled = false;
            this.documentCollectionControl1.ExternalRowEditor = false;
            this.documentCollectionControl1.Location = new System.Drawing.Point(0, 0);
            this.documentCollectionControl1.Margin = new System.Windows.Forms.Padding(4);
            this.documentCollectionControl1.Name = "documentCollectionControl1";
            this.documentCollectionControl1.Size = new System.Drawing.Size(771, 215);
            this.documentCollectionControl1.SortColumns = null;
            this.documentCollectionControl1.TabIndex = 4;
            // 
            // FDXMLSaver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 522);
            this.Controls.Add(this.numericUpDownMaxThreads);
            this.Controls.Add(this.checkBoxJSON);
            this.Controls.Add(this.checkBoxMT);
            this.Controls.Add(this.buttonExclude);
            this.Controls.Add(this.labelDateTimeFrom);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.checkBoxPrefix);
            this.Controls.Add(this.checkBoxSkipPersists);
            this.Controls.Add(this.checkBoxAll);
            this.Controls.Add(this.labelPath);
            this.Controls.Add(this.pathSelectXMLSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FDXMLSaver";
            this.Text = "FD XML Save utility";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FDXMLSaver_FormClosed);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxThreads)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private BELLERIA.GUI.Win.PathSelect pathSelectXMLSave;
        private System.Windows.Forms.Label labelPath;
        private System.Windows.Forms.TextBox textLog;
        private System.Windows.Forms.CheckBox checkBoxAll;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.CheckBox checkBoxPrefix;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private BELLERIA.GUI.Win.DocumentCollectionControl documentCollectionControl1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label labelDateTimeFrom;
        private System.Windows.Forms.CheckBox checkBoxSkipPersists;
        private System.Windows.Forms.Button buttonExclude;
        private System.Windows.Forms.CheckBox checkBoxMT;
        private System.Windows.Forms.CheckBox checkBoxJSON;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxThreads;
    }
}

namespace FDXMLLoader
{
    partial class FDXMLLoader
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDXMLLoader));
            this.buttonLoadXML = new System.Windows.Forms.Button();
            this.ebInfo = new System.Windows.Forms.TextBox();
            this.labelDirectory = new System.Windows.Forms.Label();
            this.labelFile = new System.Windows.Forms.Label();
            this.checkBoxOneType = new System.Windows.Forms.CheckBox();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxMT = new System.Windows.Forms.CheckBox();
            this.checkBoxAppend = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.ctlfileSelect = new BELLERIA.GUI.Win.FileSelect();
            this.panel6 = new System.Windows.Forms.Panel();
            this.checkBoxFile = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pathSelectGeneratorTemplate = new BELLERIA.GUI.Win.PathSelect();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkBoxDirectory = new System.Windows.Forms.CheckBox();
            this.checkBoxExtendAllLanguages = new System.Windows.Forms.CheckBox();
            this.panelExtendedLanguage = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxSaveDefault = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.comboBoxLanguagesTo = new System.Windows.Forms.ComboBox();
            this.comboBoxLanguagesForce = new System.Windows.Forms.ComboBox();
            this.checkBoxExtended = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.numericUpDownMaxThreads = new System.Windows.Forms.NumericUpDown();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelExtendedLanguage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxThreads)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonLoadXML
            // 
            this.buttonLoadXML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLoadXML.Location = new System.Drawing.Point(999, 446);
            this.buttonLoadXML.Name = "buttonLoadXML";
            this.buttonLoadXML.Size = new System.Drawing.Size(69, 23);
            this.buttonLoadXML.TabIndex = 54;
            this.buttonLoadXML.Text = "Load";
            this.buttonLoadXML.UseVisualStyleBackColor = true;
            this.buttonLoadXML.Click += new System.EventHandler(this.cbLoadXML_Click);
            // 
            // ebInfo
            // 
            this.ebInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ebInfo.Location = new System.Drawing.Point(4, 100);
            this.ebInfo.Multiline = true;
            this.ebInfo.Name = "ebInfo";
            this.ebInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ebInfo.Size = new System.Drawing.Size(1064, 341);
            this.ebInfo.TabIndex = 55;
            // 
            // labelDirectory
            // 
            this.labelDirectory.AutoSize = true;
            this.labelDirectory.Location = new System.Drawing.Point(32, 9);
            this.labelDirectory.Name = "labelDirectory";
            this.labelDirectory.Size = new System.Drawing.Size(52, 13);
            this.labelDirectory.TabIndex = 58;
            this.labelDirectory.Text = "Directory:";
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new System.Drawing.Point(32, 7);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(26, 13);
            this.labelFile.TabIndex = 59;
            this.labelFile.Text = "File:";
            this.labelFile.Click += new System.EventHandler(this.labelFile_Click);
            // 
            // checkBoxOneType
            // 
            this.checkBoxOneType.AutoSize = true;
            this.checkBoxOneType.Location = new System.Drawing.Point(15, 68);
            this.checkBoxOneType.Name = "checkBoxOneType";
            this.checkBoxOneType.Size = new System.Drawing.Size(72, 17);
            this.checkBoxOneType.TabIndex = 62;
            this.checkBoxOneType.Text = "One type:";
            this.checkBoxOneType.UseVisualStyleBackColor = true;
            this.checkBoxOneType.CheckedChanged += new System.EventHandler(this.checkBoxOneType_CheckedChanged);
            // 
            // comboBoxType
            // 
            this.comboBoxType.Enabled = false;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new System.Drawing.Point(108, 66);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(306, 21);
            this.comboBoxType.TabIndex = 63;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.numericUpDownMaxThreads);
            this.panel1.Controls.Add(this.checkBoxMT);
            this.panel1.Controls.Add(this.checkBoxAppend);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.comboBoxType);
            this.panel1.Controls.Add(this.checkBoxExtendAllLanguages);
            this.panel1.Controls.Add(this.checkBoxOneType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1072, 94);
            this.panel1.TabIndex = 64;
            // 
            // checkBoxMT
            // 
            this.checkBoxMT.AutoSize = true;
            this.checkBoxMT.Location = new System.Drawing.Point(725, 68);
            this.checkBoxMT.Name = "checkBoxMT";
            this.checkBoxMT.Size = new System.Drawing.Size(161, 17);
            this.checkBoxMT.TabIndex = 67;
            this.checkBoxMT.Text = "Multithreading (Experimental)";
            this.checkBoxMT.UseVisualStyleBackColor = true;
            this.checkBoxMT.CheckedChanged += new System.EventHandler(this.checkBoxMT_CheckedChanged);
            // 
            // checkBoxAppend
            // 
            this.checkBoxAppend.AutoSize = true;
            this.checkBoxAppend.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxAppend.Location = new System.Drawing.Point(587, 68);
            this.checkBoxAppend.Name = "checkBoxAppend";
            this.checkBoxAppend.Size = new System.Drawing.Size(92, 17);
            this.checkBoxAppend.TabIndex = 66;
            this.checkBoxAppend.Text = "Append mode";
            this.checkBoxAppend.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel7);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 33);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1072, 28);
            this.panel5.TabIndex = 65;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.ctlfileSelect);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(108, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(964, 28);
            this.panel7.TabIndex = 1;
            // 
            // ctlfileSelect
            // 
            this.ctlfileSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlfileSelect.Extention = "";
            this.ctlfileSelect.FilePath = "";
            this.ctlfileSelect.Location = new System.Drawing.Point(0, 0);
            this.ctlfileSelect.MinimumSize = new System.Drawing.Size(210, 20);
            this.ctlfileSelect.Multiselect = true;
            this.ctlfileSelect.Name = "ctlfileSelect";
            this.ctlfileSelect.SaveDialog = false;
            this.ctlfileSelect.Size = new System.Drawing.Size(964, 28);
            this.ctlfileSelect.TabIndex = 61;
            this.ctlfileSelect.Title = "";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.checkBoxFile);
            this.panel6.Controls.Add(this.labelFile);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(108, 28);
            this.panel6.TabIndex = 0;
            // 
            // checkBoxFile
            // 
            this.checkBoxFile.AutoSize = true;
            this.checkBoxFile.Location = new System.Drawing.Point(15, 6);
            this.checkBoxFile.Name = "checkBoxFile";
            this.checkBoxFile.Size = new System.Drawing.Size(15, 14);
            this.checkBoxFile.TabIndex = 60;
            this.checkBoxFile.UseVisualStyleBackColor = true;
            this.checkBoxFile.CheckedChanged += new System.EventHandler(this.checkBoxFile_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1072, 33);
            this.panel2.TabIndex = 64;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.pathSelectGeneratorTemplate);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(108, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(964, 33);
            this.panel4.TabIndex = 1;
            // 
            // pathSelectGeneratorTemplate
            // 
            this.pathSelectGeneratorTemplate.Description = "";
            this.pathSelectGeneratorTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pathSelectGeneratorTemplate.Location = new System.Drawing.Point(0, 0);
            this.pathSelectGeneratorTemplate.MinimumSize = new System.Drawing.Size(74, 27);
            this.pathSelectGeneratorTemplate.Name = "pathSelectGeneratorTemplate";
            this.pathSelectGeneratorTemplate.Path = "";
            this.pathSelectGeneratorTemplate.Size = new System.Drawing.Size(964, 33);
            this.pathSelectGeneratorTemplate.TabIndex = 60;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.checkBoxDirectory);
            this.panel3.Controls.Add(this.labelDirectory);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(108, 33);
            this.panel3.TabIndex = 0;
            // 
            // checkBoxDirectory
            // 
            this.checkBoxDirectory.AutoSize = true;
            this.checkBoxDirectory.Location = new System.Drawing.Point(15, 8);
            this.checkBoxDirectory.Name = "checkBoxDirectory";
            this.checkBoxDirectory.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDirectory.TabIndex = 59;
            this.checkBoxDirectory.UseVisualStyleBackColor = true;
            this.checkBoxDirectory.CheckedChanged += new System.EventHandler(this.checkBoxDirectory_CheckedChanged);
            // 
            // checkBoxExtendAllLanguages
            // 
            this.checkBoxExtendAllLanguages.AutoSize = true;
            this.checkBoxExtendAllLanguages.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxExtendAllLanguages.Location = new System.Drawing.Point(420, 68);
            this.checkBoxExtendAllLanguages.Name = "checkBoxExtendAllLanguages";
            this.checkBoxExtendAllLanguages.Size = new System.Drawing.Size(139, 17);
            this.checkBoxExtendAllLanguages.TabIndex = 62;
            this.checkBoxExtendAllLanguages.Text = "Extend on all languages";
            this.checkBoxExtendAllLanguages.UseVisualStyleBackColor = true;
            this.checkBoxExtendAllLanguages.CheckedChanged += new System.EventHandler(this.checkBoxOneType_CheckedChanged);
            // 
            // panelExtendedLanguage
            // 
            this.panelExtendedLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelExtendedLanguage.Controls.Add(this.label1);
            this.panelExtendedLanguage.Controls.Add(this.checkBoxSaveDefault);
            this.panelExtendedLanguage.Controls.Add(this.checkBox1);
            this.panelExtendedLanguage.Controls.Add(this.comboBoxLanguagesTo);
            this.panelExtendedLanguage.Controls.Add(this.comboBoxLanguagesForce);
            this.panelExtendedLanguage.Location = new System.Drawing.Point(495, 439);
            this.panelExtendedLanguage.Name = "panelExtendedLanguage";
            this.panelExtendedLanguage.Size = new System.Drawing.Size(502, 31);
            this.panelExtendedLanguage.TabIndex = 65;
            this.panelExtendedLanguage.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(244, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 13);
            this.label1.TabIndex = 67;
            this.label1.Text = "=>";
            // 
            // checkBoxSaveDefault
            // 
            this.checkBoxSaveDefault.AutoSize = true;
            this.checkBoxSaveDefault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxSaveDefault.Location = new System.Drawing.Point(389, 11);
            this.checkBoxSaveDefault.Name = "checkBoxSaveDefault";
            this.checkBoxSaveDefault.Size = new System.Drawing.Size(119, 17);
            this.checkBoxSaveDefault.TabIndex = 66;
            this.checkBoxSaveDefault.Text = "Force set as default";
            this.checkBoxSaveDefault.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Enabled = false;
            this.checkBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox1.Location = new System.Drawing.Point(3, 12);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(116, 17);
            this.checkBox1.TabIndex = 66;
            this.checkBox1.Text = "language transform";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // comboBoxLanguagesTo
            // 
            this.comboBoxLanguagesTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguagesTo.FormattingEnabled = true;
            this.comboBoxLanguagesTo.Location = new System.Drawing.Point(266, 9);
            this.comboBoxLanguagesTo.Name = "comboBoxLanguagesTo";
            this.comboBoxLanguagesTo.Size = new System.Drawing.Size(118, 21);
            this.comboBoxLanguagesTo.TabIndex = 0;
            // 
            // comboBoxLanguagesForce
            // 
            this.comboBoxLanguagesForce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguagesForce.FormattingEnabled = true;
            this.comboBoxLanguagesForce.Location = new System.Drawing.Point(125, 9);
            this.comboBoxLanguagesForce.Name = "comboBoxLanguagesForce";
            this.comboBoxLanguagesForce.Size = new System.Drawing.Size(118, 21);
            this.comboBoxLanguagesForce.TabIndex = 0;
            // 
            // checkBoxExtended
            // 
            this.checkBoxExtended.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxExtended.AutoSize = true;
            this.checkBoxExtended.Enabled = false;
            this.checkBoxExtended.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxExtended.Location = new System.Drawing.Point(4, 451);
            this.checkBoxExtended.Name = "checkBoxExtended";
            this.checkBoxExtended.Size = new System.Drawing.Size(157, 17);
            this.checkBoxExtended.TabIndex = 66;
            this.checkBoxExtended.Text = "Extended language settings";
            this.checkBoxExtended.UseVisualStyleBackColor = true;
            this.checkBoxExtended.CheckedChanged += new System.EventHandler(this.checkBoxExtended_CheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 5000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // numericUpDownMaxThreads
            // 
            this.numericUpDownMaxThreads.Location = new System.Drawing.Point(892, 66);
            this.numericUpDownMaxThreads.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownMaxThreads.Name = "numericUpDownMaxThreads";
            this.numericUpDownMaxThreads.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownMaxThreads.TabIndex = 70;
            this.numericUpDownMaxThreads.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDownMaxThreads.Visible = false;
            // 
            // FDXMLLoader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1072, 472);
            this.Controls.Add(this.checkBoxExtended);
            this.Controls.Add(this.panelExtendedLanguage);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ebInfo);
            this.Controls.Add(this.buttonLoadXML);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FDXMLLoader";
            this.Text = "FD XML Loader";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FDXMLLoader_FormClosed);
            this.Load += new System.EventHandler(this.FDXMLLoader_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelExtendedLanguage.ResumeLayout(false);
            this.panelExtendedLanguage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxThreads)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonLoadXML;
        private System.Windows.Forms.TextBox ebInfo;
        private System.Windows.Forms.Label labelDirectory;
        private System.Windows.Forms.Label labelFile;
        private BELLERIA.GUI.Win.PathSelect pathSelectGeneratorTemplate;
        private BELLERIA.GUI.Win.FileSelect ctlfileSelect;
        private System.Windows.Forms.CheckBox checkBoxOneType;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox checkBoxExtendAllLanguages;
        private System.Windows.Forms.CheckBox checkBoxAppend;
        private System.Windows.Forms.CheckBox checkBoxFile;
        private System.Windows.Forms.CheckBox checkBoxDirectory;
        private System.Windows.Forms.Panel panelExtendedLanguage;
        private System.Windows.Forms.CheckBox checkBoxSaveDefault;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ComboBox comboBoxLanguagesForce;
        private System.Windows.Forms.CheckBox checkBoxExtended;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxLanguagesTo;
        private System.Windows.Forms.CheckBox checkBoxMT;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxThreads;
    }
}

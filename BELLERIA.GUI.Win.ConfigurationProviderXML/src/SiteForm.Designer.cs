using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.ConfigurationProviderXML
{
    partial class SiteForm
    { 
        private System.ComponentModel.IContainer components = null;

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.ButtonDelete = new System.Windows.Forms.Button();
            this.ListBoxRecords = new System.Windows.Forms.ListBox();
            this.Button3 = new System.Windows.Forms.Button();
            this.btnSaveSite = new System.Windows.Forms.Button();
            this.Button4 = new System.Windows.Forms.Button();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.PathSelectTemp = new PathSelect();
            this.Label31 = new System.Windows.Forms.Label();
            this.Label30 = new System.Windows.Forms.Label();
            this.PathSelectLayouts = new PathSelect();
            this.PathSelectPic = new PathSelect();
            this.Label32 = new System.Windows.Forms.Label();
            this.CheckBoxCrypted = new System.Windows.Forms.CheckBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.Label25 = new System.Windows.Forms.Label();
            this.TextBoxName = new System.Windows.Forms.TextBox();
            this.TextBoxDBprovider = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxDataProvider = new System.Windows.Forms.ComboBox();
            this.groupBoxDBPControl = new System.Windows.Forms.GroupBox();
            this.GroupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            //ButtonDelete
            //
            this.ButtonDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom);
            this.ButtonDelete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ButtonDelete.Location = new System.Drawing.Point(1, 314);
            this.ButtonDelete.Name = "ButtonDelete";
            this.ButtonDelete.Size = new System.Drawing.Size(130, 22);
            this.ButtonDelete.TabIndex = 5;
            this.ButtonDelete.Text = "Delete record";
            this.ButtonDelete.UseVisualStyleBackColor = true;
            this.ButtonDelete.Click += new System.EventHandler(this.Button2_Click);
            //
            //ListBoxRecords
            //
            this.ListBoxRecords.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom);
            this.ListBoxRecords.FormattingEnabled = true;
            this.ListBoxRecords.Location = new System.Drawing.Point(1, 0);
            this.ListBoxRecords.Name = "ListBoxRecords";
            this.ListBoxRecords.Size = new System.Drawing.Size(130, 303);
            this.ListBoxRecords.TabIndex = 4;
            this.ListBoxRecords.SelectedIndexChanged += new System.EventHandler(this.ListBoxRecords_SelectedIndexChanged);
            //
            //Button3
            //
            this.Button3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom);
            this.Button3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Button3.Location = new System.Drawing.Point(1, 337);
            this.Button3.Name = "Button3";
            this.Button3.Size = new System.Drawing.Size(130, 22);
            this.Button3.TabIndex = 6;
            this.Button3.Text = "Create record";
            this.Button3.UseVisualStyleBackColor = true;
            this.Button3.Click += new System.EventHandler(this.Button3_Click);
            //
            //btnSaveSite
            //
            this.btnSaveSite.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom);
            this.btnSaveSite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSaveSite.Location = new System.Drawing.Point(1, 359);
            this.btnSaveSite.Name = "btnSaveSite";
            this.btnSaveSite.Size = new System.Drawing.Size(130, 22);
            this.btnSaveSite.TabIndex = 7;
            this.btnSaveSite.Text = "Save changes";
            this.btnSaveSite.UseVisualStyleBackColor = true;
            this.btnSaveSite.Click += new System.EventHandler(this.Button1_Click);
            //
            //Button4
            //
            this.Button4.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.Button4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Button4.Location = new System.Drawing.Point(849, 387);
            this.Button4.Name = "Button4";
            this.Button4.Size = new System.Drawing.Size(75, 23);
            this.Button4.TabIndex = 31;
            this.Button4.Text = "Cancel";
            this.Button4.UseVisualStyleBackColor = true;
            //
            //GroupBox4
            //
            this.GroupBox4.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.GroupBox4.Controls.Add(this.PathSelectTemp);
            this.GroupBox4.Controls.Add(this.Label31);
            this.GroupBox4.Controls.Add(this.Label30);
            this.GroupBox4.Controls.Add(this.PathSelectLayouts);
            this.GroupBox4.Controls.Add(this.PathSelectPic);
            this.GroupBox4.Controls.Add(this.Label32);
            this.GroupBox4.Location = new System.Drawing.Point(137, 283);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(787, 98);
            this.GroupBox4.TabIndex = 30;
            this.GroupBox4.TabStop = false;
            this.GroupBox4.Text = "Application folders";
            //
            //PathSelectTemp
            //
            this.PathSelectTemp.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.PathSelectTemp.Description = "";
            this.PathSelectTemp.Location = new System.Drawing.Point(192, 70);
            this.PathSelectTemp.MinimumSize = new System.Drawing.Size(210, 20);
            this.PathSelectTemp.Name = "PathSelectTemp";
            this.PathSelectTemp.Path = "";
            this.PathSelectTemp.Size = new System.Drawing.Size(592, 20);
            this.PathSelectTemp.TabIndex = 28;
            //
            //Label31
            //
            this.Label31.AutoSize = true;
            this.Label31.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label31.Location = new System.Drawing.Point(11, 25);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(48, 13);
            this.Label31.TabIndex = 22;
            this.Label31.Text = "Pictures:";
            //
            //Label30
            //
            this.Label30.AutoSize = true;
            this.Label30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label30.Location = new System.Drawing.Point(11, 77);
            this.Label30.Name = "Label30";
            this.Label30.Size = new System.Drawing.Size(81, 13);
            this.Label30.TabIndex = 26;
            this.Label30.Text = "Temporary files:";
            //
            //PathSelectLayouts
            //
            this.PathSelectLayouts.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.PathSelectLayouts.Description = "";
            this.PathSelectLayouts.Location = new System.Drawing.Point(192, 44);
            this.PathSelectLayouts.MinimumSize = new System.Drawing.Size(210, 20);
            this.PathSelectLayouts.Name = "PathSelectLayouts";
            this.PathSelectLayouts.Path = "";
            this.PathSelectLayouts.Size = new System.Drawing.Size(592, 20);
            this.PathSelectLayouts.TabIndex = 26;
            //
            //PathSelectPic
            //
            this.PathSelectPic.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.PathSelectPic.Description = "";
            this.PathSelectPic.Location = new System.Drawing.Point(192, 17);
            this.PathSelectPic.MinimumSize = new System.Drawing.Size(210, 20);
            this.PathSelectPic.Name = "PathSelectPic";
            this.PathSelectPic.Path = "";
            this.PathSelectPic.Size = new System.Drawing.Size(592, 21);
            this.PathSelectPic.TabIndex = 24;
            //
            //Label32
            //
            this.Label32.AutoSize = true;
            this.Label32.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label32.Location = new System.Drawing.Point(11, 51);
            this.Label32.Name = "Label32";
            this.Label32.Size = new System.Drawing.Size(72, 13);
            this.Label32.TabIndex = 24;
            this.Label32.Text = "Form settings:";
            //
            //CheckBoxCrypted
            //
            this.CheckBoxCrypted.AutoSize = true;
            this.CheckBoxCrypted.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CheckBoxCrypted.Location = new System.Drawing.Point(192, 73);
            this.CheckBoxCrypted.Name = "CheckBoxCrypted";
            this.CheckBoxCrypted.Size = new System.Drawing.Size(102, 17);
            this.CheckBoxCrypted.TabIndex = 21;
            this.CheckBoxCrypted.Text = "Crypt this record";
            this.CheckBoxCrypted.UseVisualStyleBackColor = true;
            //
            //Label19
            //
            this.Label19.AutoSize = true;
            this.Label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label19.Location = new System.Drawing.Point(7, 19);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(38, 13);
            this.Label19.TabIndex = 5;
            this.Label19.Text = "Name:";
            //
            //Label25
            //
            this.Label25.AutoSize = true;
            this.Label25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label25.Location = new System.Drawing.Point(7, 45);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(71, 13);
            this.Label25.TabIndex = 11;
            this.Label25.Text = "Data provider";
            //
            //TextBoxName
            //
            this.TextBoxName.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.TextBoxName.Location = new System.Drawing.Point(192, 19);
            this.TextBoxName.Name = "TextBoxName";
            this.TextBoxName.Size = new System.Drawing.Size(592, 20);
            this.TextBoxName.TabIndex = 6;
            //
            //TextBoxDBprovider
            //
            this.TextBoxDBprovider.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.TextBoxDBprovider.Enabled = false;
            this.TextBoxDBprovider.Location = new System.Drawing.Point(440, 73);
            this.TextBoxDBprovider.Name = "TextBoxDBprovider";
            this.TextBoxDBprovider.Size = new System.Drawing.Size(344, 20);
            this.TextBoxDBprovider.TabIndex = 12;
            //
            //groupBox1
            //
            this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox1.Controls.Add(this.TextBoxDBprovider);
            this.groupBox1.Controls.Add(this.comboBoxDataProvider);
            this.groupBox1.Controls.Add(this.TextBoxName);
            this.groupBox1.Controls.Add(this.CheckBoxCrypted);
            this.groupBox1.Controls.Add(this.Label19);
            this.groupBox1.Controls.Add(this.Label25);
            this.groupBox1.Location = new System.Drawing.Point(137, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(787, 100);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Common Site Properties";
            //
            //comboBoxDataProvider
            //
            this.comboBoxDataProvider.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.comboBoxDataProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataProvider.FormattingEnabled = true;
            this.comboBoxDataProvider.Items.AddRange(new object[] { MSSQL_PROVIDER_CAPTION, POSTGRESQL_PROVIDER_CAPTION });
            this.comboBoxDataProvider.Location = new System.Drawing.Point(192, 46);
            this.comboBoxDataProvider.Name = "comboBoxDataProvider";
            this.comboBoxDataProvider.Size = new System.Drawing.Size(592, 21);
            this.comboBoxDataProvider.TabIndex = 22;
            this.comboBoxDataProvider.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataProvider_SelectedIndexChanged);
            //
            //groupBoxDBPControl
            //
            this.groupBoxDBPControl.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.groupBoxDBPControl.Location = new System.Drawing.Point(137, 107);
            this.groupBoxDBPControl.Name = "groupBoxDBPControl";
            this.groupBoxDBPControl.Size = new System.Drawing.Size(787, 170);
            this.groupBoxDBPControl.TabIndex = 33;
            this.groupBoxDBPControl.TabStop = false;
            this.groupBoxDBPControl.Text = "Provider Settings";
            //
            //SiteForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(931, 413);
            this.Controls.Add(this.groupBoxDBPControl);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Button4);
            this.Controls.Add(this.GroupBox4);
            this.Controls.Add(this.ButtonDelete);
            this.Controls.Add(this.ListBoxRecords);
            this.Controls.Add(this.Button3);
            this.Controls.Add(this.btnSaveSite);
            this.MinimumSize = new System.Drawing.Size(611, 323);
            this.Name = "SiteForm";
            this.Text = "Data source parameters";
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        internal Button ButtonDelete;

        internal ListBox ListBoxRecords;

        internal Button Button3;

        internal Button btnSaveSite;

        internal Button Button4;

        internal GroupBox GroupBox4;

        internal Label Label32;

        internal Label Label30;

        internal Label Label31;

        internal CheckBox CheckBoxCrypted;

        internal Label Label19;

        internal Label Label25;

        internal TextBox TextBoxName;

        internal TextBox TextBoxDBprovider;

        internal PathSelect PathSelectPic;

        internal PathSelect PathSelectLayouts;

        internal PathSelect PathSelectTemp;

        private GroupBox groupBox1;
        private ComboBox comboBoxDataProvider;
        private GroupBox groupBoxDBPControl;
    }
}

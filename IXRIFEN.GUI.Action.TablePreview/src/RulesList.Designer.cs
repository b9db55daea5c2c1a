namespace IXRIFEN.GUI.Action.TablePreview
{
    partial class RulesList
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelButtons = new System.Windows.Forms.Panel();
            this.panelData = new System.Windows.Forms.Panel();
            this.rowCollectionControlRules = new BELLERIA.GUI.Win.RowCollectionControl();
            this.panelData.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtons.Location = new System.Drawing.Point(781, 0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(58, 320);
            this.panelButtons.TabIndex = 0;
            // 
            // panelData
            // 
            this.panelData.Controls.Add(this.rowCollectionControlRules);
            this.panelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelData.Location = new System.Drawing.Point(0, 0);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(781, 320);
            this.panelData.TabIndex = 1;
            // 
            // rowCollectionControlRules
            // 
            this.rowCollectionControlRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlRules.EditOnDoubleClick = true;
            this.rowCollectionControlRules.ExternalRowEditor = true;
            this.rowCollectionControlRules.InterfaceResource = null;
            this.rowCollectionControlRules.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlRules.MinimumSize = new System.Drawing.Size(320, 250);
            this.rowCollectionControlRules.Name = "rowCollectionControlRules";
            this.rowCollectionControlRules.RowLoadStyle = true;
            this.rowCollectionControlRules.SettingsFile = "";
            this.rowCollectionControlRules.ShowEditPanel = false;
            this.rowCollectionControlRules.ShowSystemFields = false;
            this.rowCollectionControlRules.Size = new System.Drawing.Size(781, 320);
            this.rowCollectionControlRules.TabIndex = 0;
            this.rowCollectionControlRules.TypeName = "";
            this.rowCollectionControlRules.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlRules_OnExternalStartEdit);
            // 
            // RulesList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelButtons);
            this.Name = "RulesList";
            this.Size = new System.Drawing.Size(839, 320);
            this.panelData.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Panel panelData;
        private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlRules;
    }
}

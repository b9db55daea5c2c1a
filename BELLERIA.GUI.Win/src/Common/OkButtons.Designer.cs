namespace BELLERIA.GUI.Win.Common
{
    partial class OkButtons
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OkButtons));
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelSave = new System.Windows.Forms.Panel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.panelOK = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelCancel = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelSaveAndClose = new System.Windows.Forms.Panel();
            this.buttonSaveAndClose = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelMain.SuspendLayout();
            this.panelSave.SuspendLayout();
            this.panelOK.SuspendLayout();
            this.panelCancel.SuspendLayout();
            this.panelSaveAndClose.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.Transparent;
            this.panelMain.Controls.Add(this.panelSave);
            this.panelMain.Controls.Add(this.panelOK);
            this.panelMain.Controls.Add(this.panelCancel);
            this.panelMain.Controls.Add(this.panelSaveAndClose);
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.Name = "panelMain";
            // 
            // panelSave
            // 
            this.panelSave.Controls.Add(this.buttonSave);
            resources.ApplyResources(this.panelSave, "panelSave");
            this.panelSave.Name = "panelSave";
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.toolTip1.SetToolTip(this.buttonSave, resources.GetString("buttonSave.ToolTip"));
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.TextChanged += new System.EventHandler(this.button_TextChanged);
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // panelOK
            // 
            this.panelOK.BackColor = System.Drawing.Color.Transparent;
            this.panelOK.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panelOK, "panelOK");
            this.panelOK.Name = "panelOK";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.toolTip1.SetToolTip(this.buttonOK, resources.GetString("buttonOK.ToolTip"));
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.TextChanged += new System.EventHandler(this.button_TextChanged);
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelCancel
            // 
            this.panelCancel.BackColor = System.Drawing.Color.Transparent;
            this.panelCancel.Controls.Add(this.buttonCancel);
            resources.ApplyResources(this.panelCancel, "panelCancel");
            this.panelCancel.Name = "panelCancel";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.toolTip1.SetToolTip(this.buttonCancel, resources.GetString("buttonCancel.ToolTip"));
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.TextChanged += new System.EventHandler(this.button_TextChanged);
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // panelSaveAndClose
            // 
            this.panelSaveAndClose.BackColor = System.Drawing.Color.Transparent;
            this.panelSaveAndClose.Controls.Add(this.buttonSaveAndClose);
            resources.ApplyResources(this.panelSaveAndClose, "panelSaveAndClose");
            this.panelSaveAndClose.Name = "panelSaveAndClose";
            // 
            // buttonSaveAndClose
            // 
            resources.ApplyResources(this.buttonSaveAndClose, "buttonSaveAndClose");
            this.buttonSaveAndClose.Name = "buttonSaveAndClose";
            this.toolTip1.SetToolTip(this.buttonSaveAndClose, resources.GetString("buttonSaveAndClose.ToolTip"));
            this.buttonSaveAndClose.UseVisualStyleBackColor = true;
            this.buttonSaveAndClose.TextChanged += new System.EventHandler(this.button_TextChanged);
            this.buttonSaveAndClose.Click += new System.EventHandler(this.buttonApply_Click_1);
            // 
            // OkButtons
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panelMain);
            this.Name = "OkButtons";
            resources.ApplyResources(this, "$this");
            this.panelMain.ResumeLayout(false);
            this.panelSave.ResumeLayout(false);
            this.panelOK.ResumeLayout(false);
            this.panelCancel.ResumeLayout(false);
            this.panelSaveAndClose.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelOK;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Panel panelCancel;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panelSaveAndClose;
        private System.Windows.Forms.Button buttonSaveAndClose;
        private System.Windows.Forms.Panel panelSave;
        private System.Windows.Forms.Button buttonSave;
    }
}

namespace BELLERIA.Common
{
    partial class CustomAttributesForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomAttributesForm));
            this.panelMain1 = new System.Windows.Forms.Panel();
            this.panelAttributes = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.commonButtons1 = new BELLERIA.GUI.Win.Common.CommonButtons();
            this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelMain1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain1
            // 
            resources.ApplyResources(this.panelMain1, "panelMain1");
            this.panelMain1.Controls.Add(this.panelAttributes);
            this.panelMain1.Name = "panelMain1";
            this.toolTip1.SetToolTip(this.panelMain1, resources.GetString("panelMain1.ToolTip"));
            // 
            // panelAttributes
            // 
            resources.ApplyResources(this.panelAttributes, "panelAttributes");
            this.panelAttributes.Name = "panelAttributes";
            this.toolTip1.SetToolTip(this.panelAttributes, resources.GetString("panelAttributes.ToolTip"));
            // 
            // panelButtons
            // 
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Controls.Add(this.panel1);
            this.panelButtons.Controls.Add(this.okButtons1);
            this.panelButtons.Name = "panelButtons";
            this.toolTip1.SetToolTip(this.panelButtons, resources.GetString("panelButtons.ToolTip"));
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.commonButtons1);
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // commonButtons1
            // 
            resources.ApplyResources(this.commonButtons1, "commonButtons1");
            this.commonButtons1.AddEnabled = true;
            this.commonButtons1.AddVisible = true;
            this.commonButtons1.CopyEnabled = false;
            this.commonButtons1.CopyVisible = false;
            this.commonButtons1.DeleteEnabled = false;
            this.commonButtons1.DeleteVisible = false;
            this.commonButtons1.EditEnabled = false;
            this.commonButtons1.EditVisible = false;
            this.commonButtons1.Name = "commonButtons1";
            this.commonButtons1.PasteEnabled = false;
            this.commonButtons1.PasteVisible = false;
            this.commonButtons1.RefreshEnabled = false;
            this.commonButtons1.RefreshVisible = false;
            this.toolTip1.SetToolTip(this.commonButtons1, resources.GetString("commonButtons1.ToolTip"));
            this.commonButtons1.ViewEnabled = false;
            this.commonButtons1.ViewVisible = false;
            this.commonButtons1.OnAdd += new System.EventHandler(this.commonButtons1_OnAdd);
            // 
            // okButtons1
            // 
            resources.ApplyResources(this.okButtons1, "okButtons1");
            this.okButtons1.AllowIcons = true;
            this.okButtons1.ButtonApplyVisible = false;
            this.okButtons1.ButtonCancelVisible = true;
            this.okButtons1.ButtonOKEnabled = true;
            this.okButtons1.ButtonOKVisible = true;
            this.okButtons1.ButtonSaveEnabled = true;
            this.okButtons1.ButtonSaveVisible = false;
            this.okButtons1.Name = "okButtons1";
            this.toolTip1.SetToolTip(this.okButtons1, resources.GetString("okButtons1.ToolTip"));
            this.okButtons1.OK_Click += new System.EventHandler(this.okButtons1_OK_Click);
            this.okButtons1.Cancel_Click += new System.EventHandler(this.okButtons1_Cancel_Click);
            this.okButtons1.Apply_Click += new System.EventHandler(this.okButtons1_OK_Click);
            this.okButtons1.Save_Click += new System.EventHandler(this.okButtons1_OK_Click);
            // 
            // CustomAttributesForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain1);
            this.Controls.Add(this.panelButtons);
            this.Name = "CustomAttributesForm";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.CustomAttributesForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomAttributesForm_KeyDown);
            this.panelMain1.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panelMain1;
        private System.Windows.Forms.Panel panelButtons;
        private BELLERIA.GUI.Win.Common.OkButtons okButtons1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panelAttributes;
        private System.Windows.Forms.Panel panel1;
        private BELLERIA.GUI.Win.Common.CommonButtons commonButtons1;
    }
}

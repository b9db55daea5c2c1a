namespace BELLERIA.GUI.Win
{
    partial class RowCollectionControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RowCollectionControl));
            this.splitContainerRowCollection = new System.Windows.Forms.SplitContainer();
            this.panelRowCollection = new System.Windows.Forms.Panel();
            this.dataGridViewMain = new BELLERIA.GUI.Win.Common.FDGrid.FDGrid();
            this.panelRowCollectionButtons = new System.Windows.Forms.Panel();
            this.commonButtons1 = new BELLERIA.GUI.Win.Common.CommonButtons();
            this.labelError = new System.Windows.Forms.Label();
            this.rowControlRowDefault = new BELLERIA.GUI.Win.RowControl();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelPieceName = new System.Windows.Forms.Label();
            this.panelControlsMain = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerRowCollection)).BeginInit();
            this.splitContainerRowCollection.Panel1.SuspendLayout();
            this.splitContainerRowCollection.Panel2.SuspendLayout();
            this.splitContainerRowCollection.SuspendLayout();
            this.panelRowCollection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMain)).BeginInit();
            this.panelRowCollectionButtons.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelControlsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerRowCollection
            // 
            resources.ApplyResources(this.splitContainerRowCollection, "splitContainerRowCollection");
            this.splitContainerRowCollection.Name = "splitContainerRowCollection";
            // 
            // splitContainerRowCollection.Panel1
            // 
            resources.ApplyResources(this.splitContainerRowCollection.Panel1, "splitContainerRowCollection.Panel1");
            this.splitContainerRowCollection.Panel1.Controls.Add(this.panelRowCollection);
            this.toolTip1.SetToolTip(this.splitContainerRowCollection.Panel1, resources.GetString("splitContainerRowCollection.Panel1.ToolTip"));
            this.splitContainerRowCollection.Panel1.Enter += new System.EventHandler(this.splitContainerRowCollection_Panel1_Enter);
            // 
            // splitContainerRowCollection.Panel2
            // 
            resources.ApplyResources(this.splitContainerRowCollection.Panel2, "splitContainerRowCollection.Panel2");
            this.splitContainerRowCollection.Panel2.Controls.Add(this.rowControlRowDefault);
            this.toolTip1.SetToolTip(this.splitContainerRowCollection.Panel2, resources.GetString("splitContainerRowCollection.Panel2.ToolTip"));
            this.toolTip1.SetToolTip(this.splitContainerRowCollection, resources.GetString("splitContainerRowCollection.ToolTip"));
            // 
            // panelRowCollection
            // 
            resources.ApplyResources(this.panelRowCollection, "panelRowCollection");
            this.panelRowCollection.Controls.Add(this.dataGridViewMain);
            this.panelRowCollection.Controls.Add(this.panelRowCollectionButtons);
            this.panelRowCollection.Name = "panelRowCollection";
            this.toolTip1.SetToolTip(this.panelRowCollection, resources.GetString("panelRowCollection.ToolTip"));
            // 
            // dataGridViewMain
            // 
            resources.ApplyResources(this.dataGridViewMain, "dataGridViewMain");
            this.dataGridViewMain.AllowDrop = true;
            this.dataGridViewMain.AllowUserToAddRows = false;
            this.dataGridViewMain.AllowUserToDeleteRows = false;
            this.dataGridViewMain.AllowUserToOrderColumns = true;
            this.dataGridViewMain.AllowUserToResizeRows = false;
            this.dataGridViewMain.AutoLoadSettings = true;
            this.dataGridViewMain.CollapseByDefault = false;
            this.dataGridViewMain.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewMain.GroupRowBackColor = System.Drawing.SystemColors.ControlText;
            this.dataGridViewMain.GroupRowFirstGradient = System.Drawing.SystemColors.Control;
            this.dataGridViewMain.GroupRowSecondGradient = System.Drawing.SystemColors.ControlText;
            this.dataGridViewMain.InterfaceResource = null;
            this.dataGridViewMain.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.dataGridViewMain.MultiSelect = false;
            this.dataGridViewMain.Name = "dataGridViewMain";
            this.dataGridViewMain.NoPaint = false;
            this.dataGridViewMain.ReadOnly = true;
            this.dataGridViewMain.RowHeadersVisible = false;
            this.dataGridViewMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMain.SettingsFile = "";
            this.dataGridViewMain.ShowGroupArea = false;
            this.toolTip1.SetToolTip(this.dataGridViewMain, resources.GetString("dataGridViewMain.ToolTip"));
            this.dataGridViewMain.UseLinearGradient = true;
            this.dataGridViewMain.OnRefresh += new System.EventHandler(this.dataGridViewMain_OnRefresh);
            this.dataGridViewMain.SelectionChanged += new System.EventHandler(this.dataGridViewMain_SelectionChanged);
            this.dataGridViewMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridViewMain_DragDrop);
            this.dataGridViewMain.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridViewMain_DragEnter);
            this.dataGridViewMain.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridViewMain_DragOver);
            this.dataGridViewMain.DoubleClick += new System.EventHandler(this.dataGridViewMain_DoubleClick);
            this.dataGridViewMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewMain_MouseDown);
            this.dataGridViewMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridViewMain_MouseMove);
            // 
            // panelRowCollectionButtons
            // 
            resources.ApplyResources(this.panelRowCollectionButtons, "panelRowCollectionButtons");
            this.panelRowCollectionButtons.Controls.Add(this.commonButtons1);
            this.panelRowCollectionButtons.Controls.Add(this.labelError);
            this.panelRowCollectionButtons.Name = "panelRowCollectionButtons";
            this.toolTip1.SetToolTip(this.panelRowCollectionButtons, resources.GetString("panelRowCollectionButtons.ToolTip"));
            // 
            // commonButtons1
            // 
            resources.ApplyResources(this.commonButtons1, "commonButtons1");
            this.commonButtons1.AddEnabled = true;
            this.commonButtons1.AddVisible = true;
            this.commonButtons1.CopyEnabled = false;
            this.commonButtons1.CopyVisible = true;
            this.commonButtons1.DeleteEnabled = true;
            this.commonButtons1.DeleteVisible = true;
            this.commonButtons1.EditEnabled = true;
            this.commonButtons1.EditVisible = true;
            this.commonButtons1.InterfaceResource = null;
            this.commonButtons1.Name = "commonButtons1";
            this.commonButtons1.PasteEnabled = true;
            this.commonButtons1.PasteVisible = true;
            this.commonButtons1.RefreshEnabled = true;
            this.commonButtons1.RefreshVisible = true;
            this.toolTip1.SetToolTip(this.commonButtons1, resources.GetString("commonButtons1.ToolTip"));
            this.commonButtons1.ViewEnabled = true;
            this.commonButtons1.ViewVisible = false;
            this.commonButtons1.OnEdit += new System.EventHandler(this.buttonEdit_Click);
            this.commonButtons1.OnView += new System.EventHandler(this.buttonView_Click);
            this.commonButtons1.OnAdd += new System.EventHandler(this.buttonAdd_Click);
            this.commonButtons1.OnDelete += new System.EventHandler(this.buttonDelete_Click);
            this.commonButtons1.OnRefresh += new System.EventHandler(this.buttonRefresh_Click);
            this.commonButtons1.OnCopy += new System.EventHandler(this.buttonCopy_Click);
            this.commonButtons1.OnPaste += new System.EventHandler(this.buttonPaste_Click);
            // 
            // labelError
            // 
            resources.ApplyResources(this.labelError, "labelError");
            this.labelError.ForeColor = System.Drawing.Color.Red;
            this.labelError.Name = "labelError";
            this.toolTip1.SetToolTip(this.labelError, resources.GetString("labelError.ToolTip"));
            // 
            // rowControlRowDefault
            // 
            resources.ApplyResources(this.rowControlRowDefault, "rowControlRowDefault");
            this.rowControlRowDefault.IgnoreChanges = false;
            this.rowControlRowDefault.InterfaceResource = null;
            this.rowControlRowDefault.Name = "rowControlRowDefault";
            this.rowControlRowDefault.ShowClose = false;
            this.rowControlRowDefault.ShowSave = true;
            this.toolTip1.SetToolTip(this.rowControlRowDefault, resources.GetString("rowControlRowDefault.ToolTip"));
            // 
            // panelTop
            // 
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Controls.Add(this.labelPieceName);
            this.panelTop.Name = "panelTop";
            this.toolTip1.SetToolTip(this.panelTop, resources.GetString("panelTop.ToolTip"));
            // 
            // labelPieceName
            // 
            resources.ApplyResources(this.labelPieceName, "labelPieceName");
            this.labelPieceName.Name = "labelPieceName";
            this.toolTip1.SetToolTip(this.labelPieceName, resources.GetString("labelPieceName.ToolTip"));
            // 
            // panelControlsMain
            // 
            resources.ApplyResources(this.panelControlsMain, "panelControlsMain");
            this.panelControlsMain.Controls.Add(this.splitContainerRowCollection);
            this.panelControlsMain.Name = "panelControlsMain";
            this.toolTip1.SetToolTip(this.panelControlsMain, resources.GetString("panelControlsMain.ToolTip"));
            // 
            // RowCollectionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControlsMain);
            this.Controls.Add(this.panelTop);
            this.MinimumSize = new System.Drawing.Size(320, 250);
            this.Name = "RowCollectionControl";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Enter += new System.EventHandler(this.RowCollectionControl_Enter);
            this.splitContainerRowCollection.Panel1.ResumeLayout(false);
            this.splitContainerRowCollection.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerRowCollection)).EndInit();
            this.splitContainerRowCollection.ResumeLayout(false);
            this.panelRowCollection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMain)).EndInit();
            this.panelRowCollectionButtons.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelControlsMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label labelPieceName;
        private System.Windows.Forms.Panel panelControlsMain;
        private System.Windows.Forms.SplitContainer splitContainerRowCollection;
        private System.Windows.Forms.Panel panelRowCollection;
        private BELLERIA.GUI.Win.Common.FDGrid.FDGrid dataGridViewMain;
        private System.Windows.Forms.Panel panelRowCollectionButtons;
        private System.Windows.Forms.Label labelError;
        private RowControl rowControlRowDefault;
        private System.Windows.Forms.ToolTip toolTip1;
        private Common.CommonButtons commonButtons1;
    }
}

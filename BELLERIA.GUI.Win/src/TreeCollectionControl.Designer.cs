using System.Windows.Forms;

namespace BELLERIA.GUI.Win
{
    partial class TreeCollectionControl : RowCollectionControlBase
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
            this.splitContainerTree = new System.Windows.Forms.SplitContainer();
            this.treeCollectionControlBaseTree = new TreeCollectionControlBase();
            this.rowControlRowDefault = new RowControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTree)).BeginInit();
            this.splitContainerTree.Panel1.SuspendLayout();
            this.splitContainerTree.Panel2.SuspendLayout();
            this.splitContainerTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerTree
            // 
            this.splitContainerTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTree.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTree.Name = "splitContainerTree";
            // 
            // splitContainerTree.Panel1
            // 
            this.splitContainerTree.Panel1.Controls.Add(this.treeCollectionControlBaseTree);
            // 
            // splitContainerTree.Panel2
            // 
            this.splitContainerTree.Panel2.Controls.Add(this.rowControlRowDefault);
            this.splitContainerTree.Panel2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.splitContainerTree.Size = new System.Drawing.Size(643, 300);
            this.splitContainerTree.SplitterDistance = 313;
            this.splitContainerTree.TabIndex = 1;
            // 
            // treeCollectionControlBaseTree
            // 
            this.treeCollectionControlBaseTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeCollectionControlBaseTree.ExternalRowEditor = true;
            this.treeCollectionControlBaseTree.InterfaceResource = null;
            this.treeCollectionControlBaseTree.Location = new System.Drawing.Point(0, 0);
            this.treeCollectionControlBaseTree.MinimumSize = new System.Drawing.Size(150, 120);
            this.treeCollectionControlBaseTree.Name = "treeCollectionControlBaseTree";
            this.treeCollectionControlBaseTree.SettingsFile = "";
            this.treeCollectionControlBaseTree.Size = new System.Drawing.Size(313, 300);
            this.treeCollectionControlBaseTree.TabIndex = 0;
            this.treeCollectionControlBaseTree.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlBaseTree_OnAfterSelection);
            this.treeCollectionControlBaseTree.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlBaseTree_OnAfterAdd);
            this.treeCollectionControlBaseTree.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(this.treeCollectionControlBaseTree_OnAfterDelete);
            this.treeCollectionControlBaseTree.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlBaseTree_OnAfterEdit);
            this.treeCollectionControlBaseTree.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.treeCollectionControlBaseTree_OnBeforeAdd);
            this.treeCollectionControlBaseTree.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.treeCollectionControlBaseTree_OnBeforeDelete);
            this.treeCollectionControlBaseTree.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.treeCollectionControlBaseTree_OnBeforeEdit);
            this.treeCollectionControlBaseTree.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlBaseTree_OnCancelAdd);
            this.treeCollectionControlBaseTree.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlBaseTree_OnCancelDelete);
            this.treeCollectionControlBaseTree.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlBaseTree_OnCancelEdit);
            this.treeCollectionControlBaseTree.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlBaseTree_OnExternalCancelEdit);
            this.treeCollectionControlBaseTree.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlBaseTree_OnExternalStartEdit);
            this.treeCollectionControlBaseTree.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlBaseTree_OnExternalCancelAdd);
            this.treeCollectionControlBaseTree.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlBaseTree_OnExternalStartAdd);
            this.treeCollectionControlBaseTree.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlBaseTree_OnExternalCancelView);
            this.treeCollectionControlBaseTree.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlBaseTree_OnExternalStartView);
            this.treeCollectionControlBaseTree.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(this.treeCollectionControlBaseTree_OnAfterRowCollectionSelection);
            this.treeCollectionControlBaseTree.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.treeCollectionControlBaseTree_OnItemSelect);
            this.treeCollectionControlBaseTree.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.treeCollectionControlBaseTree_OnLanguageChanged);
            // 
            // rowControlRowDefault
            // 
            this.rowControlRowDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowControlRowDefault.IgnoreChanges = true;
            this.rowControlRowDefault.InterfaceResource = null;
            this.rowControlRowDefault.Location = new System.Drawing.Point(0, 0);
            this.rowControlRowDefault.Name = "rowControlRowDefault";
            this.rowControlRowDefault.ShowClose = false;
            this.rowControlRowDefault.ShowSave = true;
            this.rowControlRowDefault.Size = new System.Drawing.Size(326, 300);
            this.rowControlRowDefault.TabIndex = 0;
            // 
            // TreeCollectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerTree);
            this.Name = "TreeCollectionControl";
            this.Size = new System.Drawing.Size(643, 300);
            this.splitContainerTree.Panel1.ResumeLayout(false);
            this.splitContainerTree.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTree)).EndInit();
            this.splitContainerTree.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SplitContainer splitContainerTree;
        private TreeCollectionControlBase treeCollectionControlBaseTree;
        private RowControl rowControlRowDefault;
    }
}

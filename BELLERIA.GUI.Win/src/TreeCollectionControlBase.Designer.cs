namespace BELLERIA.GUI.Win
{
    partial class TreeCollectionControlBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView treeViewCollection;
        private System.Windows.Forms.Panel panelTree;
        private System.Windows.Forms.Panel panelButtons;
        private BELLERIA.GUI.Win.Common.CommonButtons commonButtons1;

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
            this.treeViewCollection = new System.Windows.Forms.TreeView();
            this.panelTree = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.commonButtons1 = new BELLERIA.GUI.Win.Common.CommonButtons();
            this.panelTree.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewCollection
            // 
            this.treeViewCollection.AllowDrop = true;
            this.treeViewCollection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewCollection.HideSelection = false;
            this.treeViewCollection.Location = new System.Drawing.Point(0, 0);
            this.treeViewCollection.Name = "treeViewCollection";
            this.treeViewCollection.Size = new System.Drawing.Size(428, 344);
            this.treeViewCollection.TabIndex = 0;
            this.treeViewCollection.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewCollection_BeforeExpand);
            this.treeViewCollection.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeViewCollection_AfterExpand);
            this.treeViewCollection.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewCollection_ItemDrag);
            this.treeViewCollection.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewCollection_BeforeSelect);
            this.treeViewCollection.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewCollection_AfterSelect);
            this.treeViewCollection.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewCollection_DragDrop);
            this.treeViewCollection.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewCollection_DragEnter);
            this.treeViewCollection.DragOver += new System.Windows.Forms.DragEventHandler(this.treeViewCollection_DragOver);
            // 
            // panelTree
            // 
            this.panelTree.Controls.Add(this.treeViewCollection);
            this.panelTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTree.Location = new System.Drawing.Point(0, 0);
            this.panelTree.Name = "panelTree";
            this.panelTree.Size = new System.Drawing.Size(428, 344);
            this.panelTree.TabIndex = 1;
            this.treeViewCollection.DoubleClick += new System.EventHandler(this.treeViewCollection_DoubleClick);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.commonButtons1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 344);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(428, 47);
            this.panelButtons.TabIndex = 2;
            // 
            // commonButtons1
            // 
            this.commonButtons1.AddEnabled = true;
            this.commonButtons1.AddVisible = true;
            this.commonButtons1.CopyEnabled = false;
            this.commonButtons1.CopyVisible = true;
            this.commonButtons1.DeleteEnabled = true;
            this.commonButtons1.DeleteVisible = true;
            this.commonButtons1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commonButtons1.EditEnabled = true;
            this.commonButtons1.EditVisible = true;
            this.commonButtons1.InterfaceResource = null;
            this.commonButtons1.Location = new System.Drawing.Point(0, 0);
            this.commonButtons1.Margin = new System.Windows.Forms.Padding(4);
            this.commonButtons1.Name = "commonButtons1";
            this.commonButtons1.PasteEnabled = false;
            this.commonButtons1.PasteVisible = true;
            this.commonButtons1.RefreshEnabled = true;
            this.commonButtons1.RefreshVisible = true;
            this.commonButtons1.Size = new System.Drawing.Size(428, 47);
            this.commonButtons1.TabIndex = 9;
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
            // TreeCollectionControlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelTree);
            this.Controls.Add(this.panelButtons);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(150, 120);
            this.Name = "TreeCollectionControlBase";
            this.Size = new System.Drawing.Size(428, 391);
            this.Enter += new System.EventHandler(this.TreeCollectionControlBase_Enter);
            this.panelTree.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

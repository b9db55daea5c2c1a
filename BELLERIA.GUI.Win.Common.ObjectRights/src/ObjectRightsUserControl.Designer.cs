using System;

namespace BELLERIA.GUI.Win.Common.ObjectRights
{
    partial class ObjectRightsUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectRightsUserControl));
            this.panel1 = new System.Windows.Forms.Panel();
            this.okButtons1 = new OkButtons();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelGroupOrUserName = new System.Windows.Forms.Label();
            this.labelGroupOrUser = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panelACL = new System.Windows.Forms.Panel();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.panelGroupUser = new System.Windows.Forms.Panel();
            this.treeViewGroupsUsers = new System.Windows.Forms.TreeView();
            this.imageListForTree = new System.Windows.Forms.ImageList(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.labelObjectName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panelGroupUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.okButtons1);
            this.panel1.Controls.Add(this.buttonAdd);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.labelGroupOrUserName);
            this.panel1.Controls.Add(this.labelGroupOrUser);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.panelACL);
            this.panel1.Controls.Add(this.buttonDelete);
            this.panel1.Controls.Add(this.panelGroupUser);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.labelObjectName);
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // okButtons1
            // 
            this.okButtons1.AllowIcons = true;
            this.okButtons1.ButtonApplyVisible = false;
            this.okButtons1.ButtonCancelVisible = true;
            this.okButtons1.ButtonOKEnabled = true;
            this.okButtons1.ButtonOKVisible = true;
            this.okButtons1.ButtonSaveEnabled = true;
            this.okButtons1.ButtonSaveVisible = true;
            resources.ApplyResources(this.okButtons1, "okButtons1");
            this.okButtons1.Name = "okButtons1";
            this.okButtons1.OK_Click += new System.EventHandler(this.buttonOK_Click);
            this.okButtons1.Apply_Click += new System.EventHandler(this.buttonApply_Click);
            this.okButtons1.Save_Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // labelGroupOrUserName
            // 
            resources.ApplyResources(this.labelGroupOrUserName, "labelGroupOrUserName");
            this.labelGroupOrUserName.Name = "labelGroupOrUserName";
            // 
            // labelGroupOrUser
            // 
            resources.ApplyResources(this.labelGroupOrUser, "labelGroupOrUser");
            this.labelGroupOrUser.Name = "labelGroupOrUser";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // panelACL
            // 
            this.panelACL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panelACL, "panelACL");
            this.panelACL.Name = "panelACL";
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // panelGroupUser
            // 
            this.panelGroupUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelGroupUser.Controls.Add(this.treeViewGroupsUsers);
            resources.ApplyResources(this.panelGroupUser, "panelGroupUser");
            this.panelGroupUser.Name = "panelGroupUser";
            // 
            // treeViewGroupsUsers
            // 
            this.treeViewGroupsUsers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.treeViewGroupsUsers, "treeViewGroupsUsers");
            this.treeViewGroupsUsers.HideSelection = false;
            this.treeViewGroupsUsers.ImageList = this.imageListForTree;
            this.treeViewGroupsUsers.Name = "treeViewGroupsUsers";
            this.treeViewGroupsUsers.ShowLines = false;
            this.treeViewGroupsUsers.ShowPlusMinus = false;
            this.treeViewGroupsUsers.ShowRootLines = false;
            this.treeViewGroupsUsers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewGroupsUsers_AfterSelect);
            // 
            // imageListForTree
            // 
            this.imageListForTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListForTree.ImageStream")));
            this.imageListForTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListForTree.Images.SetKeyName(0, "user-icon.png");
            this.imageListForTree.Images.SetKeyName(1, "users_icon.png");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // labelObjectName
            // 
            this.labelObjectName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelObjectName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.labelObjectName, "labelObjectName");
            this.labelObjectName.Name = "labelObjectName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ObjectRightsUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ObjectRightsUserControl";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelGroupUser.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

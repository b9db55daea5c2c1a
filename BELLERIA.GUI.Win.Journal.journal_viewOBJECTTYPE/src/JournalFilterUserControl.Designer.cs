using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Journal.journal_viewOBJECTTYPE
{
    partial class JournalFilterUserControl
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
            panelFilter = new System.Windows.Forms.Panel();
            fieldControlPackage = new FieldControlDocument();
            fieldControlCaption = new FieldControlString();
            fieldControlName = new FieldControlString();
            fieldControlIsSingleInstance = new FieldControlEnum();
            fieldControlChooseView = new FieldControlRow();
            fieldControlAllowRefToObject = new FieldControlEnum();
            fieldControlAllowSearch = new FieldControlEnum();
            fieldControlReplicaType = new FieldControlEnum();
            fieldControlTheComment = new FieldControlMemo();
            fieldControlshablonBrief = new FieldControlString();
            fieldControlIsJournalChange = new FieldControlEnum();
            panelFilter.SuspendLayout();
            SuspendLayout();
            // 
            // panelFilter
            // 
            panelFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            panelFilter.Location = new System.Drawing.Point(0, 0);
            panelFilter.Name = "panelFilter";
            panelFilter.Size = new System.Drawing.Size(623, 372);
            panelFilter.TabIndex = 1;
            panelFilter.AutoScroll = true;
            panelFilter.Controls.Add(fieldControlPackage);
            panelFilter.Controls.Add(fieldControlCaption);
            panelFilter.Controls.Add(fieldControlName);
            panelFilter.Controls.Add(fieldControlIsSingleInstance);
            panelFilter.Controls.Add(fieldControlChooseView);
            panelFilter.Controls.Add(fieldControlAllowRefToObject);
            panelFilter.Controls.Add(fieldControlAllowSearch);
            panelFilter.Controls.Add(fieldControlReplicaType);
            panelFilter.Controls.Add(fieldControlTheComment);
            panelFilter.Controls.Add(fieldControlshablonBrief);
            panelFilter.Controls.Add(fieldControlIsJournalChange);
            panelFilter.Name = "panelFilter";
            // 
            // fieldControlPackage
            // 
            fieldControlPackage.AllowNull = true;
            fieldControlPackage.IsFieldReadOnly = false;
            fieldControlPackage.FilterMode = true;
            fieldControlPackage.Location = new System.Drawing.Point(20, 20);
            fieldControlPackage.Name = "fieldControlPackage";
            fieldControlPackage.Size = new System.Drawing.Size(220, 50);
            fieldControlPackage.TabIndex = 0;
            // 
            // fieldControlCaption
            // 
            fieldControlCaption.AllowNull = true;
            fieldControlCaption.IsFieldReadOnly = false;
            fieldControlCaption.FilterMode = true;
            fieldControlCaption.Location = new System.Drawing.Point(20, 70);
            fieldControlCaption.Name = "fieldControlCaption";
            fieldControlCaption.Size = new System.Drawing.Size(220, 50);
            fieldControlCaption.TabIndex = 0;
            // 
            // fieldControlName
            // 
            fieldControlName.AllowNull = true;
            fieldControlName.IsFieldReadOnly = false;
            fieldControlName.FilterMode = true;
            fieldControlName.Location = new System.Drawing.Point(20, 120);
            fieldControlName.Name = "fieldControlName";
            fieldControlName.Size = new System.Drawing.Size(220, 50);
            fieldControlName.TabIndex = 0;
            // 
            // fieldControlIsSingleInstance
            // 
            fieldControlIsSingleInstance.AllowNull = true;
            fieldControlIsSingleInstance.IsFieldReadOnly = false;
            fieldControlIsSingleInstance.FilterMode = true;
            fieldControlIsSingleInstance.Location = new System.Drawing.Point(20, 170);
            fieldControlIsSingleInstance.Name = "fieldControlIsSingleInstance";
            fieldControlIsSingleInstance.Size = new System.Drawing.Size(220, 50);
            fieldControlIsSingleInstance.TabIndex = 0;
            // 
            // fieldControlChooseView
            // 
            fieldControlChooseView.AllowNull = true;
            fieldControlChooseView.IsFieldReadOnly = false;
            fieldControlChooseView.FilterMode = true;
            fieldControlChooseView.Location = new System.Drawing.Point(20, 220);
            fieldControlChooseView.Name = "fieldControlChooseView";
            fieldControlChooseView.Size = new System.Drawing.Size(220, 50);
            fieldControlChooseView.TabIndex = 0;
            // 
            // fieldControlAllowRefToObject
            // 
            fieldControlAllowRefToObject.AllowNull = true;
            fieldControlAllowRefToObject.IsFieldReadOnly = false;
            fieldControlAllowRefToObject.FilterMode = true;
            fieldControlAllowRefToObject.Location = new System.Drawing.Point(20, 270);
            fieldControlAllowRefToObject.Name = "fieldControlAllowRefToObject";
            fieldControlAllowRefToObject.Size = new System.Drawing.Size(220, 50);
            fieldControlAllowRefToObject.TabIndex = 0;
            // 
            // fieldControlAllowSearch
            // 
            fieldControlAllowSearch.AllowNull = true;
            fieldControlAllowSearch.IsFieldReadOnly = false;
            fieldControlAllowSearch.FilterMode = true;
            fieldControlAllowSearch.Location = new System.Drawing.Point(20, 320);
            fieldControlAllowSearch.Name = "fieldControlAllowSearch";
            fieldControlAllowSearch.Size = new System.Drawing.Size(220, 50);
            fieldControlAllowSearch.TabIndex = 0;
            // 
            // fieldControlReplicaType
            // 
            fieldControlReplicaType.AllowNull = true;
            fieldControlReplicaType.IsFieldReadOnly = false;
            fieldControlReplicaType.FilterMode = true;
            fieldControlReplicaType.Location = new System.Drawing.Point(20, 370);
            fieldControlReplicaType.Name = "fieldControlReplicaType";
            fieldControlReplicaType.Size = new System.Drawing.Size(220, 50);
            fieldControlReplicaType.TabIndex = 0;
            // 
            // fieldControlTheComment
            // 
            fieldControlTheComment.AllowNull = true;
            fieldControlTheComment.IsFieldReadOnly = false;
            fieldControlTheComment.FilterMode = true;
            fieldControlTheComment.Location = new System.Drawing.Point(20, 420);
            fieldControlTheComment.Name = "fieldControlTheComment";
            fieldControlTheComment.Size = new System.Drawing.Size(220, 50);
            fieldControlTheComment.TabIndex = 0;
            // 
            // fieldControlshablonBrief
            // 
            fieldControlshablonBrief.AllowNull = true;
            fieldControlshablonBrief.IsFieldReadOnly = false;
            fieldControlshablonBrief.FilterMode = true;
            fieldControlshablonBrief.Location = new System.Drawing.Point(20, 470);
            fieldControlshablonBrief.Name = "fieldControlshablonBrief";
            fieldControlshablonBrief.Size = new System.Drawing.Size(220, 50);
            fieldControlshablonBrief.TabIndex = 0;
            // 
            // fieldControlIsJournalChange
            // 
            fieldControlIsJournalChange.AllowNull = true;
            fieldControlIsJournalChange.IsFieldReadOnly = false;
            fieldControlIsJournalChange.FilterMode = true;
            fieldControlIsJournalChange.Location = new System.Drawing.Point(20, 520);
            fieldControlIsJournalChange.Name = "fieldControlIsJournalChange";
            fieldControlIsJournalChange.Size = new System.Drawing.Size(220, 50);
            fieldControlIsJournalChange.TabIndex = 0;
            // 
            // JournalFilterForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(623, 438);
            Controls.Add(panelFilter);
            Name = "JournalFilterForm";
            panelFilter.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelFilter;
        public FieldControlDocument fieldControlPackage;
        public FieldControlString fieldControlCaption;
        public FieldControlString fieldControlName;
        public FieldControlEnum fieldControlIsSingleInstance;
        public FieldControlRow fieldControlChooseView;
        public FieldControlEnum fieldControlAllowRefToObject;
        public FieldControlEnum fieldControlAllowSearch;
        public FieldControlEnum fieldControlReplicaType;
        public FieldControlMemo fieldControlTheComment;
        public FieldControlString fieldControlshablonBrief;
        public FieldControlEnum fieldControlIsJournalChange;
    }
}

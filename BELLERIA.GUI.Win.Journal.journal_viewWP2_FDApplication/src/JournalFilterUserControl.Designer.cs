namespace BELLERIA.GUI.Win.Journal.journal_viewWP2_FDApplication
{
    using BELLERIA.GUI.Win.Fields;

    partial class JournalFilterUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FieldControlInt fieldControlSequence;
        public FieldControlString fieldControlName;
        public FieldControlDocument fieldControlFDApplicationRef;
        public FieldControlString fieldControlCaption;
        public FieldControlEnum fieldControlShowInWP;
        public FieldControlDocument fieldControlAWPActionsRef;
        public FieldControlMemo fieldControlTheComment;
        public FieldControlString fieldControlBaseNameSpace;
        public FieldControlEnum fieldControlIsSystemApplication;
        public FieldControlInt fieldControlVersionMajor;
        public FieldControlInt fieldControlVersionMinor;
        public FieldControlInt fieldControlVersionBuild;
        public FieldControlInt fieldControlVersionRevision;
        private System.Windows.Forms.Panel panelFilter;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFilter = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlFDApplicationRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
            this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlShowInWP = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlAWPActionsRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
            this.fieldControlTheComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo();
            this.fieldControlBaseNameSpace = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlIsSystemApplication = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlVersionMajor = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlVersionMinor = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlVersionBuild = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlVersionRevision = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.panelFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFilter
            // 
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilter.Location = new System.Drawing.Point(0, 0);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(623, 372);
            this.panelFilter.TabIndex = 1;
            this.panelFilter.AutoScroll = true;
            this.panelFilter.Controls.Add(this.fieldControlSequence);
            this.panelFilter.Controls.Add(this.fieldControlName);
            this.panelFilter.Controls.Add(this.fieldControlFDApplicationRef);
            this.panelFilter.Controls.Add(this.fieldControlCaption);
            this.panelFilter.Controls.Add(this.fieldControlShowInWP);
            this.panelFilter.Controls.Add(this.fieldControlAWPActionsRef);
            this.panelFilter.Controls.Add(this.fieldControlTheComment);
            this.panelFilter.Controls.Add(this.fieldControlBaseNameSpace);
            this.panelFilter.Controls.Add(this.fieldControlIsSystemApplication);
            this.panelFilter.Controls.Add(this.fieldControlVersionMajor);
            this.panelFilter.Controls.Add(this.fieldControlVersionMinor);
            this.panelFilter.Controls.Add(this.fieldControlVersionBuild);
            this.panelFilter.Controls.Add(this.fieldControlVersionRevision);
            this.panelFilter.Name = "panelFilter";
            // 
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.FilterMode = true;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Size = new System.Drawing.Size(220, 50);
            this.fieldControlSequence.TabIndex = 0;
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.FilterMode = true;
            this.fieldControlName.Location = new System.Drawing.Point(20, 70);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlName.TabIndex = 0;
            // 
            // fieldControlFDApplicationRef
            // 
            this.fieldControlFDApplicationRef.AllowNull = true;
            this.fieldControlFDApplicationRef.IsFieldReadOnly = false;
            this.fieldControlFDApplicationRef.FilterMode = true;
            this.fieldControlFDApplicationRef.Location = new System.Drawing.Point(20, 120);
            this.fieldControlFDApplicationRef.Name = "fieldControlFDApplicationRef";
            this.fieldControlFDApplicationRef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlFDApplicationRef.TabIndex = 0;
            // 
            // fieldControlCaption
            // 
            this.fieldControlCaption.AllowNull = true;
            this.fieldControlCaption.IsFieldReadOnly = false;
            this.fieldControlCaption.FilterMode = true;
            this.fieldControlCaption.Location = new System.Drawing.Point(20, 170);
            this.fieldControlCaption.Name = "fieldControlCaption";
            this.fieldControlCaption.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCaption.TabIndex = 0;
            // 
            // fieldControlShowInWP
            // 
            this.fieldControlShowInWP.AllowNull = true;
            this.fieldControlShowInWP.IsFieldReadOnly = false;
            this.fieldControlShowInWP.FilterMode = true;
            this.fieldControlShowInWP.Location = new System.Drawing.Point(20, 220);
            this.fieldControlShowInWP.Name = "fieldControlShowInWP";
            this.fieldControlShowInWP.Size = new System.Drawing.Size(220, 50);
            this.fieldControlShowInWP.TabIndex = 0;
            // 
            // fieldControlAWPActionsRef
            // 
            this.fieldControlAWPActionsRef.AllowNull = true;
            this.fieldControlAWPActionsRef.IsFieldReadOnly = false;
            this.fieldControlAWPActionsRef.FilterMode = true;
            this.fieldControlAWPActionsRef.Location = new System.Drawing.Point(20, 270);
            this.fieldControlAWPActionsRef.Name = "fieldControlAWPActionsRef";
            this.fieldControlAWPActionsRef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlAWPActionsRef.TabIndex = 0;
            // 
            // fieldControlTheComment
            // 
            this.fieldControlTheComment.AllowNull = true;
            this.fieldControlTheComment.IsFieldReadOnly = false;
            this.fieldControlTheComment.FilterMode = true;
            this.fieldControlTheComment.Location = new System.Drawing.Point(20, 320);
            this.fieldControlTheComment.Name = "fieldControlTheComment";
            this.fieldControlTheComment.Size = new System.Drawing.Size(220, 50);
            this.fieldControlTheComment.TabIndex = 0;
            // 
            // fieldControlBaseNameSpace
            // 
            this.fieldControlBaseNameSpace.AllowNull = true;
            this.fieldControlBaseNameSpace.IsFieldReadOnly = false;
            this.fieldControlBaseNameSpace.FilterMode = true;
            this.fieldControlBaseNameSpace.Location = new System.Drawing.Point(20, 370);
            this.fieldControlBaseNameSpace.Name = "fieldControlBaseNameSpace";
            this.fieldControlBaseNameSpace.Size = new System.Drawing.Size(220, 50);
            this.fieldControlBaseNameSpace.TabIndex = 0;
            // 
            // fieldControlIsSystemApplication
            // 
            this.fieldControlIsSystemApplication.AllowNull = true;
            this.fieldControlIsSystemApplication.IsFieldReadOnly = false;
            this.fieldControlIsSystemApplication.FilterMode = true;
            this.fieldControlIsSystemApplication.Location = new System.Drawing.Point(20, 420);
            this.fieldControlIsSystemApplication.Name = "fieldControlIsSystemApplication";
            this.fieldControlIsSystemApplication.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsSystemApplication.TabIndex = 0;
            // 
            // fieldControlVersionMajor
            // 
            this.fieldControlVersionMajor.AllowNull = true;
            this.fieldControlVersionMajor.IsFieldReadOnly = false;
            this.fieldControlVersionMajor.FilterMode = true;
            this.fieldControlVersionMajor.Location = new System.Drawing.Point(20, 470);
            this.fieldControlVersionMajor.Name = "fieldControlVersionMajor";
            this.fieldControlVersionMajor.Size = new System.Drawing.Size(220, 50);
            this.fieldControlVersionMajor.TabIndex = 0;
            // 
            // fieldControlVersionMinor
            // 
            this.fieldControlVersionMinor.AllowNull = true;
            this.fieldControlVersionMinor.IsFieldReadOnly = false;
            this.fieldControlVersionMinor.FilterMode = true;
            this.fieldControlVersionMinor.Location = new System.Drawing.Point(20, 520);
            this.fieldControlVersionMinor.Name = "fieldControlVersionMinor";
            this.fieldControlVersionMinor.Size = new System.Drawing.Size(220, 50);
            this.fieldControlVersionMinor.TabIndex = 0;
            // 
            // fieldControlVersionBuild
            // 
            this.fieldControlVersionBuild.AllowNull = true;
            this.fieldControlVersionBuild.IsFieldReadOnly = false;
            this.fieldControlVersionBuild.FilterMode = true;
            this.fieldControlVersionBuild.Location = new System.Drawing.Point(20, 570);
            this.fieldControlVersionBuild.Name = "fieldControlVersionBuild";
            this.fieldControlVersionBuild.Size = new System.Drawing.Size(220, 50);
            this.fieldControlVersionBuild.TabIndex = 0;
            // 
            // fieldControlVersionRevision
            // 
            this.fieldControlVersionRevision.AllowNull = true;
            this.fieldControlVersionRevision.IsFieldReadOnly = false;
            this.fieldControlVersionRevision.FilterMode = true;
            this.fieldControlVersionRevision.Location = new System.Drawing.Point(20, 620);
            this.fieldControlVersionRevision.Name = "fieldControlVersionRevision";
            this.fieldControlVersionRevision.Size = new System.Drawing.Size(220, 50);
            this.fieldControlVersionRevision.TabIndex = 0;
            // 
            // JournalFilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 438);
            this.Controls.Add(this.panelFilter);
            this.Name = "JournalFilterForm";
            this.panelFilter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

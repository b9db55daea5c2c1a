namespace BELLERIA.GUI.Win.Journal.journal_viewQ_Project_Draft_GENERATED
{
    using System.Drawing;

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
            this.panelFilter = new System.Windows.Forms.Panel();
            this.fieldControlNumber = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlCreatedBy = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlOwner = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlStartDatePlan = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlStartDateActual = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlFinishDatePlan = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlFinishDateActual = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlDeadLine = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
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
            this.panelFilter.Controls.Add(this.fieldControlNumber);
            this.panelFilter.Controls.Add(this.fieldControlCreatedDT);
            this.panelFilter.Controls.Add(this.fieldControlCreatedBy);
            this.panelFilter.Controls.Add(this.fieldControlName);
            this.panelFilter.Controls.Add(this.fieldControlIsActive);
            this.panelFilter.Controls.Add(this.fieldControlOwner);
            this.panelFilter.Controls.Add(this.fieldControlStartDatePlan);
            this.panelFilter.Controls.Add(this.fieldControlStartDateActual);
            this.panelFilter.Controls.Add(this.fieldControlFinishDatePlan);
            this.panelFilter.Controls.Add(this.fieldControlFinishDateActual);
            this.panelFilter.Controls.Add(this.fieldControlDeadLine);
            this.panelFilter.Name = "panelFilter";
            // 
            // fieldControlNumber
            // 
            this.fieldControlNumber.AllowNull = true;
            this.fieldControlNumber.IsFieldReadOnly = false;
            this.fieldControlNumber.FilterMode = true;
            this.fieldControlNumber.Location = new System.Drawing.Point(20, 20);
            this.fieldControlNumber.Name = "fieldControlNumber";
            this.fieldControlNumber.Size = new System.Drawing.Size(220, 50);
            this.fieldControlNumber.TabIndex = 0;
            // 
            // fieldControlCreatedDT
            // 
            this.fieldControlCreatedDT.AllowNull = true;
            this.fieldControlCreatedDT.IsFieldReadOnly = false;
            this.fieldControlCreatedDT.FilterMode = true;
            this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
            this.fieldControlCreatedDT.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCreatedDT.TabIndex = 0;
            // 
            // fieldControlCreatedBy
            // 
            this.fieldControlCreatedBy.AllowNull = true;
            this.fieldControlCreatedBy.IsFieldReadOnly = false;
            this.fieldControlCreatedBy.FilterMode = true;
            this.fieldControlCreatedBy.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCreatedBy.Name = "fieldControlCreatedBy";
            this.fieldControlCreatedBy.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCreatedBy.TabIndex = 0;
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.FilterMode = true;
            this.fieldControlName.Location = new System.Drawing.Point(20, 170);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlName.TabIndex = 0;
            // 
            // fieldControlIsActive
            // 
            this.fieldControlIsActive.AllowNull = true;
            this.fieldControlIsActive.IsFieldReadOnly = false;
            this.fieldControlIsActive.FilterMode = true;
            this.fieldControlIsActive.Location = new System.Drawing.Point(20, 220);
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsActive.TabIndex = 0;
            // 
            // fieldControlOwner
            // 
            this.fieldControlOwner.AllowNull = true;
            this.fieldControlOwner.IsFieldReadOnly = false;
            this.fieldControlOwner.FilterMode = true;
            this.fieldControlOwner.Location = new System.Drawing.Point(20, 270);
            this.fieldControlOwner.Name = "fieldControlOwner";
            this.fieldControlOwner.Size = new System.Drawing.Size(220, 50);
            this.fieldControlOwner.TabIndex = 0;
            // 
            // fieldControlStartDatePlan
            // 
            this.fieldControlStartDatePlan.AllowNull = true;
            this.fieldControlStartDatePlan.IsFieldReadOnly = false;
            this.fieldControlStartDatePlan.FilterMode = true;
            this.fieldControlStartDatePlan.Location = new System.Drawing.Point(20, 320);
            this.fieldControlStartDatePlan.Name = "fieldControlStartDatePlan";
            this.fieldControlStartDatePlan.Size = new System.Drawing.Size(220, 50);
            this.fieldControlStartDatePlan.TabIndex = 0;
            // 
            // fieldControlStartDateActual
            // 
            this.fieldControlStartDateActual.AllowNull = true;
            this.fieldControlStartDateActual.IsFieldReadOnly = false;
            this.fieldControlStartDateActual.FilterMode = true;
            this.fieldControlStartDateActual.Location = new System.Drawing.Point(20, 370);
            this.fieldControlStartDateActual.Name = "fieldControlStartDateActual";
            this.fieldControlStartDateActual.Size = new System.Drawing.Size(220, 50);
            this.fieldControlStartDateActual.TabIndex = 0;
            // 
            // fieldControlFinishDatePlan
            // 
            this.fieldControlFinishDatePlan.AllowNull = true;
            this.fieldControlFinishDatePlan.IsFieldReadOnly = false;
            this.fieldControlFinishDatePlan.FilterMode = true;
            this.fieldControlFinishDatePlan.Location = new System.Drawing.Point(20, 420);
            this.fieldControlFinishDatePlan.Name = "fieldControlFinishDatePlan";
            this.fieldControlFinishDatePlan.Size = new System.Drawing.Size(220, 50);
            this.fieldControlFinishDatePlan.TabIndex = 0;
            // 
            // fieldControlFinishDateActual
            // 
            this.fieldControlFinishDateActual.AllowNull = true;
            this.fieldControlFinishDateActual.IsFieldReadOnly = false;
            this.fieldControlFinishDateActual.FilterMode = true;
            this.fieldControlFinishDateActual.Location = new System.Drawing.Point(20, 470);
            this.fieldControlFinishDateActual.Name = "fieldControlFinishDateActual";
            this.fieldControlFinishDateActual.Size = new System.Drawing.Size(220, 50);
            this.fieldControlFinishDateActual.TabIndex = 0;
            // 
            // fieldControlDeadLine
            // 
            this.fieldControlDeadLine.AllowNull = true;
            this.fieldControlDeadLine.IsFieldReadOnly = false;
            this.fieldControlDeadLine.FilterMode = true;
            this.fieldControlDeadLine.Location = new System.Drawing.Point(20, 520);
            this.fieldControlDeadLine.Name = "fieldControlDeadLine";
            this.fieldControlDeadLine.Size = new System.Drawing.Size(220, 50);
            this.fieldControlDeadLine.TabIndex = 0;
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
        private System.Windows.Forms.Panel panelFilter;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlNumber;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedBy;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlOwner;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlStartDatePlan;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlStartDateActual;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlFinishDatePlan;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlFinishDateActual;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDeadLine;
    }
}

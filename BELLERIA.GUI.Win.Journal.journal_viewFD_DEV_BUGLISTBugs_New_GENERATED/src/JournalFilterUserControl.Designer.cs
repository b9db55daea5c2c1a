namespace BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_New_GENERATED
{
    partial class JournalFilterUserControl
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFilter = new System.Windows.Forms.Panel();
            this.fieldControlSubject = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlBugDateOpen = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlBugNumber = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlBugReporterUser = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlBugDateDetection = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlApplicationErrorVersion = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlImportanceRef = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlNotes = new BELLERIA.GUI.Win.Fields.FieldControlMemo();
            this.fieldControlBugCorrector = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlApplicationCorrectVersion = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlBugResolution = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlComponent = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlBugFixDate = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlApplicationRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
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
            this.panelFilter.Controls.Add(this.fieldControlSubject);
            this.panelFilter.Controls.Add(this.fieldControlBugDateOpen);
            this.panelFilter.Controls.Add(this.fieldControlBugNumber);
            this.panelFilter.Controls.Add(this.fieldControlBugReporterUser);
            this.panelFilter.Controls.Add(this.fieldControlBugDateDetection);
            this.panelFilter.Controls.Add(this.fieldControlApplicationErrorVersion);
            this.panelFilter.Controls.Add(this.fieldControlImportanceRef);
            this.panelFilter.Controls.Add(this.fieldControlNotes);
            this.panelFilter.Controls.Add(this.fieldControlBugCorrector);
            this.panelFilter.Controls.Add(this.fieldControlApplicationCorrectVersion);
            this.panelFilter.Controls.Add(this.fieldControlBugResolution);
            this.panelFilter.Controls.Add(this.fieldControlComponent);
            this.panelFilter.Controls.Add(this.fieldControlBugFixDate);
            this.panelFilter.Controls.Add(this.fieldControlApplicationRef);
            this.panelFilter.Name = "panelFilter";
            // 
            // fieldControlSubject
            // 
            this.fieldControlSubject.AllowNull = true;
            this.fieldControlSubject.IsFieldReadOnly = false;
            this.fieldControlSubject.FilterMode = true;
            this.fieldControlSubject.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSubject.Name = "fieldControlSubject";
            this.fieldControlSubject.Size = new System.Drawing.Size(220, 50);
            this.fieldControlSubject.TabIndex = 0;
            // 
            // fieldControlBugDateOpen
            // 
            this.fieldControlBugDateOpen.AllowNull = true;
            this.fieldControlBugDateOpen.IsFieldReadOnly = false;
            this.fieldControlBugDateOpen.FilterMode = true;
            this.fieldControlBugDateOpen.Location = new System.Drawing.Point(20, 70);
            this.fieldControlBugDateOpen.Name = "fieldControlBugDateOpen";
            this.fieldControlBugDateOpen.Size = new System.Drawing.Size(220, 50);
            this.fieldControlBugDateOpen.TabIndex = 0;
            // 
            // fieldControlBugNumber
            // 
            this.fieldControlBugNumber.AllowNull = true;
            this.fieldControlBugNumber.IsFieldReadOnly = false;
            this.fieldControlBugNumber.FilterMode = true;
            this.fieldControlBugNumber.Location = new System.Drawing.Point(20, 120);
            this.fieldControlBugNumber.Name = "fieldControlBugNumber";
            this.fieldControlBugNumber.Size = new System.Drawing.Size(220, 50);
            this.fieldControlBugNumber.TabIndex = 0;
            // 
            // fieldControlBugReporterUser
            // 
            this.fieldControlBugReporterUser.AllowNull = true;
            this.fieldControlBugReporterUser.IsFieldReadOnly = false;
            this.fieldControlBugReporterUser.FilterMode = true;
            this.fieldControlBugReporterUser.Location = new System.Drawing.Point(20, 170);
            this.fieldControlBugReporterUser.Name = "fieldControlBugReporterUser";
            this.fieldControlBugReporterUser.Size = new System.Drawing.Size(220, 50);
            this.fieldControlBugReporterUser.TabIndex = 0;
            // 
            // fieldControlBugDateDetection
            // 
            this.fieldControlBugDateDetection.AllowNull = true;
            this.fieldControlBugDateDetection.IsFieldReadOnly = false;
            this.fieldControlBugDateDetection.FilterMode = true;
            this.fieldControlBugDateDetection.Location = new System.Drawing.Point(20, 220);
            this.fieldControlBugDateDetection.Name = "fieldControlBugDateDetection";
            this.fieldControlBugDateDetection.Size = new System.Drawing.Size(220, 50);
            this.fieldControlBugDateDetection.TabIndex = 0;
            // 
            // fieldControlApplicationErrorVersion
            // 
            this.fieldControlApplicationErrorVersion.AllowNull = true;
            this.fieldControlApplicationErrorVersion.IsFieldReadOnly = false;
            this.fieldControlApplicationErrorVersion.FilterMode = true;
            this.fieldControlApplicationErrorVersion.Location = new System.Drawing.Point(20, 270);
            this.fieldControlApplicationErrorVersion.Name = "fieldControlApplicationErrorVersion";
            this.fieldControlApplicationErrorVersion.Size = new System.Drawing.Size(220, 50);
            this.fieldControlApplicationErrorVersion.TabIndex = 0;
            // 
            // fieldControlImportanceRef
            // 
            this.fieldControlImportanceRef.AllowNull = true;
            this.fieldControlImportanceRef.IsFieldReadOnly = false;
            this.fieldControlImportanceRef.FilterMode = true;
            this.fieldControlImportanceRef.Location = new System.Drawing.Point(20, 320);
            this.fieldControlImportanceRef.Name = "fieldControlImportanceRef";
            this.fieldControlImportanceRef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlImportanceRef.TabIndex = 0;
            // 
            // fieldControlNotes
            // 
            this.fieldControlNotes.AllowNull = true;
            this.fieldControlNotes.IsFieldReadOnly = false;
            this.fieldControlNotes.FilterMode = true;
            this.fieldControlNotes.Location = new System.Drawing.Point(20, 370);
            this.fieldControlNotes.Name = "fieldControlNotes";
            this.fieldControlNotes.Size = new System.Drawing.Size(220, 50);
            this.fieldControlNotes.TabIndex = 0;
            // 
            // fieldControlBugCorrector
            // 
            this.fieldControlBugCorrector.AllowNull = true;
            this.fieldControlBugCorrector.IsFieldReadOnly = false;
            this.fieldControlBugCorrector.FilterMode = true;
            this.fieldControlBugCorrector.Location = new System.Drawing.Point(20, 420);
            this.fieldControlBugCorrector.Name = "fieldControlBugCorrector";
            this.fieldControlBugCorrector.Size = new System.Drawing.Size(220, 50);
            this.fieldControlBugCorrector.TabIndex = 0;
            // 
            // fieldControlApplicationCorrectVersion
            // 
            this.fieldControlApplicationCorrectVersion.AllowNull = true;
            this.fieldControlApplicationCorrectVersion.IsFieldReadOnly = false;
            this.fieldControlApplicationCorrectVersion.FilterMode = true;
            this.fieldControlApplicationCorrectVersion.Location = new System.Drawing.Point(20, 470);
            this.fieldControlApplicationCorrectVersion.Name = "fieldControlApplicationCorrectVersion";
            this.fieldControlApplicationCorrectVersion.Size = new System.Drawing.Size(220, 50);
            this.fieldControlApplicationCorrectVersion.TabIndex = 0;
            // 
            // fieldControlBugResolution
            // 
            this.fieldControlBugResolution.AllowNull = true;
            this.fieldControlBugResolution.IsFieldReadOnly = false;
            this.fieldControlBugResolution.FilterMode = true;
            this.fieldControlBugResolution.Location = new System.Drawing.Point(20, 520);
            this.fieldControlBugResolution.Name = "fieldControlBugResolution";
            this.fieldControlBugResolution.Size = new System.Drawing.Size(220, 50);
            this.fieldControlBugResolution.TabIndex = 0;
            // 
            // fieldControlComponent
            // 
            this.fieldControlComponent.AllowNull = true;
            this.fieldControlComponent.IsFieldReadOnly = false;
            this.fieldControlComponent.FilterMode = true;
            this.fieldControlComponent.Location = new System.Drawing.Point(20, 570);
            this.fieldControlComponent.Name = "fieldControlComponent";
            this.fieldControlComponent.Size = new System.Drawing.Size(220, 50);
            this.fieldControlComponent.TabIndex = 0;
            // 
            // fieldControlBugFixDate
            // 
            this.fieldControlBugFixDate.AllowNull = true;
            this.fieldControlBugFixDate.IsFieldReadOnly = false;
            this.fieldControlBugFixDate.FilterMode = true;
            this.fieldControlBugFixDate.Location = new System.Drawing.Point(20, 620);
            this.fieldControlBugFixDate.Name = "fieldControlBugFixDate";
            this.fieldControlBugFixDate.Size = new System.Drawing.Size(220, 50);
            this.fieldControlBugFixDate.TabIndex = 0;
            // 
            // fieldControlApplicationRef
            // 
            this.fieldControlApplicationRef.AllowNull = true;
            this.fieldControlApplicationRef.IsFieldReadOnly = false;
            this.fieldControlApplicationRef.FilterMode = true;
            this.fieldControlApplicationRef.Location = new System.Drawing.Point(20, 670);
            this.fieldControlApplicationRef.Name = "fieldControlApplicationRef";
            this.fieldControlApplicationRef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlApplicationRef.TabIndex = 0;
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
        /// <summary>
        /// FieldControl: Subject
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlSubject;
        /// <summary>
        /// FieldControl: BugDateOpen
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlBugDateOpen;
        /// <summary>
        /// FieldControl: BugNumber
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlBugNumber;
        /// <summary>
        /// FieldControl: BugReporterUser
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlBugReporterUser;
        /// <summary>
        /// FieldControl: BugDateDetection
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlBugDateDetection;
        /// <summary>
        /// FieldControl: ApplicationErrorVersion
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlApplicationErrorVersion;
        /// <summary>
        /// FieldControl: ImportanceRef
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlImportanceRef;
        /// <summary>
        /// FieldControl: Notes
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNotes;
        /// <summary>
        /// FieldControl: BugCorrector
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlBugCorrector;
        /// <summary>
        /// FieldControl: ApplicationCorrectVersion
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlApplicationCorrectVersion;
        /// <summary>
        /// FieldControl: BugResolution
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlBugResolution;
        /// <summary>
        /// FieldControl: Component
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlComponent;
        /// <summary>
        /// FieldControl: BugFixDate
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlBugFixDate;
        /// <summary>
        /// FieldControl: ApplicationRef
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlApplicationRef;
    }
}

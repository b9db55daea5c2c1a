namespace BELLERIA.GUI.Win.Objects.STDAppSrvRef
{
    partial class STDAppSrvTaskTypeRowControl
    {
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.STDAppSrvRefRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlTheCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlTheNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.STDAppSrvRefRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDAppSrvRefRowPanelMain
            // 
            this.STDAppSrvRefRowPanelMain.AutoScroll = true;
            this.STDAppSrvRefRowPanelMain.Controls.Add(this.fieldControlName);
            this.STDAppSrvRefRowPanelMain.Controls.Add(this.fieldControlTheCode);
            this.STDAppSrvRefRowPanelMain.Controls.Add(this.fieldControlTheNote);
            this.STDAppSrvRefRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDAppSrvRefRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDAppSrvRefRowPanelMain.Name = "STDAppSrvRefRowPanelMain";
            this.STDAppSrvRefRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDAppSrvRefRowPanelMain.TabIndex = 0;
            this.STDAppSrvRefRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            // 
            // fieldControlTheCode
            // 
            this.fieldControlTheCode.AllowNull = true;
            this.fieldControlTheCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            this.fieldControlTheCode.IsFieldReadOnly = false;
            this.fieldControlTheCode.Location = new System.Drawing.Point(20, 70);
            this.fieldControlTheCode.Name = "fieldControlTheCode";
            this.fieldControlTheCode.Row = null;
            this.fieldControlTheCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheCode.TabIndex = 1;
            this.fieldControlTheCode.Value = null;
            // 
            // fieldControlTheNote
            // 
            this.fieldControlTheNote.AllowNull = true;
            this.fieldControlTheNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
            this.fieldControlTheNote.IsFieldReadOnly = false;
            this.fieldControlTheNote.Location = new System.Drawing.Point(20, 120);
            this.fieldControlTheNote.Name = "fieldControlTheNote";
            this.fieldControlTheNote.Row = null;
            this.fieldControlTheNote.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheNote.TabIndex = 1;
            this.fieldControlTheNote.Value = null;
            // 
            // STDAppSrvTaskTypeRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDAppSrvRefRowPanelMain);
            this.Name = "STDAppSrvTaskTypeRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDAppSrvRefRowPanelMain, 0);
            this.STDAppSrvRefRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel STDAppSrvRefRowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlTheCode;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheNote;
        private System.ComponentModel.IContainer components = null;

        #region protected methods
        #region initialize methods
        /// <summary>
        /// Текст кода для вызова в конце инициализации элемента управления
        /// </summary>
        protected override void AfterInit_CustomCode() { }
        #endregion
        #region destructor and destructor method
        /// <summary>
        /// Текст кода для вызова в конце операции деструктора
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args) { }
        #endregion
        #region validate methods
        /// <summary>
        /// Текст кода для вызова в конце проведения проверки корректности данных
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode() { }
        #endregion
        #region AfterFormDesign
        /// <summary>
        /// Текст кода для вызова в конце операции FormDesign
        /// </summary>
        protected override void AfterFormDesign_CustomCode() { }
        #endregion
        #region SetButtons
        /// <summary>
        /// Текст кода для вызова в конце операции SetButtons
        /// </summary>
        protected override void AfterSetButtons_CustomCode() { }
        #endregion
        #region delete row methods
        /// <summary>
        /// Текст кода для вызова в конце выполнения операции открепления записи от формы
        /// </summary>
        protected override void AfterDelete_CustomCode() { }
        #endregion
        #region edit row methods
        /// <summary>
        /// Текст кода для вызова в конце операции внесения записи в список
        /// </summary>
        protected override void AfterEdit_CustomCode() { }
        /// <summary>
        /// Текст кода для вызова в конце процедуры выбора записи
        /// </summary>
        protected override void AfterSelection_CustomCode() { }
        /// <summary>
        /// Текст кода для вызова в начале процедуры редактирования записи
        /// </summary>
        protected override void BeforeEdit_CustomCode() { }
        #endregion
        #endregion
    }
}

namespace BELLERIA.GUI.Win.Journal.journal_viewWP2_FDApplication
{
    partial class JournalUserControl
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.journalControl = new BELLERIA.GUI.Win.Journal.JournalControl();
            this.SuspendLayout();
            // 
            // journalControl
            // 
            this.journalControl.ActionExternalHandler = false;
            this.journalControl.AllowAdd = false;
            this.journalControl.AllowOpen = false;
            this.journalControl.AllowEdit = false;
            this.journalControl.AllowDelete = false;
            this.journalControl.AllowAction = false;
            this.journalControl.AllowFilter = true;
            this.journalControl.AllowReport = true;
            this.journalControl.AllowSearch = false;
            this.journalControl.AllowSettings = false;
            this.journalControl.AllowDrop = false;
            this.journalControl.CodeName = "";
            this.journalControl.dataGridViewResourceManager = null;
            this.journalControl.DefaultDocumentType = "";
            this.journalControl.DeleteExternalHandler = false;
            this.journalControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.journalControl.EnableAutoRefresh = true;
            this.journalControl.ExportExcelExternalHandler = false;
            this.journalControl.FilterForm = null;
            this.journalControl.InterfaceResource = null;
            this.journalControl.Location = new System.Drawing.Point(0, 0);
            this.journalControl.Name = "journalControlg";
            this.journalControl.NewExternalHandler = false;
            this.journalControl.OpenDocumentDialogStyle = true;
            this.journalControl.OpenExternalHandler = false;
            this.journalControl.RefreshInterval = 10000;
            this.journalControl.ReportExternalHandler = false;
            this.journalControl.ShowDocumentName = true;
            this.journalControl.ShowDocumentSummary = true;
            this.journalControl.ShowExported = false;
            this.journalControl.ShowRowSummary = true;
            this.journalControl.Size = new System.Drawing.Size(284, 262);
            this.journalControl.TabIndex = 0;
            this.journalControl.ViewExternalHandler = false;
            // 
            // JournalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.journalControl);
            this.Name = "journalControl";
            this.Load += new System.EventHandler(this.JournalForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        BELLERIA.GUI.Win.Journal.JournalControl journalControl;
    }
}

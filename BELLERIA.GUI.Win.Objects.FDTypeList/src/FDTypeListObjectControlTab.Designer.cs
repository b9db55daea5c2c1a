namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    partial class FDTypeListObjectControlTab
    {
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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDTypeListObjectControlTab));
            panelTop = new System.Windows.Forms.Panel();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
            toolStripButtonProperty = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButtonXMLExport = new System.Windows.Forms.ToolStripButton();
            toolStripButtonExportExcel = new System.Windows.Forms.ToolStripButton();
            toolStripButtonExportWord = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButtonReport = new System.Windows.Forms.ToolStripButton();
            toolStripButtonSecure = new System.Windows.Forms.ToolStripButton();
            documentStatusControlFDTypeList = new DocumentStatusControl();
            panelFDTypeList = new System.Windows.Forms.Panel();
            tabControlFDTypeList = new System.Windows.Forms.TabControl();
            tabPageDocument = new System.Windows.Forms.TabPage();
            documentControlMain = new DocumentControl();
            tabPageTypeList = new System.Windows.Forms.TabPage();
            control_TypeList = new TypeListControlTab(GUIObjectManager, this);
            tabPageJournalList = new System.Windows.Forms.TabPage();
            control_JournalList = new JournalListControlTab(GUIObjectManager, this);
            tabPageRegisteredProceduresList = new System.Windows.Forms.TabPage();
            control_RegisteredProceduresList = new RegisteredProceduresListControlTab(GUIObjectManager, this);
            panelBottom = new System.Windows.Forms.Panel();
            saveFileDialogMain = new System.Windows.Forms.SaveFileDialog();
            openFileDialogMain = new System.Windows.Forms.OpenFileDialog();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            panelTop.SuspendLayout();
            toolStrip1.SuspendLayout();
            panelFDTypeList.SuspendLayout();
            tabControlFDTypeList.SuspendLayout();
            tabPageDocument.SuspendLayout();
            tabPageTypeList.SuspendLayout();
            tabPageJournalList.SuspendLayout();
            tabPageRegisteredProceduresList.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            panelTop.Controls.Add(toolStrip1);
            panelTop.Controls.Add(documentStatusControlFDTypeList);
            panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            panelTop.Location = new System.Drawing.Point(0, 0);
            panelTop.Name = "panelTop";
            panelTop.Size = new System.Drawing.Size(771, 42);
            panelTop.TabIndex = 0;
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripButtonClose,
            toolStripSeparator3,
            toolStripButtonProperty,
            toolStripButtonSecure,
            toolStripButtonDelete,
            toolStripSeparator1,
            toolStripButtonXMLExport,
            toolStripButtonExportExcel,
            toolStripButtonExportWord,
            toolStripSeparator2,
            toolStripButtonReport});
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            toolStrip1.Size = new System.Drawing.Size(452, 39);
            toolStrip1.TabIndex = 3;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonClose
            // 
            toolStripButtonClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonClose.Image = BELLERIA.Common.IconExManager.Close_Image;
            toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonClose.Name = "toolStripButtonClose";
            toolStripButtonClose.Size = new System.Drawing.Size(36, 36);
            toolStripButtonClose.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_CLOSE;
            toolStripButtonClose.Click += new System.EventHandler(toolStripButtonClose_Click);
            // 
            // toolStripButtonProperty
            // 
            toolStripButtonProperty.CheckOnClick = true;
            toolStripButtonProperty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonProperty.Image = BELLERIA.Common.IconExManager.Settings_Image;
            toolStripButtonProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonProperty.Name = "toolStripButtonProperty";
            toolStripButtonProperty.Size = new System.Drawing.Size(36, 36);
            toolStripButtonProperty.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_PROPERTIES;
            toolStripButtonProperty.Click += new System.EventHandler(toolStripButtonProperty_Click);
            // 
            // toolStripButtonSecure
            // 
            toolStripButtonSecure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonSecure.Image = BELLERIA.Common.IconExManager.Keys_Image;
            toolStripButtonSecure.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonSecure.Name = "toolStripButtonSecure";
            toolStripButtonSecure.Size = new System.Drawing.Size(36, 36);
            toolStripButtonSecure.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_RIGHTS;
            toolStripButtonSecure.Click += new System.EventHandler(toolStripButtonSecure_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButtonXMLExport
            // 
            toolStripButtonXMLExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonXMLExport.Image = BELLERIA.Common.IconExManager.Xml_Image;
            toolStripButtonXMLExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonXMLExport.Name = "toolStripButtonXMLExport";
            toolStripButtonXMLExport.Size = new System.Drawing.Size(36, 36);
            toolStripButtonXMLExport.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_XML;
            toolStripButtonXMLExport.Click += new System.EventHandler(toolStripButtonXMLExport_Click);
            // 
            // toolStripButtonExportExcel
            // 
            toolStripButtonExportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonExportExcel.Image = BELLERIA.Common.IconExManager.ReportExcel_Image;
            toolStripButtonExportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonExportExcel.Name = "toolStripButtonExportExcel";
            toolStripButtonExportExcel.Size = new System.Drawing.Size(36, 36);
            toolStripButtonExportExcel.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_EXCEL;
            toolStripButtonExportExcel.Click += new System.EventHandler(toolStripButtonExportExcel_Click);
            toolStripButtonExportExcel.Visible = true;
            // 
            // toolStripButtonExportWord
            // 
            toolStripButtonExportWord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonExportWord.Image = BELLERIA.Common.IconExManager.ReportWord_Image;
            toolStripButtonExportWord.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonExportWord.Name = "toolStripButtonExportWord";
            toolStripButtonExportWord.Size = new System.Drawing.Size(36, 36);
            toolStripButtonExportWord.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_WORD;
            toolStripButtonExportWord.Click += new System.EventHandler(toolStripButtonExportWord_Click);
            toolStripButtonExportWord.Visible = true;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            toolStripSeparator2.Visible = true;
            // 
            // toolStripButtonReport
            // 
            toolStripButtonReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonReport.Image = BELLERIA.Common.IconExManager.Report_Image;
            toolStripButtonReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonReport.Name = "toolStripButtonReport";
            toolStripButtonReport.Size = new System.Drawing.Size(36, 36);
            toolStripButtonReport.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
            toolStripButtonReport.Click += new System.EventHandler(toolStripButtonReport_Click);
            toolStripButtonReport.Visible = true;
            // 
            // documentStatusControlFDTypeList
            // 
            documentStatusControlFDTypeList.Dock = System.Windows.Forms.DockStyle.Right;
            documentStatusControlFDTypeList.Location = new System.Drawing.Point(452, 0);
            documentStatusControlFDTypeList.Name = "documentStatusControlFDTypeList";
            documentStatusControlFDTypeList.Size = new System.Drawing.Size(319, 30);
            documentStatusControlFDTypeList.TabIndex = 0;
            // 
            // panelFDTypeList
            // 
            panelFDTypeList.Controls.Add(tabControlFDTypeList);
            panelFDTypeList.Dock = System.Windows.Forms.DockStyle.Fill;
            panelFDTypeList.Location = new System.Drawing.Point(0, 42);
            panelFDTypeList.Name = "panelFDTypeList";
            panelFDTypeList.Size = new System.Drawing.Size(771, 305);
            panelFDTypeList.TabIndex = 2;
            // 
            // tabControlFDTypeList
            // 
            tabControlFDTypeList.Controls.Add(tabPageTypeList);
            tabControlFDTypeList.Controls.Add(tabPageJournalList);
            tabControlFDTypeList.Controls.Add(tabPageRegisteredProceduresList);
            tabControlFDTypeList.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlFDTypeList.Location = new System.Drawing.Point(0, 0);
            tabControlFDTypeList.Name = "tabControlFDTypeList";
            tabControlFDTypeList.SelectedIndex = 0;
            tabControlFDTypeList.Size = new System.Drawing.Size(771, 305);
            tabControlFDTypeList.TabIndex = 0;
            tabControlFDTypeList.Click += this.tabControlFDTypeList_Click;
            // 
            // tabPageDocument
            // 
            tabPageDocument.Controls.Add(documentControlMain);
            tabPageDocument.Location = new System.Drawing.Point(4, 22);
            tabPageDocument.Name = "tabPageDocument";
            tabPageDocument.Padding = new System.Windows.Forms.Padding(3);
            tabPageDocument.Size = new System.Drawing.Size(763, 291);
            tabPageDocument.TabIndex = 1;
            tabPageDocument.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.DOCUMENT_CAPTION;
            tabPageDocument.UseVisualStyleBackColor = true;
            // 
            // documentControlMain
            // 
            documentControlMain.AllowCloseButton = false;
            documentControlMain.AllowOpenButton = false;
            documentControlMain.AllowSaveButton = true;
            documentControlMain.AllowSaveXMLButton = false;
            documentControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            documentControlMain.Document = null;
            documentControlMain.Location = new System.Drawing.Point(3, 3);
            documentControlMain.MinimumSize = new System.Drawing.Size(535, 187);
            documentControlMain.Name = "documentControlMain";
            documentControlMain.ShowButtonsArea = true;
            documentControlMain.ShowStatus = false;
            documentControlMain.Size = new System.Drawing.Size(757, 285);
            documentControlMain.TabIndex = 0;
            documentControlMain.OnSave += new System.ComponentModel.CancelEventHandler(documentControlMain_OnSave);
            // 
            // tabPageTypeList
            // 
            tabPageTypeList.Controls.Add(control_TypeList);
            tabPageTypeList.Location = new System.Drawing.Point(4, 22);
            tabPageTypeList.Name = "tabPageTypeList";
            tabPageTypeList.Padding = new System.Windows.Forms.Padding(3);
            tabPageTypeList.Size = new System.Drawing.Size(763, 284);
            tabPageTypeList.TabIndex = 0;
            tabPageTypeList.Text = global::BELLERIA.Common.SystemUtils.StringFromBase64String("VHlwZUxpc3Q=");
            tabPageTypeList.UseVisualStyleBackColor = true;
            tabPageTypeList.Enter += tabPageTypeList_Enter;
            // 
            // control_TypeList
            // 
            control_TypeList.Dock = System.Windows.Forms.DockStyle.Fill;
            control_TypeList.Location = new System.Drawing.Point(3, 3);
            control_TypeList.Name = "control_TypeList";
            control_TypeList.Size = new System.Drawing.Size(757, 278);
            control_TypeList.TabIndex = 0;
            // 
            // tabPageJournalList
            // 
            tabPageJournalList.Controls.Add(control_JournalList);
            tabPageJournalList.Location = new System.Drawing.Point(4, 22);
            tabPageJournalList.Name = "tabPageJournalList";
            tabPageJournalList.Padding = new System.Windows.Forms.Padding(3);
            tabPageJournalList.Size = new System.Drawing.Size(763, 284);
            tabPageJournalList.TabIndex = 0;
            tabPageJournalList.Text = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC70Ys=");
            tabPageJournalList.UseVisualStyleBackColor = true;
            tabPageJournalList.Enter += tabPageJournalList_Enter;
            // 
            // control_JournalList
            // 
            control_JournalList.Dock = System.Windows.Forms.DockStyle.Fill;
            control_JournalList.Location = new System.Drawing.Point(3, 3);
            control_JournalList.Name = "control_JournalList";
            control_JournalList.Size = new System.Drawing.Size(757, 278);
            control_JournalList.TabIndex = 0;
            // 
            // tabPageRegisteredProceduresList
            // 
            tabPageRegisteredProceduresList.Controls.Add(control_RegisteredProceduresList);
            tabPageRegisteredProceduresList.Location = new System.Drawing.Point(4, 22);
            tabPageRegisteredProceduresList.Name = "tabPageRegisteredProceduresList";
            tabPageRegisteredProceduresList.Padding = new System.Windows.Forms.Padding(3);
            tabPageRegisteredProceduresList.Size = new System.Drawing.Size(763, 284);
            tabPageRegisteredProceduresList.TabIndex = 0;
            tabPageRegisteredProceduresList.Text = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNGA0LXQs9C40YHRgtGA0LjRgNC+0LLQsNC90L3Ri9C1INC/0YDQvtGG0LXQtNGD0YDRiw==");
            tabPageRegisteredProceduresList.UseVisualStyleBackColor = true;
            tabPageRegisteredProceduresList.Enter += tabPageRegisteredProceduresList_Enter;
            // 
            // control_RegisteredProceduresList
            // 
            control_RegisteredProceduresList.Dock = System.Windows.Forms.DockStyle.Fill;
            control_RegisteredProceduresList.Location = new System.Drawing.Point(3, 3);
            control_RegisteredProceduresList.Name = "control_RegisteredProceduresList";
            control_RegisteredProceduresList.Size = new System.Drawing.Size(757, 278);
            control_RegisteredProceduresList.TabIndex = 0;
            // 
            // panelBottom
            // 
            panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelBottom.Location = new System.Drawing.Point(0, 347);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new System.Drawing.Size(771, 36);
            panelBottom.TabIndex = 1;
            panelBottom.Visible = false;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButtonDelete
            // 
            toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonDelete.Image = BELLERIA.Common.IconExManager.Delete_Image;
            toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonDelete.Name = "toolStripButtonDelete";
            toolStripButtonDelete.Size = new System.Drawing.Size(36, 36);
            toolStripButtonDelete.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_DELETE;
            toolStripButtonDelete.Click += new System.EventHandler(toolStripButtonDelete_Click);
            // 
            // FDTypeListObjectControlTab
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panelFDTypeList);
            Controls.Add(panelBottom);
            Controls.Add(panelTop);
            Name = "FDTypeListObjectControlTab";
            Size = new System.Drawing.Size(771, 383);
            panelTop.ResumeLayout(false);
            panelTop.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panelFDTypeList.ResumeLayout(false);
            tabControlFDTypeList.ResumeLayout(false);
            tabPageDocument.ResumeLayout(false);
            tabPageTypeList.ResumeLayout(false);
            tabPageJournalList.ResumeLayout(false);
            tabPageRegisteredProceduresList.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private DocumentStatusControl documentStatusControlFDTypeList;
        private System.Windows.Forms.Panel panelFDTypeList;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.TabControl tabControlFDTypeList;
        private System.Windows.Forms.TabPage tabPageTypeList;
        private TypeListControlTab control_TypeList;
        private System.Windows.Forms.TabPage tabPageJournalList;
        private JournalListControlTab control_JournalList;
        private System.Windows.Forms.TabPage tabPageRegisteredProceduresList;
        private RegisteredProceduresListControlTab control_RegisteredProceduresList;
        private System.Windows.Forms.TabPage tabPageDocument;
        private DocumentControl documentControlMain;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonClose;
        private System.Windows.Forms.ToolStripButton toolStripButtonProperty;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonXMLExport;
        private System.Windows.Forms.ToolStripButton toolStripButtonExportExcel;
        private System.Windows.Forms.ToolStripButton toolStripButtonExportWord;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonReport;
        private System.Windows.Forms.SaveFileDialog saveFileDialogMain;
        private System.Windows.Forms.OpenFileDialog openFileDialogMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripButton toolStripButtonSecure;
    }
}

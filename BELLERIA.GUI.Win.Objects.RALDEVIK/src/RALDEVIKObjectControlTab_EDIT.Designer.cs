namespace BELLERIA.GUI.Win.Objects.RALDEVIK {
    partial class RALDEVIKObjectControlTab_EDIT {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIKObjectControlTab_EDIT));
            this.panelTop = new global::System.Windows.Forms.Panel();
            this.toolStrip1 = new global::System.Windows.Forms.ToolStrip();
            this.toolStripButtonClose = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripButtonProperty = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonXMLExport = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExportExcel = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExportWord = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonReport = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSecure = new global::System.Windows.Forms.ToolStripButton();
            this.documentStatusControlRALDEVIK = new global::BELLERIA.GUI.Win.DocumentStatusControl();
            this.panelRALDEVIK = new global::System.Windows.Forms.Panel();
            this.tabControlRALDEVIK = new global::System.Windows.Forms.TabControl();
            this.tabPageDocument = new global::System.Windows.Forms.TabPage();
            this.documentControlMain = new global::BELLERIA.GUI.Win.DocumentControl();
            this.toolStripButtonSecure.Enabled = false;
            this.tabPageRALDEVIK_INFO = new global::System.Windows.Forms.TabPage();
            this.control_RALDEVIK_INFO = new global::BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_INFOControlTab_EDIT(base.GUIObjectManager, this);
            this.tabPageRALDEVIK_DATA = new global::System.Windows.Forms.TabPage();
            this.control_RALDEVIK_DATA = new global::BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_DATAControlTab_EDIT(base.GUIObjectManager, this);
            this.tabPageRALDEVIK_Approver = new global::System.Windows.Forms.TabPage();
            this.control_RALDEVIK_Approver = new global::BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_ApproverControlTab_EDIT(base.GUIObjectManager, this);
            this.tabPageRALDEVIK_COMMENTS = new global::System.Windows.Forms.TabPage();
            this.control_RALDEVIK_COMMENTS = new global::BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_COMMENTSControlTab_EDIT(base.GUIObjectManager, this);
            this.tabPageRALDEVIK_LINKED = new global::System.Windows.Forms.TabPage();
            this.control_RALDEVIK_LINKED = new global::BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_LINKEDControlTab_EDIT(base.GUIObjectManager, this);
            this.tabPageRALDEVIK_SCAN = new global::System.Windows.Forms.TabPage();
            this.control_RALDEVIK_SCAN = new global::BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_SCANControlTab_EDIT(base.GUIObjectManager, this);
            this.tabPageRALDEVIK_MLOG = new global::System.Windows.Forms.TabPage();
            this.control_RALDEVIK_MLOG = new global::BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_MLOGControlTab_EDIT(base.GUIObjectManager, this);
            this.panelBottom = new global::System.Windows.Forms.Panel();
            this.saveFileDialogMain = new global::System.Windows.Forms.SaveFileDialog();
            this.openFileDialogMain = new global::System.Windows.Forms.OpenFileDialog();
            this.toolStripSeparator3 = new global::System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDelete = new global::System.Windows.Forms.ToolStripButton();
            this.panelTop.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panelRALDEVIK.SuspendLayout();
            this.tabControlRALDEVIK.SuspendLayout();
            this.tabPageDocument.SuspendLayout();
            this.tabPageRALDEVIK_INFO.SuspendLayout();
            this.tabPageRALDEVIK_DATA.SuspendLayout();
            this.tabPageRALDEVIK_Approver.SuspendLayout();
            this.tabPageRALDEVIK_COMMENTS.SuspendLayout();
            this.tabPageRALDEVIK_LINKED.SuspendLayout();
            this.tabPageRALDEVIK_SCAN.SuspendLayout();
            this.tabPageRALDEVIK_MLOG.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.toolStrip1);
            this.panelTop.Controls.Add(this.documentStatusControlRALDEVIK);
            this.panelTop.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new global::System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new global::System.Drawing.Size(771, 42);
            this.panelTop.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new global::System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonClose,
            this.toolStripSeparator3,
            this.toolStripButtonProperty,
            this.toolStripButtonSecure,
            this.toolStripButtonDelete,
            this.toolStripSeparator1,
            this.toolStripButtonXMLExport,
            this.toolStripButtonExportExcel,
            this.toolStripButtonExportWord,
            this.toolStripSeparator2,
            this.toolStripButtonReport});
            this.toolStrip1.Location = new global::System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = global::System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new global::System.Drawing.Size(452, 39);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonClose
            // 
            this.toolStripButtonClose.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClose.Image = global::BELLERIA.Common.IconExManager.Close_Image;
            this.toolStripButtonClose.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.toolStripButtonClose.Name = "toolStripButtonClose";
            this.toolStripButtonClose.Size = new global::System.Drawing.Size(36, 36);
            this.toolStripButtonClose.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_CLOSE;
            this.toolStripButtonClose.Click += new global::System.EventHandler(this.toolStripButtonClose_Click);
            // 
            // toolStripButtonProperty
            // 
            this.toolStripButtonProperty.CheckOnClick = true;
            this.toolStripButtonProperty.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonProperty.Image = global::BELLERIA.Common.IconExManager.Settings_Image;
            this.toolStripButtonProperty.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.toolStripButtonProperty.Name = "toolStripButtonProperty";
            this.toolStripButtonProperty.Size = new global::System.Drawing.Size(36, 36);
            this.toolStripButtonProperty.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_PROPERTIES;
            this.toolStripButtonProperty.Click += new global::System.EventHandler(this.toolStripButtonProperty_Click);
            // 
            // toolStripButtonSecure
            // 
            this.toolStripButtonSecure.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSecure.Image = global::BELLERIA.Common.IconExManager.Keys_Image;
            this.toolStripButtonSecure.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.toolStripButtonSecure.Name = "toolStripButtonSecure";
            this.toolStripButtonSecure.Size = new global::System.Drawing.Size(36, 36);
            this.toolStripButtonSecure.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_RIGHTS;
            this.toolStripButtonSecure.Click += new global::System.EventHandler(this.toolStripButtonSecure_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new global::System.Drawing.Size(6, 39);
            // 
            // toolStripButtonXMLExport
            // 
            this.toolStripButtonXMLExport.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonXMLExport.Image = global::BELLERIA.Common.IconExManager.Xml_Image;
            this.toolStripButtonXMLExport.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.toolStripButtonXMLExport.Name = "toolStripButtonXMLExport";
            this.toolStripButtonXMLExport.Size = new global::System.Drawing.Size(36, 36);
            this.toolStripButtonXMLExport.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_XML;
            this.toolStripButtonXMLExport.Click += new global::System.EventHandler(this.toolStripButtonXMLExport_Click);
            // 
            // toolStripButtonExportExcel
            // 
            this.toolStripButtonExportExcel.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExportExcel.Image = global::BELLERIA.Common.IconExManager.ReportExcel_Image;
            this.toolStripButtonExportExcel.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.toolStripButtonExportExcel.Name = "toolStripButtonExportExcel";
            this.toolStripButtonExportExcel.Size = new global::System.Drawing.Size(36, 36);
            this.toolStripButtonExportExcel.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_EXCEL;
            this.toolStripButtonExportExcel.Visible = false;
            this.toolStripButtonExportExcel.Click += new global::System.EventHandler(this.toolStripButtonExportExcel_Click);
            // 
            // toolStripButtonExportWord
            // 
            this.toolStripButtonExportWord.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExportWord.Image = global::BELLERIA.Common.IconExManager.ReportWord_Image;
            this.toolStripButtonExportWord.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.toolStripButtonExportWord.Name = "toolStripButtonExportWord";
            this.toolStripButtonExportWord.Size = new global::System.Drawing.Size(36, 36);
            this.toolStripButtonExportWord.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_WORD;
            this.toolStripButtonExportWord.Visible = false;
            this.toolStripButtonExportWord.Click += new global::System.EventHandler(this.toolStripButtonExportWord_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new global::System.Drawing.Size(6, 39);
            this.toolStripSeparator2.Visible = false;
            // 
            // toolStripButtonReport
            // 
            this.toolStripButtonReport.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonReport.Image = global::BELLERIA.Common.IconExManager.Report_Image;
            this.toolStripButtonReport.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.toolStripButtonReport.Name = "toolStripButtonReport";
            this.toolStripButtonReport.Size = new global::System.Drawing.Size(36, 36);
            this.toolStripButtonReport.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
            this.toolStripButtonReport.Visible = false;
            this.toolStripButtonReport.Click += new global::System.EventHandler(this.toolStripButtonReport_Click);
            // 
            // documentStatusControlRALDEVIK
            // 
            this.documentStatusControlRALDEVIK.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.documentStatusControlRALDEVIK.Location = new global::System.Drawing.Point(452, 0);
            this.documentStatusControlRALDEVIK.Name = "documentStatusControlRALDEVIK";
            this.documentStatusControlRALDEVIK.Size = new global::System.Drawing.Size(319, 30);
            this.documentStatusControlRALDEVIK.TabIndex = 0;
            // 
            // panelRALDEVIK
            // 
            this.panelRALDEVIK.Controls.Add(this.tabControlRALDEVIK);
            this.panelRALDEVIK.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panelRALDEVIK.Location = new global::System.Drawing.Point(0, 42);
            this.panelRALDEVIK.Name = "panelRALDEVIK";
            this.panelRALDEVIK.Size = new global::System.Drawing.Size(771, 305);
            this.panelRALDEVIK.TabIndex = 2;
            // 
            // tabControlRALDEVIK
            // 
            this.tabControlRALDEVIK.Controls.Add(this.tabPageRALDEVIK_INFO);
            this.tabControlRALDEVIK.Controls.Add(this.tabPageRALDEVIK_DATA);
            this.tabControlRALDEVIK.Controls.Add(this.tabPageRALDEVIK_Approver);
            this.tabControlRALDEVIK.Controls.Add(this.tabPageRALDEVIK_COMMENTS);
            this.tabControlRALDEVIK.Controls.Add(this.tabPageRALDEVIK_LINKED);
            this.tabControlRALDEVIK.Controls.Add(this.tabPageRALDEVIK_SCAN);
            this.tabControlRALDEVIK.Controls.Add(this.tabPageRALDEVIK_MLOG);
            this.tabControlRALDEVIK.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tabControlRALDEVIK.Location = new global::System.Drawing.Point(0, 0);
            this.tabControlRALDEVIK.Name = "tabControlRALDEVIK";
            this.tabControlRALDEVIK.SelectedIndex = 0;
            this.tabControlRALDEVIK.Size = new global::System.Drawing.Size(771, 305);
            this.tabControlRALDEVIK.TabIndex = 0;
            this.tabControlRALDEVIK.Click += new global::System.EventHandler(this.tabControlRALDEVIK_Click);
            // 
            // tabPageDocument
            // 
            this.tabPageDocument.Controls.Add(this.documentControlMain);
            this.tabPageDocument.Location = new global::System.Drawing.Point(4, 22);
            this.tabPageDocument.Name = "tabPageDocument";
            this.tabPageDocument.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPageDocument.Size = new global::System.Drawing.Size(763, 291);
            this.tabPageDocument.TabIndex = 1;
            this.tabPageDocument.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.DOCUMENT_CAPTION;
            this.tabPageDocument.UseVisualStyleBackColor = true;
            // 
            // documentControlMain
            // 
            this.documentControlMain.AllowCloseButton = false;
            this.documentControlMain.AllowOpenButton = false;
            this.documentControlMain.AllowSaveButton = true;
            this.documentControlMain.AllowSaveXMLButton = false;
            this.documentControlMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.documentControlMain.Document = null;
            this.documentControlMain.Location = new global::System.Drawing.Point(3, 3);
            this.documentControlMain.MinimumSize = new global::System.Drawing.Size(535, 187);
            this.documentControlMain.Name = "documentControlMain";
            this.documentControlMain.ShowButtonsArea = true;
            this.documentControlMain.ShowStatus = false;
            this.documentControlMain.Size = new global::System.Drawing.Size(757, 285);
            this.documentControlMain.TabIndex = 0;
            this.documentControlMain.OnSave += new global::System.ComponentModel.CancelEventHandler(this.documentControlMain_OnSave);
            // 
            // tabPageRALDEVIK_INFO
            // 
            this.tabPageRALDEVIK_INFO.Controls.Add(this.control_RALDEVIK_INFO);
            this.tabPageRALDEVIK_INFO.Location = new global::System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_INFO.Name = "tabPageRALDEVIK_INFO";
            this.tabPageRALDEVIK_INFO.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_INFO.Size = new global::System.Drawing.Size(763, 284);
            this.tabPageRALDEVIK_INFO.TabIndex = 0;
            this.tabPageRALDEVIK_INFO.Text = "Медико-экономический отчёт";
            this.tabPageRALDEVIK_INFO.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_INFO.Enter += new global::System.EventHandler(this.tabPageRALDEVIK_INFO_Enter);
            // 
            // control_RALDEVIK_INFO
            // 
            this.control_RALDEVIK_INFO.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.control_RALDEVIK_INFO.Location = new global::System.Drawing.Point(3, 3);
            this.control_RALDEVIK_INFO.Name = "control_RALDEVIK_INFO";
            this.control_RALDEVIK_INFO.Size = new global::System.Drawing.Size(757, 278);
            this.control_RALDEVIK_INFO.TabIndex = 0;
            // 
            // tabPageRALDEVIK_DATA
            // 
            this.tabPageRALDEVIK_DATA.Controls.Add(this.control_RALDEVIK_DATA);
            this.tabPageRALDEVIK_DATA.Location = new global::System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_DATA.Name = "tabPageRALDEVIK_DATA";
            this.tabPageRALDEVIK_DATA.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_DATA.Size = new global::System.Drawing.Size(763, 284);
            this.tabPageRALDEVIK_DATA.TabIndex = 0;
            this.tabPageRALDEVIK_DATA.Text = "Отчёт";
            this.tabPageRALDEVIK_DATA.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_DATA.Enter += new global::System.EventHandler(this.tabPageRALDEVIK_DATA_Enter);
            // 
            // control_RALDEVIK_DATA
            // 
            this.control_RALDEVIK_DATA.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.control_RALDEVIK_DATA.Location = new global::System.Drawing.Point(3, 3);
            this.control_RALDEVIK_DATA.Name = "control_RALDEVIK_DATA";
            this.control_RALDEVIK_DATA.Size = new global::System.Drawing.Size(757, 278);
            this.control_RALDEVIK_DATA.TabIndex = 0;
            // 
            // tabPageRALDEVIK_Approver
            // 
            this.tabPageRALDEVIK_Approver.Controls.Add(this.control_RALDEVIK_Approver);
            this.tabPageRALDEVIK_Approver.Location = new global::System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_Approver.Name = "tabPageRALDEVIK_Approver";
            this.tabPageRALDEVIK_Approver.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_Approver.Size = new global::System.Drawing.Size(763, 284);
            this.tabPageRALDEVIK_Approver.TabIndex = 0;
            this.tabPageRALDEVIK_Approver.Text = "Список утверждающих лиц";
            this.tabPageRALDEVIK_Approver.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_Approver.Enter += new global::System.EventHandler(this.tabPageRALDEVIK_Approver_Enter);
            // 
            // control_RALDEVIK_Approver
            // 
            this.control_RALDEVIK_Approver.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.control_RALDEVIK_Approver.Location = new global::System.Drawing.Point(3, 3);
            this.control_RALDEVIK_Approver.Name = "control_RALDEVIK_Approver";
            this.control_RALDEVIK_Approver.Size = new global::System.Drawing.Size(757, 278);
            this.control_RALDEVIK_Approver.TabIndex = 0;
            // 
            // tabPageRALDEVIK_COMMENTS
            // 
            this.tabPageRALDEVIK_COMMENTS.Controls.Add(this.control_RALDEVIK_COMMENTS);
            this.tabPageRALDEVIK_COMMENTS.Location = new global::System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_COMMENTS.Name = "tabPageRALDEVIK_COMMENTS";
            this.tabPageRALDEVIK_COMMENTS.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_COMMENTS.Size = new global::System.Drawing.Size(763, 284);
            this.tabPageRALDEVIK_COMMENTS.TabIndex = 0;
            this.tabPageRALDEVIK_COMMENTS.Text = "Комментарии/Переписка";
            this.tabPageRALDEVIK_COMMENTS.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_COMMENTS.Enter += new global::System.EventHandler(this.tabPageRALDEVIK_COMMENTS_Enter);
            // 
            // control_RALDEVIK_COMMENTS
            // 
            this.control_RALDEVIK_COMMENTS.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.control_RALDEVIK_COMMENTS.Location = new global::System.Drawing.Point(3, 3);
            this.control_RALDEVIK_COMMENTS.Name = "control_RALDEVIK_COMMENTS";
            this.control_RALDEVIK_COMMENTS.Size = new global::System.Drawing.Size(757, 278);
            this.control_RALDEVIK_COMMENTS.TabIndex = 0;
            // 
            // tabPageRALDEVIK_LINKED
            // 
            this.tabPageRALDEVIK_LINKED.Controls.Add(this.control_RALDEVIK_LINKED);
            this.tabPageRALDEVIK_LINKED.Location = new global::System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_LINKED.Name = "tabPageRALDEVIK_LINKED";
            this.tabPageRALDEVIK_LINKED.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_LINKED.Size = new global::System.Drawing.Size(763, 284);
            this.tabPageRALDEVIK_LINKED.TabIndex = 0;
            this.tabPageRALDEVIK_LINKED.Text = "Связанные отчёты";
            this.tabPageRALDEVIK_LINKED.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_LINKED.Enter += new global::System.EventHandler(this.tabPageRALDEVIK_LINKED_Enter);
            // 
            // control_RALDEVIK_LINKED
            // 
            this.control_RALDEVIK_LINKED.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.control_RALDEVIK_LINKED.Location = new global::System.Drawing.Point(3, 3);
            this.control_RALDEVIK_LINKED.Name = "control_RALDEVIK_LINKED";
            this.control_RALDEVIK_LINKED.Size = new global::System.Drawing.Size(757, 278);
            this.control_RALDEVIK_LINKED.TabIndex = 0;
            // 
            // tabPageRALDEVIK_SCAN
            // 
            this.tabPageRALDEVIK_SCAN.Controls.Add(this.control_RALDEVIK_SCAN);
            this.tabPageRALDEVIK_SCAN.Location = new global::System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_SCAN.Name = "tabPageRALDEVIK_SCAN";
            this.tabPageRALDEVIK_SCAN.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_SCAN.Size = new global::System.Drawing.Size(763, 284);
            this.tabPageRALDEVIK_SCAN.TabIndex = 0;
            this.tabPageRALDEVIK_SCAN.Text = "Сканы документов";
            this.tabPageRALDEVIK_SCAN.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_SCAN.Enter += new global::System.EventHandler(this.tabPageRALDEVIK_SCAN_Enter);
            // 
            // control_RALDEVIK_SCAN
            // 
            this.control_RALDEVIK_SCAN.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.control_RALDEVIK_SCAN.Location = new global::System.Drawing.Point(3, 3);
            this.control_RALDEVIK_SCAN.Name = "control_RALDEVIK_SCAN";
            this.control_RALDEVIK_SCAN.Size = new global::System.Drawing.Size(757, 278);
            this.control_RALDEVIK_SCAN.TabIndex = 0;
            // 
            // tabPageRALDEVIK_MLOG
            // 
            this.tabPageRALDEVIK_MLOG.Controls.Add(this.control_RALDEVIK_MLOG);
            this.tabPageRALDEVIK_MLOG.Location = new global::System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_MLOG.Name = "tabPageRALDEVIK_MLOG";
            this.tabPageRALDEVIK_MLOG.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_MLOG.Size = new global::System.Drawing.Size(763, 284);
            this.tabPageRALDEVIK_MLOG.TabIndex = 0;
            this.tabPageRALDEVIK_MLOG.Text = "Обработка";
            this.tabPageRALDEVIK_MLOG.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_MLOG.Enter += new global::System.EventHandler(this.tabPageRALDEVIK_MLOG_Enter);
            // 
            // control_RALDEVIK_MLOG
            // 
            this.control_RALDEVIK_MLOG.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.control_RALDEVIK_MLOG.Location = new global::System.Drawing.Point(3, 3);
            this.control_RALDEVIK_MLOG.Name = "control_RALDEVIK_MLOG";
            this.control_RALDEVIK_MLOG.Size = new global::System.Drawing.Size(757, 278);
            this.control_RALDEVIK_MLOG.TabIndex = 0;
            // 
            // panelBottom
            // 
            this.panelBottom.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new global::System.Drawing.Point(0, 347);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new global::System.Drawing.Size(771, 36);
            this.panelBottom.TabIndex = 1;
            this.panelBottom.Visible = false;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new global::System.Drawing.Size(6, 39);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDelete.Image = global::BELLERIA.Common.IconExManager.Delete_Image;
            this.toolStripButtonDelete.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new global::System.Drawing.Size(36, 36);
            this.toolStripButtonDelete.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_DELETE;
            this.toolStripButtonDelete.Click += new global::System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // RALDEVIKObjectControlTab_EDIT
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelRALDEVIK);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.Name = "RALDEVIKObjectControlTab_EDIT";
            this.Size = new global::System.Drawing.Size(771, 383);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelRALDEVIK.ResumeLayout(false);
            this.tabControlRALDEVIK.ResumeLayout(false);
            this.tabPageDocument.ResumeLayout(false);
            this.tabPageRALDEVIK_INFO.ResumeLayout(false);
            this.tabPageRALDEVIK_DATA.ResumeLayout(false);
            this.tabPageRALDEVIK_Approver.ResumeLayout(false);
            this.tabPageRALDEVIK_COMMENTS.ResumeLayout(false);
            this.tabPageRALDEVIK_LINKED.ResumeLayout(false);
            this.tabPageRALDEVIK_SCAN.ResumeLayout(false);
            this.tabPageRALDEVIK_MLOG.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private global::System.Windows.Forms.Panel panelTop;
        private global::BELLERIA.GUI.Win.DocumentStatusControl documentStatusControlRALDEVIK;
        private global::System.Windows.Forms.Panel panelRALDEVIK;
        private global::System.Windows.Forms.Panel panelBottom;
        private global::System.Windows.Forms.TabControl tabControlRALDEVIK;
        private global::System.Windows.Forms.TabPage tabPageRALDEVIK_INFO;
        private RALDEVIK_INFOControlTab_EDIT control_RALDEVIK_INFO;
        private global::System.Windows.Forms.TabPage tabPageRALDEVIK_DATA;
        private global::BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_DATAControlTab_EDIT control_RALDEVIK_DATA;
        private global::System.Windows.Forms.TabPage tabPageRALDEVIK_Approver;
        private global::BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_ApproverControlTab_EDIT control_RALDEVIK_Approver;
        private global::System.Windows.Forms.TabPage tabPageRALDEVIK_COMMENTS;
        private global::BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_COMMENTSControlTab_EDIT control_RALDEVIK_COMMENTS;
        private global::System.Windows.Forms.TabPage tabPageRALDEVIK_LINKED;
        private global::BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_LINKEDControlTab_EDIT control_RALDEVIK_LINKED;
        private global::System.Windows.Forms.TabPage tabPageRALDEVIK_SCAN;
        private global::BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_SCANControlTab_EDIT control_RALDEVIK_SCAN;
        private global::System.Windows.Forms.TabPage tabPageRALDEVIK_MLOG;
        private global::BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_MLOGControlTab_EDIT control_RALDEVIK_MLOG;
        private global::System.Windows.Forms.ToolStrip toolStrip1;
        private global::System.Windows.Forms.ToolStripButton toolStripButtonClose;
        private global::System.Windows.Forms.ToolStripButton toolStripButtonProperty;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private global::System.Windows.Forms.ToolStripButton toolStripButtonXMLExport;
        private global::System.Windows.Forms.ToolStripButton toolStripButtonExportExcel;
        private global::System.Windows.Forms.ToolStripButton toolStripButtonExportWord;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private global::System.Windows.Forms.ToolStripButton toolStripButtonReport;
        private global::System.Windows.Forms.TabPage tabPageDocument;
        private global::BELLERIA.GUI.Win.DocumentControl documentControlMain;
        private global::System.Windows.Forms.SaveFileDialog saveFileDialogMain;
        private global::System.Windows.Forms.OpenFileDialog openFileDialogMain;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private global::System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private global::System.Windows.Forms.ToolStripButton toolStripButtonSecure;
    }
}

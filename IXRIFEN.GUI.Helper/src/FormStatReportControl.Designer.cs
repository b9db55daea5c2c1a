namespace IXRIFEN.GUI.Helper {
    partial class FormStatReportControl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStatReportControl));
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.logTextIMEIInformerCC = new IXRIFEN.GUI.Helper.Common.LogTextIMEIInformer();
            this.buttonCCDo = new System.Windows.Forms.Button();
            this.fileSelectCCUnload = new BELLERIA.GUI.Win.FileSelect();
            this.label19 = new System.Windows.Forms.Label();
            this.buttonCCSetDelete = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.guiRowChooseCCSet = new IXRIFEN.GUI.Helper.Common.GUIRowChoose();
            this.comboBoxInternal = new System.Windows.Forms.ComboBox();
            this.comboBoxPeriod = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.buttonCCPeriodTO = new System.Windows.Forms.Button();
            this.buttonCCPeriodFrom = new System.Windows.Forms.Button();
            this.textBoxCCPeriodTo = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxCCPeriodFrom = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.labelInfo = new System.Windows.Forms.Label();
            this.checkBoxFormulaDeleteExists = new System.Windows.Forms.CheckBox();
            this.buttonLoadFormula = new System.Windows.Forms.Button();
            this.fileSelectFormulaLoad = new BELLERIA.GUI.Win.FileSelect();
            this.buttonSaveFormula = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.fileSelectFormulaSave = new BELLERIA.GUI.Win.FileSelect();
            this.label12 = new System.Windows.Forms.Label();
            this.logTextIMEIInformerFormula = new IXRIFEN.GUI.Helper.Common.LogTextIMEIInformer();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.logTextIMEIInformer4 = new IXRIFEN.GUI.Helper.Common.LogTextIMEIInformer();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            this.radioButtonPeriod = new System.Windows.Forms.RadioButton();
            this.buttonPeriod2Del = new System.Windows.Forms.Button();
            this.textBoxPeriod2Del = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.checkBoxDoNextReport = new System.Windows.Forms.CheckBox();
            this.buttonCopyReport = new System.Windows.Forms.Button();
            this.textBoxNewControle = new System.Windows.Forms.TextBox();
            this.textBoxNameNew = new System.Windows.Forms.TextBox();
            this.textBoxNameCurrent = new System.Windows.Forms.TextBox();
            this.textBoxControleCurrent = new System.Windows.Forms.TextBox();
            this.textBoxNewOT = new System.Windows.Forms.TextBox();
            this.textBoxOTCurrent = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.logTextIMEIInformer3 = new IXRIFEN.GUI.Helper.Common.LogTextIMEIInformer();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.buttonCleanToPeriod = new System.Windows.Forms.Button();
            this.buttonClearDRAROLIOSet = new System.Windows.Forms.Button();
            this.buttonUnloadReports = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonGetPeriodTo = new System.Windows.Forms.Button();
            this.buttonGetPeriod = new System.Windows.Forms.Button();
            this.textBoxPeriodTo = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxPeriod = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pathSelectUnloadReports = new BELLERIA.GUI.Win.PathSelect();
            this.guiRowChooseDRAROLIOSet = new IXRIFEN.GUI.Helper.Common.GUIRowChoose();
            this.logTextIMEIInformer2 = new IXRIFEN.GUI.Helper.Common.LogTextIMEIInformer();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.logTextIMEIInformer1 = new IXRIFEN.GUI.Helper.Common.LogTextIMEIInformer();
            this.buttonControles = new System.Windows.Forms.Button();
            this.fileSelectControles = new BELLERIA.GUI.Win.FileSelect();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonUnloadMethodics = new System.Windows.Forms.Button();
            this.fileSelectMethodics = new BELLERIA.GUI.Win.FileSelect();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage6.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.logTextIMEIInformerCC);
            this.tabPage6.Controls.Add(this.buttonCCDo);
            this.tabPage6.Controls.Add(this.fileSelectCCUnload);
            this.tabPage6.Controls.Add(this.label19);
            this.tabPage6.Controls.Add(this.buttonCCSetDelete);
            this.tabPage6.Controls.Add(this.label18);
            this.tabPage6.Controls.Add(this.guiRowChooseCCSet);
            this.tabPage6.Controls.Add(this.comboBoxInternal);
            this.tabPage6.Controls.Add(this.comboBoxPeriod);
            this.tabPage6.Controls.Add(this.label16);
            this.tabPage6.Controls.Add(this.label17);
            this.tabPage6.Controls.Add(this.buttonCCPeriodTO);
            this.tabPage6.Controls.Add(this.buttonCCPeriodFrom);
            this.tabPage6.Controls.Add(this.textBoxCCPeriodTo);
            this.tabPage6.Controls.Add(this.label15);
            this.tabPage6.Controls.Add(this.textBoxCCPeriodFrom);
            this.tabPage6.Controls.Add(this.label14);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(976, 420);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Проверка контролей";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // logTextIMEIInformerCC
            // 
            this.logTextIMEIInformerCC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logTextIMEIInformerCC.IsLimitOutput = false;
            this.logTextIMEIInformerCC.LimitOutput = ((long)(64000));
            this.logTextIMEIInformerCC.Location = new System.Drawing.Point(8, 166);
            this.logTextIMEIInformerCC.Name = "logTextIMEIInformerCC";
            this.logTextIMEIInformerCC.Size = new System.Drawing.Size(962, 248);
            this.logTextIMEIInformerCC.TabIndex = 34;
            // 
            // buttonCCDo
            // 
            this.buttonCCDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCCDo.Location = new System.Drawing.Point(894, 139);
            this.buttonCCDo.Name = "buttonCCDo";
            this.buttonCCDo.Size = new System.Drawing.Size(75, 21);
            this.buttonCCDo.TabIndex = 33;
            this.buttonCCDo.Text = "Выгрузить";
            this.buttonCCDo.UseVisualStyleBackColor = true;
            this.buttonCCDo.Click += new System.EventHandler(this.buttonCCDo_Click);
            // 
            // fileSelectCCUnload
            // 
            this.fileSelectCCUnload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileSelectCCUnload.Extention = "\"Excel Files|*.xls;*.xlsx;*.xlsm\"";
            this.fileSelectCCUnload.FilePath = "";
            this.fileSelectCCUnload.Location = new System.Drawing.Point(148, 139);
            this.fileSelectCCUnload.MinimumSize = new System.Drawing.Size(210, 20);
            this.fileSelectCCUnload.Multiselect = false;
            this.fileSelectCCUnload.Name = "fileSelectCCUnload";
            this.fileSelectCCUnload.SaveDialog = true;
            this.fileSelectCCUnload.Size = new System.Drawing.Size(740, 21);
            this.fileSelectCCUnload.TabIndex = 32;
            this.fileSelectCCUnload.Title = "";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(9, 147);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(89, 13);
            this.label19.TabIndex = 31;
            this.label19.Text = "Файл фыгпузки";
            // 
            // buttonCCSetDelete
            // 
            this.buttonCCSetDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCCSetDelete.Location = new System.Drawing.Point(944, 58);
            this.buttonCCSetDelete.Name = "buttonCCSetDelete";
            this.buttonCCSetDelete.Size = new System.Drawing.Size(25, 20);
            this.buttonCCSetDelete.TabIndex = 30;
            this.buttonCCSetDelete.Text = "X";
            this.buttonCCSetDelete.UseVisualStyleBackColor = true;
            this.buttonCCSetDelete.Click += new System.EventHandler(this.buttonCCSetDelete_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(9, 62);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(52, 13);
            this.label18.TabIndex = 29;
            this.label18.Text = "Выборка";
            // 
            // guiRowChooseCCSet
            // 
            this.guiRowChooseCCSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.guiRowChooseCCSet.Location = new System.Drawing.Point(148, 58);
            this.guiRowChooseCCSet.Name = "guiRowChooseCCSet";
            this.guiRowChooseCCSet.Size = new System.Drawing.Size(795, 21);
            this.guiRowChooseCCSet.TabIndex = 28;
            // 
            // comboBoxInternal
            // 
            this.comboBoxInternal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInternal.FormattingEnabled = true;
            this.comboBoxInternal.Items.AddRange(new object[] {
            "Не важно",
            "Да",
            "Нет"});
            this.comboBoxInternal.Location = new System.Drawing.Point(148, 112);
            this.comboBoxInternal.Name = "comboBoxInternal";
            this.comboBoxInternal.Size = new System.Drawing.Size(241, 21);
            this.comboBoxInternal.TabIndex = 26;
            // 
            // comboBoxPeriod
            // 
            this.comboBoxPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPeriod.FormattingEnabled = true;
            this.comboBoxPeriod.Items.AddRange(new object[] {
            "Не важно",
            "Да",
            "Нет"});
            this.comboBoxPeriod.Location = new System.Drawing.Point(148, 85);
            this.comboBoxPeriod.Name = "comboBoxPeriod";
            this.comboBoxPeriod.Size = new System.Drawing.Size(241, 21);
            this.comboBoxPeriod.TabIndex = 27;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(9, 115);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(102, 13);
            this.label16.TabIndex = 24;
            this.label16.Text = "Внутриформенные";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(9, 88);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(86, 13);
            this.label17.TabIndex = 25;
            this.label17.Text = "Межпериодные";
            // 
            // buttonCCPeriodTO
            // 
            this.buttonCCPeriodTO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCCPeriodTO.Location = new System.Drawing.Point(944, 32);
            this.buttonCCPeriodTO.Name = "buttonCCPeriodTO";
            this.buttonCCPeriodTO.Size = new System.Drawing.Size(25, 20);
            this.buttonCCPeriodTO.TabIndex = 19;
            this.buttonCCPeriodTO.Text = "...";
            this.buttonCCPeriodTO.UseVisualStyleBackColor = true;
            this.buttonCCPeriodTO.Click += new System.EventHandler(this.buttonCCPeriodTO_Click);
            // 
            // buttonCCPeriodFrom
            // 
            this.buttonCCPeriodFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCCPeriodFrom.Location = new System.Drawing.Point(944, 6);
            this.buttonCCPeriodFrom.Name = "buttonCCPeriodFrom";
            this.buttonCCPeriodFrom.Size = new System.Drawing.Size(25, 20);
            this.buttonCCPeriodFrom.TabIndex = 19;
            this.buttonCCPeriodFrom.Text = "...";
            this.buttonCCPeriodFrom.UseVisualStyleBackColor = true;
            this.buttonCCPeriodFrom.Click += new System.EventHandler(this.buttonCCPeriodFrom_Click);
            // 
            // textBoxCCPeriodTo
            // 
            this.textBoxCCPeriodTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCCPeriodTo.Enabled = false;
            this.textBoxCCPeriodTo.Location = new System.Drawing.Point(148, 32);
            this.textBoxCCPeriodTo.Name = "textBoxCCPeriodTo";
            this.textBoxCCPeriodTo.Size = new System.Drawing.Size(795, 20);
            this.textBoxCCPeriodTo.TabIndex = 18;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 35);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(63, 13);
            this.label15.TabIndex = 17;
            this.label15.Text = "Период по:";
            // 
            // textBoxCCPeriodFrom
            // 
            this.textBoxCCPeriodFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCCPeriodFrom.Enabled = false;
            this.textBoxCCPeriodFrom.Location = new System.Drawing.Point(148, 6);
            this.textBoxCCPeriodFrom.Name = "textBoxCCPeriodFrom";
            this.textBoxCCPeriodFrom.Size = new System.Drawing.Size(795, 20);
            this.textBoxCCPeriodFrom.TabIndex = 18;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(9, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(57, 13);
            this.label14.TabIndex = 17;
            this.label14.Text = "Период с:";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.labelInfo);
            this.tabPage5.Controls.Add(this.checkBoxFormulaDeleteExists);
            this.tabPage5.Controls.Add(this.buttonLoadFormula);
            this.tabPage5.Controls.Add(this.fileSelectFormulaLoad);
            this.tabPage5.Controls.Add(this.buttonSaveFormula);
            this.tabPage5.Controls.Add(this.label13);
            this.tabPage5.Controls.Add(this.fileSelectFormulaSave);
            this.tabPage5.Controls.Add(this.label12);
            this.tabPage5.Controls.Add(this.logTextIMEIInformerFormula);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(976, 420);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Выгрузка/Загрузка формул";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new System.Drawing.Point(125, 87);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(0, 13);
            this.labelInfo.TabIndex = 12;
            // 
            // checkBoxFormulaDeleteExists
            // 
            this.checkBoxFormulaDeleteExists.AutoSize = true;
            this.checkBoxFormulaDeleteExists.Location = new System.Drawing.Point(128, 63);
            this.checkBoxFormulaDeleteExists.Name = "checkBoxFormulaDeleteExists";
            this.checkBoxFormulaDeleteExists.Size = new System.Drawing.Size(149, 17);
            this.checkBoxFormulaDeleteExists.TabIndex = 11;
            this.checkBoxFormulaDeleteExists.Text = "Удалить существующие";
            this.checkBoxFormulaDeleteExists.UseVisualStyleBackColor = true;
            // 
            // buttonLoadFormula
            // 
            this.buttonLoadFormula.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLoadFormula.Location = new System.Drawing.Point(894, 35);
            this.buttonLoadFormula.Name = "buttonLoadFormula";
            this.buttonLoadFormula.Size = new System.Drawing.Size(75, 21);
            this.buttonLoadFormula.TabIndex = 9;
            this.buttonLoadFormula.Text = "Загрузить";
            this.buttonLoadFormula.UseVisualStyleBackColor = true;
            this.buttonLoadFormula.Click += new System.EventHandler(this.buttonLoadFormula_Click);
            // 
            // fileSelectFormulaLoad
            // 
            this.fileSelectFormulaLoad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileSelectFormulaLoad.Extention = "\"Excel Files|*.xls;*.xlsx;*.xlsm\"";
            this.fileSelectFormulaLoad.FilePath = "";
            this.fileSelectFormulaLoad.Location = new System.Drawing.Point(128, 35);
            this.fileSelectFormulaLoad.MinimumSize = new System.Drawing.Size(210, 20);
            this.fileSelectFormulaLoad.Multiselect = false;
            this.fileSelectFormulaLoad.Name = "fileSelectFormulaLoad";
            this.fileSelectFormulaLoad.SaveDialog = false;
            this.fileSelectFormulaLoad.Size = new System.Drawing.Size(760, 21);
            this.fileSelectFormulaLoad.TabIndex = 8;
            this.fileSelectFormulaLoad.Title = "";
            // 
            // buttonSaveFormula
            // 
            this.buttonSaveFormula.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveFormula.Location = new System.Drawing.Point(894, 8);
            this.buttonSaveFormula.Name = "buttonSaveFormula";
            this.buttonSaveFormula.Size = new System.Drawing.Size(75, 21);
            this.buttonSaveFormula.TabIndex = 9;
            this.buttonSaveFormula.Text = "Выгрузить";
            this.buttonSaveFormula.UseVisualStyleBackColor = true;
            this.buttonSaveFormula.Click += new System.EventHandler(this.buttonSaveFormula_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 39);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(96, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "Загрузка формул";
            // 
            // fileSelectFormulaSave
            // 
            this.fileSelectFormulaSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileSelectFormulaSave.Extention = "\"Excel Files|*.xls;*.xlsx;*.xlsm\"";
            this.fileSelectFormulaSave.FilePath = "";
            this.fileSelectFormulaSave.Location = new System.Drawing.Point(128, 7);
            this.fileSelectFormulaSave.MinimumSize = new System.Drawing.Size(210, 20);
            this.fileSelectFormulaSave.Multiselect = false;
            this.fileSelectFormulaSave.Name = "fileSelectFormulaSave";
            this.fileSelectFormulaSave.SaveDialog = true;
            this.fileSelectFormulaSave.Size = new System.Drawing.Size(760, 21);
            this.fileSelectFormulaSave.TabIndex = 8;
            this.fileSelectFormulaSave.Title = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 12);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(98, 13);
            this.label12.TabIndex = 7;
            this.label12.Text = "Выгрузка формул";
            // 
            // logTextIMEIInformerFormula
            // 
            this.logTextIMEIInformerFormula.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logTextIMEIInformerFormula.IsLimitOutput = false;
            this.logTextIMEIInformerFormula.LimitOutput = ((long)(64000));
            this.logTextIMEIInformerFormula.Location = new System.Drawing.Point(7, 114);
            this.logTextIMEIInformerFormula.Name = "logTextIMEIInformerFormula";
            this.logTextIMEIInformerFormula.Size = new System.Drawing.Size(962, 299);
            this.logTextIMEIInformerFormula.TabIndex = 10;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.logTextIMEIInformer4);
            this.tabPage4.Controls.Add(this.buttonDelete);
            this.tabPage4.Controls.Add(this.radioButtonAll);
            this.tabPage4.Controls.Add(this.radioButtonPeriod);
            this.tabPage4.Controls.Add(this.buttonPeriod2Del);
            this.tabPage4.Controls.Add(this.textBoxPeriod2Del);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(976, 420);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Удаление экземпляров";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // logTextIMEIInformer4
            // 
            this.logTextIMEIInformer4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logTextIMEIInformer4.IsLimitOutput = false;
            this.logTextIMEIInformer4.LimitOutput = ((long)(64000));
            this.logTextIMEIInformer4.Location = new System.Drawing.Point(8, 64);
            this.logTextIMEIInformer4.Name = "logTextIMEIInformer4";
            this.logTextIMEIInformer4.Size = new System.Drawing.Size(962, 350);
            this.logTextIMEIInformer4.TabIndex = 23;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Location = new System.Drawing.Point(863, 32);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(107, 21);
            this.buttonDelete.TabIndex = 22;
            this.buttonDelete.Text = "Удалить";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // radioButtonAll
            // 
            this.radioButtonAll.AutoSize = true;
            this.radioButtonAll.Location = new System.Drawing.Point(8, 32);
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.Size = new System.Drawing.Size(47, 17);
            this.radioButtonAll.TabIndex = 20;
            this.radioButtonAll.Text = "Все:";
            this.radioButtonAll.UseVisualStyleBackColor = true;
            // 
            // radioButtonPeriod
            // 
            this.radioButtonPeriod.AutoSize = true;
            this.radioButtonPeriod.Checked = true;
            this.radioButtonPeriod.Location = new System.Drawing.Point(8, 9);
            this.radioButtonPeriod.Name = "radioButtonPeriod";
            this.radioButtonPeriod.Size = new System.Drawing.Size(80, 17);
            this.radioButtonPeriod.TabIndex = 20;
            this.radioButtonPeriod.TabStop = true;
            this.radioButtonPeriod.Text = "За период:";
            this.radioButtonPeriod.UseVisualStyleBackColor = true;
            // 
            // buttonPeriod2Del
            // 
            this.buttonPeriod2Del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPeriod2Del.Location = new System.Drawing.Point(945, 6);
            this.buttonPeriod2Del.Name = "buttonPeriod2Del";
            this.buttonPeriod2Del.Size = new System.Drawing.Size(25, 20);
            this.buttonPeriod2Del.TabIndex = 19;
            this.buttonPeriod2Del.Text = "...";
            this.buttonPeriod2Del.UseVisualStyleBackColor = true;
            this.buttonPeriod2Del.Click += new System.EventHandler(this.buttonPeriod2Del_Click);
            // 
            // textBoxPeriod2Del
            // 
            this.textBoxPeriod2Del.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPeriod2Del.Enabled = false;
            this.textBoxPeriod2Del.Location = new System.Drawing.Point(149, 6);
            this.textBoxPeriod2Del.Name = "textBoxPeriod2Del";
            this.textBoxPeriod2Del.Size = new System.Drawing.Size(795, 20);
            this.textBoxPeriod2Del.TabIndex = 18;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.checkBoxDoNextReport);
            this.tabPage2.Controls.Add(this.buttonCopyReport);
            this.tabPage2.Controls.Add(this.textBoxNewControle);
            this.tabPage2.Controls.Add(this.textBoxNameNew);
            this.tabPage2.Controls.Add(this.textBoxNameCurrent);
            this.tabPage2.Controls.Add(this.textBoxControleCurrent);
            this.tabPage2.Controls.Add(this.textBoxNewOT);
            this.tabPage2.Controls.Add(this.textBoxOTCurrent);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.logTextIMEIInformer3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(976, 420);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Копирование отчёта";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // checkBoxDoNextReport
            // 
            this.checkBoxDoNextReport.AutoSize = true;
            this.checkBoxDoNextReport.Location = new System.Drawing.Point(139, 117);
            this.checkBoxDoNextReport.Name = "checkBoxDoNextReport";
            this.checkBoxDoNextReport.Size = new System.Drawing.Size(240, 17);
            this.checkBoxDoNextReport.TabIndex = 22;
            this.checkBoxDoNextReport.Text = "Создать Следующую Версию этого отчёта";
            this.checkBoxDoNextReport.UseVisualStyleBackColor = true;
            // 
            // buttonCopyReport
            // 
            this.buttonCopyReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCopyReport.Location = new System.Drawing.Point(863, 117);
            this.buttonCopyReport.Name = "buttonCopyReport";
            this.buttonCopyReport.Size = new System.Drawing.Size(107, 21);
            this.buttonCopyReport.TabIndex = 21;
            this.buttonCopyReport.Text = "Копировать";
            this.buttonCopyReport.UseVisualStyleBackColor = true;
            this.buttonCopyReport.Click += new System.EventHandler(this.buttonCopyReport_Click);
            // 
            // textBoxNewControle
            // 
            this.textBoxNewControle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNewControle.Location = new System.Drawing.Point(361, 39);
            this.textBoxNewControle.Name = "textBoxNewControle";
            this.textBoxNewControle.Size = new System.Drawing.Size(609, 20);
            this.textBoxNewControle.TabIndex = 4;
            // 
            // textBoxNameNew
            // 
            this.textBoxNameNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNameNew.Location = new System.Drawing.Point(139, 91);
            this.textBoxNameNew.Name = "textBoxNameNew";
            this.textBoxNameNew.Size = new System.Drawing.Size(831, 20);
            this.textBoxNameNew.TabIndex = 5;
            // 
            // textBoxNameCurrent
            // 
            this.textBoxNameCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNameCurrent.Enabled = false;
            this.textBoxNameCurrent.Location = new System.Drawing.Point(139, 65);
            this.textBoxNameCurrent.Name = "textBoxNameCurrent";
            this.textBoxNameCurrent.Size = new System.Drawing.Size(831, 20);
            this.textBoxNameCurrent.TabIndex = 5;
            // 
            // textBoxControleCurrent
            // 
            this.textBoxControleCurrent.Enabled = false;
            this.textBoxControleCurrent.Location = new System.Drawing.Point(139, 39);
            this.textBoxControleCurrent.Name = "textBoxControleCurrent";
            this.textBoxControleCurrent.Size = new System.Drawing.Size(160, 20);
            this.textBoxControleCurrent.TabIndex = 5;
            // 
            // textBoxNewOT
            // 
            this.textBoxNewOT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNewOT.Location = new System.Drawing.Point(361, 13);
            this.textBoxNewOT.Name = "textBoxNewOT";
            this.textBoxNewOT.Size = new System.Drawing.Size(609, 20);
            this.textBoxNewOT.TabIndex = 1;
            // 
            // textBoxOTCurrent
            // 
            this.textBoxOTCurrent.Enabled = false;
            this.textBoxOTCurrent.Location = new System.Drawing.Point(139, 13);
            this.textBoxOTCurrent.Name = "textBoxOTCurrent";
            this.textBoxOTCurrent.Size = new System.Drawing.Size(160, 20);
            this.textBoxOTCurrent.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(22, 94);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(118, 13);
            this.label11.TabIndex = 3;
            this.label11.Text = "Новое Наименование";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(314, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Новый";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(22, 68);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(83, 13);
            this.label10.TabIndex = 3;
            this.label10.Text = "Наименование";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(83, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Код Контролей";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(314, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Новый";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Код объекта в БД";
            // 
            // logTextIMEIInformer3
            // 
            this.logTextIMEIInformer3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logTextIMEIInformer3.IsLimitOutput = false;
            this.logTextIMEIInformer3.LimitOutput = ((long)(64000));
            this.logTextIMEIInformer3.Location = new System.Drawing.Point(6, 144);
            this.logTextIMEIInformer3.Name = "logTextIMEIInformer3";
            this.logTextIMEIInformer3.Size = new System.Drawing.Size(962, 270);
            this.logTextIMEIInformer3.TabIndex = 18;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.buttonCleanToPeriod);
            this.tabPage3.Controls.Add(this.buttonClearDRAROLIOSet);
            this.tabPage3.Controls.Add(this.buttonUnloadReports);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.buttonGetPeriodTo);
            this.tabPage3.Controls.Add(this.buttonGetPeriod);
            this.tabPage3.Controls.Add(this.textBoxPeriodTo);
            this.tabPage3.Controls.Add(this.label20);
            this.tabPage3.Controls.Add(this.textBoxPeriod);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.pathSelectUnloadReports);
            this.tabPage3.Controls.Add(this.guiRowChooseDRAROLIOSet);
            this.tabPage3.Controls.Add(this.logTextIMEIInformer2);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(976, 420);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Пакетная выгрузка отчётов";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // buttonCleanToPeriod
            // 
            this.buttonCleanToPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCleanToPeriod.Location = new System.Drawing.Point(944, 64);
            this.buttonCleanToPeriod.Name = "buttonCleanToPeriod";
            this.buttonCleanToPeriod.Size = new System.Drawing.Size(25, 20);
            this.buttonCleanToPeriod.TabIndex = 21;
            this.buttonCleanToPeriod.Text = "X";
            this.buttonCleanToPeriod.UseVisualStyleBackColor = true;
            this.buttonCleanToPeriod.Click += new System.EventHandler(this.buttonCleanToPeriod_Click);
            // 
            // buttonClearDRAROLIOSet
            // 
            this.buttonClearDRAROLIOSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClearDRAROLIOSet.Location = new System.Drawing.Point(943, 91);
            this.buttonClearDRAROLIOSet.Name = "buttonClearDRAROLIOSet";
            this.buttonClearDRAROLIOSet.Size = new System.Drawing.Size(25, 20);
            this.buttonClearDRAROLIOSet.TabIndex = 21;
            this.buttonClearDRAROLIOSet.Text = "X";
            this.buttonClearDRAROLIOSet.UseVisualStyleBackColor = true;
            this.buttonClearDRAROLIOSet.Click += new System.EventHandler(this.buttonClearDRAROLIOSet_Click);
            // 
            // buttonUnloadReports
            // 
            this.buttonUnloadReports.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUnloadReports.Location = new System.Drawing.Point(895, 117);
            this.buttonUnloadReports.Name = "buttonUnloadReports";
            this.buttonUnloadReports.Size = new System.Drawing.Size(74, 21);
            this.buttonUnloadReports.TabIndex = 20;
            this.buttonUnloadReports.Text = "Выгрузить";
            this.buttonUnloadReports.UseVisualStyleBackColor = true;
            this.buttonUnloadReports.Click += new System.EventHandler(this.buttonUnloadReports_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Выборка";
            // 
            // buttonGetPeriodTo
            // 
            this.buttonGetPeriodTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGetPeriodTo.Location = new System.Drawing.Point(917, 64);
            this.buttonGetPeriodTo.Name = "buttonGetPeriodTo";
            this.buttonGetPeriodTo.Size = new System.Drawing.Size(25, 20);
            this.buttonGetPeriodTo.TabIndex = 16;
            this.buttonGetPeriodTo.Text = "...";
            this.buttonGetPeriodTo.UseVisualStyleBackColor = true;
            this.buttonGetPeriodTo.Click += new System.EventHandler(this.buttonGetPeriodTo_Click);
            // 
            // buttonGetPeriod
            // 
            this.buttonGetPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGetPeriod.Location = new System.Drawing.Point(943, 38);
            this.buttonGetPeriod.Name = "buttonGetPeriod";
            this.buttonGetPeriod.Size = new System.Drawing.Size(25, 20);
            this.buttonGetPeriod.TabIndex = 16;
            this.buttonGetPeriod.Text = "...";
            this.buttonGetPeriod.UseVisualStyleBackColor = true;
            this.buttonGetPeriod.Click += new System.EventHandler(this.buttonGetPeriod_Click);
            // 
            // textBoxPeriodTo
            // 
            this.textBoxPeriodTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPeriodTo.Enabled = false;
            this.textBoxPeriodTo.Location = new System.Drawing.Point(163, 64);
            this.textBoxPeriodTo.Name = "textBoxPeriodTo";
            this.textBoxPeriodTo.Size = new System.Drawing.Size(751, 20);
            this.textBoxPeriodTo.TabIndex = 15;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 67);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(149, 13);
            this.label20.TabIndex = 14;
            this.label20.Text = "Период по (необязательно):";
            // 
            // textBoxPeriod
            // 
            this.textBoxPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPeriod.Enabled = false;
            this.textBoxPeriod.Location = new System.Drawing.Point(163, 38);
            this.textBoxPeriod.Name = "textBoxPeriod";
            this.textBoxPeriod.Size = new System.Drawing.Size(779, 20);
            this.textBoxPeriod.TabIndex = 15;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Период:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Каталог выгрузки";
            // 
            // pathSelectUnloadReports
            // 
            this.pathSelectUnloadReports.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pathSelectUnloadReports.Description = "";
            this.pathSelectUnloadReports.Location = new System.Drawing.Point(163, 12);
            this.pathSelectUnloadReports.MinimumSize = new System.Drawing.Size(210, 20);
            this.pathSelectUnloadReports.Name = "pathSelectUnloadReports";
            this.pathSelectUnloadReports.Path = "";
            this.pathSelectUnloadReports.Size = new System.Drawing.Size(805, 20);
            this.pathSelectUnloadReports.TabIndex = 0;
            // 
            // guiRowChooseDRAROLIOSet
            // 
            this.guiRowChooseDRAROLIOSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.guiRowChooseDRAROLIOSet.Location = new System.Drawing.Point(163, 91);
            this.guiRowChooseDRAROLIOSet.Name = "guiRowChooseDRAROLIOSet";
            this.guiRowChooseDRAROLIOSet.Size = new System.Drawing.Size(779, 21);
            this.guiRowChooseDRAROLIOSet.TabIndex = 18;
            // 
            // logTextIMEIInformer2
            // 
            this.logTextIMEIInformer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logTextIMEIInformer2.IsLimitOutput = false;
            this.logTextIMEIInformer2.LimitOutput = ((long)(64000));
            this.logTextIMEIInformer2.Location = new System.Drawing.Point(6, 144);
            this.logTextIMEIInformer2.Name = "logTextIMEIInformer2";
            this.logTextIMEIInformer2.Size = new System.Drawing.Size(962, 270);
            this.logTextIMEIInformer2.TabIndex = 17;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.comboBoxType);
            this.tabPage1.Controls.Add(this.logTextIMEIInformer1);
            this.tabPage1.Controls.Add(this.buttonControles);
            this.tabPage1.Controls.Add(this.fileSelectControles);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.buttonUnloadMethodics);
            this.tabPage1.Controls.Add(this.fileSelectMethodics);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(976, 420);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Выгрузка контролей, методик";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // comboBoxType
            // 
            this.comboBoxType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Items.AddRange(new object[] {
            "Федеральный",
            "Региональный"});
            this.comboBoxType.Location = new System.Drawing.Point(656, 32);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(231, 21);
            this.comboBoxType.TabIndex = 7;
            // 
            // logTextIMEIInformer1
            // 
            this.logTextIMEIInformer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logTextIMEIInformer1.IsLimitOutput = false;
            this.logTextIMEIInformer1.LimitOutput = ((long)(64000));
            this.logTextIMEIInformer1.Location = new System.Drawing.Point(6, 60);
            this.logTextIMEIInformer1.Name = "logTextIMEIInformer1";
            this.logTextIMEIInformer1.Size = new System.Drawing.Size(962, 352);
            this.logTextIMEIInformer1.TabIndex = 6;
            // 
            // buttonControles
            // 
            this.buttonControles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonControles.Location = new System.Drawing.Point(893, 33);
            this.buttonControles.Name = "buttonControles";
            this.buttonControles.Size = new System.Drawing.Size(75, 21);
            this.buttonControles.TabIndex = 5;
            this.buttonControles.Text = "Выгрузить";
            this.buttonControles.UseVisualStyleBackColor = true;
            this.buttonControles.Click += new System.EventHandler(this.buttonControles_Click);
            // 
            // fileSelectControles
            // 
            this.fileSelectControles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileSelectControles.Extention = "\"Excel Files|*.xls;*.xlsx;*.xlsm\"";
            this.fileSelectControles.FilePath = "";
            this.fileSelectControles.Location = new System.Drawing.Point(127, 33);
            this.fileSelectControles.MinimumSize = new System.Drawing.Size(210, 20);
            this.fileSelectControles.Multiselect = false;
            this.fileSelectControles.Name = "fileSelectControles";
            this.fileSelectControles.SaveDialog = true;
            this.fileSelectControles.Size = new System.Drawing.Size(523, 21);
            this.fileSelectControles.TabIndex = 4;
            this.fileSelectControles.Title = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Выгрузка контролей";
            // 
            // buttonUnloadMethodics
            // 
            this.buttonUnloadMethodics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUnloadMethodics.Location = new System.Drawing.Point(893, 7);
            this.buttonUnloadMethodics.Name = "buttonUnloadMethodics";
            this.buttonUnloadMethodics.Size = new System.Drawing.Size(75, 21);
            this.buttonUnloadMethodics.TabIndex = 2;
            this.buttonUnloadMethodics.Text = "Выгрузить";
            this.buttonUnloadMethodics.UseVisualStyleBackColor = true;
            this.buttonUnloadMethodics.Click += new System.EventHandler(this.buttonUnloadMethodics_Click);
            // 
            // fileSelectMethodics
            // 
            this.fileSelectMethodics.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileSelectMethodics.Extention = "\"Excel Files|*.xls;*.xlsx;*.xlsm\"";
            this.fileSelectMethodics.FilePath = "";
            this.fileSelectMethodics.Location = new System.Drawing.Point(127, 7);
            this.fileSelectMethodics.MinimumSize = new System.Drawing.Size(210, 20);
            this.fileSelectMethodics.Multiselect = false;
            this.fileSelectMethodics.Name = "fileSelectMethodics";
            this.fileSelectMethodics.SaveDialog = true;
            this.fileSelectMethodics.Size = new System.Drawing.Size(760, 21);
            this.fileSelectMethodics.TabIndex = 1;
            this.fileSelectMethodics.Title = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Выгрузка методик";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(984, 446);
            this.tabControl1.TabIndex = 0;
            // 
            // FormStatReportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 446);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(700, 280);
            this.Name = "FormStatReportControl";
            this.Text = "Управление отчётом";
            this.Load += new System.EventHandler(this.FormStatReportControl_Load);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Button buttonCCPeriodFrom;
        private System.Windows.Forms.TextBox textBoxCCPeriodFrom;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.CheckBox checkBoxFormulaDeleteExists;
        private Common.LogTextIMEIInformer logTextIMEIInformerFormula;
        private System.Windows.Forms.Button buttonLoadFormula;
        private BELLERIA.GUI.Win.FileSelect fileSelectFormulaLoad;
        private System.Windows.Forms.Button buttonSaveFormula;
        private System.Windows.Forms.Label label13;
        private BELLERIA.GUI.Win.FileSelect fileSelectFormulaSave;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TabPage tabPage4;
        private Common.LogTextIMEIInformer logTextIMEIInformer4;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.RadioButton radioButtonAll;
        private System.Windows.Forms.RadioButton radioButtonPeriod;
        private System.Windows.Forms.Button buttonPeriod2Del;
        private System.Windows.Forms.TextBox textBoxPeriod2Del;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button buttonCopyReport;
        private Common.LogTextIMEIInformer logTextIMEIInformer3;
        private System.Windows.Forms.TextBox textBoxNewControle;
        private System.Windows.Forms.TextBox textBoxNameNew;
        private System.Windows.Forms.TextBox textBoxNameCurrent;
        private System.Windows.Forms.TextBox textBoxControleCurrent;
        private System.Windows.Forms.TextBox textBoxNewOT;
        private System.Windows.Forms.TextBox textBoxOTCurrent;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button buttonClearDRAROLIOSet;
        private System.Windows.Forms.Button buttonUnloadReports;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonGetPeriod;
        private System.Windows.Forms.TextBox textBoxPeriod;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private BELLERIA.GUI.Win.PathSelect pathSelectUnloadReports;
        private Common.GUIRowChoose guiRowChooseDRAROLIOSet;
        private Common.LogTextIMEIInformer logTextIMEIInformer2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ComboBox comboBoxType;
        private Common.LogTextIMEIInformer logTextIMEIInformer1;
        private System.Windows.Forms.Button buttonControles;
        private BELLERIA.GUI.Win.FileSelect fileSelectControles;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonUnloadMethodics;
        private BELLERIA.GUI.Win.FileSelect fileSelectMethodics;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button buttonCCPeriodTO;
        private System.Windows.Forms.TextBox textBoxCCPeriodTo;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button buttonCCSetDelete;
        private System.Windows.Forms.Label label18;
        private Common.GUIRowChoose guiRowChooseCCSet;
        private System.Windows.Forms.ComboBox comboBoxInternal;
        private System.Windows.Forms.ComboBox comboBoxPeriod;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button buttonCCDo;
        private BELLERIA.GUI.Win.FileSelect fileSelectCCUnload;
        private System.Windows.Forms.Label label19;
        private Common.LogTextIMEIInformer logTextIMEIInformerCC;
        private System.Windows.Forms.CheckBox checkBoxDoNextReport;
        private System.Windows.Forms.Button buttonCleanToPeriod;
        private System.Windows.Forms.Button buttonGetPeriodTo;
        private System.Windows.Forms.TextBox textBoxPeriodTo;
        private System.Windows.Forms.Label label20;
    }
}

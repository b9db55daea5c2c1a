using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common;
using static BELLERIA.GUI.Win.Common.MessageBox;
using System.IO;
using BELLERIA.BLL;
using System.Drawing;

using System.Diagnostics;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.Resources;
using BELLERIA.GUI.Win.Common.ObjectRights;
using MessageBox = System.Windows.Forms.MessageBox;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public partial class PRIVONEXObjectControlTab : DocumentControlBase, IViewsInfo
    {
        #region Свойства TabbedStyle и Document
        // Стиль закладок может быть: tabControl и обычные кнопки
        public bool TabbedStyle { get; set; }
        
        public override BELLERIA.BLL.Document.IDocument Document
        {
            get
            {
                return base.Document;
            }
            set
            {
                base.Document = value;
                LoadDocument();                
            }
        }
        #endregion

        #region Начало. Конструктор, декларации, и пр.
        private BELLERIA.BLL.Objects.PRIVONEX.Document document_typed;
        private System.ComponentModel.ComponentResourceManager resources_local =
            new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXObjectControlTab));
        protected int toolStripItemsCount = 11;
        private BELLERIA.BLL.Document.IDocumentAllows current_wp_allows = null;
        private Boolean in_tabPagePRIVONEX_Enter = false;
        private Boolean in_tabPageRALDEVIK_PIECE_Enter = false;
        private Boolean in_tabPagePRIVONEX_APPROVER_Enter = false;
        private Boolean in_tabPagePRIVONEX_DRAROLIO_Enter = false;
        private Boolean in_tabPageIXRIFEN_STATREPORT_MASK_Enter = false;
        private Boolean in_tabPagePRIVONEX_MLOG_Enter = false;
        private Boolean in_tabPagePRIVONEX_JRNL_Enter = false;
        private Boolean in_tabPagePRIVONEX_HISTORY_Enter = false;
        private Boolean in_tabPagePRIVONEX_REF_Enter = false;
        private Boolean in_tabPagePRIVONEX_DTABLES_Enter = false;
        protected PRIVONEXUIEvents event_processor = new PRIVONEXUIEvents();

        public PRIVONEXObjectControlTab()
            : this(null) { }

        public PRIVONEXObjectControlTab(GUIObjectManager manager)
            : base()
        {
            GUIObjectManager_ = manager;

            TabbedStyle = true;

            InitializeComponent();
            if (!DesignMode)
            {
                control_PRIVONEX.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
                control_RALDEVIK_PIECE.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
                control_PRIVONEX_APPROVER.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
                control_PRIVONEX_DRAROLIO.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
                control_IXRIFEN_STATREPORT_MASK.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
                control_PRIVONEX_MLOG.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
                control_PRIVONEX_JRNL.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
                control_PRIVONEX_HISTORY.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
                control_PRIVONEX_REF.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
                control_PRIVONEX_DTABLES.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
            }            
        }

        private void setIcons(IGUIManager guiManager)
        {
            if (guiManager != null && guiManager.WorkPlace != null && guiManager.WorkPlace.ActiveIcons != null)
            {
                List<KeyValuePair<string, ToolStripButton>> icons = new List<KeyValuePair<string, ToolStripButton>>();
                icons.Add(new KeyValuePair<string, ToolStripButton>("deleteicon", toolStripButtonDelete));
                icons.Add(new KeyValuePair<string, ToolStripButton>("reporticon", toolStripButtonReport));
                icons.Add(new KeyValuePair<string, ToolStripButton>("closeicon", toolStripButtonClose));
                icons.Add(new KeyValuePair<string, ToolStripButton>("xmlexporticon", toolStripButtonXMLExport));
                icons.Add(new KeyValuePair<string, ToolStripButton>("excelexporticon", toolStripButtonExportExcel));
                icons.Add(new KeyValuePair<string, ToolStripButton>("wordexporticon", toolStripButtonExportWord));
                icons.Add(new KeyValuePair<string, ToolStripButton>("propertyicon", toolStripButtonProperty));
                icons.Add(new KeyValuePair<string, ToolStripButton>("secureicon", toolStripButtonSecure));

                foreach (KeyValuePair<string, ToolStripButton> pair in icons)
                {
                    if (guiManager.WorkPlace.ActiveIcons.ContainsKey(pair.Key))
                    {
                        System.Drawing.Icon icon = guiManager.WorkPlace.ActiveIcons[pair.Key];
                        if (icon != null)
                        {
                            pair.Value.Image = icon.ToBitmap();
                        }
                    }
                }
            }
        }

        void control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Localize(e.LocalizeParameters);
            (this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
        }
        #endregion

        #region Методы

        private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Rise_OnClose(new DocumentArgs(this.document_));
        }

        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DocumentCancelArgs en = new DocumentCancelArgs(this.document_);
            this.Rise_OnBeforeClose(en);
            e.Cancel = en.Cancel;
        }

        /// <summary>
        /// Выравнивание кнопок в соответствии с правами текущего рабочего места
        /// </summary>
        protected void AlignButtons()
        {
            if (current_wp_allows != null)
            {
                toolStripButtonDelete.Enabled = toolStripButtonDelete.Enabled && current_wp_allows.AllowDelete;
                toolStripButtonReport.Enabled = toolStripButtonReport.Enabled && current_wp_allows.AllowRead;
                toolStripButtonXMLExport.Enabled = toolStripButtonXMLExport.Enabled && current_wp_allows.AllowRead;
                toolStripButtonExportExcel.Enabled = toolStripButtonExportExcel.Enabled && current_wp_allows.AllowRead;
                toolStripButtonExportWord.Enabled = toolStripButtonExportWord.Enabled && current_wp_allows.AllowRead;
                toolStripButtonProperty.Enabled = toolStripButtonProperty.Enabled && current_wp_allows.AllowWrite;
                toolStripButtonSecure.Enabled = toolStripButtonSecure.Enabled && current_wp_allows.AllowPermissionChange;
                documentStatusControlPRIVONEX.Enabled = documentStatusControlPRIVONEX.Enabled
                    && current_wp_allows.AllowStatusChange;
            }
        }

        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IDocument document)
        {
            Init(guiManager, document, true);
        }

        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IDocument document, bool readOnly)
        {
            setIcons(guiManager);
            if (guiManager.WorkPlace != null)
                current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);
            if (current_wp_allows != null && !current_wp_allows.AllowRead)
            {
                this.Rise_OnClose(new DocumentArgs(document));
                this.Parent?.Controls.Remove(this);
                return;
            }

            if (current_wp_allows != null && !current_wp_allows.AllowWrite)
            {
                readOnly = true;
            }

            base.Init(guiManager, document, readOnly);

            if (!(document is BELLERIA.BLL.Objects.PRIVONEX.Document))
            {
                initialized_ = false;
                return;
            }

            document_typed = (BELLERIA.BLL.Objects.PRIVONEX.Document)document;

            initEventProcessor();
            SubScribe_Document(this, document_);

            BELLERIA.BLL.Document.Events.DocumentCancelArgs arg = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
            Rise_OnBeforeOpen(arg);
            if (arg.Cancel)
            {
                if (!string.IsNullOrWhiteSpace(arg.Reason))
                {
                    MessageBox.Show(arg.Reason, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                initialized_ = false;
                Rise_OnClose(new DocumentArgs(document_));
                if (this.FindForm() != null) this.FindForm().Close();
                return;
            }

            if (FindForm() != null)
            {
                FindForm().FormClosing += ParentForm_FormClosing;
                FindForm().FormClosed += ParentForm_FormClosed;
            }

            List<IGUIDocumentAction> actions_ = new List<IGUIDocumentAction>();

            toolStrip1.Items.Add(new ToolStripSeparator());

            #region IXRIFEN.JSONReportBuilder.GUIDocumentAction
            IGUIDocumentAction action_ = null;
            try
            {
                action_ = (IGUIDocumentAction)SystemUtils.GetAssembly(
                    @"IXRIFEN.JSONReportBuilder", @"GUIDocumentAction");
            }
            catch
            {
            }

            if (action_ != null)
            {
                actions_.Add(action_);
                ToolStripItem item_ = toolStrip1.Items.Add(action_.Name, action_.GetIcon());

                item_.ToolTipText = action_.Caption;
                item_.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item_.Tag = action_;
                item_.Click += new EventHandler(documentAction_item_Click);

                action_.ReadOnly = this.ReadOnly;

                if (!action_.IsActivate(document_typed, this))
                {
                    item_.Visible = false;
                }
                else
                {
                    this.readOnly_ = action_.ReadOnly;
                }
                toolStripItemsCount++;
            }
            #endregion  // IXRIFEN.JSONReportBuilder.GUIDocumentAction
            #region IXRIFEN.StatReportCheckDataLoader.GUIDocumentCheckData
            action_ = null;
            try
            {
                action_ = (IGUIDocumentAction)SystemUtils.GetAssembly(
                    @"IXRIFEN.StatReportCheckDataLoader", @"GUIDocumentCheckData");
            }
            catch
            {
            }

            if (action_ != null)
            {
                actions_.Add(action_);
                ToolStripItem item_ = toolStrip1.Items.Add(action_.Name, action_.GetIcon());

                item_.ToolTipText = action_.Caption;
                item_.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item_.Tag = action_;
                item_.Click += new EventHandler(documentAction_item_Click);

                action_.ReadOnly = this.ReadOnly;

                if (!action_.IsActivate(document_typed, this))
                {
                    item_.Visible = false;
                }
                else
                {
                    this.readOnly_ = action_.ReadOnly;
                }
                toolStripItemsCount++;
            }
            #endregion  // IXRIFEN.StatReportCheckDataLoader.GUIDocumentCheckData
            #region IXRIFEN.GUI.Action.RebuildJSONReport.RebuildReport
            action_ = null;
            try
            {
                action_ = (IGUIDocumentAction)SystemUtils.GetAssembly(
                    @"IXRIFEN.GUI.Action.RebuildJSONReport", @"RebuildReport");
            }
            catch
            {
            }

            if (action_ != null)
            {
                actions_.Add(action_);
                ToolStripItem item_ = toolStrip1.Items.Add(action_.Name, action_.GetIcon());

                item_.ToolTipText = action_.Caption;
                item_.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item_.Tag = action_;
                item_.Click += new EventHandler(documentAction_item_Click);

                action_.ReadOnly = this.ReadOnly;

                if (!action_.IsActivate(document_typed, this))
                {
                    item_.Visible = false;
                }
                else
                {
                    this.readOnly_ = action_.ReadOnly;
                }
                toolStripItemsCount++;
            }
            #endregion  // IXRIFEN.GUI.Action.RebuildJSONReport.RebuildReport
            #region IXRIFEN.GUI.Action.ControlesLoader.ActionLoader
            action_ = null;
            try
            {
                action_ = (IGUIDocumentAction)SystemUtils.GetAssembly(
                    @"IXRIFEN.GUI.Action.ControlesLoader", @"ActionLoader");
            }
            catch
            {
            }

            if (action_ != null)
            {
                actions_.Add(action_);
                ToolStripItem item_ = toolStrip1.Items.Add(action_.Name, action_.GetIcon());

                item_.ToolTipText = action_.Caption;
                item_.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item_.Tag = action_;
                item_.Click += new EventHandler(documentAction_item_Click);

                action_.ReadOnly = this.ReadOnly;

                if (!action_.IsActivate(document_typed, this))
                {
                    item_.Visible = false;
                }
                else
                {
                    this.readOnly_ = action_.ReadOnly;
                }
                toolStripItemsCount++;
            }
            #endregion  // IXRIFEN.GUI.Action.ControlesLoader.ActionLoader
            #region IXRIFEN.GUI.Action.TablePreview.ReportFullPreview
            action_ = null;
            try
            {
                action_ = (IGUIDocumentAction)SystemUtils.GetAssembly(
                    @"IXRIFEN.GUI.Action.TablePreview", @"ReportFullPreview");
            }
            catch
            {
            }

            if (action_ != null)
            {
                actions_.Add(action_);
                ToolStripItem item_ = toolStrip1.Items.Add(action_.Name, action_.GetIcon());

                item_.ToolTipText = action_.Caption;
                item_.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item_.Tag = action_;
                item_.Click += new EventHandler(documentAction_item_Click);

                action_.ReadOnly = this.ReadOnly;

                if (!action_.IsActivate(document_typed, this))
                {
                    item_.Visible = false;
                }
                else
                {
                    this.readOnly_ = action_.ReadOnly;
                }
                toolStripItemsCount++;
            }
            #endregion  // IXRIFEN.GUI.Action.TablePreview.ReportFullPreview
            #region IXRIFEN.GUI.Helper.MEIGUIAction_ReportDefRowNumer
            action_ = null;
            try
            {
                action_ = (IGUIDocumentAction)SystemUtils.GetAssembly(
                    @"IXRIFEN.GUI.Helper", @"MEIGUIAction_ReportDefRowNumer");
            }
            catch
            {
            }

            if (action_ != null)
            {
                actions_.Add(action_);
                ToolStripItem item_ = toolStrip1.Items.Add(action_.Name, action_.GetIcon());

                item_.ToolTipText = action_.Caption;
                item_.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item_.Tag = action_;
                item_.Click += new EventHandler(documentAction_item_Click);

                action_.ReadOnly = this.ReadOnly;

                if (!action_.IsActivate(document_typed, this))
                {
                    item_.Visible = false;
                }
                else
                {
                    this.readOnly_ = action_.ReadOnly;
                }
                toolStripItemsCount++;
            }
            #endregion  // IXRIFEN.GUI.Helper.MEIGUIAction_ReportDefRowNumer
            #region TelleMex.GUIRowActionExcelRules
            action_ = null;
            try
            {
                action_ = (IGUIDocumentAction)SystemUtils.GetAssembly(
                    @"TelleMex", @"GUIRowActionExcelRules");
            }
            catch
            {
            }

            if (action_ != null)
            {
                actions_.Add(action_);
                ToolStripItem item_ = toolStrip1.Items.Add(action_.Name, action_.GetIcon());

                item_.ToolTipText = action_.Caption;
                item_.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item_.Tag = action_;
                item_.Click += new EventHandler(documentAction_item_Click);

                action_.ReadOnly = this.ReadOnly;

                if (!action_.IsActivate(document_typed, this))
                {
                    item_.Visible = false;
                }
                else
                {
                    this.readOnly_ = action_.ReadOnly;
                }
                toolStripItemsCount++;
            }
            #endregion  // TelleMex.GUIRowActionExcelRules
            #region IXRIFEN.GUI.Helper.Actions.Spravka.MEIGUIAction_Spravka
            action_ = null;
            try
            {
                action_ = (IGUIDocumentAction)SystemUtils.GetAssembly(
                    @"IXRIFEN.GUI.Helper", @"IXRIFEN.GUI.Helper.Actions.Spravka.MEIGUIAction_Spravka");
            }
            catch
            {
            }

            if (action_ != null)
            {
                actions_.Add(action_);
                ToolStripItem item_ = toolStrip1.Items.Add(action_.Name, action_.GetIcon());

                item_.ToolTipText = action_.Caption;
                item_.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item_.Tag = action_;
                item_.Click += new EventHandler(documentAction_item_Click);

                action_.ReadOnly = this.ReadOnly;

                if (!action_.IsActivate(document_typed, this))
                {
                    item_.Visible = false;
                }
                else
                {
                    this.readOnly_ = action_.ReadOnly;
                }
                toolStripItemsCount++;
            }
            #endregion  // IXRIFEN.GUI.Helper.Actions.Spravka.MEIGUIAction_Spravka
            #region IXRIFEN.GUI.Helper.Actions.MEIGUIAction_RuleFormulaUpload
            action_ = null;
            try
            {
                action_ = (IGUIDocumentAction)SystemUtils.GetAssembly(
                    @"IXRIFEN.GUI.Helper", @"IXRIFEN.GUI.Helper.Actions.MEIGUIAction_RuleFormulaUpload");
            }
            catch
            {
            }

            if (action_ != null)
            {
                actions_.Add(action_);
                ToolStripItem item_ = toolStrip1.Items.Add(action_.Name, action_.GetIcon());

                item_.ToolTipText = action_.Caption;
                item_.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item_.Tag = action_;
                item_.Click += new EventHandler(documentAction_item_Click);

                action_.ReadOnly = this.ReadOnly;

                if (!action_.IsActivate(document_typed, this))
                {
                    item_.Visible = false;
                }
                else
                {
                    this.readOnly_ = action_.ReadOnly;
                }
                toolStripItemsCount++;
            }
            #endregion  // IXRIFEN.GUI.Helper.Actions.MEIGUIAction_RuleFormulaUpload
            #region IXRIFEN.GUI.Action.ControlesLoader.ActionCalculateLoader
            action_ = null;
            try
            {
                action_ = (IGUIDocumentAction)SystemUtils.GetAssembly(
                    @"IXRIFEN.GUI.Action.ControlesLoader", @"ActionCalculateLoader");
            }
            catch
            {
            }

            if (action_ != null)
            {
                actions_.Add(action_);
                ToolStripItem item_ = toolStrip1.Items.Add(action_.Name, action_.GetIcon());

                item_.ToolTipText = action_.Caption;
                item_.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item_.Tag = action_;
                item_.Click += new EventHandler(documentAction_item_Click);

                action_.ReadOnly = this.ReadOnly;

                if (!action_.IsActivate(document_typed, this))
                {
                    item_.Visible = false;
                }
                else
                {
                    this.readOnly_ = action_.ReadOnly;
                }
                toolStripItemsCount++;
            }
            #endregion  // IXRIFEN.GUI.Action.ControlesLoader.ActionCalculateLoader
            #region IXRIFEN.GUI.Helper.MEIGUIAction_ReportControl
            action_ = null;
            try
            {
                action_ = (IGUIDocumentAction)SystemUtils.GetAssembly(
                    @"IXRIFEN.GUI.Helper", @"MEIGUIAction_ReportControl");
            }
            catch
            {
            }

            if (action_ != null)
            {
                actions_.Add(action_);
                ToolStripItem item_ = toolStrip1.Items.Add(action_.Name, action_.GetIcon());

                item_.ToolTipText = action_.Caption;
                item_.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item_.Tag = action_;
                item_.Click += new EventHandler(documentAction_item_Click);

                action_.ReadOnly = this.ReadOnly;

                if (!action_.IsActivate(document_typed, this))
                {
                    item_.Visible = false;
                }
                else
                {
                    this.readOnly_ = action_.ReadOnly;
                }
                toolStripItemsCount++;
            }
            #endregion  // IXRIFEN.GUI.Helper.MEIGUIAction_ReportControl
            toolStripItemsCount += 2;

            toolStrip1.Items.Add(new ToolStripSeparator());

            action_document.Add("Document", actions_);

            List<IGUIRowCollectionAction> actions_PRIVONEX_REF = new List<IGUIRowCollectionAction>();
            IGUIRowCollectionAction action_PRIVONEX_REF = null;
            #region IXRIFEN.MEIGUIAction_SearchLinked

            action_PRIVONEX_REF = (IGUIRowCollectionAction)SystemUtils.GetAssembly(@"IXRIFEN.GUI.Helper", @"IXRIFEN.GUI.Helper.Actions.MEIGUIAction_SearchLinked");
            if (action_PRIVONEX_REF != null)
            {
                actions_PRIVONEX_REF.Add(action_PRIVONEX_REF);
            }
            #endregion
            #region IXRIFEN.MEIGUIAction_Was2NowLinked
            action_PRIVONEX_REF = (IGUIRowCollectionAction)SystemUtils.GetAssembly(@"IXRIFEN.GUI.Helper", @"IXRIFEN.GUI.Helper.Actions.MEIGUIAction_Was2NowLinked");
            if (action_PRIVONEX_REF != null)
            {
                actions_PRIVONEX_REF.Add(action_PRIVONEX_REF);
            }
            #endregion
            #region IXRIFEN.MEIGUIAction_Was2NowFromExcel
            action_PRIVONEX_REF = (IGUIRowCollectionAction)SystemUtils.GetAssembly(@"IXRIFEN.GUI.Helper", @"IXRIFEN.GUI.Helper.Actions.MEIGUIAction_Was2NowFromExcel");
            if (action_PRIVONEX_REF != null)
            {
                actions_PRIVONEX_REF.Add(action_PRIVONEX_REF);
            }
            #endregion
            action_rowcollection.Add("PRIVONEX_REF", actions_PRIVONEX_REF);

            List<IGUIRowAction> actions_LORRANIA_REPORT_TABLE = new List<IGUIRowAction>();
            IGUIRowAction action_LORRANIA_REPORT_TABLE = null;
            #region  TelleMex.TelleMex.ExcelHelper
            action_LORRANIA_REPORT_TABLE = (IGUIRowAction) SystemUtils.GetAssembly(@"TelleMex", @"ExcelHelper");
            if (action_LORRANIA_REPORT_TABLE!= null)
            {
                actions_LORRANIA_REPORT_TABLE.Add(action_LORRANIA_REPORT_TABLE);
            }
            #endregion
            #region TelleMex.TelleMex.ExtraCellLoader
            action_LORRANIA_REPORT_TABLE = (IGUIRowAction)SystemUtils.GetAssembly(@"TelleMex", @"ExtraCellLoader");
            if (action_LORRANIA_REPORT_TABLE != null)
            {
                actions_LORRANIA_REPORT_TABLE.Add(action_LORRANIA_REPORT_TABLE);
            }
            #endregion
            #region IXRIFEN.GUI.Action.TablePreview.TablePreview
            action_LORRANIA_REPORT_TABLE = (IGUIRowAction)SystemUtils.GetAssembly(@"IXRIFEN.GUI.Action.TablePreview", @"TablePreview");
            if (action_LORRANIA_REPORT_TABLE != null)
            {
                actions_LORRANIA_REPORT_TABLE.Add(action_LORRANIA_REPORT_TABLE);
            }
            #endregion
            action_row.Add("LORRANIA_REPORT_TABLE", actions_LORRANIA_REPORT_TABLE);
            #region Инициализация закладок
            control_PRIVONEX.Init(guiManager, document_typed.PRIVONEXCollection, this, readOnly, true);
            control_PRIVONEX.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
            
            
            control_RALDEVIK_PIECE.Init(guiManager, document_typed.RALDEVIK_PIECECollection, this, readOnly, true);
            control_RALDEVIK_PIECE.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
            
            
            control_PRIVONEX_APPROVER.Init(guiManager, document_typed.PRIVONEX_APPROVERCollection, this, readOnly, true);
            control_PRIVONEX_APPROVER.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
            
            
            control_PRIVONEX_DRAROLIO.Init(guiManager, document_typed.PRIVONEX_DRAROLIOCollection, this, readOnly, true);
            control_PRIVONEX_DRAROLIO.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
            
            
            control_IXRIFEN_STATREPORT_MASK.Init(guiManager, document_typed.IXRIFEN_STATREPORT_MASKCollection, this, readOnly, true);
            control_IXRIFEN_STATREPORT_MASK.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
            
            
            control_PRIVONEX_MLOG.Init(guiManager, document_typed.PRIVONEX_MLOGCollection, this, readOnly, true);
            control_PRIVONEX_MLOG.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
            
            
            control_PRIVONEX_JRNL.Init(guiManager, document_typed.PRIVONEX_JRNLCollection, this, readOnly, true);
            control_PRIVONEX_JRNL.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
            
            
            control_PRIVONEX_HISTORY.Init(guiManager, document_typed.PRIVONEX_HISTORYCollection, this, readOnly, true);
            control_PRIVONEX_HISTORY.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
            
            
            control_PRIVONEX_REF.Init(guiManager, document_typed.PRIVONEX_REFCollection, this, readOnly, true);
            control_PRIVONEX_REF.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
            
            
            control_PRIVONEX_DTABLES.Init(guiManager, document_typed.PRIVONEX_DTABLESCollection, this, readOnly, true);
            control_PRIVONEX_DTABLES.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
            
            

            #endregion

            #region Инициализация документа и обработчиков

            documentControlMain.Init(guiManager, document, readOnly);
            documentStatusControlPRIVONEX.Init(document, guiManager, readOnly);
            document_.OnBeforeStatusChange += new BELLERIA.BLL.Document.Events.DocumentStatusCancelEvent(document__OnBeforeStatusChange);
            document_.OnStatusChange += new BELLERIA.BLL.Document.Events.DocumentStatusEvent(document__OnStatusChange);

            control_PRIVONEX.ShowData();

            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            AlignButtons();

            if (!DesignMode)
            {
                bool BigTabsInDocument = false;

                object obj = manager_.CustomObject("BigTabsInDocument");
                if (obj != null) {
                    if ((bool)obj) {
                        BigTabsInDocument = true; 
                    }
                }
                Font f1 = null;
                Font f2 = null;
                Font f3 = null;
                Font f4 = null;
                Font f5 = null;
                Font f6 = null;
                Font f7 = null;
                Font f8 = null;
                Font f9 = null;
                Font f10 = null;

                if (BigTabsInDocument)
                {
                    f1 = control_PRIVONEX.Font;
                    f2 = control_RALDEVIK_PIECE.Font;
                    f3 = control_PRIVONEX_APPROVER.Font;
                    f4 = control_PRIVONEX_DRAROLIO.Font;
                    f5 = control_IXRIFEN_STATREPORT_MASK.Font;
                    f6 = control_PRIVONEX_MLOG.Font;
                    f7 = control_PRIVONEX_JRNL.Font;
                    f8 = control_PRIVONEX_HISTORY.Font;
                    f9 = control_PRIVONEX_REF.Font;
                    f10 = control_PRIVONEX_DTABLES.Font;

                    tabControlPRIVONEX.Font = new System.Drawing.Font(
                     tabControlPRIVONEX.Font.FontFamily,
                     tabControlPRIVONEX.Font.Size * 2,
                     tabControlPRIVONEX.Font.Style);

                    control_PRIVONEX.Font = f1;
                    control_RALDEVIK_PIECE.Font = f2;
                    control_PRIVONEX_APPROVER.Font = f3;
                    control_PRIVONEX_DRAROLIO.Font = f4;
                    control_IXRIFEN_STATREPORT_MASK.Font = f5;
                    control_PRIVONEX_MLOG.Font = f6;
                    control_PRIVONEX_JRNL.Font = f7;
                    control_PRIVONEX_HISTORY.Font = f8;
                    control_PRIVONEX_REF.Font = f9;
                    control_PRIVONEX_DTABLES.Font = f10;
                }
            }
            Rise_OnOpen(new DocumentArgs(document_));
            #endregion
        }

        private void document__OnBeforeStatusChange(object sender, DocumentStatusCancelArgs e)
        {
            if (e.Cancel && !e.Close)
                return;

            DocumentCancelArgs arg = new DocumentCancelArgs(document_);
            Rise_OnBeforeClose(arg);

            if (arg.Cancel)
            {
                if (!string.IsNullOrWhiteSpace(arg.Reason))
                {
                    MessageBox.Show(arg.Reason);
                }
                e.Cancel = true;
                return;
            }
        }

        private void document__OnStatusChange(object sender, DocumentStatusArgs e)
        {
            Rise_OnClose(new DocumentArgs(document_));
        }

        /// <summary>
        /// Пользователь поставил курсор на новую группу таблиц
        /// </summary>
        protected void Common_OnItemSelect(object sender, ActiveItemArgument e)
        {
            switch (e.ActionType)
            {
                case ActiveItemArgument.ActiveItemType.IDocumentControl:
                    SetDocumentControl();
                    break;

                case ActiveItemArgument.ActiveItemType.IRowCollectionControl:
                    IRowCollectionControl row_collection_ctrl = (IRowCollectionControl)e.ActionObject;
                    SetRowCollection(row_collection_ctrl);
                    Application.DoEvents();
                    break;

                case ActiveItemArgument.ActiveItemType.IRowControl:
                    IRowControl row_ctrl = (IRowControl)e.ActionObject;
                    SetRow(row_ctrl);
                    Application.DoEvents();
                    break;

                default:
                    clearToolTip();
                    break;
            }
        }

        private void SetRow(IRowControl row_control)
        {
            #region Проверки не null и есть ли сам объект
            if (row_control == null)
            {
                clearToolTip();
                last_row = null;
                last_row_control = null;
                return;
            }
            #endregion

            if (last_row_collection != null)
                //Если предыдущий выделенный объект из коллекции строк, то очищаем.
                clearToolTip();
            last_row_collection = null;
            last_row_collection_control = null;

            if (last_row != null)
                if (last_row.TypeName != row_control.Row.TypeName)
                {
                    clearToolTip();
                    last_row_collection = null;
                }
            if (!(action_row.Count > 0))
                return;

            if (action_row.ContainsKey(row_control.Row.TypeName) & (last_row == null || last_row.TypeName != row_control.Row.TypeName))
            {
                foreach (IGUIRowAction item in action_row[row_control.Row.TypeName])
                {
                    ToolStripItem btn = toolStrip1.Items.Add(item.Name, item.GetIcon());

                    btn.ToolTipText = item.Caption;
                    btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    btn.Tag = item;
                    btn.Click += new EventHandler(rowAction_item_Click);

                    if (!item.IsActivate(row_control.Row, row_control))
                    {
                        btn.Visible = false;
                    }

                }
            }
            last_row = row_control.Row;
            last_row_control = row_control;
        }

        private void documentAction_item_Click(object sender, EventArgs e)
        {
            ToolStripItem btn = (ToolStripItem)sender;

            IGUIDocumentAction action = (IGUIDocumentAction)btn.Tag;
            if (action == null)
                return;

            action.DialogStyle = false;
            action.Init(guiManager_, manager_, Document, this, this.readOnly_);
            action.RunAction();

            if (action.CloseEvent)
            {
                this.toolStripButtonClose_Click(this, new EventArgs());
            }
        }

        private void rowCollectionAction_item_Click(object sender, EventArgs e)
        {
            ToolStripItem btn = (ToolStripItem)sender;

            IGUIRowCollectionAction action = (IGUIRowCollectionAction)btn.Tag;
            if (action == null)
                return;

            action.DialogStyle = false;
            action.Init(guiManager_, manager_, last_row_collection, null, last_row_collection_control, this.readOnly_);
            action.RunAction();

            if (action.CloseEvent)
            {
                this.toolStripButtonClose_Click(this, new EventArgs());
            }
        }

        private void rowAction_item_Click(object sender, EventArgs e)
        {
            ToolStripItem btn = (ToolStripItem)sender;

            IGUIRowAction action = (IGUIRowAction)btn.Tag;
            if (action == null)
                return;

            action.DialogStyle = false;
            action.Init(guiManager_, manager_, last_row, last_row_control, this.readOnly_);
            action.RunAction();

            if (action.CloseEvent)
            {
                this.toolStripButtonClose_Click(this, new EventArgs());
            }
        }

        private void clearToolTip()
        {
            while (toolStrip1.Items.Count > toolStripItemsCount)
            {
                ToolStripItem btn = toolStrip1.Items[toolStrip1.Items.Count - 1];
                if (btn.Tag is IGUIRowAction)
                {
                    btn.Click -= new EventHandler(rowAction_item_Click);
                }
                toolStrip1.Items.Remove(btn);
            }
        }

        private void SetRowCollection(IRowCollectionControl row_collection_control)
        {
            #region Проверки не null ?
            if (row_collection_control == null)
            {
                clearToolTip();
                last_row_collection = null;
                last_row = null;
                return;
            }

            if (last_row_collection != null)
                if (!last_row_collection.Equals(row_collection_control.RowCollection))
                {
                    clearToolTip();
                }
                else
                    return;
            #endregion
            if (last_row != null)
                clearToolTip();
            last_row = null;
            last_row_collection = row_collection_control.RowCollection;
            last_row_collection_control = row_collection_control;

            if (!(action_rowcollection.Count > 0))
                return;

            if (action_rowcollection.ContainsKey(row_collection_control.TypeName))
            {
                toolStrip1.SuspendLayout();
                foreach (IGUIRowCollectionAction item in action_rowcollection[row_collection_control.TypeName])
                {
                    ToolStripItem btn = toolStrip1.Items.Add(item.Name, item.GetIcon());

                    btn.ToolTipText = item.Caption;
                    btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    btn.Tag = item;
                    btn.Click += new EventHandler(rowCollectionAction_item_Click);

                    if (!item.IsActivate(row_collection_control.RowCollection, row_collection_control))
                    {
                        btn.Visible = false;
                    }

                }
                toolStrip1.ResumeLayout();
            }
        }

        /// <summary>
        /// Пользователь выбрал Документ
        /// </summary>
        private void SetDocumentControl()
        {
        }
        private void tabPagePRIVONEX_Enter(Object sender, EventArgs e)
        {
							if (!in_tabPagePRIVONEX_Enter)
				{
					in_tabPagePRIVONEX_Enter = true;
											SetRow(null);
						SetRowCollection(null);
															control_PRIVONEX.ShowData(true);
						}
					in_tabPagePRIVONEX_Enter = false;
									}
		private void tabPageRALDEVIK_PIECE_Enter(Object sender, EventArgs e)
        {
							if (!in_tabPageRALDEVIK_PIECE_Enter)
				{
					in_tabPageRALDEVIK_PIECE_Enter = true;
											SetRow(null);
						SetRowCollection(null);
															control_RALDEVIK_PIECE.ShowData(true);
						}
					in_tabPageRALDEVIK_PIECE_Enter = false;
									}
		private void tabPagePRIVONEX_APPROVER_Enter(Object sender, EventArgs e)
        {
							if (!in_tabPagePRIVONEX_APPROVER_Enter)
				{
					in_tabPagePRIVONEX_APPROVER_Enter = true;
											SetRow(null);
						SetRowCollection(null);
															control_PRIVONEX_APPROVER.ShowData(true);
						}
					in_tabPagePRIVONEX_APPROVER_Enter = false;
									}
		private void tabPagePRIVONEX_DRAROLIO_Enter(Object sender, EventArgs e)
        {
							if (!in_tabPagePRIVONEX_DRAROLIO_Enter)
				{
					in_tabPagePRIVONEX_DRAROLIO_Enter = true;
											SetRow(null);
						SetRowCollection(null);
															control_PRIVONEX_DRAROLIO.ShowData(true);
						}
					in_tabPagePRIVONEX_DRAROLIO_Enter = false;
									}
		private void tabPageIXRIFEN_STATREPORT_MASK_Enter(Object sender, EventArgs e)
        {
							if (!in_tabPageIXRIFEN_STATREPORT_MASK_Enter)
				{
					in_tabPageIXRIFEN_STATREPORT_MASK_Enter = true;
											SetRow(null);
						SetRowCollection(null);
															control_IXRIFEN_STATREPORT_MASK.ShowData(true);
						}
					in_tabPageIXRIFEN_STATREPORT_MASK_Enter = false;
									}
		private void tabPagePRIVONEX_MLOG_Enter(Object sender, EventArgs e)
        {
							if (!in_tabPagePRIVONEX_MLOG_Enter)
				{
					in_tabPagePRIVONEX_MLOG_Enter = true;
											SetRow(null);
						SetRowCollection(null);
															control_PRIVONEX_MLOG.ShowData(true);
						}
					in_tabPagePRIVONEX_MLOG_Enter = false;
									}
		private void tabPagePRIVONEX_JRNL_Enter(Object sender, EventArgs e)
        {
							if (!in_tabPagePRIVONEX_JRNL_Enter)
				{
					in_tabPagePRIVONEX_JRNL_Enter = true;
											SetRow(null);
						SetRowCollection(null);
															control_PRIVONEX_JRNL.ShowData(true);
						}
					in_tabPagePRIVONEX_JRNL_Enter = false;
									}
		private void tabPagePRIVONEX_HISTORY_Enter(Object sender, EventArgs e)
        {
							if (!in_tabPagePRIVONEX_HISTORY_Enter)
				{
					in_tabPagePRIVONEX_HISTORY_Enter = true;
											SetRow(null);
						SetRowCollection(null);
															control_PRIVONEX_HISTORY.ShowData(true);
						}
					in_tabPagePRIVONEX_HISTORY_Enter = false;
									}
		private void tabPagePRIVONEX_REF_Enter(Object sender, EventArgs e)
        {
							if (!in_tabPagePRIVONEX_REF_Enter)
				{
					in_tabPagePRIVONEX_REF_Enter = true;
											SetRow(null);
						SetRowCollection(null);
															control_PRIVONEX_REF.ShowData(true);
						}
					in_tabPagePRIVONEX_REF_Enter = false;
									}
		private void tabPagePRIVONEX_DTABLES_Enter(Object sender, EventArgs e)
        {
							if (!in_tabPagePRIVONEX_DTABLES_Enter)
				{
					in_tabPagePRIVONEX_DTABLES_Enter = true;
											SetRow(null);
						SetRowCollection(null);
															control_PRIVONEX_DTABLES.ShowData(true);
						}
					in_tabPagePRIVONEX_DTABLES_Enter = false;
									}
		
		#region Реализация событий на вкладке Документ

        private void documentControlMain_OnSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DocumentCancelArgs arg = new DocumentCancelArgs(document_);
            Rise_OnBeforeSave(arg);

            if (arg.Cancel)
            {
                if (!string.IsNullOrWhiteSpace(arg.Reason))
                {
                    MessageBox.Show(arg.Reason);
                }
                return;
            }

            if (document_.SaveDocumentDefinition())
            {
                Rise_OnSave(new DocumentArgs(document_));
            }
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            DocumentCancelArgs arg = new DocumentCancelArgs(document_);
            Rise_OnBeforeDelete(arg);

            if (arg.Cancel)
            {
                if (!string.IsNullOrWhiteSpace(arg.Reason))
                {
                    MessageBox.Show(arg.Reason);
                }
                return;
            }

            if (DialogResult.No == MessageBox.Show(
                string.Format(BELLERIA.Resources.FD.GUI.Win.Objects.Resource.MESSAGE_DELETE, document_.Summary), BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_DELETE, MessageBoxButtons.YesNo))
                return;
            if (manager_.DocumentDelete(document_.TypeName, document_.DocumentID))
            {
                Rise_OnDelete(new DocumentArgs(document_));
            }
        }
        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            DocumentCancelArgs arg = new DocumentCancelArgs(document_);
            Rise_OnBeforeClose(arg);

            if (arg.Cancel)
            {
                if (!string.IsNullOrWhiteSpace(arg.Reason))
                {
                    MessageBox.Show(arg.Reason);
                }
                return;
            }

            Rise_OnClose(new DocumentArgs(document_));
        }

        private void toolStripButtonProperty_Click(object sender, EventArgs e)
        {
            if (toolStripButtonProperty.Checked)
            {
                tabControlPRIVONEX.TabPages.Insert(0, tabPageDocument);
                tabControlPRIVONEX.SelectedIndex = 0;
            }
            else
            {
                tabControlPRIVONEX.TabPages.Remove(tabPageDocument);
            }
        }

        #endregion

        void toolStripButtonXMLExport_Click(object sender, EventArgs e)
      {
          saveFileDialogMain.AddExtension = true;

          saveFileDialogMain.DefaultExt = "xml";
          saveFileDialogMain.Filter = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_XML_FILES + " (*.xml)|*.xml";

          saveFileDialogMain.CreatePrompt = false;
          saveFileDialogMain.OverwritePrompt = true;
          saveFileDialogMain.CheckPathExists = true;
          saveFileDialogMain.FileName = Document.TypeName + "_" + Document.DocumentID.ToString() + ".xml";

          if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
            {
                try
                {
                        document_typed.LoadAll();
                        Document.SaveXML(saveFileDialogMain.FileName);

                   
               }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
      }
        private void toolStripButtonExportExcel_Click(object sender, EventArgs e)
        {
            saveFileDialogMain.AddExtension = true;

            saveFileDialogMain.DefaultExt = "xls";
            saveFileDialogMain.Filter = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_EXCEL_FILES + " (*.xls)|*.xls";

            saveFileDialogMain.CreatePrompt = false;
            saveFileDialogMain.OverwritePrompt = true;
            saveFileDialogMain.CheckPathExists = true;
            saveFileDialogMain.FileName = "";

            if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Report report = new Report();
                    List<Document> list_main = new List<Document>();
                    document_typed.LoadAll();
                    list_main.Add(document_typed);
                    report.Init(document_typed, "FD.GUI.Win.Objects.PRIVONEX.Report.PRIVONEXReport.rdlc", "DSPRIVONEX", list_main);
                    var docStream = new MemoryStream(report.ReportViewer.LocalReport.Render("Excel"));
                    FileStream fileStream = File.Create(saveFileDialogMain.FileName);
                    docStream.WriteTo(fileStream);
                    fileStream.Close();
                    docStream.Close();
                    Process prc = new Process();
                    prc.StartInfo.FileName = saveFileDialogMain.FileName;
                    prc.StartInfo.UseShellExecute = true;
                    try
                    {
                        prc.Start();
                    }
                    catch
                    {
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void toolStripButtonExportWord_Click(object sender, EventArgs e)
        {
            saveFileDialogMain.AddExtension = true;
            saveFileDialogMain.DefaultExt = "doc";
            saveFileDialogMain.Filter = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_WORD_FILES + " (*.doc)|*.doc";

            saveFileDialogMain.CreatePrompt = false;
            saveFileDialogMain.OverwritePrompt = true;
            saveFileDialogMain.CheckPathExists = true;
            saveFileDialogMain.FileName = "";

            if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Report report = new Report();
                    List<Document> list_main = new List<Document>();
                    document_typed.LoadAll();
                    list_main.Add(document_typed);
                    report.Init(document_typed, "FD.GUI.Win.Objects.PRIVONEX.Report.PRIVONEXReport.rdlc", "DSPRIVONEX", list_main);
                    var docStream = new MemoryStream(report.ReportViewer.LocalReport.Render("Word"));
                    FileStream fileStream = File.Create(saveFileDialogMain.FileName);
                    docStream.WriteTo(fileStream);
                    fileStream.Close();
                    docStream.Close();
                    Process prc = new Process();
                    prc.StartInfo.FileName = saveFileDialogMain.FileName;
                    prc.StartInfo.UseShellExecute = true;
                    try
                    {
                        prc.Start();
                    }
                    catch
                    {
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void toolStripButtonReport_Click(object sender, EventArgs e)
        {
            Report report = new Report();
            List<Document> list_main = new List<Document>();
            document_typed.LoadAll();
            list_main.Add(document_typed);
            report.Init(document_typed, "FD.GUI.Win.Objects.PRIVONEX.Report.PRIVONEXReport.rdlc", "DSPRIVONEX", list_main);

            report.ShowDialog();
        }

        private void toolStripButtonSecure_Click(object sender, EventArgs e)
        {
            if (document_.Permissions.ACL)
            {
                FormDesignerProvider dp = new FormDesignerProvider(document_, this.FindForm(), document_.TypeName);
                dp.Run();
            }
        }

        public override IRowControl GetPieceRowControl(string name)
        {
            IRowControl result = null;
            switch (name)
            {
                case "RALDEVIK_PIECE":
                    result = new RALDEVIK_PIECERowControl();
                    break;
                case "LORRANIA_REPORT_TABLE":
                    result = new LORRANIA_REPORT_TABLERowControl();
                    break;
                case "LORRANIA_REPORT_TABLE_HEADER":
                    result = new LORRANIA_REPORT_TABLE_HEADERRowControl();
                    break;
                case "RALDEVIK_CELL_COMMENT":
                    result = new RALDEVIK_CELL_COMMENTRowControl();
                    break;
                case "PRIVONEX":
                    result = new PRIVONEXRowControl();
                    break;
                case "PRIVONEX_HISTORY":
                    result = new PRIVONEX_HISTORYRowControl();
                    break;
                case "RALDEVIK_TABLE_DEPENDED":
                    result = new RALDEVIK_TABLE_DEPENDEDRowControl();
                    break;
                case "LORRANIA_REPORT_TABLE_ROW":
                    result = new LORRANIA_REPORT_TABLE_ROWRowControl();
                    break;
                case "PRIVONEX_MLOG":
                    result = new PRIVONEX_MLOGRowControl();
                    break;
                case "IXRIFEN_RPORT_EXTRA_CELLS":
                    result = new IXRIFEN_RPORT_EXTRA_CELLSRowControl();
                    break;
                case "RALDEVIK_TABLE_PREV":
                    result = new RALDEVIK_TABLE_PREVRowControl();
                    break;
                case "RALDEVIK_TREEROWS":
                    result = new RALDEVIK_TREEROWSRowControl();
                    break;
                case "RALDEVIK_HEADER_PREV":
                    result = new RALDEVIK_HEADER_PREVRowControl();
                    break;
                case "RALDEVIK_ROW_PREV":
                    result = new RALDEVIK_ROW_PREVRowControl();
                    break;
                case "PRIVONEX_DRAROLIO":
                    result = new PRIVONEX_DRAROLIORowControl();
                    break;
                case "PRIVONEX_REF":
                    result = new PRIVONEX_REFRowControl();
                    break;
                case "IXRIFEN_STATREPORT_MASK":
                    result = new IXRIFEN_STATREPORT_MASKRowControl();
                    break;
                case "RALDEVIK_TREEHEADER":
                    result = new RALDEVIK_TREEHEADERRowControl();
                    break;
                case "PRIVONEX_APPROVER":
                    result = new PRIVONEX_APPROVERRowControl();
                    break;
                case "PRIVONEX_DTABLES":
                    result = new PRIVONEX_DTABLESRowControl();
                    break;
            }
            if (result == null)
            {
                result = base.GetPieceRowControl(name);
            }

            if (result is IControlLocalizator)
            {
                (result as IControlLocalizator).OnLanguageChanged += new LanguageChanged(result_OnLanguageChanged);
            }

            return result;
        }

        void result_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Localize(e.LocalizeParameters);
            (this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
        }




        #region Инициализация обработчика событий
        protected void initEventProcessor()
        {
            event_processor.Init(manager_, guiManager_, this);
        }
        #endregion

        public override void SubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
        {
            event_processor.SubScribe_Document(documentControl, document);
        }

        public override void UnSubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
        {
            event_processor.UnSubScribe_Document(documentControl, document);
        }

        public override void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, BELLERIA.BLL.Document.IField field)
        {
            event_processor.SubScribe_Field(row, fieldControl, field);
        }

        public override void SubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowControl)
        {
            event_processor.SubScribe_RowCollectionControl(rowCollection, rowControl);
        }

        public override void SubScribe_RowControl(BELLERIA.BLL.Document.IRow row, IRowControl rowControl)
        {
            event_processor.SubScribe_RowControl(row, rowControl);
        }

        public override void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, BELLERIA.BLL.Document.IField field)
        {
            event_processor.UnSubScribe_Field(row, fieldControl, field);
        }

        public override void UnSubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowControl)
        {
            event_processor.UnSubScribe_RowCollectionControl(rowCollection, rowControl);
        }

        public override void UnSubScribe_RowControl(BELLERIA.BLL.Document.IRow row, IRowControl rowControl)
        {
            event_processor.UnSubScribe_RowControl(row, rowControl);
        }
        #endregion
        #region ILocalizable Members
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
                        
            if (localizeParameters.LocalizeInterface)
            {

                typeNameCaption_.Clear();
                if (System.Windows.Forms.Application.CurrentCulture.Name == "en-US")
                {
                    typeNameCaption_.Add("PRIVONEX", SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDRhNC+0YDQvNGLINC+0YLRh9GR0YLQvdC+0YHRgtC4"));
                    typeNameCaption_.Add("RALDEVIK_PIECE", SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7INC+0YLRh9GR0YLQsA=="));
                    typeNameCaption_.Add("LORRANIA_REPORT_TABLE", SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0LAg0L7RgtGH0ZHRgtC90L7RgdGC0Lg="));
                    typeNameCaption_.Add("LORRANIA_REPORT_TABLE_HEADER", SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDRgtCw0LHQu9C40YbRiw=="));
                    typeNameCaption_.Add("LORRANIA_REPORT_TABLE_ROW", SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINGC0LDQsdC70LjRhtGL"));
                    typeNameCaption_.Add("IXRIFEN_RPORT_EXTRA_CELLS", SystemUtils.StringFromBase64String("0J3QtdGB0YLQsNC90LTQsNGA0YLQvdGL0LUg0Y/Rh9C10LnQutC4"));
                    typeNameCaption_.Add("RALDEVIK_CELL_COMMENT", SystemUtils.StringFromBase64String("0JrQvtC80LXQvdGC0LDRgNC40Lgg0Y/Rh9C10LnQutC4"));
                    typeNameCaption_.Add("RALDEVIK_TREEHEADER", SystemUtils.StringFromBase64String("0JTQtdGA0LXQstC+INCz0YDQsNGE"));
                    typeNameCaption_.Add("RALDEVIK_TREEROWS", SystemUtils.StringFromBase64String("0JTQtdGA0LXQstC+INGB0YLRgNC+0Lo="));
                    typeNameCaption_.Add("RALDEVIK_TABLE_PREV", SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y8g0YLQsNCx0LvQuNGG0Ys="));
                    typeNameCaption_.Add("RALDEVIK_ROW_PREV", SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y8g0YHRgtGA0L7Qug=="));
                    typeNameCaption_.Add("RALDEVIK_HEADER_PREV", SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y8g0LfQsNCz0L7Qu9C+0LLQutC+0LI="));
                    typeNameCaption_.Add("RALDEVIK_TABLE_DEPENDED", SystemUtils.StringFromBase64String("0JfQsNCy0LjRgdC40LzRi9C1INC+0YLRh9GR0YLRiw=="));
                    typeNameCaption_.Add("PRIVONEX_APPROVER", SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQuNC1INGB0L7RgtGA0YPQtNC90LjQutC4"));
                    typeNameCaption_.Add("PRIVONEX_DRAROLIO", SystemUtils.StringFromBase64String("0JzQtdC00LjRhtC40L3RgdC60LjQtSDQvtGA0LPQsNC90LjQt9Cw0YbQuNC4"));
                    typeNameCaption_.Add("IXRIFEN_STATREPORT_MASK", SystemUtils.StringFromBase64String("0JzQsNGB0LrQuCDQstCy0L7QtNCwINC/0L4g0YPQvNC+0LvRh9Cw0L3QuNGO"));
                    typeNameCaption_.Add("PRIVONEX_MLOG", SystemUtils.StringFromBase64String("0J7QsdGA0LDQsdC+0YLQutCw"));
                    typeNameCaption_.Add("PRIVONEX_JRNL", SystemUtils.StringFromBase64String("0K3QutC30LXQvNC/0LvRj9GA0Ys="));
                    typeNameCaption_.Add("PRIVONEX_HISTORY", SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNGPINGE0L7RgNC80Ysg0L7RgtGH0ZHRgtC90L7RgdGC0Lg="));
                    typeNameCaption_.Add("PRIVONEX_REF", SystemUtils.StringFromBase64String("0JfQsNCy0LjRgdC40LzRi9C1INC+0YLRh9GR0YLRiw=="));
                    typeNameCaption_.Add("PRIVONEX_DTABLES", SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y86INCj0LTQsNC70ZHQvdC90YvQtSDRgtCw0LHQu9C40YbRiw=="));
                }
                if (System.Windows.Forms.Application.CurrentCulture.Name == "ru-RU")
                {
                    typeNameCaption_.Add("PRIVONEX", SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDRhNC+0YDQvNGLINC+0YLRh9GR0YLQvdC+0YHRgtC4"));
                    typeNameCaption_.Add("RALDEVIK_PIECE", SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7INC+0YLRh9GR0YLQsA=="));
                    typeNameCaption_.Add("LORRANIA_REPORT_TABLE", SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0LAg0L7RgtGH0ZHRgtC90L7RgdGC0Lg="));
                    typeNameCaption_.Add("LORRANIA_REPORT_TABLE_HEADER", SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDRgtCw0LHQu9C40YbRiw=="));
                    typeNameCaption_.Add("LORRANIA_REPORT_TABLE_ROW", SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINGC0LDQsdC70LjRhtGL"));
                    typeNameCaption_.Add("IXRIFEN_RPORT_EXTRA_CELLS", SystemUtils.StringFromBase64String("0J3QtdGB0YLQsNC90LTQsNGA0YLQvdGL0LUg0Y/Rh9C10LnQutC4"));
                    typeNameCaption_.Add("RALDEVIK_CELL_COMMENT", SystemUtils.StringFromBase64String("0JrQvtC80LXQvdGC0LDRgNC40Lgg0Y/Rh9C10LnQutC4"));
                    typeNameCaption_.Add("RALDEVIK_TREEHEADER", SystemUtils.StringFromBase64String("0JTQtdGA0LXQstC+INCz0YDQsNGE"));
                    typeNameCaption_.Add("RALDEVIK_TREEROWS", SystemUtils.StringFromBase64String("0JTQtdGA0LXQstC+INGB0YLRgNC+0Lo="));
                    typeNameCaption_.Add("RALDEVIK_TABLE_PREV", SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y8g0YLQsNCx0LvQuNGG0Ys="));
                    typeNameCaption_.Add("RALDEVIK_ROW_PREV", SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y8g0YHRgtGA0L7Qug=="));
                    typeNameCaption_.Add("RALDEVIK_HEADER_PREV", SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y8g0LfQsNCz0L7Qu9C+0LLQutC+0LI="));
                    typeNameCaption_.Add("RALDEVIK_TABLE_DEPENDED", SystemUtils.StringFromBase64String("0JfQsNCy0LjRgdC40LzRi9C1INC+0YLRh9GR0YLRiw=="));
                    typeNameCaption_.Add("PRIVONEX_APPROVER", SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQuNC1INGB0L7RgtGA0YPQtNC90LjQutC4"));
                    typeNameCaption_.Add("PRIVONEX_DRAROLIO", SystemUtils.StringFromBase64String("0JzQtdC00LjRhtC40L3RgdC60LjQtSDQvtGA0LPQsNC90LjQt9Cw0YbQuNC4"));
                    typeNameCaption_.Add("IXRIFEN_STATREPORT_MASK", SystemUtils.StringFromBase64String("0JzQsNGB0LrQuCDQstCy0L7QtNCwINC/0L4g0YPQvNC+0LvRh9Cw0L3QuNGO"));
                    typeNameCaption_.Add("PRIVONEX_MLOG", SystemUtils.StringFromBase64String("0J7QsdGA0LDQsdC+0YLQutCw"));
                    typeNameCaption_.Add("PRIVONEX_JRNL", SystemUtils.StringFromBase64String("0K3QutC30LXQvNC/0LvRj9GA0Ys="));
                    typeNameCaption_.Add("PRIVONEX_HISTORY", SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNGPINGE0L7RgNC80Ysg0L7RgtGH0ZHRgtC90L7RgdGC0Lg="));
                    typeNameCaption_.Add("PRIVONEX_REF", SystemUtils.StringFromBase64String("0JfQsNCy0LjRgdC40LzRi9C1INC+0YLRh9GR0YLRiw=="));
                    typeNameCaption_.Add("PRIVONEX_DTABLES", SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y86INCj0LTQsNC70ZHQvdC90YvQtSDRgtCw0LHQu9C40YbRiw=="));
                }
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXObjectControlTab));
                documentStatusControlPRIVONEX.StatusControlResource = resources;
          
                resources.ApplyResources(this.tabPagePRIVONEX, "tabPagePRIVONEX");
                                	resources.ApplyResources(this.tabPageRALDEVIK_PIECE, "tabPageRALDEVIK_PIECE");
                                	resources.ApplyResources(this.tabPagePRIVONEX_APPROVER, "tabPagePRIVONEX_APPROVER");
                                	resources.ApplyResources(this.tabPagePRIVONEX_DRAROLIO, "tabPagePRIVONEX_DRAROLIO");
                                	resources.ApplyResources(this.tabPageIXRIFEN_STATREPORT_MASK, "tabPageIXRIFEN_STATREPORT_MASK");
                                	resources.ApplyResources(this.tabPagePRIVONEX_MLOG, "tabPagePRIVONEX_MLOG");
                                	resources.ApplyResources(this.tabPagePRIVONEX_JRNL, "tabPagePRIVONEX_JRNL");
                                	resources.ApplyResources(this.tabPagePRIVONEX_HISTORY, "tabPagePRIVONEX_HISTORY");
                                	resources.ApplyResources(this.tabPagePRIVONEX_REF, "tabPagePRIVONEX_REF");
                                	resources.ApplyResources(this.tabPagePRIVONEX_DTABLES, "tabPagePRIVONEX_DTABLES");
                                	               
                resources.ApplyResources(this.toolStrip1, "toolStrip1");
                resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
                
                resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
                
                resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
                
                resources.ApplyResources(this.toolStripButtonClose, "toolStripButtonClose");
                resources.ApplyResources(this.toolStripButtonProperty, "toolStripButtonProperty");
                resources.ApplyResources(this.toolStripButtonSecure, "toolStripButtonSecure");
                resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
                
                resources.ApplyResources(this.toolStripButtonXMLExport, "toolStripButtonXMLExport");
                resources.ApplyResources(this.toolStripButtonExportExcel, "toolStripButtonExportExcel");
                resources.ApplyResources(this.toolStripButtonExportWord, "toolStripButtonExportWord");
                resources.ApplyResources(this.toolStripButtonReport, "toolStripButtonReport");
                
                resources.ApplyResources(this.tabPageDocument, "tabPageDocument");
                                
                try
                {
                   Form form_ = this.FindForm();

                   if (form_ != null)
                   {
                       string text_ = resources.GetString("$this.Text");
                       if (!string.IsNullOrWhiteSpace(text_))
                           form_.Text = string.Format(text_, this.Document.Summary);
                       else
                           form_.Text = this.Document.Summary;
                   }
                }
                catch { }
                            }
            ((IControlLocalizable)documentStatusControlPRIVONEX).Localize(localizeParameters);
            documentControlMain.Localize(localizeParameters);
            
												control_PRIVONEX.Localize(localizeParameters);
								control_RALDEVIK_PIECE.Localize(localizeParameters);
								control_PRIVONEX_APPROVER.Localize(localizeParameters);
								control_PRIVONEX_DRAROLIO.Localize(localizeParameters);
								control_IXRIFEN_STATREPORT_MASK.Localize(localizeParameters);
								control_PRIVONEX_MLOG.Localize(localizeParameters);
								control_PRIVONEX_JRNL.Localize(localizeParameters);
								control_PRIVONEX_HISTORY.Localize(localizeParameters);
								control_PRIVONEX_REF.Localize(localizeParameters);
								control_PRIVONEX_DTABLES.Localize(localizeParameters);
					
				
        }
        #endregion
        #region Реализация interface IViewsInfo
        StringDictionary IViewsInfo.GetViewColumns(string ViewName)
        {
            StringDictionary res = new StringDictionary();
            res.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
            res.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
            res.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));

            res.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
            res.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
            res.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));

            switch (ViewName)
            {

                case "viewPRIVONEX":
                        res.Add("Name", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.Name"));
                        res.Add("STDAccOwner", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.STDAccOwner"));
                        res.Add("IsActive", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsActive"));
                        res.Add("ObjectTypeName", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ObjectTypeName"));
                        res.Add("ExcelPage", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPage"));
                        res.Add("ExcelRow", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRow"));
                        res.Add("TheIntervalStyle", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.TheIntervalStyle"));
                        res.Add("ExcelCol", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelCol"));
                        res.Add("ExcelColYear", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColYear"));
                        res.Add("AutoCreate", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.AutoCreate"));
                        res.Add("ExcelPageDate", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageDate"));
                        res.Add("ReportTypeRef", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ReportTypeRef"));
                        res.Add("LastParsed", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.LastParsed"));
                        res.Add("ControlCode", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ControlCode"));
                        res.Add("ExcelColDate", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColDate"));
                        res.Add("ExcelPageQarter", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageQarter"));
                        res.Add("ExcelPageYear", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageYear"));
                        res.Add("ExcelColQarter", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColQarter"));
                        res.Add("ExcelRowQuarter", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowQuarter"));
                        res.Add("ExcelRowDate", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowDate"));
                        res.Add("DayOfWeek", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.DayOfWeek"));
                        res.Add("ExcelRowYear", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowYear"));
                        res.Add("DateProceedFrom", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.DateProceedFrom"));
                        res.Add("IsYearSummary", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsYearSummary"));
                        res.Add("ExcelRowMonth", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowMonth"));
                        res.Add("ExcelColMonth", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColMonth"));
                        res.Add("ExcelPageMonth", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageMonth"));
                        res.Add("IsAllowSubReports", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsAllowSubReports"));
                        res.Add("IsForceSubReports", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsForceSubReports"));
                        res.Add("IsCalculated", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsCalculated"));
                    break;
                case "viewRALDEVIK_PIECE":
                        res.Add("IsActive", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.IsActive"));
                        res.Add("Name", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Name"));
                        res.Add("Code", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Code"));
                        res.Add("Note", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Note"));
                        res.Add("Sequence", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Sequence"));
                    break;
                case "viewLORRANIA_REPORT_TABLE":
                        res.Add("Sequence", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.Sequence"));
                        res.Add("IsActive", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.IsActive"));
                        res.Add("Name", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.Name"));
                        res.Add("DBCode", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.DBCode"));
                        res.Add("IsAutoNIT", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.IsAutoNIT"));
                        res.Add("ControlCode", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.ControlCode"));
                        res.Add("IsUseDataGraphOnly", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.IsUseDataGraphOnly"));
                        res.Add("RowLastExcel", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.RowLastExcel"));
                        res.Add("HeaderLastExcel", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.HeaderLastExcel"));
                        res.Add("HeaderExcel", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.HeaderExcel"));
                        res.Add("RowExcel", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.RowExcel"));
                        res.Add("NextTablePart", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.NextTablePart"));
                    break;
                case "viewLORRANIA_REPORT_TABLE_HEADER":
                        res.Add("Sequence", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.Sequence"));
                        res.Add("Note", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.Note"));
                        res.Add("DBCode", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.DBCode"));
                        res.Add("IsActive", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.IsActive"));
                        res.Add("Name", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.Name"));
                        res.Add("ExcelIndex", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.ExcelIndex"));
                        res.Add("HeaderType", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.HeaderType"));
                        res.Add("THData", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.THData"));
                        res.Add("ExcelMask", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.ExcelMask"));
                        res.Add("DataType", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.DataType"));
                    break;
                case "viewLORRANIA_REPORT_TABLE_ROW":
                        res.Add("Note", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.Note"));
                        res.Add("Sequence", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.Sequence"));
                        res.Add("IsActive", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.IsActive"));
                        res.Add("DBCode", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.DBCode"));
                        res.Add("Name", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.Name"));
                        res.Add("RowType", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.RowType"));
                        res.Add("ExcelIndex", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.ExcelIndex"));
                    break;
                case "viewPRIVONEX_HISTORY":
                        res.Add("DateFrom", resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.DateFrom"));
                        res.Add("DateTo", resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.DateTo"));
                        res.Add("CreatedByRef", resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.CreatedByRef"));
                        res.Add("CreatedDT", resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.CreatedDT"));
                    break;
            }
            return res;

        }
        StringDictionary IViewsInfo.GetDefaultColumns(string PartName)
        {
            StringDictionary res = new StringDictionary();
            res.Add("DocumentID", resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
            res.Add("Document_TypeName", resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
            res.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
            res.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
            res.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
            res.Add("Document_StatusID", resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));
            res.Add("RowID", resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
            res.Add("Row_TypeName", resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
            res.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
            res.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
            res.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));
            switch (PartName)
            {

                case "RALDEVIK_PIECE":
                        res.Add("IsActive", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.IsActive"));
                        res.Add("Name", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Name"));
                        res.Add("Code", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Code"));
                        res.Add("Note", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Note"));
                        res.Add("Sequence", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Sequence"));
                    break;
                case "LORRANIA_REPORT_TABLE":
                        res.Add("Sequence", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.Sequence"));
                        res.Add("IsActive", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.IsActive"));
                        res.Add("Name", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.Name"));
                        res.Add("DBCode", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.DBCode"));
                        res.Add("IsAutoNIT", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.IsAutoNIT"));
                        res.Add("ControlCode", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.ControlCode"));
                        res.Add("IsUseDataGraphOnly", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.IsUseDataGraphOnly"));
                        res.Add("RowLastExcel", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.RowLastExcel"));
                        res.Add("HeaderLastExcel", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.HeaderLastExcel"));
                        res.Add("HeaderExcel", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.HeaderExcel"));
                        res.Add("RowExcel", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.RowExcel"));
                        res.Add("NextTablePart", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.NextTablePart"));
                    break;
                case "LORRANIA_REPORT_TABLE_HEADER":
                        res.Add("Sequence", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.Sequence"));
                        res.Add("Note", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.Note"));
                        res.Add("DBCode", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.DBCode"));
                        res.Add("IsActive", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.IsActive"));
                        res.Add("Name", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.Name"));
                        res.Add("ExcelIndex", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.ExcelIndex"));
                        res.Add("HeaderType", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.HeaderType"));
                        res.Add("THData", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.THData"));
                        res.Add("ExcelMask", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.ExcelMask"));
                        res.Add("DataType", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.DataType"));
                    break;
                case "RALDEVIK_CELL_COMMENT":
                        res.Add("HeaderRef", resources_local.GetString("RALDEVIK_CELL_COMMENT_DefView.ViewColumnCaption.HeaderRef"));
                        res.Add("RowRef", resources_local.GetString("RALDEVIK_CELL_COMMENT_DefView.ViewColumnCaption.RowRef"));
                        res.Add("IsActive", resources_local.GetString("RALDEVIK_CELL_COMMENT_DefView.ViewColumnCaption.IsActive"));
                        res.Add("PresetValue", resources_local.GetString("RALDEVIK_CELL_COMMENT_DefView.ViewColumnCaption.PresetValue"));
                    break;
                case "PRIVONEX_HISTORY":
                        res.Add("DateFrom", resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.DateFrom"));
                        res.Add("DateTo", resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.DateTo"));
                        res.Add("CreatedByRef", resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.CreatedByRef"));
                        res.Add("CreatedDT", resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.CreatedDT"));
                    break;
                case "PRIVONEX_DTABLES":
                        res.Add("CreatedByRef", resources_local.GetString("PRIVONEX_DTABLES_DefView.ViewColumnCaption.CreatedByRef"));
                        res.Add("CreatedDT", resources_local.GetString("PRIVONEX_DTABLES_DefView.ViewColumnCaption.CreatedDT"));
                        res.Add("PreviouseTable", resources_local.GetString("PRIVONEX_DTABLES_DefView.ViewColumnCaption.PreviouseTable"));
                        res.Add("ControleCode", resources_local.GetString("PRIVONEX_DTABLES_DefView.ViewColumnCaption.ControleCode"));
                        res.Add("OldPieceCode", resources_local.GetString("PRIVONEX_DTABLES_DefView.ViewColumnCaption.OldPieceCode"));
                    break;
                case "LORRANIA_REPORT_TABLE_ROW":
                        res.Add("Note", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.Note"));
                        res.Add("Sequence", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.Sequence"));
                        res.Add("IsActive", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.IsActive"));
                        res.Add("DBCode", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.DBCode"));
                        res.Add("Name", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.Name"));
                        res.Add("RowType", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.RowType"));
                        res.Add("ExcelIndex", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.ExcelIndex"));
                    break;
                case "PRIVONEX_MLOG":
                        res.Add("FLDCreatedDT", resources_local.GetString("PRIVONEX_MLOG_DefView.ViewColumnCaption.FLDCreatedDT"));
                        res.Add("CreatedByRefAcc", resources_local.GetString("PRIVONEX_MLOG_DefView.ViewColumnCaption.CreatedByRefAcc"));
                        res.Add("Log", resources_local.GetString("PRIVONEX_MLOG_DefView.ViewColumnCaption.Log"));
                    break;
                case "PRIVONEX_JRNL":
                    break;
                case "IXRIFEN_RPORT_EXTRA_CELLS":
                        res.Add("RowRef", resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.RowRef"));
                        res.Add("HeaderRef", resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.HeaderRef"));
                        res.Add("IsActive", resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.IsActive"));
                        res.Add("DataType", resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.DataType"));
                        res.Add("ExcelMask", resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.ExcelMask"));
                        res.Add("PresetValue", resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.PresetValue"));
                        res.Add("NewRowIndex", resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.NewRowIndex"));
                        res.Add("NewColumnIndex", resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.NewColumnIndex"));
                        res.Add("PresetDRAROLIOData", resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.PresetDRAROLIOData"));
                    break;
                case "RALDEVIK_TREEHEADER":
                        res.Add("Sequence", resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.Sequence"));
                        res.Add("HeaderRef", resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.HeaderRef"));
                        res.Add("LowLevelCount", resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.LowLevelCount"));
                        res.Add("MaxLevels", resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.MaxLevels"));
                        res.Add("Caption", resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.Caption"));
                        res.Add("VMerge", resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.VMerge"));
                        res.Add("RMerge", resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.RMerge"));
                        res.Add("PreferedHeights", resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.PreferedHeights"));
                        res.Add("PreferedWidths", resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.PreferedWidths"));
                    break;
                case "RALDEVIK_TABLE_PREV":
                        res.Add("CreatedByRef", resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.CreatedByRef"));
                        res.Add("CreatedDT", resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.CreatedDT"));
                        res.Add("NewControleCode", resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.NewControleCode"));
                        res.Add("PreviouseTable", resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.PreviouseTable"));
                        res.Add("OldPieceCode", resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.OldPieceCode"));
                        res.Add("NewPieceCode", resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.NewPieceCode"));
                        res.Add("OldControleCode", resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.OldControleCode"));
                        res.Add("OldTableCode", resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.OldTableCode"));
                        res.Add("NewCodeTable", resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.NewCodeTable"));
                    break;
                case "RALDEVIK_TREEROWS":
                        res.Add("Sequence", resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.Sequence"));
                        res.Add("RowRef", resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.RowRef"));
                        res.Add("LowLevelCount", resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.LowLevelCount"));
                        res.Add("MaxLevels", resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.MaxLevels"));
                        res.Add("Caption", resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.Caption"));
                        res.Add("VMerge", resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.VMerge"));
                        res.Add("RMerge", resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.RMerge"));
                        res.Add("PreferedWidths", resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.PreferedWidths"));
                        res.Add("PreferedHeights", resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.PreferedHeights"));
                    break;
                case "RALDEVIK_HEADER_PREV":
                        res.Add("IsPrevDeleted", resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.IsPrevDeleted"));
                        res.Add("CurrentHeader", resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.CurrentHeader"));
                        res.Add("CreatedByRef", resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.CreatedByRef"));
                        res.Add("CreatedDT", resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.CreatedDT"));
                        res.Add("NewControleCode", resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.NewControleCode"));
                        res.Add("OldControleCode", resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.OldControleCode"));
                        res.Add("NewCode", resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.NewCode"));
                        res.Add("OldCode", resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.OldCode"));
                        res.Add("OldHeader", resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.OldHeader"));
                    break;
                case "RALDEVIK_ROW_PREV":
                        res.Add("CurrentRow", resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.CurrentRow"));
                        res.Add("IsPrevDeleted", resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.IsPrevDeleted"));
                        res.Add("CreatedDT", resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.CreatedDT"));
                        res.Add("CreatedByRef", resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.CreatedByRef"));
                        res.Add("NewControleCode", resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.NewControleCode"));
                        res.Add("OldControleCode", resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.OldControleCode"));
                        res.Add("NewCode", resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.NewCode"));
                        res.Add("OldCode", resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.OldCode"));
                        res.Add("OldRow", resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.OldRow"));
                    break;
                case "PRIVONEX_DRAROLIO":
                        res.Add("Sequence", resources_local.GetString("PRIVONEX_DRAROLIO_DefView.ViewColumnCaption.Sequence"));
                        res.Add("DRAROLIORef", resources_local.GetString("PRIVONEX_DRAROLIO_DefView.ViewColumnCaption.DRAROLIORef"));
                    break;
                case "PRIVONEX_REF":
                        res.Add("StatReportRef", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.StatReportRef"));
                        res.Add("IsHavePrev", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsHavePrev"));
                        res.Add("ActiveFrom", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.ActiveFrom"));
                        res.Add("ActiveTo", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.ActiveTo"));
                        res.Add("IsChangesApplied", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsChangesApplied"));
                        res.Add("ApplaiedAt", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.ApplaiedAt"));
                        res.Add("IsHaveToChange", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsHaveToChange"));
                        res.Add("IsFormulaDepends", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsFormulaDepends"));
                        res.Add("IsControleDepends", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsControleDepends"));
                        res.Add("IsMethodicDepends", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsMethodicDepends"));
                        res.Add("IsCopyPrepared", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsCopyPrepared"));
                        res.Add("NewStatReportRef", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.NewStatReportRef"));
                        res.Add("CopyStatReportDate", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.CopyStatReportDate"));
                        res.Add("IsForceCreateCopy", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsForceCreateCopy"));
                    break;
                case "IXRIFEN_STATREPORT_MASK":
                        res.Add("DataType", resources_local.GetString("IXRIFEN_STATREPORT_MASK_DefView.ViewColumnCaption.DataType"));
                        res.Add("ExcelMask", resources_local.GetString("IXRIFEN_STATREPORT_MASK_DefView.ViewColumnCaption.ExcelMask"));
                    break;
                case "PRIVONEX":
                        res.Add("Name", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.Name"));
                        res.Add("STDAccOwner", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.STDAccOwner"));
                        res.Add("IsActive", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsActive"));
                        res.Add("ObjectTypeName", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ObjectTypeName"));
                        res.Add("ExcelPage", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPage"));
                        res.Add("ExcelRow", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRow"));
                        res.Add("TheIntervalStyle", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.TheIntervalStyle"));
                        res.Add("ExcelCol", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelCol"));
                        res.Add("ExcelColYear", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColYear"));
                        res.Add("AutoCreate", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.AutoCreate"));
                        res.Add("ExcelPageDate", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageDate"));
                        res.Add("ReportTypeRef", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ReportTypeRef"));
                        res.Add("LastParsed", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.LastParsed"));
                        res.Add("ControlCode", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ControlCode"));
                        res.Add("ExcelColDate", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColDate"));
                        res.Add("ExcelPageQarter", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageQarter"));
                        res.Add("ExcelPageYear", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageYear"));
                        res.Add("ExcelColQarter", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColQarter"));
                        res.Add("ExcelRowQuarter", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowQuarter"));
                        res.Add("ExcelRowDate", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowDate"));
                        res.Add("DayOfWeek", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.DayOfWeek"));
                        res.Add("ExcelRowYear", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowYear"));
                        res.Add("DateProceedFrom", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.DateProceedFrom"));
                        res.Add("IsYearSummary", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsYearSummary"));
                        res.Add("ExcelRowMonth", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowMonth"));
                        res.Add("ExcelColMonth", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColMonth"));
                        res.Add("ExcelPageMonth", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageMonth"));
                        res.Add("IsAllowSubReports", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsAllowSubReports"));
                        res.Add("IsForceSubReports", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsForceSubReports"));
                        res.Add("IsCalculated", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsCalculated"));
                    break;
                case "RALDEVIK_TABLE_DEPENDED":
                        res.Add("StatReportRef", resources_local.GetString("RALDEVIK_TABLE_DEPENDED_DefView.ViewColumnCaption.StatReportRef"));
                        res.Add("IsHavePrev", resources_local.GetString("RALDEVIK_TABLE_DEPENDED_DefView.ViewColumnCaption.IsHavePrev"));
                        res.Add("ActiveFrom", resources_local.GetString("RALDEVIK_TABLE_DEPENDED_DefView.ViewColumnCaption.ActiveFrom"));
                        res.Add("ActiveTo", resources_local.GetString("RALDEVIK_TABLE_DEPENDED_DefView.ViewColumnCaption.ActiveTo"));
                        res.Add("IsChangesApplied", resources_local.GetString("RALDEVIK_TABLE_DEPENDED_DefView.ViewColumnCaption.IsChangesApplied"));
                        res.Add("ApplaiedAt", resources_local.GetString("RALDEVIK_TABLE_DEPENDED_DefView.ViewColumnCaption.ApplaiedAt"));
                    break;
                case "PRIVONEX_APPROVER":
                        res.Add("Sequence", resources_local.GetString("PRIVONEX_APPROVER_DefView.ViewColumnCaption.Sequence"));
                        res.Add("ApproverRef", resources_local.GetString("PRIVONEX_APPROVER_DefView.ViewColumnCaption.ApproverRef"));
                        res.Add("IsResetApprover", resources_local.GetString("PRIVONEX_APPROVER_DefView.ViewColumnCaption.IsResetApprover"));
                        res.Add("IsBackDRAROLIO", resources_local.GetString("PRIVONEX_APPROVER_DefView.ViewColumnCaption.IsBackDRAROLIO"));
                    break;
            }
            return res;
        }
        StringDictionary IViewsInfo.GetDocumentViewColumns()
        {
            StringDictionary res = new StringDictionary();
            res.Add("DocumentID", resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
            res.Add("Document_TypeName", resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
            res.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
            res.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
            res.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
            res.Add("Document_StatusID", resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));
            res.Add("RowID", resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
            res.Add("Row_TypeName", resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
            res.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
            res.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
            res.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));
            res.Add("Name", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.Name"));
            res.Add("STDAccOwner", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.STDAccOwner"));
            res.Add("IsActive", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.IsActive"));
            res.Add("ObjectTypeName", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ObjectTypeName"));
            res.Add("ExcelPage", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelPage"));
            res.Add("ExcelRow", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelRow"));
            res.Add("TheIntervalStyle", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.TheIntervalStyle"));
            res.Add("ExcelCol", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelCol"));
            res.Add("ExcelColYear", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelColYear"));
            res.Add("AutoCreate", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.AutoCreate"));
            res.Add("ExcelPageDate", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelPageDate"));
            res.Add("ReportTypeRef", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ReportTypeRef"));
            res.Add("LastParsed", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.LastParsed"));
            res.Add("ControlCode", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ControlCode"));
            res.Add("ExcelColDate", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelColDate"));
            res.Add("ExcelPageQarter", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelPageQarter"));
            res.Add("ExcelPageYear", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelPageYear"));
            res.Add("ExcelColQarter", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelColQarter"));
            res.Add("ExcelRowQuarter", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelRowQuarter"));
            res.Add("ExcelRowDate", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelRowDate"));
            res.Add("DayOfWeek", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.DayOfWeek"));
            res.Add("ExcelRowYear", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelRowYear"));
            res.Add("DateProceedFrom", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.DateProceedFrom"));
            res.Add("IsYearSummary", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.IsYearSummary"));
            res.Add("ExcelRowMonth", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelRowMonth"));
            res.Add("ExcelColMonth", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelColMonth"));
            res.Add("ExcelPageMonth", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelPageMonth"));
            res.Add("IsAllowSubReports", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.IsAllowSubReports"));
            res.Add("IsForceSubReports", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.IsForceSubReports"));
            res.Add("IsCalculated", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.IsCalculated"));
            return res;
        }

        #endregion
        #region tabControlEnter
        private void tabControlPRIVONEX_Click(object sender, EventArgs e)
        {
            if (tabControlPRIVONEX.SelectedTab.Equals(tabPagePRIVONEX))
            {tabPagePRIVONEX_Enter(sender, e);}
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPageRALDEVIK_PIECE))
            {tabPageRALDEVIK_PIECE_Enter(sender, e);}
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPagePRIVONEX_APPROVER))
            {tabPagePRIVONEX_APPROVER_Enter(sender, e);}
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPagePRIVONEX_DRAROLIO))
            {tabPagePRIVONEX_DRAROLIO_Enter(sender, e);}
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPageIXRIFEN_STATREPORT_MASK))
            {tabPageIXRIFEN_STATREPORT_MASK_Enter(sender, e);}
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPagePRIVONEX_MLOG))
            {tabPagePRIVONEX_MLOG_Enter(sender, e);}
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPagePRIVONEX_JRNL))
            {tabPagePRIVONEX_JRNL_Enter(sender, e);}
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPagePRIVONEX_HISTORY))
            {tabPagePRIVONEX_HISTORY_Enter(sender, e);}
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPagePRIVONEX_REF))
            {tabPagePRIVONEX_REF_Enter(sender, e);}
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPagePRIVONEX_DTABLES))
            {tabPagePRIVONEX_DTABLES_Enter(sender, e);}
		
        }
		#endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelTop;
        private DocumentStatusControl documentStatusControlPRIVONEX;
        private System.Windows.Forms.Panel panelPRIVONEX;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.TabControl tabControlPRIVONEX;
        private System.Windows.Forms.TabPage tabPagePRIVONEX;
        private PRIVONEXControlTab control_PRIVONEX;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_PIECE;
        private RALDEVIK_PIECEControlTab control_RALDEVIK_PIECE;
        private System.Windows.Forms.TabPage tabPagePRIVONEX_APPROVER;
        private PRIVONEX_APPROVERControlTab control_PRIVONEX_APPROVER;
        private System.Windows.Forms.TabPage tabPagePRIVONEX_DRAROLIO;
        private PRIVONEX_DRAROLIOControlTab control_PRIVONEX_DRAROLIO;
        private System.Windows.Forms.TabPage tabPageIXRIFEN_STATREPORT_MASK;
        private IXRIFEN_STATREPORT_MASKControlTab control_IXRIFEN_STATREPORT_MASK;
        private System.Windows.Forms.TabPage tabPagePRIVONEX_MLOG;
        private PRIVONEX_MLOGControlTab control_PRIVONEX_MLOG;
        private System.Windows.Forms.TabPage tabPagePRIVONEX_JRNL;
        private PRIVONEX_JRNLControlTab control_PRIVONEX_JRNL;
        private System.Windows.Forms.TabPage tabPagePRIVONEX_HISTORY;
        private PRIVONEX_HISTORYControlTab control_PRIVONEX_HISTORY;
        private System.Windows.Forms.TabPage tabPagePRIVONEX_REF;
        private PRIVONEX_REFControlTab control_PRIVONEX_REF;
        private System.Windows.Forms.TabPage tabPagePRIVONEX_DTABLES;
        private PRIVONEX_DTABLESControlTab control_PRIVONEX_DTABLES;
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

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = null;
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXObjectControlTab));

            this.panelTop = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonProperty = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonXMLExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExportExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExportWord = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSecure = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSecure.Enabled = false;
            this.documentStatusControlPRIVONEX = new DocumentStatusControl();
            this.panelPRIVONEX = new System.Windows.Forms.Panel();
            this.tabControlPRIVONEX = new System.Windows.Forms.TabControl();
            this.tabPageDocument = new System.Windows.Forms.TabPage();
			this.documentControlMain = new DocumentControl();
			this.tabPagePRIVONEX = new System.Windows.Forms.TabPage();
            this.control_PRIVONEX = new PRIVONEXControlTab(base.GUIObjectManager, this);
            this.tabPageRALDEVIK_PIECE = new System.Windows.Forms.TabPage();
            this.control_RALDEVIK_PIECE = new RALDEVIK_PIECEControlTab(base.GUIObjectManager, this);
            this.tabPagePRIVONEX_APPROVER = new System.Windows.Forms.TabPage();
            this.control_PRIVONEX_APPROVER = new PRIVONEX_APPROVERControlTab(base.GUIObjectManager, this);
            this.tabPagePRIVONEX_DRAROLIO = new System.Windows.Forms.TabPage();
            this.control_PRIVONEX_DRAROLIO = new PRIVONEX_DRAROLIOControlTab(base.GUIObjectManager, this);
            this.tabPageIXRIFEN_STATREPORT_MASK = new System.Windows.Forms.TabPage();
            this.control_IXRIFEN_STATREPORT_MASK = new IXRIFEN_STATREPORT_MASKControlTab(base.GUIObjectManager, this);
            this.tabPagePRIVONEX_MLOG = new System.Windows.Forms.TabPage();
            this.control_PRIVONEX_MLOG = new PRIVONEX_MLOGControlTab(base.GUIObjectManager, this);
            this.tabPagePRIVONEX_JRNL = new System.Windows.Forms.TabPage();
            this.control_PRIVONEX_JRNL = new PRIVONEX_JRNLControlTab(base.GUIObjectManager, this);
            this.tabPagePRIVONEX_HISTORY = new System.Windows.Forms.TabPage();
            this.control_PRIVONEX_HISTORY = new PRIVONEX_HISTORYControlTab(base.GUIObjectManager, this);
            this.tabPagePRIVONEX_REF = new System.Windows.Forms.TabPage();
            this.control_PRIVONEX_REF = new PRIVONEX_REFControlTab(base.GUIObjectManager, this);
            this.tabPagePRIVONEX_DTABLES = new System.Windows.Forms.TabPage();
            this.control_PRIVONEX_DTABLES = new PRIVONEX_DTABLESControlTab(base.GUIObjectManager, this);
            this.panelBottom = new System.Windows.Forms.Panel();
            this.saveFileDialogMain = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialogMain = new System.Windows.Forms.OpenFileDialog();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.panelTop.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panelPRIVONEX.SuspendLayout();
            this.tabControlPRIVONEX.SuspendLayout();
            this.tabPageDocument.SuspendLayout();

												this.tabPagePRIVONEX.SuspendLayout();
						this.tabPageRALDEVIK_PIECE.SuspendLayout();
						this.tabPagePRIVONEX_APPROVER.SuspendLayout();
						this.tabPagePRIVONEX_DRAROLIO.SuspendLayout();
						this.tabPageIXRIFEN_STATREPORT_MASK.SuspendLayout();
						this.tabPagePRIVONEX_MLOG.SuspendLayout();
						this.tabPagePRIVONEX_JRNL.SuspendLayout();
						this.tabPagePRIVONEX_HISTORY.SuspendLayout();
						this.tabPagePRIVONEX_REF.SuspendLayout();
						this.tabPagePRIVONEX_DTABLES.SuspendLayout();
									
			
			this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.toolStrip1);
            this.panelTop.Controls.Add(this.documentStatusControlPRIVONEX);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(771, 42);
            this.panelTop.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.toolStripButtonReport
            });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(452, 39);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonClose
			// 
            this.toolStripButtonClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClose.Image = BELLERIA.Common.IconExManager.Close_Image;
			this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonClose.Name = "toolStripButtonClose";
            this.toolStripButtonClose.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonClose.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_CLOSE;
			this.toolStripButtonClose.Click += new System.EventHandler(this.toolStripButtonClose_Click);
			// 
			// toolStripButtonProperty
			// 
            this.toolStripButtonProperty.CheckOnClick = true;
            this.toolStripButtonProperty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonProperty.Image = BELLERIA.Common.IconExManager.Settings_Image;
			this.toolStripButtonProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonProperty.Name = "toolStripButtonProperty";
            this.toolStripButtonProperty.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonProperty.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_PROPERTIES;
			this.toolStripButtonProperty.Click += new System.EventHandler(this.toolStripButtonProperty_Click);
			// 
			// toolStripButtonSecure
			// 
            this.toolStripButtonSecure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSecure.Image = BELLERIA.Common.IconExManager.Keys_Image;
            this.toolStripButtonSecure.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSecure.Name = "toolStripButtonSecure";
            this.toolStripButtonSecure.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonSecure.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_RIGHTS;
			this.toolStripButtonSecure.Click += new System.EventHandler(this.toolStripButtonSecure_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			// 
			// toolStripButtonXMLExport
			// 
            this.toolStripButtonXMLExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonXMLExport.Image = BELLERIA.Common.IconExManager.Xml_Image;
			this.toolStripButtonXMLExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonXMLExport.Name = "toolStripButtonXMLExport";
            this.toolStripButtonXMLExport.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonXMLExport.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_XML;
			this.toolStripButtonXMLExport.Click += new System.EventHandler(this.toolStripButtonXMLExport_Click);
            // 
            // toolStripButtonExportExcel
            // 
            this.toolStripButtonExportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExportExcel.Image = BELLERIA.Common.IconExManager.ReportExcel_Image;
            this.toolStripButtonExportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExportExcel.Name = "toolStripButtonExportExcel";
            this.toolStripButtonExportExcel.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonExportExcel.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_EXCEL;
            this.toolStripButtonExportExcel.Click += new System.EventHandler(this.toolStripButtonExportExcel_Click);
            this.toolStripButtonExportExcel.Visible = false;
            // 
            // toolStripButtonExportWord
            // 
            this.toolStripButtonExportWord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExportWord.Image = BELLERIA.Common.IconExManager.ReportWord_Image;
            this.toolStripButtonExportWord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExportWord.Name = "toolStripButtonExportWord";
            this.toolStripButtonExportWord.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonExportWord.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_WORD;
            this.toolStripButtonExportWord.Click += new System.EventHandler(this.toolStripButtonExportWord_Click);
            this.toolStripButtonExportWord.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            this.toolStripSeparator2.Visible = false;
            // 
            // toolStripButtonReport
            // 
            this.toolStripButtonReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonReport.Image = BELLERIA.Common.IconExManager.Report_Image;
            this.toolStripButtonReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonReport.Name = "toolStripButtonReport";
            this.toolStripButtonReport.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonReport.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
            this.toolStripButtonReport.Click += new System.EventHandler(this.toolStripButtonReport_Click);
            this.toolStripButtonReport.Visible = false;
            // 
            // documentStatusControlPRIVONEX
            // 
            this.documentStatusControlPRIVONEX.Location = new System.Drawing.Point(452, 0);
            this.documentStatusControlPRIVONEX.Name = "documentStatusControlPRIVONEX";
            this.documentStatusControlPRIVONEX.Size = new System.Drawing.Size(319, 30);
            this.documentStatusControlPRIVONEX.TabIndex = 0;
            this.documentStatusControlPRIVONEX.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // panelPRIVONEX
            // 
            this.panelPRIVONEX.Controls.Add(this.tabControlPRIVONEX);
            this.panelPRIVONEX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPRIVONEX.Location = new System.Drawing.Point(0, 42);
            this.panelPRIVONEX.Name = "panelPRIVONEX";
            this.panelPRIVONEX.Size = new System.Drawing.Size(771, 305);
            this.panelPRIVONEX.TabIndex = 2;
            // 
            // tabControlPRIVONEX
            // 

												this.tabControlPRIVONEX.Controls.Add(this.tabPagePRIVONEX);
						this.tabControlPRIVONEX.Controls.Add(this.tabPageRALDEVIK_PIECE);
						this.tabControlPRIVONEX.Controls.Add(this.tabPagePRIVONEX_APPROVER);
						this.tabControlPRIVONEX.Controls.Add(this.tabPagePRIVONEX_DRAROLIO);
						this.tabControlPRIVONEX.Controls.Add(this.tabPageIXRIFEN_STATREPORT_MASK);
						this.tabControlPRIVONEX.Controls.Add(this.tabPagePRIVONEX_MLOG);
						this.tabControlPRIVONEX.Controls.Add(this.tabPagePRIVONEX_JRNL);
						this.tabControlPRIVONEX.Controls.Add(this.tabPagePRIVONEX_HISTORY);
						this.tabControlPRIVONEX.Controls.Add(this.tabPagePRIVONEX_REF);
						this.tabControlPRIVONEX.Controls.Add(this.tabPagePRIVONEX_DTABLES);
            this.tabControlPRIVONEX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPRIVONEX.Location = new System.Drawing.Point(0, 0);
            this.tabControlPRIVONEX.Name = "tabControlPRIVONEX";
            this.tabControlPRIVONEX.SelectedIndex = 0;
            this.tabControlPRIVONEX.Size = new System.Drawing.Size(771, 305);
            this.tabControlPRIVONEX.TabIndex = 0;
			this.tabControlPRIVONEX.Click += new System.EventHandler(this.tabControlPRIVONEX_Click);
			// 
			// tabPageDocument
			// 
			this.tabPageDocument.Controls.Add(this.documentControlMain);			
			this.tabPageDocument.Location = new System.Drawing.Point(4, 22);
			this.tabPageDocument.Name = "tabPageDocument";
			this.tabPageDocument.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDocument.Size = new System.Drawing.Size(763, 291);
			this.tabPageDocument.TabIndex = 1;
			this.tabPageDocument.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.DOCUMENT_CAPTION;
			this.tabPageDocument.UseVisualStyleBackColor = true;
			// 
			// documentControlMain
			// 
			this.documentControlMain.AllowCloseButton = false;
			this.documentControlMain.AllowOpenButton = false;
			this.documentControlMain.AllowSaveButton = true;
			this.documentControlMain.AllowSaveXMLButton = false;
			this.documentControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentControlMain.Document = null;
			this.documentControlMain.Location = new System.Drawing.Point(3, 3);
			this.documentControlMain.MinimumSize = new System.Drawing.Size(535, 187);
			this.documentControlMain.Name = "documentControlMain";
			this.documentControlMain.ShowButtonsArea = true;
			this.documentControlMain.ShowStatus = false;
			this.documentControlMain.Size = new System.Drawing.Size(757, 285);
			this.documentControlMain.TabIndex = 0;
			this.documentControlMain.OnSave += new System.ComponentModel.CancelEventHandler(this.documentControlMain_OnSave);
			// 
			// tabPagePRIVONEX
			// 
			this.tabPagePRIVONEX.Controls.Add(this.control_PRIVONEX);
			this.tabPagePRIVONEX.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX.Name = "tabPagePRIVONEX";
			this.tabPagePRIVONEX.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX.Size = new System.Drawing.Size(763, 284);
			this.tabPagePRIVONEX.TabIndex = 0;
			this.tabPagePRIVONEX.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDRhNC+0YDQvNGLINC+0YLRh9GR0YLQvdC+0YHRgtC4");
			this.tabPagePRIVONEX.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX.Enter += new System.EventHandler(this.tabPagePRIVONEX_Enter);
			// 


			this.control_PRIVONEX.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_PRIVONEX.Location = new System.Drawing.Point(3, 3);
			this.control_PRIVONEX.Name = "control_PRIVONEX";
			this.control_PRIVONEX.Size = new System.Drawing.Size(757, 278);
			this.control_PRIVONEX.TabIndex = 0;
			// 
			// tabPageRALDEVIK_PIECE
			// 
			this.tabPageRALDEVIK_PIECE.Controls.Add(this.control_RALDEVIK_PIECE);
			this.tabPageRALDEVIK_PIECE.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_PIECE.Name = "tabPageRALDEVIK_PIECE";
			this.tabPageRALDEVIK_PIECE.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_PIECE.Size = new System.Drawing.Size(763, 284);
			this.tabPageRALDEVIK_PIECE.TabIndex = 0;
			this.tabPageRALDEVIK_PIECE.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7INC+0YLRh9GR0YLQsA==");
			this.tabPageRALDEVIK_PIECE.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_PIECE.Enter += new System.EventHandler(this.tabPageRALDEVIK_PIECE_Enter);
			// 


			this.control_RALDEVIK_PIECE.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_RALDEVIK_PIECE.Location = new System.Drawing.Point(3, 3);
			this.control_RALDEVIK_PIECE.Name = "control_RALDEVIK_PIECE";
			this.control_RALDEVIK_PIECE.Size = new System.Drawing.Size(757, 278);
			this.control_RALDEVIK_PIECE.TabIndex = 0;
			// 
			// tabPagePRIVONEX_APPROVER
			// 
			this.tabPagePRIVONEX_APPROVER.Controls.Add(this.control_PRIVONEX_APPROVER);
			this.tabPagePRIVONEX_APPROVER.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX_APPROVER.Name = "tabPagePRIVONEX_APPROVER";
			this.tabPagePRIVONEX_APPROVER.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX_APPROVER.Size = new System.Drawing.Size(763, 284);
			this.tabPagePRIVONEX_APPROVER.TabIndex = 0;
			this.tabPagePRIVONEX_APPROVER.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQuNC1INGB0L7RgtGA0YPQtNC90LjQutC4");
			this.tabPagePRIVONEX_APPROVER.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX_APPROVER.Enter += new System.EventHandler(this.tabPagePRIVONEX_APPROVER_Enter);
			// 


			this.control_PRIVONEX_APPROVER.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_PRIVONEX_APPROVER.Location = new System.Drawing.Point(3, 3);
			this.control_PRIVONEX_APPROVER.Name = "control_PRIVONEX_APPROVER";
			this.control_PRIVONEX_APPROVER.Size = new System.Drawing.Size(757, 278);
			this.control_PRIVONEX_APPROVER.TabIndex = 0;
			// 
			// tabPagePRIVONEX_DRAROLIO
			// 
			this.tabPagePRIVONEX_DRAROLIO.Controls.Add(this.control_PRIVONEX_DRAROLIO);
			this.tabPagePRIVONEX_DRAROLIO.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX_DRAROLIO.Name = "tabPagePRIVONEX_DRAROLIO";
			this.tabPagePRIVONEX_DRAROLIO.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX_DRAROLIO.Size = new System.Drawing.Size(763, 284);
			this.tabPagePRIVONEX_DRAROLIO.TabIndex = 0;
			this.tabPagePRIVONEX_DRAROLIO.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdC00LjRhtC40L3RgdC60LjQtSDQvtGA0LPQsNC90LjQt9Cw0YbQuNC4");
			this.tabPagePRIVONEX_DRAROLIO.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX_DRAROLIO.Enter += new System.EventHandler(this.tabPagePRIVONEX_DRAROLIO_Enter);
			// 


			this.control_PRIVONEX_DRAROLIO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_PRIVONEX_DRAROLIO.Location = new System.Drawing.Point(3, 3);
			this.control_PRIVONEX_DRAROLIO.Name = "control_PRIVONEX_DRAROLIO";
			this.control_PRIVONEX_DRAROLIO.Size = new System.Drawing.Size(757, 278);
			this.control_PRIVONEX_DRAROLIO.TabIndex = 0;
			// 
			// tabPageIXRIFEN_STATREPORT_MASK
			// 
			this.tabPageIXRIFEN_STATREPORT_MASK.Controls.Add(this.control_IXRIFEN_STATREPORT_MASK);
			this.tabPageIXRIFEN_STATREPORT_MASK.Location = new System.Drawing.Point(4, 22);
			this.tabPageIXRIFEN_STATREPORT_MASK.Name = "tabPageIXRIFEN_STATREPORT_MASK";
			this.tabPageIXRIFEN_STATREPORT_MASK.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageIXRIFEN_STATREPORT_MASK.Size = new System.Drawing.Size(763, 284);
			this.tabPageIXRIFEN_STATREPORT_MASK.TabIndex = 0;
			this.tabPageIXRIFEN_STATREPORT_MASK.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQsNGB0LrQuCDQstCy0L7QtNCwINC/0L4g0YPQvNC+0LvRh9Cw0L3QuNGO");
			this.tabPageIXRIFEN_STATREPORT_MASK.UseVisualStyleBackColor = true;
			this.tabPageIXRIFEN_STATREPORT_MASK.Enter += new System.EventHandler(this.tabPageIXRIFEN_STATREPORT_MASK_Enter);
			// 


			this.control_IXRIFEN_STATREPORT_MASK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_IXRIFEN_STATREPORT_MASK.Location = new System.Drawing.Point(3, 3);
			this.control_IXRIFEN_STATREPORT_MASK.Name = "control_IXRIFEN_STATREPORT_MASK";
			this.control_IXRIFEN_STATREPORT_MASK.Size = new System.Drawing.Size(757, 278);
			this.control_IXRIFEN_STATREPORT_MASK.TabIndex = 0;
			// 
			// tabPagePRIVONEX_MLOG
			// 
			this.tabPagePRIVONEX_MLOG.Controls.Add(this.control_PRIVONEX_MLOG);
			this.tabPagePRIVONEX_MLOG.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX_MLOG.Name = "tabPagePRIVONEX_MLOG";
			this.tabPagePRIVONEX_MLOG.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX_MLOG.Size = new System.Drawing.Size(763, 284);
			this.tabPagePRIVONEX_MLOG.TabIndex = 0;
			this.tabPagePRIVONEX_MLOG.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGA0LDQsdC+0YLQutCw");
			this.tabPagePRIVONEX_MLOG.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX_MLOG.Enter += new System.EventHandler(this.tabPagePRIVONEX_MLOG_Enter);
			// 


			this.control_PRIVONEX_MLOG.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_PRIVONEX_MLOG.Location = new System.Drawing.Point(3, 3);
			this.control_PRIVONEX_MLOG.Name = "control_PRIVONEX_MLOG";
			this.control_PRIVONEX_MLOG.Size = new System.Drawing.Size(757, 278);
			this.control_PRIVONEX_MLOG.TabIndex = 0;
			// 
			// tabPagePRIVONEX_JRNL
			// 
			this.tabPagePRIVONEX_JRNL.Controls.Add(this.control_PRIVONEX_JRNL);
			this.tabPagePRIVONEX_JRNL.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX_JRNL.Name = "tabPagePRIVONEX_JRNL";
			this.tabPagePRIVONEX_JRNL.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX_JRNL.Size = new System.Drawing.Size(763, 284);
			this.tabPagePRIVONEX_JRNL.TabIndex = 0;
			this.tabPagePRIVONEX_JRNL.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0K3QutC30LXQvNC/0LvRj9GA0Ys=");
			this.tabPagePRIVONEX_JRNL.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX_JRNL.Enter += new System.EventHandler(this.tabPagePRIVONEX_JRNL_Enter);
			// 


			this.control_PRIVONEX_JRNL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_PRIVONEX_JRNL.Location = new System.Drawing.Point(3, 3);
			this.control_PRIVONEX_JRNL.Name = "control_PRIVONEX_JRNL";
			this.control_PRIVONEX_JRNL.Size = new System.Drawing.Size(757, 278);
			this.control_PRIVONEX_JRNL.TabIndex = 0;
			// 
			// tabPagePRIVONEX_HISTORY
			// 
			this.tabPagePRIVONEX_HISTORY.Controls.Add(this.control_PRIVONEX_HISTORY);
			this.tabPagePRIVONEX_HISTORY.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX_HISTORY.Name = "tabPagePRIVONEX_HISTORY";
			this.tabPagePRIVONEX_HISTORY.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX_HISTORY.Size = new System.Drawing.Size(763, 284);
			this.tabPagePRIVONEX_HISTORY.TabIndex = 0;
			this.tabPagePRIVONEX_HISTORY.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNGPINGE0L7RgNC80Ysg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
			this.tabPagePRIVONEX_HISTORY.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX_HISTORY.Enter += new System.EventHandler(this.tabPagePRIVONEX_HISTORY_Enter);
			// 


			this.control_PRIVONEX_HISTORY.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_PRIVONEX_HISTORY.Location = new System.Drawing.Point(3, 3);
			this.control_PRIVONEX_HISTORY.Name = "control_PRIVONEX_HISTORY";
			this.control_PRIVONEX_HISTORY.Size = new System.Drawing.Size(757, 278);
			this.control_PRIVONEX_HISTORY.TabIndex = 0;
			// 
			// tabPagePRIVONEX_REF
			// 
			this.tabPagePRIVONEX_REF.Controls.Add(this.control_PRIVONEX_REF);
			this.tabPagePRIVONEX_REF.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX_REF.Name = "tabPagePRIVONEX_REF";
			this.tabPagePRIVONEX_REF.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX_REF.Size = new System.Drawing.Size(763, 284);
			this.tabPagePRIVONEX_REF.TabIndex = 0;
			this.tabPagePRIVONEX_REF.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCy0LjRgdC40LzRi9C1INC+0YLRh9GR0YLRiw==");
			this.tabPagePRIVONEX_REF.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX_REF.Enter += new System.EventHandler(this.tabPagePRIVONEX_REF_Enter);
			// 


			this.control_PRIVONEX_REF.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_PRIVONEX_REF.Location = new System.Drawing.Point(3, 3);
			this.control_PRIVONEX_REF.Name = "control_PRIVONEX_REF";
			this.control_PRIVONEX_REF.Size = new System.Drawing.Size(757, 278);
			this.control_PRIVONEX_REF.TabIndex = 0;
			// 
			// tabPagePRIVONEX_DTABLES
			// 
			this.tabPagePRIVONEX_DTABLES.Controls.Add(this.control_PRIVONEX_DTABLES);
			this.tabPagePRIVONEX_DTABLES.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX_DTABLES.Name = "tabPagePRIVONEX_DTABLES";
			this.tabPagePRIVONEX_DTABLES.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX_DTABLES.Size = new System.Drawing.Size(763, 284);
			this.tabPagePRIVONEX_DTABLES.TabIndex = 0;
			this.tabPagePRIVONEX_DTABLES.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y86INCj0LTQsNC70ZHQvdC90YvQtSDRgtCw0LHQu9C40YbRiw==");
			this.tabPagePRIVONEX_DTABLES.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX_DTABLES.Enter += new System.EventHandler(this.tabPagePRIVONEX_DTABLES_Enter);
			// 


			this.control_PRIVONEX_DTABLES.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_PRIVONEX_DTABLES.Location = new System.Drawing.Point(3, 3);
			this.control_PRIVONEX_DTABLES.Name = "control_PRIVONEX_DTABLES";
			this.control_PRIVONEX_DTABLES.Size = new System.Drawing.Size(757, 278);
			this.control_PRIVONEX_DTABLES.TabIndex = 0;
						// 
			// panelBottom
			// 
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 347);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(771, 36);
			this.panelBottom.TabIndex = 1;
			this.panelBottom.Visible = false;
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
			// 
			// toolStripButtonDelete
			// 
			this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonDelete.Image = BELLERIA.Common.IconExManager.Delete_Image;
			this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDelete.Name = "toolStripButtonDelete";
			this.toolStripButtonDelete.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonDelete.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_DELETE;
			this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
			// 
			// PRIVONEXObjectControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelPRIVONEX);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelTop);
			this.Name = "PRIVONEXObjectControlTab";
			this.Size = new System.Drawing.Size(771, 383);
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panelPRIVONEX.ResumeLayout(false);
			this.tabControlPRIVONEX.ResumeLayout(false);
			this.tabPageDocument.ResumeLayout(false);

												this.tabPagePRIVONEX.ResumeLayout(false);
						this.tabPageRALDEVIK_PIECE.ResumeLayout(false);
						this.tabPagePRIVONEX_APPROVER.ResumeLayout(false);
						this.tabPagePRIVONEX_DRAROLIO.ResumeLayout(false);
						this.tabPageIXRIFEN_STATREPORT_MASK.ResumeLayout(false);
						this.tabPagePRIVONEX_MLOG.ResumeLayout(false);
						this.tabPagePRIVONEX_JRNL.ResumeLayout(false);
						this.tabPagePRIVONEX_HISTORY.ResumeLayout(false);
						this.tabPagePRIVONEX_REF.ResumeLayout(false);
						this.tabPagePRIVONEX_DTABLES.ResumeLayout(false);
									
			
			this.ResumeLayout(false);

        }		
        #endregion
    }
}

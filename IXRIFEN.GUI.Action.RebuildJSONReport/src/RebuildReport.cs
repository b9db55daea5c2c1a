/*
 * A toolbar action that regenerates the stored JSON for the current document and saves it. Init
 * supplies the manager and document, and RunAction does the work while an informer feeds status
 * text to a progress form. RunAction builds structure and report JSON from the first statistical
 * report row and resets its RulesExecuted counter. If the document has a rules document, it also
 * rebuilds the rules, controls and methodics JSON into the first rules row and saves that row
 * before the report row. After both success and a caught failure, the cursor is restored and OnOK
 * is raised.
 */
using System;
using System.Drawing;
using BELLERIA.JSON;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win;
using IXRIFEN.Report.Helper;

namespace IXRIFEN.GUI.Action.RebuildJSONReport
{
    /// <summary>
    /// Rebuilds the prepared JSON of a statistical report and its rules.
    /// </summary>
    public class RebuildReport : IGUIDocumentAction
    {
        protected BELLERIA.GUI.Win.IGUIManager guimanager_ = null;
        protected IDocumentManager manager_ = null;
        protected IDocument document_ = null;
        protected bool readonly_ = false;
        protected bool inited = false;
        protected bool dialogStyle_ = false;
        protected System.Windows.Forms.Form parent_ = null;
        protected string init_xml_subdir_name = "INITXML\\";
        Guid TARGET_CSBLL = new Guid("3951FFDE-61BC-49B0-AA29-EF3AFBC241A7");
        Guid TARGET_CSGUI = new Guid("447D831E-2F59-4755-B0AB-5CB12CCF4B0A");
        Guid TARGET_CSWP = new Guid("245351C8-515B-420A-8990-FD9AB999D14C");
        protected bool CloseEvent_ = false;

        public bool CloseEvent
        {
            get
            {
                return CloseEvent_;
            }
        }

        public RebuildReport()
        {
        }

        /// <summary>
        /// Returns true for any document and control, so the action is offered everywhere.
        /// </summary>
        public bool IsActivate(IDocument document_in, IDocumentControl documentControl_in)
        {

            return true;
        }

        #region IGUIAction Members

        /// <summary>
        /// Adds an item showing Name and the icon, with Caption as its tooltip, and records the
        /// form that owns the tool strip as parent_.
        /// </summary>
        public System.Windows.Forms.ToolStripItem AddToolStripButton(System.Windows.Forms.ToolStrip menu)
        {
            System.Windows.Forms.ToolStripItem tsi = menu.Items.Add(this.Name, this.GetIcon());
            tsi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            tsi.ToolTipText = Caption;
            parent_ = menu.FindForm(); ;
            return tsi;
        }

        public string Caption
        {
            get
            {
                return IXRIFEN.Resources.IXRIFEN.GUI.Action.RebuildJSONReport.Resource.ACTION_CAPTION;
            }
        }

        /// <summary>
        /// Closing is reported to the host as a cancellation through OnCancel.
        /// </summary>
        public void Close()
        {
            if (this.OnCancel != null) this.OnCancel(this, new EventArgs());
        }

        public bool DialogStyle
        {
            get
            {
                return dialogStyle_;
            }
            set
            {
                dialogStyle_ = value;
            }
        }

        public IGUIManager GUIManager
        {
            get { return guimanager_; }
        }

        public Image GetIcon()
        {
            return IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSRebuildReportJSON.ToBitmap();
        }

        public bool Initialized
        {
            get { return inited; }
        }

        public IDocumentManager Manager
        {
            get { return manager_; }
        }

        public string Name
        {
            get
            {
                return IXRIFEN.Resources.IXRIFEN.GUI.Action.RebuildJSONReport.Resource.ACTION_NAME;
            }
        }

        public event EventHandler OnCancel;
        public event EventHandler OnOK;

        public bool ReadOnly
        {
            get
            {
                return readonly_;
            }
            set
            {
                readonly_ = value;
            }
        }
        private void CancelIt()
        {
            if (OnCancel != null) OnCancel(this, new EventArgs());
        }

        public void RunAction()
        {
            // Without a document from Init, RunAction returns at once, and OnOK is not raised.
            if (document_ == null) return;

            // The current cursor is saved so it can be put back after the wait cursor.
            System.Windows.Forms.Cursor Cursor = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            IXRIFEN.GUI.Helper.Common.FormInformerClient newForm = new IXRIFEN.GUI.Helper.Common.FormInformerClient();
            IXRIFENInformerBase informer = new IXRIFENInformerBase();
            newForm.Init(informer, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_PROCESS);
            newForm.ShowProgress = false;
            newForm.CloseOnEnd = false;
            try
            {
                JSONReportBuilder creator = new JSONReportBuilder();
                creator.CurrentInformer = informer;
                newForm.Show();

                JsonableElement jsonableRoot = null;
                JsonableElement reportRoot = null;
                creator.Manager = Manager;
                BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX statReport;
                // The cast throws if the document is not of this type; the catch below turns that
                // into a message box. The row used is the one at index 0.
                statReport = ((BELLERIA.BLL.Objects.PRIVONEX.Document)document_).PRIVONEXCollection[0, true];
                creator.CreateReportJSONs((BELLERIA.BLL.Objects.PRIVONEX.Document)document_, statReport, out jsonableRoot, out reportRoot);
                // The rebuilt report's RulesExecuted property is set to 0 before it is serialized
                // at the end.
                if (reportRoot != null)
                    reportRoot.PropertiesDictionary["RulesExecuted"].Value = 0;
                BELLERIA.BLL.Objects.BRARELOR.Document report_rule_doc;
                // A null result means the document has no rules, so only the report row is rebuilt
                // and saved.
                report_rule_doc = IXRIFEN.Report.Helper.StaticHelpers.GetReportRules(Manager, document_.DocumentID);
                if (report_rule_doc != null)
                {
                    BELLERIA.BLL.Objects.BRARELOR.BRARELOR report_rule_row;
                    report_rule_row = report_rule_doc.BRARELORCollection[0, true];
                    // Old prepared JSON is cleared first, so a part that fails to build is saved
                    // as null instead of keeping earlier output.
                    report_rule_row.PreparedJSONRule = null;
                    report_rule_row.PreparedJSONControles = null;
                    report_rule_row.PreparedJSONMethodics = null;
                    JsonableElement oJeRules = null;
                    informer.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_PROCESS_RULES);
                    // Rules report success through the returned bool, while controls and methodics
                    // report success by returning a non-null element.
                    bool bOkRules = creator.CreateReportRulesJSON(report_rule_doc, out oJeRules);
                    informer.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_PROCESS_CONTROLES);
                    JsonableElement oJeControles = Controles2JSON.CreateControlesJSON(report_rule_doc, informer);
                    informer.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_PROCESS_METHODICS);
                    JsonableElement oJeMethodics = CalculateMethodics2JSON.CreateCalculateMethodicsJSON(report_rule_doc, informer);
                    // The document is made writable only when at least one part was built; the row
                    // is still stamped and saved below when none was.
                    if (bOkRules || oJeControles != null || oJeMethodics != null)
                    {
                        ((BELLERIA.BLL.Document.Document)report_rule_doc).ReadOnly = false;
                        if (bOkRules)
                            report_rule_row.PreparedJSONRule = oJeRules.GetJSON();

                        if (oJeControles != null)
                            report_rule_row.PreparedJSONControles = oJeControles.GetJSON();

                        if (oJeMethodics != null)
                            report_rule_row.PreparedJSONMethodics = oJeMethodics.GetJSON();
                    }
                    report_rule_row.PreparedDT = DateTime.Now;
                    informer.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_SAVING);
                    report_rule_row.Save();
                }
                // The report row is saved only after the rules row, so an exception while
                // processing rules leaves the report JSON unchanged.
                statReport.PreparedJSONStruct = jsonableRoot.GetJSON();
                statReport.PreparedJSONReport = reportRoot.GetJSON();
                // The prepared time is stamped five minutes ahead, so a rebuild at 10:00 stores
                // 10:05.
                statReport.PreparedDT = DateTime.Now.AddMinutes(5.0);
                statReport.Save();
                informer.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_DONE);
                informer.Do_OnDone();
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, and any row already saved stays saved.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            System.Windows.Forms.Cursor.Current = Cursor;
            // OnOK fires after a caught error as well as after success.
            if (OnOK != null) OnOK(this, new EventArgs());
        }

        public bool SelfCreate
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region IGUIDocumentAction Members

        public bool CancelEvent
        {
            get { return false; }
        }

        /// <summary>
        /// Only the managers and the document are kept, and Init must run before RunAction.
        /// </summary>
        public void Init(IGUIManager guiManager, IDocumentManager manager, IDocument document, IDocumentControl document_control, bool ReadOnly)
        {
            manager_ = manager;
            guimanager_ = guiManager;
            document_ = document;
        }

        #endregion
    }
}

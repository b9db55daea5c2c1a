/*
 * Field action that links a report-table row to a source row chosen in a field and copies identity
 * from that source. It sets IsAutoNIT, builds a new name, and appends "NIT" to the source DBCode
 * and ControlCode. Init must run before RunAction, because RunAction reads the stored row control
 * and field. The GUI manager and document manager are only stored and returned through properties.
 * RunAction ends by raising OnOK, and Close raises OnCancel, each only when it has subscribers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win;
using BELLERIA.BLL.Objects.PRIVONEX;
using IXRIFEN.Report.Helper;

namespace IXRIFEN.GUI.Helper.Actions
{
    public class MEIGUIAction_NITChanged : IGUIFieldAction
    {
        #region Fields

        protected IGUIManager guimanager_ = null;
        protected IDocumentManager manager_ = null;
        protected bool readonly_ = false;
        protected bool inited = false;
        protected bool dialogStyle_ = false;
        protected const string ACTION_NAME = "TestAction";
        protected const string ACTION_CAPTIOM = "Run action...";
        /// <summary>
        /// Holds the source row as its value; when not empty, RunAction expects it to be a
        /// BELLERIA.BLL.Fields.FieldRow and dereferences the cast result directly.
        /// </summary>
        protected IField field_;
        /// <summary>
        /// Supplies the row being edited; RunAction casts its Row to LORRANIA_REPORT_TABLE without
        /// a check.
        /// </summary>
        protected IRowControl rowControl_ = null;

        #endregion

        #region IGUIFieldAction Members

        /// <summary>
        /// Returns null, so this action contributes no toolbar item.
        /// </summary>
        public ToolStripItem AddToolStripButton( ToolStrip menu )
        {
            return null;
        }

        /// <summary>
        /// Caption
        /// </summary>
        public string Caption
        {
            get { return ACTION_CAPTIOM; }
        }

        /// <summary>
        /// Close
        /// </summary>
        public void Close()
        {
            if (OnCancel != null)
                OnCancel( this, new EventArgs() );
        }

        /// <summary>
        /// DialogStyle
        /// </summary>
        public bool DialogStyle
        {
            get { return dialogStyle_; }
            set { dialogStyle_ = value; }
        }

        /// <summary>
        /// GUIManager
        /// </summary>
        public IGUIManager GUIManager
        {
            get
            {
                return guimanager_;
            }
        }

        public Image GetIcon()
        {
            return null;
        }

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="guiManager"></param>
        /// <param name="manager"></param>
        /// <param name="field"></param>
        /// <param name="ReadOnly"></param>
        public void Init( IGUIManager guiManager, IDocumentManager manager, IField field, IRowControl rowControl, bool ReadOnly )
        {
            // Stores the references read later by RunAction and the Manager and GUIManager
            // properties; rowControl_ and field_ start null, so RunAction needs this call first.
            manager_ = manager;
            guimanager_ = guiManager;
            field_       = field;
            rowControl_ = rowControl;
        }

        /// <summary>
        /// Initialized
        /// </summary>
        public bool Initialized
        {
            get { return inited; }
        }

        /// <summary>
        /// Manager
        /// </summary>
        public IDocumentManager Manager
        {
            get
            {
                return manager_;
            }
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get { return ACTION_NAME; }
        }

        /// <summary>
        /// OnCancel
        /// </summary>
        public event EventHandler OnCancel;
        /// <summary>
        /// OnOK
        /// </summary>
        public event EventHandler OnOK;

        /// <summary>
        /// ReadOnly
        /// </summary>
        public bool ReadOnly
        {
            get { return readonly_; }
        }

        /// <summary>
        /// RunAction
        /// </summary>
        public void RunAction()
        {
            LORRANIA_REPORT_TABLE selfReportRow = null;

            LORRANIA_REPORT_TABLE row = (LORRANIA_REPORT_TABLE)rowControl_.Row;
            // An empty field only clears the auto flag; the row's name and codes keep whatever
            // they held.
            if (field_.IsEmpty)
            {
                row.IsAutoNIT = enumBoolean.No;
            }
            else
            {
                selfReportRow = ((field_ as BELLERIA.BLL.Fields.FieldRow).Value as LORRANIA_REPORT_TABLE);
                // Choosing the row as its own source is undone: the field is cleared, the flag
                // reset, and selfReportRow nulled so the copy block below is skipped.
                if (selfReportRow != null && selfReportRow.ID == row.ID)
                {
                    (field_ as BELLERIA.BLL.Fields.FieldRow ).Value = null;
                    row.IsAutoNIT = enumBoolean.No;
                    selfReportRow = null;
                }

                if(selfReportRow != null)
                {
                    row.IsAutoNIT = enumBoolean.Yes;
                    string e_DB = selfReportRow.DBCode + "NIT";
                    // names takes the leading part of the source name up to the first space, as
                    // cut by GetDataUpToSymbol; only this part is tested for a number.
                    string names = StringSearchHelper.GetDataUpToSymbol(selfReportRow.Name, ' ', true);
                    string namesend = StringSearchHelper.GetDataUpToSymbol(selfReportRow.Name.Substring(names.Length), ',', true);
                    string e_Code = selfReportRow.ControlCode + "NIT";
                    // Trimming, then dropping one leading '(' and one trailing ')', lets a first
                    // word such as "(12)" parse as 12, while a word such as "Revenue" fails
                    // TryParse and takes the suffix branch.
                    names = names.Trim();
                    bool isDigitNumber = false;
                    if (!string.IsNullOrWhiteSpace(names))
                    {
                        if (names.StartsWith("("))
                            names = names.Substring(1);
                        if (names.EndsWith(")"))
                            names = names.Substring(0, names.Length - 1);
                        if (Int32.TryParse(names, out int tableID))
                        {
                            isDigitNumber = true;
                        }
                    }
                    if (isDigitNumber)
                    {
                        // Example: the source name "(12) Выручка" gives "(12NIT) Выручка". Only the
                        // first occurrence of the number, in the first word, is rewritten.
                        string ePartStr = names + "NIT";
                        // numPos is looked up in the untrimmed full name, so any brackets and text
                        // before the digits survive the splice around the inserted suffix.
                        int numPos = selfReportRow.Name.IndexOf(names, StringComparison.Ordinal);
                        namesend = selfReportRow.Name.Substring(0, numPos) + ePartStr + selfReportRow.Name.Substring(numPos + names.Length);
                        row.Name = namesend;
                    }
                    else
                    {
                        // A name without a leading number gets the fixed text " (Нарастающий
                        // итог)" appended instead.
                        row.Name = selfReportRow.Name + " (Нарастающий итог)";
                    }
                    // Both codes get the suffix in either branch, e.g. DBCode "A1" becomes
                    // "A1NIT".
                    row.DBCode = e_DB;
                    row.ControlCode = e_Code;
                }
            }
            // Reached on every path, including the empty-field and self-pick cases, so OnOK
            // subscribers run even when nothing was copied.
            if (OnOK != null)
                OnOK(this, new EventArgs());
        }

        /// <summary>
        /// SelfCreate
        /// </summary>
        public bool SelfCreate
        {
            get { return false; }
        }
        /// <summary>
        /// CancelEvent
        /// </summary>
        public bool CancelEvent 
        {
            get { return false; }
        }

        #endregion
    }
}

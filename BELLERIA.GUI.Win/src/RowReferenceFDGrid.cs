using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;

using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Common.ResourceManager;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// The row picker window of GUIManager: the row grid of RowReferenceControl in a dialog, in
    /// the way DocumentReference wraps the document grid. OK or a double click hides the window
    /// with DialogResult.OK, so RowInfo and SelectedRows can be read after ShowDialog.
    /// </summary>
    public partial class RowReferenceFDGrid : LocalizableFormBase
    {
        private IRowInfo rowInfo_ = null;

        public RowReferenceFDGrid()
        {
            InitializeComponent();
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        #region Properties

        public int ExtraInfoSelectionStart
        {
            get { return rowReferenceControl.ExtraInfoSelectionStart; }
            set { rowReferenceControl.ExtraInfoSelectionStart = value; }
        }

        public int ExtraInfoSelectionEnd
        {
            get { return rowReferenceControl.ExtraInfoSelectionEnd; }
            set { rowReferenceControl.ExtraInfoSelectionEnd = value; }
        }

        public string ExtraInfo
        {
            get { return rowReferenceControl.ExtraInfo; }
            set { rowReferenceControl.ExtraInfo = value; }
        }

        public StringDictionary FieldMap
        {
            get { return rowReferenceControl.Field_Map; }
            set { rowReferenceControl.Field_Map = value; }
        }

        public IFDFilter Filter
        {
            get { return rowReferenceControl.Filter; }
            set { rowReferenceControl.Filter = value; }
        }

        public bool MultiSelect
        {
            get { return rowReferenceControl.MultiSelect; }
            set { rowReferenceControl.MultiSelect = value; }
        }

        public bool ShowSelectCheckBox
        {
            get { return rowReferenceControl.ShowSelectCheckBox; }
            set { rowReferenceControl.ShowSelectCheckBox = value; }
        }

        public bool Initialized
        {
            get { return rowReferenceControl.Initialized; }
        }

        /// <summary>
        /// The row confirmed with OK; null after Cancel.
        /// </summary>
        public IRowInfo RowInfo
        {
            get { return rowInfo_; }
        }

        public List<IRowInfo> SelectedRows
        {
            get { return rowReferenceControl.SelectedRows; }
        }

        #endregion

        #region Init

        public void Init(IGUIManager guiManager, IDocumentManager manager, string RowType)
        {
            Init(guiManager, manager, RowType, null);
        }

        /// <summary>
        /// Loads the rows of the type with the filter set before; the resources give the column
        /// captions.
        /// </summary>
        public void Init(IGUIManager guiManager, IDocumentManager manager, string RowType, FDComponentResourceManager resources)
        {
            rowInfo_ = null;
            rowReferenceControl.Init(guiManager, manager, RowType, rowReferenceControl.Filter, resources);
        }

        /// <summary>
        /// Reloads the rows, keeping the column layout.
        /// </summary>
        public void RefreshIt()
        {
            rowInfo_ = null;
            rowReferenceControl.RefreshData();
        }

        #endregion

        private void rowReferenceControl_OK_Fire(IRowInfo RowData)
        {
            rowInfo_ = RowData;
            DialogResult = DialogResult.OK;
            Hide();
        }

        private void rowReferenceControl_Cancel_Fire()
        {
            rowInfo_ = null;
            DialogResult = DialogResult.Cancel;
            Hide();
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                string text = GUIManager_ResourceManager.GetString(GUIManager_ResourceManager.RowReferenceFDGrid_Text);
                if (!string.IsNullOrWhiteSpace(text)) this.Text = text;
            }
            this.rowReferenceControl.Localize(localizeParameters);
        }
    }
}

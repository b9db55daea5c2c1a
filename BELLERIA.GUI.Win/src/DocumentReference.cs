/*
 * Modal picker for documents that wraps a DocumentReferenceFDGrid. Most properties pass straight
 * through to the grid, Init configures it for one document type and its layout file, and the
 * grid's OK and Cancel events set DialogResult and hide the form. The chosen document is read
 * afterwards from DocumentInfo, or from SelectedDocuments when multi-select is on.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Resources;

using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;

using BELLERIA.Common.ResourceManager;




namespace BELLERIA.GUI.Win
{
    public partial class DocumentReference : LocalizableFormBase
    {
        public string ExtraInfo
        {
            get { return documentReferenceControl.ExtraInfo; }
            set
            {
                documentReferenceControl.ExtraInfo = value;
            }
        }

        #region -------------- Properties ----------------

        public StringDictionary FieldMap
        {
            get { return documentReferenceControl.Field_Map; }
            set { documentReferenceControl.Field_Map = value; }
        }

        public string SystemLanguage
        {
            get { return documentReferenceControl.SystemLanguage; }
            set { documentReferenceControl.SystemLanguage = value; }
        }

        /// <summary>
        /// Stored only; Init copies it into the grid, so it must be set before Init to take effect.
        /// </summary>
        public IFDFilter Filter
        {
            get { return filter; }
            set { filter = value; }
        }

        /// <summary>
        /// Set only when the grid fires OK; Init resets it to null, so after a Cancel it stays
        /// null.
        /// </summary>
        public IDocumentInfo DocumentInfo { get { return documentInfo; } }


        public bool Initialized
        {
            get { return documentReferenceControl.Initialized; }
        }

        public bool ShowButtons
        {
            get { return this.documentReferenceControl.ShowButtons; }
            set { this.documentReferenceControl.ShowButtons = value; }
        }
        #endregion

        #region ------------- Properties -----------------
        private BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;

        public int ExtraInfoSelectionStart = -1;

        public int ExtraInfoSelectionEnd = -1;

        private string documentType;

        private IFDFilter filter = null;
        private IGUIManager guiManager_;
        private IDocumentManager manager_;
        private IDocumentInfo documentInfo;

        #endregion

        #region ---------------- Procedures ---------------

        public DocumentReference()
        {
            InitializeComponent();
            // Localizes in the constructor, so the title and grid text exist before Init;
            // doLocalize checks LocalizeInterface on these parameters.
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        /// <summary>
        /// Hiding rather than closing lets the caller of ShowDialog read DocumentInfo and
        /// SelectedDocuments afterwards.
        /// </summary>
        private void documentReferenceControl_OK_Fire(IDocumentInfo DocumentData)
        {
            documentInfo = DocumentData;
            DialogResult = DialogResult.OK;
            Hide();
        }

        private void documentReferenceControl_Cancel_Fire()
        {
            DialogResult = DialogResult.Cancel;
            Hide();
        }

        public bool AllowMultiSelect
        {
            get { return documentReferenceControl.AllowMultiSelect; }
            set { documentReferenceControl.AllowMultiSelect = value; }
        }
        public List<IDocumentInfo> SelectedDocuments { get { return this.documentReferenceControl.SelectedDocuments; } }



        #endregion

        #region ------------- Procedures -----------------

        /// <summary>
        /// Must be called when all parameters are settled
        /// </summary>
        public void Init(IGUIManager guiManager, IDocumentManager manager, string TypeName)
        {
            documentInfo = null;
            documentType = TypeName;
            guiManager_ = guiManager;
            manager_ = manager;

            // A null, empty or whitespace type name shows the type list so the user can pick a
            // type; otherwise the list is hidden.
            if (string.IsNullOrWhiteSpace(TypeName))
            {
                documentReferenceControl.ShowTypeList = true;
            }
            else
            {
                documentReferenceControl.ShowTypeList = false;
            }
            documentReferenceControl.Filter = this.filter;

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentReference));
            // The layout file is resolved from the document type, the manager's language code and
            // its layout path, so manager must not be null; an empty TypeName is passed through as
            // is.
            layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.DocumentReference, TypeName, string.Empty, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);

            // The settings file is assigned before the grid's own Init, which runs last.
            documentReferenceControl.SettingsFile = layoutHelper_.FileName;

            documentReferenceControl.Init(guiManager_, manager_, TypeName);

        }
        #endregion




        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                this.Text = GUIManager_ResourceManager.GetString("DocumentReference.Text");
            }
            // The title changes only for interface localization, but the grid is localized
            // whatever the parameters.
            this.documentReferenceControl.Localize(localizeParameters);
        }




    }
}

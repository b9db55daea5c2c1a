/*
 * Shows and edits one STDPersonDocuments row in a Windows Forms panel that holds seven field
 * controls, one for each row field: sequence, document type, active flag, series, number, file and
 * image. Init builds a LayoutHelper from the row's language and layout path, or from the parent
 * collection's when there is no row, and then hands control to PieceRowControlBase, whose hooks
 * are overridden below. ControlCollectionInit binds each control to its row field and registers it
 * by field name in FieldControls. ControlCollectionSetValues pushes row values into the controls,
 * ControlCollectionChangeValues writes them back, and ControlCollectionValidate checks them in a
 * fixed order. doLocalize applies this class's resources to the row summary and to each control,
 * and doControlCollectionClear unhooks and disposes everything registered in FieldControls.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDPerson;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
    /// <summary>
    /// Документы
    /// </summary>
    public class STDPersonDocumentsRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Hosts all seven field controls and fills the row control. InitializeComponent places
        /// them 50 pixels apart, from y=20 down to y=320, each 450x50, in a 734x320 panel. The last
        /// one therefore reaches y=370, and AutoScroll lets the user scroll to it. PanelMain hands
        /// this panel to the base class.
        /// </summary>
        private Panel STDPersonRowPanelMain;
        /// <summary>
        /// Ctr контрол Поле
        /// </summary>
        public FieldControlInt fieldControlSequence = null;
        /// <summary>
        /// Ctr контрол Поле
        /// </summary>
        public FieldControlString fieldControlDocumentType = null;
        /// <summary>
        /// Ctr контрол Поле
        /// </summary>
        public FieldControlEnum fieldControlIsActive = null;
        /// <summary>
        /// Ctr контрол Поле
        /// </summary>
        public FieldControlString fieldControlDocumentSeries = null;
        /// <summary>
        /// Ctr контрол Поле
        /// </summary>
        public FieldControlString fieldControlDocumentNumber = null;
        /// <summary>
        /// Ctr контрол Поле
        /// </summary>
        public FieldControlFile fieldControlDocumentFile = null;
        /// <summary>
        /// Ctr контрол Поле
        /// </summary>
        public FieldControlImage fieldControlDocumentImage = null;

        /// <summary>
        /// Chains to the manager constructor with null, so the field controls are still created but
        /// the constructor skips Localize, which needs a non-null manager.
        /// </summary>
        public STDPersonDocumentsRowControl()
            : this(null)
        {

        }
        /// <summary>
        /// Префикс свойств формы (записывается перед наименованиями файлов)
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Holds designer components. Dispose disposes it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public STDPersonDocumentsRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            // Creates the panel and the seven field controls first, so that the Localize call
            // below reaches doLocalize with the controls present rather than skipping each null
            // one.
            InitializeComponent();

            // Localization runs only at run time and only with a manager, and it uses the
            // application's current culture.
            if (!DesignMode)
                if (manager != null)
                    Localize(new LocalizeParameters(System.Windows.Forms
                                                          .Application
                                                          .CurrentCulture
                                                   , false
                                                   , true
                                                   , false));
        }
        /// <summary>
        /// Инициализирует строку коллекции, устанавливает основные параметры
        /// </summary>
        /// <param name="guiManager">АРМ</param>
        /// <param name="rowToEdit">строка коллекции</param>
        /// <param name="parentRowCollection">коллекция строк</param>
        /// <param name="documentControl">окно документа</param>
        /// <param name="readOnly">Режим только для чтения</param>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, the language and the layout path come from the parent
            // collection's document and that document's manager session, so parentRowCollection
            // must then be non-null. Otherwise both come from the row itself. Both branches use
            // the name STDPersonDocuments as the layout key.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, nameof(STDPersonDocuments), string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, nameof(STDPersonDocuments), string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            // layoutHelper_ is assigned before the base Init runs. propertiesFileName and
            // propertiesFullFileName dereference it, so they fail while it is still null.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }
        /// <summary>
        /// Устанавливает префикс свойств контрола (префикс записывается перед наименованиями файлов)
        /// </summary>
        /// <param name="prefix">Префикс</param>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
        /// <summary>
        /// Возвращает имя файла, в котором, хранятся свойства контрола
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                // The settings file name comes from the layout helper built in Init, not from the
                // control's name.
                return layoutHelper_.GetSettingsFileName();
            }
        }

        protected override string propertiesFullFileName
        {
            get
            {
                // Returns the full path held by the same layout helper, unlike propertiesFileName,
                // which asks it for the settings file name.
                return layoutHelper_.FileName;
            }
        }

        /// <summary>
        /// Присвоение значений контролам полей
        /// </summary>
        /// <param name="Row">Строка</param>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // For each field, the value comes from the matching FIELD_ member of the row cast to
            // STDPersonDocuments, followed by the document's type mode and structure name. For a
            // row of any other type the as-cast yields null and the member access throws
            // NullReferenceException.
            fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.STDPerson.STDPersonDocuments).FIELD_Sequence;
            fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlSequence.DocumentStructName = DocumentStructName;
            fieldControlDocumentType.FieldValue = (Row as BELLERIA.BLL.Objects.STDPerson.STDPersonDocuments).FIELD_DocumentType;
            fieldControlDocumentType.DocumentTypeMode = DocumentTypeMode;
            fieldControlDocumentType.DocumentStructName = DocumentStructName;
            fieldControlIsActive.FieldValue = (Row as BELLERIA.BLL.Objects.STDPerson.STDPersonDocuments).FIELD_IsActive;
            fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsActive.DocumentStructName = DocumentStructName;
            fieldControlDocumentSeries.FieldValue = (Row as BELLERIA.BLL.Objects.STDPerson.STDPersonDocuments).FIELD_DocumentSeries;
            fieldControlDocumentSeries.DocumentTypeMode = DocumentTypeMode;
            fieldControlDocumentSeries.DocumentStructName = DocumentStructName;
            fieldControlDocumentNumber.FieldValue = (Row as BELLERIA.BLL.Objects.STDPerson.STDPersonDocuments).FIELD_DocumentNumber;
            fieldControlDocumentNumber.DocumentTypeMode = DocumentTypeMode;
            fieldControlDocumentNumber.DocumentStructName = DocumentStructName;
            fieldControlDocumentFile.FieldValue = (Row as BELLERIA.BLL.Objects.STDPerson.STDPersonDocuments).FIELD_DocumentFile;
            fieldControlDocumentFile.DocumentTypeMode = DocumentTypeMode;
            fieldControlDocumentFile.DocumentStructName = DocumentStructName;
            fieldControlDocumentImage.FieldValue = (Row as BELLERIA.BLL.Objects.STDPerson.STDPersonDocuments).FIELD_DocumentImage;
            fieldControlDocumentImage.DocumentTypeMode = DocumentTypeMode;
            fieldControlDocumentImage.DocumentStructName = DocumentStructName;

            // The base handling runs only after all seven controls hold the row's values.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Возвращает контрол по имени поля
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Names are exact, case-sensitive matches of the row's field names. For example,
            // "DocumentNumber" returns fieldControlDocumentNumber, while "documentnumber" or any
            // unknown name leaves result null.
            IFieldControl result = null;

            switch (fieldName)
            {
                case "Sequence":
                    result = fieldControlSequence;
                    break;
                case "DocumentType":
                    result = fieldControlDocumentType;
                    break;
                case "IsActive":
                    result = fieldControlIsActive;
                    break;
                case "DocumentSeries":
                    result = fieldControlDocumentSeries;
                    break;
                case "DocumentNumber":
                    result = fieldControlDocumentNumber;
                    break;
                case "DocumentFile":
                    result = fieldControlDocumentFile;
                    break;
                case "DocumentImage":
                    result = fieldControlDocumentImage;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Считывание данных с полей и запись в строку
        /// </summary>
        /// <param name="Row">Строка</param>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Each control receives both the row's field and the row itself, in the same field
            // order as ControlCollectionSetValues.
            fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.STDPerson.STDPersonDocuments).FIELD_Sequence, Row);
            fieldControlDocumentType.ChangeField((Row as BELLERIA.BLL.Objects.STDPerson.STDPersonDocuments).FIELD_DocumentType, Row);
            fieldControlIsActive.ChangeField((Row as BELLERIA.BLL.Objects.STDPerson.STDPersonDocuments).FIELD_IsActive, Row);
            fieldControlDocumentSeries.ChangeField((Row as BELLERIA.BLL.Objects.STDPerson.STDPersonDocuments).FIELD_DocumentSeries, Row);
            fieldControlDocumentNumber.ChangeField((Row as BELLERIA.BLL.Objects.STDPerson.STDPersonDocuments).FIELD_DocumentNumber, Row);
            fieldControlDocumentFile.ChangeField((Row as BELLERIA.BLL.Objects.STDPerson.STDPersonDocuments).FIELD_DocumentFile, Row);
            fieldControlDocumentImage.ChangeField((Row as BELLERIA.BLL.Objects.STDPerson.STDPersonDocuments).FIELD_DocumentImage, Row);

            // The base handling runs after all seven fields have been written back to the row.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Инициализация полей коллекции контролов
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // The tooltip texts come from this class's resources under the keys
            // "<controlName>.FieldCaptionToolTip" and "<controlName>.FieldEditToolTip".
            // ComponentResourceManager.GetString returns null when a key is missing.
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonDocumentsRowControl));
            string caption = string.Empty;

            string helpToolTip = string.Empty;
            string helpEditToolTip = string.Empty;


            // Порядок
            helpToolTip = resourceManager.GetString("fieldControlSequence.FieldCaptionToolTip");
            // The same steps repeat for each field below: look up the two tooltips, clear
            // XmlValue, set the parent, initialize the control, hook its events, register it and
            // subscribe it.
            helpEditToolTip = resourceManager.GetString("fieldControlSequence.FieldEditToolTip");
            fieldControlSequence.XmlValue = "";
            fieldControlSequence.ParentControl = this;
            // The nullability and the caption passed in come from the field's own metadata, not
            // from the designer values set in InitializeComponent. All seven controls share
            // toolTip1.
            fieldControlSequence.ControlInit(GUIManager
                                , Row
                                , ((STDPersonDocuments)Row).FIELD_Sequence
                                , ReadOnly
                                , Manager
                                , ((STDPersonDocuments)Row).FIELD_Sequence.AllowDBNull
                                , ((STDPersonDocuments)Row).FIELD_Sequence.Caption
                                , toolTip1
                                , helpToolTip
                                , helpEditToolTip);

            // Data changes and errors from every field control go to the same two row-level
            // handlers.
            fieldControlSequence.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlSequence.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // FieldControls is keyed by the field's Name. doControlCollectionClear later walks
            // these entries to unhook and dispose the controls.
            FieldControls.Add(((STDPersonDocuments)Row).FIELD_Sequence.Name, fieldControlSequence);
            // A document control exists only when Init received one. In that case it is also told
            // which field each control edits.
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, ((STDPersonDocuments)Row).FIELD_Sequence);
            // Тип документа
            helpToolTip = resourceManager.GetString("fieldControlDocumentType.FieldCaptionToolTip");
            helpEditToolTip = resourceManager.GetString("fieldControlDocumentType.FieldEditToolTip");
            fieldControlDocumentType.XmlValue = "";
            fieldControlDocumentType.ParentControl = this;
            fieldControlDocumentType.ControlInit(GUIManager
                                , Row
                                , ((STDPersonDocuments)Row).FIELD_DocumentType
                                , ReadOnly
                                , Manager
                                , ((STDPersonDocuments)Row).FIELD_DocumentType.AllowDBNull
                                , ((STDPersonDocuments)Row).FIELD_DocumentType.Caption
                                , toolTip1
                                , helpToolTip
                                , helpEditToolTip);

            // Same event wiring as the sequence control. Here the row's DocumentType field
            // supplies the nullability and the caption.
            fieldControlDocumentType.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlDocumentType.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((STDPersonDocuments)Row).FIELD_DocumentType.Name, fieldControlDocumentType);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlDocumentType, ((STDPersonDocuments)Row).FIELD_DocumentType);
            // Актив
            helpToolTip = resourceManager.GetString("fieldControlIsActive.FieldCaptionToolTip");
            helpEditToolTip = resourceManager.GetString("fieldControlIsActive.FieldEditToolTip");
            fieldControlIsActive.XmlValue = "";
            fieldControlIsActive.ParentControl = this;
            fieldControlIsActive.ControlInit(GUIManager
                                , Row
                                , ((STDPersonDocuments)Row).FIELD_IsActive
                                , ReadOnly
                                , Manager
                                , ((STDPersonDocuments)Row).FIELD_IsActive.AllowDBNull
                                , ((STDPersonDocuments)Row).FIELD_IsActive.Caption
                                , toolTip1
                                , helpToolTip
                                , helpEditToolTip);

            fieldControlIsActive.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsActive.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // The IsActive control is registered under that field's Name, the key GetFieldControl
            // also matches as "IsActive".
            FieldControls.Add(((STDPersonDocuments)Row).FIELD_IsActive.Name, fieldControlIsActive);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsActive, ((STDPersonDocuments)Row).FIELD_IsActive);
            // Серия
            helpToolTip = resourceManager.GetString("fieldControlDocumentSeries.FieldCaptionToolTip");
            helpEditToolTip = resourceManager.GetString("fieldControlDocumentSeries.FieldEditToolTip");
            fieldControlDocumentSeries.XmlValue = "";
            fieldControlDocumentSeries.ParentControl = this;
            fieldControlDocumentSeries.ControlInit(GUIManager
                                , Row
                                , ((STDPersonDocuments)Row).FIELD_DocumentSeries
                                , ReadOnly
                                , Manager
                                , ((STDPersonDocuments)Row).FIELD_DocumentSeries.AllowDBNull
                                , ((STDPersonDocuments)Row).FIELD_DocumentSeries.Caption
                                , toolTip1
                                , helpToolTip
                                , helpEditToolTip);

            fieldControlDocumentSeries.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlDocumentSeries.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // Same pattern for DocumentSeries. Note that DocumentSeries and DocumentNumber both
            // use FieldControlString, just like DocumentType.
            FieldControls.Add(((STDPersonDocuments)Row).FIELD_DocumentSeries.Name, fieldControlDocumentSeries);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlDocumentSeries, ((STDPersonDocuments)Row).FIELD_DocumentSeries);
            // Номер
            helpToolTip = resourceManager.GetString("fieldControlDocumentNumber.FieldCaptionToolTip");
            helpEditToolTip = resourceManager.GetString("fieldControlDocumentNumber.FieldEditToolTip");
            fieldControlDocumentNumber.XmlValue = "";
            fieldControlDocumentNumber.ParentControl = this;
            fieldControlDocumentNumber.ControlInit(GUIManager
                                , Row
                                , ((STDPersonDocuments)Row).FIELD_DocumentNumber
                                , ReadOnly
                                , Manager
                                , ((STDPersonDocuments)Row).FIELD_DocumentNumber.AllowDBNull
                                , ((STDPersonDocuments)Row).FIELD_DocumentNumber.Caption
                                , toolTip1
                                , helpToolTip
                                , helpEditToolTip);

            fieldControlDocumentNumber.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlDocumentNumber.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((STDPersonDocuments)Row).FIELD_DocumentNumber.Name, fieldControlDocumentNumber);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlDocumentNumber, ((STDPersonDocuments)Row).FIELD_DocumentNumber);
            // Файл
            helpToolTip = resourceManager.GetString("fieldControlDocumentFile.FieldCaptionToolTip");
            helpEditToolTip = resourceManager.GetString("fieldControlDocumentFile.FieldEditToolTip");
            fieldControlDocumentFile.XmlValue = "";
            fieldControlDocumentFile.ParentControl = this;
            fieldControlDocumentFile.ControlInit(GUIManager
                                , Row
                                , ((STDPersonDocuments)Row).FIELD_DocumentFile
                                , ReadOnly
                                , Manager
                                , ((STDPersonDocuments)Row).FIELD_DocumentFile.AllowDBNull
                                , ((STDPersonDocuments)Row).FIELD_DocumentFile.Caption
                                , toolTip1
                                , helpToolTip
                                , helpEditToolTip);

            fieldControlDocumentFile.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlDocumentFile.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // The file control follows the same init, event and registration steps as the text and
            // number fields.
            FieldControls.Add(((STDPersonDocuments)Row).FIELD_DocumentFile.Name, fieldControlDocumentFile);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlDocumentFile, ((STDPersonDocuments)Row).FIELD_DocumentFile);
            // Изображение документа
            helpToolTip = resourceManager.GetString("fieldControlDocumentImage.FieldCaptionToolTip");
            helpEditToolTip = resourceManager.GetString("fieldControlDocumentImage.FieldEditToolTip");
            fieldControlDocumentImage.XmlValue = "";
            fieldControlDocumentImage.ParentControl = this;
            fieldControlDocumentImage.ControlInit(GUIManager
                                , Row
                                , ((STDPersonDocuments)Row).FIELD_DocumentImage
                                , ReadOnly
                                , Manager
                                , ((STDPersonDocuments)Row).FIELD_DocumentImage.AllowDBNull
                                , ((STDPersonDocuments)Row).FIELD_DocumentImage.Caption
                                , toolTip1
                                , helpToolTip
                                , helpEditToolTip);

            fieldControlDocumentImage.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlDocumentImage.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // DocumentImage is the last entry added, after the other six fields.
            FieldControls.Add(((STDPersonDocuments)Row).FIELD_DocumentImage.Name, fieldControlDocumentImage);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlDocumentImage, ((STDPersonDocuments)Row).FIELD_DocumentImage);

            // The base handling runs only after all seven controls are initialized and registered.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Очищение контролов
        /// </summary>
        /// <returns>Результат очищения контролов</returns>
        protected override bool doControlCollectionClear()
        {
            // Stays true unless an exception escapes the loop or the Clear call.
            bool result = true;

            try
            {
                foreach (DictionaryEntry entry in FieldControls)
                {
                    // Every entry is cast to FieldControlBase, which all seven controls registered
                    // in ControlCollectionInit are.
                    FieldControlBase ctr = (FieldControlBase)entry.Value;
                    // Delegate removal matches on target and method, so this newly built handler
                    // removes the one added in ControlCollectionInit.
                    ctr.OnDataChanged -= new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // Each control leaves the panel before it is disposed.
                    STDPersonRowPanelMain.Controls.Remove(ctr);
                    ctr.Dispose();
                }
                
                // The dictionary is cleared after the loop, because removing entries while
                // enumerating them would throw.
                FieldControls.Clear();
            }
            catch
            {
                // An exception stops the loop. The controls already handled stay disposed,
                // FieldControls keeps all its entries, and the method returns false.
                result = false;
            }
            
            return result;
        }

        protected override bool ControlCollectionValidate()
        {
            // && short-circuits. For example, if the DocumentType control fails, IsActive through
            // DocumentImage are not validated at all, and Result stays false.
            bool Result = true;
            Result = Result && fieldControlSequence.ValidateFieldValue();
            Result = Result && fieldControlDocumentType.ValidateFieldValue();
            Result = Result && fieldControlIsActive.ValidateFieldValue();
            Result = Result && fieldControlDocumentSeries.ValidateFieldValue();
            Result = Result && fieldControlDocumentNumber.ValidateFieldValue();
            Result = Result && fieldControlDocumentFile.ValidateFieldValue();
            Result = Result && fieldControlDocumentImage.ValidateFieldValue();

            // Runs whatever the validation result, and before the result is returned.
            AfterControlCollectionValidate();
            
            return Result;
        }

        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // In the designer, entering the panel raises no selection.
            if (DesignMode) return;

            // When focus enters the panel, this row control reports itself as the active item, of
            // kind IRowControl.
            this.Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override System.Windows.Forms.Panel PanelMain
        {
            get
            {
                // Gives the base class the panel that hosts the field controls.
                return this.STDPersonRowPanelMain;
            }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localization runs first, then this class's own resources are applied.
            base.doLocalize(localizeParameters);

            // Uses the same resource set as ControlCollectionInit, keyed by this class's type.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonDocumentsRowControl));

            // The summary template is set only when a row is bound. Until then only the controls
            // are localized.
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // Порядок
            if (fieldControlSequence != null)
            {
                // Each control receives the resource set before its own Localize, so it reads its
                // texts from this class's resources. The null checks skip any control not yet
                // created.
                fieldControlSequence.InterfaceResourceSet = resources;
                fieldControlSequence.Localize(localizeParameters);
            }
            // Тип документа
            if (fieldControlDocumentType != null)
            {
                // Same order for the document type control: resources first, then Localize.
                fieldControlDocumentType.InterfaceResourceSet = resources;
                fieldControlDocumentType.Localize(localizeParameters);
            }
            // Актив
            if (fieldControlIsActive != null)
            {
                fieldControlIsActive.InterfaceResourceSet = resources;
                fieldControlIsActive.Localize(localizeParameters);
            }
            // Серия
            if (fieldControlDocumentSeries != null)
            {
                fieldControlDocumentSeries.InterfaceResourceSet = resources;
                fieldControlDocumentSeries.Localize(localizeParameters);
            }
            // Номер
            if (fieldControlDocumentNumber != null)
            {
                fieldControlDocumentNumber.InterfaceResourceSet = resources;
                fieldControlDocumentNumber.Localize(localizeParameters);
            }
            // Файл
            if (fieldControlDocumentFile != null)
            {
                fieldControlDocumentFile.InterfaceResourceSet = resources;
                fieldControlDocumentFile.Localize(localizeParameters);
            }
            // Изображение документа
            if (fieldControlDocumentImage != null)
            {
                fieldControlDocumentImage.InterfaceResourceSet = resources;
                // The image control is localized last, completing the same order as
                // ControlCollectionInit.
                fieldControlDocumentImage.Localize(localizeParameters);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The panel and field controls are left
            // to base.Dispose and the control tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base class always gets its turn.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.STDPersonRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new FieldControlInt(this.GUIObjectManager);
            this.fieldControlDocumentType = new FieldControlString(this.GUIObjectManager);
            this.fieldControlIsActive = new FieldControlEnum(this.GUIObjectManager);
            this.fieldControlDocumentSeries = new FieldControlString(this.GUIObjectManager);
            this.fieldControlDocumentNumber = new FieldControlString(this.GUIObjectManager);
            this.fieldControlDocumentFile = new FieldControlFile(this.GUIObjectManager);
            this.fieldControlDocumentImage = new FieldControlImage(this.GUIObjectManager);
            this.STDPersonRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDPersonRowPanelMain
            // 
            this.STDPersonRowPanelMain.AutoScroll = true;
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlDocumentType);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlIsActive);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlDocumentSeries);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlDocumentNumber);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlDocumentFile);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlDocumentImage);
            this.STDPersonRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPersonRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDPersonRowPanelMain.Name = "STDPersonRowPanelMain";
            this.STDPersonRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDPersonRowPanelMain.TabIndex = 0;
            this.STDPersonRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 1;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlDocumentType
            // 
            this.fieldControlDocumentType.AllowNull = true;
            this.fieldControlDocumentType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC00L7QutGD0LzQtdC90YLQsA==");
            this.fieldControlDocumentType.IsFieldReadOnly = false;
            this.fieldControlDocumentType.Location = new System.Drawing.Point(20, 70);
            this.fieldControlDocumentType.Name = "fieldControlDocumentType";
            this.fieldControlDocumentType.Row = null;
            this.fieldControlDocumentType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDocumentType.TabIndex = 1;
            this.fieldControlDocumentType.Value = null;
            // 
            // fieldControlIsActive
            // 
            this.fieldControlIsActive.AllowNull = true;
            this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90YvQuQ==");
            this.fieldControlIsActive.IsFieldReadOnly = false;
            this.fieldControlIsActive.Location = new System.Drawing.Point(20, 120);
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Row = null;
            this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsActive.TabIndex = 1;
            this.fieldControlIsActive.Value = null;
            // 
            // fieldControlDocumentSeries
            // 
            this.fieldControlDocumentSeries.AllowNull = true;
            this.fieldControlDocumentSeries.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQtdGA0LjRjyA=");
            this.fieldControlDocumentSeries.IsFieldReadOnly = false;
            this.fieldControlDocumentSeries.Location = new System.Drawing.Point(20, 170);
            this.fieldControlDocumentSeries.Name = "fieldControlDocumentSeries";
            this.fieldControlDocumentSeries.Row = null;
            this.fieldControlDocumentSeries.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDocumentSeries.TabIndex = 1;
            this.fieldControlDocumentSeries.Value = null;
            // 
            // fieldControlDocumentNumber
            // 
            this.fieldControlDocumentNumber.AllowNull = true;
            this.fieldControlDocumentNumber.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDQtNC+0LrRg9C80LXQvdGC0LA=");
            this.fieldControlDocumentNumber.IsFieldReadOnly = false;
            this.fieldControlDocumentNumber.Location = new System.Drawing.Point(20, 220);
            this.fieldControlDocumentNumber.Name = "fieldControlDocumentNumber";
            this.fieldControlDocumentNumber.Row = null;
            this.fieldControlDocumentNumber.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDocumentNumber.TabIndex = 1;
            this.fieldControlDocumentNumber.Value = null;
            // 
            // fieldControlDocumentFile
            // 
            this.fieldControlDocumentFile.AllowNull = true;
            this.fieldControlDocumentFile.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC50Ls=");
            this.fieldControlDocumentFile.IsFieldReadOnly = false;
            this.fieldControlDocumentFile.Location = new System.Drawing.Point(20, 270);
            this.fieldControlDocumentFile.Name = "fieldControlDocumentFile";
            this.fieldControlDocumentFile.Row = null;
            this.fieldControlDocumentFile.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDocumentFile.TabIndex = 1;
            this.fieldControlDocumentFile.Value = null;
            // 
            // fieldControlDocumentImage
            // 
            this.fieldControlDocumentImage.AllowNull = true;
            this.fieldControlDocumentImage.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQt9C+0LHRgNCw0LbQtdC90LjQtQ==");
            this.fieldControlDocumentImage.IsFieldReadOnly = false;
            this.fieldControlDocumentImage.Location = new System.Drawing.Point(20, 320);
            this.fieldControlDocumentImage.Name = "fieldControlDocumentImage";
            this.fieldControlDocumentImage.Row = null;
            this.fieldControlDocumentImage.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDocumentImage.TabIndex = 1;
            this.fieldControlDocumentImage.Value = null;
            // 
            // STDPersonDocumentsRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDPersonRowPanelMain);
            this.Name = "STDPersonDocumentsRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDPersonRowPanelMain, 0);
            this.STDPersonRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region [Custom Code]

        /// <summary>
        /// Выполняет дополнительные операции после конструктора до инициализации
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook. Because it never sets args.Cancel, this class never stops a close.
        /// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }

        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        protected override void AfterFormDesign_CustomCode()
        {
        }

        protected override void AfterSetButtons_CustomCode()
        {
        }

        protected override void AfterDelete_CustomCode()
        {
        }

        protected override void AfterEdit_CustomCode()
        {
        }

        protected override void AfterSelection_CustomCode()
        {
        }

        /// <summary>
        /// This and the hooks above it are empty, so this row type adds nothing to the base
        /// behavior at those points.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }
        #endregion
    }
}

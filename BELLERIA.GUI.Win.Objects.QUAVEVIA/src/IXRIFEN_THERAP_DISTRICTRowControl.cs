/*
 * Declares a WinForms editor for one IXRIFEN_THERAP_DISTRICT row, driven by overrides that the
 * base class calls. The constructor builds and localizes the controls, Init chooses where the
 * layout comes from, and ControlCollectionInit ties each control to its row field.
 * ControlCollectionSetValues copies values into the controls and ControlCollectionChangeValues
 * copies them back, and doControlCollectionClear tears the controls down. Initialization, value
 * copying and validation all walk the seven controls in the same order, ending with a call to the
 * base. The FieldControls map is the state shared between initialization and teardown;
 * GetFieldControl reaches the same instances through a fixed name table.
 */
namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using BELLERIA.Common;

    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Objects.QUAVEVIA;
    using BELLERIA.GUI.GUIEvents;
    using BELLERIA.GUI.Win.Common;
    using BELLERIA.Resources;
    using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

    /// <summary>
    /// Editing panel for one IXRIFEN_THERAP_DISTRICT row. It binds seven field controls to the row's
    /// fields, writes edits back, validates them in a fixed order and loads its layout through
    /// LayoutHelper.
    /// </summary>
    public class IXRIFEN_THERAP_DISTRICTRowControl : PieceRowControlBase
    {
        /// <summary>
        /// Parent of all seven field controls, docked to fill this control. PanelMain returns it,
        /// and doControlCollectionClear removes each control from it before disposing the control.
        /// </summary>
        private System.Windows.Forms.Panel QUAVEVIARowPanelMain;
        /// <summary>
        /// These controls are public, and GetFieldControl returns the same instances by field name.
        /// InitializeComponent creates each one against GUIObjectManager, so they exist from
        /// construction on, before Init supplies any row.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlThDRAROLIO;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTHType;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlFIO;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlPCount;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlDistrict;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCode;
        // Public
        public IXRIFEN_THERAP_DISTRICTRowControl() : this(null)
        {
        }

        /// <summary>
        /// Starts empty and changes only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// When manager is null, as with the parameterless constructor, or when running in the
        /// designer, the controls are still built but Localize is not called here.
        /// </summary>
        public IXRIFEN_THERAP_DISTRICTRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            InitializeComponent();

            // Both conditions must hold for localization to run at construction; a missing manager
            // alone is enough to skip it.
            if ((!this.DesignMode) && (manager != null))
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false,
                                                                                              true,
                                                                                              false));
            }
        }

        /// <summary>
        /// layoutHelper_ must be assigned before base.Init, and propertiesFileName and
        /// propertiesFullFileName depend on it. For an existing row, the language and layout path
        /// come from the row itself. For a new row (rowToEdit null) they come from the parent
        /// collection's document, so parentRowCollection must then be non-null or the Document
        /// access throws.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
            {
                // The layout key "IXRIFEN_THERAP_DISTRICT" and the empty third argument are the
                // same in both branches; only the source of language and path differs.
                layoutHelper_ = new LayoutHelper
                    (
                    LayoutHelper.LayoutTypeEnum.RowControl,
                    "IXRIFEN_THERAP_DISTRICT",
                    string.Empty,
                    parentRowCollection.Document.Language,
                    parentRowCollection.Document.Manager.SessionInfo.PathLayouts
                    );
            }
            else
            {
                layoutHelper_ = new LayoutHelper
                    (
                    LayoutHelper.LayoutTypeEnum.RowControl,
                    "IXRIFEN_THERAP_DISTRICT",
                    string.Empty,
                    rowToEdit.Language,
                    rowToEdit.Manager.SessionInfo.PathLayouts
                    );
            }

            // Runs after the layout helper is chosen, with every argument passed through
            // unchanged.
            base.Init(guiManager,
                        rowToEdit,
                        parentRowCollection,
                        documentControl,
                        readOnly);
        }

        /// <summary>
        /// Only stores the prefix; nothing else in this class happens as a result, and the value
        /// stays until the next call.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Both property names are answered by the layout helper created in Init, so they are
        /// meaningful only after Init has run.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Unlike propertiesFileName, this returns the helper's FileName property instead of
        /// calling GetSettingsFileName.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }

        // Protected

        /// <summary>
        /// Формирует состояние контролов для переданной строки
        /// </summary>
        /// <param name="Row"></param>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // The "as" cast yields null for any other row type, so the field access throws; Row
            // must be a IXRIFEN_THERAP_DISTRICT. Each control also takes the document mode and struct
            // name before the base class runs.
            fieldControlThDRAROLIO.FieldValue = (Row as IXRIFEN_THERAP_DISTRICT).FIELD_ThDRAROLIO;
            fieldControlThDRAROLIO.DocumentTypeMode = DocumentTypeMode;
            fieldControlThDRAROLIO.DocumentStructName = DocumentStructName;
            fieldControlTHType.FieldValue = (Row as IXRIFEN_THERAP_DISTRICT).FIELD_THType;
            fieldControlTHType.DocumentTypeMode = DocumentTypeMode;
            fieldControlTHType.DocumentStructName = DocumentStructName;
            fieldControlFIO.FieldValue = (Row as IXRIFEN_THERAP_DISTRICT).FIELD_FIO;
            fieldControlFIO.DocumentTypeMode = DocumentTypeMode;
            fieldControlFIO.DocumentStructName = DocumentStructName;
            fieldControlPCount.FieldValue = (Row as IXRIFEN_THERAP_DISTRICT).FIELD_PCount;
            fieldControlPCount.DocumentTypeMode = DocumentTypeMode;
            fieldControlPCount.DocumentStructName = DocumentStructName;
            fieldControlDistrict.FieldValue = (Row as IXRIFEN_THERAP_DISTRICT).FIELD_District;
            fieldControlDistrict.DocumentTypeMode = DocumentTypeMode;
            fieldControlDistrict.DocumentStructName = DocumentStructName;
            fieldControlIsActive.FieldValue = (Row as IXRIFEN_THERAP_DISTRICT).FIELD_IsActive;
            fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsActive.DocumentStructName = DocumentStructName;
            fieldControlCode.FieldValue = (Row as IXRIFEN_THERAP_DISTRICT).FIELD_Code;
            fieldControlCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlCode.DocumentStructName = DocumentStructName;

            // The base part runs last, once all seven controls hold the row's values and the
            // document mode and struct name.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Maps an exact, case-sensitive field name to its control. For example "PCount" gives
        /// fieldControlPCount, while "pcount", an empty string or any name not listed falls to
        /// default and yields null. A null fieldName also reaches default, so callers must check
        /// the result.
        /// </summary>
        public override Fields.IFieldControl GetFieldControl(string fieldName)
        {
            Fields.IFieldControl iFC = null;
            switch (fieldName)
            {
                case "THType":
                    iFC = fieldControlTHType;
                    break;
                case "PCount":
                    iFC = fieldControlPCount;
                    break;
                case "District":
                    iFC = fieldControlDistrict;
                    break;
                case "IsActive":
                    iFC = fieldControlIsActive;
                    break;
                case "ThDRAROLIO":
                    iFC = fieldControlThDRAROLIO;
                    break;
                case "FIO":
                    iFC = fieldControlFIO;
                    break;
                case "Code":
                    iFC = fieldControlCode;
                    break;
                default:
                    break;
            }
            return iFC;
        }

        /// <summary>
        /// Метод используется для вывода состояния из контролов в поля документа
        /// </summary>
        /// <param name="Row"></param>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Each control writes its current value into the matching field of the same row before
            // the base class finishes the write-back. As in ControlCollectionSetValues, Row must
            // be a IXRIFEN_THERAP_DISTRICT.
            fieldControlThDRAROLIO.ChangeField((Row as IXRIFEN_THERAP_DISTRICT).FIELD_ThDRAROLIO, Row);
            fieldControlTHType.ChangeField((Row as IXRIFEN_THERAP_DISTRICT).FIELD_THType, Row);
            fieldControlFIO.ChangeField((Row as IXRIFEN_THERAP_DISTRICT).FIELD_FIO, Row);
            fieldControlPCount.ChangeField((Row as IXRIFEN_THERAP_DISTRICT).FIELD_PCount, Row);
            fieldControlDistrict.ChangeField((Row as IXRIFEN_THERAP_DISTRICT).FIELD_District, Row);
            fieldControlIsActive.ChangeField((Row as IXRIFEN_THERAP_DISTRICT).FIELD_IsActive, Row);
            fieldControlCode.ChangeField((Row as IXRIFEN_THERAP_DISTRICT).FIELD_Code, Row);

            // The base write-back follows only after every control has called ChangeField on its
            // field with the same Row.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Инициалищация контролов для строки 
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // A single resource manager serves the tooltip lookups for all seven controls.
            // ResourceManager.GetString returns null for a missing key, so a control may receive
            // null tooltip texts.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_THERAP_DISTRICTRowControl));
            string fieldCaptionToolTip = string.Empty;
            string editToolTip = string.Empty;
            string localizatorValue = string.Empty;

            // Every control goes through the same steps: caption and edit tooltips, a cleared
            // XmlValue, the parent link, then ControlInit. ControlInit gets the field's own
            // AllowDBNull and Caption plus the shared toolTip1, and is followed by event wiring,
            // registration in FieldControls and an optional document subscription.
            fieldCaptionToolTip = resources.GetString("fieldControlThDRAROLIO.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlThDRAROLIO.FieldEditToolTip");

            fieldControlThDRAROLIO.XmlValue = "";
            fieldControlThDRAROLIO.ParentControl = this;
            // ReadOnly, Manager and GUIManager are the same for all controls; only the row field
            // and its AllowDBNull and Caption change from one control to the next.
            fieldControlThDRAROLIO.ControlInit(GUIManager, Row, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_ThDRAROLIO, ReadOnly, Manager, ((Row as IXRIFEN_THERAP_DISTRICT).FIELD_ThDRAROLIO as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((Row as IXRIFEN_THERAP_DISTRICT).FIELD_ThDRAROLIO as BELLERIA.BLL.Fields.FieldBase).Caption, toolTip1, fieldCaptionToolTip, editToolTip);
            // Each ControlInit pass adds these handlers again; doControlCollectionClear detaches
            // OnDataChanged when the controls are torn down.
            fieldControlThDRAROLIO.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlThDRAROLIO.OnSetError += new EventHandler(fieldControl_OnSetError);
            // The map key is the business field's Name, not the control's Name, and this map is
            // what doControlCollectionClear enumerates to unhook and dispose the controls.
            this.FieldControls.Add(((Row as IXRIFEN_THERAP_DISTRICT).FIELD_ThDRAROLIO as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlThDRAROLIO);
            // Without a document control this subscription is skipped, and the field control is
            // not registered with it.
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlThDRAROLIO, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_ThDRAROLIO);

            fieldCaptionToolTip = resources.GetString("fieldControlTHType.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlTHType.FieldEditToolTip");

            fieldControlTHType.XmlValue = "";
            fieldControlTHType.ParentControl = this;
            fieldControlTHType.ControlInit(GUIManager, Row, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_THType, ReadOnly, Manager, ((Row as IXRIFEN_THERAP_DISTRICT).FIELD_THType as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((Row as IXRIFEN_THERAP_DISTRICT).FIELD_THType as BELLERIA.BLL.Fields.FieldBase).Caption, toolTip1, fieldCaptionToolTip, editToolTip);
            fieldControlTHType.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlTHType.OnSetError += new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((Row as IXRIFEN_THERAP_DISTRICT).FIELD_THType as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlTHType);
            // Same pattern as above for the second row-valued control; its entry in FieldControls
            // is keyed by the THType field's Name.
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTHType, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_THType);

            fieldCaptionToolTip = resources.GetString("fieldControlFIO.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlFIO.FieldEditToolTip");

            //ФИО участкового врача
            fieldControlFIO.XmlValue = "";
            fieldControlFIO.ParentControl = this;
            // The string control receives the same ControlInit arguments as the row controls.
            fieldControlFIO.ControlInit(GUIManager, Row, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_FIO, ReadOnly, Manager, ((Row as IXRIFEN_THERAP_DISTRICT).FIELD_FIO as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((Row as IXRIFEN_THERAP_DISTRICT).FIELD_FIO as BELLERIA.BLL.Fields.FieldBase).Caption, toolTip1, fieldCaptionToolTip, editToolTip);
            fieldControlFIO.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlFIO.OnSetError += new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((Row as IXRIFEN_THERAP_DISTRICT).FIELD_FIO as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlFIO);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlFIO, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_FIO);

            fieldCaptionToolTip = resources.GetString("fieldControlPCount.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlPCount.FieldEditToolTip");

            //Количество прикрепленного населения
            fieldControlPCount.XmlValue = "";
            fieldControlPCount.ParentControl = this;
            // The integer control is initialized with the same call as the others; only the
            // control type created in InitializeComponent differs.
            fieldControlPCount.ControlInit(GUIManager, Row, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_PCount, ReadOnly, Manager, ((Row as IXRIFEN_THERAP_DISTRICT).FIELD_PCount as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((Row as IXRIFEN_THERAP_DISTRICT).FIELD_PCount as BELLERIA.BLL.Fields.FieldBase).Caption, toolTip1, fieldCaptionToolTip, editToolTip);
            fieldControlPCount.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlPCount.OnSetError += new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((Row as IXRIFEN_THERAP_DISTRICT).FIELD_PCount as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlPCount);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlPCount, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_PCount);

            fieldCaptionToolTip = resources.GetString("fieldControlDistrict.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlDistrict.FieldEditToolTip");

            //Район
            fieldControlDistrict.XmlValue = "";
            fieldControlDistrict.ParentControl = this;
            // District is the third FieldControlRow and follows the same sequence; its field's
            // AllowDBNull decides whether an empty value is accepted.
            fieldControlDistrict.ControlInit(GUIManager, Row, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_District, ReadOnly, Manager, ((Row as IXRIFEN_THERAP_DISTRICT).FIELD_District as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((Row as IXRIFEN_THERAP_DISTRICT).FIELD_District as BELLERIA.BLL.Fields.FieldBase).Caption, toolTip1, fieldCaptionToolTip, editToolTip);
            fieldControlDistrict.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlDistrict.OnSetError += new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((Row as IXRIFEN_THERAP_DISTRICT).FIELD_District as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlDistrict);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlDistrict, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_District);

            fieldCaptionToolTip = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlIsActive.FieldEditToolTip");

            //Актив   
            fieldControlIsActive.XmlValue = "";
            fieldControlIsActive.ParentControl = this;
            // The enum control is set up identically; its Caption comes from the business field at
            // this point, not from the designer text.
            fieldControlIsActive.ControlInit(GUIManager, Row, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_IsActive, ReadOnly, Manager, ((Row as IXRIFEN_THERAP_DISTRICT).FIELD_IsActive as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((Row as IXRIFEN_THERAP_DISTRICT).FIELD_IsActive as BELLERIA.BLL.Fields.FieldBase).Caption, toolTip1, fieldCaptionToolTip, editToolTip);
            fieldControlIsActive.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((Row as IXRIFEN_THERAP_DISTRICT).FIELD_IsActive as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlIsActive);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsActive, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_IsActive);

            fieldCaptionToolTip = resources.GetString("fieldControlCode.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlCode.FieldEditToolTip");

            //Код
            fieldControlCode.XmlValue = "";
            fieldControlCode.ParentControl = this;
            // Code is the last of the seven, so it is also the last control registered before the
            // base runs.
            fieldControlCode.ControlInit(GUIManager, Row, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_Code, ReadOnly, Manager, ((Row as IXRIFEN_THERAP_DISTRICT).FIELD_Code as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((Row as IXRIFEN_THERAP_DISTRICT).FIELD_Code as BELLERIA.BLL.Fields.FieldBase).Caption, toolTip1, fieldCaptionToolTip, editToolTip);
            fieldControlCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlCode.OnSetError += new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((Row as IXRIFEN_THERAP_DISTRICT).FIELD_Code as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlCode);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCode, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_Code);



            // The base runs only after all seven controls are registered in FieldControls and
            // subscribed where possible.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Удаление всего
        /// </summary>
        /// <returns></returns>
        protected override bool doControlCollectionClear()
        {
            // Starts true and becomes false only when an exception escapes the loop or the Clear
            // call.
            bool res = true;
            try
            {
                foreach (DictionaryEntry DictionaryItem in FieldControls)
                {
                    // The cast assumes every map value is a FieldControlBase; any other value
                    // throws InvalidCastException and ends in the catch.
                    BELLERIA.GUI.Win.Fields.FieldControlBase fieldControlItem = (BELLERIA.GUI.Win.Fields.FieldControlBase)DictionaryItem.Value;
                    fieldControlItem.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    // Removed from the panel before Dispose, so the panel does not keep a
                    // reference to a disposed control.
                    QUAVEVIARowPanelMain.Controls.Remove(fieldControlItem);
                    fieldControlItem.Dispose();
                }
                // Not reached if any step above throws. FieldControls then keeps all its entries,
                // including those already disposed.
                FieldControls.Clear();
            }
            catch
            {
                // Any exception is swallowed here; the caller learns of it only through the false
                // return value.
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Валидация   
        /// </summary> 
        /// <returns></returns>
        protected override bool ControlCollectionValidate()
        {
            // The && chain stops at the first failing control. If fieldControlFIO fails, PCount,
            // District, IsActive and Code are not validated at all, and res stays false.
            bool res = true;
            res = res && fieldControlThDRAROLIO.ValidateFieldValue();
            res = res && fieldControlTHType.ValidateFieldValue();
            res = res && fieldControlFIO.ValidateFieldValue();
            res = res && fieldControlPCount.ValidateFieldValue();
            res = res && fieldControlDistrict.ValidateFieldValue();
            res = res && fieldControlIsActive.ValidateFieldValue();
            res = res && fieldControlCode.ValidateFieldValue();

            // Runs whatever the result, even after a control failed validation.
            AfterControlCollectionValidate();

            return res;
        }

        /// <summary>
        /// InitializeComponent wires this to the main panel's Enter event. It reports this control
        /// as the selected IRowControl item, and in the designer it returns without doing anything.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Hands the base class the panel that holds all seven field controls.
        /// </summary>
        protected override Panel PanelMain
        {
            get
            {
                return QUAVEVIARowPanelMain;
            }
        }

        #region "localize"

        /// <summary>
        /// The base localization runs first. Row can be null here, so the summary template is set
        /// only once a row exists. Each control is null-checked before it receives the shared
        /// resource set and its own Localize call.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
             base.doLocalize(localizeParameters);

            // A new resource manager is created on every call and shared by all controls in this
            // pass.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_THERAP_DISTRICTRowControl));
            
            // The SummaryTemplate text comes from this control's resources and is written onto the
            // row itself, not onto any control.
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            if (fieldControlThDRAROLIO!=null)
            {
                fieldControlThDRAROLIO.InterfaceResourceSet = resources;
                fieldControlThDRAROLIO.Localize(localizeParameters);
            }
            if (fieldControlTHType!=null)
            {
                fieldControlTHType.InterfaceResourceSet = resources;
                fieldControlTHType.Localize(localizeParameters);
            }
            if (fieldControlFIO!=null)
            {
                fieldControlFIO.InterfaceResourceSet = resources;
                fieldControlFIO.Localize(localizeParameters);
            }
            if (fieldControlPCount != null)
            {
                fieldControlPCount.InterfaceResourceSet = resources;
                fieldControlPCount.Localize(localizeParameters);
            }
            if (fieldControlDistrict!=null)
            {
                fieldControlDistrict.InterfaceResourceSet = resources;
                fieldControlDistrict.Localize(localizeParameters);
            }
            if (fieldControlIsActive!=null)
            {
                fieldControlIsActive.InterfaceResourceSet = resources;
                fieldControlIsActive.Localize(localizeParameters);
            }
            if (fieldControlCode!=null)
            {
                fieldControlCode.InterfaceResourceSet = resources;
                fieldControlCode.Localize(localizeParameters);
            }
        }
        #endregion

        #region " Vars "

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемые ресурсы должны быть освобождены; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called with disposing true; the base then
            // releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.QUAVEVIARowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlThDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlTHType = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlFIO = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlPCount = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlDistrict = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.QUAVEVIARowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // QUAVEVIARowPanelMain
            // 
            this.QUAVEVIARowPanelMain.AutoScroll = true;
            this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlThDRAROLIO);
            this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlTHType);
            this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlFIO);
            this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlPCount);
            this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlDistrict);
            this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlIsActive);
            this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlCode);
            this.QUAVEVIARowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QUAVEVIARowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.QUAVEVIARowPanelMain.Name = "QUAVEVIARowPanelMain";
            this.QUAVEVIARowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.QUAVEVIARowPanelMain.TabIndex = 0;
            this.QUAVEVIARowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlThDRAROLIO
            // 
            this.fieldControlThDRAROLIO.AllowNull = true;
            this.fieldControlThDRAROLIO.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1INCb0J/QoyAo0J/QvtC00YDQsNC30LTQtdC70LXQvdC40LU" +
                    "p");
            this.fieldControlThDRAROLIO.IsFieldReadOnly = false;
            this.fieldControlThDRAROLIO.Location = new System.Drawing.Point(20, 20);
            this.fieldControlThDRAROLIO.Name = "fieldControlThDRAROLIO";
            this.fieldControlThDRAROLIO.Row = null;
            this.fieldControlThDRAROLIO.Size = new System.Drawing.Size(450, 50);
            this.fieldControlThDRAROLIO.TabIndex = 1;
            this.fieldControlThDRAROLIO.Value = null;
            // 
            // fieldControlTHType
            // 
            this.fieldControlTHType.AllowNull = true;
            this.fieldControlTHType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdGA0LDQv9C10LLRgtC40YfQtdGB0LrQuNC5INGD0YfQsNGB0YLQvtC6");
            this.fieldControlTHType.IsFieldReadOnly = false;
            this.fieldControlTHType.Location = new System.Drawing.Point(20, 70);
            this.fieldControlTHType.Name = "fieldControlTHType";
            this.fieldControlTHType.Row = null;
            this.fieldControlTHType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTHType.TabIndex = 1;
            this.fieldControlTHType.Value = null;
            // 
            // fieldControlFIO
            // 
            this.fieldControlFIO.AllowNull = true;
            this.fieldControlFIO.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQmNCeINGD0YfQsNGB0YLQutC+0LLQvtCz0L4g0LLRgNCw0YfQsA==");
            this.fieldControlFIO.IsFieldReadOnly = false;
            this.fieldControlFIO.Location = new System.Drawing.Point(20, 120);
            this.fieldControlFIO.Name = "fieldControlFIO";
            this.fieldControlFIO.Row = null;
            this.fieldControlFIO.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFIO.TabIndex = 1;
            this.fieldControlFIO.Value = null;
            // 
            // fieldControlPCount
            // 
            this.fieldControlPCount.AllowNull = true;
            this.fieldControlPCount.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC70LjRh9C10YHRgtCy0L4g0L/RgNC40LrRgNC10L/Qu9C10L3QvdC+0LPQviDQvdCw0YHQtdC70LXQvdC4" +
                    "0Y8=");
            this.fieldControlPCount.IsFieldReadOnly = false;
            this.fieldControlPCount.Location = new System.Drawing.Point(20, 170);
            this.fieldControlPCount.Name = "fieldControlPCount";
            this.fieldControlPCount.Row = null;
            this.fieldControlPCount.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPCount.TabIndex = 1;
            this.fieldControlPCount.Value = null;
            // 
            // fieldControlDistrict
            // 
            this.fieldControlDistrict.AllowNull = true;
            this.fieldControlDistrict.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC50L7QvQ==");
            this.fieldControlDistrict.IsFieldReadOnly = false;
            this.fieldControlDistrict.Location = new System.Drawing.Point(20, 220);
            this.fieldControlDistrict.Name = "fieldControlDistrict";
            this.fieldControlDistrict.Row = null;
            this.fieldControlDistrict.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDistrict.TabIndex = 1;
            this.fieldControlDistrict.Value = null;
            // 
            // fieldControlIsActive
            // 
            this.fieldControlIsActive.AllowNull = true;
            this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0=");
            this.fieldControlIsActive.IsFieldReadOnly = false;
            this.fieldControlIsActive.Location = new System.Drawing.Point(20, 270);
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Row = null;
            this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsActive.TabIndex = 1;
            this.fieldControlIsActive.Value = null;
            // 
            // fieldControlCode
            // 
            this.fieldControlCode.AllowNull = true;
            this.fieldControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            this.fieldControlCode.IsFieldReadOnly = false;
            this.fieldControlCode.Location = new System.Drawing.Point(20, 320);
            this.fieldControlCode.Name = "fieldControlCode";
            this.fieldControlCode.Row = null;
            this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCode.TabIndex = 1;
            this.fieldControlCode.Value = null;
            // 
            // IXRIFEN_THERAP_DISTRICTRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.QUAVEVIARowPanelMain);
            this.Name = "IXRIFEN_THERAP_DISTRICTRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.QUAVEVIARowPanelMain, 0);
            this.QUAVEVIARowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #endregion

        #region Custom code
        /// <summary>
        /// The _CustomCode overrides below are all empty, so at each of these base-class hooks this
        /// control adds no step of its own.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }

        /// <summary>
        /// Empty, so this override adds no extra validation step of its own.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        protected override void AfterFormDesign_CustomCode()
        {
        }

        protected override void AfterSetButtons_CustomCode()
        {
        }
        #endregion

        /// <summary>
        /// Empty, as are the remaining hooks after the region; code placed in them runs wherever
        /// the base class calls them.
        /// </summary>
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
        /// Empty; no step runs here before an edit from this class.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }
    }
}

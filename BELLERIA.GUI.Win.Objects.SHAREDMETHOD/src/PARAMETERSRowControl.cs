/*
 * A Windows Forms editor for a single PARAMETERS row, with ten field controls (two int, two
 * string, three row-reference, three enum) on one panel that fills the control. The constructor
 * creates the child controls and localizes them when a manager is given outside design mode. Init
 * picks a LayoutHelper from the row, or from the parent collection when there is no row, and then
 * hands over to the base class. ControlCollectionInit binds each control to its PARAMETERS field,
 * wires its events and registers it in the shared FieldControls map. The remaining overrides then
 * show, write back, look up, validate, relocalize or tear down the same ten controls.
 */
using BELLERIA.BLL.Common;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Objects.SHAREDMETHOD;

namespace BELLERIA.GUI.Win.Objects.SHAREDMETHOD
{
    /// <summary>
    /// Строка в коллекции <see cref="PARAMETERS"/>.
    /// </summary>
    public class PARAMETERSRowControl : PieceRowControlBase
    {
        /// <summary>
        /// Extra prefix for this instance's language settings. It starts as an empty string and is
        /// replaced only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        /// <summary>
        /// Optional component container. Dispose releases it only on an explicit dispose and only
        /// when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Panel that holds all ten field controls. PanelMain hands it to the base class, and
        /// doControlCollectionClear removes controls from it before disposing them.
        /// </summary>
        private Panel SHAREDMETHODRowPanelMain;
        /// <summary>
        /// Управляющий элемент для поля <see cref="PARAMETERS.sequence"/>.
        /// </summary>
        public FieldControlInt fieldControlsequence;
        /// <summary>
        /// Управляющий элемент для поля <see cref="PARAMETERS.Name"/>.
        /// </summary>
        public FieldControlString fieldControlName;
        /// <summary>
        /// Управляющий элемент для поля <see cref="PARAMETERS.Caption"/>.
        /// </summary>
        public FieldControlString fieldControlCaption;
        /// <summary>
        /// Управляющий элемент для поля <see cref="PARAMETERS.TypeOfParm"/>.
        /// </summary>
        public FieldControlRow fieldControlTypeOfParm;
        /// <summary>
        /// Управляющий элемент для поля <see cref="PARAMETERS.DataSize"/>.
        /// </summary>
        public FieldControlInt fieldControlDataSize;
        /// <summary>
        /// Управляющий элемент для поля <see cref="PARAMETERS.AllowNull"/>.
        /// </summary>
        public FieldControlEnum fieldControlAllowNull;
        /// <summary>
        /// Управляющий элемент для поля <see cref="PARAMETERS.OutParam"/>.
        /// </summary>
        public FieldControlEnum fieldControlOutParam;
        /// <summary>
        /// Управляющий элемент для поля <see cref="PARAMETERS.ReferenceType"/>.
        /// </summary>
        public FieldControlEnum fieldControlReferenceType;
        /// <summary>
        /// Управляющий элемент для поля <see cref="PARAMETERS.RefToType"/>.
        /// </summary>
        public FieldControlRow fieldControlRefToType;
        /// <summary>
        /// Управляющий элемент для поля <see cref="PARAMETERS.RefToPart"/>.
        /// </summary>
        public FieldControlRow fieldControlRefToPart;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public PARAMETERSRowControl() : this(null)
        {
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="manager">Менеджер, к которому добавляется новый экземпляр.</param>
        public PARAMETERSRowControl(IGUIObjectManager manager) : base(manager)
        {
            // Must run before Localize, because doLocalize reaches the field controls only through
            // the fields that InitializeComponent assigns.
            InitializeComponent();
            // начальная локализация
            if (!DesignMode && manager != null)
            {
                // Skipped in the designer and when manager is null; the parameterless constructor
                // always passes null, so that path never localizes here. The current application
                // culture is passed along with three flags whose meaning belongs to
                // LocalizeParameters.
                Localize(
                    new LocalizeParameters(
                        Application.CurrentCulture,
                        false,
                        true,
                        false
                    )
                );
            }
        }

        /// <summary>
        ///	Первоначальная инициализация контрола.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A null rowToEdit means there is no row yet, so language and layout path come from
            // the parent collection's document and session; parentRowCollection must then be
            // non-null. With a row, that row's own language and session are used instead. Both
            // branches ask for the RowControl layout named "PARAMETERS" with an empty second name.
            if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "PARAMETERS", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "PARAMETERS", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            // layoutHelper_ is assigned first, so the settings file properties already answer from
            // the new helper if they are read while the base class initializes.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }


        /// <summary>
        /// Установить доп. префикс для языковых настроек (каждый экземпляр может иметь свои настроки в дополнение к общим)
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            // Stores the value as given, with no check; null or an empty string is accepted and
            // replaces any earlier prefix.
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Short settings file name used by the base class to persist layout settings.
        /// </summary>
        protected override string propertiesFileName
        {
            // Reads layoutHelper_, which this class assigns in Init, so reading this earlier
            // depends on whatever the base class left in that field.
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        /// <summary>
        /// Full path of the layout file, the counterpart of propertiesFileName.
        /// </summary>
        protected override string propertiesFullFileName
        {
            // Taken straight from the helper's FileName, so it changes whenever Init builds a new
            // helper.
            get { return layoutHelper_.FileName; }
        }

        /// <summary>
        /// Отобразить на элементах ввода значения строки.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // Each control gets its matching PARAMETERS field plus the current DocumentTypeMode
            // and DocumentStructName. Row is cast with 'as', so a row of another type becomes null
            // and the first member access throws NullReferenceException.
            fieldControlsequence.FieldValue = (Row as PARAMETERS).FIELD_sequence;
            fieldControlsequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlsequence.DocumentStructName = DocumentStructName;
            fieldControlName.FieldValue = (Row as PARAMETERS).FIELD_Name;
            fieldControlName.DocumentTypeMode = DocumentTypeMode;
            fieldControlName.DocumentStructName = DocumentStructName;
            fieldControlCaption.FieldValue = (Row as PARAMETERS).FIELD_Caption;
            fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
            fieldControlCaption.DocumentStructName = DocumentStructName;
            // TypeOfParm, RefToType and RefToPart are row-reference fields, so their controls
            // receive row-valued fields rather than scalars.
            fieldControlTypeOfParm.FieldValue = (Row as PARAMETERS).FIELD_TypeOfParm;
            fieldControlTypeOfParm.DocumentTypeMode = DocumentTypeMode;
            fieldControlTypeOfParm.DocumentStructName = DocumentStructName;
            fieldControlDataSize.FieldValue = (Row as PARAMETERS).FIELD_DataSize;
            fieldControlDataSize.DocumentTypeMode = DocumentTypeMode;
            fieldControlDataSize.DocumentStructName = DocumentStructName;
            // AllowNull, OutParam and ReferenceType go to enum controls; the field is handed over
            // whole, so the control reads its own value and options from it.
            fieldControlAllowNull.FieldValue = (Row as PARAMETERS).FIELD_AllowNull;
            fieldControlAllowNull.DocumentTypeMode = DocumentTypeMode;
            fieldControlAllowNull.DocumentStructName = DocumentStructName;
            fieldControlOutParam.FieldValue = (Row as PARAMETERS).FIELD_OutParam;
            fieldControlOutParam.DocumentTypeMode = DocumentTypeMode;
            fieldControlOutParam.DocumentStructName = DocumentStructName;
            fieldControlReferenceType.FieldValue = (Row as PARAMETERS).FIELD_ReferenceType;
            fieldControlReferenceType.DocumentTypeMode = DocumentTypeMode;
            fieldControlReferenceType.DocumentStructName = DocumentStructName;
            fieldControlRefToType.FieldValue = (Row as PARAMETERS).FIELD_RefToType;
            fieldControlRefToType.DocumentTypeMode = DocumentTypeMode;
            fieldControlRefToType.DocumentStructName = DocumentStructName;
            fieldControlRefToPart.FieldValue = (Row as PARAMETERS).FIELD_RefToPart;
            fieldControlRefToPart.DocumentTypeMode = DocumentTypeMode;
            fieldControlRefToPart.DocumentStructName = DocumentStructName;

            // The base class runs only after all ten controls hold the row's fields.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Maps a PARAMETERS field name to its control by exact, case-sensitive match. For example
        /// "DataSize" returns fieldControlDataSize, while "datasize" or any name not listed returns
        /// null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Stays null for any name the switch does not list, and that null is what callers
            // receive.
            IFieldControl ret = null;

            switch (fieldName)
            {
                // The keys are written out here and are not read from the field objects, so
                // renaming a PARAMETERS field needs a matching edit to this case label.
                case "sequence":
                    ret = fieldControlsequence;
                    break;

                case "Name":
                    ret = fieldControlName;
                    break;

                case "Caption":
                    ret = fieldControlCaption;
                    break;

                case "TypeOfParm":
                    ret = fieldControlTypeOfParm;
                    break;

                case "DataSize":
                    ret = fieldControlDataSize;
                    break;

                case "AllowNull":
                    ret = fieldControlAllowNull;
                    break;

                case "OutParam":
                    ret = fieldControlOutParam;
                    break;

                case "ReferenceType":
                    ret = fieldControlReferenceType;
                    break;

                case "RefToType":
                    ret = fieldControlRefToType;
                    break;

                case "RefToPart":
                    ret = fieldControlRefToPart;
                    break;

            }

            // A single exit point, so a null result always means no case matched.
            return ret;
        }

        /// <summary>
        /// Hands each control its field together with the row through ChangeField, in the same
        /// order the fields are declared. As in ControlCollectionSetValues, a row that is not a
        /// PARAMETERS throws on the first line.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            fieldControlsequence.ChangeField((Row as PARAMETERS).FIELD_sequence, Row);

            fieldControlName.ChangeField((Row as PARAMETERS).FIELD_Name, Row);

            fieldControlCaption.ChangeField((Row as PARAMETERS).FIELD_Caption, Row);

            fieldControlTypeOfParm.ChangeField((Row as PARAMETERS).FIELD_TypeOfParm, Row);

            fieldControlDataSize.ChangeField((Row as PARAMETERS).FIELD_DataSize, Row);

            fieldControlAllowNull.ChangeField((Row as PARAMETERS).FIELD_AllowNull, Row);

            fieldControlOutParam.ChangeField((Row as PARAMETERS).FIELD_OutParam, Row);

            fieldControlReferenceType.ChangeField((Row as PARAMETERS).FIELD_ReferenceType, Row);

            fieldControlRefToType.ChangeField((Row as PARAMETERS).FIELD_RefToType, Row);

            fieldControlRefToPart.ChangeField((Row as PARAMETERS).FIELD_RefToPart, Row);

            // The base class runs only after all ten fields have gone through ChangeField.
            base.ControlCollectionChangeValues(Row);
    }

        /// <summary>
        /// Repeats the same steps for each of the ten fields: read the two tooltip strings, reset
        /// XmlValue and set ParentControl, call ControlInit, attach the two event handlers,
        /// register the control in FieldControls and subscribe it to the document control. Adding a
        /// field means repeating this block and also updating InitializeComponent,
        /// ControlCollectionSetValues, ControlCollectionChangeValues, GetFieldControl,
        /// ControlCollectionValidate and doLocalize.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Reads this type's own resources. ResourceManager.GetString returns null for a
            // missing key, so a field without tooltip entries passes null texts to ControlInit.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARAMETERSRowControl));
            // 
            // fieldControlsequence
            // 
            string fieldCaptionsequence = string.Empty;
            // The edit tooltip text starts empty and is overwritten from resources below.
            string fieldEditsequence = string.Empty;
            // Declared for each field but never passed to ControlInit.
            string fieldDescriptionsequence = string.Empty;
            // 
            // fieldControlsequence
            // 
            fieldCaptionsequence = resources.GetString("fieldControlsequence.FieldCaptionToolTip");
            // Keys follow the pattern "<control name>.FieldEditToolTip", alongside "<control
            // name>.FieldCaptionToolTip" for the caption tooltip.
            fieldEditsequence = resources.GetString("fieldControlsequence.FieldEditToolTip");
            // 
            // fieldControlsequence
            // 
            this.fieldControlsequence.XmlValue = "";
            // Links the child control back to this row control before ControlInit runs.
            this.fieldControlsequence.ParentControl = this;
            // Nullability and caption are taken from the row's field definition at this point, not
            // from the AllowNull and FieldCaption values set in InitializeComponent. The one
            // toolTip1 instance is shared by every field control.
            this.fieldControlsequence.ControlInit(
                this.GUIManager,
                Row,
                (Row as PARAMETERS).FIELD_sequence,
                this.ReadOnly,
                Manager,
                (Row as PARAMETERS).FIELD_sequence.AllowDBNull,
                (Row as PARAMETERS).FIELD_sequence.Caption,
                this.toolTip1,
                fieldCaptionsequence,
                fieldEditsequence
            );
            // All ten controls report through the same two handlers, so a handler cannot tell
            // fields apart except through its event arguments or sender.
            this.fieldControlsequence.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlsequence.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            // Keyed by the row field's Name. doControlCollectionClear disposes exactly what is in
            // this map, so a control left out here would not be cleaned up there.
            FieldControls.Add((Row as PARAMETERS).FIELD_sequence.Name, fieldControlsequence);
            // Subscribes only when a document control exists, and the hard cast throws
            // InvalidCastException if that object does not implement IObjectUISubscriber.
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlsequence, (Row as PARAMETERS).FIELD_sequence);
            // 
            // fieldControlName
            // 
            string fieldCaptionName = string.Empty;
            string fieldEditName = string.Empty;
            string fieldDescriptionName = string.Empty;
            // 
            // fieldControlName
            // 
            fieldCaptionName = resources.GetString("fieldControlName.FieldCaptionToolTip");
            fieldEditName = resources.GetString("fieldControlName.FieldEditToolTip");
            // 
            // fieldControlName
            // 
            this.fieldControlName.XmlValue = "";
            this.fieldControlName.ParentControl = this;
            // The same ControlInit signature serves the string, int, row and enum controls alike.
            this.fieldControlName.ControlInit(
                this.GUIManager,
                Row,
                (Row as PARAMETERS).FIELD_Name,
                this.ReadOnly,
                Manager,
                (Row as PARAMETERS).FIELD_Name.AllowDBNull,
                (Row as PARAMETERS).FIELD_Name.Caption,
                this.toolTip1,
                fieldCaptionName,
                fieldEditName
            );
            this.fieldControlName.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlName.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            // Registered under the field's own Name, which should match the "Name" key that
            // GetFieldControl uses.
            FieldControls.Add((Row as PARAMETERS).FIELD_Name.Name, fieldControlName);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlName, (Row as PARAMETERS).FIELD_Name);
            // 
            // fieldControlCaption
            // 
            string fieldCaptionCaption = string.Empty;
            string fieldEditCaption = string.Empty;
            string fieldDescriptionCaption = string.Empty;
            // 
            // fieldControlCaption
            // 
            fieldCaptionCaption = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
            fieldEditCaption = resources.GetString("fieldControlCaption.FieldEditToolTip");
            // 
            // fieldControlCaption
            // 
            this.fieldControlCaption.XmlValue = "";
            this.fieldControlCaption.ParentControl = this;
            this.fieldControlCaption.ControlInit(
                this.GUIManager,
                Row,
                (Row as PARAMETERS).FIELD_Caption,
                this.ReadOnly,
                Manager,
                (Row as PARAMETERS).FIELD_Caption.AllowDBNull,
                (Row as PARAMETERS).FIELD_Caption.Caption,
                this.toolTip1,
                fieldCaptionCaption,
                fieldEditCaption
            );
            this.fieldControlCaption.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlCaption.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add((Row as PARAMETERS).FIELD_Caption.Name, fieldControlCaption);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCaption, (Row as PARAMETERS).FIELD_Caption);
            // 
            // fieldControlTypeOfParm
            // 
            string fieldCaptionTypeOfParm = string.Empty;
            string fieldEditTypeOfParm = string.Empty;
            string fieldDescriptionTypeOfParm = string.Empty;
            // 
            // fieldControlTypeOfParm
            // 
            fieldCaptionTypeOfParm = resources.GetString("fieldControlTypeOfParm.FieldCaptionToolTip");
            fieldEditTypeOfParm = resources.GetString("fieldControlTypeOfParm.FieldEditToolTip");
            // 
            // fieldControlTypeOfParm
            // 
            this.fieldControlTypeOfParm.XmlValue = "";
            this.fieldControlTypeOfParm.ParentControl = this;
            // A row-reference control is initialised exactly like the scalar ones; any lookup
            // behaviour it has belongs to FieldControlRow.
            this.fieldControlTypeOfParm.ControlInit(
                this.GUIManager,
                Row,
                (Row as PARAMETERS).FIELD_TypeOfParm,
                this.ReadOnly,
                Manager,
                (Row as PARAMETERS).FIELD_TypeOfParm.AllowDBNull,
                (Row as PARAMETERS).FIELD_TypeOfParm.Caption,
                this.toolTip1,
                fieldCaptionTypeOfParm,
                fieldEditTypeOfParm
            );
            this.fieldControlTypeOfParm.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlTypeOfParm.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add((Row as PARAMETERS).FIELD_TypeOfParm.Name, fieldControlTypeOfParm);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTypeOfParm, (Row as PARAMETERS).FIELD_TypeOfParm);
            // 
            // fieldControlDataSize
            // 
            string fieldCaptionDataSize = string.Empty;
            string fieldEditDataSize = string.Empty;
            string fieldDescriptionDataSize = string.Empty;
            // 
            // fieldControlDataSize
            // 
            fieldCaptionDataSize = resources.GetString("fieldControlDataSize.FieldCaptionToolTip");
            fieldEditDataSize = resources.GetString("fieldControlDataSize.FieldEditToolTip");
            // 
            // fieldControlDataSize
            // 
            this.fieldControlDataSize.XmlValue = "";
            this.fieldControlDataSize.ParentControl = this;
            this.fieldControlDataSize.ControlInit(
                this.GUIManager,
                Row,
                (Row as PARAMETERS).FIELD_DataSize,
                this.ReadOnly,
                Manager,
                (Row as PARAMETERS).FIELD_DataSize.AllowDBNull,
                (Row as PARAMETERS).FIELD_DataSize.Caption,
                this.toolTip1,
                fieldCaptionDataSize,
                fieldEditDataSize
            );
            this.fieldControlDataSize.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlDataSize.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add((Row as PARAMETERS).FIELD_DataSize.Name, fieldControlDataSize);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlDataSize, (Row as PARAMETERS).FIELD_DataSize);
            // 
            // fieldControlAllowNull
            // 
            string fieldCaptionAllowNull = string.Empty;
            string fieldEditAllowNull = string.Empty;
            string fieldDescriptionAllowNull = string.Empty;
            // 
            // fieldControlAllowNull
            // 
            fieldCaptionAllowNull = resources.GetString("fieldControlAllowNull.FieldCaptionToolTip");
            fieldEditAllowNull = resources.GetString("fieldControlAllowNull.FieldEditToolTip");
            // 
            // fieldControlAllowNull
            // 
            this.fieldControlAllowNull.XmlValue = "";
            this.fieldControlAllowNull.ParentControl = this;
            // This binds the AllowNull field of the row; its own nullability comes from
            // FIELD_AllowNull.AllowDBNull two arguments later, not from the field's value.
            this.fieldControlAllowNull.ControlInit(
                this.GUIManager,
                Row,
                (Row as PARAMETERS).FIELD_AllowNull,
                this.ReadOnly,
                Manager,
                (Row as PARAMETERS).FIELD_AllowNull.AllowDBNull,
                (Row as PARAMETERS).FIELD_AllowNull.Caption,
                this.toolTip1,
                fieldCaptionAllowNull,
                fieldEditAllowNull
            );
            this.fieldControlAllowNull.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlAllowNull.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add((Row as PARAMETERS).FIELD_AllowNull.Name, fieldControlAllowNull);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAllowNull, (Row as PARAMETERS).FIELD_AllowNull);
            // 
            // fieldControlOutParam
            // 
            string fieldCaptionOutParam = string.Empty;
            string fieldEditOutParam = string.Empty;
            string fieldDescriptionOutParam = string.Empty;
            // 
            // fieldControlOutParam
            // 
            fieldCaptionOutParam = resources.GetString("fieldControlOutParam.FieldCaptionToolTip");
            fieldEditOutParam = resources.GetString("fieldControlOutParam.FieldEditToolTip");
            // 
            // fieldControlOutParam
            // 
            this.fieldControlOutParam.XmlValue = "";
            this.fieldControlOutParam.ParentControl = this;
            this.fieldControlOutParam.ControlInit(
                this.GUIManager,
                Row,
                (Row as PARAMETERS).FIELD_OutParam,
                this.ReadOnly,
                Manager,
                (Row as PARAMETERS).FIELD_OutParam.AllowDBNull,
                (Row as PARAMETERS).FIELD_OutParam.Caption,
                this.toolTip1,
                fieldCaptionOutParam,
                fieldEditOutParam
            );
            this.fieldControlOutParam.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlOutParam.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add((Row as PARAMETERS).FIELD_OutParam.Name, fieldControlOutParam);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlOutParam, (Row as PARAMETERS).FIELD_OutParam);
            // 
            // fieldControlReferenceType
            // 
            string fieldCaptionReferenceType = string.Empty;
            string fieldEditReferenceType = string.Empty;
            string fieldDescriptionReferenceType = string.Empty;
            // 
            // fieldControlReferenceType
            // 
            fieldCaptionReferenceType = resources.GetString("fieldControlReferenceType.FieldCaptionToolTip");
            fieldEditReferenceType = resources.GetString("fieldControlReferenceType.FieldEditToolTip");
            // 
            // fieldControlReferenceType
            // 
            this.fieldControlReferenceType.XmlValue = "";
            this.fieldControlReferenceType.ParentControl = this;
            this.fieldControlReferenceType.ControlInit(
                this.GUIManager,
                Row,
                (Row as PARAMETERS).FIELD_ReferenceType,
                this.ReadOnly,
                Manager,
                (Row as PARAMETERS).FIELD_ReferenceType.AllowDBNull,
                (Row as PARAMETERS).FIELD_ReferenceType.Caption,
                this.toolTip1,
                fieldCaptionReferenceType,
                fieldEditReferenceType
            );
            this.fieldControlReferenceType.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlReferenceType.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add((Row as PARAMETERS).FIELD_ReferenceType.Name, fieldControlReferenceType);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlReferenceType, (Row as PARAMETERS).FIELD_ReferenceType);
            // 
            // fieldControlRefToType
            // 
            string fieldCaptionRefToType = string.Empty;
            string fieldEditRefToType = string.Empty;
            string fieldDescriptionRefToType = string.Empty;
            // 
            // fieldControlRefToType
            // 
            fieldCaptionRefToType = resources.GetString("fieldControlRefToType.FieldCaptionToolTip");
            fieldEditRefToType = resources.GetString("fieldControlRefToType.FieldEditToolTip");
            // 
            // fieldControlRefToType
            // 
            this.fieldControlRefToType.XmlValue = "";
            this.fieldControlRefToType.ParentControl = this;
            this.fieldControlRefToType.ControlInit(
                this.GUIManager,
                Row,
                (Row as PARAMETERS).FIELD_RefToType,
                this.ReadOnly,
                Manager,
                (Row as PARAMETERS).FIELD_RefToType.AllowDBNull,
                (Row as PARAMETERS).FIELD_RefToType.Caption,
                this.toolTip1,
                fieldCaptionRefToType,
                fieldEditRefToType
            );
            this.fieldControlRefToType.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlRefToType.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add((Row as PARAMETERS).FIELD_RefToType.Name, fieldControlRefToType);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlRefToType, (Row as PARAMETERS).FIELD_RefToType);
            // 
            // fieldControlRefToPart
            // 
            string fieldCaptionRefToPart = string.Empty;
            string fieldEditRefToPart = string.Empty;
            string fieldDescriptionRefToPart = string.Empty;
            // 
            // fieldControlRefToPart
            // 
            fieldCaptionRefToPart = resources.GetString("fieldControlRefToPart.FieldCaptionToolTip");
            fieldEditRefToPart = resources.GetString("fieldControlRefToPart.FieldEditToolTip");
            // 
            // fieldControlRefToPart
            // 
            this.fieldControlRefToPart.XmlValue = "";
            this.fieldControlRefToPart.ParentControl = this;
            // The last of the ten blocks, after which the base initialisation runs.
            this.fieldControlRefToPart.ControlInit(
                this.GUIManager,
                Row,
                (Row as PARAMETERS).FIELD_RefToPart,
                this.ReadOnly,
                Manager,
                (Row as PARAMETERS).FIELD_RefToPart.AllowDBNull,
                (Row as PARAMETERS).FIELD_RefToPart.Caption,
                this.toolTip1,
                fieldCaptionRefToPart,
                fieldEditRefToPart
            );
            this.fieldControlRefToPart.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlRefToPart.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add((Row as PARAMETERS).FIELD_RefToPart.Name, fieldControlRefToPart);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlRefToPart, (Row as PARAMETERS).FIELD_RefToPart);

            // Runs only after FieldControls holds all ten controls, so the base class sees the
            // complete set.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// For each registered control it detaches the change handler, removes the control from the
        /// panel, disposes it, and finally empties the map. If any step throws, the loop stops,
        /// FieldControls is not cleared and false is returned; otherwise the result is true.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool ret = true;
            try
            {
                foreach (DictionaryEntry entry in FieldControls)
                {
                    // The cast requires every registered control to derive from FieldControlBase;
                    // any other type throws here, which the catch turns into false.
                    FieldControlBase c = (FieldControlBase)entry.Value;
                    // A new delegate instance still unsubscribes the earlier handler, because
                    // delegate equality compares target and method.
                    c.OnDataChanged -= new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // Detaching from the panel before Dispose takes the control out of the layout.
                    // The public fields still hold references to the disposed controls afterwards.
                    this.SHAREDMETHODRowPanelMain.Controls.Remove(c);
                    c.Dispose();
                }
                // Reached only when every control was released without an exception.
                FieldControls.Clear();
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Because &amp;&amp; short-circuits, validation stops at the first failing control. For
        /// example, if Name fails, Caption through RefToPart are never validated and the result is
        /// false.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool ret = true;
            // ret starts true, so the first call always runs.
            ret = ret && fieldControlsequence.ValidateFieldValue();

            ret = ret && fieldControlName.ValidateFieldValue();

            ret = ret && fieldControlCaption.ValidateFieldValue();

            ret = ret && fieldControlTypeOfParm.ValidateFieldValue();

            ret = ret && fieldControlDataSize.ValidateFieldValue();

            ret = ret && fieldControlAllowNull.ValidateFieldValue();

            ret = ret && fieldControlOutParam.ValidateFieldValue();

            ret = ret && fieldControlReferenceType.ValidateFieldValue();

            ret = ret && fieldControlRefToType.ValidateFieldValue();

            ret = ret && fieldControlRefToPart.ValidateFieldValue();

            // Called after the chain whatever its outcome, so it also runs when validation failed.
            AfterControlCollectionValidate();

            // True only when all ten controls validated.
            return ret;
        }

        /// <summary>
        /// Обработчик события вхождения курсора ввода в панель.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // In the designer, entering the panel must not raise the selection event.
            if (DesignMode)
                return;

            // взведём сигнал о выборе
            Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Exposes the main panel to the base class, which works with it through this property.
        /// </summary>
        protected override Panel PanelMain
        {
            get { return SHAREDMETHODRowPanelMain; }
        }

        /// <summary>
        /// Выполнить локализацию интерфейса.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base class localizes first, and the fields follow with this type's resources.
            base.doLocalize(localizeParameters);

            // A fresh resource manager per call, read under the culture the application currently
            // uses unless the controls apply localizeParameters themselves.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARAMETERSRowControl));

            // форматная строка для строки
            if (this.Row != null)
                this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // для колонок возьмём строковые ресурсы
            if (this.fieldControlsequence != null)
            {
                // Each control gets the shared resource set before its own Localize call, so it
                // can look up its texts there. The null checks let this method skip any control
                // that has not been created.
                this.fieldControlsequence.InterfaceResourceSet = resources;
                this.fieldControlsequence.Localize(localizeParameters);
            }
            if (this.fieldControlName != null)
            {
                this.fieldControlName.InterfaceResourceSet = resources;
                this.fieldControlName.Localize(localizeParameters);
            }
            if (this.fieldControlCaption != null)
            {
                this.fieldControlCaption.InterfaceResourceSet = resources;
                this.fieldControlCaption.Localize(localizeParameters);
            }
            if (this.fieldControlTypeOfParm != null)
            {
                this.fieldControlTypeOfParm.InterfaceResourceSet = resources;
                this.fieldControlTypeOfParm.Localize(localizeParameters);
            }
            if (this.fieldControlDataSize != null)
            {
                this.fieldControlDataSize.InterfaceResourceSet = resources;
                this.fieldControlDataSize.Localize(localizeParameters);
            }
            if (this.fieldControlAllowNull != null)
            {
                this.fieldControlAllowNull.InterfaceResourceSet = resources;
                this.fieldControlAllowNull.Localize(localizeParameters);
            }
            if (this.fieldControlOutParam != null)
            {
                this.fieldControlOutParam.InterfaceResourceSet = resources;
                this.fieldControlOutParam.Localize(localizeParameters);
            }
            if (this.fieldControlReferenceType != null)
            {
                this.fieldControlReferenceType.InterfaceResourceSet = resources;
                this.fieldControlReferenceType.Localize(localizeParameters);
            }
            if (this.fieldControlRefToType != null)
            {
                this.fieldControlRefToType.InterfaceResourceSet = resources;
                this.fieldControlRefToType.Localize(localizeParameters);
            }
            if (this.fieldControlRefToPart != null)
            {
                this.fieldControlRefToPart.InterfaceResourceSet = resources;
                this.fieldControlRefToPart.Localize(localizeParameters);
            }

        }

        /// <summary>
        /// Освободить занятые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose(true) and only when something was
            // put in it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, including during finalization; Windows Forms base disposal also
            // disposes child controls such as the main panel.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SHAREDMETHODRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlsequence = new FieldControlInt(this.GUIObjectManager);
            this.fieldControlName = new FieldControlString(this.GUIObjectManager);
            this.fieldControlCaption = new FieldControlString(this.GUIObjectManager);
            this.fieldControlTypeOfParm = new FieldControlRow(this.GUIObjectManager);
            this.fieldControlDataSize = new FieldControlInt(this.GUIObjectManager);
            this.fieldControlAllowNull = new FieldControlEnum(this.GUIObjectManager);
            this.fieldControlOutParam = new FieldControlEnum(this.GUIObjectManager);
            this.fieldControlReferenceType = new FieldControlEnum(this.GUIObjectManager);
            this.fieldControlRefToType = new FieldControlRow(this.GUIObjectManager);
            this.fieldControlRefToPart = new FieldControlRow(this.GUIObjectManager);
            this.SHAREDMETHODRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // SHAREDMETHODRowPanelMain
            // 
            this.SHAREDMETHODRowPanelMain.AutoScroll = true;
            this.SHAREDMETHODRowPanelMain.Controls.Add(this.fieldControlsequence);
            this.SHAREDMETHODRowPanelMain.Controls.Add(this.fieldControlName);
            this.SHAREDMETHODRowPanelMain.Controls.Add(this.fieldControlCaption);
            this.SHAREDMETHODRowPanelMain.Controls.Add(this.fieldControlTypeOfParm);
            this.SHAREDMETHODRowPanelMain.Controls.Add(this.fieldControlDataSize);
            this.SHAREDMETHODRowPanelMain.Controls.Add(this.fieldControlAllowNull);
            this.SHAREDMETHODRowPanelMain.Controls.Add(this.fieldControlOutParam);
            this.SHAREDMETHODRowPanelMain.Controls.Add(this.fieldControlReferenceType);
            this.SHAREDMETHODRowPanelMain.Controls.Add(this.fieldControlRefToType);
            this.SHAREDMETHODRowPanelMain.Controls.Add(this.fieldControlRefToPart);
            this.SHAREDMETHODRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SHAREDMETHODRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.SHAREDMETHODRowPanelMain.Name = "SHAREDMETHODRowPanelMain";
            this.SHAREDMETHODRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.SHAREDMETHODRowPanelMain.TabIndex = 0;
            this.SHAREDMETHODRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlsequence
            // 
            this.fieldControlsequence.AllowNull = true;
            this.fieldControlsequence.FieldCaption = SystemUtils.StringFromBase64String(@"0J/QvtGB0LvQtdC00L7QstCw0YLQtdC70YzQvdC+0YHRgtGM");
            this.fieldControlsequence.IsFieldReadOnly = false;
            this.fieldControlsequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlsequence.Name = "fieldControlsequence";
            this.fieldControlsequence.Row = null;
            this.fieldControlsequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlsequence.TabIndex = 1;
            this.fieldControlsequence.Value = null;
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = SystemUtils.StringFromBase64String(@"0JjQvNGP");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 70);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            // 
            // fieldControlCaption
            // 
            this.fieldControlCaption.AllowNull = true;
            this.fieldControlCaption.FieldCaption = SystemUtils.StringFromBase64String(@"0JfQsNCz0L7Qu9C+0LLQvtC6");
            this.fieldControlCaption.IsFieldReadOnly = false;
            this.fieldControlCaption.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCaption.Name = "fieldControlCaption";
            this.fieldControlCaption.Row = null;
            this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCaption.TabIndex = 1;
            this.fieldControlCaption.Value = null;
            // 
            // fieldControlTypeOfParm
            // 
            this.fieldControlTypeOfParm.AllowNull = true;
            this.fieldControlTypeOfParm.FieldCaption = SystemUtils.StringFromBase64String(@"0KLQuNC/INC00LDQvdC90YvRhQ==");
            this.fieldControlTypeOfParm.IsFieldReadOnly = false;
            this.fieldControlTypeOfParm.Location = new System.Drawing.Point(20, 170);
            this.fieldControlTypeOfParm.Name = "fieldControlTypeOfParm";
            this.fieldControlTypeOfParm.Row = null;
            this.fieldControlTypeOfParm.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTypeOfParm.TabIndex = 1;
            this.fieldControlTypeOfParm.Value = null;
            // 
            // fieldControlDataSize
            // 
            this.fieldControlDataSize.AllowNull = true;
            this.fieldControlDataSize.FieldCaption = SystemUtils.StringFromBase64String(@"0KDQsNC30LzQtdGA");
            this.fieldControlDataSize.IsFieldReadOnly = false;
            this.fieldControlDataSize.Location = new System.Drawing.Point(20, 220);
            this.fieldControlDataSize.Name = "fieldControlDataSize";
            this.fieldControlDataSize.Row = null;
            this.fieldControlDataSize.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDataSize.TabIndex = 1;
            this.fieldControlDataSize.Value = null;
            // 
            // fieldControlAllowNull
            // 
            this.fieldControlAllowNull.AllowNull = true;
            this.fieldControlAllowNull.FieldCaption = SystemUtils.StringFromBase64String(@"0JzQvtC20L3QviDQvdC1INC30LDQtNCw0LLQsNGC0Yw=");
            this.fieldControlAllowNull.IsFieldReadOnly = false;
            this.fieldControlAllowNull.Location = new System.Drawing.Point(20, 270);
            this.fieldControlAllowNull.Name = "fieldControlAllowNull";
            this.fieldControlAllowNull.Row = null;
            this.fieldControlAllowNull.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAllowNull.TabIndex = 1;
            this.fieldControlAllowNull.Value = null;
            // 
            // fieldControlOutParam
            // 
            this.fieldControlOutParam.AllowNull = true;
            this.fieldControlOutParam.FieldCaption = SystemUtils.StringFromBase64String(@"0JLQvtC30LLRgNCw0YnQsNC10YIg0LfQvdCw0YfQtdC90LjQtQ==");
            this.fieldControlOutParam.IsFieldReadOnly = false;
            this.fieldControlOutParam.Location = new System.Drawing.Point(20, 320);
            this.fieldControlOutParam.Name = "fieldControlOutParam";
            this.fieldControlOutParam.Row = null;
            this.fieldControlOutParam.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOutParam.TabIndex = 1;
            this.fieldControlOutParam.Value = null;
            // 
            // fieldControlReferenceType
            // 
            this.fieldControlReferenceType.AllowNull = true;
            this.fieldControlReferenceType.FieldCaption = SystemUtils.StringFromBase64String(@"0KLQuNC/INGB0YHRi9C70LrQuA==");
            this.fieldControlReferenceType.IsFieldReadOnly = false;
            this.fieldControlReferenceType.Location = new System.Drawing.Point(20, 370);
            this.fieldControlReferenceType.Name = "fieldControlReferenceType";
            this.fieldControlReferenceType.Row = null;
            this.fieldControlReferenceType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlReferenceType.TabIndex = 1;
            this.fieldControlReferenceType.Value = null;
            // 
            // fieldControlRefToType
            // 
            this.fieldControlRefToType.AllowNull = true;
            this.fieldControlRefToType.FieldCaption = SystemUtils.StringFromBase64String(@"0KHRgdGL0LvQutCwINC90LAg0YLQuNC/");
            this.fieldControlRefToType.IsFieldReadOnly = false;
            this.fieldControlRefToType.Location = new System.Drawing.Point(20, 420);
            this.fieldControlRefToType.Name = "fieldControlRefToType";
            this.fieldControlRefToType.Row = null;
            this.fieldControlRefToType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRefToType.TabIndex = 1;
            this.fieldControlRefToType.Value = null;
            // 
            // fieldControlRefToPart
            // 
            this.fieldControlRefToPart.AllowNull = true;
            this.fieldControlRefToPart.FieldCaption = SystemUtils.StringFromBase64String(@"0KHRgdGL0LvQutCwINC90LAg0YDQsNC30LTQtdC7");
            this.fieldControlRefToPart.IsFieldReadOnly = false;
            this.fieldControlRefToPart.Location = new System.Drawing.Point(20, 470);
            this.fieldControlRefToPart.Name = "fieldControlRefToPart";
            this.fieldControlRefToPart.Row = null;
            this.fieldControlRefToPart.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRefToPart.TabIndex = 1;
            this.fieldControlRefToPart.Value = null;
            // 
            // PARAMETERSRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SHAREDMETHODRowPanelMain);
            this.Name = "PARAMETERSRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.SHAREDMETHODRowPanelMain, 0);
            this.SHAREDMETHODRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Hook that runs after initialization; it is left empty here, so nothing extra happens.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        /// <summary>
        /// args is never touched, so this control never sets Cancel and never blocks closing.
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }

        /// <summary>
        /// Empty hook for extra checks after field validation; it leaves the validation result
        /// unchanged.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook for layout changes after form design.
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook after the buttons are set; button state stays as the base class leaves it.
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook after a delete; no extra cleanup is done here.
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook after an edit, which adds nothing to the base flow.
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook after a selection. Selection itself is raised from panelMain_Enter.
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook before an edit starts; since it does nothing, an edit always proceeds as the
        /// base class decides.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }
    }
}

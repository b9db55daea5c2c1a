namespace BELLERIA.GUI.Win.Objects.STDNumerator
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Collections;

    using BELLERIA.GUI.Win.Common;
    using BELLERIA.GUI.Win.Fields;

    using BELLERIA.BLL.Objects.STDNumerator;
    using BELLERIA.Resources;
    using BELLERIA.Resources.FD.GUI.Win.Objects;

    using BELLERIA.BLL.Document;

    #endregion

    public partial class Num_headRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        #region Controls

        private System.Windows.Forms.Panel STDNumeratorRowPanelMain;

        public FieldControlString fieldControlName;

        public FieldControlEnum fieldControlShema;

        #endregion

        #region Atributes

        // Дополнительный префикс настроек
        protected string prop_extra_prefix = string.Empty;

        // Компоненты
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructors

        public Num_headRowControl()
            : this(null)
        { }

        public Num_headRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            InitializeComponent();

            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }

        #endregion

        #region Init

        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // Настройки раскладки формы
            if (rowToEdit == null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    "Num_head",
                    string.Empty,
                    parentRowCollection.Document.Language,
                    parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    "Num_head",
                    string.Empty,
                    rowToEdit.Language,
                    rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        #endregion

        #region Properties

        protected override string propertiesFileName
        {
            get
            {
                return layoutHelper_.GetSettingsFileName();
            }
        }

        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }

        protected override System.Windows.Forms.Panel PanelMain
        {
            get
            {
                return STDNumeratorRowPanelMain;
            }
        }

        #endregion

        #region ControlCollection

        protected override void ControlCollectionSetValues(IRow Row)
        {
            Num_head numHead = Row as Num_head;

            fieldControlName.FieldValue = numHead.FIELD_Name;
            fieldControlName.DocumentTypeMode = DocumentTypeMode;
            fieldControlName.DocumentStructName = DocumentStructName;

            fieldControlShema.FieldValue = numHead.FIELD_Shema;
            fieldControlShema.DocumentTypeMode = DocumentTypeMode;
            fieldControlShema.DocumentStructName = DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }

        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl fieldControl = null;
            switch (fieldName)
            {
                case "Name":
                    fieldControl = fieldControlName;
                    break;
                case "Shema":
                    fieldControl = fieldControlShema;
                    break;
            }
            return fieldControl;
        }

        protected override void ControlCollectionChangeValues(IRow Row)
        {
            Num_head numHead = Row as Num_head;

            fieldControlName.ChangeField(numHead.FIELD_Name, Row);
            fieldControlShema.ChangeField(numHead.FIELD_Shema, Row);

            base.ControlCollectionChangeValues(Row);
        }

        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager Num_headResources =
                new System.ComponentModel.ComponentResourceManager(typeof(Num_headRowControl));

            string captionToolTip = string.Empty;
            string editToolTip = string.Empty;

            Num_head numHead = (Num_head)Row;

            // Название
            captionToolTip = Num_headResources.GetString("fieldControlName.FieldCaptionToolTip");
            editToolTip = Num_headResources.GetString("fieldControlName.FieldEditToolTip");
            fieldControlName.XmlValue = "";
            fieldControlName.ParentControl = this;
            fieldControlName.ControlInit(GUIManager, Row, numHead.FIELD_Name, ReadOnly, Manager,
                numHead.FIELD_Name.AllowDBNull, numHead.FIELD_Name.Caption, toolTip1, captionToolTip, editToolTip);
            fieldControlName.OnDataChanged += new GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(numHead.FIELD_Name.Name, fieldControlName);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlName, numHead.FIELD_Name);

            // Схема нумерации
            captionToolTip = Num_headResources.GetString("fieldControlShema.FieldCaptionToolTip");
            editToolTip = Num_headResources.GetString("fieldControlShema.FieldEditToolTip");
            fieldControlShema.XmlValue = "";
            fieldControlShema.ParentControl = this;
            fieldControlShema.ControlInit(GUIManager, Row, numHead.FIELD_Shema, ReadOnly, Manager,
                numHead.FIELD_Shema.AllowDBNull, numHead.FIELD_Shema.Caption, toolTip1, captionToolTip, editToolTip);
            fieldControlShema.OnDataChanged += new GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlShema.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(numHead.FIELD_Shema.Name, fieldControlShema);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlShema, numHead.FIELD_Shema);

            base.ControlCollectionInit();
        }

        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                foreach (DictionaryEntry entry in FieldControls)
                {
                    FieldControlBase fieldControl = (FieldControlBase)entry.Value;
                    fieldControl.OnDataChanged -= new GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    STDNumeratorRowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }
                FieldControls.Clear();
            }
            catch
            {
                result = false;
            }
            return result;
        }

        protected override bool ControlCollectionValidate()
        {
            bool result = true;
            result = result && fieldControlName.ValidateFieldValue();
            result = result && fieldControlShema.ValidateFieldValue();
            AfterControlCollectionValidate();
            return result;
        }

        #endregion

        #region Events

        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode) return;
            Rise_OnItemSelect(new GUI.GUIEvents.ActiveItemArgument(GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        #endregion

        #region override doLocalize

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            System.ComponentModel.ComponentResourceManager Num_headResources =
                new System.ComponentModel.ComponentResourceManager(typeof(Num_headRowControl));

            if (Row != null) Row.SummaryTemplate = Num_headResources.GetString("SummaryTemplate");

            if (fieldControlName != null)
            {
                fieldControlName.InterfaceResourceSet = Num_headResources;
                fieldControlName.Localize(localizeParameters);
            }

            if (fieldControlShema != null)
            {
                fieldControlShema.InterfaceResourceSet = Num_headResources;
                fieldControlShema.Localize(localizeParameters);
            }
        }

        #endregion
    }
}

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public class RALDEVIK_TREEROWSRowControl_EDIT : PieceRowControlBase
    {
        #region Fields
        private Panel PRIVONEXRowPanelMain;
        #endregion

        #region FieldControlDeclarations
        public FieldControlInt fieldControlSequence;
        public FieldControlRow fieldControlRowRef;
        public FieldControlInt fieldControlLowLevelCount;
        public FieldControlInt fieldControlMaxLevels;
        public FieldControlString fieldControlCaption;
        public FieldControlInt fieldControlVMerge;
        public FieldControlInt fieldControlRMerge;

        #region System
        public RALDEVIK_TREEROWSRowControl_EDIT()
            : this(null)
        {
        }

        protected string prop_extra_prefix = string.Empty;
        private IContainer components = null;
        #endregion

        #endregion
        #region Constructor
        public RALDEVIK_TREEROWSRowControl_EDIT(IGUIObjectManager manager) : base(manager)
        {
            documentTypeMode_ = "EDIT";
            documentStructName_ = "RALDEVIK_TREEROWS";
            InitializeComponent();

            //  Только вне режима дизайнера
            if ((!DesignMode)
                    &&
                    (manager != null))
            {
                LocalizeParameters localizeParameters = new LocalizeParameters(Application.CurrentCulture, 
                                                                               false, 
                                                                               true, 
                                                                               false);
                Localize(localizeParameters);
            }
        }
        #endregion

    #region Control behavior
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_TREEROWS", "EDIT", 
                    parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_TREEROWS", "EDIT", 
                    rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
    #endregion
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
        #region ControlCollectionSetValues
        /// <summary>
        /// Устанавливает в вспомогательные поля значения полей выбранной записи.
        /// Устанавливает значения по умолчанию для новой записи.
        /// </summary>
        /// <param name="Row">Запись, данные которой устанавливаются во вспомогательные поля.</param>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            fieldControlSequence.FieldValue = (Row as RALDEVIK_TREEROWS).FIELD_Sequence;
            fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlSequence.DocumentStructName = DocumentStructName;
            fieldControlRowRef.FieldValue = (Row as RALDEVIK_TREEROWS).FIELD_RowRef;
            fieldControlRowRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlRowRef.DocumentStructName = DocumentStructName;
            fieldControlLowLevelCount.FieldValue = (Row as RALDEVIK_TREEROWS).FIELD_LowLevelCount;
            fieldControlLowLevelCount.DocumentTypeMode = DocumentTypeMode;
            fieldControlLowLevelCount.DocumentStructName = DocumentStructName;
            fieldControlMaxLevels.FieldValue = (Row as RALDEVIK_TREEROWS).FIELD_MaxLevels;
            fieldControlMaxLevels.DocumentTypeMode = DocumentTypeMode;
            fieldControlMaxLevels.DocumentStructName = DocumentStructName;
            fieldControlCaption.FieldValue = (Row as RALDEVIK_TREEROWS).FIELD_Caption;
            fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
            fieldControlCaption.DocumentStructName = DocumentStructName;
            fieldControlVMerge.FieldValue = (Row as RALDEVIK_TREEROWS).FIELD_VMerge;
            fieldControlVMerge.DocumentTypeMode = DocumentTypeMode;
            fieldControlVMerge.DocumentStructName = DocumentStructName;
            fieldControlRMerge.FieldValue = (Row as RALDEVIK_TREEROWS).FIELD_RMerge;
            fieldControlRMerge.DocumentTypeMode = DocumentTypeMode;
            fieldControlRMerge.DocumentStructName = DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }
        #endregion

        #region getFieldControl
    public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl res = null;
            switch (fieldName)
            {
                case "Sequence":
                    res = fieldControlSequence;
                    break;
                case "RowRef":
                    res = fieldControlRowRef;
                    break;
                case "LowLevelCount":
                    res = fieldControlLowLevelCount;
                    break;
                case "MaxLevels":
                    res = fieldControlMaxLevels;
                    break;
                case "Caption":
                    res = fieldControlCaption;
                    break;
                case "VMerge":
                    res = fieldControlVMerge;
                    break;
                case "RMerge":
                    res = fieldControlRMerge;
                    break;

            }
            return res;
        }
        #endregion getFieldControl
        #region ControlCollectionChangeValues
        /// <summary>
        /// Устанавливает значения вспомогательных полей в поля записи.
        /// Вызывается при передаче записи в методы AddRow и EditRow.
        /// </summary>
        /// <param name="Row">Запись, в поля которой устанавливаются данные из вспомогательных полей</param>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            fieldControlSequence.ChangeField((Row as RALDEVIK_TREEROWS).FIELD_Sequence, Row);
            fieldControlRowRef.ChangeField((Row as RALDEVIK_TREEROWS).FIELD_RowRef, Row);
            fieldControlLowLevelCount.ChangeField((Row as RALDEVIK_TREEROWS).FIELD_LowLevelCount, Row);
            fieldControlMaxLevels.ChangeField((Row as RALDEVIK_TREEROWS).FIELD_MaxLevels, Row);
            fieldControlCaption.ChangeField((Row as RALDEVIK_TREEROWS).FIELD_Caption, Row);
            fieldControlVMerge.ChangeField((Row as RALDEVIK_TREEROWS).FIELD_VMerge, Row);
            fieldControlRMerge.ChangeField((Row as RALDEVIK_TREEROWS).FIELD_RMerge, Row);

            base.ControlCollectionChangeValues(Row);
        }
        #endregion

        #region ControlCollectionInit
        /// <summary>
        /// Инициализирует вспомогательные поля
        /// </summary>
        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TREEROWSRowControl_EDIT));
            string fieldCaption = String.Empty;
            string toolTipCaptionText = String.Empty;
            string toolTipEditText = String.Empty;

            #region Инициализация поля управления Sequence
            // Применение ресурсов локализации
            toolTipCaptionText = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            toolTipEditText = resources.GetString("fieldControlSequence.FieldEditToolTip");
            // Стандартная инициализация
            fieldControlSequence.ParentControl = this;
            fieldControlSequence.ControlInit(GUIManager,
                Row,
                ((RALDEVIK_TREEROWS)Row).FIELD_Sequence,
                ReadOnly,
                Manager,
                ((RALDEVIK_TREEROWS)Row).FIELD_Sequence.AllowDBNull,
                ((RALDEVIK_TREEROWS)Row).FIELD_Sequence.Caption, 
                toolTip1,
                toolTipCaptionText, 
                toolTipEditText);
            //   задание обработчиков событий
            fieldControlSequence.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            fieldControlSequence.OnSetError += new EventHandler(
                fieldControl_OnSetError);
            // помещение контрола в коллекцию
            FieldControls.Add(((RALDEVIK_TREEROWS)Row).FIELD_Sequence.Name,
                              fieldControlSequence);

            // Подписка на данные при добавлении записи
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlSequence, ((RALDEVIK_TREEROWS)Row).FIELD_Sequence);
            
            #endregion
            
            #region Инициализация поля управления RowRef
            // Применение ресурсов локализации
            toolTipCaptionText = resources.GetString("fieldControlRowRef.FieldCaptionToolTip");
            toolTipEditText = resources.GetString("fieldControlRowRef.FieldEditToolTip");
            // Стандартная инициализация
            fieldControlRowRef.ParentControl = this;
            fieldControlRowRef.ControlInit(GUIManager,
                Row,
                ((RALDEVIK_TREEROWS)Row).FIELD_RowRef,
                ReadOnly,
                Manager,
                ((RALDEVIK_TREEROWS)Row).FIELD_RowRef.AllowDBNull,
                ((RALDEVIK_TREEROWS)Row).FIELD_RowRef.Caption, 
                toolTip1,
                toolTipCaptionText, 
                toolTipEditText);
            //   задание обработчиков событий
            fieldControlRowRef.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            fieldControlRowRef.OnSetError += new EventHandler(
                fieldControl_OnSetError);
            // помещение контрола в коллекцию
            FieldControls.Add(((RALDEVIK_TREEROWS)Row).FIELD_RowRef.Name,
                              fieldControlRowRef);

            // Подписка на данные при добавлении записи
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlRowRef, ((RALDEVIK_TREEROWS)Row).FIELD_RowRef);
            
            #endregion
            
            #region Инициализация поля управления LowLevelCount
            // Применение ресурсов локализации
            toolTipCaptionText = resources.GetString("fieldControlLowLevelCount.FieldCaptionToolTip");
            toolTipEditText = resources.GetString("fieldControlLowLevelCount.FieldEditToolTip");
            // Стандартная инициализация
            fieldControlLowLevelCount.ParentControl = this;
            fieldControlLowLevelCount.ControlInit(GUIManager,
                Row,
                ((RALDEVIK_TREEROWS)Row).FIELD_LowLevelCount,
                ReadOnly,
                Manager,
                ((RALDEVIK_TREEROWS)Row).FIELD_LowLevelCount.AllowDBNull,
                ((RALDEVIK_TREEROWS)Row).FIELD_LowLevelCount.Caption, 
                toolTip1,
                toolTipCaptionText, 
                toolTipEditText);
            //   задание обработчиков событий
            fieldControlLowLevelCount.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            fieldControlLowLevelCount.OnSetError += new EventHandler(
                fieldControl_OnSetError);
            // помещение контрола в коллекцию
            FieldControls.Add(((RALDEVIK_TREEROWS)Row).FIELD_LowLevelCount.Name,
                              fieldControlLowLevelCount);

            // Подписка на данные при добавлении записи
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlLowLevelCount, ((RALDEVIK_TREEROWS)Row).FIELD_LowLevelCount);
            
            #endregion
            
            #region Инициализация поля управления MaxLevels
            // Применение ресурсов локализации
            toolTipCaptionText = resources.GetString("fieldControlMaxLevels.FieldCaptionToolTip");
            toolTipEditText = resources.GetString("fieldControlMaxLevels.FieldEditToolTip");
            // Стандартная инициализация
            fieldControlMaxLevels.ParentControl = this;
            fieldControlMaxLevels.ControlInit(GUIManager,
                Row,
                ((RALDEVIK_TREEROWS)Row).FIELD_MaxLevels,
                ReadOnly,
                Manager,
                ((RALDEVIK_TREEROWS)Row).FIELD_MaxLevels.AllowDBNull,
                ((RALDEVIK_TREEROWS)Row).FIELD_MaxLevels.Caption, 
                toolTip1,
                toolTipCaptionText, 
                toolTipEditText);
            //   задание обработчиков событий
            fieldControlMaxLevels.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            fieldControlMaxLevels.OnSetError += new EventHandler(
                fieldControl_OnSetError);
            // помещение контрола в коллекцию
            FieldControls.Add(((RALDEVIK_TREEROWS)Row).FIELD_MaxLevels.Name,
                              fieldControlMaxLevels);

            // Подписка на данные при добавлении записи
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlMaxLevels, ((RALDEVIK_TREEROWS)Row).FIELD_MaxLevels);
            
            #endregion
            
            #region Инициализация поля управления Caption
            // Применение ресурсов локализации
            toolTipCaptionText = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
            toolTipEditText = resources.GetString("fieldControlCaption.FieldEditToolTip");
            // Стандартная инициализация
            fieldControlCaption.ParentControl = this;
            fieldControlCaption.ControlInit(GUIManager,
                Row,
                ((RALDEVIK_TREEROWS)Row).FIELD_Caption,
                ReadOnly,
                Manager,
                ((RALDEVIK_TREEROWS)Row).FIELD_Caption.AllowDBNull,
                ((RALDEVIK_TREEROWS)Row).FIELD_Caption.Caption, 
                toolTip1,
                toolTipCaptionText, 
                toolTipEditText);
            //   задание обработчиков событий
            fieldControlCaption.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            fieldControlCaption.OnSetError += new EventHandler(
                fieldControl_OnSetError);
            // помещение контрола в коллекцию
            FieldControls.Add(((RALDEVIK_TREEROWS)Row).FIELD_Caption.Name,
                              fieldControlCaption);

            // Подписка на данные при добавлении записи
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCaption, ((RALDEVIK_TREEROWS)Row).FIELD_Caption);
            
            #endregion
            
            #region Инициализация поля управления VMerge
            // Применение ресурсов локализации
            toolTipCaptionText = resources.GetString("fieldControlVMerge.FieldCaptionToolTip");
            toolTipEditText = resources.GetString("fieldControlVMerge.FieldEditToolTip");
            // Стандартная инициализация
            fieldControlVMerge.ParentControl = this;
            fieldControlVMerge.ControlInit(GUIManager,
                Row,
                ((RALDEVIK_TREEROWS)Row).FIELD_VMerge,
                ReadOnly,
                Manager,
                ((RALDEVIK_TREEROWS)Row).FIELD_VMerge.AllowDBNull,
                ((RALDEVIK_TREEROWS)Row).FIELD_VMerge.Caption, 
                toolTip1,
                toolTipCaptionText, 
                toolTipEditText);
            //   задание обработчиков событий
            fieldControlVMerge.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            fieldControlVMerge.OnSetError += new EventHandler(
                fieldControl_OnSetError);
            // помещение контрола в коллекцию
            FieldControls.Add(((RALDEVIK_TREEROWS)Row).FIELD_VMerge.Name,
                              fieldControlVMerge);

            // Подписка на данные при добавлении записи
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlVMerge, ((RALDEVIK_TREEROWS)Row).FIELD_VMerge);
            
            #endregion
            fieldControlVMerge.IsFieldReadOnly = true;
            
            #region Инициализация поля управления RMerge
            // Применение ресурсов локализации
            toolTipCaptionText = resources.GetString("fieldControlRMerge.FieldCaptionToolTip");
            toolTipEditText = resources.GetString("fieldControlRMerge.FieldEditToolTip");
            // Стандартная инициализация
            fieldControlRMerge.ParentControl = this;
            fieldControlRMerge.ControlInit(GUIManager,
                Row,
                ((RALDEVIK_TREEROWS)Row).FIELD_RMerge,
                ReadOnly,
                Manager,
                ((RALDEVIK_TREEROWS)Row).FIELD_RMerge.AllowDBNull,
                ((RALDEVIK_TREEROWS)Row).FIELD_RMerge.Caption, 
                toolTip1,
                toolTipCaptionText, 
                toolTipEditText);
            //   задание обработчиков событий
            fieldControlRMerge.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            fieldControlRMerge.OnSetError += new EventHandler(
                fieldControl_OnSetError);
            // помещение контрола в коллекцию
            FieldControls.Add(((RALDEVIK_TREEROWS)Row).FIELD_RMerge.Name,
                              fieldControlRMerge);

            // Подписка на данные при добавлении записи
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlRMerge, ((RALDEVIK_TREEROWS)Row).FIELD_RMerge);
            
            #endregion
            fieldControlRMerge.IsFieldReadOnly = true;
            
            base.ControlCollectionInit();
        }
        #endregion
        /// <summary>
        /// Очищает коллекцию FieldControls и освобождает память от контролов.
        /// </summary>
        /// <returns>Возвращает true в случае успешного завершения. </returns>
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                // просматриваем все контролы и удаляем их, отписываясь от событий
                foreach (DictionaryEntry dictEntry in FieldControls)
                {
                    FieldControlBase fcb = (FieldControlBase)dictEntry.Value;
                    fcb.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    // удаление контрола из коллекции и освобождение памяти :
                    PRIVONEXRowPanelMain.Controls.Remove(fcb);
                    fcb.Dispose();
                    
                }
                FieldControls.Clear(); // очистка коллекции
            }
            catch
            {
                result = false;
            }
            return result;
        }
        #region ControlCollectionValidate
        protected override bool ControlCollectionValidate()
        {
            bool res = true;

            res = res && fieldControlSequence.ValidateFieldValue();
            res = res && fieldControlRowRef.ValidateFieldValue();
            res = res && fieldControlLowLevelCount.ValidateFieldValue();
            res = res && fieldControlMaxLevels.ValidateFieldValue();
            res = res && fieldControlCaption.ValidateFieldValue();
            res = res && fieldControlVMerge.ValidateFieldValue();
            res = res && fieldControlRMerge.ValidateFieldValue();

            AfterControlCollectionValidate();
            return res;

        }
        #endregion

        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode) return;
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        #region Свойства

        protected override Panel PanelMain
        {
            get
            {
                return PRIVONEXRowPanelMain;
            }
        }
        /// <summary>
        /// Осуществляет локализацию контрола.
        /// </summary>
        /// <param name="localizeParameters">
        /// Параметры локализации
        /// </param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            #region LocalizeInterface
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = 
                    new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TREEROWSRowControl_EDIT));

                if (Row != null)
                    Row.SummaryTemplate = resources.GetString("SummaryTemplate");

                if (fieldControlSequence != null)
                {
                    fieldControlSequence.InterfaceResourceSet = resources;
                    fieldControlSequence.Localize(localizeParameters);
                }
                if (fieldControlRowRef != null)
                {
                    fieldControlRowRef.InterfaceResourceSet = resources;
                    fieldControlRowRef.Localize(localizeParameters);
                }
                if (fieldControlLowLevelCount != null)
                {
                    fieldControlLowLevelCount.InterfaceResourceSet = resources;
                    fieldControlLowLevelCount.Localize(localizeParameters);
                }
                if (fieldControlMaxLevels != null)
                {
                    fieldControlMaxLevels.InterfaceResourceSet = resources;
                    fieldControlMaxLevels.Localize(localizeParameters);
                }
                if (fieldControlCaption != null)
                {
                    fieldControlCaption.InterfaceResourceSet = resources;
                    fieldControlCaption.Localize(localizeParameters);
                }
                if (fieldControlVMerge != null)
                {
                    fieldControlVMerge.InterfaceResourceSet = resources;
                    fieldControlVMerge.Localize(localizeParameters);
                }
                if (fieldControlRMerge != null)
                {
                    fieldControlRMerge.InterfaceResourceSet = resources;
                    fieldControlRMerge.Localize(localizeParameters);
                }
            } // if (localizeParameters.LocalizeInterface)
            #endregion LocalizeInterface
        }
        #endregion
        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TREEROWSRowControl_EDIT));
            this.PRIVONEXRowPanelMain = new Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlRowRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlLowLevelCount = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlMaxLevels = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlVMerge = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlRMerge = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRowRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlLowLevelCount);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlMaxLevels);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCaption);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlVMerge);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRMerge);
            this.PRIVONEXRowPanelMain.Dock = DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSequence
            //
            fieldControlSequence.AllowNull = true;
            fieldControlSequence.FieldCaption = SystemUtils.StringFromBase64String("4oSWINC/L9C/");
            fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 0;
            fieldControlSequence.Value = null;
            // 
            // fieldControlRowRef
            //
            fieldControlRowRef.AllowNull = true;
            fieldControlRowRef.FieldCaption = SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCw");
            fieldControlRowRef.IsFieldReadOnly = false;
            this.fieldControlRowRef.Location = new System.Drawing.Point(20, 70);
            this.fieldControlRowRef.Name = "fieldControlRowRef";
            fieldControlRowRef.Row = null;
            this.fieldControlRowRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRowRef.TabIndex = 0;
            fieldControlRowRef.Value = null;
            // 
            // fieldControlLowLevelCount
            //
            fieldControlLowLevelCount.AllowNull = true;
            fieldControlLowLevelCount.FieldCaption = SystemUtils.StringFromBase64String("0JrQvtC70LjRh9C10YHRgtCy0L4g0LrQvtC90LXRh9C90YvRhSDQu9C40YHRgtGM0LXQsg==");
            fieldControlLowLevelCount.IsFieldReadOnly = false;
            this.fieldControlLowLevelCount.Location = new System.Drawing.Point(20, 120);
            this.fieldControlLowLevelCount.Name = "fieldControlLowLevelCount";
            fieldControlLowLevelCount.Row = null;
            this.fieldControlLowLevelCount.Size = new System.Drawing.Size(450, 50);
            this.fieldControlLowLevelCount.TabIndex = 0;
            fieldControlLowLevelCount.Value = null;
            // 
            // fieldControlMaxLevels
            //
            fieldControlMaxLevels.AllowNull = true;
            fieldControlMaxLevels.FieldCaption = SystemUtils.StringFromBase64String("0JzQsNC60YHQuNC80LDQu9GM0L3QsNGPINCz0LvRg9Cx0LjQvdCw");
            fieldControlMaxLevels.IsFieldReadOnly = false;
            this.fieldControlMaxLevels.Location = new System.Drawing.Point(20, 170);
            this.fieldControlMaxLevels.Name = "fieldControlMaxLevels";
            fieldControlMaxLevels.Row = null;
            this.fieldControlMaxLevels.Size = new System.Drawing.Size(450, 50);
            this.fieldControlMaxLevels.TabIndex = 0;
            fieldControlMaxLevels.Value = null;
            // 
            // fieldControlCaption
            //
            fieldControlCaption.AllowNull = true;
            fieldControlCaption.FieldCaption = SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
            fieldControlCaption.IsFieldReadOnly = false;
            this.fieldControlCaption.Location = new System.Drawing.Point(20, 220);
            this.fieldControlCaption.Name = "fieldControlCaption";
            fieldControlCaption.Row = null;
            this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCaption.TabIndex = 0;
            fieldControlCaption.Value = null;
            // 
            // fieldControlVMerge
            //
            fieldControlVMerge.AllowNull = true;
            fieldControlVMerge.FieldCaption = SystemUtils.StringFromBase64String("0JLQtdGA0YLQuNC60LDQu9GM0L3QvtC1INC+0LHRitC10LTQuNC90LXQvdC40LU=");
            fieldControlVMerge.IsFieldReadOnly = false;
            this.fieldControlVMerge.Location = new System.Drawing.Point(20, 270);
            this.fieldControlVMerge.Name = "fieldControlVMerge";
            fieldControlVMerge.Row = null;
            this.fieldControlVMerge.Size = new System.Drawing.Size(450, 50);
            this.fieldControlVMerge.TabIndex = 0;
            fieldControlVMerge.Value = null;
            // 
            // fieldControlRMerge
            //
            fieldControlRMerge.AllowNull = true;
            fieldControlRMerge.FieldCaption = SystemUtils.StringFromBase64String("0JPQvtGA0LjQt9C+0L3RgtCw0LvRjNC90L7QtSDQvtCx0YrQtdC00LjQvdC10L3QuNC1");
            fieldControlRMerge.IsFieldReadOnly = false;
            this.fieldControlRMerge.Location = new System.Drawing.Point(20, 320);
            this.fieldControlRMerge.Name = "fieldControlRMerge";
            fieldControlRMerge.Row = null;
            this.fieldControlRMerge.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRMerge.TabIndex = 0;
            fieldControlRMerge.Value = null;
            // 
            // RALDEVIK_TREEROWSRowControl_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "RALDEVIK_TREEROWSRowControl_EDIT";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

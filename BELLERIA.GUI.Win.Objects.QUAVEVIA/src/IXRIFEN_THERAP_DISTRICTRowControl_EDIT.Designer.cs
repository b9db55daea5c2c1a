using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.Common;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.QUAVEVIA;

using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;

using BELLERIA.Resources;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
    public class IXRIFEN_THERAP_DISTRICTRowControl_EDIT : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        public IXRIFEN_THERAP_DISTRICTRowControl_EDIT() : this(null)
        {
        }

        private System.Windows.Forms.Panel QUAVEVIARowPanelMain;

        #region FieldControl
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlThDRAROLIO;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTHType;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlFIO;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlPCount;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlDistrict;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCode;
        #endregion

        protected string prop_extra_prefix = String.Empty;


        /// <summary>
        /// Конструктор по умолчанию для класса;
        /// - в этом конструкторе при необходимости устанавливаем необходимые значения для свойств <c>documentTypeMode_</c>, 
        /// . Логику для такого определения можно использовать из системной переменной <c>manager</c>;
        /// - если это поселковый контрол, то он обязательно должен иметь ссылку на менеджер <see cref="IGUIObjectManager"/>, полученную в параметрах
        /// </summary>
        /// <param name="manager"></param>
        public IXRIFEN_THERAP_DISTRICTRowControl_EDIT(IGUIObjectManager manager) : base(manager)
        {
            //---------------------------------------------------
            // инициализируем параметры управляющие отображением контрола при форматировании в поселке
            // поля класса определенны в базовой читалке
            this.documentTypeMode_ = "EDIT";
            this.documentStructName_ = "IXRIFEN_THERAP_DISTRICT";
            //---------------------------------------------------

            InitializeComponent(); // функция построения поселка при компиляции            

            // если этот поселковый контрол, то он обязательно должен иметь ссылку на Manger
            if (!DesignMode && manager != null)
            {
                // эта инициализация только для полноценного поселка
                LocalizeParameters localizeParameters = new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false);

                // инициируем локализацию для самого поселка
                this.Localize(localizeParameters);
            }
        }

        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_THERAP_DISTRICT", "EDIT",
                                                             parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_THERAP_DISTRICT", "EDIT",
                                                             rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
                                                                                                 
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// прэфикс к имени файла свойств - укажите прэфикс если два разных поселка используют одни и теже контролы очереди
        /// </summary>
        /// <param name="prefix"></param>
        public void setPropertiesPrefix(String prefix)
        {
            prop_extra_prefix = prefix;
        }

        protected override String propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }
	
	    protected override String propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }

        /// <summary>
        /// код заполняющий контролы очереди значениями из структуры данных
        /// </summary>
        /// <param name="Row"></param>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            //------------------------------------------
            fieldControlThDRAROLIO.FieldValue = (Row as IXRIFEN_THERAP_DISTRICT).FIELD_ThDRAROLIO;
            fieldControlThDRAROLIO.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlThDRAROLIO.DocumentStructName = this.DocumentStructName;
            //------------------------------------------
            //------------------------------------------
            fieldControlTHType.FieldValue = (Row as IXRIFEN_THERAP_DISTRICT).FIELD_THType;
            fieldControlTHType.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlTHType.DocumentStructName = this.DocumentStructName;
            //------------------------------------------
            fieldControlFIO.FieldValue = (Row as IXRIFEN_THERAP_DISTRICT).FIELD_FIO;
            fieldControlFIO.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlFIO.DocumentStructName = this.DocumentStructName;
            //------------------------------------------
            //------------------------------------------
            fieldControlPCount.FieldValue = (Row as IXRIFEN_THERAP_DISTRICT).FIELD_PCount;
            fieldControlPCount.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlPCount.DocumentStructName = this.DocumentStructName;
            //------------------------------------------
            //------------------------------------------
            fieldControlDistrict.FieldValue = (Row as IXRIFEN_THERAP_DISTRICT).FIELD_District;
            fieldControlDistrict.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlDistrict.DocumentStructName = this.DocumentStructName;
            //------------------------------------------
            //------------------------------------------
            fieldControlIsActive.FieldValue = (Row as IXRIFEN_THERAP_DISTRICT).FIELD_IsActive;
            fieldControlIsActive.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlIsActive.DocumentStructName = this.DocumentStructName;
            //------------------------------------------
            //------------------------------------------
            fieldControlCode.FieldValue = (Row as IXRIFEN_THERAP_DISTRICT).FIELD_Code;
            fieldControlCode.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlCode.DocumentStructName = this.DocumentStructName;
            //------------------------------------------
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Функция осуществляющая поиск контроллера для редактирвоания поля структуры по имени поля,
        /// заменяет поиск по словарю <c>FieldControls</c>
        /// </summary>
        /// <param name="fieldName">Имя поля по которому нужно выбрать контрол</param>
        /// <returns>Возвращает соответствующий класс контроллера, либо null если ничего не найдено</returns>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            var result = default(IFieldControl);
            switch (fieldName)
            {                
                case "ThDRAROLIO": { result = fieldControlThDRAROLIO; break;}                
                case "THType": { result = fieldControlTHType; break;}                
                case "FIO": { result = fieldControlFIO; break;}                
                case "PCount": { result = fieldControlPCount; break;}                
                case "District": { result = fieldControlDistrict; break;}                
                case "IsActive": { result = fieldControlIsActive; break;}                
                case "Code": { result = fieldControlCode; break;}                
            }
            return result;
        }

        /// <summary>
        /// Код меняющий значения в структуре данных согласно значениям в контрол <see cref="BELLERIA.GUI.Win.FieldControlBase"/>
        /// </summary>
        /// <param name="Row">Данные для которых женерируется код</param>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            //-------------------------
            fieldControlThDRAROLIO.ChangeField((Row as IXRIFEN_THERAP_DISTRICT).FIELD_ThDRAROLIO, Row);
            //-------------------------
            //-------------------------
            fieldControlTHType.ChangeField((Row as IXRIFEN_THERAP_DISTRICT).FIELD_THType, Row);
            //-------------------------
            //-------------------------
            fieldControlFIO.ChangeField((Row as IXRIFEN_THERAP_DISTRICT).FIELD_FIO, Row);
            //-------------------------
            //-------------------------
            fieldControlPCount.ChangeField((Row as IXRIFEN_THERAP_DISTRICT).FIELD_PCount, Row);
            //-------------------------
            //-------------------------
            fieldControlDistrict.ChangeField((Row as IXRIFEN_THERAP_DISTRICT).FIELD_District, Row);
            //-------------------------
            //-------------------------
            fieldControlIsActive.ChangeField((Row as IXRIFEN_THERAP_DISTRICT).FIELD_IsActive, Row);
            //-------------------------
            //-------------------------
            fieldControlCode.ChangeField((Row as IXRIFEN_THERAP_DISTRICT).FIELD_Code, Row);
            //-------------------------
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Инициализация полей поселка - создание связей для полей очереди с контроллерами полей,
        /// например: <c>ThDRAROLIO</c> = <c>fieldControlThDRAROLIO</c>.
        /// Задание параметров для контроллеров полей согласно структуре документа,
        /// подписка на события контроллеров полей и регистрация их в документе.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IXRIFEN_THERAP_DISTRICTRowControl_EDIT));

            string fieldCaptionToolTip = String.Empty;
            string fieldEditToolTip = String.Empty;

            #region инициализация полей structuredata - QUAVEVIAData
            #region ThDRAROLIO
            fieldCaptionToolTip = resources.GetString("fieldControlThDRAROLIO.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlThDRAROLIO.FieldEditToolTip");
            this.fieldControlThDRAROLIO.ParentControl = this;
            this.fieldControlThDRAROLIO.ControlInit(GUIManager, Row, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_ThDRAROLIO,
                                        ReadOnly, Manager,
                                        (Row as IXRIFEN_THERAP_DISTRICT).FIELD_ThDRAROLIO.AllowDBNull,
                                        (Row as IXRIFEN_THERAP_DISTRICT).FIELD_ThDRAROLIO.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlThDRAROLIO.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlThDRAROLIO.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as IXRIFEN_THERAP_DISTRICT).FIELD_ThDRAROLIO.Name, this.fieldControlThDRAROLIO);
            if (documentControl_ != null)
                (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlThDRAROLIO, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_ThDRAROLIO);
            //------------------------------------------
            #endregion

            #region THType
            fieldCaptionToolTip = resources.GetString("fieldControlTHType.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlTHType.FieldEditToolTip");
            this.fieldControlTHType.ParentControl = this;
            this.fieldControlTHType.ControlInit(GUIManager, Row, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_THType,
                                                ReadOnly, Manager,
                                                (Row as IXRIFEN_THERAP_DISTRICT).FIELD_THType.AllowDBNull,
                                                (Row as IXRIFEN_THERAP_DISTRICT).FIELD_THType.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlTHType.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlTHType.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as IXRIFEN_THERAP_DISTRICT).FIELD_THType.Name, this.fieldControlTHType);
            if (documentControl_ != null)
                (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlTHType, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_THType);
            //------------------------------------------
            #endregion

            #region FIO
            fieldCaptionToolTip = resources.GetString("fieldControlFIO.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlFIO.FieldEditToolTip");
            this.fieldControlFIO.ParentControl = this;
            this.fieldControlFIO.ControlInit(GUIManager, Row, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_FIO,
                                        ReadOnly, Manager,
                                        (Row as IXRIFEN_THERAP_DISTRICT).FIELD_FIO.AllowDBNull,
                                        (Row as IXRIFEN_THERAP_DISTRICT).FIELD_FIO.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlFIO.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlFIO.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as IXRIFEN_THERAP_DISTRICT).FIELD_FIO.Name, this.fieldControlFIO);
            if (documentControl_ != null)
                (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlFIO, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_FIO);
            //------------------------------------------
            #endregion

            #region PCount
            fieldCaptionToolTip = resources.GetString("fieldControlPCount.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlPCount.FieldEditToolTip");
            this.fieldControlPCount.ParentControl = this;
            this.fieldControlPCount.ControlInit(GUIManager, Row, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_PCount,
                                        ReadOnly, Manager,
                                        (Row as IXRIFEN_THERAP_DISTRICT).FIELD_PCount.AllowDBNull,
                                        (Row as IXRIFEN_THERAP_DISTRICT).FIELD_PCount.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlPCount.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlPCount.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as IXRIFEN_THERAP_DISTRICT).FIELD_PCount.Name, this.fieldControlPCount);
            if (documentControl_ != null)
                (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlPCount, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_PCount);
            //------------------------------------------
            #endregion

            #region District
            fieldCaptionToolTip = resources.GetString("fieldControlDistrict.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlDistrict.FieldEditToolTip");
            this.fieldControlDistrict.ParentControl = this;
            this.fieldControlDistrict.ControlInit(GUIManager, Row, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_District,
                                                ReadOnly, Manager,
                                                (Row as IXRIFEN_THERAP_DISTRICT).FIELD_District.AllowDBNull,
                                                (Row as IXRIFEN_THERAP_DISTRICT).FIELD_District.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlDistrict.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlDistrict.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as IXRIFEN_THERAP_DISTRICT).FIELD_District.Name, this.fieldControlDistrict);
            if (documentControl_ != null)
                (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlDistrict, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_District);
            //------------------------------------------
            #endregion

            #region IsActive
            fieldCaptionToolTip = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsActive.FieldEditToolTip");
            this.fieldControlIsActive.ParentControl = this;
            this.fieldControlIsActive.ControlInit(GUIManager, Row, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_IsActive,
                                                ReadOnly, Manager,
                                                (Row as IXRIFEN_THERAP_DISTRICT).FIELD_IsActive.AllowDBNull,
                                                (Row as IXRIFEN_THERAP_DISTRICT).FIELD_IsActive.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlIsActive.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as IXRIFEN_THERAP_DISTRICT).FIELD_IsActive.Name, this.fieldControlIsActive);
            if (documentControl_ != null)
                (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlIsActive, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_IsActive);
            //------------------------------------------
            #endregion

            #region Code
            fieldCaptionToolTip = resources.GetString("fieldControlCode.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlCode.FieldEditToolTip");
            this.fieldControlCode.ParentControl = this;
            this.fieldControlCode.ControlInit(GUIManager, Row, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_Code,
                                        ReadOnly, Manager,
                                        (Row as IXRIFEN_THERAP_DISTRICT).FIELD_Code.AllowDBNull,
                                        (Row as IXRIFEN_THERAP_DISTRICT).FIELD_Code.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlCode.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as IXRIFEN_THERAP_DISTRICT).FIELD_Code.Name, this.fieldControlCode);
            if (documentControl_ != null)
                (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlCode, (Row as IXRIFEN_THERAP_DISTRICT).FIELD_Code);
            //------------------------------------------
            #endregion
            #endregion
            base.ControlCollectionInit();
        }

        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                foreach (DictionaryEntry de in FieldControls)
                {
                    FieldControlBase ctl = (FieldControlBase)de.Value;

                    ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);

                    this.QUAVEVIARowPanelMain.Controls.Remove(ctl);

                    ctl.Dispose();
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
            result = result && fieldControlThDRAROLIO.ValidateFieldValue();
            result = result && fieldControlTHType.ValidateFieldValue();
            result = result && fieldControlFIO.ValidateFieldValue();
            result = result && fieldControlPCount.ValidateFieldValue();
            result = result && fieldControlDistrict.ValidateFieldValue();
            result = result && fieldControlIsActive.ValidateFieldValue();
            result = result && fieldControlCode.ValidateFieldValue();

            AfterControlCollectionValidate();
            return result;
        }

        #region Обработчики событий

        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        #endregion Обработчики событий

        protected override System.Windows.Forms.Panel PanelMain
        {
            get { return QUAVEVIARowPanelMain; }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            if (localizeParameters.LocalizeInterface)
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(IXRIFEN_THERAP_DISTRICTRowControl_EDIT));

                //--------------------------
                //Словарь
                if (Row != null)
                    Row.SummaryTemplate = resources.GetString("SummaryTemplate");
                //--------------------------

                #region Локализация полей
                //--------------------------
                if (fieldControlThDRAROLIO != null)
                {
                    fieldControlThDRAROLIO.InterfaceResourceSet = resources;
                    fieldControlThDRAROLIO.Localize(localizeParameters);
                }
                //--------------------------

                //--------------------------
                if (fieldControlTHType != null)
                {
                    fieldControlTHType.InterfaceResourceSet = resources;
                    fieldControlTHType.Localize(localizeParameters);
                }
                //--------------------------

                //--------------------------
                if (fieldControlFIO != null)
                {
                    fieldControlFIO.InterfaceResourceSet = resources;
                    fieldControlFIO.Localize(localizeParameters);
                }
                //--------------------------

                //--------------------------
                if (fieldControlPCount != null)
                {
                    fieldControlPCount.InterfaceResourceSet = resources;
                    fieldControlPCount.Localize(localizeParameters);
                }
                //--------------------------

                //--------------------------
                if (fieldControlDistrict != null)
                {
                    fieldControlDistrict.InterfaceResourceSet = resources;
                    fieldControlDistrict.Localize(localizeParameters);
                }
                //--------------------------

                //--------------------------
                if (fieldControlIsActive != null)
                {
                    fieldControlIsActive.InterfaceResourceSet = resources;
                    fieldControlIsActive.Localize(localizeParameters);
                }
                //--------------------------

                //--------------------------
                if (fieldControlCode != null)
                {
                    fieldControlCode.InterfaceResourceSet = resources;
                    fieldControlCode.Localize(localizeParameters);
                }
                //--------------------------
                #endregion
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Логика при компиляции и настройка контролов при открытии не зависит от этого файла. Это инициализация для дизайнера.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IXRIFEN_THERAP_DISTRICTRowControl_EDIT));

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

            //Параметры для панели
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
            this.QUAVEVIARowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.QUAVEVIARowPanelMain.TabIndex = 4;
            this.QUAVEVIARowPanelMain.Enter += new System.EventHandler(panelMain_Enter);

            #region Описание параметров по полям с перечисленными параметрами

            #region описание параметров для fieldControlThDRAROLIO
            // fieldControlThDRAROLIO
            this.fieldControlThDRAROLIO.AllowNull = true;
            this.fieldControlThDRAROLIO.FieldCaption = SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1INCb0J/QoyAo0J/QvtC00YDQsNC30LTQtdC70LXQvdC40LUp");
            this.fieldControlThDRAROLIO.IsFieldReadOnly = false;
            this.fieldControlThDRAROLIO.Location = new System.Drawing.Point(20, 20);
            this.fieldControlThDRAROLIO.Name = "fieldControlThDRAROLIO";
            this.fieldControlThDRAROLIO.Row = null;
            this.fieldControlThDRAROLIO.Size = new System.Drawing.Size(450, 50);
            this.fieldControlThDRAROLIO.TabIndex = 0;
            this.fieldControlThDRAROLIO.Value = null;
            #endregion
            #region описание параметров для fieldControlTHType
            // fieldControlTHType
            this.fieldControlTHType.AllowNull = true;
            this.fieldControlTHType.FieldCaption = SystemUtils.StringFromBase64String("0KLQtdGA0LDQv9C10LLRgtC40YfQtdGB0LrQuNC5INGD0YfQsNGB0YLQvtC6");
            this.fieldControlTHType.IsFieldReadOnly = false;
            this.fieldControlTHType.Location = new System.Drawing.Point(20, 70);
            this.fieldControlTHType.Name = "fieldControlTHType";
            this.fieldControlTHType.Row = null;
            this.fieldControlTHType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTHType.TabIndex = 0;
            this.fieldControlTHType.Value = null;
            #endregion
            #region описание параметров для fieldControlFIO
            // fieldControlFIO
            this.fieldControlFIO.AllowNull = true;
            this.fieldControlFIO.FieldCaption = SystemUtils.StringFromBase64String("0KTQmNCeINGD0YfQsNGB0YLQutC+0LLQvtCz0L4g0LLRgNCw0YfQsA==");
            this.fieldControlFIO.IsFieldReadOnly = false;
            this.fieldControlFIO.Location = new System.Drawing.Point(20, 120);
            this.fieldControlFIO.Name = "fieldControlFIO";
            this.fieldControlFIO.Row = null;
            this.fieldControlFIO.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFIO.TabIndex = 0;
            this.fieldControlFIO.Value = null;
            #endregion
            #region описание параметров для fieldControlPCount
            // fieldControlPCount
            this.fieldControlPCount.AllowNull = true;
            this.fieldControlPCount.FieldCaption = SystemUtils.StringFromBase64String("0JrQvtC70LjRh9C10YHRgtCy0L4g0L/RgNC40LrRgNC10L/Qu9C10L3QvdC+0LPQviDQvdCw0YHQtdC70LXQvdC40Y8=");
            this.fieldControlPCount.IsFieldReadOnly = false;
            this.fieldControlPCount.Location = new System.Drawing.Point(20, 170);
            this.fieldControlPCount.Name = "fieldControlPCount";
            this.fieldControlPCount.Row = null;
            this.fieldControlPCount.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPCount.TabIndex = 0;
            this.fieldControlPCount.Value = null;
            #endregion
            #region описание параметров для fieldControlDistrict
            // fieldControlDistrict
            this.fieldControlDistrict.AllowNull = true;
            this.fieldControlDistrict.FieldCaption = SystemUtils.StringFromBase64String("0KDQsNC50L7QvQ==");
            this.fieldControlDistrict.IsFieldReadOnly = false;
            this.fieldControlDistrict.Location = new System.Drawing.Point(20, 220);
            this.fieldControlDistrict.Name = "fieldControlDistrict";
            this.fieldControlDistrict.Row = null;
            this.fieldControlDistrict.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDistrict.TabIndex = 0;
            this.fieldControlDistrict.Value = null;
            #endregion
            #region описание параметров для fieldControlIsActive
            // fieldControlIsActive
            this.fieldControlIsActive.AllowNull = true;
            this.fieldControlIsActive.FieldCaption = SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0=");
            this.fieldControlIsActive.IsFieldReadOnly = false;
            this.fieldControlIsActive.Location = new System.Drawing.Point(20, 270);
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Row = null;
            this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsActive.TabIndex = 0;
            this.fieldControlIsActive.Value = null;
            #endregion
            #region описание параметров для fieldControlCode
            // fieldControlCode
            this.fieldControlCode.AllowNull = true;
            this.fieldControlCode.FieldCaption = SystemUtils.StringFromBase64String("0JrQvtC0");
            this.fieldControlCode.IsFieldReadOnly = false;
            this.fieldControlCode.Location = new System.Drawing.Point(20, 320);
            this.fieldControlCode.Name = "fieldControlCode";
            this.fieldControlCode.Row = null;
            this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCode.TabIndex = 0;
            this.fieldControlCode.Value = null;
            #endregion
            #endregion
            // -------------------------


            // -------------------------
            //Параметры для поселка
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.QUAVEVIARowPanelMain);
            this.Name = "IXRIFEN_THERAP_DISTRICTRowControl_EDIT";
            this.Size = new System.Drawing.Size(734, 320);
            // -------------------------

            this.Controls.SetChildIndex(QUAVEVIARowPanelMain, 0);

            this.QUAVEVIARowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
    }
}

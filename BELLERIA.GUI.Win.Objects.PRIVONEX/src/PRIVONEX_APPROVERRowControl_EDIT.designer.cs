using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

using BELLERIA.Common;


using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public class PRIVONEX_APPROVERRowControl_EDIT : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        //Панель с данными
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;

        //Контрол ввода целого числа для отображения и редактирования поля Sequence
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        //Контрол ссылки для отображения и редактирования поля ApproverRef
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlApproverRef;
        //Контрол перечисления для отображения и редактирования поля IsResetApprover
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsResetApprover;
        //Контрол перечисления для отображения и редактирования поля IsBackDRAROLIO
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsBackDRAROLIO;

        public PRIVONEX_APPROVERRowControl_EDIT() : this(null)
        {

        }
        protected string  prop_extra_prefix = string.Empty;        
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Инициализация контрола строки
        /// </summary>
        public PRIVONEX_APPROVERRowControl_EDIT(IGUIObjectManager manager)
			: base(manager)
        {            
			documentTypeMode_ = "EDIT"; 
			documentStructName_ = "PRIVONEX_APPROVER";
            InitializeComponent();
            // Локализация программная
            if (!base.DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(
                    System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, 
            IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                "PRIVONEX_APPROVER", "EDIT",
                parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                "PRIVONEX_APPROVER", "EDIT",
                rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            };
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
        
        /// <summary>
        /// Файл настроек контрола
        /// </summary>
        protected override string propertiesFileName
        {            
            get
            {
                return layoutHelper_.GetSettingsFileName();
            }        
        }
        /// <summary>
        /// Полный путь файла описания контрола
        /// </summary>
         protected override string propertiesFullFileName
        {            
            get
            {
                return layoutHelper_.FileName;
            }        
        }
        /// <summary>
        /// Отображение значений всех полей в данной строке
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            //Контрол ввода целого числа для отображения и редактирования поля Sequence
            fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_Sequence;
            fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlSequence.DocumentStructName = DocumentStructName;
            //Контрол ссылки для отображения и редактирования поля ApproverRef
            fieldControlApproverRef.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_ApproverRef;
            fieldControlApproverRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlApproverRef.DocumentStructName = DocumentStructName;
            //Контрол перечисления для отображения и редактирования поля IsResetApprover
            fieldControlIsResetApprover.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_IsResetApprover;
            fieldControlIsResetApprover.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsResetApprover.DocumentStructName = DocumentStructName;
            //Контрол перечисления для отображения и редактирования поля IsBackDRAROLIO
            fieldControlIsBackDRAROLIO.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_IsBackDRAROLIO;
            fieldControlIsBackDRAROLIO.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsBackDRAROLIO.DocumentStructName = DocumentStructName;
             
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Возвращает контрол для данного поля
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl fc = null;
            switch (fieldName)
            {
                case "Sequence":
                    fc = fieldControlSequence;
                    break;
                case "ApproverRef":
                    fc = fieldControlApproverRef;
                    break;
                case "IsResetApprover":
                    fc = fieldControlIsResetApprover;
                    break;
                case "IsBackDRAROLIO":
                    fc = fieldControlIsBackDRAROLIO;
                    break;
            }
            return fc;
        }

        /// <summary>
        /// Ввод значений всех полей в данной строке
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            //Контрол ввода целого числа для отображения и редактирования поля Sequence
            fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_Sequence, Row);

            //Контрол ссылки для отображения и редактирования поля ApproverRef
            fieldControlApproverRef.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_ApproverRef, Row);

            //Контрол перечисления для отображения и редактирования поля IsResetApprover
            fieldControlIsResetApprover.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_IsResetApprover, Row);

            //Контрол перечисления для отображения и редактирования поля IsBackDRAROLIO
            fieldControlIsBackDRAROLIO.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_IsBackDRAROLIO, Row);

            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Инициализация контролов отображения и редактирования полей данной строки
        /// </summary>
        protected override void ControlCollectionInit()
        {

            ComponentResourceManager resources = new ComponentResourceManager(typeof(PRIVONEX_APPROVERRowControl_EDIT));                        

			string msg = string.Empty; 
			string fieldCaptionToolTip = string.Empty;
            string fieldEditToolTip = string.Empty;

            fieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
            //Контрол ввода целого числа для отображения и редактирования поля Sequence
            fieldControlSequence.ParentControl = this;
            fieldControlSequence.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_Sequence, ReadOnly,
                Manager, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_Sequence.AllowDBNull,
                (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_Sequence.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_Sequence.Name, fieldControlSequence);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field (Row, fieldControlSequence, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_Sequence);

            fieldCaptionToolTip = resources.GetString("fieldControlApproverRef.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlApproverRef.FieldEditToolTip");
            //Контрол ссылки для отображения и редактирования поля ApproverRef
            fieldControlApproverRef.ParentControl = this;
            fieldControlApproverRef.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_ApproverRef, ReadOnly,
                Manager, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_ApproverRef.AllowDBNull,
                (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_ApproverRef.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlApproverRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlApproverRef.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_ApproverRef.Name, fieldControlApproverRef);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field (Row, fieldControlApproverRef, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_ApproverRef);

            fieldCaptionToolTip = resources.GetString("fieldControlIsResetApprover.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsResetApprover.FieldEditToolTip");
            //Контрол перечисления для отображения и редактирования поля IsResetApprover
            fieldControlIsResetApprover.ParentControl = this;
            fieldControlIsResetApprover.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_IsResetApprover, ReadOnly,
                Manager, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_IsResetApprover.AllowDBNull,
                (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_IsResetApprover.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlIsResetApprover.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsResetApprover.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_IsResetApprover.Name, fieldControlIsResetApprover);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field (Row, fieldControlIsResetApprover, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_IsResetApprover);

            fieldCaptionToolTip = resources.GetString("fieldControlIsBackDRAROLIO.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsBackDRAROLIO.FieldEditToolTip");
            //Контрол перечисления для отображения и редактирования поля IsBackDRAROLIO
            fieldControlIsBackDRAROLIO.ParentControl = this;
            fieldControlIsBackDRAROLIO.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_IsBackDRAROLIO, ReadOnly,
                Manager, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_IsBackDRAROLIO.AllowDBNull,
                (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_IsBackDRAROLIO.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlIsBackDRAROLIO.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsBackDRAROLIO.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_IsBackDRAROLIO.Name, fieldControlIsBackDRAROLIO);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field (Row, fieldControlIsBackDRAROLIO, (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER).FIELD_IsBackDRAROLIO);

            base.ControlCollectionInit();
        }

        /// <summary>
        /// Удаление всех контролов отражающих поля строки
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                foreach (System.Collections.DictionaryEntry fieldEnumerator in FieldControls)
                {
                    BELLERIA.GUI.Win.Fields.FieldControlBase  fc = (BELLERIA.GUI.Win.Fields.FieldControlBase)fieldEnumerator.Value;
                    fc.OnDataChanged -= new FieldEventHandler (ctl_OnDataChanged);
                    PRIVONEXRowPanelMain.Controls.Remove(fc);
                    fc.Dispose();
                }

                FieldControls.Clear(); 

            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Проверка корректности значений всех полей строки
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool result = true;
            //Проверка поля Sequence
            result = result && fieldControlSequence.ValidateFieldValue();
            //Проверка поля ApproverRef
            result = result && fieldControlApproverRef.ValidateFieldValue();
            //Проверка поля IsResetApprover
            result = result && fieldControlIsResetApprover.ValidateFieldValue();
            //Проверка поля IsBackDRAROLIO
            result = result && fieldControlIsBackDRAROLIO.ValidateFieldValue();

            AfterControlCollectionValidate();
            
            return result;
        }

        /// <summary>
        /// Получение фокуса панелью данных
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            if (DesignMode)
                return;
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl,
                this));
        }

        protected override Panel PanelMain
        {
            get
            {
                return PRIVONEXRowPanelMain;
            }
        }

        /// <summary>
        /// Производство локализации интерфейса строки
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            
            if (localizeParameters.LocalizeInterface)
            {
                	
                // Языковый ресурс для локализации
            
                ComponentResourceManager resources = new ComponentResourceManager(typeof(PRIVONEX_APPROVERRowControl_EDIT));
    
		if (Row != null)
            	    Row.SummaryTemplate = resources.GetString("SummaryTemplate");
    
                if (fieldControlSequence != null)
                {
                    // Локализация контрола
                    fieldControlSequence.InterfaceResourceSet = resources;
                    fieldControlSequence.Localize(localizeParameters);
                }
                if (fieldControlApproverRef != null)
                {
                    // Локализация контрола
                    fieldControlApproverRef.InterfaceResourceSet = resources;
                    fieldControlApproverRef.Localize(localizeParameters);
                }
                if (fieldControlIsResetApprover != null)
                {
                    // Локализация контрола
                    fieldControlIsResetApprover.InterfaceResourceSet = resources;
                    fieldControlIsResetApprover.Localize(localizeParameters);
                }
                if (fieldControlIsBackDRAROLIO != null)
                {
                    // Локализация контрола
                    fieldControlIsBackDRAROLIO.InterfaceResourceSet = resources;
                    fieldControlIsBackDRAROLIO.Localize(localizeParameters);
                }
            }
        }

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Область кода, созданного конструктором компонентов


        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_APPROVERRowControl_EDIT));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlApproverRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlIsResetApprover = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlIsBackDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlApproverRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsResetApprover);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsBackDRAROLIO);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
			this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 0;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlApproverRef
            // 
            this.fieldControlApproverRef.AllowNull = true;
			this.fieldControlApproverRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQtdC1INC70LjRhtC+");
            this.fieldControlApproverRef.IsFieldReadOnly = false;
            this.fieldControlApproverRef.Location = new System.Drawing.Point(20, 70);
            this.fieldControlApproverRef.Name = "fieldControlApproverRef";
            this.fieldControlApproverRef.Row = null;
            this.fieldControlApproverRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlApproverRef.TabIndex = 0;
            this.fieldControlApproverRef.Value = null;
            // 
            // fieldControlIsResetApprover
            // 
            this.fieldControlIsResetApprover.AllowNull = true;
			this.fieldControlIsResetApprover.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQsdGA0LDRgdGL0LLQsNGC0Ywg0LTRgNGD0LPQuNC1INGD0YLQstC10YDQttC00LXQvdC40Y8=");
            this.fieldControlIsResetApprover.IsFieldReadOnly = false;
            this.fieldControlIsResetApprover.Location = new System.Drawing.Point(20, 120);
            this.fieldControlIsResetApprover.Name = "fieldControlIsResetApprover";
            this.fieldControlIsResetApprover.Row = null;
            this.fieldControlIsResetApprover.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsResetApprover.TabIndex = 0;
            this.fieldControlIsResetApprover.Value = null;
            // 
            // fieldControlIsBackDRAROLIO
            // 
            this.fieldControlIsBackDRAROLIO.AllowNull = true;
			this.fieldControlIsBackDRAROLIO.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgNCw0LfRgyDQstC+0LfQstGA0LDRidCw0YLRjCDQvtGC0YfRkdGCINCyINCc0LXQtNC40YbQuNC90YHQutGD0Y4g0L7RgNCz0LDQvdC40LfQsNGG0LjRjg==");
            this.fieldControlIsBackDRAROLIO.IsFieldReadOnly = false;
            this.fieldControlIsBackDRAROLIO.Location = new System.Drawing.Point(20, 170);
            this.fieldControlIsBackDRAROLIO.Name = "fieldControlIsBackDRAROLIO";
            this.fieldControlIsBackDRAROLIO.Row = null;
            this.fieldControlIsBackDRAROLIO.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsBackDRAROLIO.TabIndex = 0;
            this.fieldControlIsBackDRAROLIO.Value = null;
            // 
            // PRIVONEX_APPROVERRowControl_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "PRIVONEX_APPROVERRowControl_EDIT";
			this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}

/*
 * Builds the Windows Forms edit panel for one RALDEVIK_DATA row in FINISH mode and moves values
 * between the row's fields and the field controls placed on it. The constructor creates the
 * controls and, when a manager is given, localizes them. Init then builds a LayoutHelper, which
 * the properties file name overrides read, before handing over to base.Init. ControlCollectionInit
 * wires each control to its row field, the change and error handlers, the FieldControls map and
 * the document control. ControlCollectionSetValues copies row values into the controls,
 * ControlCollectionChangeValues writes edits back, and doControlCollectionClear undoes the wiring
 * and disposes the controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;
using static BELLERIA.Common.ExecutionResult;

using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Edit panel for one RALDEVIK_DATA row in FINISH mode, holding two memo fields and one date
    /// field.
    /// </summary>
    public class RALDEVIK_DATARowControl_FINISH
        : PieceRowControlBase
        , IRowControl
        , IActiveItem
        , IControlLocalizator
    {

        #region Конструкторы и комплектующие объекты

        /// <summary>
        /// Chains with a null manager, so the main constructor skips its Localize call.
        /// </summary>
        public RALDEVIK_DATARowControl_FINISH() 
            : this(null) 
        { }

        /// <summary>
        /// Starts empty; setPropertiesPrefix overwrites it, and derived classes can also set it
        /// because it is protected.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Создание объекта для заданного объекта <see cref="RALDEVIK_DATA"/>
        /// </summary>
        /// <param name="manager">идентификатор главного объекта GUI, позволяет определить его контекст</param>
        public RALDEVIK_DATARowControl_FINISH(IGUIObjectManager manager)
            : base(manager)
        {
            // These base fields are set before InitializeComponent and Localize run, so every
            // later step sees FINISH and RALDEVIK_DATA.
            documentTypeMode_ = "FINISH";
            documentStructName_ = "RALDEVIK_DATA";
            // Must run before Localize, because doLocalize sets resources on the field controls
            // created here.
            InitializeComponent();
            // Localization is skipped in the designer and when no manager was given, as happens
            // with the parameterless constructor.
            if( !this.DesignMode && manager != null )
            {
                // Uses the application's current culture. doLocalize below changes the controls
                // only when the LocalizeInterface flag of these parameters is set.
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Takes the language and layout path from the row being edited or, when there is no row
        /// yet, from the parent collection's document, and stores a RowControl LayoutHelper before
        /// base.Init. propertiesFileName and propertiesFullFileName read layoutHelper_ and throw
        /// while it is still null, so it has to be set first. When rowToEdit is null,
        /// parentRowCollection and its Document must not be null.
        /// </summary>
        public override void Init(IGUIManager guiManager
            , IRow rowToEdit
            , IRowCollection parentRowCollection
            , IDocumentControl documentControl
            , bool readOnly
            )
        {
            if(rowToEdit == null )
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl
                    , "RALDEVIK_DATA"
                    , "FINISH"
                    , parentRowCollection.Document.Language
                    , parentRowCollection.Document.Manager.SessionInfo.PathLayouts
                    );
            }
            else
            {
                // Differs from the branch above only in where Language and SessionInfo.PathLayouts
                // come from.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl
                    , "RALDEVIK_DATA"
                    , "FINISH"
                    , rowToEdit.Language
                    , rowToEdit.Manager.SessionInfo.PathLayouts
                    );
            }
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Stores the prefix exactly as given, including null or an empty string, without any
        /// check.
        /// </summary>
        public void setPropertiesPrefix(String prefix)
        {
            prop_extra_prefix = prefix;
        }


        #endregion Конструкторы и комплектующие объекты

        #region Свойства

        /// <summary>
        /// Both properties delegate to layoutHelper_, so they work only after Init has run.
        /// </summary>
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

        #endregion Свойства

        #region Функциональность

        /// <summary>
        /// выполняет связывание данных из объектов контролов с данными в базе данных
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            ((FieldControlBase)fieldControlReportJSONData).FieldValue = (Row as RALDEVIK_DATA).FIELD_ReportJSONData;
            ((FieldControlBase)fieldControlReportJSONData).DocumentTypeMode = this.DocumentTypeMode;
            ((FieldControlBase)fieldControlReportJSONData).DocumentStructName = this.DocumentStructName;
            ((FieldControlBase)fieldControlJSONStruct).FieldValue = (Row as RALDEVIK_DATA).FIELD_JSONStruct;
            ((FieldControlBase)fieldControlJSONStruct).DocumentTypeMode = this.DocumentTypeMode;
            ((FieldControlBase)fieldControlJSONStruct).DocumentStructName = this.DocumentStructName;
            ((FieldControlBase)fieldControlDTJSONPrepared).FieldValue = (Row as RALDEVIK_DATA).FIELD_DTJSONPrepared;
            ((FieldControlBase)fieldControlDTJSONPrepared).DocumentTypeMode = this.DocumentTypeMode;
            ((FieldControlBase)fieldControlDTJSONPrepared).DocumentStructName = this.DocumentStructName;
            // Row must be a RALDEVIK_DATA. For any other type the as-casts above yield null and
            // the field reads throw. Own fields are filled before the base call.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Возвращает элемент GUI с заданным именем
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Stays null when no case below matches.
            IFieldControl result = null;
            // Matching is exact and case-sensitive. For example "JSONStruct" returns
            // fieldControlJSONStruct, while "jsonstruct", an unknown name or null returns null.
            switch(fieldName)
            {
                case      "ReportJSONData": result = fieldControlReportJSONData; break;
                case              "JSONStruct": result = fieldControlJSONStruct; break;
                case         "DTJSONPrepared": result = fieldControlDTJSONPrepared; break;
            }
            return result;
        }

        /// <summary>
        /// выполняет запись измененных в контролах данных в базу данных
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            ((FieldControlBase)fieldControlReportJSONData).ChangeField((Row as RALDEVIK_DATA).FIELD_ReportJSONData, Row);
            ((FieldControlBase)fieldControlJSONStruct).ChangeField((Row as RALDEVIK_DATA).FIELD_JSONStruct, Row);
            ((FieldControlBase)fieldControlDTJSONPrepared).ChangeField((Row as RALDEVIK_DATA).FIELD_DTJSONPrepared, Row);
            // Edits are written to the row field by field before the base class handles its own
            // part. The same RALDEVIK_DATA requirement applies.
            base.ControlCollectionChangeValues(Row);
        }


        /// <summary>
        /// Casts Row directly, so a row that is not RALDEVIK_DATA raises InvalidCastException here.
        /// Each field goes through the same steps: tool tips, parent, ControlInit with the field's
        /// AllowDBNull and Caption, handlers, registration and subscription.
        /// base.ControlCollectionInit runs only after all three fields are registered.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager WinFormResources =
                new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATARowControl_FINISH));
            String strTip = String.Empty;
            String strCaptionTip = String.Empty;
            String strEditTip = String.Empty;
            // ResourceManager.GetString returns null for a missing key, and that null is passed to
            // ControlInit unchanged.
            strCaptionTip = WinFormResources.GetString("fieldControlReportJSONData.FieldCaptionToolTip");
            strEditTip = WinFormResources.GetString("fieldControlReportJSONData.FieldEditToolTip");
            fieldControlReportJSONData.ParentControl = this;
            fieldControlReportJSONData.ControlInit(GUIManager, Row, ((RALDEVIK_DATA)Row).FIELD_ReportJSONData, true, Manager, ((RALDEVIK_DATA)Row).FIELD_ReportJSONData.AllowDBNull, ((RALDEVIK_DATA)Row).FIELD_ReportJSONData.Caption, toolTip1, strCaptionTip, strEditTip);
            fieldControlReportJSONData.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlReportJSONData.OnSetError += new EventHandler(fieldControl_OnSetError);
            // Keyed by the BLL field's Name, which doControlCollectionClear later walks. The map
            // must be empty before this method runs again, because IDictionary.Add rejects a
            // duplicate key.
            FieldControls.Add(((RALDEVIK_DATA)Row).FIELD_ReportJSONData.Name, fieldControlReportJSONData);
            // The document-level subscription is skipped when Init received no document control.
            if( documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlReportJSONData, ((RALDEVIK_DATA)Row).FIELD_ReportJSONData);
            strCaptionTip = WinFormResources.GetString("fieldControlJSONStruct.FieldCaptionToolTip");
            strEditTip = WinFormResources.GetString("fieldControlJSONStruct.FieldEditToolTip");
            fieldControlJSONStruct.ParentControl = this;
            fieldControlJSONStruct.ControlInit(GUIManager, Row, ((RALDEVIK_DATA)Row).FIELD_JSONStruct, true, Manager, ((RALDEVIK_DATA)Row).FIELD_JSONStruct.AllowDBNull, ((RALDEVIK_DATA)Row).FIELD_JSONStruct.Caption, toolTip1, strCaptionTip, strEditTip);
            fieldControlJSONStruct.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlJSONStruct.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_DATA)Row).FIELD_JSONStruct.Name, fieldControlJSONStruct);
            if( documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlJSONStruct, ((RALDEVIK_DATA)Row).FIELD_JSONStruct);
            strCaptionTip = WinFormResources.GetString("fieldControlDTJSONPrepared.FieldCaptionToolTip");
            strEditTip = WinFormResources.GetString("fieldControlDTJSONPrepared.FieldEditToolTip");
            fieldControlDTJSONPrepared.ParentControl = this;
            fieldControlDTJSONPrepared.ControlInit(GUIManager, Row, ((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared, true, Manager, ((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared.AllowDBNull, ((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared.Caption, toolTip1, strCaptionTip, strEditTip);
            fieldControlDTJSONPrepared.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlDTJSONPrepared.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared.Name, fieldControlDTJSONPrepared);
            if( documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlDTJSONPrepared, ((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared);
            // The base part runs last, after the three controls are in FieldControls.
            base.ControlCollectionInit();
        }


        /// <summary>
        /// деинициализация объекта
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // Set to false only when an exception escapes the loop.
            bool result = true;
            try
            {
                // Walks every registered control, not just the three designer fields.
                foreach( DictionaryEntry fieldContorl in FieldControls )
                {
                    // Assumes every value is a FieldControlBase; any other value throws and ends
                    // the loop through the catch.
                    FieldControlBase element = (FieldControlBase)fieldContorl.Value;
                    // Removing a newly created delegate detaches the one added in
                    // ControlCollectionInit, because delegate equality compares target and method.
                    element.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    // Takes the control out of the same panel that PanelMain exposes before
                    // disposing it.
                    RALDEVIKRowPanelMain.Controls.Remove(element);
                    element.Dispose();
                }
                // Reached only when the loop completes. After a failure the map is not cleared,
                // and controls after the failing one are neither removed nor disposed.
                FieldControls.Clear();
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// выполняет проверку возможности правильного ввода информации во все контролы
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            // The && chain short-circuits. Once one field fails, the later fields are not
            // validated: an invalid ReportJSONData leaves JSONStruct and DTJSONPrepared unchecked.
            bool valid = true;
            valid = valid && fieldControlReportJSONData.ValidateFieldValue();
            valid = valid && fieldControlJSONStruct.ValidateFieldValue();
            valid = valid && fieldControlDTJSONPrepared.ValidateFieldValue();
            // Выполнение дополнительных проверок
            AfterControlCollectionValidate();

            // AfterControlCollectionValidate above runs whatever the outcome, and the returned
            // value depends only on the three field checks.
            return valid;
        }

        #endregion Функциональность

        #region Обработчики событий формы

        /// <summary>
        /// Raised when focus enters the main panel, as wired in InitializeComponent.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // In the designer nothing is announced.
            if( DesignMode ) return;
            // Reports this row control as the selected item, tagged as IRowControl.
            this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

            #endregion Обработчики событий формы

        #region Свойства контрола

        /// <summary>
        /// Gives the base class the designer panel, which is docked to fill this control and holds
        /// the field controls.
        /// </summary>
        protected override Panel PanelMain
        {
            get
            {
                return RALDEVIKRowPanelMain;
            }
        }

        #endregion Свойства контрола

        #region Локализация

        /// <summary>
        /// The base part is localized first. Interface resources then reset the row's
        /// SummaryTemplate and each field control's resource set.
        /// </summary>
        protected override void doLocalize( LocalizeParameters localizeParameters )
        {
            base.doLocalize( localizeParameters );
            if( localizeParameters.LocalizeInterface )
            {
                System.ComponentModel.ComponentResourceManager WinFormResources =
                    new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATARowControl_FINISH));
                // Skipped while no row is attached. A missing SummaryTemplate key makes GetString
                // return null, and that null is assigned.
                if( Row != null ) Row.SummaryTemplate = WinFormResources.GetString("SummaryTemplate");
                
                // Null checks cover the case where a field control does not exist.
                if( fieldControlReportJSONData != null )
                {
                    // The resource set is assigned before Localize so the control looks up its
                    // texts in this class's resources.
                    fieldControlReportJSONData.InterfaceResourceSet = WinFormResources; 
                    fieldControlReportJSONData.Localize(localizeParameters);
                }
                
                if( fieldControlJSONStruct != null )
                {
                    fieldControlJSONStruct.InterfaceResourceSet = WinFormResources; 
                    fieldControlJSONStruct.Localize(localizeParameters);
                }
                
                if( fieldControlDTJSONPrepared != null )
                {
                    fieldControlDTJSONPrepared.InterfaceResourceSet = WinFormResources; 
                    fieldControlDTJSONPrepared.Localize(localizeParameters);
                }
            }
            
        }

        #endregion Локализация

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is initialized to null and InitializeComponent never assigns it, so here
            // only base.Dispose does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
        /// <summary>
        /// Public fields; GetFieldControl returns the same instances by name.
        /// </summary>
        public FieldControlMemo fieldControlReportJSONData;
        public FieldControlMemo fieldControlJSONStruct;
        public FieldControlDateTime fieldControlDTJSONPrepared;
        private System.ComponentModel.IContainer components = null;

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager WinFormResources =
                new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATARowControl_FINISH));
            this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlReportJSONData = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlJSONStruct = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlDTJSONPrepared = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.RALDEVIKRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIKRowPanelMain
            // 
            this.RALDEVIKRowPanelMain.AutoScroll = true;
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlReportJSONData);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlJSONStruct);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlDTJSONPrepared);
            this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
            this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.RALDEVIKRowPanelMain.TabIndex = 4;
            this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlReportJSONData
            // 
            this.fieldControlReportJSONData.AllowNull = true;
            this.fieldControlReportJSONData.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
            this.fieldControlReportJSONData.IsFieldReadOnly = false;
            this.fieldControlReportJSONData.Location = new System.Drawing.Point(20, 20);
            this.fieldControlReportJSONData.Name = "fieldControlReportJSONData";
            this.fieldControlReportJSONData.Row = null;
            this.fieldControlReportJSONData.Size = new System.Drawing.Size(450, 50);
            this.fieldControlReportJSONData.TabIndex = 0;
            this.fieldControlReportJSONData.Value = null;
            // 
            // fieldControlJSONStruct
            // 
            this.fieldControlJSONStruct.AllowNull = true;
            this.fieldControlJSONStruct.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("SlNPTiDQodGC0YDRg9C60YLRg9GA0LAg0LTQsNC90L3Ri9GF");
            this.fieldControlJSONStruct.IsFieldReadOnly = false;
            this.fieldControlJSONStruct.Location = new System.Drawing.Point(20, 70);
            this.fieldControlJSONStruct.Name = "fieldControlJSONStruct";
            this.fieldControlJSONStruct.Row = null;
            this.fieldControlJSONStruct.Size = new System.Drawing.Size(450, 50);
            this.fieldControlJSONStruct.TabIndex = 0;
            this.fieldControlJSONStruct.Value = null;
            // 
            // fieldControlDTJSONPrepared
            // 
            this.fieldControlDTJSONPrepared.AllowNull = true;
            this.fieldControlDTJSONPrepared.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQutC+0LzQv9C40LvRj9GG0LjQuCDRgdGC0YDRg9C60YLRg9GA");
            this.fieldControlDTJSONPrepared.IsFieldReadOnly = false;
            this.fieldControlDTJSONPrepared.Location = new System.Drawing.Point(20, 120);
            this.fieldControlDTJSONPrepared.Name = "fieldControlDTJSONPrepared";
            this.fieldControlDTJSONPrepared.Row = null;
            this.fieldControlDTJSONPrepared.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDTJSONPrepared.TabIndex = 0;
            this.fieldControlDTJSONPrepared.Value = null;
            // 
            // RALDEVIK_DATARowControl_FINISH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIKRowPanelMain);
            this.Name = "RALDEVIK_DATARowControl_FINISH";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
            this.RALDEVIKRowPanelMain.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        #endregion

        #endregion Код, автоматически созданный конструктором компонентов
    }
}

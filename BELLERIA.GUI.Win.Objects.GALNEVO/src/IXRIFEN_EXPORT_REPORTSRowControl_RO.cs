/*
 * Shows one IXRIFEN_EXPORT_REPORTS row in "RO" mode as a Windows Forms control: a panel that fills
 * the control and holds a string field control for MCode and a document field control for
 * ReportRef. The constructor builds the controls and localizes them when a manager is given, and
 * Init picks the layout source before handing over to the base row control. ControlCollectionInit
 * binds each field control to its row field, hooks the change and error handlers, and files it in
 * FieldControls under the field name. doControlCollectionClear undoes this and empties
 * FieldControls, so it must run before the controls are initialized again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
    public class IXRIFEN_EXPORT_REPORTSRowControl_RO : PieceRowControlBase
    {
        /// <summary>
        /// Protected so derived controls can read the prefix given to setPropertiesPrefix; starts
        /// empty.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        private System.ComponentModel.IContainer components = null;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlMCode;
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlReportRef;
        private System.Windows.Forms.Panel GALNEVORowPanelMain;

        /// <summary>
        /// Passes a null manager, so the constructor below skips localization.
        /// </summary>
        public IXRIFEN_EXPORT_REPORTSRowControl_RO() : this(null) { }


        /// <summary>
        /// base(manager) runs first, so GUIObjectManager is already set when InitializeComponent
        /// passes it to the field controls.
        /// </summary>
        public IXRIFEN_EXPORT_REPORTSRowControl_RO(IGUIObjectManager manager) : base(manager)
        {
            this.documentTypeMode_ = "RO";
            this.documentStructName_ = "IXRIFEN_EXPORT_REPORTS";

            InitializeComponent();


            if (!this.DesignMode && manager != null)
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

        }


        /// <summary>
        /// Инициализация элемента управления
        /// <param name="guiManager">Менеджер пользовательского интерфейса</param>
        /// <param name="row">Строка редактируемая элементом управления</param>
        /// <param name="parentRowCollection">Родительская коллекция строк</param>
        /// <param name="readOnly">Режим ReadOnly</param>
        /// </summary>        
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection,
            IDocumentControl documentControl, bool readOnly)
        {
            // With no row, the language and layout path come from the parent collection's
            // document, so parentRowCollection must then be non-null or this throws
            // NullReferenceException.
            if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_REPORTS", "RO",
                    parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_REPORTS", "RO",
                     rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);


            // layoutHelper_ is assigned before base.Init, so both property file name getters have
            // a helper to read if base.Init uses them.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }


        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Reads layoutHelper_, which this class assigns only in Init.
        /// </summary>
        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        /// <summary>
        /// Also depends on layoutHelper_ from Init.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }




        /// <summary>
        /// заполнение полей элементов формы
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            //Значения полей
            this.fieldControlMCode.FieldValue = ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS)Row).FIELD_MCode;
            // Every field gets "RO" and "IXRIFEN_EXPORT_REPORTS" from the constructor. Row must be
            // a IXRIFEN_EXPORT_REPORTS, or the casts throw InvalidCastException.
            this.fieldControlMCode.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlMCode.DocumentStructName = DocumentStructName;
            this.fieldControlReportRef.FieldValue = ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS)Row).FIELD_ReportRef;
            this.fieldControlReportRef.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlReportRef.DocumentStructName = DocumentStructName;

            // The base method runs only after both field controls hold this row's values and type
            // settings.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// The match is exact and case-sensitive: "MCode" returns fieldControlMCode, while "mcode"
        /// or any other name returns null.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl returnVal = null;
            switch (fieldName)
            {
                case "MCode":
                    returnVal = this.fieldControlMCode;
                    break;
                case "ReportRef":
                    returnVal = this.fieldControlReportRef;
                    break;
            }

            return returnVal;
        }



        /// <summary>
        /// заполнение полей элементов формы
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            //Значения полей
            this.fieldControlMCode.ChangeField(((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS)Row).FIELD_MCode, Row);
            // Each control gets both its field and the whole row; the same cast as in
            // ControlCollectionSetValues applies, so a row of another type throws.
            this.fieldControlReportRef.ChangeField(((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS)Row).FIELD_ReportRef, Row);

            base.ControlCollectionChangeValues(Row);
        }


        ///<summary>
        /// обработчики событий элементов формы
        ///</summary>		
        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_REPORTSRowControl_RO));
            string fieldCaptionToolTip = string.Empty;
            string fieldEditToolTip = string.Empty;
            // The tooltip texts come from this type's resources under the key "<control
            // name>.FieldCaptionToolTip" or ".FieldEditToolTip".
            fieldCaptionToolTip = res.GetString("fieldControlMCode.FieldCaptionToolTip");
            fieldEditToolTip = res.GetString("fieldControlMCode.FieldEditToolTip");
            this.fieldControlMCode.ParentControl = this;
            // The row field's AllowDBNull and Caption are passed in here, along with the shared
            // toolTip1.
            this.fieldControlMCode.ControlInit(this.GUIManager, Row, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS)Row).FIELD_MCode,
                        true, Manager, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS)Row).FIELD_MCode.AllowDBNull,
                    ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS)Row).FIELD_MCode.Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            // Both field controls share ctl_OnDataChanged and fieldControl_OnSetError.
            this.fieldControlMCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlMCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);

            // FieldControls is keyed by the row field's Name, and IDictionary.Add throws on a key
            // that is already present, so calling this again without clearing first fails.
            FieldControls.Add(((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS)Row).FIELD_MCode.Name, fieldControlMCode);

            // When documentControl_ is set it must implement IObjectUISubscriber, or the cast
            // throws InvalidCastException.
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlMCode, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS)Row).FIELD_MCode);


            fieldCaptionToolTip = res.GetString("fieldControlReportRef.FieldCaptionToolTip");
            fieldEditToolTip = res.GetString("fieldControlReportRef.FieldEditToolTip");
            this.fieldControlReportRef.ParentControl = this;
            this.fieldControlReportRef.ControlInit(this.GUIManager, Row, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS)Row).FIELD_ReportRef,
                        true, Manager, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS)Row).FIELD_ReportRef.AllowDBNull,
                    ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS)Row).FIELD_ReportRef.Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlReportRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlReportRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS)Row).FIELD_ReportRef.Name, fieldControlReportRef);

            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlReportRef, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_REPORTS)Row).FIELD_ReportRef);



            // The base call comes last, after both controls are in FieldControls.
            base.ControlCollectionInit();

        }

        /// <summary>
        /// Очистка элементов управления с очисткой подписок на события
        /// </summary>        
        protected override bool doControlCollectionClear()
        {
            bool result = true;

            try
            {
                // Controls are removed from the panel and disposed inside the loop, but the
                // dictionary is cleared only after it, because changing FieldControls during the
                // foreach would break the enumeration.
                foreach (DictionaryEntry dEntry in FieldControls)
                {
                    // An entry that is not a FieldControlBase throws here and ends up in the
                    // catch.
                    FieldControlBase fControl = (FieldControlBase)dEntry.Value;
                    // переключаем событие
                    fControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
                    GALNEVORowPanelMain.Controls.Remove(fControl);
                    fControl.Dispose();
                }
                this.FieldControls.Clear();
            }
            catch
            {
                // On any exception the controls already handled stay removed and disposed,
                // FieldControls is not cleared, and the caller gets false.
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Проверка корректности введенных данных
        /// </summary>
        /// <returns> - true корректно
        ///           - false не корректно</returns>
        protected override bool ControlCollectionValidate()
        {
            bool retResult = true;
            // && short-circuits: if MCode fails, ReportRef.ValidateFieldValue is not called, so
            // only the first bad field is checked and the result is false.
            retResult = retResult && this.fieldControlMCode.ValidateFieldValue();
            retResult = retResult && this.fieldControlReportRef.ValidateFieldValue();

            // Runs whether validation passed or failed.
            AfterControlCollectionValidate();
            return retResult;
        }

        private void panelMain_Enter(object sender, EventArgs e)
        {
            // No selection event is raised in the designer.
            if (this.DesignMode)
                return;

            // Reports this control as the active item of type IRowControl whenever focus enters
            // the main panel.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// The base reads the main panel through this property.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
            get { return GALNEVORowPanelMain; }

        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base is localized first; the steps below run only when interface localization is
            // requested.
            base.doLocalize(localizeParameters);

            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager res =
                    new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_REPORTSRowControl_RO));



                // The row's summary template comes from this type's "SummaryTemplate" resource and
                // is skipped when no row is bound.
                if (this.Row != null)
                    this.Row.SummaryTemplate = res.GetString("SummaryTemplate");

                if (this.fieldControlMCode != null)
                {
                    // Both field controls share this resource manager and are localized with the
                    // same parameters; a null control is skipped.
                    this.fieldControlMCode.InterfaceResourceSet = res;
                    this.fieldControlMCode.Localize(localizeParameters);
                }
                if (this.fieldControlReportRef != null)
                {
                    this.fieldControlReportRef.InterfaceResourceSet = res;
                    this.fieldControlReportRef.Localize(localizeParameters);
                }

            }
        }


        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from the finalizer, and only
            // when it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel and places both field controls in it, each 450x50, at (20,20) and
        /// (20,70), with layout suspended until every property is set; the panel's Enter event
        /// drives panelMain_Enter.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_REPORTSRowControl_RO));
            this.GALNEVORowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlMCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlReportRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.GALNEVORowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // GALNEVORowPanelMain
            // 
            this.GALNEVORowPanelMain.AutoScroll = true;
            this.GALNEVORowPanelMain.Controls.Add(this.fieldControlMCode);
            this.GALNEVORowPanelMain.Controls.Add(this.fieldControlReportRef);
            this.GALNEVORowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GALNEVORowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.GALNEVORowPanelMain.Name = "GALNEVORowPanelMain";
            this.GALNEVORowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.GALNEVORowPanelMain.TabIndex = 4;
            this.GALNEVORowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlMCode
            // 
            this.fieldControlMCode.AllowNull = true;
            this.fieldControlMCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INCe0YLRh9GR0YLQsA==");
            this.fieldControlMCode.IsFieldReadOnly = false;
            this.fieldControlMCode.Location = new System.Drawing.Point(20, 20);
            this.fieldControlMCode.Name = "fieldControlMCode";
            this.fieldControlMCode.Row = null;
            this.fieldControlMCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlMCode.TabIndex = 0;
            this.fieldControlMCode.Value = null;
            // 
            // fieldControlReportRef
            // 
            this.fieldControlReportRef.AllowNull = true;
            this.fieldControlReportRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
            this.fieldControlReportRef.IsFieldReadOnly = false;
            this.fieldControlReportRef.Location = new System.Drawing.Point(20, 70);
            this.fieldControlReportRef.Name = "fieldControlReportRef";
            this.fieldControlReportRef.Row = null;
            this.fieldControlReportRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlReportRef.TabIndex = 0;
            this.fieldControlReportRef.Value = null;
            // 
            // IXRIFEN_EXPORT_REPORTSRowControl_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GALNEVORowPanelMain);
            this.Name = "IXRIFEN_EXPORT_REPORTSRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.GALNEVORowPanelMain, 0);
            this.GALNEVORowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

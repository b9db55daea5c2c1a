/*
 * A Windows Forms row editor that shows one document reference field, ReportRef, of a
 * RALDEVIK_CONTROLS_LNK row. Init builds a LayoutHelper for the row's language and layout path and
 * then hands off to the base class, whose overridden hooks work the single field control.
 * ControlCollectionInit binds the control to the row's field, ControlCollectionSetValues and
 * ControlCollectionChangeValues copy values between the control and the row,
 * ControlCollectionValidate checks the value, and doControlCollectionClear removes and disposes
 * the control. The registered control is shared between these hooks through the base FieldControls
 * collection.
 */
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.BRARELOR
{
    public class RALDEVIK_CONTROLS_LNKRowControl
        : BELLERIA.GUI.Win.Common.PieceRowControlBase
        , IRowControl
    {
        /// <summary>
        /// Panel that fills the row control and hosts the field control; PanelMain returns it and
        /// doControlCollectionClear removes controls from it.
        /// </summary>
        private System.Windows.Forms.Panel BRARELORRowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlReportRef;

        /// <summary>
        /// Passes a null manager, so the constructor below skips localization.
        /// </summary>
        public RALDEVIK_CONTROLS_LNKRowControl()
            : this(null)
        {
        }

    #region Сохранение основного параметра формы в ini - файле

        protected string prop_extra_prefix = string.Empty;

    #endregion
    #region Constructors

        /// <summary>
        /// Localization here runs only when a manager is supplied and the control is not in design
        /// mode.
        /// </summary>
        public RALDEVIK_CONTROLS_LNKRowControl(BELLERIA.GUI.Win.IGUIObjectManager manager)
            : base(manager)
        {
            // Creates the panel and the field control before Localize, which needs the field
            // control.
            InitializeComponent();

            if ((!DesignMode) && (manager != null))
            {
                Localize
                (
                    new LocalizeParameters
                    (
                        Application.CurrentCulture,
                        false,
                        true,
                        false
                    )
                );
            }
        }

        /// <summary>
        /// Builds layoutHelper_ before base.Init, so the settings file name properties below have a
        /// helper to read.
        /// </summary>
        public override void Init(
            BELLERIA.GUI.Win.IGUIManager guiManager,
            BELLERIA.BLL.Document.IRow rowToEdit,
            BELLERIA.BLL.Document.IRowCollection parentRowCollection,
            BELLERIA.GUI.Win.IDocumentControl documentControl,
            bool readOnly)
        {
        // With no row to edit, language and layout path come from the parent collection's
        // document, so parentRowCollection must then be non-null; otherwise they come from the row
        // itself.
        if (rowToEdit == null)
            layoutHelper_ = new LayoutHelper
                (
                    LayoutHelper.LayoutTypeEnum.RowControl,
                    "RALDEVIK_CONTROLS_LNK",
                    string.Empty,
                    parentRowCollection.Document.Language,
                    parentRowCollection.Document.Manager.SessionInfo.PathLayouts
                );
        else
           layoutHelper_ = new LayoutHelper
                (
                    LayoutHelper.LayoutTypeEnum.RowControl,
                    "RALDEVIK_CONTROLS_LNK",
                    string.Empty,
                    rowToEdit.Language,
                    rowToEdit.Manager.SessionInfo.PathLayouts
                );
          base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Reads layoutHelper_, which is assigned only in Init, so this must not be read before
        /// Init has run.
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

    #endregion
    #region Virtual routines implementation

        /// <summary>
        /// Процедура устанавливает значения полей на контроле из соответствующих полей строки
        /// </summary>
        /// <param name="Row"></param>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Row must be a RALDEVIK_CONTROLS_LNK. The "as" cast yields null for any other
            // type, and the member access then throws NullReferenceException. The same rule holds
            // wherever this cast appears below.
            fieldControlReportRef.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS_LNK).FIELD_ReportRef;
            // DocumentTypeMode and DocumentStructName are copied from this row control onto the
            // field control each time values are loaded.
            fieldControlReportRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlReportRef.DocumentStructName = DocumentStructName;

            // The base runs after the field value has been set.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Only "ReportRef" maps to a control; any other name, or null, returns null.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl ctl = null;
            switch(fieldName)
            {
                case "ReportRef" : ctl = fieldControlReportRef; break;
            }
            return ctl;
        }

        /// <summary>
        /// Процедура изменяет значения полей в строке согласно значениям контрола
        /// </summary>
        /// <param name="Row"></param>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Hands the control the row's ReportRef field and the row itself so the edited value
            // is written back before the base runs.
            fieldControlReportRef.ChangeField(
                (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS_LNK).FIELD_ReportRef,
                 Row);

            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Процедура Инициализации компонентов имеющих fieldControls
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // The same resource set supplies the two tooltip strings below.
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_CONTROLS_LNKRowControl));

            string infoEnumerationName = string.Empty;
            string fieldControlReportRefCaptionToolTip = string.Empty;
            string fieldControlReportRefEditToolTip = string.Empty;

            fieldControlReportRefCaptionToolTip = resources.GetString("fieldControlReportRef.FieldCaptionToolTip");
            fieldControlReportRefEditToolTip = resources.GetString("fieldControlReportRef.FieldEditToolTip");

            // The XML value is cleared before ControlInit binds the control to the row's field.
            fieldControlReportRef.XmlValue = "";
            fieldControlReportRef.ParentControl = this;
            // Row must already be a RALDEVIK_CONTROLS_LNK here; AllowDBNull and Caption are taken
            // from the field, and the two resource tooltips go with the shared toolTip1.
            fieldControlReportRef.ControlInit(
                    GUIManager,
                    Row,
                    (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS_LNK).FIELD_ReportRef, 
                    ReadOnly, 
                    Manager,
                    (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS_LNK).FIELD_ReportRef.AllowDBNull,
                    (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS_LNK).FIELD_ReportRef.Caption,
                    this.toolTip1, 
                    fieldControlReportRefCaptionToolTip, 
                    fieldControlReportRefEditToolTip);
          
            // These handlers connect the field control's data changes and errors to the row
            // control.
            fieldControlReportRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlReportRef.OnSetError += new EventHandler(fieldControl_OnSetError);

            // Keyed by the field's Name; doControlCollectionClear enumerates this collection to
            // tear the controls down.
            FieldControls.Add(
                (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS_LNK).FIELD_ReportRef.Name,
                fieldControlReportRef);
            // Registers the row, the control and the field with the document control only when one
            // is present.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlReportRef, (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS_LNK).FIELD_ReportRef);

            // The base runs after the field control is registered.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Очистить контролы и все ассоциированные с ними данные( перед destroy)
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool retValue = true;
            try
            {
                // Each registered control is detached from the change handler, removed from the
                // panel and disposed.
                foreach (DictionaryEntry de in FieldControls)
                {
                    FieldControlBase fc = (FieldControlBase)de.Value;
                    // A new delegate with the same target and method removes the handler added in
                    // ControlCollectionInit.
                    fc.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    BRARELORRowPanelMain.Controls.Remove(fc);
                    fc.Dispose();
                }
                // The collection is cleared only after the loop, because changing it while it is
                // being enumerated would throw.
                FieldControls.Clear();
            }
            catch
            {
                // Any exception stops the loop and returns false; the remaining controls and the
                // collection entries stay as they were.
                retValue = false;
            }
            return retValue;
        }

        protected override bool ControlCollectionValidate()
        {
            bool res = true;
            // res starts true, so the field is always validated; its result is the method's
            // result.
            res = res && fieldControlReportRef.ValidateFieldValue();
            // Called whatever the validation result is.
            AfterControlCollectionValidate();
            return res;
        }

        /// <summary>
        /// Обработка входа курсора в строку
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // Skips raising the selection event while in design mode.
            if (this.DesignMode) return;

            // Reports this row control as the active item when focus enters the panel.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Gives the base class the panel that holds the field controls.
        /// </summary>
        protected override Panel PanelMain
        {
            get { return BRARELORRowPanelMain; }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localizes first; the row summary template and the field control are then
            // set from this type's resources.
            base.doLocalize(localizeParameters);

            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_CONTROLS_LNKRowControl));

            // Localize runs from the constructor before Init supplies a row, so Row may still be
            // null here.
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // The null check covers calls made before InitializeComponent has created the field
            // control.
            if (fieldControlReportRef != null)
            {
                // The field control takes this type's resource set before localizing itself.
                fieldControlReportRef.InterfaceResourceSet = resources;
                fieldControlReportRef.Localize(localizeParameters);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The component container is disposed only on an explicit dispose; base.Dispose runs
			// in both cases.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
			this.BRARELORRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlReportRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.BRARELORRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// BRARELORRowPanelMain
			// 
			this.BRARELORRowPanelMain.AutoScroll = true;
			this.BRARELORRowPanelMain.Controls.Add(this.fieldControlReportRef);
			this.BRARELORRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BRARELORRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.BRARELORRowPanelMain.Name = "BRARELORRowPanelMain";
			this.BRARELORRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.BRARELORRowPanelMain.TabIndex = 0;
			this.BRARELORRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlReportRef
			// 
			this.fieldControlReportRef.AllowNull = true;
			this.fieldControlReportRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
			this.fieldControlReportRef.IsFieldReadOnly = false;
			this.fieldControlReportRef.Location = new System.Drawing.Point(20, 20);
			this.fieldControlReportRef.Name = "fieldControlReportRef";
			this.fieldControlReportRef.Row = null;
			this.fieldControlReportRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlReportRef.TabIndex = 1;
			this.fieldControlReportRef.Value = (BELLERIA.BLL.Fields.GalbeTec)null;
			// 
			// RALDEVIK_CONTROLS_LNKRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.BRARELORRowPanelMain);
			this.Name = "RALDEVIK_CONTROLS_LNKRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.BRARELORRowPanelMain, 0);
			this.BRARELORRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion

        #endregion
        #region Custom code implementation

        /// <summary>
        /// Код, выполняемый после полной инициализации строки и ее контролов
        /// </summary>
        /// <remarks>Для наследования из дочерних классов</remarks>
        protected override void AfterInit_CustomCode() {}

        /// <summary>
        /// Код, выполняемый перед закрытием строки (изменения сохранены)
        /// </summary>
        /// <remarks>Для наследования из дочерних классов</remarks>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args) {}

        /// <summary>
        /// Код, выполняемый после проверки полей строки на валидность
        /// </summary>
        /// <remarks>Для наследования из дочерних классов</remarks>
        protected override void AfterControlCollectionValidate_CustomCode() {}

        /// <summary>
        /// Код, выполняемый после переноса кнопок с панели кнопок формы на строку
        /// </summary>
        /// <remarks>Для наследования из дочерних классов</remarks>
        protected override void AfterFormDesign_CustomCode() {}

        /// <summary>
        /// Код, выполняемый после определения режима кнопок Создать, Редактировать, Удалить
        /// </summary>
        /// <remarks>Для наследования из дочерних классов</remarks>
        protected override void AfterSetButtons_CustomCode() {}

        /// <summary>
        /// Код, выполняемый после удаления строки
        /// </summary>
        /// <remarks>Для наследования из дочерних классов</remarks>
        protected override void AfterDelete_CustomCode() {}
        
        /// <summary>
        /// Код, выполняемый после редактирования строки
        /// </summary>
        /// <remarks>Для наследования из дочерних классов</remarks>
        protected override void AfterEdit_CustomCode() {}

        /// <summary>
        /// Код, выполняемый после активизации строки
        /// </summary>
        /// <remarks>Для наследования из дочерних классов</remarks>
        protected override void AfterSelection_CustomCode() {}

        /// <summary>
        /// Код, выполняемый перед редактированием строки
        /// </summary>
        /// <remarks>Для наследования из дочерних классов</remarks>
        protected override void BeforeEdit_CustomCode() {}

        #endregion
    }
}

/*
 * Shows one PRIVONEX_DTABLES row in a WinForms user control that holds six field controls on a
 * scrolling panel. The constructor builds the controls, and Init creates the layout helper before
 * handing over to the base class. The base class then calls the overridden hooks:
 * ControlCollectionInit binds each control to its row field and registers it in FieldControls,
 * ControlCollectionSetValues and ControlCollectionChangeValues push field values in, and
 * ControlCollectionValidate checks them. doLocalize refreshes resource-based texts, and
 * doControlCollectionClear unhooks and disposes the controls. GetFieldControl lets other code
 * reach a control by field name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Read-only ("RO") row panel for one PRIVONEX_DTABLES row. It builds its six field controls,
    /// binds them to the row's fields, and validates, localizes and tears them down through the
    /// hooks of PieceRowControlBase.
    /// </summary>
    public class PRIVONEX_DTABLESRowControl_RO : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Hosts all six field controls; the PanelMain override exposes it to the base class, and
        /// doControlCollectionClear removes controls from it.
        /// </summary>
        private Panel PRIVONEXRowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedByRef;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlPreviouseTable;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlControleCode;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheComment;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldPieceCode;

        /// <summary>
        /// Chains with a null manager, so the constructor's localization step is skipped, which is
        /// the path a designer or parameterless creation takes.
        /// </summary>
        public PRIVONEX_DTABLESRowControl_RO() :
            this(null)
        {
        }

        /// <summary>
        /// Дополнительный префикс для ключей конфигурации
        /// </summary>
        protected string prop_extra_prefix = String.Empty;

        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Mode and struct name are set before InitializeComponent so they already hold "RO" and
        /// "PRIVONEX_DTABLES" when ControlCollectionSetValues later copies them onto each field
        /// control.
        /// </summary>
        public PRIVONEX_DTABLESRowControl_RO(BELLERIA.GUI.Win.IGUIObjectManager manager)
            : base(manager)
        {
            documentTypeMode_ = "RO";
            documentStructName_ = "PRIVONEX_DTABLES";
            InitializeComponent();
            // Localization runs only at run time and only with a real manager.
            if (!base.DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false)); 
            }
        }


        /// <summary>
        /// Builds layoutHelper_ before base.Init, because propertiesFileName and
        /// propertiesFullFileName dereference it and would throw if it were read while still unset.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection,
            BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
        {
            // With no row, language and layout path come from the parent collection's document, so
            // parentRowCollection must then be non-null.
            if (rowToEdit == null)
            {
                this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_DTABLES", "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_DTABLES", "RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);

        }

        /// <summary>
        /// Установка префикса ключа для этого контрола
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Имя файл с характеристиками грида
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                // Reading this before Init has created layoutHelper_ throws a
                // NullReferenceException.
                return this.layoutHelper_.GetSettingsFileName();
            }
        }

        protected override string propertiesFullFileName
        {
            get
            {
                // Same dependency on layoutHelper_ as propertiesFileName.
                return this.layoutHelper_.FileName;
            }
        }

        protected override void ControlCollectionSetValues(IRow Row)
        {
            // Every field access casts with "as", so Row must be a PRIVONEX_DTABLES. Any other row
            // type gives null here and a NullReferenceException.
            this.fieldControlCreatedByRef.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES).FIELD_CreatedByRef;
            // Each control also receives the panel's mode and struct name, which the constructor
            // fixed as "RO" and "PRIVONEX_DTABLES".
            this.fieldControlCreatedByRef.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlCreatedByRef.DocumentStructName = this.DocumentStructName;  
            this.fieldControlCreatedDT.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES).FIELD_CreatedDT;
            this.fieldControlCreatedDT.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlCreatedDT.DocumentStructName = this.DocumentStructName;  
            this.fieldControlPreviouseTable.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES).FIELD_PreviouseTable;
            this.fieldControlPreviouseTable.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlPreviouseTable.DocumentStructName = this.DocumentStructName;  
            this.fieldControlControleCode.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES).FIELD_ControleCode;
            this.fieldControlControleCode.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlControleCode.DocumentStructName = this.DocumentStructName;  
            this.fieldControlTheComment.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES).FIELD_TheComment;
            this.fieldControlTheComment.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlTheComment.DocumentStructName = this.DocumentStructName;  
            this.fieldControlOldPieceCode.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES).FIELD_OldPieceCode;
            this.fieldControlOldPieceCode.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlOldPieceCode.DocumentStructName = this.DocumentStructName;  

            // После установки значений полей
            base.ControlCollectionSetValues (Row);
        }

		/// <summary>
		/// Maps a field name to its control with exact, case-sensitive matching; for example
		/// "CreatedDT" returns the date-time control, while "createddt" or any unknown name falls
		/// through and returns null.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl result = null;
			switch(fieldName)
			{
				case "CreatedByRef" :
					result = this.fieldControlCreatedByRef;
					break;
				case "CreatedDT" :
					result = this.fieldControlCreatedDT;
					break;
				case "PreviouseTable" :
					result = this.fieldControlPreviouseTable;
					break;
				case "ControleCode" :
					result = this.fieldControlControleCode;
					break;
				case "TheComment" :
					result = this.fieldControlTheComment;
					break;
				case "OldPieceCode" :
					result = this.fieldControlOldPieceCode;
					break;

			}
			return result;
		}

        /// <summary>
        /// Hands each control the matching field object together with the row itself. As in
        /// ControlCollectionSetValues, a row of another type makes the "as" cast null and the first
        /// call throw.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            this.fieldControlCreatedByRef.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES).FIELD_CreatedByRef, Row); 
            this.fieldControlCreatedDT.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES).FIELD_CreatedDT, Row); 
            this.fieldControlPreviouseTable.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES).FIELD_PreviouseTable, Row); 
            this.fieldControlControleCode.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES).FIELD_ControleCode, Row); 
            this.fieldControlTheComment.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES).FIELD_TheComment, Row); 
            this.fieldControlOldPieceCode.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES).FIELD_OldPieceCode, Row);
            
            // После установки значений полей
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Repeats one sequence for each field in panel order: read the caption and edit tool-tip
        /// texts from resources, set the parent, call ControlInit with the row field's AllowDBNull
        /// and Caption, hook the data-changed and error events, register the control in
        /// FieldControls under the field's Name, and subscribe it to the document control when one
        /// exists. The base method runs only after all six are registered.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Tool-tip texts are looked up under keys of the form "<control
            // name>.FieldCaptionToolTip" and "<control name>.FieldEditToolTip".
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_DTABLESRowControl_RO));
            string fieldName = String.Empty; 
            string toolTipCaption = String.Empty; 
            string toolTipEdit = String.Empty; 

            toolTipCaption = resources.GetString("fieldControlCreatedByRef.FieldCaptionToolTip");
            toolTipEdit = resources.GetString("fieldControlCreatedByRef.FieldEditToolTip");
            this.fieldControlCreatedByRef.ParentControl = this;
            // Here the row is cast directly rather than with "as", so a row of another type fails
            // with InvalidCastException instead of a null reference.
            this.fieldControlCreatedByRef.ControlInit(
                this.GUIManager, 
                this.Row,  
                ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_CreatedByRef, 
                true, 
                this.Manager, 
                ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_CreatedByRef.AllowDBNull,
                ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_CreatedByRef.Caption,
                this.toolTip1, 
                toolTipCaption, 
                toolTipEdit); 

            // Data changes from every field are routed to the single ctl_OnDataChanged handler;
            // doControlCollectionClear removes this same handler.
            this.fieldControlCreatedByRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlCreatedByRef.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            // The key is the field's own Name rather than the control name; GetFieldControl does
            // not use this dictionary.
            this.FieldControls.Add (((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_CreatedByRef.Name, this.fieldControlCreatedByRef);
            // Подписка на внешние условия
			if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlCreatedByRef, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_CreatedByRef);
            // Same sequence as for CreatedByRef, now for the date-time control.
            toolTipCaption = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
            toolTipEdit = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");
            this.fieldControlCreatedDT.ParentControl = this;
            this.fieldControlCreatedDT.ControlInit(
                this.GUIManager, 
                this.Row,  
                ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_CreatedDT, 
                true, 
                this.Manager, 
                ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_CreatedDT.AllowDBNull,
                ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_CreatedDT.Caption,
                this.toolTip1, 
                toolTipCaption, 
                toolTipEdit); 

            this.fieldControlCreatedDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlCreatedDT.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add (((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_CreatedDT.Name, this.fieldControlCreatedDT);
            // Подписка на внешние условия
			if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlCreatedDT, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_CreatedDT);
            // Same sequence for PreviouseTable, which also uses a FieldControlRow.
            toolTipCaption = resources.GetString("fieldControlPreviouseTable.FieldCaptionToolTip");
            toolTipEdit = resources.GetString("fieldControlPreviouseTable.FieldEditToolTip");
            this.fieldControlPreviouseTable.ParentControl = this;
            this.fieldControlPreviouseTable.ControlInit(
                this.GUIManager, 
                this.Row,  
                ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_PreviouseTable, 
                true, 
                this.Manager, 
                ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_PreviouseTable.AllowDBNull,
                ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_PreviouseTable.Caption,
                this.toolTip1, 
                toolTipCaption, 
                toolTipEdit); 

            this.fieldControlPreviouseTable.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlPreviouseTable.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add (((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_PreviouseTable.Name, this.fieldControlPreviouseTable);
            // Подписка на внешние условия
			if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlPreviouseTable, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_PreviouseTable);
            // Same sequence for ControleCode, a string control.
            toolTipCaption = resources.GetString("fieldControlControleCode.FieldCaptionToolTip");
            toolTipEdit = resources.GetString("fieldControlControleCode.FieldEditToolTip");
            this.fieldControlControleCode.ParentControl = this;
            this.fieldControlControleCode.ControlInit(
                this.GUIManager, 
                this.Row,  
                ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_ControleCode, 
                true, 
                this.Manager, 
                ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_ControleCode.AllowDBNull,
                ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_ControleCode.Caption,
                this.toolTip1, 
                toolTipCaption, 
                toolTipEdit); 

            this.fieldControlControleCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlControleCode.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add (((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_ControleCode.Name, this.fieldControlControleCode);
            // Подписка на внешние условия
			if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlControleCode, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_ControleCode);
            // Same sequence for TheComment, a memo control.
            toolTipCaption = resources.GetString("fieldControlTheComment.FieldCaptionToolTip");
            toolTipEdit = resources.GetString("fieldControlTheComment.FieldEditToolTip");
            this.fieldControlTheComment.ParentControl = this;
            this.fieldControlTheComment.ControlInit(
                this.GUIManager, 
                this.Row,  
                ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_TheComment, 
                true, 
                this.Manager, 
                ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_TheComment.AllowDBNull,
                ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_TheComment.Caption,
                this.toolTip1, 
                toolTipCaption, 
                toolTipEdit); 

            this.fieldControlTheComment.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlTheComment.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add (((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_TheComment.Name, this.fieldControlTheComment);
            // Подписка на внешние условия
			if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlTheComment, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_TheComment);
            // Same sequence for OldPieceCode, the last string control.
            toolTipCaption = resources.GetString("fieldControlOldPieceCode.FieldCaptionToolTip");
            toolTipEdit = resources.GetString("fieldControlOldPieceCode.FieldEditToolTip");
            this.fieldControlOldPieceCode.ParentControl = this;
            this.fieldControlOldPieceCode.ControlInit(
                this.GUIManager, 
                this.Row,  
                ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_OldPieceCode, 
                true, 
                this.Manager, 
                ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_OldPieceCode.AllowDBNull,
                ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_OldPieceCode.Caption,
                this.toolTip1, 
                toolTipCaption, 
                toolTipEdit); 

            this.fieldControlOldPieceCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlOldPieceCode.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add (((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_OldPieceCode.Name, this.fieldControlOldPieceCode);
            // Подписка на внешние условия
			if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlOldPieceCode, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_DTABLES)this.Row).FIELD_OldPieceCode);

            // Перед инициализацией полей строки коллекции
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Очистка списка контролов полей для вывода информации
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // The result reports whether teardown finished; the base class can act on a false
            // return.
            bool result = true;
            try
            {
                BELLERIA.GUI.Win.Fields.FieldControlBase fieldControl;
                // Iterates the non-generic dictionary filled by ControlCollectionInit, so each
                // value must be cast back to FieldControlBase.
                foreach (System.Collections.DictionaryEntry entry in this.FieldControls)
                {
                    fieldControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value;
                    // Отписка от изменения данных в поле
                    fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    this.PRIVONEXRowPanelMain.Controls.Remove(fieldControl);
                    // Each control is disposed here, so the field variables afterwards refer to
                    // disposed objects until new controls are created.
                    fieldControl.Dispose();

                }
                // Clear runs only if the loop finished; an exception part-way leaves the remaining
                // entries in FieldControls and returns false.
                this.FieldControls.Clear();

            }
            catch
            {
                // Any exception from cast, removal or disposal is swallowed and reported only
                // through the false result.
                result = false;
            }
            return result;
        }

        protected override bool ControlCollectionValidate()
        {
            // The && chain short-circuits: once a control fails, later controls are not validated.
            // For example, if CreatedDT fails, the four controls after it are skipped and the
            // method returns false.
            bool result = true;
            
            result = result && this.fieldControlCreatedByRef.ValidateFieldValue();
            result = result && this.fieldControlCreatedDT.ValidateFieldValue();
            result = result && this.fieldControlPreviouseTable.ValidateFieldValue();
            result = result && this.fieldControlControleCode.ValidateFieldValue();
            result = result && this.fieldControlTheComment.ValidateFieldValue();
            result = result && this.fieldControlOldPieceCode.ValidateFieldValue();

            // После реализации контроля дополнительных полей
            AfterControlCollectionValidate();

            return result;
        }

        /// <summary>
        /// Entering the panel reports this row control as the selected item, typed as IRowControl;
        /// the check keeps the designer from raising the event.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override Panel PanelMain
        {
            get { return PRIVONEXRowPanelMain; }
        }

        /// <summary>
        /// The base class localizes first; the per-field work below runs only when interface texts
        /// are requested.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_DTABLESRowControl_RO));
                // Row is checked because the constructor localizes before Init has supplied a row.
                if (this.Row != null) this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");
                // Each control gets the shared resource manager before localizing, so it can read
                // its own keyed texts from it.
                if (this.fieldControlCreatedByRef != null)
                {
                    this.fieldControlCreatedByRef.InterfaceResourceSet = resources;
                    this.fieldControlCreatedByRef.Localize(localizeParameters);
                }
                if (this.fieldControlCreatedDT != null)
                {
                    this.fieldControlCreatedDT.InterfaceResourceSet = resources;
                    this.fieldControlCreatedDT.Localize(localizeParameters);
                }
                if (this.fieldControlPreviouseTable != null)
                {
                    this.fieldControlPreviouseTable.InterfaceResourceSet = resources;
                    this.fieldControlPreviouseTable.Localize(localizeParameters);
                }
                if (this.fieldControlControleCode != null)
                {
                    this.fieldControlControleCode.InterfaceResourceSet = resources;
                    this.fieldControlControleCode.Localize(localizeParameters);
                }
                if (this.fieldControlTheComment != null)
                {
                    this.fieldControlTheComment.InterfaceResourceSet = resources;
                    this.fieldControlTheComment.Localize(localizeParameters);
                }
                if (this.fieldControlOldPieceCode != null)
                {
                    this.fieldControlOldPieceCode.InterfaceResourceSet = resources;
                    this.fieldControlOldPieceCode.Localize(localizeParameters);
                }

            }
        }

        /// <summary>
        /// Disposes the components container and then lets the base class dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates all six field controls with the GUIObjectManager, stacked 50 pixels apart at x =
        /// 20 (y = 20, 70 … 270), each 450 by 50.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (PRIVONEX_DTABLESRowControl_RO));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlCreatedByRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(
                this.GUIObjectManager);
            this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(
                this.GUIObjectManager);
            this.fieldControlPreviouseTable = new BELLERIA.GUI.Win.Fields.FieldControlRow(
                this.GUIObjectManager);
            this.fieldControlControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(
                this.GUIObjectManager);
            this.fieldControlTheComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(
                this.GUIObjectManager);
            this.fieldControlOldPieceCode = new BELLERIA.GUI.Win.Fields.FieldControlString(
                this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedByRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlPreviouseTable);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlControleCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlTheComment);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldPieceCode);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlCreatedByRef
            // 
            this.fieldControlCreatedByRef.AllowNull = true;
            this.fieldControlCreatedByRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
            this.fieldControlCreatedByRef.IsFieldReadOnly = false;
            this.fieldControlCreatedByRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlCreatedByRef.Name = "fieldControlCreatedByRef";
            this.fieldControlCreatedByRef.Row = null;
            this.fieldControlCreatedByRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedByRef.TabIndex = 0;
            this.fieldControlCreatedByRef.Value = null;
            // 
            // fieldControlCreatedDT
            // 
            this.fieldControlCreatedDT.AllowNull = true;
            this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LLQvdC10YHQtdC90LjRjw==");
            this.fieldControlCreatedDT.IsFieldReadOnly = false;
            this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
            this.fieldControlCreatedDT.Row = null;
            this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedDT.TabIndex = 0;
            this.fieldControlCreatedDT.Value = null;
            // 
            // fieldControlPreviouseTable
            // 
            this.fieldControlPreviouseTable.AllowNull = true;
            this.fieldControlPreviouseTable.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRi9C00YPRidCw0Y8g0YLQsNCx0LvQuNGG0LA=");
            this.fieldControlPreviouseTable.IsFieldReadOnly = false;
            this.fieldControlPreviouseTable.Location = new System.Drawing.Point(20, 120);
            this.fieldControlPreviouseTable.Name = "fieldControlPreviouseTable";
            this.fieldControlPreviouseTable.Row = null;
            this.fieldControlPreviouseTable.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPreviouseTable.TabIndex = 0;
            this.fieldControlPreviouseTable.Value = null;
            // 
            // fieldControlControleCode
            // 
            this.fieldControlControleCode.AllowNull = true;
            this.fieldControlControleCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70Y8=");
            this.fieldControlControleCode.IsFieldReadOnly = false;
            this.fieldControlControleCode.Location = new System.Drawing.Point(20, 170);
            this.fieldControlControleCode.Name = "fieldControlControleCode";
            this.fieldControlControleCode.Row = null;
            this.fieldControlControleCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlControleCode.TabIndex = 0;
            this.fieldControlControleCode.Value = null;
            // 
            // fieldControlTheComment
            // 
            this.fieldControlTheComment.AllowNull = true;
            this.fieldControlTheComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
            this.fieldControlTheComment.IsFieldReadOnly = false;
            this.fieldControlTheComment.Location = new System.Drawing.Point(20, 220);
            this.fieldControlTheComment.Name = "fieldControlTheComment";
            this.fieldControlTheComment.Row = null;
            this.fieldControlTheComment.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheComment.TabIndex = 0;
            this.fieldControlTheComment.Value = null;
            // 
            // fieldControlOldPieceCode
            // 
            this.fieldControlOldPieceCode.AllowNull = true;
            this.fieldControlOldPieceCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDRh9Cw0YHRgtC4");
            this.fieldControlOldPieceCode.IsFieldReadOnly = false;
            this.fieldControlOldPieceCode.Location = new System.Drawing.Point(20, 270);
            this.fieldControlOldPieceCode.Name = "fieldControlOldPieceCode";
            this.fieldControlOldPieceCode.Row = null;
            this.fieldControlOldPieceCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldPieceCode.TabIndex = 0;
            this.fieldControlOldPieceCode.Value = null;
            // 
            // PRIVONEX_DTABLESRowControl_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "PRIVONEX_DTABLESRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

/*
 * Shows and edits one FDSTATUS row through five field controls (one integer, two strings and two
 * enums) placed on a single docked, scrollable panel. Init builds the layout helper from the row's
 * language and layout path, or from the parent collection's document when there is no row, and
 * then hands off to the base Init. The ControlCollection overrides bind each control to the
 * matching FIELD_ property, push edited values back to the row, validate in a fixed order and tear
 * the controls down. FieldControls is the state they share: ControlCollectionInit fills it, keyed
 * by field name, and doControlCollectionClear disposes and empties it. Captions, tooltips and the
 * row summary template come from this class's resources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.FDSTATUS;
using MessageBox = System.Windows.Forms.MessageBox;

using BELLERIA.Resources;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common.Utils;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.FDSTATUS
{
	/// <summary>
	/// Row control class:  FDSTATUSRowControl.
	/// </summary>
	public class FDSTATUSRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
        /// <summary>
        /// Container that Dispose(bool) disposes only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Host panel for all five field controls; PanelMain returns it, and
        /// doControlCollectionClear removes controls from it before disposing them.
        /// </summary>
        private System.Windows.Forms.Panel FDSTATUSRowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlStatusName;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsStartup;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsEnd;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCodeName;

        /// <summary>
        /// Holds the prefix passed to setPropertiesPrefix and stays empty until that call.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

		/// <summary>
		/// Конструктор
		/// </summary>
		public FDSTATUSRowControl()
			: this(null)
		{
        }

        /// <summary>
        /// Конструктор с заданными параметрами по умолчанию
        /// </summary>
        public FDSTATUSRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            // The field controls must exist before Localize runs, because doLocalize skips any
            // control that is still null. They are built with GUIObjectManager, which is read here
            // after the base constructor has run.
            InitializeComponent();

            // The parameterless constructor passes a null manager, so that path and design mode
            // skip localization and keep the built-in captions.
            if (!DesignMode && manager != null)
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        }

		/// <summary>
		/// Метод инициализации контрола
		/// </summary>
		/// <param name="rowToEdit">строка для редактирования</param>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
            // With no row to edit, the language and layout path come from the parent collection's
            // document, so parentRowCollection must then be non-null; otherwise they come from the
            // row itself.
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDSTATUS", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }

            //только если айтема нет - устанавливаем язык документа
            else
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDSTATUS", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            // layoutHelper_ is set first because propertiesFileName and propertiesFullFileName
            // read it, and they would fail on a null helper.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		#region Record button visualization

		/// <summary>
		/// установить префикс свойств при различных строках
		/// </summary>
		/// <param name="prefix"></param>
		public void setPropertiesPrefix(string prefix)
		{
			// Stores the prefix only; it does not re-read any settings.
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Имя файла, в котором хранятся свойства объекта
		/// </summary>
		protected override string propertiesFileName
		{
			// Requires Init to have set layoutHelper_; the settings file name comes entirely from
			// that helper.
			get
			{
				//вид объекта будет приклеен автоматически
				return this.layoutHelper_.GetSettingsFileName();
			}
		}

    	/// <summary>
    	/// Full path of the layout file, taken as-is from the helper built in Init.
    	/// </summary>
    	protected override string propertiesFullFileName
    	{
    		get {
    			return layoutHelper_.FileName;
    		}
    	}
        #endregion Record button visualization


		#region Элементы Control collection
		/// <summary>
		/// Установка значений элементов коллекции-строки
		/// </summary>
		/// <param name="Row">строка</param>
		protected override void ControlCollectionSetValues(IRow Row)
		{
            // Row is cast with "as", so it must be an FDSTATUS instance; any other row type gives
            // null and the property access throws. Each control receives its field plus the
            // document's type mode and struct name.
            fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS).FIELD_Sequence;
            fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlSequence.DocumentStructName = DocumentStructName;
            fieldControlStatusName.FieldValue = (Row as BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS).FIELD_StatusName;
            fieldControlStatusName.DocumentTypeMode = DocumentTypeMode;
            fieldControlStatusName.DocumentStructName = DocumentStructName;
            fieldControlIsStartup.FieldValue = (Row as BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS).FIELD_IsStartup;
            fieldControlIsStartup.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsStartup.DocumentStructName = DocumentStructName;
            fieldControlIsEnd.FieldValue = (Row as BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS).FIELD_IsEnd;
            fieldControlIsEnd.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsEnd.DocumentStructName = DocumentStructName;
            fieldControlCodeName.FieldValue = (Row as BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS).FIELD_CodeName;
            fieldControlCodeName.DocumentTypeMode = DocumentTypeMode;
            fieldControlCodeName.DocumentStructName = DocumentStructName;

			// The base handling runs only after all five controls hold the row's values.
			base.ControlCollectionSetValues (Row);
		}
		/// <summary>
		/// возвращает FieldControl по имени
		/// </summary>
		/// <param name="fieldName">имя поля</param>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl (string fieldName) 
		{
			BELLERIA.GUI.Win.Fields.IFieldControl fieldControl = null;
			// Looks controls up by literal field name; an unknown name, or one that differs in
			// case, leaves fieldControl null and returns null.
			switch (fieldName) 
			{
            // The five cases must be kept in step with the fields declared above and with those
            // set up in ControlCollectionInit.
            case "Sequence":
                    fieldControl = fieldControlSequence;
                break;
            case "StatusName":
                    fieldControl = fieldControlStatusName;
                break;
            case "IsStartup":
                    fieldControl = fieldControlIsStartup;
                break;
            case "IsEnd":
                    fieldControl = fieldControlIsEnd;
                break;
            case "CodeName":
                    fieldControl = fieldControlCodeName;
                break;
			}
			return fieldControl;
		}
		
		/// <summary>
		/// Изменение значений элементов коллекции-строки
		/// </summary>
		/// <param name="Row">строка</param>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
            // Each control writes its edited value into the matching field of the same row, which
            // is passed along with it.
            fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS).FIELD_Sequence, Row);
            fieldControlStatusName.ChangeField((Row as BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS).FIELD_StatusName, Row);
            fieldControlIsStartup.ChangeField((Row as BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS).FIELD_IsStartup, Row);
            fieldControlIsEnd.ChangeField((Row as BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS).FIELD_IsEnd, Row);
            fieldControlCodeName.ChangeField((Row as BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS).FIELD_CodeName, Row);

            // The base runs after the five fields have been updated.
            base.ControlCollectionChangeValues(Row);
		}
		/// <summary>
		/// Метод инициализации элементов коллекции-строки
		/// </summary>
		protected override void ControlCollectionInit ()
		{
			// Resources are loaded from this class's resource set on every call; GetString returns
			// null for a missing key, and that null tooltip text is passed on unchanged.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDSTATUSRowControl));
            string connectedView = string.Empty;
			string toolTipCaption = string.Empty;
			string toolTipValue = string.Empty;
            
            //////
            //SEQUENCE 
            toolTipCaption = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            toolTipValue = resources.GetString("fieldControlSequence.FieldEditToolTip");
            // The same steps repeat for all five fields: clear XmlValue, set the parent, run
            // ControlInit with the row's field, read-only flag, null allowance and caption, hook
            // the change and error events, register the control, and subscribe it to the document
            // control.
            fieldControlSequence.XmlValue = "";
            fieldControlSequence.ParentControl = this;
            fieldControlSequence.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_Sequence,
                    ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_Sequence.AllowDBNull,
                    ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_Sequence.Caption, toolTip1, toolTipCaption, toolTipValue);
            fieldControlSequence.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlSequence.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);

            // Registration is keyed by the field's Name; doControlCollectionClear empties this
            // collection, so a later init starts again without these keys.
            FieldControls.Add(((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_Sequence.Name, this.fieldControlSequence);
            // Subscription happens only when a document control was supplied, and that control
            // must implement IObjectUISubscriber or the cast throws.
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_Sequence);
            //////
            //STATUSNAME 
            toolTipCaption = resources.GetString("fieldControlStatusName.FieldCaptionToolTip");
            toolTipValue = resources.GetString("fieldControlStatusName.FieldEditToolTip");
            fieldControlStatusName.XmlValue = "";
            fieldControlStatusName.ParentControl = this;
            fieldControlStatusName.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_StatusName,
                    ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_StatusName.AllowDBNull,
                    ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_StatusName.Caption, toolTip1, toolTipCaption, toolTipValue);
            fieldControlStatusName.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlStatusName.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_StatusName.Name, this.fieldControlStatusName);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlStatusName, ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_StatusName);
            //////
            //ISSTARTUP 
            toolTipCaption = resources.GetString("fieldControlIsStartup.FieldCaptionToolTip");
            toolTipValue = resources.GetString("fieldControlIsStartup.FieldEditToolTip");
            fieldControlIsStartup.XmlValue = "";
            fieldControlIsStartup.ParentControl = this;
            fieldControlIsStartup.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_IsStartup,
                    ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_IsStartup.AllowDBNull,
                    ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_IsStartup.Caption, toolTip1, toolTipCaption, toolTipValue);
            fieldControlIsStartup.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlIsStartup.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_IsStartup.Name, this.fieldControlIsStartup);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsStartup, ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_IsStartup);
            //////
            //ISEND 
            toolTipCaption = resources.GetString("fieldControlIsEnd.FieldCaptionToolTip");
            toolTipValue = resources.GetString("fieldControlIsEnd.FieldEditToolTip");
            fieldControlIsEnd.XmlValue = "";
            fieldControlIsEnd.ParentControl = this;
            fieldControlIsEnd.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_IsEnd,
                    ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_IsEnd.AllowDBNull,
                    ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_IsEnd.Caption, toolTip1, toolTipCaption, toolTipValue);
            fieldControlIsEnd.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlIsEnd.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_IsEnd.Name, this.fieldControlIsEnd);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsEnd, ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_IsEnd);
            //////
            //CODENAME 
            toolTipCaption = resources.GetString("fieldControlCodeName.FieldCaptionToolTip");
            toolTipValue = resources.GetString("fieldControlCodeName.FieldEditToolTip");
            fieldControlCodeName.XmlValue = "";
            fieldControlCodeName.ParentControl = this;
            fieldControlCodeName.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_CodeName,
                    ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_CodeName.AllowDBNull,
                    ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_CodeName.Caption, toolTip1, toolTipCaption, toolTipValue);
            fieldControlCodeName.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlCodeName.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_CodeName.Name, this.fieldControlCodeName);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCodeName, ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)Row).FIELD_CodeName);
            // The base init runs after all five controls are registered, so anything it does with
            // FieldControls sees the full set.
            base.ControlCollectionInit();
		}

		/// <summary>
		/// Очистка коллекции контролов
		/// </summary>
		override protected bool doControlCollectionClear()
		{
			// Returns true when every control was released and the collection cleared, and false
			// otherwise.
			bool result = true;
			
			// An exception anywhere in the loop returns false. Controls handled before the failure
			// stay removed and disposed, and FieldControls is not cleared.
			try
			{
                // освобождение контролов
                foreach (DictionaryEntry entry in FieldControls)
                {
                    // Entries must be FieldControlBase instances. Removing a newly created
                    // delegate works because delegates compare equal by target and method, so this
                    // detaches the handler added in ControlCollectionInit.
                    var fldCtl = (BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value;
                    fldCtl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    FDSTATUSRowPanelMain.Controls.Remove(fldCtl);
                    fldCtl.Dispose();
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
		/// Проверка / Validation
		/// </summary>
		/// <returns>результат</returns>
		override protected bool ControlCollectionValidate()
		{
			// The && chain short-circuits. For example, if StatusName fails, IsStartup, IsEnd and
			// CodeName are not validated at all, so only the first failing field is checked.
			bool result = true;

            result = result && fieldControlSequence.ValidateFieldValue();
            result = result && fieldControlStatusName.ValidateFieldValue();
            result = result && fieldControlIsStartup.ValidateFieldValue();
            result = result && fieldControlIsEnd.ValidateFieldValue();
            result = result && fieldControlCodeName.ValidateFieldValue();

            // Runs whether or not validation passed; the result stays as computed above.
            AfterControlCollectionValidate();
			return result;
		}


		#endregion Элементы Control collection

        #region Элементы Control collection

        /// <summary>
        /// Регистрация изменений и ввод объекта в фокус
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // In the designer there is no live row or listener, so no selection is raised.
            if (this.DesignMode)
                return;

            // Entering the panel reports this row control as the active item with the IRowControl
            // item type.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        #endregion Элементы Control collection

		#region LocalizableControl Members


		/// <summary>
		/// для локализации контрола
		/// переделывает все интерфейс на другой язык:
		/// свойства, надписи на закладках и полях
		/// </summary>
		protected override void	doLocalize(LocalizeParameters localizeParameters)
		{
			// Base localization runs first, and then this class's own resources are applied.
			base.doLocalize (localizeParameters);

			// The same resource set serves the row summary template and all five field controls.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDSTATUSRowControl));
			// The summary template is set only when a row is bound; before Init only the controls
			// are localized.
			if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");
	
			// Null checks let this run at any time after the controls are created, including from
			// the constructor.
			if (fieldControlSequence != null)
			{
				fieldControlSequence.InterfaceResourceSet = resources;
				fieldControlSequence.Localize(localizeParameters);
			}
			if (fieldControlStatusName != null)
			{
				fieldControlStatusName.InterfaceResourceSet = resources;
				fieldControlStatusName.Localize(localizeParameters);
			}
			if (fieldControlIsStartup != null)
			{
				fieldControlIsStartup.InterfaceResourceSet = resources;
				fieldControlIsStartup.Localize(localizeParameters);
			}
			if (fieldControlIsEnd != null)
			{
				fieldControlIsEnd.InterfaceResourceSet = resources;
				fieldControlIsEnd.Localize(localizeParameters);
			}
			if (fieldControlCodeName != null)
			{
				fieldControlCodeName.InterfaceResourceSet = resources;
				fieldControlCodeName.Localize(localizeParameters);
			}

		}
		#endregion LocalizableControl Members
        
        
        #region Component Designer generated code

        /// <summary>
        /// Disposes the components container when disposing managed resources, and always calls the
        /// base.
        /// </summary>
        override protected void Dispose( bool disposing )
		{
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
            this.FDSTATUSRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlStatusName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlIsStartup = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsEnd = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlCodeName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.FDSTATUSRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDSTATUSRowPanelMain
            // 
            this.FDSTATUSRowPanelMain.AutoScroll = true;
            this.FDSTATUSRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.FDSTATUSRowPanelMain.Controls.Add(this.fieldControlStatusName);
            this.FDSTATUSRowPanelMain.Controls.Add(this.fieldControlIsStartup);
            this.FDSTATUSRowPanelMain.Controls.Add(this.fieldControlIsEnd);
            this.FDSTATUSRowPanelMain.Controls.Add(this.fieldControlCodeName);
            this.FDSTATUSRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDSTATUSRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.FDSTATUSRowPanelMain.Name = "FDSTATUSRowPanelMain";
            this.FDSTATUSRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.FDSTATUSRowPanelMain.TabIndex = 0;
            this.FDSTATUSRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 1;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlStatusName
            // 
            this.fieldControlStatusName.AllowNull = true;
            this.fieldControlStatusName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
            this.fieldControlStatusName.IsFieldReadOnly = false;
            this.fieldControlStatusName.Location = new System.Drawing.Point(20, 70);
            this.fieldControlStatusName.Name = "fieldControlStatusName";
            this.fieldControlStatusName.Row = null;
            this.fieldControlStatusName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlStatusName.TabIndex = 1;
            this.fieldControlStatusName.Value = null;
            // 
            // fieldControlIsStartup
            // 
            this.fieldControlIsStartup.AllowNull = true;
            this.fieldControlIsStartup.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGH0LDQu9GM0L3QvtC1");
            this.fieldControlIsStartup.IsFieldReadOnly = false;
            this.fieldControlIsStartup.Location = new System.Drawing.Point(20, 120);
            this.fieldControlIsStartup.Name = "fieldControlIsStartup";
            this.fieldControlIsStartup.Row = null;
            this.fieldControlIsStartup.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsStartup.TabIndex = 1;
            this.fieldControlIsStartup.Value = null;
            // 
            // fieldControlIsEnd
            // 
            this.fieldControlIsEnd.AllowNull = true;
            this.fieldControlIsEnd.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90LXRh9C90L7QtQ==");
            this.fieldControlIsEnd.IsFieldReadOnly = false;
            this.fieldControlIsEnd.Location = new System.Drawing.Point(20, 170);
            this.fieldControlIsEnd.Name = "fieldControlIsEnd";
            this.fieldControlIsEnd.Row = null;
            this.fieldControlIsEnd.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsEnd.TabIndex = 1;
            this.fieldControlIsEnd.Value = null;
            // 
            // fieldControlCodeName
            // 
            this.fieldControlCodeName.AllowNull = true;
            this.fieldControlCodeName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            this.fieldControlCodeName.IsFieldReadOnly = false;
            this.fieldControlCodeName.Location = new System.Drawing.Point(20, 220);
            this.fieldControlCodeName.Name = "fieldControlCodeName";
            this.fieldControlCodeName.Row = null;
            this.fieldControlCodeName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCodeName.TabIndex = 1;
            this.fieldControlCodeName.Value = null;
            // 
            // FDSTATUSRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDSTATUSRowPanelMain);
            this.Name = "FDSTATUSRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDSTATUSRowPanelMain, 0);
            this.FDSTATUSRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

		#region FormLayout members

		/// <summary>
		/// This and the hooks below have empty bodies, so the row control adds nothing at these
		/// points.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
			
		}
		/// <summary>
		/// Leaves args untouched, so this hook never cancels closing.
		/// </summary>
		protected override void BeforeClose_CustomCode(CancelEventArgs args)
		{
			
		}
		/// <summary>
		/// Empty hook at the point after collection validation; it cannot change the result that
		/// ControlCollectionValidate returns.
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode()
		{
			
		}
		/// <summary>
		/// Empty hook for the point after form design.
		/// </summary>
		protected override void AfterFormDesign_CustomCode()
		{
			
		}
        /// <summary>
        /// Empty hook for the point after the buttons are set.
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {

        }
        /// <summary>
        /// Empty hook for the point after a delete.
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }
        /// <summary>
        /// Empty hook for the point after an edit.
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }
        /// <summary>
        /// Empty hook for the point after a selection.
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {

        }
        /// <summary>
        /// Empty hook for the point before an edit.
        /// </summary>
        protected override void  BeforeEdit_CustomCode()
        {

        }
        #endregion

        /// <summary>
        /// Exposes the host panel; any code that works on this property acts on the panel holding
        /// the five field controls.
        /// </summary>
        protected override Panel PanelMain
        {
            get
            {
                return this.FDSTATUSRowPanelMain;
            }
        }
    }

}

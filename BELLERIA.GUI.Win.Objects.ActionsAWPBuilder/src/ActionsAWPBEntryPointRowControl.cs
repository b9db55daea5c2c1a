/*
 * Edits one ActionsAWPBEntryPoint row through seven field controls laid out on a single scrolling
 * panel. Init builds a layout helper from the row's language and layout path and then calls
 * base.Init. ControlCollectionInit binds each control to its row field, wires its change and error
 * events, registers it in FieldControls by field name, and subscribes it to the document control
 * when there is one. ControlCollectionSetValues pushes row values into the controls,
 * ControlCollectionChangeValues applies control values back to the row, and
 * ControlCollectionValidate checks the controls in display order. doControlCollectionClear tears
 * the registered controls down, and doLocalize reapplies resource strings to the row summary and
 * to every control.
 */
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.ActionsAWPBuilder
{
	/// <summary>
	/// Each of the seven field controls is handled in the same fixed order in every method:
	/// Sequence, Name, Caption, TheComment, ActionType, Code, MenuMission. When adding or removing
	/// a field, update every method in this class the same way: the set-values, change-values,
	/// init, validate, localize and lookup code, plus InitializeComponent.
	/// </summary>
	public class ActionsAWPBEntryPointRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Hosts all seven field controls and is returned by PanelMain. InitializeComponent stacks
		/// the controls 50 px apart, with tops at 20, 70 and so on up to 320. The panel is only 320
		/// px high, so the MenuMission control at y 320 lies below the visible area, and AutoScroll
		/// lets the user reach it.
		/// </summary>
		private Panel ActionsAWPBuilderRowPanelMain;
		/// <summary>
		/// The field controls are public, so code outside this class can reach them directly as
		/// well as through GetFieldControl.
		/// </summary>
		public FieldControlInt fieldControlSequence;
		public FieldControlString fieldControlName;
		public FieldControlString fieldControlCaption;
		public FieldControlMemo fieldControlTheComment;
		public FieldControlEnum fieldControlActionType;
		public FieldControlRow fieldControlCode;
		public FieldControlEnum fieldControlMenuMission;

		/// <summary>
		/// Passes a null manager, so the localization step in the main constructor is skipped; this
		/// is the path a designer takes when it needs a parameterless constructor.
		/// </summary>
		public ActionsAWPBEntryPointRowControl()
			: this(null)
		{
		}


        /// <summary>
        /// Starts as an empty string rather than null and changes only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// InitializeComponent must run first because it creates the panel and the field controls
        /// that Localize touches through doLocalize.
        /// </summary>
        public ActionsAWPBEntryPointRowControl(IGUIObjectManager manager) : base(manager)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Localization is skipped in design mode and when no manager is supplied, which also
			// covers the parameterless constructor.
			if (!DesignMode && manager != null)
			{
                // The current UI culture of the application is used; the three flags are passed
                // straight to LocalizeParameters.
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}

		/// <summary>
		/// layoutHelper_ is assigned before base.Init so that it already exists when the base
		/// initialisation runs; propertiesFileName and propertiesFullFileName both read it.
		/// </summary>
		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
		{
            // Первый необходимый вызов
            if (rowToEdit == null)
            {
                // With no row to edit, the language and layout path come from the parent
                // collection's document, so parentRowCollection must not be null in this case or a
                // NullReferenceException follows.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                    BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    "ActionsAWPBEntryPoint",
                    string.Empty,
					parentRowCollection.Document.Language,
					parentRowCollection.Document.Manager.SessionInfo.PathLayouts
                );
            }
            else
            {
                // With a row, its own language and its manager's layout path are used, and
                // parentRowCollection is not read here.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                    BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    "ActionsAWPBEntryPoint",
                    string.Empty,
					rowToEdit.Language,
					rowToEdit.Manager.SessionInfo.PathLayouts
                );
			}

            // Второй - обязательный - вызов
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

        /// <summary>
        /// Stores the prefix as given, including null or empty, and does no validation.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Delegates to layoutHelper_, so reading it before Init has run depends on whatever
        /// layoutHelper_ holds at that point.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                return layoutHelper_.GetSettingsFileName();
            }
        }
        
        /// <summary>
        /// Returns the helper's FileName, as opposed to the settings file name that
        /// propertiesFileName returns.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }

		/// <summary>
		/// Row is cast to ActionsAWPBEntryPoint for every field, so any other row type throws
		/// InvalidCastException on the first cast, before any control has been changed.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
            //
            // fieldControlSequence
            //
            fieldControlSequence.FieldValue = ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Sequence;
            // Each control also receives this control's DocumentTypeMode and DocumentStructName
            // along with its value.
            fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlSequence.DocumentStructName = DocumentStructName;
            //
            // fieldControlName
            //
            fieldControlName.FieldValue = ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Name;
            fieldControlName.DocumentTypeMode = DocumentTypeMode;
            fieldControlName.DocumentStructName = DocumentStructName;
            //
            // fieldControlCaption
            //
            fieldControlCaption.FieldValue = ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Caption;
            fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
            fieldControlCaption.DocumentStructName = DocumentStructName;
            //
            // fieldControlTheComment
            //
            fieldControlTheComment.FieldValue = ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_TheComment;
            fieldControlTheComment.DocumentTypeMode = DocumentTypeMode;
            fieldControlTheComment.DocumentStructName = DocumentStructName;
            //
            // fieldControlActionType
            //
            fieldControlActionType.FieldValue = ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_ActionType;
            fieldControlActionType.DocumentTypeMode = DocumentTypeMode;
            fieldControlActionType.DocumentStructName = DocumentStructName;
            //
            // fieldControlCode
            //
            fieldControlCode.FieldValue = ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Code;
            fieldControlCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlCode.DocumentStructName = DocumentStructName;
            //
            // fieldControlMenuMission
            //
            fieldControlMenuMission.FieldValue = ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_MenuMission;
            fieldControlMenuMission.DocumentTypeMode = DocumentTypeMode;
            fieldControlMenuMission.DocumentStructName = DocumentStructName;
			// The base call comes after all seven controls are filled, so base logic sees the
			// controls already holding the row's values.
			base.ControlCollectionSetValues(Row);
		}

        /// <summary>
        /// Matches only the seven literal field names, and the match is case-sensitive; for example
        /// "sequence" or an unknown name returns null, so callers must check the result.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl result = null;

            switch (fieldName)
            {
                case "Sequence":
                    result = fieldControlSequence;
                    break;
                case "Name":
                    result = fieldControlName;
                    break;
                case "Caption":
                    result = fieldControlCaption;
                    break;
                case "TheComment":
                    result = fieldControlTheComment;
                    break;
                case "ActionType":
                    result = fieldControlActionType;
                    break;
                case "Code":
                    result = fieldControlCode;
                    break;
                case "MenuMission":
                    result = fieldControlMenuMission;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Each control writes its value into the matching field of the same row, in display order.
        /// The same cast rule as in ControlCollectionSetValues applies, and
        /// base.ControlCollectionChangeValues runs only after all seven fields have been written.
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            //
            // fieldControlSequence
            //
            fieldControlSequence.ChangeField(((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Sequence, Row);
            //
            // fieldControlName
            //
            fieldControlName.ChangeField(((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Name, Row);
            //
            // fieldControlCaption
            //
            fieldControlCaption.ChangeField(((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Caption, Row);
            //
            // fieldControlTheComment
            //
            fieldControlTheComment.ChangeField(((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_TheComment, Row);
            //
            // fieldControlActionType
            //
            fieldControlActionType.ChangeField(((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_ActionType, Row);
            //
            // fieldControlCode
            //
            fieldControlCode.ChangeField(((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Code, Row);
            //
            // fieldControlMenuMission
            //
            fieldControlMenuMission.ChangeField(((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_MenuMission, Row);
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Resource lookups use this class's type, so the tooltip keys must exist in its resources.
        /// ResourceManager.GetString returns null for a missing key, and that null is what
        /// ControlInit then receives as the tooltip.
        /// </summary>
        protected override void ControlCollectionInit()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionsAWPBEntryPointRowControl));

			// The two tooltip strings are reused for every field and overwritten before each
			// ControlInit call, so one field's text never leaks into the next.
			string strFieldCaptionToolTip = string.Empty;
			string strFieldEditToolTip = string.Empty;

            //
            // fieldControlSequence
            //
			strFieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			strFieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");								
            // XmlValue is reset to empty and ParentControl is set before ControlInit, so the
            // control starts its initialisation with both already in place.
            this.fieldControlSequence.XmlValue = "";
            this.fieldControlSequence.ParentControl = this;
            // Nullability and the caption come from the row field's own metadata, AllowDBNull and
            // Caption, rather than from the designer-time AllowNull and FieldCaption set in
            // InitializeComponent.
            this.fieldControlSequence.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Sequence, ReadOnly, Manager, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Sequence.AllowDBNull, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Sequence.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            // Both handlers are shared by all seven controls, so ctl_OnDataChanged and
            // fieldControl_OnSetError receive every field's events and must tell them apart by
            // sender or arguments.
            this.fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlSequence.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // The key is the field's Name from the row metadata, not the literal string used in
            // GetFieldControl, so the two lookups agree only while those names match.
            this.FieldControls.Add(((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Sequence.Name, this.fieldControlSequence);
            // The subscription is optional; when documentControl_ is set it must implement
            // IObjectUISubscriber, or the cast throws InvalidCastException.
            if (documentControl_ != null)
            ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlSequence, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Sequence);
			//
            // fieldControlName
            //
			strFieldCaptionToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
			strFieldEditToolTip = resources.GetString("fieldControlName.FieldEditToolTip");								
            this.fieldControlName.XmlValue = "";
            this.fieldControlName.ParentControl = this;
            this.fieldControlName.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Name, ReadOnly, Manager, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Name.AllowDBNull, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Name.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Name.Name, this.fieldControlName);
            if (documentControl_ != null)
            ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlName, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Name);
			//
            // fieldControlCaption
            //
			strFieldCaptionToolTip = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
			strFieldEditToolTip = resources.GetString("fieldControlCaption.FieldEditToolTip");								
            this.fieldControlCaption.XmlValue = "";
            this.fieldControlCaption.ParentControl = this;
            this.fieldControlCaption.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Caption, ReadOnly, Manager, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Caption.AllowDBNull, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Caption.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlCaption.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlCaption.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Caption.Name, this.fieldControlCaption);
            if (documentControl_ != null)
            ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlCaption, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Caption);
			//
            // fieldControlTheComment
            //
			strFieldCaptionToolTip = resources.GetString("fieldControlTheComment.FieldCaptionToolTip");
			strFieldEditToolTip = resources.GetString("fieldControlTheComment.FieldEditToolTip");								
            this.fieldControlTheComment.XmlValue = "";
            this.fieldControlTheComment.ParentControl = this;
            this.fieldControlTheComment.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_TheComment, ReadOnly, Manager, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_TheComment.AllowDBNull, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_TheComment.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlTheComment.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlTheComment.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_TheComment.Name, this.fieldControlTheComment);
            if (documentControl_ != null)
            ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlTheComment, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_TheComment);
			//
            // fieldControlActionType
            //
			strFieldCaptionToolTip = resources.GetString("fieldControlActionType.FieldCaptionToolTip");
			strFieldEditToolTip = resources.GetString("fieldControlActionType.FieldEditToolTip");								
            this.fieldControlActionType.XmlValue = "";
            this.fieldControlActionType.ParentControl = this;
            this.fieldControlActionType.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_ActionType, ReadOnly, Manager, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_ActionType.AllowDBNull, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_ActionType.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlActionType.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlActionType.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_ActionType.Name, this.fieldControlActionType);
            if (documentControl_ != null)
            ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlActionType, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_ActionType);
			//
            // fieldControlCode
            //
			strFieldCaptionToolTip = resources.GetString("fieldControlCode.FieldCaptionToolTip");
			strFieldEditToolTip = resources.GetString("fieldControlCode.FieldEditToolTip");								
            this.fieldControlCode.XmlValue = "";
            this.fieldControlCode.ParentControl = this;
            this.fieldControlCode.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Code, ReadOnly, Manager, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Code.AllowDBNull, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Code.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Code.Name, this.fieldControlCode);
            if (documentControl_ != null)
            ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlCode, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_Code);
			//
            // fieldControlMenuMission
            //
			strFieldCaptionToolTip = resources.GetString("fieldControlMenuMission.FieldCaptionToolTip");
			strFieldEditToolTip = resources.GetString("fieldControlMenuMission.FieldEditToolTip");								
            this.fieldControlMenuMission.XmlValue = "";
            this.fieldControlMenuMission.ParentControl = this;
            this.fieldControlMenuMission.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_MenuMission, ReadOnly, Manager, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_MenuMission.AllowDBNull, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_MenuMission.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlMenuMission.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlMenuMission.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_MenuMission.Name, this.fieldControlMenuMission);
            if (documentControl_ != null)
            ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlMenuMission, ((BELLERIA.BLL.Objects.ActionsAWPBuilder.ActionsAWPBEntryPoint)Row).FIELD_MenuMission);
		// The base initialisation runs only after all seven controls are registered in
		// FieldControls.
		base.ControlCollectionInit(); 
		}
		/// <summary>
		/// Returns false instead of throwing if anything in the teardown fails, so a caller must
		/// check the result; controls handled before the failure stay removed and disposed.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;
			try
			{
				// Удаляем существующие поля
				foreach (System.Collections.DictionaryEntry DE in FieldControls)
				{
					// Each map value is cast to FieldControlBase, so a value of any other type
					// throws here and ends the loop through the catch.
					BELLERIA.GUI.Win.Fields.FieldControlBase item = (BELLERIA.GUI.Win.Fields.FieldControlBase)DE.Value;
					// Only the data-changed handler is detached here, before the control is taken
					// off the panel and disposed.
					item.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					this.ActionsAWPBuilderRowPanelMain.Controls.Remove(item);
					item.Dispose();
				}				
				// The map is cleared after the loop rather than inside it, because a collection
				// may not change while foreach is enumerating it.
				FieldControls.Clear();
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// The &amp;&amp; chain short-circuits: once one control fails, the controls after it are
		/// not validated. For example, if Name fails, Caption through MenuMission are skipped and
		/// the result stays false.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool result = true;
			result = result && this.fieldControlSequence.ValidateFieldValue();
			result = result && this.fieldControlName.ValidateFieldValue();
			result = result && this.fieldControlCaption.ValidateFieldValue();
			result = result && this.fieldControlTheComment.ValidateFieldValue();
			result = result && this.fieldControlActionType.ValidateFieldValue();
			result = result && this.fieldControlCode.ValidateFieldValue();
			result = result && this.fieldControlMenuMission.ValidateFieldValue();		
			// AfterControlCollectionValidate runs whether validation passed or failed, and before
			// the result is returned.
			AfterControlCollectionValidate();
			return result;
		}
		/// <summary>
		/// Runs when focus enters the panel and reports this row control as the active item of type
		/// IRowControl.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			if (DesignMode)
			{
				return;
			}
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		/// <summary>
		/// Returns the panel that InitializeComponent builds, the same one whose child controls
		/// doControlCollectionClear removes.
		/// </summary>
		protected override Panel PanelMain
		{
			get
			{
				return this.ActionsAWPBuilderRowPanelMain;
			}
		}

		/// <summary>
		/// The base localization runs first, then this class's own resources are applied.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{			
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionsAWPBEntryPointRowControl));
			// The summary template is set only when a row is attached, so localizing before Init
			// leaves it unset until the next localization.
			if (Row != null)
				Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			// Each control gets the resource set before Localize, so that its Localize call works
			// from this class's resources; controls that are null are skipped.
			if (this.fieldControlSequence != null)
			{
				fieldControlSequence.InterfaceResourceSet = resources;
				fieldControlSequence.Localize(localizeParameters);
			}
			if (this.fieldControlName != null)
			{
				fieldControlName.InterfaceResourceSet = resources;
				fieldControlName.Localize(localizeParameters);
			}
			if (this.fieldControlCaption != null)
			{
				fieldControlCaption.InterfaceResourceSet = resources;
				fieldControlCaption.Localize(localizeParameters);
			}
			if (this.fieldControlTheComment != null)
			{
				fieldControlTheComment.InterfaceResourceSet = resources;
				fieldControlTheComment.Localize(localizeParameters);
			}
			if (this.fieldControlActionType != null)
			{
				fieldControlActionType.InterfaceResourceSet = resources;
				fieldControlActionType.Localize(localizeParameters);
			}
			if (this.fieldControlCode != null)
			{
				fieldControlCode.InterfaceResourceSet = resources;
				fieldControlCode.Localize(localizeParameters);
			}
			if (this.fieldControlMenuMission != null)
			{
				fieldControlMenuMission.InterfaceResourceSet = resources;
				fieldControlMenuMission.Localize(localizeParameters);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is released only on an explicit dispose (disposing true).
			// base.Dispose runs in both cases.
			if (disposing)
			{
				// components starts as null and nothing shown in this class assigns it, so this
				// branch does nothing unless a designer adds components.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ActionsAWPBuilderRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlTheComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlActionType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlMenuMission = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.ActionsAWPBuilderRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ActionsAWPBuilderRowPanelMain
            // 
            this.ActionsAWPBuilderRowPanelMain.AutoScroll = true;
            this.ActionsAWPBuilderRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.ActionsAWPBuilderRowPanelMain.Controls.Add(this.fieldControlName);
            this.ActionsAWPBuilderRowPanelMain.Controls.Add(this.fieldControlCaption);
            this.ActionsAWPBuilderRowPanelMain.Controls.Add(this.fieldControlTheComment);
            this.ActionsAWPBuilderRowPanelMain.Controls.Add(this.fieldControlActionType);
            this.ActionsAWPBuilderRowPanelMain.Controls.Add(this.fieldControlCode);
            this.ActionsAWPBuilderRowPanelMain.Controls.Add(this.fieldControlMenuMission);
            this.ActionsAWPBuilderRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActionsAWPBuilderRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.ActionsAWPBuilderRowPanelMain.Name = "ActionsAWPBuilderRowPanelMain";
            this.ActionsAWPBuilderRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.ActionsAWPBuilderRowPanelMain.TabIndex = 0;
            this.ActionsAWPBuilderRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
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
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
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
            this.fieldControlCaption.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
            this.fieldControlCaption.IsFieldReadOnly = false;
            this.fieldControlCaption.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCaption.Name = "fieldControlCaption";
            this.fieldControlCaption.Row = null;
            this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCaption.TabIndex = 1;
            this.fieldControlCaption.Value = null;
            // 
            // fieldControlTheComment
            // 
            this.fieldControlTheComment.AllowNull = true;
            this.fieldControlTheComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
            this.fieldControlTheComment.IsFieldReadOnly = false;
            this.fieldControlTheComment.Location = new System.Drawing.Point(20, 170);
            this.fieldControlTheComment.Name = "fieldControlTheComment";
            this.fieldControlTheComment.Row = null;
            this.fieldControlTheComment.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheComment.TabIndex = 1;
            this.fieldControlTheComment.Value = null;
            // 
            // fieldControlActionType
            // 
            this.fieldControlActionType.AllowNull = true;
            this.fieldControlActionType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQsNGA0LjQsNC90YIg0LTQtdC50YHRgtCy0LjRjw==");
            this.fieldControlActionType.IsFieldReadOnly = false;
            this.fieldControlActionType.Location = new System.Drawing.Point(20, 220);
            this.fieldControlActionType.Name = "fieldControlActionType";
            this.fieldControlActionType.Row = null;
            this.fieldControlActionType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlActionType.TabIndex = 1;
            this.fieldControlActionType.Value = null;
            // 
            // fieldControlCode
            // 
            this.fieldControlCode.AllowNull = true;
            this.fieldControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            this.fieldControlCode.IsFieldReadOnly = false;
            this.fieldControlCode.Location = new System.Drawing.Point(20, 270);
            this.fieldControlCode.Name = "fieldControlCode";
            this.fieldControlCode.Row = null;
            this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCode.TabIndex = 1;
            this.fieldControlCode.Value = null;
            // 
            // fieldControlMenuMission
            // 
            this.fieldControlMenuMission.AllowNull = true;
            this.fieldControlMenuMission.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQv9C10YbQuNCw0LvQuNC30LDRhtC40Y8=");
            this.fieldControlMenuMission.IsFieldReadOnly = false;
            this.fieldControlMenuMission.Location = new System.Drawing.Point(20, 320);
            this.fieldControlMenuMission.Name = "fieldControlMenuMission";
            this.fieldControlMenuMission.Row = null;
            this.fieldControlMenuMission.Size = new System.Drawing.Size(450, 50);
            this.fieldControlMenuMission.TabIndex = 1;
            this.fieldControlMenuMission.Value = null;
            // 
            // ActionsAWPBEntryPointRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ActionsAWPBuilderRowPanelMain);
            this.Name = "ActionsAWPBEntryPointRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.ActionsAWPBuilderRowPanelMain, 0);
            this.ActionsAWPBuilderRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

        /// <summary>
        /// The hook methods from here to the end are empty overrides that only satisfy the base
        /// class; row-specific behaviour can be added inside them without touching the generated
        /// parts above.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        /// <summary>
        /// args is a CancelEventArgs, and this empty body leaves its Cancel value unchanged.
        /// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }

        /// <summary>
        /// Empty here, so validation in this class adds no checks beyond the seven
        /// ValidateFieldValue calls.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }
        /// <summary>
        /// Empty override; it adds no layout changes after the form design.
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
        }
        /// <summary>
        /// Empty override; it leaves the buttons as the base class sets them.
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
        }
        /// <summary>
        /// Empty override with nothing to do after a delete.
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }
        /// <summary>
        /// Empty override with nothing to do after an edit.
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }
        /// <summary>
        /// Empty override; selection is reported only through panelMain_Enter.
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }
        /// <summary>
        /// Empty override with nothing to do before an edit, the last of the hooks.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }

	}
}

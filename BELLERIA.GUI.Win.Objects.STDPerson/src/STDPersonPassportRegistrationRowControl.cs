/*
 * Edits one passport registration row through two field controls, an integer sequence field and a
 * memo note field, placed on a docked panel. Init builds a row-control LayoutHelper from either
 * the row or the parent collection's document and then hands over to the base Init. The protected
 * ControlCollection overrides bind, rebind, validate and tear down the two fields, and register
 * them in FieldControls by BLL field name. Localization sets the row's summary template and passes
 * this type's resources to both fields.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Common;



using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
	/// <summary>
	/// Row control for the other passports of a person.
	/// </summary>
	public class STDPersonPassportRegistrationRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Holds both field controls and is returned as PanelMain; the clear routine removes the
		/// fields from it.
		/// </summary>
		private System.Windows.Forms.Panel STDPersonRowPanelMain;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNote;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Constructor
		public STDPersonPassportRegistrationRowControl() : this(null)
		{
		}

		/// <summary>
		/// With a null manager, which the parameterless constructor passes, no localization happens
		/// at construction.
		/// </summary>
		public STDPersonPassportRegistrationRowControl(IGUIObjectManager manager): base(manager)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			if(!base.DesignMode && manager != null)
				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
		}
		#endregion

		#region Init
		/// <summary>
		/// Prefix set by setPropertiesPrefix; empty by default.
		/// </summary>
		protected string prop_extra_prefix = String.Empty;
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// A null rowToEdit means a new row, so the language and layouts path come from the
			// parent collection's document, which must then be non-null. The layout helper is
			// built before base.Init because propertiesFileName and propertiesFullFileName read
			// it.
			if (rowToEdit == null)
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDPersonPassportRegistration", String.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDPersonPassportRegistration", String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>Set base properties name</summary>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}
		#endregion

		#region Page properties CustomCode

		#endregion

		#region ControlCollection

		/// <summary>
		/// Both property file names come from layoutHelper_, so they are valid only after Init.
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

		/// <summary>
		/// Row must be a STDPersonPassportRegistration; with any other type the "as" casts yield null and
		/// the field access throws.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			fieldControlSequence.FieldValue = (Row as BLL.Objects.STDPerson.STDPersonPassportRegistration).FIELD_Sequence;
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlSequence.DocumentStructName = DocumentStructName;
			fieldControlNote.FieldValue = (Row as BLL.Objects.STDPerson.STDPersonPassportRegistration).FIELD_Note;
			fieldControlNote.DocumentTypeMode = DocumentTypeMode;
			fieldControlNote.DocumentStructName = DocumentStructName;
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>Get a GUI control for a specified BLL field</summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// Maps the BLL field names "Sequence" and "Note" to their controls. Any other name,
			// including a differing case, yields null.
			IFieldControl result = null;

			switch(fieldName)
			{
				case "Sequence":
					result = fieldControlSequence;
					break;
				case "Note":
					result = fieldControlNote;
					break;
			}

			return result;
		}

		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Rebinds each existing control to the same field on the new row instead of recreating
			// the controls.
			fieldControlSequence.ChangeField((Row as BLL.Objects.STDPerson.STDPersonPassportRegistration).FIELD_Sequence, Row);
			fieldControlNote.ChangeField((Row as BLL.Objects.STDPerson.STDPersonPassportRegistration).FIELD_Note, Row);
			base.ControlCollectionChangeValues(Row);
		}

		protected override void ControlCollectionInit()
		{
			// Each field goes through the same steps: read the caption and edit tooltips from
			// resources, then ControlInit with the field's nullability and caption. After that its
			// data-changed and error events are hooked, it is registered in FieldControls under
			// the field's Name, and it is subscribed to the document control when one exists.
			System.ComponentModel.ComponentResourceManager resource = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportRegistrationRowControl));

			string commonFieldHintText = string.Empty;
			string commonFieldToolTip = string.Empty;
			#region tooltips
			
			commonFieldToolTip = resource.GetString("fieldControlSequence.FieldCaptionToolTip");
			commonFieldHintText = resource.GetString("fieldControlSequence.FieldEditToolTip");

			fieldControlSequence.XmlValue = "";
			fieldControlSequence.ParentControl = this;
			fieldControlSequence.ControlInit(GUIManager, Row, ((BLL.Objects.STDPerson.STDPersonPassportRegistration)Row).FIELD_Sequence, ReadOnly, Manager, (Row as BLL.Objects.STDPerson.STDPersonPassportRegistration).FIELD_Sequence.AllowDBNull, (Row as BLL.Objects.STDPerson.STDPersonPassportRegistration).FIELD_Sequence.Caption, toolTip1, commonFieldToolTip, commonFieldHintText);
			this.fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as BLL.Objects.STDPerson.STDPersonPassportRegistration).FIELD_Sequence.Name, this.fieldControlSequence);

			// Without a document control, the field is not subscribed to document-level updates
			// but is still edited normally.
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlSequence, ((BLL.Objects.STDPerson.STDPersonPassportRegistration)Row).FIELD_Sequence);

			commonFieldToolTip = resource.GetString("fieldControlNote.FieldCaptionToolTip");
			commonFieldHintText = resource.GetString("fieldControlNote.FieldEditToolTip");

			fieldControlNote.XmlValue = "";
			fieldControlNote.ParentControl = this;
			fieldControlNote.ControlInit(GUIManager, Row, ((BLL.Objects.STDPerson.STDPersonPassportRegistration)Row).FIELD_Note, ReadOnly, Manager, (Row as BLL.Objects.STDPerson.STDPersonPassportRegistration).FIELD_Note.AllowDBNull, (Row as BLL.Objects.STDPerson.STDPersonPassportRegistration).FIELD_Note.Caption, toolTip1, commonFieldToolTip, commonFieldHintText);
			this.fieldControlNote.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlNote.OnSetError += new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as BLL.Objects.STDPerson.STDPersonPassportRegistration).FIELD_Note.Name, this.fieldControlNote);

			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNote, ((BLL.Objects.STDPerson.STDPersonPassportRegistration)Row).FIELD_Note);
			#endregion

			base.ControlCollectionInit();
		}

		protected override bool doControlCollectionClear() 
		{
			// Any exception stops the loop and returns false. Controls after the failing one stay
			// in FieldControls, and the dictionary is not cleared.
			bool res = true;
			try 
			{
				foreach(DictionaryEntry entry in FieldControls)
				{
					FieldControlBase ctl = (FieldControlBase)entry.Value;
					ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					STDPersonRowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();			
				}
				FieldControls.Clear();
			} 
			catch 
			{
				res = false;
			}
			return res;
		}

		protected override bool ControlCollectionValidate()
		{
			bool res = true;

			// The && short-circuits, so once the sequence field fails, the note field is not
			// validated. AfterControlCollectionValidate still runs in every case.
			res = res && fieldControlSequence.ValidateFieldValue();
			res = res && fieldControlNote.ValidateFieldValue();
						
			this.AfterControlCollectionValidate();
			return res;
		}
		#endregion

		#region STDPersonPassportRegistrationRowControl events

		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			// At design time, entering the panel must not raise selection events.
			if( DesignMode ) return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		#endregion

		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return STDPersonRowPanelMain;
			}
		}

		#region Localize
	    /// <summary>
	    /// Base localization runs first. The summary template is set only when a row is bound, and
	    /// each field is localized only if it exists.
	    /// </summary>
	    protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);

			System.ComponentModel.ComponentResourceManager resource = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportRegistrationRowControl));
		
			//GUI Control localization
			if (Row != null) Row.SummaryTemplate = resource.GetString("SummaryTemplate");

			if (fieldControlSequence != null) 
			{
				fieldControlSequence.InterfaceResourceSet = resource;
				fieldControlSequence.Localize(localizeParameters);
			}
			if (fieldControlNote != null) 
			{
				fieldControlNote.InterfaceResourceSet = resource;
				fieldControlNote.Localize(localizeParameters);
			}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Disposes the designer container, if any, before the base class releases the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Creates the fill-docked panel and both field controls with fixed positions, and wires
		/// the panel's Enter event to panelMain_Enter.
		/// </summary>
		private void InitializeComponent()
		{
			this.STDPersonRowPanelMain = new System.Windows.Forms.Panel();
			//{{INIT_CONTROLS(STDPersonPassportRegistrationRowControl)
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			//}}
			this.STDPersonRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// STDPersonRowPanelMain
			// 
			this.STDPersonRowPanelMain.AutoScroll = true;
			this.STDPersonRowPanelMain.Controls.Add(fieldControlSequence);
			this.STDPersonRowPanelMain.Controls.Add(fieldControlNote);
			this.STDPersonRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDPersonRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.STDPersonRowPanelMain.Name = "STDPersonRowPanelMain";
			this.STDPersonRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.STDPersonRowPanelMain.TabIndex = 0;
			this.STDPersonRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			//{{INIT_CONTROLS(STDPersonPassportRegistrationRowControl)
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
			// fieldControlNote
			// 
			this.fieldControlNote.AllowNull = true;
			this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC00LXRgNC20LDQvdC40LU=");
			this.fieldControlNote.IsFieldReadOnly = false;
			this.fieldControlNote.Location = new System.Drawing.Point(20, 70);
			this.fieldControlNote.Name = "fieldControlNote";
			this.fieldControlNote.Row = null;
			this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
			this.fieldControlNote.TabIndex = 1;
			this.fieldControlNote.Value = null;
			//}}
			// 
			// STDPersonPassportRegistrationRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDPersonRowPanelMain);
			this.Name = "STDPersonPassportRegistrationRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.STDPersonRowPanelMain, 0);
			this.STDPersonRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region custom code

		//CustomCode

		protected override void AfterInit_CustomCode() {}
		/// <summary>
		/// These overrides leave the base class's extension points empty, so this control adds no
		/// behavior at those stages.
		/// </summary>
		protected override void BeforeClose_CustomCode(CancelEventArgs args){}
		protected override void AfterControlCollectionValidate_CustomCode(){}
		protected override void AfterFormDesign_CustomCode(){}
		protected override void AfterSetButtons_CustomCode(){}
		protected override void AfterDelete_CustomCode(){}
		protected override void AfterEdit_CustomCode(){}
		protected override void AfterSelection_CustomCode(){}
		protected override void BeforeEdit_CustomCode(){}
		#endregion custom code
	}
}

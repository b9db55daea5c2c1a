/*
 * Edits one STDMail_Attach row through two field controls, a string control for TheName and a file
 * control for TheFile, which the designer code places on a scrolling panel. Init picks layout
 * settings from the row, or from the parent collection's document when no row is given, and then
 * hands over to the base class. ControlCollectionInit binds each control to its row field,
 * registers it in FieldControls and subscribes it with the document control. The SetValues,
 * ChangeValues, Validate and Clear overrides work on the same two controls in the same order.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.STDMail;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.GUI.Common;


namespace BELLERIA.GUI.Win.Objects.STDMail
{
	using System;
	using System.Windows.Forms;
	using BELLERIA.BLL.Common;


	public partial class STDMail_AttachRowControl : PieceRowControlBase, IRowControl
	{
		/// <summary>
		/// The base class reaches the container holding both field controls through this override.
		/// </summary>
		protected override Panel PanelMain { get { return this.STDMailRowPanelMain; } }

		protected string prop_extra_prefix=string.Empty;

		public STDMail_AttachRowControl() : this(null) {}

		/// <summary>
		/// Localization runs only at runtime with a manager present. The parameterless constructor
		/// passes null, so a control built that way is not localized here.
		/// </summary>
		public STDMail_AttachRowControl( IGUIObjectManager manager ): base(manager)
		{
			InitializeComponent();
			
			if ((!this.DesignMode)&&(manager != null))
				Localize( new LocalizeParameters( Application.CurrentCulture, false, true, false ) );

		}

		public override void Init( IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly )
		{
			// With no row to edit, the language and layout path come from parentRowCollection's
			// document, which must then be non-null. Otherwise they come from the row itself.
			if (rowToEdit == null)
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDMail_Attach", string.Empty, 
					parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDMail_Attach", string.Empty, 
				rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			base.Init( guiManager, rowToEdit, parentRowCollection, documentControl, readOnly );
		}

		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Both file name properties dereference layoutHelper_, which this class assigns only in
		/// Init.
		/// </summary>
		protected override string propertiesFileName
		{
			get { return layoutHelper_.GetSettingsFileName(); }
		}

		protected override string propertiesFullFileName
		{
			get { return layoutHelper_.FileName; }
		}

		protected override void ControlCollectionSetValues( IRow Row )
		{
			// Row must be an STDMail_Attach. Any other type makes the as-cast null, and the field
			// access then throws NullReferenceException. Each control receives its field plus the
			// document type mode and struct name before the base step runs.
			this.fieldControlTheName.FieldValue = (Row as STDMail_Attach).FIELD_TheName;
			this.fieldControlTheName.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlTheName.DocumentStructName = this.DocumentStructName;

			this.fieldControlTheFile.FieldValue = (Row as STDMail_Attach).FIELD_TheFile;
			this.fieldControlTheFile.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlTheFile.DocumentStructName = this.DocumentStructName;

			base.ControlCollectionSetValues (Row);
		}

		/// <summary>
		/// Lookup is by exact, case-sensitive field name. Any name other than TheName or TheFile
		/// returns null, so callers must check the result.
		/// </summary>
		public override IFieldControl GetFieldControl( string fieldName )
		{
			IFieldControl rez = null;

			switch (fieldName)
			{
			case "TheName":
				rez = this.fieldControlTheName;
				break;
			case "TheFile":
				rez = this.fieldControlTheFile;
				break;
			}
			return rez;
		}

		protected override void ControlCollectionChangeValues( IRow Row )
		{
			// Each existing control is handed the new row's field and the row itself through
			// ChangeField, in the same order as ControlCollectionInit, before the base step.
			this.fieldControlTheName.ChangeField( (Row as STDMail_Attach).FIELD_TheName, Row );
			this.fieldControlTheFile.ChangeField( (Row as STDMail_Attach).FIELD_TheFile, Row );


			base.ControlCollectionChangeValues( Row );
		}

		protected override void ControlCollectionInit()
		{
			// Tooltip texts come from this control's resources under keys such as
			// fieldControlTheName.FieldCaptionToolTip. GetString yields null when a key is absent.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_AttachRowControl));
			String toolTipText = String.Empty;
			String toolTipCaption = String.Empty;
			String toolTipEdit = String.Empty;
			//////// PART TheName ///////////////////////////////

			toolTipCaption = resources.GetString("fieldControlTheName.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlTheName.FieldEditToolTip");
			this.fieldControlTheName.XmlValue = @"";
			this.fieldControlTheName.ParentControl = this;
			this.fieldControlTheName.ControlInit(
				GUIManager, 
				Row,
				( Row as STDMail_Attach ).FIELD_TheName, 
				ReadOnly, 
				Manager, 
				( ( STDMail_Attach )Row ).FIELD_TheName.AllowDBNull, 
				( ( STDMail_Attach )Row ).FIELD_TheName.Caption, 
				this.toolTip1, 
				toolTipCaption, 
				toolTipEdit
			);
			// Both controls share the same change and error handlers, so those handlers receive
			// events from either field.
			this.fieldControlTheName.OnDataChanged += new FieldEventHandler( ctl_OnDataChanged );
			this.fieldControlTheName.OnSetError += new System.EventHandler( fieldControl_OnSetError );
			// FieldControls is keyed by the field's Name, and doControlCollectionClear later walks
			// this map to detach, remove and dispose the controls.
			this.FieldControls.Add( ( ( STDMail_Attach )Row ).FIELD_TheName.Name, this.fieldControlTheName );

			// Without a document control the field is simply not subscribed.
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlTheName, ((STDMail_Attach)Row).FIELD_TheName);

			//////// PART TheFile ///////////////////////////////

			toolTipCaption = resources.GetString("fieldControlTheFile.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlTheFile.FieldEditToolTip");
			this.fieldControlTheFile.XmlValue = @"";
			this.fieldControlTheFile.ParentControl = this;
			this.fieldControlTheFile.ControlInit(
				GUIManager, 
				Row,
				( Row as STDMail_Attach ).FIELD_TheFile, 
				ReadOnly, 
				Manager, 
				( ( STDMail_Attach )Row ).FIELD_TheFile.AllowDBNull, 
				( ( STDMail_Attach )Row ).FIELD_TheFile.Caption, 
				this.toolTip1, 
				toolTipCaption, 
				toolTipEdit
			);
			this.fieldControlTheFile.OnDataChanged += new FieldEventHandler( ctl_OnDataChanged );
			this.fieldControlTheFile.OnSetError += new System.EventHandler( fieldControl_OnSetError );
			this.FieldControls.Add( ( ( STDMail_Attach )Row ).FIELD_TheFile.Name, this.fieldControlTheFile );

			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlTheFile, ((STDMail_Attach)Row).FIELD_TheFile);


			base.ControlCollectionInit();
		}

		protected override bool doControlCollectionClear()
		{
			bool rez = true;
			try
			{
				// Any exception stops the loop and yields false. FieldControls is cleared only
				// when every control was removed and disposed without error.
				foreach (System.Collections.DictionaryEntry de in this.FieldControls)
				{
					FieldControlBase val = (FieldControlBase)de.Value;
					val.OnDataChanged -= new FieldEventHandler( ctl_OnDataChanged );
					this.STDMailRowPanelMain.Controls.Remove( val );
					val.Dispose();
				}
				this.FieldControls.Clear();
			}
			catch 
			{
				rez = false;
			}
			return rez;
		}

		protected override bool ControlCollectionValidate()
		{
			bool rez = true;

			// The && short-circuits: if TheName fails, rez is already false and TheFile's
			// ValidateFieldValue is never called.
			rez = rez && this.fieldControlTheName.ValidateFieldValue();
			rez = rez && this.fieldControlTheFile.ValidateFieldValue();


			// The after-validate step runs whatever the validation result.
			AfterControlCollectionValidate();
			return rez;
		}

		private void panelMain_Enter(object sender, EventArgs e)
		{
			// At design time, focus entering the panel raises no selection event.
			if (this.DesignMode)
				return;

			Rise_OnItemSelect( new ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowControl, this ) );
		}
		protected override void doLocalize( LocalizeParameters localizeParameters )
		{
			// Base localization runs first. The row's SummaryTemplate is then replaced from this
			// control's resources, and each field control gets the same resource set before
			// localizing.
			base.doLocalize( localizeParameters );
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_AttachRowControl));
			if ( Row != null )
				Row.SummaryTemplate = resources.GetString( @"SummaryTemplate" );

			if ( fieldControlTheName != null )
			{
				fieldControlTheName.InterfaceResourceSet = resources;
				fieldControlTheName.Localize( localizeParameters );
			}

			if ( fieldControlTheFile != null )
			{
				fieldControlTheFile.InterfaceResourceSet = resources;
				fieldControlTheFile.Localize( localizeParameters );
			}

		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only when disposing is true, and base disposal
			// follows in every case.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		
		// Designer variables
		private System.Windows.Forms.Panel STDMailRowPanelMain;

		private System.ComponentModel.IContainer components = null;

		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlTheName;
		public BELLERIA.GUI.Win.Fields.FieldControlFile fieldControlTheFile;


		/// <summary>
		/// These hook overrides are empty, so attachment rows add nothing at these points of the
		/// base class.
		/// </summary>
		protected override void AfterInit_CustomCode(){}
		protected override void BeforeClose_CustomCode( System.ComponentModel.CancelEventArgs args){}
		protected override void AfterControlCollectionValidate_CustomCode(){}
		protected override void AfterFormDesign_CustomCode(){}
		protected override void AfterSetButtons_CustomCode(){}
		protected override void AfterDelete_CustomCode(){}
		protected override void AfterEdit_CustomCode(){}
		protected override void AfterSelection_CustomCode(){}
		protected override void BeforeEdit_CustomCode(){}
	}

}

/*
 * A row editor for one STDMessageFiles record, showing its Sequence, Name and TheFile fields in a
 * scrollable panel. The constructor builds the layout and localizes it when a manager is given,
 * and Init picks the layout files before handing over to the base class. ControlCollectionInit
 * binds each field control to its row field, hooks its events and registers it in FieldControls
 * under the field's name. SetValues and ChangeValues push the row's fields into those controls,
 * Validate checks them in order, and doControlCollectionClear unhooks and disposes them.
 */
using System ;
using System.Collections ;
using System.ComponentModel ;
using System.Data ;
using System.Windows.Forms ;
using BELLERIA.BLL.Document ;
using BELLERIA.BLL.Fields ;
using BELLERIA.BLL.Objects.STDMessage;
using BELLERIA.GUI.Win.Fields ;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;
//Generator usings if needed
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.BLL.Common;
//EndGenerator

namespace BELLERIA.GUI.Win.Objects.STDMessage
{
/// <summary>
/// Summary for STDMessageFilesRowControl
/// </summary>
public partial class STDMessageFilesRowControl : PieceRowControlBase
{
		// public routine init fo the class
		public STDMessageFilesRowControl() : this(null)
		{
		}
		/// <summary>
		/// Written only by setPropertiesPrefix.
		/// </summary>
		protected 	string	 				prop_extra_prefix = string.Empty;

		public STDMessageFilesRowControl(IGUIObjectManager manager) : base(manager)
		{
			InitializeComponent() ;
			// Localization is skipped in the designer and for the parameterless constructor, which
			// passes a null manager.
			if( ( ! DesignMode ) && ( manager != null ) )
			{
				this.Localize( new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false ) ) ;
			}
		}

		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// Without a row to edit, the language and layout path come from the parent
			// collection's document, so parentRowCollection must not be null in that case.
			if (rowToEdit == null)
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDMessageFiles", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDMessageFiles", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			// layoutHelper_ is created before base.Init because propertiesFileName and
			// propertiesFullFileName read it.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}
		/// <summary>
		/// Like propertiesFullFileName below, this needs Init to have run first, or layoutHelper_
		/// is still unset.
		/// </summary>
		protected override string propertiesFileName
		{
			get{ return layoutHelper_.GetSettingsFileName();}
		}
		protected override string propertiesFullFileName
		{
			get{ return layoutHelper_.FileName;}
		}


		/// <summary>
		/// The row is cast with as, so a row of another type gives null here and the field access
		/// throws NullReferenceException.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			fieldControlSequence.FieldValue = (Row as STDMessageFiles).FIELD_Sequence;
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlSequence.DocumentStructName = DocumentStructName;
			fieldControlName.FieldValue = (Row as STDMessageFiles).FIELD_Name;
			fieldControlName.DocumentTypeMode = DocumentTypeMode;
			fieldControlName.DocumentStructName = DocumentStructName;
			fieldControlTheFile.FieldValue = (Row as STDMessageFiles).FIELD_TheFile;
			fieldControlTheFile.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheFile.DocumentStructName = DocumentStructName;
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Matching is by exact, case-sensitive field name; any other name, such as "sequence",
		/// returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl ret = null;
			switch (fieldName)
			{
				case "Sequence":	ret = fieldControlSequence;
					break;
				case "Name":	ret = fieldControlName;
					break;
				case "TheFile":	ret = fieldControlTheFile;
					break;
			}
			return ret;
		}

		/// <summary>
		/// Each field control is handed its field and the row before the base class applies its own
		/// changes.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlSequence.ChangeField((Row as STDMessageFiles).FIELD_Sequence, Row);
			fieldControlName.ChangeField((Row as STDMessageFiles).FIELD_Name, Row);
			fieldControlTheFile.ChangeField((Row as STDMessageFiles).FIELD_TheFile, Row);
			// Basic form
			base.ControlCollectionChangeValues(Row);
		}

		// Descendant must override this routine and intialize control with proper
		protected override void ControlCollectionInit()
		{
			// Tooltips are looked up under keys of the form control name plus
			// ".FieldCaptionToolTip" or ".FieldEditToolTip", and a missing key yields null.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageFilesRowControl));
			//Localizable Controls
			string	sFieldCaptionToolTip = string.Empty;
			string	sFieldEditToolTip = string.Empty;
			sFieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			sFieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
			// Each of the three field controls goes through the same steps: clear XmlValue, set
			// its parent, initialize it from the field's AllowDBNull and Caption, hook the change
			// and error events, then register it by field name.
			this.fieldControlSequence.XmlValue = "";
			this.fieldControlSequence.ParentControl = this;
			this.fieldControlSequence.ControlInit(GUIManager, this.Row, ((STDMessageFiles)this.Row).FIELD_Sequence, 
				this.ReadOnly,  this.Manager, 
				((STDMessageFiles)this.Row).FIELD_Sequence.AllowDBNull, ((STDMessageFiles)this.Row).FIELD_Sequence.Caption, toolTip1, sFieldCaptionToolTip, sFieldEditToolTip);
			this.fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlSequence.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((STDMessageFiles)this.Row).FIELD_Sequence.Name, this.fieldControlSequence);
			// documentControl_ is cast with as, so it must implement IObjectUISubscriber for the
			// field to be subscribed.
			if (documentControl_ != null)
			{
				( documentControl_ as IObjectUISubscriber ).SubScribe_Field(this.Row, this.fieldControlSequence, ((STDMessageFiles)this.Row).FIELD_Sequence);
			}
			sFieldCaptionToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
			sFieldEditToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
			this.fieldControlName.XmlValue = "";
			this.fieldControlName.ParentControl = this;
			this.fieldControlName.ControlInit(GUIManager, this.Row, ((STDMessageFiles)this.Row).FIELD_Name, 
				this.ReadOnly,  this.Manager, 
				((STDMessageFiles)this.Row).FIELD_Name.AllowDBNull, ((STDMessageFiles)this.Row).FIELD_Name.Caption, toolTip1, sFieldCaptionToolTip, sFieldEditToolTip);
			this.fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlName.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((STDMessageFiles)this.Row).FIELD_Name.Name, this.fieldControlName);
			if (documentControl_ != null)
			{
				( documentControl_ as IObjectUISubscriber ).SubScribe_Field(this.Row, this.fieldControlName, ((STDMessageFiles)this.Row).FIELD_Name);
			}
			sFieldCaptionToolTip = resources.GetString("fieldControlTheFile.FieldCaptionToolTip");
			sFieldEditToolTip = resources.GetString("fieldControlTheFile.FieldEditToolTip");
			this.fieldControlTheFile.XmlValue = "";
			this.fieldControlTheFile.ParentControl = this;
			this.fieldControlTheFile.ControlInit(GUIManager, this.Row, ((STDMessageFiles)this.Row).FIELD_TheFile, 
				this.ReadOnly,  this.Manager, 
				((STDMessageFiles)this.Row).FIELD_TheFile.AllowDBNull, ((STDMessageFiles)this.Row).FIELD_TheFile.Caption, toolTip1, sFieldCaptionToolTip, sFieldEditToolTip);
			this.fieldControlTheFile.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlTheFile.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((STDMessageFiles)this.Row).FIELD_TheFile.Name, this.fieldControlTheFile);
			if (documentControl_ != null)
			{
				( documentControl_ as IObjectUISubscriber ).SubScribe_Field(this.Row, this.fieldControlTheFile, ((STDMessageFiles)this.Row).FIELD_TheFile);
			}
			// Base controls
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Any exception stops the loop and returns false, and then FieldControls is not cleared
		/// and later entries keep their handlers and stay on the panel.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool ret = true;
			try
			{
				foreach (DictionaryEntry entry in FieldControls)
				{
					FieldControlBase ctl = (FieldControlBase)entry.Value;
					// A new delegate for the same method and target compares equal, so this
					// removes the handler added in ControlCollectionInit.
					ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					this.STDMessageRowPanelMain.Controls.Remove(ctl);
					(ctl as Component).Dispose() ;
				}
				FieldControls.Clear();
			}
			catch
			{
				ret = false;
			}
			return ret;
		}

		/// <summary>
		/// The &amp;&amp; chain stops at the first failure, so if Sequence is invalid, Name and
		/// TheFile are not validated at all.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool ret = true;
			ret = ret && fieldControlSequence.ValidateFieldValue();
			ret = ret && fieldControlName.ValidateFieldValue();
			ret = ret && fieldControlTheFile.ValidateFieldValue();
			// Call validate of G.Base
			AfterControlCollectionValidate();
			return ret;
		}

		/// <summary>
		/// Entering the panel reports this row control as the active item, unless the designer is
		/// running.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode) return;
			this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		protected override Panel PanelMain
		{
			get{ return this.STDMessageRowPanelMain;}
		}

		/// <summary>
		/// Base localization runs first, then the summary template and each field control take
		/// their text from this class's resources.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageFilesRowControl));
			// SummaryTemplate is set only when a row is attached, so localizing before Init leaves
			// it unset.
			if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			if( fieldControlSequence != null )
			{
				fieldControlSequence.InterfaceResourceSet = resources;
				( fieldControlSequence as LocalizableControlBase ).Localize(localizeParameters );
			}
			if( fieldControlName != null )
			{
				fieldControlName.InterfaceResourceSet = resources;
				( fieldControlName as LocalizableControlBase ).Localize(localizeParameters );
			}
			if( fieldControlTheFile != null )
			{
				fieldControlTheFile.InterfaceResourceSet = resources;
				( fieldControlTheFile as LocalizableControlBase ).Localize(localizeParameters );
			}
		}
	}
}

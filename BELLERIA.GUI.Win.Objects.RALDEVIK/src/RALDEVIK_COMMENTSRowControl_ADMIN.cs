/*
 * Binds one RALDEVIK_COMMENTS row to five field editors in ADMIN mode and ties them into the
 * surrounding document UI. Init picks a layout file by language and then calls the base Init. The
 * overridden hooks cover the editors' life cycle: ControlCollectionInit sets each editor up from
 * the row's field metadata and registers it in FieldControls, ControlCollectionSetValues and
 * ControlCollectionChangeValues push row fields into the editors, ControlCollectionValidate checks
 * them, and doControlCollectionClear tears them down. Every hook casts the row to
 * RALDEVIK_COMMENTS, so the control works only with that row type. Four editors are forced
 * read-only after set-up, while the comment text follows the ReadOnly value.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	/// <summary>
	/// Class for RALDEVIK_COMMENTS Row
	/// </summary> 
	public partial class RALDEVIK_COMMENTSRowControl_ADMIN: PieceRowControlBase, IRowControl
	{ 
		/// <summary>
		/// The parameterless path chains to the manager constructor with null, so that constructor
		/// skips localization.
		/// </summary>
		public RALDEVIK_COMMENTSRowControl_ADMIN():this(null)
		{
			
		}
		#region Properties

		protected string prop_extra_prefix = string.Empty;
		#endregion

		#region Constructors, initialization and disposing
		public RALDEVIK_COMMENTSRowControl_ADMIN( IGUIObjectManager manager):base(manager )
		{ 
			// Mode and struct names are stored before the designer code builds the field editors.
			documentTypeMode_ = "ADMIN";
			documentStructName_ = "RALDEVIK_COMMENTS";

			//Constructor
			InitializeComponent();

			// Localization is skipped in the designer and when no manager was given, as happens on
			// the parameterless path.
			if (!DesignMode)
			{
				if (manager != null)
					Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}
 
		/// <summary>
		/// Builds the layout helper before calling base.Init; propertiesFileName and
		/// propertiesFullFileName both read layoutHelper_, so they fail with a null reference if
		/// read before Init has run.
		/// </summary>
		public override void Init(IGUIManager guiManager,IRow rowToEdit,IRowCollection parentRowCollection,IDocumentControl documentControl,bool readOnly)
		{
			// With no row to edit, the language and layout path come from the parent collection's
			// document, so parentRowCollection must then be non-null. Otherwise the row's own
			// language and its manager's layout path are used.
			if( rowToEdit ==null)
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper( BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_COMMENTS", "ADMIN",parentRowCollection.Document.Language ,parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper( BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_COMMENTS", "ADMIN",rowToEdit.Language,rowToEdit.Manager.SessionInfo.PathLayouts);
			
			base.Init (guiManager, rowToEdit, parentRowCollection, documentControl,readOnly);
			
		}
		public void setPropertiesPrefix( string prefix)
		{
			prop_extra_prefix = prefix;
		}
		#endregion

		#region overridden
		protected override string propertiesFileName
		{
			get
			{
				// The name comes from a helper built for layout type RowControl, struct
				// RALDEVIK_COMMENTS and mode ADMIN, in the language chosen in Init.
				return layoutHelper_.GetSettingsFileName();
			}
		}
		protected override string propertiesFullFileName
		{
			get{return layoutHelper_.FileName; }
		}
		/// <summary>
		/// Row is cast with "as", so a row that is not RALDEVIK_COMMENTS ends in a
		/// NullReferenceException here. Values and the mode/struct names are pushed to every field
		/// before the base runs.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			//Sequence
			this.fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_Sequence; 
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlSequence.DocumentStructName = DocumentStructName;
			//CreatedDT
			this.fieldControlCreatedDT.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedDT; 
			fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;
			fieldControlCreatedDT.DocumentStructName = DocumentStructName;
			//CreatedBY
			this.fieldControlCreatedBY.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedBY; 
			fieldControlCreatedBY.DocumentTypeMode = DocumentTypeMode;
			fieldControlCreatedBY.DocumentStructName = DocumentStructName;
			//TheComment
			this.fieldControlTheComment.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_TheComment; 
			fieldControlTheComment.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheComment.DocumentStructName = DocumentStructName;
			//AditionalNote
			this.fieldControlAditionalNote.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_AditionalNote; 
			fieldControlAditionalNote.DocumentTypeMode = DocumentTypeMode;
			fieldControlAditionalNote.DocumentStructName = DocumentStructName;
			// The base runs last, after all five editors hold the row's values.
			base.ControlCollectionSetValues (Row);
		}
			
		/// <summary>
		/// Maps a field name to its editor with an exact, case-sensitive match on the five names.
		/// Any other name, including a different casing, returns null. Example: "TheComment" gives
		/// fieldControlTheComment, while "thecomment" gives null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl fc = null;
			switch( fieldName)
			{
					case "Sequence":
						fc = this.fieldControlSequence;
					break;
					case "CreatedDT":
						fc = this.fieldControlCreatedDT;
					break;
					case "CreatedBY":
						fc = this.fieldControlCreatedBY;
					break;
					case "TheComment":
						fc = this.fieldControlTheComment;
					break;
					case "AditionalNote":
						fc = this.fieldControlAditionalNote;
					break;
			}
			return fc;
		}
			
		/// <summary>
		/// Hands each editor its row field together with the row itself. The same as-cast applies,
		/// so a row of any other type throws a NullReferenceException before the base runs.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			//Sequence
			this.fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_Sequence,Row); 
			//CreatedDT
			this.fieldControlCreatedDT.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedDT,Row); 
			//CreatedBY
			this.fieldControlCreatedBY.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedBY,Row); 
			//TheComment
			this.fieldControlTheComment.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_TheComment,Row); 
			//AditionalNote
			this.fieldControlAditionalNote.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_AditionalNote,Row); 
			base.ControlCollectionChangeValues (Row);
		}
		
		/// <summary>
		/// Sets up the five editors in a fixed order, each with the same steps: read its tooltips
		/// from resources, call ControlInit with the row field's AllowDBNull and Caption, hook the
		/// data-change and error events, register it in FieldControls and subscribe it to the
		/// document control when one exists.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// The same resource type is read here and in doLocalize. A missing key yields a null
			// tooltip or message, since ResourceManager.GetString returns null for an unknown
			// name.
			System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COMMENTSRowControl_ADMIN));
			
			string label;
			string toolTip;
			string message;
			label = ""; toolTip = ""; message = "";  
							
			//
			//fieldControlSequence
			//
			toolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			message = resources.GetString("fieldControlSequence.FieldEditToolTip");
			this.fieldControlSequence.ParentControl = this;
			this.fieldControlSequence.ControlInit(
				GUIManager,
				Row, 
				(Row as RALDEVIK_COMMENTS).FIELD_Sequence, 
				ReadOnly,
				Manager,
				(Row as RALDEVIK_COMMENTS).FIELD_Sequence.AllowDBNull,
				(Row as RALDEVIK_COMMENTS).FIELD_Sequence.Caption,
				toolTip1,toolTip,message);
													
			this.fieldControlSequence.OnDataChanged +=new FieldEventHandler(ctl_OnDataChanged); 
			this.fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Keys are the row fields' Name values, so the five names must differ;
			// doControlCollectionClear later walks and empties this collection.
			this.FieldControls.Add((Row as RALDEVIK_COMMENTS).FIELD_Sequence.Name,this.fieldControlSequence);
			// When set, documentControl_ must implement IObjectUISubscriber, or this explicit cast
			// throws an InvalidCastException.
			if (documentControl_ !=null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,fieldControlSequence , (Row as RALDEVIK_COMMENTS).FIELD_Sequence);
			// Set after ControlInit, so it overrides the ReadOnly value passed in; this editor
			// stays read-only even on an editable row.
			this.fieldControlSequence.IsFieldReadOnly = true; 
							
//
			//fieldControlCreatedDT
			//
			toolTip = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
			message = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");
			this.fieldControlCreatedDT.ParentControl = this;
			this.fieldControlCreatedDT.ControlInit(
				GUIManager,
				Row, 
				(Row as RALDEVIK_COMMENTS).FIELD_CreatedDT, 
				ReadOnly,
				Manager,
				(Row as RALDEVIK_COMMENTS).FIELD_CreatedDT.AllowDBNull,
				(Row as RALDEVIK_COMMENTS).FIELD_CreatedDT.Caption,
				toolTip1,toolTip,message);
													
			this.fieldControlCreatedDT.OnDataChanged +=new FieldEventHandler(ctl_OnDataChanged); 
			this.fieldControlCreatedDT.OnSetError += new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as RALDEVIK_COMMENTS).FIELD_CreatedDT.Name,this.fieldControlCreatedDT);
			if (documentControl_ !=null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,fieldControlCreatedDT , (Row as RALDEVIK_COMMENTS).FIELD_CreatedDT);
			// As with Sequence, read-only is forced after ControlInit, whatever ReadOnly is.
			this.fieldControlCreatedDT.IsFieldReadOnly = true; 
							
//
			//fieldControlCreatedBY
			//
			toolTip = resources.GetString("fieldControlCreatedBY.FieldCaptionToolTip");
			message = resources.GetString("fieldControlCreatedBY.FieldEditToolTip");
			this.fieldControlCreatedBY.ParentControl = this;
			this.fieldControlCreatedBY.ControlInit(
				GUIManager,
				Row, 
				(Row as RALDEVIK_COMMENTS).FIELD_CreatedBY, 
				ReadOnly,
				Manager,
				(Row as RALDEVIK_COMMENTS).FIELD_CreatedBY.AllowDBNull,
				(Row as RALDEVIK_COMMENTS).FIELD_CreatedBY.Caption,
				toolTip1,toolTip,message);
													
			this.fieldControlCreatedBY.OnDataChanged +=new FieldEventHandler(ctl_OnDataChanged); 
			this.fieldControlCreatedBY.OnSetError += new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as RALDEVIK_COMMENTS).FIELD_CreatedBY.Name,this.fieldControlCreatedBY);
			if (documentControl_ !=null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,fieldControlCreatedBY , (Row as RALDEVIK_COMMENTS).FIELD_CreatedBY);
			// Also forced read-only after ControlInit.
			this.fieldControlCreatedBY.IsFieldReadOnly = true; 
							
//
			//fieldControlTheComment
			//
			toolTip = resources.GetString("fieldControlTheComment.FieldCaptionToolTip");
			message = resources.GetString("fieldControlTheComment.FieldEditToolTip");
			this.fieldControlTheComment.ParentControl = this;
			this.fieldControlTheComment.ControlInit(
				GUIManager,
				Row, 
				(Row as RALDEVIK_COMMENTS).FIELD_TheComment, 
				ReadOnly,
				Manager,
				(Row as RALDEVIK_COMMENTS).FIELD_TheComment.AllowDBNull,
				(Row as RALDEVIK_COMMENTS).FIELD_TheComment.Caption,
				toolTip1,toolTip,message);
													
			this.fieldControlTheComment.OnDataChanged +=new FieldEventHandler(ctl_OnDataChanged); 
			this.fieldControlTheComment.OnSetError += new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as RALDEVIK_COMMENTS).FIELD_TheComment.Name,this.fieldControlTheComment);
			// Unlike the other four editors, this one is not forced read-only afterwards, so
			// whether it can be edited is left to the ReadOnly value passed to ControlInit.
			if (documentControl_ !=null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,fieldControlTheComment , (Row as RALDEVIK_COMMENTS).FIELD_TheComment);
							
//
			//fieldControlAditionalNote
			//
			toolTip = resources.GetString("fieldControlAditionalNote.FieldCaptionToolTip");
			message = resources.GetString("fieldControlAditionalNote.FieldEditToolTip");
			this.fieldControlAditionalNote.ParentControl = this;
			this.fieldControlAditionalNote.ControlInit(
				GUIManager,
				Row, 
				(Row as RALDEVIK_COMMENTS).FIELD_AditionalNote, 
				ReadOnly,
				Manager,
				(Row as RALDEVIK_COMMENTS).FIELD_AditionalNote.AllowDBNull,
				(Row as RALDEVIK_COMMENTS).FIELD_AditionalNote.Caption,
				toolTip1,toolTip,message);
													
			this.fieldControlAditionalNote.OnDataChanged +=new FieldEventHandler(ctl_OnDataChanged); 
			this.fieldControlAditionalNote.OnSetError += new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as RALDEVIK_COMMENTS).FIELD_AditionalNote.Name,this.fieldControlAditionalNote);
			if (documentControl_ !=null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,fieldControlAditionalNote , (Row as RALDEVIK_COMMENTS).FIELD_AditionalNote);
			// Forced read-only after ControlInit, like the first three editors.
			this.fieldControlAditionalNote.IsFieldReadOnly = true; 
							
			// The base hook runs only after all five editors are registered.
			base.ControlCollectionInit();
		}
		
		/// <summary>
		/// Returns false instead of throwing when any step fails. An exception partway through the
		/// loop leaves the remaining entries in FieldControls, since Clear is then never reached.
		/// An entry that is not a FieldControlBase fails the cast and ends in that same false path.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;
			try
			{
				foreach(DictionaryEntry de in FieldControls)
				{
					FieldControlBase fc = (FieldControlBase)de.Value;
					fc.OnDataChanged -=new FieldEventHandler(ctl_OnDataChanged); 
					this.RALDEVIKRowPanelMain.Controls.Remove(fc);
					fc.Dispose();
				}
				FieldControls.Clear();
			}
			catch{ result = false;}
			return result;
		}
		
		/// <summary>
		/// Uses short-circuit &amp;&amp;, so the editors after the first failing one are not
		/// validated. Example: if CreatedDT fails, res becomes false and CreatedBY, TheComment and
		/// AditionalNote are skipped. AfterControlCollectionValidate runs whatever the result.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool res = true;
			res = res && fieldControlSequence.ValidateFieldValue();
			res = res && fieldControlCreatedDT.ValidateFieldValue();
			res = res && fieldControlCreatedBY.ValidateFieldValue();
			res = res && fieldControlTheComment.ValidateFieldValue();
			res = res && fieldControlAditionalNote.ValidateFieldValue();
			AfterControlCollectionValidate();
			return res;
		}

		/// <summary>
		/// Wired to the panel's Enter event in the designer code; it reports this control as the
		/// active IRowControl item.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
				if (DesignMode) return;
				Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl,this));
		}

		/// <summary>
		/// Gives the base class the designer panel that hosts all five editors.
		/// </summary>
		protected override Panel PanelMain
		{
			get{return this.RALDEVIKRowPanelMain;}
		}

		/// <summary>
		/// The base localization runs first, and the rest runs only when the interface is being
		/// localized. A new ComponentResourceManager for this type supplies the row's
		/// SummaryTemplate, when a row is set, and the resource set each editor localizes from.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize (localizeParameters);
			if (localizeParameters.LocalizeInterface)
			{
				global::System.ComponentModel.ComponentResourceManager tmp_res = new global::System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COMMENTSRowControl_ADMIN));
				if(Row!=null) Row.SummaryTemplate = tmp_res.GetString("SummaryTemplate");

				if(fieldControlSequence != null)
				{
					this.fieldControlSequence.InterfaceResourceSet = tmp_res;
					this.fieldControlSequence.Localize(localizeParameters);

				}

				if(fieldControlCreatedDT != null)
				{
					this.fieldControlCreatedDT.InterfaceResourceSet = tmp_res;
					this.fieldControlCreatedDT.Localize(localizeParameters);

				}

				if(fieldControlCreatedBY != null)
				{
					this.fieldControlCreatedBY.InterfaceResourceSet = tmp_res;
					this.fieldControlCreatedBY.Localize(localizeParameters);

				}

				if(fieldControlTheComment != null)
				{
					this.fieldControlTheComment.InterfaceResourceSet = tmp_res;
					this.fieldControlTheComment.Localize(localizeParameters);

				}

				if(fieldControlAditionalNote != null)
				{
					this.fieldControlAditionalNote.InterfaceResourceSet = tmp_res;
					this.fieldControlAditionalNote.Localize(localizeParameters);

				}
			}
		}
		#endregion


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit dispose, while the base
			// runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}	
}

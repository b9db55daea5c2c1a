/*
 * Presents one FIELD_TYPE record in a Windows Forms row control, built from a single
 * auto-scrolling panel that holds typed field controls. The constructor creates the controls and,
 * when a manager is given, localizes them; Init must then supply a layout helper before the base
 * class takes over. The ControlCollection overrides share two pieces of state, the seventeen
 * public control fields and the base FieldControls map, and each one casts the current row to
 * FIELD_TYPE. ControlCollectionInit fills the map and attaches handlers, doControlCollectionClear
 * empties it and disposes the controls, and the SetValues, ChangeValues and Validate overrides
 * reach the controls only through their fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using BELLERIA.BLL.Common;
using BELLERIA.Common;
using BELLERIA.Resources;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.FIELDTYPE;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using FIELD_TYPE = BELLERIA.BLL.Objects.FIELDTYPE.FIELDTYPE;


namespace BELLERIA.GUI.Win.Objects.FIELDTYPE
{
	/// <summary>
	/// This is the row editor for one FIELD_TYPE record. It binds seventeen field controls to the
	/// record's fields, validates them in screen order, subscribes them to the hosting document and
	/// localizes their captions.
	/// </summary>
	public class FIELDTYPERowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator	
{	
	/// <summary>
	/// Docked to fill the row control and set to AutoScroll; every field control is a child of this
	/// panel, not of the row control itself.
	/// </summary>
	private System.Windows.Forms.Panel FIELDTYPERowPanelMain;

	/// <summary>
	/// Each field control below is created in InitializeComponent with GUIObjectManager and lives
	/// as long as the row control unless doControlCollectionClear disposes it; after that, the
	/// field still holds the disposed instance.
	/// </summary>
	public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCode;
	/// <summary>
	/// Name comes second everywhere: it is bound, initialized, registered, validated and localized
	/// right after Code.
	/// </summary>
	public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
	/// <summary>
	/// TypeStyle is one of five enum controls (TypeStyle, AllowSize, AllowLikeSearch, GridSortType,
	/// IsCommon); the rest are seven string, two memo, two document and one int control.
	/// </summary>
	public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlTypeStyle;
	/// <summary>
	/// The memo control for FIELD_the_Comment keeps the field's the_ prefix in its name, and
	/// GetFieldControl matches it only by the literal "the_Comment".
	/// </summary>
	public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlthe_Comment;
	public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowSize;
	/// <summary>
	/// Minimum and Maximum are string controls, so this class passes their text to the fields
	/// without any numeric parsing.
	/// </summary>
	public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlMinimum;
	/// <summary>
	/// In every method of this class, Maximum is bound, initialized and validated separately from
	/// Minimum.
	/// </summary>
	public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlMaximum;
	public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowLikeSearch;
	public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlGridSortType;
	/// <summary>
	/// One of the two document controls, the other being fieldControlFDAppRef; both use the same
	/// ControlInit call shape as the simpler controls.
	/// </summary>
	public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlBasedOnField;
	public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlRegExp;
	/// <summary>
	/// TheMask is a string control bound to FIELD_TheMask, and this class does not interpret its
	/// contents.
	/// </summary>
	public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlTheMask;
	public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlSampleValue;
	/// <summary>
	/// The only int control; it binds FIELD_FieldSize and sits in the right column.
	/// </summary>
	public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlFieldSize;
	/// <summary>
	/// The second memo control, bound to FIELD_RegExpNotes; it is created, laid out and initialized
	/// like the single-line string controls.
	/// </summary>
	public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlRegExpNotes;
	/// <summary>
	/// The second document control, bound to FIELD_FDAppRef and placed in the right column.
	/// </summary>
	public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlFDAppRef;
	/// <summary>
	/// Bound to FIELD_IsCommon and the fifth enum control; like every field control here, it starts
	/// with Value null until a row is bound.
	/// </summary>
	public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsCommon;
	/// <summary>
	/// The parameterless constructor passes a null manager, so the control is built without
	/// localization. It serves designer-style creation.
	/// </summary>
	public FIELDTYPERowControl() : this(null)
{
}

	/// <summary>
	/// This prefix holds an extra properties prefix. It starts empty and changes only through
	/// setPropertiesPrefix.
	/// </summary>
	protected string prop_extra_prefix = string.Empty;

	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// InitializeComponent must run before Localize, because doLocalize reaches the field controls
	/// it creates.
	/// </summary>
	public FIELDTYPERowControl(IGUIObjectManager manager) : base(manager)
	{
		// The base constructor has already run with manager before this body, so
		// InitializeComponent can pass GUIObjectManager to each field control it creates.
		InitializeComponent();
		// Localization is skipped in the designer and when no manager is given. This covers the
		// parameterless constructor, which passes null.
		if (!DesignMode && manager != null)
		{
            // The culture is read once here, from Application.CurrentCulture; a later culture
            // change leaves captions as they were until Localize is called again.
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }
	}

	/// <summary>
	/// Creates the layout helper and initializes the control.
	/// </summary>
	/// <param name="guiManager"></param>
	/// <param name="rowToEdit">Row to edit.</param>
	/// <param name="parentRowCollection">Parent rows collection.</param>
	/// <param name="documentControl">Document control which hosts this control.</param>
	/// <param name="readOnly">Read only indicator.</param>
	public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, 
			IRow rowToEdit, 
			IRowCollection parentRowCollection,
			IDocumentControl documentControl,
			bool readOnly 
			)
	{
		// With no row to edit, the language and layout path come from the parent collection's
		// document. In that case parentRowCollection must not be null, or this line throws a
		// NullReferenceException before any layout is built.
		if (rowToEdit == null)
		{
			// Both branches pass the same layout type, the object name "FIELDTYPE" and an empty
			// third argument; only the source of the language and the layouts path differs.
			layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FIELDTYPE", 
				string.Empty, 
				parentRowCollection.Document.Language, 
				parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
		}
		else
		{
			// Here the row supplies Language and Manager itself, so rowToEdit.Manager and its
			// SessionInfo must be non-null.
			layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FIELDTYPE", 
				string.Empty, 
				rowToEdit.Language, 
				rowToEdit.Manager.SessionInfo.PathLayouts);
		}

		// layoutHelper_ must be assigned before base.Init runs, because propertiesFileName and
		// propertiesFullFileName read it. If they are reached while it is still null, they throw.
		base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
	}

	/// <summary>
	/// The prefix is stored as given, with no check for null or empty.
	/// </summary>
	public void setPropertiesPrefix(string prefix)
	{		
	   	
		// A later call replaces the earlier prefix outright, and passing null stores null.
		prop_extra_prefix = prefix;
	}
	
	/// <summary>
	/// Reads from layoutHelper_, so it is usable only after Init has assigned the helper.
	/// </summary>
	protected override string propertiesFileName
	{
		get 
		{ 
	     	
			// The name is not cached; each read asks layoutHelper_ again, so a helper built by a
			// later Init call takes effect at once.
			return layoutHelper_.GetSettingsFileName(); 
		}
	}
	
	/// <summary>
	/// Like propertiesFileName, this needs Init to have run first.
	/// </summary>
	protected override string propertiesFullFileName
	{
		get 
		{ 
	     	
			// Returns the helper's FileName as it stands at the time of the read, without checking
			// that the file exists.
			return layoutHelper_.FileName; 
		}
	}

	/// <summary>
	/// Assigns each control's FieldValue directly from the row, then copies this row control's
	/// DocumentTypeMode and DocumentStructName into it. By contrast, ControlCollectionChangeValues
	/// calls ChangeField and passes the row along.
	/// </summary>
	protected override void ControlCollectionSetValues(IRow Row)
	{
		// Row is cast with "as", so a row that is not a FIELD_TYPE becomes null and the member
		// access throws a NullReferenceException. Callers must pass FIELD_TYPE rows only. This
		// holds for every cast in this method, ControlCollectionChangeValues and
		// ControlCollectionInit.
		this.fieldControlCode.FieldValue = (Row as FIELD_TYPE).FIELD_Code as BELLERIA.BLL.Document.IField;
	    	
		// Each control receives the same document mode and structure name as this row control.
		// Every field below repeats the pattern.
		this.fieldControlCode.DocumentTypeMode = DocumentTypeMode;
		this.fieldControlCode.DocumentStructName = DocumentStructName;	    	
		this.fieldControlName.FieldValue = (Row as FIELD_TYPE).FIELD_Name as BELLERIA.BLL.Document.IField;
	    	
		this.fieldControlName.DocumentTypeMode = DocumentTypeMode;
		this.fieldControlName.DocumentStructName = DocumentStructName;	    	
		// The enum control gets its field the same way; nothing in this method differs by control
		// type.
		this.fieldControlTypeStyle.FieldValue = (Row as FIELD_TYPE).FIELD_TypeStyle as BELLERIA.BLL.Document.IField;
	    	
		this.fieldControlTypeStyle.DocumentTypeMode = DocumentTypeMode;
		this.fieldControlTypeStyle.DocumentStructName = DocumentStructName;	    	
		this.fieldControlthe_Comment.FieldValue = (Row as FIELD_TYPE).FIELD_the_Comment as BELLERIA.BLL.Document.IField;
	    	
		this.fieldControlthe_Comment.DocumentTypeMode = DocumentTypeMode;
		this.fieldControlthe_Comment.DocumentStructName = DocumentStructName;	    	
		this.fieldControlAllowSize.FieldValue = (Row as FIELD_TYPE).FIELD_AllowSize as BELLERIA.BLL.Document.IField;
	    	
		this.fieldControlAllowSize.DocumentTypeMode = DocumentTypeMode;
		this.fieldControlAllowSize.DocumentStructName = DocumentStructName;	    	
		// Minimum and Maximum are bound separately; nothing here compares one with the other.
		this.fieldControlMinimum.FieldValue = (Row as FIELD_TYPE).FIELD_Minimum as BELLERIA.BLL.Document.IField;
	    	
		this.fieldControlMinimum.DocumentTypeMode = DocumentTypeMode;
		this.fieldControlMinimum.DocumentStructName = DocumentStructName;	    	
		this.fieldControlMaximum.FieldValue = (Row as FIELD_TYPE).FIELD_Maximum as BELLERIA.BLL.Document.IField;
	    	
		this.fieldControlMaximum.DocumentTypeMode = DocumentTypeMode;
		this.fieldControlMaximum.DocumentStructName = DocumentStructName;	    	
		this.fieldControlAllowLikeSearch.FieldValue = (Row as FIELD_TYPE).FIELD_AllowLikeSearch as BELLERIA.BLL.Document.IField;
	    	
		this.fieldControlAllowLikeSearch.DocumentTypeMode = DocumentTypeMode;
		this.fieldControlAllowLikeSearch.DocumentStructName = DocumentStructName;	    	
		this.fieldControlGridSortType.FieldValue = (Row as FIELD_TYPE).FIELD_GridSortType as BELLERIA.BLL.Document.IField;
	    	
		this.fieldControlGridSortType.DocumentTypeMode = DocumentTypeMode;
		this.fieldControlGridSortType.DocumentStructName = DocumentStructName;	    	
		// FIELD_BasedOnField goes to a document control but passes through the same IField cast as
		// the string fields.
		this.fieldControlBasedOnField.FieldValue = (Row as FIELD_TYPE).FIELD_BasedOnField as BELLERIA.BLL.Document.IField;
	    	
		this.fieldControlBasedOnField.DocumentTypeMode = DocumentTypeMode;
		this.fieldControlBasedOnField.DocumentStructName = DocumentStructName;	    	
		this.fieldControlRegExp.FieldValue = (Row as FIELD_TYPE).FIELD_RegExp as BELLERIA.BLL.Document.IField;
	    	
		this.fieldControlRegExp.DocumentTypeMode = DocumentTypeMode;
		this.fieldControlRegExp.DocumentStructName = DocumentStructName;	    	
		this.fieldControlTheMask.FieldValue = (Row as FIELD_TYPE).FIELD_TheMask as BELLERIA.BLL.Document.IField;
	    	
		this.fieldControlTheMask.DocumentTypeMode = DocumentTypeMode;
		this.fieldControlTheMask.DocumentStructName = DocumentStructName;	    	
		this.fieldControlSampleValue.FieldValue = (Row as FIELD_TYPE).FIELD_SampleValue as BELLERIA.BLL.Document.IField;
	    	
		this.fieldControlSampleValue.DocumentTypeMode = DocumentTypeMode;
		this.fieldControlSampleValue.DocumentStructName = DocumentStructName;	    	
		// FIELD_FieldSize is bound to the int control; the as-cast to IField yields null if the
		// field object does not implement IField, and that null is assigned unchecked.
		this.fieldControlFieldSize.FieldValue = (Row as FIELD_TYPE).FIELD_FieldSize as BELLERIA.BLL.Document.IField;
	    	
		this.fieldControlFieldSize.DocumentTypeMode = DocumentTypeMode;
		this.fieldControlFieldSize.DocumentStructName = DocumentStructName;	    	
		this.fieldControlRegExpNotes.FieldValue = (Row as FIELD_TYPE).FIELD_RegExpNotes as BELLERIA.BLL.Document.IField;
	    	
		this.fieldControlRegExpNotes.DocumentTypeMode = DocumentTypeMode;
		this.fieldControlRegExpNotes.DocumentStructName = DocumentStructName;	    	
		this.fieldControlFDAppRef.FieldValue = (Row as FIELD_TYPE).FIELD_FDAppRef as BELLERIA.BLL.Document.IField;
	    	
		this.fieldControlFDAppRef.DocumentTypeMode = DocumentTypeMode;
		this.fieldControlFDAppRef.DocumentStructName = DocumentStructName;	    	
		this.fieldControlIsCommon.FieldValue = (Row as FIELD_TYPE).FIELD_IsCommon as BELLERIA.BLL.Document.IField;
	    	
		this.fieldControlIsCommon.DocumentTypeMode = DocumentTypeMode;
		this.fieldControlIsCommon.DocumentStructName = DocumentStructName;
	
		// The base call comes last, so base logic sees all seventeen controls already bound to the
		// row's fields and to the current document mode and structure name.
		base.ControlCollectionSetValues(Row);
	}
	
	/// <summary>
	/// This looks up the control for a field name by exact, case-sensitive match. An unknown name,
	/// including null, returns null rather than throwing, so callers must check the result.
	/// </summary>
	public override IFieldControl GetFieldControl(string fieldName)
	{
        // ret starts as null and at most one case sets it, because every case ends with break.
        IFieldControl ret = null;
        // A string switch compares ordinally, so "code" or "Code " with a trailing space matches
        // no case.
        switch (fieldName)
		{
			// The case labels are field names without the fieldControl prefix, so "Code" returns
			// fieldControlCode, while the control's own name, "fieldControlCode", returns null.
			case "Code":
			{
	     		ret = this.fieldControlCode;
				break;
			}
			case "Name":
			{
	     		ret = this.fieldControlName;
				break;
			}
			case "TypeStyle":
			{
	     		ret = this.fieldControlTypeStyle;
				break;
			}
			// This matches the lowercase the_ prefix exactly; "The_Comment" or "Comment" returns
			// null.
			case "the_Comment":
			{
	     		ret = this.fieldControlthe_Comment;
				break;
			}
			case "AllowSize":
			{
	     		ret = this.fieldControlAllowSize;
				break;
			}
			case "Minimum":
			{
	     		ret = this.fieldControlMinimum;
				break;
			}
			case "Maximum":
			{
	     		ret = this.fieldControlMaximum;
				break;
			}
			case "AllowLikeSearch":
			{
	     		ret = this.fieldControlAllowLikeSearch;
				break;
			}
			case "GridSortType":
			{
	     		ret = this.fieldControlGridSortType;
				break;
			}
			case "BasedOnField":
			{
	     		ret = this.fieldControlBasedOnField;
				break;
			}
			case "RegExp":
			{
	     		ret = this.fieldControlRegExp;
				break;
			}
			case "TheMask":
			{
	     		ret = this.fieldControlTheMask;
				break;
			}
			case "SampleValue":
			{
	     		ret = this.fieldControlSampleValue;
				break;
			}
			case "FieldSize":
			{
	     		ret = this.fieldControlFieldSize;
				break;
			}
			case "RegExpNotes":
			{
	     		ret = this.fieldControlRegExpNotes;
				break;
			}
			case "FDAppRef":
			{
	     		ret = this.fieldControlFDAppRef;
				break;
			}
			case "IsCommon":
			{
	     		ret = this.fieldControlIsCommon;
				break;
			}
	     }
	     // The FieldControls map is not consulted here, so a control registered there under a key
	     // that differs from these case labels is not found by this method.
	     return ret;
	}
	
	/// <summary>
	/// This rebinds each control to the matching field of the given row. The row must be a
	/// FIELD_TYPE, because the cast is not checked.
	/// </summary>
	protected override void ControlCollectionChangeValues(IRow Row)
	{
		// Unlike ControlCollectionSetValues, this method does not touch DocumentTypeMode or
		// DocumentStructName, so those keep whatever the last SetValues call assigned.
		this.fieldControlCode.ChangeField((Row as FIELD_TYPE).FIELD_Code, Row);
		// Each ChangeField call gets the typed field first and the row second, and the same Row
		// object goes to all seventeen calls.
		this.fieldControlName.ChangeField((Row as FIELD_TYPE).FIELD_Name, Row);
		this.fieldControlTypeStyle.ChangeField((Row as FIELD_TYPE).FIELD_TypeStyle, Row);
		this.fieldControlthe_Comment.ChangeField((Row as FIELD_TYPE).FIELD_the_Comment, Row);
		this.fieldControlAllowSize.ChangeField((Row as FIELD_TYPE).FIELD_AllowSize, Row);
		this.fieldControlMinimum.ChangeField((Row as FIELD_TYPE).FIELD_Minimum, Row);
		this.fieldControlMaximum.ChangeField((Row as FIELD_TYPE).FIELD_Maximum, Row);
		this.fieldControlAllowLikeSearch.ChangeField((Row as FIELD_TYPE).FIELD_AllowLikeSearch, Row);
		this.fieldControlGridSortType.ChangeField((Row as FIELD_TYPE).FIELD_GridSortType, Row);
		this.fieldControlBasedOnField.ChangeField((Row as FIELD_TYPE).FIELD_BasedOnField, Row);
		this.fieldControlRegExp.ChangeField((Row as FIELD_TYPE).FIELD_RegExp, Row);
		this.fieldControlTheMask.ChangeField((Row as FIELD_TYPE).FIELD_TheMask, Row);
		this.fieldControlSampleValue.ChangeField((Row as FIELD_TYPE).FIELD_SampleValue, Row);
		this.fieldControlFieldSize.ChangeField((Row as FIELD_TYPE).FIELD_FieldSize, Row);
		this.fieldControlRegExpNotes.ChangeField((Row as FIELD_TYPE).FIELD_RegExpNotes, Row);
		this.fieldControlFDAppRef.ChangeField((Row as FIELD_TYPE).FIELD_FDAppRef, Row);
		this.fieldControlIsCommon.ChangeField((Row as FIELD_TYPE).FIELD_IsCommon, Row);
	
		// The base implementation runs after every control has been rebound.
		base.ControlCollectionChangeValues(Row);
	}

	/// <summary>
	/// Needs this.Row to be a non-null FIELD_TYPE and toolTip1 to be usable, since every block
	/// dereferences the cast row and passes toolTip1 to ControlInit. Each of the seventeen blocks
	/// runs the same steps in the same order: tooltip lookup, XmlValue reset, ParentControl,
	/// ControlInit, two handlers, FieldControls registration and document subscription.
	/// </summary>
	protected override void ControlCollectionInit()
	{		
		// Tooltip texts are looked up by the key pattern "<control name>.FieldCaptionToolTip" and
		// "<control name>.FieldEditToolTip". Renaming a control field without renaming its
		// resource keys makes GetString return null for that field's tooltips.
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDTYPERowControl));
		// description and mask are shared by every block and overwritten just before each
		// ControlInit, so a missing resource key affects only that one field's tooltips.
		String description = string.Empty;
		String mask = string.Empty;
		String columnName = string.Empty;
		
		// This text goes to ControlInit as a separate description argument; the caption itself
		// comes from the business field's Caption.
		description = resources.GetString("fieldControlCode.FieldCaptionToolTip");
		// mask receives the FieldEditToolTip text and is passed as the last ControlInit argument.
		mask = resources.GetString("fieldControlCode.FieldEditToolTip");
		// XmlValue is cleared before ControlInit, so the control starts from the bound field
		// rather than any earlier stored XML.
		this.fieldControlCode.XmlValue = "";
		// ParentControl is assigned before ControlInit is called, so it is already set when the
		// control initializes.
		this.fieldControlCode.ParentControl = this;
		
		// ControlInit receives the field's AllowDBNull and Caption rather than the AllowNull =
		// true and stored caption set in InitializeComponent; ReadOnly, Manager and GUIManager
		// come from this row control.
		this.fieldControlCode.ControlInit(this.GUIManager, 
		                                  this.Row, (this.Row as FIELD_TYPE).FIELD_Code as BELLERIA.BLL.Document.IField, 
		                                  this.ReadOnly, 
		                                  this.Manager,
		                                  (this.Row as FIELD_TYPE).FIELD_Code.AllowDBNull,
		                                  (this.Row as FIELD_TYPE).FIELD_Code.Caption, 
		toolTip1,
		description,
		mask);
				
		// Handlers are added each time this method runs. Running it again without
		// doControlCollectionClear first would attach the same handlers twice and add the controls
		// to FieldControls again.
		this.fieldControlCode.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
		// All seventeen controls share these two handler methods, so one data-change handler and
		// one error handler serve the whole row.
		this.fieldControlCode.OnSetError += new EventHandler(this.fieldControl_OnSetError);
		
		// Controls are registered under the business field's Name, which is the key the rest of
		// the row control uses to find them. GetFieldControl below uses its own literal names
		// instead.
		this.FieldControls.Add((this.Row as FIELD_TYPE).FIELD_Code.Name, this.fieldControlCode);
		
		// Subscription happens only when the control is hosted in a document control. The cast
		// requires documentControl_ to implement IObjectUISubscriber; otherwise it throws
		// InvalidCastException. The same pattern repeats for every field below.
		if(this.documentControl_ != null)
			((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, (IFieldControl)this.fieldControlCode, (this.Row as FIELD_TYPE).FIELD_Code as BELLERIA.BLL.Document.IField);
		// The Name block repeats the Code block with its own resource keys and FIELD_Name. A new
		// field on this row needs a full block like these, plus entries in SetValues,
		// ChangeValues, GetFieldControl, Validate, doLocalize and InitializeComponent.
		description = resources.GetString("fieldControlName.FieldCaptionToolTip");
		mask = resources.GetString("fieldControlName.FieldEditToolTip");
		this.fieldControlName.XmlValue = "";
		this.fieldControlName.ParentControl = this;
		
		this.fieldControlName.ControlInit(this.GUIManager, 
		                                  this.Row, (this.Row as FIELD_TYPE).FIELD_Name as BELLERIA.BLL.Document.IField, 
		                                  this.ReadOnly, 
		                                  this.Manager,
		                                  (this.Row as FIELD_TYPE).FIELD_Name.AllowDBNull,
		                                  (this.Row as FIELD_TYPE).FIELD_Name.Caption, 
		toolTip1,
		description,
		mask);
				
		// These handlers are attached on each run of this method; doControlCollectionClear is the
		// only place in this class that removes OnDataChanged again.
		this.fieldControlName.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
		this.fieldControlName.OnSetError += new EventHandler(this.fieldControl_OnSetError);
		
		// FIELD_Name.Name is the map key; if two fields reported the same Name, the second Add
		// would target an existing key, and the outcome would depend on the FieldControls
		// dictionary type.
		this.FieldControls.Add((this.Row as FIELD_TYPE).FIELD_Name.Name, this.fieldControlName);
		
		if(this.documentControl_ != null)
			((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, (IFieldControl)this.fieldControlName, (this.Row as FIELD_TYPE).FIELD_Name as BELLERIA.BLL.Document.IField);
		// TypeStyle is the first enum control initialized, and it uses the same ControlInit
		// argument list as the string controls.
		description = resources.GetString("fieldControlTypeStyle.FieldCaptionToolTip");
		mask = resources.GetString("fieldControlTypeStyle.FieldEditToolTip");
		this.fieldControlTypeStyle.XmlValue = "";
		this.fieldControlTypeStyle.ParentControl = this;
		
		this.fieldControlTypeStyle.ControlInit(this.GUIManager, 
		                                  this.Row, (this.Row as FIELD_TYPE).FIELD_TypeStyle as BELLERIA.BLL.Document.IField, 
		                                  this.ReadOnly, 
		                                  this.Manager,
		                                  (this.Row as FIELD_TYPE).FIELD_TypeStyle.AllowDBNull,
		                                  (this.Row as FIELD_TYPE).FIELD_TypeStyle.Caption, 
		toolTip1,
		description,
		mask);
				
		this.fieldControlTypeStyle.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
		this.fieldControlTypeStyle.OnSetError += new EventHandler(this.fieldControl_OnSetError);
		
		// The key is FIELD_TypeStyle.Name, which may differ from the "TypeStyle" literal that
		// GetFieldControl uses; this map and that switch are kept separately.
		this.FieldControls.Add((this.Row as FIELD_TYPE).FIELD_TypeStyle.Name, this.fieldControlTypeStyle);
		
		if(this.documentControl_ != null)
			((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, (IFieldControl)this.fieldControlTypeStyle, (this.Row as FIELD_TYPE).FIELD_TypeStyle as BELLERIA.BLL.Document.IField);
		// The memo control's resource keys are built from its full control name,
		// fieldControlthe_Comment, including the the_ prefix.
		description = resources.GetString("fieldControlthe_Comment.FieldCaptionToolTip");
		mask = resources.GetString("fieldControlthe_Comment.FieldEditToolTip");
		this.fieldControlthe_Comment.XmlValue = "";
		this.fieldControlthe_Comment.ParentControl = this;
		
		this.fieldControlthe_Comment.ControlInit(this.GUIManager, 
		                                  this.Row, (this.Row as FIELD_TYPE).FIELD_the_Comment as BELLERIA.BLL.Document.IField, 
		                                  this.ReadOnly, 
		                                  this.Manager,
		                                  (this.Row as FIELD_TYPE).FIELD_the_Comment.AllowDBNull,
		                                  (this.Row as FIELD_TYPE).FIELD_the_Comment.Caption, 
		toolTip1,
		description,
		mask);
				
		this.fieldControlthe_Comment.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
		this.fieldControlthe_Comment.OnSetError += new EventHandler(this.fieldControl_OnSetError);
		
		this.FieldControls.Add((this.Row as FIELD_TYPE).FIELD_the_Comment.Name, this.fieldControlthe_Comment);
		
		if(this.documentControl_ != null)
			((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, (IFieldControl)this.fieldControlthe_Comment, (this.Row as FIELD_TYPE).FIELD_the_Comment as BELLERIA.BLL.Document.IField);
		description = resources.GetString("fieldControlAllowSize.FieldCaptionToolTip");
		mask = resources.GetString("fieldControlAllowSize.FieldEditToolTip");
		this.fieldControlAllowSize.XmlValue = "";
		this.fieldControlAllowSize.ParentControl = this;
		
		this.fieldControlAllowSize.ControlInit(this.GUIManager, 
		                                  this.Row, (this.Row as FIELD_TYPE).FIELD_AllowSize as BELLERIA.BLL.Document.IField, 
		                                  this.ReadOnly, 
		                                  this.Manager,
		                                  (this.Row as FIELD_TYPE).FIELD_AllowSize.AllowDBNull,
		                                  (this.Row as FIELD_TYPE).FIELD_AllowSize.Caption, 
		toolTip1,
		description,
		mask);
				
		this.fieldControlAllowSize.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
		this.fieldControlAllowSize.OnSetError += new EventHandler(this.fieldControl_OnSetError);
		
		this.FieldControls.Add((this.Row as FIELD_TYPE).FIELD_AllowSize.Name, this.fieldControlAllowSize);
		
		if(this.documentControl_ != null)
			((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, (IFieldControl)this.fieldControlAllowSize, (this.Row as FIELD_TYPE).FIELD_AllowSize as BELLERIA.BLL.Document.IField);
		// Minimum passes its own field's AllowDBNull, as Maximum does next, so either one can be
		// required or optional on its own.
		description = resources.GetString("fieldControlMinimum.FieldCaptionToolTip");
		mask = resources.GetString("fieldControlMinimum.FieldEditToolTip");
		this.fieldControlMinimum.XmlValue = "";
		this.fieldControlMinimum.ParentControl = this;
		
		this.fieldControlMinimum.ControlInit(this.GUIManager, 
		                                  this.Row, (this.Row as FIELD_TYPE).FIELD_Minimum as BELLERIA.BLL.Document.IField, 
		                                  this.ReadOnly, 
		                                  this.Manager,
		                                  (this.Row as FIELD_TYPE).FIELD_Minimum.AllowDBNull,
		                                  (this.Row as FIELD_TYPE).FIELD_Minimum.Caption, 
		toolTip1,
		description,
		mask);
				
		this.fieldControlMinimum.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
		this.fieldControlMinimum.OnSetError += new EventHandler(this.fieldControl_OnSetError);
		
		this.FieldControls.Add((this.Row as FIELD_TYPE).FIELD_Minimum.Name, this.fieldControlMinimum);
		
		if(this.documentControl_ != null)
			((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, (IFieldControl)this.fieldControlMinimum, (this.Row as FIELD_TYPE).FIELD_Minimum as BELLERIA.BLL.Document.IField);
		description = resources.GetString("fieldControlMaximum.FieldCaptionToolTip");
		mask = resources.GetString("fieldControlMaximum.FieldEditToolTip");
		this.fieldControlMaximum.XmlValue = "";
		this.fieldControlMaximum.ParentControl = this;
		
		this.fieldControlMaximum.ControlInit(this.GUIManager, 
		                                  this.Row, (this.Row as FIELD_TYPE).FIELD_Maximum as BELLERIA.BLL.Document.IField, 
		                                  this.ReadOnly, 
		                                  this.Manager,
		                                  (this.Row as FIELD_TYPE).FIELD_Maximum.AllowDBNull,
		                                  (this.Row as FIELD_TYPE).FIELD_Maximum.Caption, 
		toolTip1,
		description,
		mask);
				
		this.fieldControlMaximum.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
		this.fieldControlMaximum.OnSetError += new EventHandler(this.fieldControl_OnSetError);
		
		this.FieldControls.Add((this.Row as FIELD_TYPE).FIELD_Maximum.Name, this.fieldControlMaximum);
		
		if(this.documentControl_ != null)
			((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, (IFieldControl)this.fieldControlMaximum, (this.Row as FIELD_TYPE).FIELD_Maximum as BELLERIA.BLL.Document.IField);
		description = resources.GetString("fieldControlAllowLikeSearch.FieldCaptionToolTip");
		mask = resources.GetString("fieldControlAllowLikeSearch.FieldEditToolTip");
		this.fieldControlAllowLikeSearch.XmlValue = "";
		this.fieldControlAllowLikeSearch.ParentControl = this;
		
		this.fieldControlAllowLikeSearch.ControlInit(this.GUIManager, 
		                                  this.Row, (this.Row as FIELD_TYPE).FIELD_AllowLikeSearch as BELLERIA.BLL.Document.IField, 
		                                  this.ReadOnly, 
		                                  this.Manager,
		                                  (this.Row as FIELD_TYPE).FIELD_AllowLikeSearch.AllowDBNull,
		                                  (this.Row as FIELD_TYPE).FIELD_AllowLikeSearch.Caption, 
		toolTip1,
		description,
		mask);
				
		this.fieldControlAllowLikeSearch.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
		this.fieldControlAllowLikeSearch.OnSetError += new EventHandler(this.fieldControl_OnSetError);
		
		// AllowLikeSearch is registered under its business field name like every other control;
		// lookups in FieldControls must use that name, not the control name.
		this.FieldControls.Add((this.Row as FIELD_TYPE).FIELD_AllowLikeSearch.Name, this.fieldControlAllowLikeSearch);
		
		if(this.documentControl_ != null)
			((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, (IFieldControl)this.fieldControlAllowLikeSearch, (this.Row as FIELD_TYPE).FIELD_AllowLikeSearch as BELLERIA.BLL.Document.IField);
		description = resources.GetString("fieldControlGridSortType.FieldCaptionToolTip");
		mask = resources.GetString("fieldControlGridSortType.FieldEditToolTip");
		this.fieldControlGridSortType.XmlValue = "";
		this.fieldControlGridSortType.ParentControl = this;
		
		this.fieldControlGridSortType.ControlInit(this.GUIManager, 
		                                  this.Row, (this.Row as FIELD_TYPE).FIELD_GridSortType as BELLERIA.BLL.Document.IField, 
		                                  this.ReadOnly, 
		                                  this.Manager,
		                                  (this.Row as FIELD_TYPE).FIELD_GridSortType.AllowDBNull,
		                                  (this.Row as FIELD_TYPE).FIELD_GridSortType.Caption, 
		toolTip1,
		description,
		mask);
				
		this.fieldControlGridSortType.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
		this.fieldControlGridSortType.OnSetError += new EventHandler(this.fieldControl_OnSetError);
		
		this.FieldControls.Add((this.Row as FIELD_TYPE).FIELD_GridSortType.Name, this.fieldControlGridSortType);
		
		if(this.documentControl_ != null)
			((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, (IFieldControl)this.fieldControlGridSortType, (this.Row as FIELD_TYPE).FIELD_GridSortType as BELLERIA.BLL.Document.IField);
		// BasedOnField is the first document control and goes through the identical block, so any
		// document-specific setup has to come from ControlInit or from the field itself.
		description = resources.GetString("fieldControlBasedOnField.FieldCaptionToolTip");
		mask = resources.GetString("fieldControlBasedOnField.FieldEditToolTip");
		this.fieldControlBasedOnField.XmlValue = "";
		this.fieldControlBasedOnField.ParentControl = this;
		
		this.fieldControlBasedOnField.ControlInit(this.GUIManager, 
		                                  this.Row, (this.Row as FIELD_TYPE).FIELD_BasedOnField as BELLERIA.BLL.Document.IField, 
		                                  this.ReadOnly, 
		                                  this.Manager,
		                                  (this.Row as FIELD_TYPE).FIELD_BasedOnField.AllowDBNull,
		                                  (this.Row as FIELD_TYPE).FIELD_BasedOnField.Caption, 
		toolTip1,
		description,
		mask);
				
		this.fieldControlBasedOnField.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
		this.fieldControlBasedOnField.OnSetError += new EventHandler(this.fieldControl_OnSetError);
		
		this.FieldControls.Add((this.Row as FIELD_TYPE).FIELD_BasedOnField.Name, this.fieldControlBasedOnField);
		
		if(this.documentControl_ != null)
			((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, (IFieldControl)this.fieldControlBasedOnField, (this.Row as FIELD_TYPE).FIELD_BasedOnField as BELLERIA.BLL.Document.IField);
		// RegExp starts the right-hand column of the layout, but initialization still follows the
		// same field sequence as every other method here.
		description = resources.GetString("fieldControlRegExp.FieldCaptionToolTip");
		mask = resources.GetString("fieldControlRegExp.FieldEditToolTip");
		this.fieldControlRegExp.XmlValue = "";
		this.fieldControlRegExp.ParentControl = this;
		
		this.fieldControlRegExp.ControlInit(this.GUIManager, 
		                                  this.Row, (this.Row as FIELD_TYPE).FIELD_RegExp as BELLERIA.BLL.Document.IField, 
		                                  this.ReadOnly, 
		                                  this.Manager,
		                                  (this.Row as FIELD_TYPE).FIELD_RegExp.AllowDBNull,
		                                  (this.Row as FIELD_TYPE).FIELD_RegExp.Caption, 
		toolTip1,
		description,
		mask);
				
		this.fieldControlRegExp.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
		this.fieldControlRegExp.OnSetError += new EventHandler(this.fieldControl_OnSetError);
		
		// RegExp is added to FieldControls before it is subscribed, so the subscriber receives a
		// control that is already registered with this row control.
		this.FieldControls.Add((this.Row as FIELD_TYPE).FIELD_RegExp.Name, this.fieldControlRegExp);
		
		if(this.documentControl_ != null)
			((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, (IFieldControl)this.fieldControlRegExp, (this.Row as FIELD_TYPE).FIELD_RegExp as BELLERIA.BLL.Document.IField);
		description = resources.GetString("fieldControlTheMask.FieldCaptionToolTip");
		mask = resources.GetString("fieldControlTheMask.FieldEditToolTip");
		this.fieldControlTheMask.XmlValue = "";
		this.fieldControlTheMask.ParentControl = this;
		
		this.fieldControlTheMask.ControlInit(this.GUIManager, 
		                                  this.Row, (this.Row as FIELD_TYPE).FIELD_TheMask as BELLERIA.BLL.Document.IField, 
		                                  this.ReadOnly, 
		                                  this.Manager,
		                                  (this.Row as FIELD_TYPE).FIELD_TheMask.AllowDBNull,
		                                  (this.Row as FIELD_TYPE).FIELD_TheMask.Caption, 
		toolTip1,
		description,
		mask);
				
		this.fieldControlTheMask.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
		this.fieldControlTheMask.OnSetError += new EventHandler(this.fieldControl_OnSetError);
		
		this.FieldControls.Add((this.Row as FIELD_TYPE).FIELD_TheMask.Name, this.fieldControlTheMask);
		
		if(this.documentControl_ != null)
			((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, (IFieldControl)this.fieldControlTheMask, (this.Row as FIELD_TYPE).FIELD_TheMask as BELLERIA.BLL.Document.IField);
		description = resources.GetString("fieldControlSampleValue.FieldCaptionToolTip");
		mask = resources.GetString("fieldControlSampleValue.FieldEditToolTip");
		this.fieldControlSampleValue.XmlValue = "";
		this.fieldControlSampleValue.ParentControl = this;
		
		this.fieldControlSampleValue.ControlInit(this.GUIManager, 
		                                  this.Row, (this.Row as FIELD_TYPE).FIELD_SampleValue as BELLERIA.BLL.Document.IField, 
		                                  this.ReadOnly, 
		                                  this.Manager,
		                                  (this.Row as FIELD_TYPE).FIELD_SampleValue.AllowDBNull,
		                                  (this.Row as FIELD_TYPE).FIELD_SampleValue.Caption, 
		toolTip1,
		description,
		mask);
				
		this.fieldControlSampleValue.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
		this.fieldControlSampleValue.OnSetError += new EventHandler(this.fieldControl_OnSetError);
		
		this.FieldControls.Add((this.Row as FIELD_TYPE).FIELD_SampleValue.Name, this.fieldControlSampleValue);
		
		if(this.documentControl_ != null)
			((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, (IFieldControl)this.fieldControlSampleValue, (this.Row as FIELD_TYPE).FIELD_SampleValue as BELLERIA.BLL.Document.IField);
		// FieldSize, the int control, is initialized with FIELD_FieldSize.AllowDBNull like the
		// others; this class applies no range to its value.
		description = resources.GetString("fieldControlFieldSize.FieldCaptionToolTip");
		mask = resources.GetString("fieldControlFieldSize.FieldEditToolTip");
		this.fieldControlFieldSize.XmlValue = "";
		this.fieldControlFieldSize.ParentControl = this;
		
		this.fieldControlFieldSize.ControlInit(this.GUIManager, 
		                                  this.Row, (this.Row as FIELD_TYPE).FIELD_FieldSize as BELLERIA.BLL.Document.IField, 
		                                  this.ReadOnly, 
		                                  this.Manager,
		                                  (this.Row as FIELD_TYPE).FIELD_FieldSize.AllowDBNull,
		                                  (this.Row as FIELD_TYPE).FIELD_FieldSize.Caption, 
		toolTip1,
		description,
		mask);
				
		this.fieldControlFieldSize.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
		this.fieldControlFieldSize.OnSetError += new EventHandler(this.fieldControl_OnSetError);
		
		this.FieldControls.Add((this.Row as FIELD_TYPE).FIELD_FieldSize.Name, this.fieldControlFieldSize);
		
		if(this.documentControl_ != null)
			((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, (IFieldControl)this.fieldControlFieldSize, (this.Row as FIELD_TYPE).FIELD_FieldSize as BELLERIA.BLL.Document.IField);
		description = resources.GetString("fieldControlRegExpNotes.FieldCaptionToolTip");
		mask = resources.GetString("fieldControlRegExpNotes.FieldEditToolTip");
		this.fieldControlRegExpNotes.XmlValue = "";
		this.fieldControlRegExpNotes.ParentControl = this;
		
		this.fieldControlRegExpNotes.ControlInit(this.GUIManager, 
		                                  this.Row, (this.Row as FIELD_TYPE).FIELD_RegExpNotes as BELLERIA.BLL.Document.IField, 
		                                  this.ReadOnly, 
		                                  this.Manager,
		                                  (this.Row as FIELD_TYPE).FIELD_RegExpNotes.AllowDBNull,
		                                  (this.Row as FIELD_TYPE).FIELD_RegExpNotes.Caption, 
		toolTip1,
		description,
		mask);
				
		this.fieldControlRegExpNotes.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
		this.fieldControlRegExpNotes.OnSetError += new EventHandler(this.fieldControl_OnSetError);
		
		this.FieldControls.Add((this.Row as FIELD_TYPE).FIELD_RegExpNotes.Name, this.fieldControlRegExpNotes);
		
		if(this.documentControl_ != null)
			((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, (IFieldControl)this.fieldControlRegExpNotes, (this.Row as FIELD_TYPE).FIELD_RegExpNotes as BELLERIA.BLL.Document.IField);
		// FDAppRef, the second document control, is subscribed only when documentControl_ is set,
		// exactly like the rest.
		description = resources.GetString("fieldControlFDAppRef.FieldCaptionToolTip");
		mask = resources.GetString("fieldControlFDAppRef.FieldEditToolTip");
		this.fieldControlFDAppRef.XmlValue = "";
		this.fieldControlFDAppRef.ParentControl = this;
		
		this.fieldControlFDAppRef.ControlInit(this.GUIManager, 
		                                  this.Row, (this.Row as FIELD_TYPE).FIELD_FDAppRef as BELLERIA.BLL.Document.IField, 
		                                  this.ReadOnly, 
		                                  this.Manager,
		                                  (this.Row as FIELD_TYPE).FIELD_FDAppRef.AllowDBNull,
		                                  (this.Row as FIELD_TYPE).FIELD_FDAppRef.Caption, 
		toolTip1,
		description,
		mask);
				
		this.fieldControlFDAppRef.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
		this.fieldControlFDAppRef.OnSetError += new EventHandler(this.fieldControl_OnSetError);
		
		this.FieldControls.Add((this.Row as FIELD_TYPE).FIELD_FDAppRef.Name, this.fieldControlFDAppRef);
		
		if(this.documentControl_ != null)
			((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, (IFieldControl)this.fieldControlFDAppRef, (this.Row as FIELD_TYPE).FIELD_FDAppRef as BELLERIA.BLL.Document.IField);
		description = resources.GetString("fieldControlIsCommon.FieldCaptionToolTip");
		mask = resources.GetString("fieldControlIsCommon.FieldEditToolTip");
		this.fieldControlIsCommon.XmlValue = "";
		this.fieldControlIsCommon.ParentControl = this;
		
		this.fieldControlIsCommon.ControlInit(this.GUIManager, 
		                                  this.Row, (this.Row as FIELD_TYPE).FIELD_IsCommon as BELLERIA.BLL.Document.IField, 
		                                  this.ReadOnly, 
		                                  this.Manager,
		                                  (this.Row as FIELD_TYPE).FIELD_IsCommon.AllowDBNull,
		                                  (this.Row as FIELD_TYPE).FIELD_IsCommon.Caption, 
		toolTip1,
		description,
		mask);
				
		this.fieldControlIsCommon.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
		this.fieldControlIsCommon.OnSetError += new EventHandler(this.fieldControl_OnSetError);
		
		// If FieldControls was empty on entry, this Add brings it to seventeen entries.
		this.FieldControls.Add((this.Row as FIELD_TYPE).FIELD_IsCommon.Name, this.fieldControlIsCommon);
		
		if(this.documentControl_ != null)
			((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, (IFieldControl)this.fieldControlIsCommon, (this.Row as FIELD_TYPE).FIELD_IsCommon as BELLERIA.BLL.Document.IField);
		
		// The base implementation runs only after every field control is initialized, registered
		// and subscribed, so it sees the complete FieldControls collection.
		base.ControlCollectionInit();
	}

	/// <summary>
	/// This detaches, removes and disposes every field control, then empties FieldControls. Any
	/// exception is swallowed and reported as false. Controls handled before the failure stay
	/// removed and disposed, and FieldControls is left uncleared.
	/// </summary>
	protected override bool doControlCollectionClear()
	{
		// A true result means every control was detached and disposed and the collection was
		// emptied.
		bool ret = true;
		// One try covers the whole loop and the Clear. For example, if the third enumerated entry
		// fails its cast, the first two are removed and disposed, the remaining fifteen stay on
		// the panel, and all seventeen entries remain in FieldControls.
		try
		{
			// The loop removes controls from the panel's Controls collection, not from
			// FieldControls, so the enumeration itself is not disturbed. FieldControls is emptied
			// only after the loop ends.
			foreach (DictionaryEntry item in FieldControls)
			{
				// Every value must be a FieldControlBase; any other value throws
				// InvalidCastException, which lands in the catch and makes the result false.
				FieldControlBase ctrl = (FieldControlBase)item.Value;
				// Only the OnDataChanged handler is detached here. Removing a delegate that equals
				// the one added in ControlCollectionInit works because delegates to the same
				// method on the same target compare equal.
				ctrl.OnDataChanged -= new FieldEventHandler(this.ctl_OnDataChanged);
				// The control is removed from the panel before Dispose, so the panel no longer
				// lists a control that is being disposed.
				FIELDTYPERowPanelMain.Controls.Remove(ctrl);
				ctrl.Dispose();

			}
			// Clear runs only when every entry was processed without an exception.
			FieldControls.Clear();			
		}
		catch
		{
			// The exception is discarded, so callers learn of the failure only through the false
			// result.
			ret = false;
		}
		return ret;
	}
	
	/// <summary>
	/// Each check runs only while ret is still true, so validation stops at the first invalid
	/// field. For example, if Name fails, TypeStyle through IsCommon are never asked, and only Name
	/// can show its error. Reordering these lines changes which field gets reported first.
	/// </summary>
	protected override bool ControlCollectionValidate()
	{
		// The result starts as true, so a row with every field valid returns true.
		bool ret = true;
		
		// Worked case: if Code and Name pass and TypeStyle fails, three ValidateFieldValue calls
		// run, ret becomes false, and the remaining fourteen calls are skipped by the
		// short-circuit.
		ret = ret && this.fieldControlCode.ValidateFieldValue();
		ret = ret && this.fieldControlName.ValidateFieldValue();
		ret = ret && this.fieldControlTypeStyle.ValidateFieldValue();
		ret = ret && this.fieldControlthe_Comment.ValidateFieldValue();
		ret = ret && this.fieldControlAllowSize.ValidateFieldValue();
		ret = ret && this.fieldControlMinimum.ValidateFieldValue();
		ret = ret && this.fieldControlMaximum.ValidateFieldValue();
		ret = ret && this.fieldControlAllowLikeSearch.ValidateFieldValue();
		ret = ret && this.fieldControlGridSortType.ValidateFieldValue();
		// Document controls validate through the same call, and only a true result here lets
		// RegExp, the first right-column field, be checked.
		ret = ret && this.fieldControlBasedOnField.ValidateFieldValue();
		ret = ret && this.fieldControlRegExp.ValidateFieldValue();
		ret = ret && this.fieldControlTheMask.ValidateFieldValue();
		ret = ret && this.fieldControlSampleValue.ValidateFieldValue();
		// FieldSize is checked after SampleValue, so an invalid sample value stops validation
		// before the size is examined.
		ret = ret && this.fieldControlFieldSize.ValidateFieldValue();
		ret = ret && this.fieldControlRegExpNotes.ValidateFieldValue();
		ret = ret && this.fieldControlFDAppRef.ValidateFieldValue();
		// IsCommon is reached only when all sixteen earlier checks returned true.
		ret = ret && this.fieldControlIsCommon.ValidateFieldValue();

		// This runs whether validation passed or failed, so the custom hook must not assume the
		// fields hold valid values.
		this.AfterControlCollectionValidate();
		// The hook above takes no arguments and has already run, so it cannot see whether ret is
		// true or false.
		return ret;
		
	}

	/// <summary>
	/// Entering the panel reports this control as the selected item with an unknown item type. The
	/// designer is excluded so that design-time focus raises no events.
	/// </summary>
	private void panelMain_Enter(object sender, System.EventArgs e)
	{		
		// In the designer, selection is not reported.
		if (DesignMode) return;
		
		// The argument carries this row control itself and the IRowControl item type, so listeners
		// receive the row control rather than the field control that took focus.
		this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
	}

    /// <summary>
    /// Gives the base class the panel that holds the field controls. doControlCollectionClear
    /// removes children from this same panel.
    /// </summary>
    protected override System.Windows.Forms.Panel PanelMain
    {
        get
        {
            // The panel is created in InitializeComponent, which the constructor runs first, so
            // this getter returns null only if it is read during construction before that call.
            return FIELDTYPERowPanelMain;
        }
    }

    #region IControlLocalizator Members

    /// <summary>
    /// The base localization runs first. After that, the row's summary template and every field
    /// control are localized from this control's own resource set.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
        // Whatever the base sets is done before the summary template and the field controls are
        // touched below.
        base.doLocalize(localizeParameters);
        
        // A fresh resource manager is created on each call. It reads resources for the culture
        // given in localizeParameters through each control's Localize.
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDTYPERowControl));
        // The summary template is set only when a row is attached. Localizing before Init leaves
        // the row untouched.
        if( Row != null )
            Row.SummaryTemplate = resources.GetString("SummaryTemplate");

		// The null checks let this run even when a field control has not been created. If any
		// check is dropped, that call throws instead.
		if (fieldControlCode != null)
        {
			((LocalizableControlBase)this.fieldControlCode).InterfaceResourceSet = resources;
			((LocalizableControlBase)this.fieldControlCode).Localize(localizeParameters);
        }

		// The same resource manager instance goes to every field control, so all of them read
		// their strings from this row control's resources.
		if (fieldControlName != null)
        {
			((LocalizableControlBase)this.fieldControlName).InterfaceResourceSet = resources;
			((LocalizableControlBase)this.fieldControlName).Localize(localizeParameters);
        }

		// The explicit cast assumes each field control type derives from LocalizableControlBase;
		// otherwise it throws InvalidCastException at run time.
		if (fieldControlTypeStyle != null)
        {
			((LocalizableControlBase)this.fieldControlTypeStyle).InterfaceResourceSet = resources;
			((LocalizableControlBase)this.fieldControlTypeStyle).Localize(localizeParameters);
        }

		if (fieldControlthe_Comment != null)
        {
			((LocalizableControlBase)this.fieldControlthe_Comment).InterfaceResourceSet = resources;
			((LocalizableControlBase)this.fieldControlthe_Comment).Localize(localizeParameters);
        }

		if (fieldControlAllowSize != null)
        {
			((LocalizableControlBase)this.fieldControlAllowSize).InterfaceResourceSet = resources;
			((LocalizableControlBase)this.fieldControlAllowSize).Localize(localizeParameters);
        }

		if (fieldControlMinimum != null)
        {
			((LocalizableControlBase)this.fieldControlMinimum).InterfaceResourceSet = resources;
			((LocalizableControlBase)this.fieldControlMinimum).Localize(localizeParameters);
        }

		if (fieldControlMaximum != null)
        {
			((LocalizableControlBase)this.fieldControlMaximum).InterfaceResourceSet = resources;
			((LocalizableControlBase)this.fieldControlMaximum).Localize(localizeParameters);
        }

		if (fieldControlAllowLikeSearch != null)
        {
			((LocalizableControlBase)this.fieldControlAllowLikeSearch).InterfaceResourceSet = resources;
			((LocalizableControlBase)this.fieldControlAllowLikeSearch).Localize(localizeParameters);
        }

		if (fieldControlGridSortType != null)
        {
			((LocalizableControlBase)this.fieldControlGridSortType).InterfaceResourceSet = resources;
			((LocalizableControlBase)this.fieldControlGridSortType).Localize(localizeParameters);
        }

		if (fieldControlBasedOnField != null)
        {
			((LocalizableControlBase)this.fieldControlBasedOnField).InterfaceResourceSet = resources;
			((LocalizableControlBase)this.fieldControlBasedOnField).Localize(localizeParameters);
        }

		// RegExp starts the right-column controls here too; these blocks follow the same order as
		// every other method in this class.
		if (fieldControlRegExp != null)
        {
			((LocalizableControlBase)this.fieldControlRegExp).InterfaceResourceSet = resources;
			((LocalizableControlBase)this.fieldControlRegExp).Localize(localizeParameters);
        }

		if (fieldControlTheMask != null)
        {
			((LocalizableControlBase)this.fieldControlTheMask).InterfaceResourceSet = resources;
			((LocalizableControlBase)this.fieldControlTheMask).Localize(localizeParameters);
        }

		if (fieldControlSampleValue != null)
        {
			((LocalizableControlBase)this.fieldControlSampleValue).InterfaceResourceSet = resources;
			((LocalizableControlBase)this.fieldControlSampleValue).Localize(localizeParameters);
        }

		if (fieldControlFieldSize != null)
        {
			((LocalizableControlBase)this.fieldControlFieldSize).InterfaceResourceSet = resources;
			((LocalizableControlBase)this.fieldControlFieldSize).Localize(localizeParameters);
        }

		if (fieldControlRegExpNotes != null)
        {
			((LocalizableControlBase)this.fieldControlRegExpNotes).InterfaceResourceSet = resources;
			((LocalizableControlBase)this.fieldControlRegExpNotes).Localize(localizeParameters);
        }

		if (fieldControlFDAppRef != null)
        {
			((LocalizableControlBase)this.fieldControlFDAppRef).InterfaceResourceSet = resources;
			((LocalizableControlBase)this.fieldControlFDAppRef).Localize(localizeParameters);
        }

		// IsCommon is localized last, and after this block every non-null field control holds the
		// one resource manager created above.
		if (fieldControlIsCommon != null)
        {
			((LocalizableControlBase)this.fieldControlIsCommon).InterfaceResourceSet = resources;
			((LocalizableControlBase)this.fieldControlIsCommon).Localize(localizeParameters);
        }

	}
    
	#endregion
	
	/// <summary>
	/// components is only ever null in this file, so the check skips it. The field controls are
	/// children of the panel, and WinForms disposes child controls through base.Dispose.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
	   	
		// When disposing is false, the container is left alone and only base.Dispose runs, in
		// keeping with the standard dispose pattern.
		if (disposing && (components != null))
		{
		   	
			components.Dispose();
		}
		
		// The base call always runs, whether or not disposing is true.
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// This builds the panel and seventeen field controls in two columns at x 20 and x 490, each
	/// 450 by 50, stacked 50 pixels apart from y 20. The left column holds ten controls (y 20 to
	/// 470) and the right column holds seven (y 20 to 320). The right column reaches 490 + 450 =
	/// 940 pixels, wider than the 734 pixel panel, so the panel relies on AutoScroll. The captions
	/// set here are design-time defaults; ControlInit is later given each field's own Caption.
	/// </summary>
	private void InitializeComponent() {
				this.FIELDTYPERowPanelMain = new System.Windows.Forms.Panel();
				this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
				this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
				this.fieldControlTypeStyle = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
				this.fieldControlthe_Comment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
				this.fieldControlAllowSize = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
				this.fieldControlMinimum = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
				this.fieldControlMaximum = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
				this.fieldControlAllowLikeSearch = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
				this.fieldControlGridSortType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
				this.fieldControlBasedOnField = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
				this.fieldControlRegExp = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
				this.fieldControlTheMask = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
				this.fieldControlSampleValue = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
				this.fieldControlFieldSize = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
				this.fieldControlRegExpNotes = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
				this.fieldControlFDAppRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
				this.fieldControlIsCommon = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
				this.FIELDTYPERowPanelMain.SuspendLayout();
				this.SuspendLayout();
				// 
				// FIELDTYPERowPanelMain
				// 
				this.FIELDTYPERowPanelMain.AutoScroll = true;
				this.FIELDTYPERowPanelMain.Controls.Add(this.fieldControlCode);
				this.FIELDTYPERowPanelMain.Controls.Add(this.fieldControlName);
				this.FIELDTYPERowPanelMain.Controls.Add(this.fieldControlTypeStyle);
				this.FIELDTYPERowPanelMain.Controls.Add(this.fieldControlthe_Comment);
				this.FIELDTYPERowPanelMain.Controls.Add(this.fieldControlAllowSize);
				this.FIELDTYPERowPanelMain.Controls.Add(this.fieldControlMinimum);
				this.FIELDTYPERowPanelMain.Controls.Add(this.fieldControlMaximum);
				this.FIELDTYPERowPanelMain.Controls.Add(this.fieldControlAllowLikeSearch);
				this.FIELDTYPERowPanelMain.Controls.Add(this.fieldControlGridSortType);
				this.FIELDTYPERowPanelMain.Controls.Add(this.fieldControlBasedOnField);
				this.FIELDTYPERowPanelMain.Controls.Add(this.fieldControlRegExp);
				this.FIELDTYPERowPanelMain.Controls.Add(this.fieldControlTheMask);
				this.FIELDTYPERowPanelMain.Controls.Add(this.fieldControlSampleValue);
				this.FIELDTYPERowPanelMain.Controls.Add(this.fieldControlFieldSize);
				this.FIELDTYPERowPanelMain.Controls.Add(this.fieldControlRegExpNotes);
				this.FIELDTYPERowPanelMain.Controls.Add(this.fieldControlFDAppRef);
				this.FIELDTYPERowPanelMain.Controls.Add(this.fieldControlIsCommon);
				this.FIELDTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
				this.FIELDTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
				this.FIELDTYPERowPanelMain.Name = "FIELDTYPERowPanelMain";
				this.FIELDTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
				this.FIELDTYPERowPanelMain.TabIndex = 0;
				this.FIELDTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
				// 
				// fieldControlCode
				// 
				this.fieldControlCode.AllowNull = true;
				this.fieldControlCode.FieldCaption = SystemUtils.StringFromBase64String("0JrQvtC0INC/0L7Qu9GP");
				this.fieldControlCode.IsFieldReadOnly = false;
				this.fieldControlCode.Location = new System.Drawing.Point(20, 20);
				this.fieldControlCode.Name = "fieldControlCode";
				this.fieldControlCode.Row = null;
				this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
				this.fieldControlCode.TabIndex = 1;				
				this.fieldControlCode.Value = null;
				// 
				// fieldControlName
				// 
				this.fieldControlName.AllowNull = true;
				this.fieldControlName.FieldCaption = SystemUtils.StringFromBase64String("TmFtZQ==");
				this.fieldControlName.IsFieldReadOnly = false;
				this.fieldControlName.Location = new System.Drawing.Point(20, 70);
				this.fieldControlName.Name = "fieldControlName";
				this.fieldControlName.Row = null;
				this.fieldControlName.Size = new System.Drawing.Size(450, 50);
				this.fieldControlName.TabIndex = 1;				
				this.fieldControlName.Value = null;
				// 
				// fieldControlTypeStyle
				// 
				this.fieldControlTypeStyle.AllowNull = true;
				this.fieldControlTypeStyle.FieldCaption = SystemUtils.StringFromBase64String("VHlwZSBzdHlsZQ==");
				this.fieldControlTypeStyle.IsFieldReadOnly = false;
				this.fieldControlTypeStyle.Location = new System.Drawing.Point(20, 120);
				this.fieldControlTypeStyle.Name = "fieldControlTypeStyle";
				this.fieldControlTypeStyle.Row = null;
				this.fieldControlTypeStyle.Size = new System.Drawing.Size(450, 50);
				this.fieldControlTypeStyle.TabIndex = 1;				
				this.fieldControlTypeStyle.Value = null;
				// 
				// fieldControlthe_Comment
				// 
				this.fieldControlthe_Comment.AllowNull = true;
				this.fieldControlthe_Comment.FieldCaption = SystemUtils.StringFromBase64String("RGVzY3JpcHRpb24=");
				this.fieldControlthe_Comment.IsFieldReadOnly = false;
				this.fieldControlthe_Comment.Location = new System.Drawing.Point(20, 170);
				this.fieldControlthe_Comment.Name = "fieldControlthe_Comment";
				this.fieldControlthe_Comment.Row = null;
				this.fieldControlthe_Comment.Size = new System.Drawing.Size(450, 50);
				this.fieldControlthe_Comment.TabIndex = 1;				
				this.fieldControlthe_Comment.Value = null;
				// 
				// fieldControlAllowSize
				// 
				this.fieldControlAllowSize.AllowNull = true;
				this.fieldControlAllowSize.FieldCaption = SystemUtils.StringFromBase64String("TmVlZCBzaXpl");
				this.fieldControlAllowSize.IsFieldReadOnly = false;
				this.fieldControlAllowSize.Location = new System.Drawing.Point(20, 220);
				this.fieldControlAllowSize.Name = "fieldControlAllowSize";
				this.fieldControlAllowSize.Row = null;
				this.fieldControlAllowSize.Size = new System.Drawing.Size(450, 50);
				this.fieldControlAllowSize.TabIndex = 1;				
				this.fieldControlAllowSize.Value = null;
				// 
				// fieldControlMinimum
				// 
				this.fieldControlMinimum.AllowNull = true;
				this.fieldControlMinimum.FieldCaption = SystemUtils.StringFromBase64String("TWluaW11bQ==");
				this.fieldControlMinimum.IsFieldReadOnly = false;
				this.fieldControlMinimum.Location = new System.Drawing.Point(20, 270);
				this.fieldControlMinimum.Name = "fieldControlMinimum";
				this.fieldControlMinimum.Row = null;
				this.fieldControlMinimum.Size = new System.Drawing.Size(450, 50);
				this.fieldControlMinimum.TabIndex = 1;				
				this.fieldControlMinimum.Value = null;
				// 
				// fieldControlMaximum
				// 
				this.fieldControlMaximum.AllowNull = true;
				this.fieldControlMaximum.FieldCaption = SystemUtils.StringFromBase64String("TWF4aW11bQ==");
				this.fieldControlMaximum.IsFieldReadOnly = false;
				this.fieldControlMaximum.Location = new System.Drawing.Point(20, 320);
				this.fieldControlMaximum.Name = "fieldControlMaximum";
				this.fieldControlMaximum.Row = null;
				this.fieldControlMaximum.Size = new System.Drawing.Size(450, 50);
				this.fieldControlMaximum.TabIndex = 1;				
				this.fieldControlMaximum.Value = null;
				// 
				// fieldControlAllowLikeSearch
				// 
				this.fieldControlAllowLikeSearch.AllowNull = true;
				this.fieldControlAllowLikeSearch.FieldCaption = SystemUtils.StringFromBase64String("U2VhcmNoIGFzIHRleHQ=");
				this.fieldControlAllowLikeSearch.IsFieldReadOnly = false;
				this.fieldControlAllowLikeSearch.Location = new System.Drawing.Point(20, 370);
				this.fieldControlAllowLikeSearch.Name = "fieldControlAllowLikeSearch";
				this.fieldControlAllowLikeSearch.Row = null;
				this.fieldControlAllowLikeSearch.Size = new System.Drawing.Size(450, 50);
				this.fieldControlAllowLikeSearch.TabIndex = 1;				
				this.fieldControlAllowLikeSearch.Value = null;
				// 
				// fieldControlGridSortType
				// 
				this.fieldControlGridSortType.AllowNull = true;
				this.fieldControlGridSortType.FieldCaption = SystemUtils.StringFromBase64String("RGF0YSBncmlkIHNvcnQgc3R5bGU=");
				this.fieldControlGridSortType.IsFieldReadOnly = false;
				this.fieldControlGridSortType.Location = new System.Drawing.Point(20, 420);
				this.fieldControlGridSortType.Name = "fieldControlGridSortType";
				this.fieldControlGridSortType.Row = null;
				this.fieldControlGridSortType.Size = new System.Drawing.Size(450, 50);
				this.fieldControlGridSortType.TabIndex = 1;				
				this.fieldControlGridSortType.Value = null;
				// 
				// fieldControlBasedOnField
				// 
				this.fieldControlBasedOnField.AllowNull = true;
				this.fieldControlBasedOnField.FieldCaption = SystemUtils.StringFromBase64String("QmFzZSBmaWVsZCB0eXBl");
				this.fieldControlBasedOnField.IsFieldReadOnly = false;
				this.fieldControlBasedOnField.Location = new System.Drawing.Point(20, 470);
				this.fieldControlBasedOnField.Name = "fieldControlBasedOnField";
				this.fieldControlBasedOnField.Row = null;
				this.fieldControlBasedOnField.Size = new System.Drawing.Size(450, 50);
				this.fieldControlBasedOnField.TabIndex = 1;								

				this.fieldControlBasedOnField.Value = null;
				// 
				// fieldControlRegExp
				// 
				this.fieldControlRegExp.AllowNull = true;
				this.fieldControlRegExp.FieldCaption = SystemUtils.StringFromBase64String("UmVndWxhciBleHByZXNzaW9u");
				this.fieldControlRegExp.IsFieldReadOnly = false;
				this.fieldControlRegExp.Location = new System.Drawing.Point(490, 20);
				this.fieldControlRegExp.Name = "fieldControlRegExp";
				this.fieldControlRegExp.Row = null;
				this.fieldControlRegExp.Size = new System.Drawing.Size(450, 50);
				this.fieldControlRegExp.TabIndex = 1;				
				this.fieldControlRegExp.Value = null;
				// 
				// fieldControlTheMask
				// 
				this.fieldControlTheMask.AllowNull = true;
				this.fieldControlTheMask.FieldCaption = SystemUtils.StringFromBase64String("TWFzaw==");
				this.fieldControlTheMask.IsFieldReadOnly = false;
				this.fieldControlTheMask.Location = new System.Drawing.Point(490, 70);
				this.fieldControlTheMask.Name = "fieldControlTheMask";
				this.fieldControlTheMask.Row = null;
				this.fieldControlTheMask.Size = new System.Drawing.Size(450, 50);
				this.fieldControlTheMask.TabIndex = 1;				
				this.fieldControlTheMask.Value = null;
				// 
				// fieldControlSampleValue
				// 
				this.fieldControlSampleValue.AllowNull = true;
				this.fieldControlSampleValue.FieldCaption = SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGAINCy0LLQvtC00LA=");
				this.fieldControlSampleValue.IsFieldReadOnly = false;
				this.fieldControlSampleValue.Location = new System.Drawing.Point(490, 120);
				this.fieldControlSampleValue.Name = "fieldControlSampleValue";
				this.fieldControlSampleValue.Row = null;
				this.fieldControlSampleValue.Size = new System.Drawing.Size(450, 50);
				this.fieldControlSampleValue.TabIndex = 1;				
				this.fieldControlSampleValue.Value = null;
				// 
				// fieldControlFieldSize
				// 
				this.fieldControlFieldSize.AllowNull = true;
				this.fieldControlFieldSize.FieldCaption = SystemUtils.StringFromBase64String("U2l6ZQ==");
				this.fieldControlFieldSize.IsFieldReadOnly = false;
				this.fieldControlFieldSize.Location = new System.Drawing.Point(490, 170);
				this.fieldControlFieldSize.Name = "fieldControlFieldSize";
				this.fieldControlFieldSize.Row = null;
				this.fieldControlFieldSize.Size = new System.Drawing.Size(450, 50);
				this.fieldControlFieldSize.TabIndex = 1;				
				this.fieldControlFieldSize.Value = null;
				// 
				// fieldControlRegExpNotes
				// 
				this.fieldControlRegExpNotes.AllowNull = true;
				this.fieldControlRegExpNotes.FieldCaption = SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDRgNC10LPRg9C70Y/RgNC90L7Qs9C+INCy0YvRgNCw0LbQtdC90LjRjw==");
				this.fieldControlRegExpNotes.IsFieldReadOnly = false;
				this.fieldControlRegExpNotes.Location = new System.Drawing.Point(490, 220);
				this.fieldControlRegExpNotes.Name = "fieldControlRegExpNotes";
				this.fieldControlRegExpNotes.Row = null;
				this.fieldControlRegExpNotes.Size = new System.Drawing.Size(450, 50);
				this.fieldControlRegExpNotes.TabIndex = 1;				
				this.fieldControlRegExpNotes.Value = null;
				// 
				// fieldControlFDAppRef
				// 
				this.fieldControlFDAppRef.AllowNull = true;
				this.fieldControlFDAppRef.FieldCaption = SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40LU=");
				this.fieldControlFDAppRef.IsFieldReadOnly = false;
				this.fieldControlFDAppRef.Location = new System.Drawing.Point(490, 270);
				this.fieldControlFDAppRef.Name = "fieldControlFDAppRef";
				this.fieldControlFDAppRef.Row = null;
				this.fieldControlFDAppRef.Size = new System.Drawing.Size(450, 50);
				this.fieldControlFDAppRef.TabIndex = 1;								

				this.fieldControlFDAppRef.Value = null;
				// 
				// fieldControlIsCommon
				// 
				this.fieldControlIsCommon.AllowNull = true;
				this.fieldControlIsCommon.FieldCaption = SystemUtils.StringFromBase64String("0KHQuNGB0YLQtdC80L3QvtC1");
				this.fieldControlIsCommon.IsFieldReadOnly = false;
				this.fieldControlIsCommon.Location = new System.Drawing.Point(490, 320);
				this.fieldControlIsCommon.Name = "fieldControlIsCommon";
				this.fieldControlIsCommon.Row = null;
				this.fieldControlIsCommon.Size = new System.Drawing.Size(450, 50);
				this.fieldControlIsCommon.TabIndex = 1;				
				this.fieldControlIsCommon.Value = null;
				// 
				// FIELDTYPERowControl
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.Controls.Add(this.FIELDTYPERowPanelMain);
				this.Name = "FIELDTYPERowControl";
				this.Size = new System.Drawing.Size(734, 320);
				this.Controls.SetChildIndex(this.FIELDTYPERowPanelMain, 0);
				this.FIELDTYPERowPanelMain.ResumeLayout(false);
				this.ResumeLayout(false);
			}
        #region Custom code directive

        /// <summary>
        /// Is executed after the control is initialized.
        /// </summary>
        protected override void AfterInit_CustomCode() { }

        /// <summary>
        /// Is executed before the control is closed.
        /// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args) { }

		    /// <summary>
        /// Is executed after the control fields' control values are validated.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode() { }

        /// <summary>
        /// Is executed after the control is designed.
        /// </summary>
        protected override void AfterFormDesign_CustomCode() { }

        /// <summary>
        /// Is executed after the control's buttons are enabled/disabled.
        /// </summary>
        protected override void AfterSetButtons_CustomCode() { }

        /// <summary>
        /// Is executed after the control's current row is removed.
        /// </summary>
        protected override void AfterDelete_CustomCode() { }

        /// <summary>
        /// Is executed after the control's current row is edited.
        /// </summary>
        protected override void AfterEdit_CustomCode() { }

        /// <summary>
        /// Is executed after the active control is being selected.
        /// </summary>
        protected override void AfterSelection_CustomCode() { }

        /// <summary>
        /// Is executed before the control's current row is edited.
        /// </summary>
        protected override void BeforeEdit_CustomCode() { }
        #endregion
	}
}

/*
 * Shows one SydeVo_LOG row as seven field controls inside a docked, auto-scrolling panel. Init
 * builds a layout helper from the row's language and layout path, or from the parent collection's
 * document when there is no row, and then hands over to the base class. ControlCollectionInit
 * binds each field control to its FIELD_ member, adds it to the inherited FieldControls
 * dictionary, optionally subscribes it at document level and makes it read-only.
 * ControlCollectionSetValues and ControlCollectionChangeValues push row data into the same
 * controls. doControlCollectionClear unhooks and disposes what FieldControls holds. doLocalize
 * gives every field this control's resource set.
 */
#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.SydeVo;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common.ObjectRights;
using BELLERIA.GUI.GUIEvents;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

#endregion

namespace BELLERIA.GUI.Win.Objects.SydeVo
{
	/// <summary>
	/// Row control for one SydeVo_LOG history entry: seven field controls in one panel, filled
	/// from the row, checked one by one, and all forced read-only once initialised.
	/// </summary>
	public class SydeVo_LOGRowControl : PieceRowControlBase
	{
        #region Designer generated code

        /// <summary>
        /// Hosts all seven field controls. They are stacked 50 px apart at y = 20, 70, ..., 320,
        /// each 50 high, so the last one ends at 370 inside a 320-high panel. AutoScroll is what
        /// keeps it reachable.
        /// </summary>
        private System.Windows.Forms.Panel SydeVoRowPanelMain;

		/// <summary>
		/// The designer uses this constructor. It passes a null manager, so the localization step
		/// in the main constructor is skipped.
		/// </summary>
		public SydeVo_LOGRowControl() :
			this(null)
		{
		}

        /// <summary>
        /// Holds the prefix passed to setPropertiesPrefix. It starts as an empty string, so it has
        /// a defined value before any prefix is set.
        /// </summary>
        protected string prop_extra_prefix = String.Empty;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The seven field controls are created in InitializeComponent with GUIObjectManager. User
        /// is a FieldControlRow, Date a FieldControlDateTime, UserAction a FieldControlEnum, and
        /// PartCaption, Status, WasStatus and Note are string controls. GetFieldControl maps the
        /// names User, Date, UserAction, PartCaption, Status, WasStatus and Note onto them.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlUser;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDate;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlUserAction;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPartCaption;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlStatus;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlWasStatus;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNote;

		#endregion Designer generated code

		#region Constructors and Destructor

		/// <summary>
		/// InitializeComponent must run first, because the localization below reaches the field
		/// controls it creates.
		/// </summary>
		public SydeVo_LOGRowControl(IGUIObjectManager manager) :
			base(manager)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Localization needs a manager, so it runs only when one was supplied outside the
            // designer.
            if ( !DesignMode && manager != null )
            {
                // Localizes with the application's current culture as it stands when this
                // constructor runs.
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
		}
		
		#endregion Constructors and Destructor

        #region IRowControl и Init

        /// <summary>
        /// readOnly is only forwarded to base.Init. Whatever it causes there, ControlCollectionInit
        /// still leaves every field control read-only.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, the language and layout path come from the parent collection's
            // document, so parentRowCollection must not be null in that case. Otherwise they come
            // from the row itself.
            if ( rowToEdit == null )
            {
                // Both branches pass the RowControl layout type, the fixed name SydeVo_LOG and an
                // empty third argument. Only the source of the language and of the session's
                // layout path differs.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "SydeVo_LOG",
                    string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // The row's own Manager supplies the session info, so the row must carry a manager
                // as well as a language.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "SydeVo_LOG",
                    string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            // propertiesFileName and propertiesFullFileName both dereference layoutHelper_, so it
            // is assigned before base.Init and before either getter can be read.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }
        /// <summary>
        /// Overwrites any earlier prefix with no check. Null is stored as it is.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Only valid after Init has created layoutHelper_.
        /// </summary>
        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        /// <summary>
        /// Reads the same layout helper as propertiesFileName, so it carries the same requirement
        /// that Init has run first.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }

        #endregion IRowControl и Init

        #region ControlCollection

        /// <summary>
        /// Row must be a SydeVo_LOG. For any other type the "as" cast yields null and the first
        /// FIELD_ access throws NullReferenceException.
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            // The row is cast again on every line. A null Row throws NullReferenceException here
            // as well, before any field is filled.
            fieldControlUser.FieldValue = (Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_User;
            // The document type mode and struct name are copied again on every fill, so each field
            // follows this control's current values.
            fieldControlUser.DocumentTypeMode            = this.DocumentTypeMode;
            fieldControlUser.DocumentStructName          = this.DocumentStructName            ;
            // Date, UserAction, PartCaption, Status, WasStatus and Note repeat the User pattern:
            // value, then DocumentTypeMode, then DocumentStructName.
            fieldControlDate.FieldValue = (Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Date;
            fieldControlDate.DocumentTypeMode            = this.DocumentTypeMode;
            fieldControlDate.DocumentStructName          = this.DocumentStructName            ;
            fieldControlUserAction.FieldValue = (Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_UserAction;
            fieldControlUserAction.DocumentTypeMode      = this.DocumentTypeMode;
            fieldControlUserAction.DocumentStructName    = this.DocumentStructName            ;
            fieldControlPartCaption.FieldValue = (Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_PartCaption;
            fieldControlPartCaption.DocumentTypeMode     = this.DocumentTypeMode;
            fieldControlPartCaption.DocumentStructName   = this.DocumentStructName            ;
            fieldControlStatus.FieldValue = (Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Status;
            fieldControlStatus.DocumentTypeMode          = this.DocumentTypeMode;
            fieldControlStatus.DocumentStructName        = this.DocumentStructName            ;
            fieldControlWasStatus.FieldValue = (Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_WasStatus;
            fieldControlWasStatus.DocumentTypeMode       = this.DocumentTypeMode;
            fieldControlWasStatus.DocumentStructName     = this.DocumentStructName            ;
            fieldControlNote.FieldValue = (Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Note;
            fieldControlNote.DocumentTypeMode            = this.DocumentTypeMode;
            fieldControlNote.DocumentStructName          = this.DocumentStructName            ;

            // The base class runs only after all seven fields hold the row's values.
            base.ControlCollectionSetValues( Row );
        }

        /// <summary>
        /// Returns null for any name not listed. The string switch is ordinal, so matching is
        /// case-sensitive.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Starts as null, so an unmatched name falls through to the return unchanged. A null
            // fieldName is also not an error, because a string switch with no matching case simply
            // does nothing.
            IFieldControl result = null;
            switch (fieldName)
            {
                // The labels are business field names, not control names. For example, "Status"
                // returns fieldControlStatus, while "fieldControlStatus" or "status" returns null.
                case "User":
                    result = fieldControlUser;
                break;
                case "Date":
                    result = fieldControlDate;
                break;
                case "UserAction":
                    result = fieldControlUserAction;
                break;
                case "PartCaption":
                    result = fieldControlPartCaption;
                break;
                case "Status":
                    result = fieldControlStatus;
                break;
                case "WasStatus":
                    result = fieldControlWasStatus;
                break;
                case "Note":
                    result = fieldControlNote;
                break;
            }

            return result;
        }

        /// <summary>
        /// Same cast precondition as ControlCollectionSetValues. Each field is paired with its own
        /// FIELD_ member and the whole row, and the base class runs last.
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row )
        {
            // ChangeField receives both the field and the row. Unlike ControlCollectionSetValues,
            // DocumentTypeMode and DocumentStructName are not copied again here.
            fieldControlUser.ChangeField( (Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_User, Row );
            fieldControlDate.ChangeField( (Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Date, Row );
            fieldControlUserAction.ChangeField( (Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_UserAction, Row );
            fieldControlPartCaption.ChangeField( (Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_PartCaption, Row );
            fieldControlStatus.ChangeField( (Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Status, Row );
            fieldControlWasStatus.ChangeField( (Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_WasStatus, Row );
            fieldControlNote.ChangeField( (Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Note, Row );

            // Runs only after all seven ChangeField calls, which keeps the same order as
            // ControlCollectionSetValues.
            base.ControlCollectionChangeValues( Row );
        }

		/// <summary>
		/// Registers each field the same way: tooltips, ControlInit, event handlers, the
		/// FieldControls entry, an optional document subscription, then read-only.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// ResourceManager.GetString returns null for a missing key, so a field without tooltip
			// resources receives null caption and description texts.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SydeVo_LOGRowControl));
			string strCaption = String.Empty;
			string fieldCaption = String.Empty;
			string fieldDescription = String.Empty;
            // The resource keys follow the pattern "<control name>.FieldCaptionToolTip" and
            // "<control name>.FieldEditToolTip". Renaming a control therefore also needs matching
            // resource keys.
            fieldCaption = resources.GetString("fieldControlUser.FieldCaptionToolTip");
            fieldDescription = resources.GetString("fieldControlUser.FieldEditToolTip");
            // XmlValue and ParentControl are assigned before ControlInit, in the same order for
            // each of the seven fields.
            fieldControlUser.XmlValue = (string) @"";
            fieldControlUser.ParentControl = this;
            // ControlInit receives the row, the matching SydeVo_LOG field, this.ReadOnly, the
            // manager, and that field's AllowDBNull and Caption. It also gets the shared toolTip1
            // and the two resource texts. AllowDBNull comes from the business field, not from the
            // designer's AllowNull = true.
            fieldControlUser.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_User,
                this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_User.AllowDBNull ,
            (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_User.Caption, this.toolTip1, fieldCaption, fieldDescription );   
            // The same ctl_OnDataChanged and fieldControl_OnSetError handlers receive events from
            // every one of the seven fields.
            fieldControlUser.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlUser.OnSetError += new EventHandler(fieldControl_OnSetError);
            // Keyed by the business-layer field name. doControlCollectionClear is the only place
            // shown that empties this collection again.
            FieldControls.Add((this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_User.Name, fieldControlUser);
            // Without a document control the field is still shown and validated, but it is not
            // subscribed at document level.
            if (this.documentControl_ != null) documentControl_.SubScribe_Field((Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG), fieldControlUser, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_User);
            // Set after ControlInit, so this is the final value here. Every field ends read-only
            // whatever this.ReadOnly holds, and it overrides the designer's false.
            fieldControlUser.IsFieldReadOnly = true;
            // The Date field repeats the User sequence with its own resource keys and FIELD_Date.
            fieldCaption = resources.GetString("fieldControlDate.FieldCaptionToolTip");
            fieldDescription = resources.GetString("fieldControlDate.FieldEditToolTip");
            fieldControlDate.XmlValue = (string) @"";
            fieldControlDate.ParentControl = this;
            fieldControlDate.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Date,
                this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Date.AllowDBNull ,
            (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Date.Caption, this.toolTip1, fieldCaption, fieldDescription );   
            fieldControlDate.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlDate.OnSetError += new EventHandler(fieldControl_OnSetError);
            // FieldControls entries are DictionaryEntry values keyed by field name. Running
            // ControlCollectionInit a second time without doControlCollectionClear in between
            // would make Add throw ArgumentException on the repeated name.
            FieldControls.Add((this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Date.Name, fieldControlDate);
            if (this.documentControl_ != null) documentControl_.SubScribe_Field((Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG), fieldControlDate, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Date);
            fieldControlDate.IsFieldReadOnly = true;
            // UserAction is the only enum-typed control, and it goes through exactly the same
            // registration steps as the string fields.
            fieldCaption = resources.GetString("fieldControlUserAction.FieldCaptionToolTip");
            fieldDescription = resources.GetString("fieldControlUserAction.FieldEditToolTip");
            fieldControlUserAction.XmlValue = (string) @"";
            fieldControlUserAction.ParentControl = this;
            fieldControlUserAction.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_UserAction,
                this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_UserAction.AllowDBNull ,
            (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_UserAction.Caption, this.toolTip1, fieldCaption, fieldDescription );   
            fieldControlUserAction.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlUserAction.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_UserAction.Name, fieldControlUserAction);
            if (this.documentControl_ != null) documentControl_.SubScribe_Field((Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG), fieldControlUserAction, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_UserAction);
            fieldControlUserAction.IsFieldReadOnly = true;
            fieldCaption = resources.GetString("fieldControlPartCaption.FieldCaptionToolTip");
            fieldDescription = resources.GetString("fieldControlPartCaption.FieldEditToolTip");
            fieldControlPartCaption.XmlValue = (string) @"";
            fieldControlPartCaption.ParentControl = this;
            fieldControlPartCaption.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_PartCaption,
                this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_PartCaption.AllowDBNull ,
            (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_PartCaption.Caption, this.toolTip1, fieldCaption, fieldDescription );   
            fieldControlPartCaption.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlPartCaption.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_PartCaption.Name, fieldControlPartCaption);
            if (this.documentControl_ != null) documentControl_.SubScribe_Field((Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG), fieldControlPartCaption, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_PartCaption);
            fieldControlPartCaption.IsFieldReadOnly = true;
            // Status and WasStatus use the same control type, so nothing but the FIELD_ argument
            // keeps them apart. Swapping FIELD_Status and FIELD_WasStatus here would show each
            // value in the other's place without any error.
            fieldCaption = resources.GetString("fieldControlStatus.FieldCaptionToolTip");
            fieldDescription = resources.GetString("fieldControlStatus.FieldEditToolTip");
            fieldControlStatus.XmlValue = (string) @"";
            fieldControlStatus.ParentControl = this;
            fieldControlStatus.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Status,
                this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Status.AllowDBNull ,
            (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Status.Caption, this.toolTip1, fieldCaption, fieldDescription );   
            fieldControlStatus.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlStatus.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Status.Name, fieldControlStatus);
            if (this.documentControl_ != null) documentControl_.SubScribe_Field((Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG), fieldControlStatus, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Status);
            fieldControlStatus.IsFieldReadOnly = true;
            fieldCaption = resources.GetString("fieldControlWasStatus.FieldCaptionToolTip");
            fieldDescription = resources.GetString("fieldControlWasStatus.FieldEditToolTip");
            fieldControlWasStatus.XmlValue = (string) @"";
            fieldControlWasStatus.ParentControl = this;
            fieldControlWasStatus.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_WasStatus,
                this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_WasStatus.AllowDBNull ,
            (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_WasStatus.Caption, this.toolTip1, fieldCaption, fieldDescription );   
            fieldControlWasStatus.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlWasStatus.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_WasStatus.Name, fieldControlWasStatus);
            if (this.documentControl_ != null) documentControl_.SubScribe_Field((Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG), fieldControlWasStatus, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_WasStatus);
            fieldControlWasStatus.IsFieldReadOnly = true;
            // Note is registered last, so it is the final entry added to FieldControls before
            // base.ControlCollectionInit runs.
            fieldCaption = resources.GetString("fieldControlNote.FieldCaptionToolTip");
            fieldDescription = resources.GetString("fieldControlNote.FieldEditToolTip");
            fieldControlNote.XmlValue = (string) @"";
            fieldControlNote.ParentControl = this;
            fieldControlNote.ControlInit(this.GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Note,
                this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Note.AllowDBNull ,
            (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Note.Caption, this.toolTip1, fieldCaption, fieldDescription );   
            fieldControlNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlNote.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Note.Name, fieldControlNote);
            if (this.documentControl_ != null) documentControl_.SubScribe_Field((Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG), fieldControlNote, (this.Row as BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG).FIELD_Note);
            fieldControlNote.IsFieldReadOnly = true;
			// Runs only after all seven fields are registered in FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Returns false instead of throwing. If an exception occurs, FieldControls is not cleared
		/// and may still hold controls that were already disposed.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Starts true. Only an exception inside the try block, whether in the loop or in
			// Clear, turns it false.
			bool Result = true;

			try
			{
				// Walks FieldControls rather than the seven named fields, so it covers whatever
				// ControlCollectionInit registered. The public field references still point at the
				// controls after they are disposed.
				foreach (System.Collections.DictionaryEntry entry in FieldControls)
				{
                    // An entry that is not a FieldControlBase makes this cast throw
                    // InvalidCastException, which the catch turns into a false result.
                    BELLERIA.GUI.Win.Fields.FieldControlBase FieldControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value;
					// A new delegate for the same target and method compares equal, so this
					// removes the handler added in ControlCollectionInit.
					FieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					// Only the panel's child list is changed inside the loop. FieldControls is
					// emptied after the loop, so the enumeration stays valid.
					SydeVoRowPanelMain.Controls.Remove(FieldControl);
					// The control is removed from the panel before it is disposed, so the panel no
					// longer lists it once it is disposed.
					FieldControl.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				// The exception itself is dropped, and the caller sees only false.
				Result = false;
			}

			return Result;
		}

		/// <summary>
		/// Returns true only when all seven fields validate. For example, if Date fails, UserAction
		/// through Note are never asked, the result stays false, and AfterControlCollectionValidate
		/// still runs.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool Result = true;

            // && short-circuits. Validation stops at the first failing field, in the order listed,
            // and later fields are not checked.
            Result = Result && fieldControlUser.ValidateFieldValue();
            // Once Result is false, the && stops here, so ValidateFieldValue is not called for
            // Date or for any later field.
            Result = Result && fieldControlDate.ValidateFieldValue();
            Result = Result && fieldControlUserAction.ValidateFieldValue();
            Result = Result && fieldControlPartCaption.ValidateFieldValue();
            Result = Result && fieldControlStatus.ValidateFieldValue();
            Result = Result && fieldControlWasStatus.ValidateFieldValue();
            Result = Result && fieldControlNote.ValidateFieldValue();

            // Called whether validation passed or failed.
            AfterControlCollectionValidate();
            
            return Result;
		}

		#endregion

        /// <summary>
        /// Wired to the panel's Enter event in InitializeComponent, so it fires when focus moves
        /// into any part of the panel.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
			// Selection events are raised only at run time.
			if ( DesignMode )
			{
				return;
			}

			// Announces this control as the active IRowControl item through Rise_OnItemSelect,
			// whether the row is read-only or not.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

        #region Объявления классов
        
        /// <summary>
        /// Exposes the designer panel to the base class. It is the same panel whose child list
        /// doControlCollectionClear removes field controls from.
        /// </summary>
        protected override Panel PanelMain
        {
            get { return SydeVoRowPanelMain; }
        }

        /// <summary>
        /// Локализация элементов
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {   
            // Base localization runs first, and this control's own resources are applied after it.
            base.doLocalize(localizeParameters);

			// A fresh resource manager for this type is created on each call. It is shared by the
			// summary template and by all seven field controls.
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SydeVo_LOGRowControl));
            // The constructor also calls Localize, possibly before a row is assigned, so the
            // summary template is set only when Row exists.
            if ( this.Row != null ) this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            // The null checks let doLocalize run even when a field control has not been created
            // yet. In that case only that field is skipped.
            if (this.fieldControlUser != null)
            {
                // Each field resolves its texts from this control's resource set rather than its
                // own.
                this.fieldControlUser.InterfaceResourceSet = resources;
                this.fieldControlUser.Localize(localizeParameters);
            }
            if (this.fieldControlDate != null)
            {
                this.fieldControlDate.InterfaceResourceSet = resources;
                this.fieldControlDate.Localize(localizeParameters);
            }
            if (this.fieldControlUserAction != null)
            {
                this.fieldControlUserAction.InterfaceResourceSet = resources;
                this.fieldControlUserAction.Localize(localizeParameters);
            }
            if (this.fieldControlPartCaption != null)
            {
                this.fieldControlPartCaption.InterfaceResourceSet = resources;
                this.fieldControlPartCaption.Localize(localizeParameters);
            }
            if (this.fieldControlStatus != null)
            {
                this.fieldControlStatus.InterfaceResourceSet = resources;
                this.fieldControlStatus.Localize(localizeParameters);
            }
            if (this.fieldControlWasStatus != null)
            {
                this.fieldControlWasStatus.InterfaceResourceSet = resources;
                this.fieldControlWasStatus.Localize(localizeParameters);
            }
            if (this.fieldControlNote != null)
            {
                this.fieldControlNote.InterfaceResourceSet = resources;
                this.fieldControlNote.Localize(localizeParameters);
            }
        }
        #endregion Объявления классов

        #region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds only designer components. The field controls are children of the
			// panel, and Control.Dispose disposes child controls through the base call.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.	Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SydeVoRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlUser = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlDate = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlUserAction = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlPartCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlStatus = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlWasStatus = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.SydeVoRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // SydeVoRowPanelMain
            // 
            this.SydeVoRowPanelMain.AutoScroll = true;
            this.SydeVoRowPanelMain.Controls.Add(this.fieldControlUser);
            this.SydeVoRowPanelMain.Controls.Add(this.fieldControlDate);
            this.SydeVoRowPanelMain.Controls.Add(this.fieldControlUserAction);
            this.SydeVoRowPanelMain.Controls.Add(this.fieldControlPartCaption);
            this.SydeVoRowPanelMain.Controls.Add(this.fieldControlStatus);
            this.SydeVoRowPanelMain.Controls.Add(this.fieldControlWasStatus);
            this.SydeVoRowPanelMain.Controls.Add(this.fieldControlNote);
            this.SydeVoRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SydeVoRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.SydeVoRowPanelMain.Name = "SydeVoRowPanelMain";
            this.SydeVoRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.SydeVoRowPanelMain.TabIndex = 0;
            this.SydeVoRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlUser
            // 
            this.fieldControlUser.AllowNull = true;
            this.fieldControlUser.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70YzQt9C+0LLQsNGC0LXQu9GM");
            this.fieldControlUser.IsFieldReadOnly = false;
            this.fieldControlUser.Location = new System.Drawing.Point(20, 20);
            this.fieldControlUser.Name = "fieldControlUser";
            this.fieldControlUser.Row = null;
            this.fieldControlUser.Size = new System.Drawing.Size(450, 50);
            this.fieldControlUser.TabIndex = 1;
            this.fieldControlUser.Value = null;
            // 
            // fieldControlDate
            // 
            this.fieldControlDate.AllowNull = true;
            this.fieldControlDate.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjw==");
            this.fieldControlDate.IsFieldReadOnly = false;
            this.fieldControlDate.Location = new System.Drawing.Point(20, 70);
            this.fieldControlDate.Name = "fieldControlDate";
            this.fieldControlDate.Row = null;
            this.fieldControlDate.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDate.TabIndex = 1;
            this.fieldControlDate.Value = null;
            // 
            // fieldControlUserAction
            // 
            this.fieldControlUserAction.AllowNull = true;
            this.fieldControlUserAction.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQtdC50YHRgtCy0LjQtQ==");
            this.fieldControlUserAction.IsFieldReadOnly = false;
            this.fieldControlUserAction.Location = new System.Drawing.Point(20, 120);
            this.fieldControlUserAction.Name = "fieldControlUserAction";
            this.fieldControlUserAction.Row = null;
            this.fieldControlUserAction.Size = new System.Drawing.Size(450, 50);
            this.fieldControlUserAction.TabIndex = 1;
            this.fieldControlUserAction.Value = null;
            // 
            // fieldControlPartCaption
            // 
            this.fieldControlPartCaption.AllowNull = true;
            this.fieldControlPartCaption.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtSDRh9Cw0YHRgtC4");
            this.fieldControlPartCaption.IsFieldReadOnly = false;
            this.fieldControlPartCaption.Location = new System.Drawing.Point(20, 170);
            this.fieldControlPartCaption.Name = "fieldControlPartCaption";
            this.fieldControlPartCaption.Row = null;
            this.fieldControlPartCaption.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPartCaption.TabIndex = 1;
            this.fieldControlPartCaption.Value = null;
            // 
            // fieldControlStatus
            // 
            this.fieldControlStatus.AllowNull = true;
            this.fieldControlStatus.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGB0YLQvtGP0L3QuNC1");
            this.fieldControlStatus.IsFieldReadOnly = false;
            this.fieldControlStatus.Location = new System.Drawing.Point(20, 220);
            this.fieldControlStatus.Name = "fieldControlStatus";
            this.fieldControlStatus.Row = null;
            this.fieldControlStatus.Size = new System.Drawing.Size(450, 50);
            this.fieldControlStatus.TabIndex = 1;
            this.fieldControlStatus.Value = null;
            // 
            // fieldControlWasStatus
            // 
            this.fieldControlWasStatus.AllowNull = true;
            this.fieldControlWasStatus.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRi9C00YPRidC10LUg0KHQvtGB0YLQvtGP0L3QuNC1");
            this.fieldControlWasStatus.IsFieldReadOnly = false;
            this.fieldControlWasStatus.Location = new System.Drawing.Point(20, 270);
            this.fieldControlWasStatus.Name = "fieldControlWasStatus";
            this.fieldControlWasStatus.Row = null;
            this.fieldControlWasStatus.Size = new System.Drawing.Size(450, 50);
            this.fieldControlWasStatus.TabIndex = 1;
            this.fieldControlWasStatus.Value = null;
            // 
            // fieldControlNote
            // 
            this.fieldControlNote.AllowNull = true;
            this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
            this.fieldControlNote.IsFieldReadOnly = false;
            this.fieldControlNote.Location = new System.Drawing.Point(20, 320);
            this.fieldControlNote.Name = "fieldControlNote";
            this.fieldControlNote.Row = null;
            this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNote.TabIndex = 1;
            this.fieldControlNote.Value = null;
            // 
            // SydeVo_LOGRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SydeVoRowPanelMain);
            this.Name = "SydeVo_LOGRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.SydeVoRowPanelMain, 0);
            this.SydeVoRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
        #endregion Component Designer generated code
    }
}

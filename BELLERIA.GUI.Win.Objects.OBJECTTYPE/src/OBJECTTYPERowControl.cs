/*
 * Provides an editor panel for one OBJECTTYPE row, with one field control per row field: ten in a
 * left column and one at the top of a second column. Init first builds the layout helper from the
 * row, or from its parent collection when there is no row yet, and then hands off to the base
 * class. ControlCollectionInit binds each control to its field and registers it in FieldControls
 * under the field's name. It also subscribes each control to the hosting document control when
 * there is one. ControlCollectionSetValues and ControlCollectionChangeValues push a row's field
 * values into the same controls, and ControlCollectionValidate checks them in a fixed order.
 * doControlCollectionClear undoes the registration so that the controls can be built again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using System.ComponentModel;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Этот класс реализует контрол строки OBJECTTYPE
	/// </summary>
	public class OBJECTTYPERowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Parameterless constructor. It passes a null manager, so the main constructor skips
		/// localization and only builds the child controls.
		/// </summary>
		public OBJECTTYPERowControl()
			: this(null)
		{
		}

		/// <summary>
		/// Container that Dispose releases when disposing is true; it is disposed only if it is
		/// non-null.
		/// </summary>
		private IContainer components = null;

        protected string prop_extra_prefix = String.Empty;

		/// <summary>
		/// Builds the panel and its eleven field controls first, so that the localization that
		/// follows finds them non-null.
		/// </summary>
		public OBJECTTYPERowControl(IGUIObjectManager manager)
			: base(manager)
		{
			InitializeComponent();

			// Localization runs only when a manager was supplied and the control is not in design
			// mode, using the application's current culture.
			if (!DesignMode)
				if (manager != null)
					Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
		}

		/// <summary>
		/// Chooses the layout source before the base initialization runs, because the base may read
		/// propertiesFileName or propertiesFullFileName, and both dereference layoutHelper_.
		/// </summary>
		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit,
			BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
		{
			// When there is no row to edit, language and layout path come from the parent
			// collection's document, so parentRowCollection must then be non-null, or this line
			// throws NullReferenceException.
			if (rowToEdit == null)
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "OBJECTTYPE", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "OBJECTTYPE", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			// Base initialization is called last so that layoutHelper_ is already assigned for
			// anything it triggers.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

        
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

		/// <summary>
		/// Settings file name as reported by the layout helper built in Init; reading it before
		/// Init throws because layoutHelper_ is unset.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Full layout file path from the same helper, so it shares the same requirement that Init
		/// has run.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				return (layoutHelper_.FileName);
			}
		}

		/// <summary>
		/// Loads a row's field values into the existing controls and also gives each control the
		/// control's DocumentTypeMode and DocumentStructName. Row must be an OBJECTTYPE: the "as"
		/// cast yields null for any other row type, and the first member access then throws
		/// NullReferenceException. The base call runs after all eleven controls have been updated.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			this.fieldControlPackage.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_Package;
			this.fieldControlPackage.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlPackage.DocumentStructName = this.DocumentStructName;
			this.fieldControlCaption.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_Caption;
			this.fieldControlCaption.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlCaption.DocumentStructName = this.DocumentStructName;
			this.fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_Name;
			this.fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlName.DocumentStructName = this.DocumentStructName;
			this.fieldControlIsSingleInstance.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_IsSingleInstance;
			this.fieldControlIsSingleInstance.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlIsSingleInstance.DocumentStructName = this.DocumentStructName;
			this.fieldControlChooseView.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_ChooseView;
			this.fieldControlChooseView.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlChooseView.DocumentStructName = this.DocumentStructName;
			this.fieldControlAllowRefToObject.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_AllowRefToObject;
			this.fieldControlAllowRefToObject.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlAllowRefToObject.DocumentStructName = this.DocumentStructName;
			this.fieldControlAllowSearch.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_AllowSearch;
			this.fieldControlAllowSearch.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlAllowSearch.DocumentStructName = this.DocumentStructName;
			this.fieldControlReplicaType.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_ReplicaType;
			this.fieldControlReplicaType.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlReplicaType.DocumentStructName = this.DocumentStructName;
			this.fieldControlTheComment.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_TheComment;
			this.fieldControlTheComment.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlTheComment.DocumentStructName = this.DocumentStructName;
			this.fieldControlshablonBrief.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_shablonBrief;
			this.fieldControlshablonBrief.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlshablonBrief.DocumentStructName = this.DocumentStructName;
			this.fieldControlIsJournalChange.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_IsJournalChange;
			this.fieldControlIsJournalChange.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlIsJournalChange.DocumentStructName = this.DocumentStructName;

			// Base processing runs only after every field control holds the new row's values.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Maps a field name to its control by exact, case-sensitive match. For example, "Name"
		/// returns fieldControlName, while "name" or an unknown field returns null, so callers must
		/// handle a null result.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl res = null;

			switch (fieldName)
			{
				case "Package":
					res = this.fieldControlPackage;
					break;
				case "Caption":
					res = this.fieldControlCaption;
					break;
				case "Name":
					res = this.fieldControlName;
					break;
				case "IsSingleInstance":
					res = this.fieldControlIsSingleInstance;
					break;
				case "ChooseView":
					res = this.fieldControlChooseView;
					break;
				case "AllowRefToObject":
					res = this.fieldControlAllowRefToObject;
					break;
				case "AllowSearch":
					res = this.fieldControlAllowSearch;
					break;
				case "ReplicaType":
					res = this.fieldControlReplicaType;
					break;
				case "TheComment":
					res = this.fieldControlTheComment;
					break;
				case "shablonBrief":
					res = this.fieldControlshablonBrief;
					break;
				case "IsJournalChange":
					res = this.fieldControlIsJournalChange;
					break;
			}
			return res;
		}


		/// <summary>
		/// Rebinds every control to the matching field of the given row through ChangeField,
		/// passing the row as well. Like ControlCollectionSetValues, it requires an OBJECTTYPE row
		/// and throws NullReferenceException for any other type.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			this.fieldControlPackage.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_Package, Row);
			this.fieldControlCaption.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_Caption, Row);
			this.fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_Name, Row);
			this.fieldControlIsSingleInstance.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_IsSingleInstance, Row);
			this.fieldControlChooseView.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_ChooseView, Row);
			this.fieldControlAllowRefToObject.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_AllowRefToObject, Row);
			this.fieldControlAllowSearch.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_AllowSearch, Row);
			this.fieldControlReplicaType.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_ReplicaType, Row);
			this.fieldControlTheComment.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_TheComment, Row);
			this.fieldControlshablonBrief.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_shablonBrief, Row);
			this.fieldControlIsJournalChange.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE).FIELD_IsJournalChange, Row);

			// The base class is told only after all eleven controls point at the new row's fields.
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Wires each field control to the current Row in the same five steps: look up tooltips,
		/// reset XmlValue, set the parent, initialize it from the field's nullability and caption,
		/// then hook change and error events. Each control is then registered in FieldControls and,
		/// if a document control exists, subscribed with it. The direct cast throws
		/// InvalidCastException if Row is not an OBJECTTYPE.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Tooltips and, in doLocalize, interface strings both come from this type's resources,
			// keyed as "<control name>.FieldCaptionToolTip" and "<control name>.FieldEditToolTip".
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OBJECTTYPERowControl));
			BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE objectTypeRow = (BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE)Row;
			string fieldCaptionToolTip = String.Empty;
			string fieldEditToolTip = String.Empty;
			string defaultValue = String.Empty;
			// GetString returns null for a missing key, so a control may receive null tooltip
			// text.
			fieldCaptionToolTip = resources.GetString("fieldControlPackage.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlPackage.FieldEditToolTip");
			fieldControlPackage.XmlValue = "";
			fieldControlPackage.ParentControl = (IRowControl)this;
			// Whether the control accepts an empty value and what caption it shows come from the
			// field's AllowDBNull and Caption, not from the AllowNull and FieldCaption values set
			// in InitializeComponent.
			fieldControlPackage.ControlInit(this.GUIManager, Row, objectTypeRow.FIELD_Package, ReadOnly, this.Manager, ((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_Package).AllowDBNull, 
				((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_Package).Caption,
				this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			// Every control shares the same two handlers, so edits and errors from any field reach
			// this row control.
			this.fieldControlPackage.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlPackage.OnSetError += new EventHandler(fieldControl_OnSetError);

			// The key is the field's own Name. Under the IDictionary contract, adding an existing
			// key throws, so doControlCollectionClear must run before this method is called again.
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_Package).Name, this.fieldControlPackage);

			// Subscription happens only when the control is hosted by a document control, and that
			// object must implement IObjectUISubscriber, or the cast throws.
			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlPackage, objectTypeRow.FIELD_Package);

			fieldCaptionToolTip = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlCaption.FieldEditToolTip");
			fieldControlCaption.XmlValue = "";
			fieldControlCaption.ParentControl = (IRowControl)this;
			fieldControlCaption.ControlInit(this.GUIManager, Row, objectTypeRow.FIELD_Caption, ReadOnly, this.Manager, ((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_Caption).AllowDBNull, 
				((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_Caption).Caption,
				this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			this.fieldControlCaption.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlCaption.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_Caption).Name, this.fieldControlCaption);

			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlCaption, objectTypeRow.FIELD_Caption);

			fieldCaptionToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
			fieldControlName.XmlValue = "";
			fieldControlName.ParentControl = (IRowControl)this;
			fieldControlName.ControlInit(this.GUIManager, Row, objectTypeRow.FIELD_Name, ReadOnly, this.Manager, ((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_Name).AllowDBNull, 
				((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_Name).Caption,
				this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			this.fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_Name).Name, this.fieldControlName);

			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlName, objectTypeRow.FIELD_Name);

			fieldCaptionToolTip = resources.GetString("fieldControlIsSingleInstance.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlIsSingleInstance.FieldEditToolTip");
			fieldControlIsSingleInstance.XmlValue = "";
			fieldControlIsSingleInstance.ParentControl = (IRowControl)this;
			fieldControlIsSingleInstance.ControlInit(this.GUIManager, Row, objectTypeRow.FIELD_IsSingleInstance, ReadOnly, this.Manager, ((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_IsSingleInstance).AllowDBNull, 
				((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_IsSingleInstance).Caption,
				this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			this.fieldControlIsSingleInstance.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlIsSingleInstance.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_IsSingleInstance).Name, this.fieldControlIsSingleInstance);

			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlIsSingleInstance, objectTypeRow.FIELD_IsSingleInstance);

			fieldCaptionToolTip = resources.GetString("fieldControlChooseView.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlChooseView.FieldEditToolTip");
			fieldControlChooseView.XmlValue = "";
			fieldControlChooseView.ParentControl = (IRowControl)this;
			fieldControlChooseView.ControlInit(this.GUIManager, Row, objectTypeRow.FIELD_ChooseView, ReadOnly, this.Manager, ((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_ChooseView).AllowDBNull, 
				((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_ChooseView).Caption,
				this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			this.fieldControlChooseView.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlChooseView.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_ChooseView).Name, this.fieldControlChooseView);

			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlChooseView, objectTypeRow.FIELD_ChooseView);

			fieldCaptionToolTip = resources.GetString("fieldControlAllowRefToObject.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlAllowRefToObject.FieldEditToolTip");
			fieldControlAllowRefToObject.XmlValue = "";
			fieldControlAllowRefToObject.ParentControl = (IRowControl)this;
			fieldControlAllowRefToObject.ControlInit(this.GUIManager, Row, objectTypeRow.FIELD_AllowRefToObject, ReadOnly, this.Manager, ((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_AllowRefToObject).AllowDBNull, 
				((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_AllowRefToObject).Caption,
				this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			this.fieldControlAllowRefToObject.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlAllowRefToObject.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_AllowRefToObject).Name, this.fieldControlAllowRefToObject);

			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlAllowRefToObject, objectTypeRow.FIELD_AllowRefToObject);

			fieldCaptionToolTip = resources.GetString("fieldControlAllowSearch.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlAllowSearch.FieldEditToolTip");
			fieldControlAllowSearch.XmlValue = "";
			fieldControlAllowSearch.ParentControl = (IRowControl)this;
			fieldControlAllowSearch.ControlInit(this.GUIManager, Row, objectTypeRow.FIELD_AllowSearch, ReadOnly, this.Manager, ((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_AllowSearch).AllowDBNull, 
				((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_AllowSearch).Caption,
				this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			this.fieldControlAllowSearch.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlAllowSearch.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_AllowSearch).Name, this.fieldControlAllowSearch);

			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlAllowSearch, objectTypeRow.FIELD_AllowSearch);

			fieldCaptionToolTip = resources.GetString("fieldControlReplicaType.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlReplicaType.FieldEditToolTip");
			fieldControlReplicaType.XmlValue = "";
			fieldControlReplicaType.ParentControl = (IRowControl)this;
			fieldControlReplicaType.ControlInit(this.GUIManager, Row, objectTypeRow.FIELD_ReplicaType, ReadOnly, this.Manager, ((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_ReplicaType).AllowDBNull, 
				((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_ReplicaType).Caption,
				this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			this.fieldControlReplicaType.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlReplicaType.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_ReplicaType).Name, this.fieldControlReplicaType);

			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlReplicaType, objectTypeRow.FIELD_ReplicaType);

			fieldCaptionToolTip = resources.GetString("fieldControlTheComment.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlTheComment.FieldEditToolTip");
			fieldControlTheComment.XmlValue = "";
			fieldControlTheComment.ParentControl = (IRowControl)this;
			fieldControlTheComment.ControlInit(this.GUIManager, Row, objectTypeRow.FIELD_TheComment, ReadOnly, this.Manager, ((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_TheComment).AllowDBNull, 
				((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_TheComment).Caption,
				this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			this.fieldControlTheComment.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlTheComment.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_TheComment).Name, this.fieldControlTheComment);

			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlTheComment, objectTypeRow.FIELD_TheComment);

			fieldCaptionToolTip = resources.GetString("fieldControlshablonBrief.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlshablonBrief.FieldEditToolTip");
			fieldControlshablonBrief.XmlValue = "";
			fieldControlshablonBrief.ParentControl = (IRowControl)this;
			fieldControlshablonBrief.ControlInit(this.GUIManager, Row, objectTypeRow.FIELD_shablonBrief, ReadOnly, this.Manager, ((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_shablonBrief).AllowDBNull, 
				((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_shablonBrief).Caption,
				this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			this.fieldControlshablonBrief.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlshablonBrief.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_shablonBrief).Name, this.fieldControlshablonBrief);

			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlshablonBrief, objectTypeRow.FIELD_shablonBrief);

			fieldCaptionToolTip = resources.GetString("fieldControlIsJournalChange.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlIsJournalChange.FieldEditToolTip");
			fieldControlIsJournalChange.XmlValue = "";
			fieldControlIsJournalChange.ParentControl = (IRowControl)this;
			fieldControlIsJournalChange.ControlInit(this.GUIManager, Row, objectTypeRow.FIELD_IsJournalChange, ReadOnly, this.Manager, ((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_IsJournalChange).AllowDBNull, 
				((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_IsJournalChange).Caption,
				this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			this.fieldControlIsJournalChange.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlIsJournalChange.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)objectTypeRow.FIELD_IsJournalChange).Name, this.fieldControlIsJournalChange);

			if (documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlIsJournalChange, objectTypeRow.FIELD_IsJournalChange);

			// The base runs after all eleven controls are registered, so it sees a full
			// FieldControls collection.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Detaches, removes and disposes every control registered in FieldControls, then empties
		/// the collection. OnDataChanged removal works with a new delegate because delegates
		/// compare by target and method. Clearing happens after the loop, because changing the
		/// collection while enumerating it would throw. Any exception returns false and skips
		/// Clear, so some controls may already be disposed while still registered.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool res = true;
			try
			{
				foreach (System.Collections.DictionaryEntry item in FieldControls)
				{
					FieldControlBase ctl = (FieldControlBase)item.Value;
					ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);

					this.OBJECTTYPERowPanelMain.Controls.Remove(ctl);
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

	
		/// <summary>
		/// Validates the fields in on-screen order with short-circuit "&amp;&amp;". Once one check
		/// fails, the later ones are not called. For example, if Caption fails, the controls from
		/// Name through IsJournalChange are never validated, and the method returns false.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool controlCollectionValid = true;

			controlCollectionValid = controlCollectionValid && this.fieldControlPackage.ValidateFieldValue();
			controlCollectionValid = controlCollectionValid && this.fieldControlCaption.ValidateFieldValue();
			controlCollectionValid = controlCollectionValid && this.fieldControlName.ValidateFieldValue();
			controlCollectionValid = controlCollectionValid && this.fieldControlIsSingleInstance.ValidateFieldValue();
			controlCollectionValid = controlCollectionValid && this.fieldControlChooseView.ValidateFieldValue();
			controlCollectionValid = controlCollectionValid && this.fieldControlAllowRefToObject.ValidateFieldValue();
			controlCollectionValid = controlCollectionValid && this.fieldControlAllowSearch.ValidateFieldValue();
			controlCollectionValid = controlCollectionValid && this.fieldControlReplicaType.ValidateFieldValue();
			controlCollectionValid = controlCollectionValid && this.fieldControlTheComment.ValidateFieldValue();
			controlCollectionValid = controlCollectionValid && this.fieldControlshablonBrief.ValidateFieldValue();
			controlCollectionValid = controlCollectionValid && this.fieldControlIsJournalChange.ValidateFieldValue();

			// Runs whether or not validation passed, and before the result is returned.
			AfterControlCollectionValidate();

			return controlCollectionValid;
		}

		/// <summary>
		/// When focus enters the main panel, raises item selection with this row control as the
		/// active IRowControl item. In design mode it returns early so nothing is raised.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (this.DesignMode) return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}


		/// <summary>
		/// The panel that hosts every field control; doControlCollectionClear removes controls from
		/// this same panel.
		/// </summary>
		protected override Panel PanelMain
		{
			get
			{
				return this.OBJECTTYPERowPanelMain;
			}
		}

		/// <summary>
		/// Localizes the base first, then loads the row's summary template from this type's
		/// resources when a row is bound. It then gives each field control the shared resource set
		/// before localizing it. The null checks let this run even when a control has not been
		/// created.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OBJECTTYPERowControl));
			// The template is written onto the row itself, so it changes whenever the control is
			// localized again.
			if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

			if (fieldControlPackage != null)
			{
				fieldControlPackage.InterfaceResourceSet = resources;
				fieldControlPackage.Localize(localizeParameters);
			}
			if (fieldControlCaption != null)
			{
				fieldControlCaption.InterfaceResourceSet = resources;
				fieldControlCaption.Localize(localizeParameters);
			}
			if (fieldControlName != null)
			{
				fieldControlName.InterfaceResourceSet = resources;
				fieldControlName.Localize(localizeParameters);
			}
			if (fieldControlIsSingleInstance != null)
			{
				fieldControlIsSingleInstance.InterfaceResourceSet = resources;
				fieldControlIsSingleInstance.Localize(localizeParameters);
			}
			if (fieldControlChooseView != null)
			{
				fieldControlChooseView.InterfaceResourceSet = resources;
				fieldControlChooseView.Localize(localizeParameters);
			}
			if (fieldControlAllowRefToObject != null)
			{
				fieldControlAllowRefToObject.InterfaceResourceSet = resources;
				fieldControlAllowRefToObject.Localize(localizeParameters);
			}
			if (fieldControlAllowSearch != null)
			{
				fieldControlAllowSearch.InterfaceResourceSet = resources;
				fieldControlAllowSearch.Localize(localizeParameters);
			}
			if (fieldControlReplicaType != null)
			{
				fieldControlReplicaType.InterfaceResourceSet = resources;
				fieldControlReplicaType.Localize(localizeParameters);
			}
			if (fieldControlTheComment != null)
			{
				fieldControlTheComment.InterfaceResourceSet = resources;
				fieldControlTheComment.Localize(localizeParameters);
			}
			if (fieldControlshablonBrief != null)
			{
				fieldControlshablonBrief.InterfaceResourceSet = resources;
				fieldControlshablonBrief.Localize(localizeParameters);
			}
			if (fieldControlIsJournalChange != null)
			{
				fieldControlIsJournalChange.InterfaceResourceSet = resources;
				fieldControlIsJournalChange.Localize(localizeParameters);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the managed container is released here, and only during explicit disposal; the
			// base then disposes the child controls.
			if (disposing && (components != null))
			{
				components.Dispose();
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
			this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlPackage = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlIsSingleInstance = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlChooseView = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlAllowRefToObject = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlAllowSearch = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlReplicaType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlTheComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlshablonBrief = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlIsJournalChange = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.OBJECTTYPERowPanelMain.SuspendLayout();
			this.SuspendLayout();
			//
			// OBJECTTYPERowPanelMain
			//
			this.OBJECTTYPERowPanelMain.AutoScroll = true;
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlPackage);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlCaption);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlName);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlIsSingleInstance);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlChooseView);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAllowRefToObject);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAllowSearch);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlReplicaType);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTheComment);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlshablonBrief);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlIsJournalChange);
			this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
			this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.OBJECTTYPERowPanelMain.TabIndex = 0;
			this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			//
			// fieldControlPackage
			//
			this.fieldControlPackage.AllowNull = true;
			this.fieldControlPackage.FieldCaption = ((string)(SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40LU=")));
			this.fieldControlPackage.IsFieldReadOnly = false;
			this.fieldControlPackage.Location = new System.Drawing.Point(20, 20);
			this.fieldControlPackage.Name = "fieldControlPackage";
			this.fieldControlPackage.Row = null;
			this.fieldControlPackage.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPackage.TabIndex = 1;
			this.fieldControlPackage.Value = null;
			//
			// fieldControlCaption
			//
			this.fieldControlCaption.AllowNull = true;
			this.fieldControlCaption.FieldCaption = ((string)(SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==")));
			this.fieldControlCaption.IsFieldReadOnly = false;
			this.fieldControlCaption.Location = new System.Drawing.Point(20, 70);
			this.fieldControlCaption.Name = "fieldControlCaption";
			this.fieldControlCaption.Row = null;
			this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCaption.TabIndex = 1;
			this.fieldControlCaption.Value = null;
			//
			// fieldControlName
			//
			this.fieldControlName.AllowNull = true;
			this.fieldControlName.FieldCaption = ((string)(SystemUtils.StringFromBase64String("0JrQvtC0")));
			this.fieldControlName.IsFieldReadOnly = false;
			this.fieldControlName.Location = new System.Drawing.Point(20, 120);
			this.fieldControlName.Name = "fieldControlName";
			this.fieldControlName.Row = null;
			this.fieldControlName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlName.TabIndex = 1;
			this.fieldControlName.Value = null;
			//
			// fieldControlIsSingleInstance
			//
			this.fieldControlIsSingleInstance.AllowNull = true;
			this.fieldControlIsSingleInstance.FieldCaption = ((string)(SystemUtils.StringFromBase64String("0JTQvtC/0YPRgdC60LDQtdGC0YHRjyDRgtC+0LvRjNC60L4g0L7QtNC40L0g0L7QsdGK0LXQutGC")));
			this.fieldControlIsSingleInstance.IsFieldReadOnly = false;
			this.fieldControlIsSingleInstance.Location = new System.Drawing.Point(20, 170);
			this.fieldControlIsSingleInstance.Name = "fieldControlIsSingleInstance";
			this.fieldControlIsSingleInstance.Row = null;
			this.fieldControlIsSingleInstance.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsSingleInstance.TabIndex = 1;
			this.fieldControlIsSingleInstance.Value = null;
			//
			// fieldControlChooseView
			//
			this.fieldControlChooseView.AllowNull = true;
			this.fieldControlChooseView.FieldCaption = ((string)(SystemUtils.StringFromBase64String("0J/RgNC10LTRgdGC0LDQstC70LXQvdC40LUg0LTQu9GPINCy0YvQsdC+0YDQsA==")));
			this.fieldControlChooseView.IsFieldReadOnly = false;
			this.fieldControlChooseView.Location = new System.Drawing.Point(20, 220);
			this.fieldControlChooseView.Name = "fieldControlChooseView";
			this.fieldControlChooseView.Row = null;
			this.fieldControlChooseView.Size = new System.Drawing.Size(450, 50);
			this.fieldControlChooseView.TabIndex = 1;
			this.fieldControlChooseView.Value = null;
			//
			// fieldControlAllowRefToObject
			//
			this.fieldControlAllowRefToObject.AllowNull = true;
			this.fieldControlAllowRefToObject.FieldCaption = ((string)(SystemUtils.StringFromBase64String("0J7RgtC+0LHRgNCw0LbQsNGC0Ywg0L/RgNC4INCy0YvQsdC+0YDQtSDRgdGB0YvQu9C60Lg=")));
			this.fieldControlAllowRefToObject.IsFieldReadOnly = false;
			this.fieldControlAllowRefToObject.Location = new System.Drawing.Point(20, 270);
			this.fieldControlAllowRefToObject.Name = "fieldControlAllowRefToObject";
			this.fieldControlAllowRefToObject.Row = null;
			this.fieldControlAllowRefToObject.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowRefToObject.TabIndex = 1;
			this.fieldControlAllowRefToObject.Value = null;
			//
			// fieldControlAllowSearch
			//
			this.fieldControlAllowSearch.AllowNull = true;
			this.fieldControlAllowSearch.FieldCaption = ((string)(SystemUtils.StringFromBase64String("0J7RgtC+0LHRgNCw0LbQsNGC0Ywg0L/RgNC4INC/0L7QuNGB0LrQtQ==")));
			this.fieldControlAllowSearch.IsFieldReadOnly = false;
			this.fieldControlAllowSearch.Location = new System.Drawing.Point(20, 320);
			this.fieldControlAllowSearch.Name = "fieldControlAllowSearch";
			this.fieldControlAllowSearch.Row = null;
			this.fieldControlAllowSearch.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowSearch.TabIndex = 1;
			this.fieldControlAllowSearch.Value = null;
			//
			// fieldControlReplicaType
			//
			this.fieldControlReplicaType.AllowNull = true;
			this.fieldControlReplicaType.FieldCaption = ((string)(SystemUtils.StringFromBase64String("0KLQuNC/INGA0LXQv9C70LjQutCw0YbQuNC4")));
			this.fieldControlReplicaType.IsFieldReadOnly = false;
			this.fieldControlReplicaType.Location = new System.Drawing.Point(20, 370);
			this.fieldControlReplicaType.Name = "fieldControlReplicaType";
			this.fieldControlReplicaType.Row = null;
			this.fieldControlReplicaType.Size = new System.Drawing.Size(450, 50);
			this.fieldControlReplicaType.TabIndex = 1;
			this.fieldControlReplicaType.Value = null;
			//
			// fieldControlTheComment
			//
			this.fieldControlTheComment.AllowNull = true;
			this.fieldControlTheComment.FieldCaption = ((string)(SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==")));
			this.fieldControlTheComment.IsFieldReadOnly = false;
			this.fieldControlTheComment.Location = new System.Drawing.Point(20, 420);
			this.fieldControlTheComment.Name = "fieldControlTheComment";
			this.fieldControlTheComment.Row = null;
			this.fieldControlTheComment.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheComment.TabIndex = 1;
			this.fieldControlTheComment.Value = null;
			//
			// fieldControlshablonBrief
			//
			this.fieldControlshablonBrief.AllowNull = true;
			this.fieldControlshablonBrief.FieldCaption = ((string)(SystemUtils.StringFromBase64String("0KjQsNCx0LvQvtC9INC00LvRjyDQutGA0LDRgtC60L7Qs9C+INC+0YLQvtCx0YDQsNC20LXQvdC40Y8=")));
			this.fieldControlshablonBrief.IsFieldReadOnly = false;
			this.fieldControlshablonBrief.Location = new System.Drawing.Point(20, 470);
			this.fieldControlshablonBrief.Name = "fieldControlshablonBrief";
			this.fieldControlshablonBrief.Row = null;
			this.fieldControlshablonBrief.Size = new System.Drawing.Size(450, 50);
			this.fieldControlshablonBrief.TabIndex = 1;
			this.fieldControlshablonBrief.Value = null;
			//
			// fieldControlIsJournalChange
			//
			this.fieldControlIsJournalChange.AllowNull = true;
			this.fieldControlIsJournalChange.FieldCaption = ((string)(SystemUtils.StringFromBase64String("0JLQtdGB0YLQuCDQttGD0YDQvdCw0Lsg0LjQt9C80LXQvdC10L3QuNC5")));
			this.fieldControlIsJournalChange.IsFieldReadOnly = false;
			this.fieldControlIsJournalChange.Location = new System.Drawing.Point(490, 20);
			this.fieldControlIsJournalChange.Name = "fieldControlIsJournalChange";
			this.fieldControlIsJournalChange.Row = null;
			this.fieldControlIsJournalChange.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsJournalChange.TabIndex = 1;
			this.fieldControlIsJournalChange.Value = null;
			//
			// OBJECTTYPERowControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.OBJECTTYPERowPanelMain);
			this.Name = "OBJECTTYPERowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
			this.OBJECTTYPERowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// The custom-code hooks below override the base hooks with empty bodies, so this row type
		/// adds no behaviour at those points.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
			
		}

		protected override void BeforeClose_CustomCode(CancelEventArgs args)
		{
			
		}
		protected override void AfterControlCollectionValidate_CustomCode()
		{
			
		}

		protected override void AfterFormDesign_CustomCode()
		{
			
		}

		protected override void AfterSetButtons_CustomCode()
		{
			
		}
		protected override void AfterDelete_CustomCode()
		{
			
		}

		protected override void AfterEdit_CustomCode()
		{
			
		}

		protected override void AfterSelection_CustomCode()
		{
			
		}

		protected override void BeforeEdit_CustomCode()
		{
			
		}

		/// <summary>
		/// Panel that owns the eleven field controls. The panel is 734 by 320 pixels with
		/// AutoScroll on. Ten controls sit in a column at x 20, with y stepping by 50 from 20 to
		/// 470, so that column reaches 520 pixels and needs scrolling. IsJournalChange sits at x
		/// 490, y 20.
		/// </summary>
		private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
		/// <summary>
		/// Editor for the Package field, keyed "Package" in GetFieldControl.
		/// </summary>
		public FieldControlDocument fieldControlPackage;
		/// <summary>
		/// Two string editors for the Caption and Name fields.
		/// </summary>
		public FieldControlString fieldControlCaption;
		public FieldControlString fieldControlName;
		/// <summary>
		/// Enum editor for IsSingleInstance.
		/// </summary>
		public FieldControlEnum fieldControlIsSingleInstance;
		/// <summary>
		/// Row-type editor for ChooseView, keyed "ChooseView".
		/// </summary>
		public FieldControlRow fieldControlChooseView;
		/// <summary>
		/// The three enum editors for AllowRefToObject, AllowSearch and ReplicaType.
		/// </summary>
		public FieldControlEnum fieldControlAllowRefToObject;
		public FieldControlEnum fieldControlAllowSearch;
		public FieldControlEnum fieldControlReplicaType;
		/// <summary>
		/// Memo editor bound to TheComment.
		/// </summary>
		public FieldControlMemo fieldControlTheComment;
		/// <summary>
		/// String editor for shablonBrief, whose lowercase key in GetFieldControl must match
		/// exactly.
		/// </summary>
		public FieldControlString fieldControlshablonBrief;
		/// <summary>
		/// Enum editor for IsJournalChange, the only control placed in the second column.
		/// </summary>
		public FieldControlEnum fieldControlIsJournalChange;

    }
}

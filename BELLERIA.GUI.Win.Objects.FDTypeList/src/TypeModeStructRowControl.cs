/*
 * Edits one TypeModeStruct row in a WinForms panel through six field controls: an integer
 * sequence, a row reference and four enum fields for read, add, edit and delete. Init builds a
 * LayoutHelper from the row's language and layout path, or from the parent collection's document
 * when there is no row, and then hands over to the base Init. ControlCollectionInit binds each
 * control to its row field, wires its change and error handlers, registers it in FieldControls
 * under the field name and subscribes it with the document control. ControlCollectionSetValues
 * pushes row values into the controls, ControlCollectionChangeValues pushes edits back, and
 * ControlCollectionValidate checks all six. doLocalize reapplies resources to the controls, and
 * doControlCollectionClear unhooks and disposes everything registered in FieldControls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;

using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
	/// <summary>
 /// TypeModeStructRowControl of FDTypeList
/// </summary>
	public class TypeModeStructRowControl :
		PieceRowControlBase,
		IRowControl,
		IActiveItem,
		IControlLocalizator
	{
		/// <summary>
		/// Panel that hosts all six field controls. PanelMain returns it to the base class, and
		/// doControlCollectionClear removes the registered controls from it.
		/// </summary>
		private System.Windows.Forms.Panel FDTypeListRowPanelMain;
		/// <summary>
		/// The field controls are public so outside code can reach them directly; GetFieldControl
		/// maps field names onto these same instances.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlStruct;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowRead;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowAdd;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowEdit;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowDelete;
		/// <summary>
		/// Passes a null manager, so the other constructor builds the child controls but skips
		/// localization.
		/// </summary>
		public TypeModeStructRowControl() : this(null) { }
		/// <summary>
		/// Starts empty and is set only through setPropertiesPrefix.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;

		/// <summary>
		/// Dispose disposes this container only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must run first because Localize reaches into the field controls it
		/// creates. Localization uses the current application culture and runs only at run time and
		/// only when a manager is supplied.
		/// </summary>
		public TypeModeStructRowControl(IGUIObjectManager manager) :
			base(manager)
		{
			InitializeComponent();

			if (!DesignMode && manager != null)
			{
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture , false , true , false));
			}
		}

		/// <summary>
		/// layoutHelper_ is assigned before base.Init so that the properties file getters below
		/// have a helper to read. When rowToEdit is null, the language and layout path come from
		/// parentRowCollection.Document, so parentRowCollection must then be non-null. Both
		/// branches use the fixed name "TypeModeStruct" and an empty third argument.
		/// </summary>
		public override void Init( IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly )
		{
			if (rowToEdit == null)
			   layoutHelper_ = new LayoutHelper( LayoutHelper.LayoutTypeEnum.RowControl ,
												 "TypeModeStruct" ,
												 String.Empty,
												  parentRowCollection.Document.Language,
												  parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
			   layoutHelper_ = new LayoutHelper( LayoutHelper.LayoutTypeEnum.RowControl ,
											 "TypeModeStruct" ,
											  String.Empty,
												rowToEdit.Language ,
												rowToEdit.Manager.SessionInfo.PathLayouts);

			// The base Init is called only after layoutHelper_ has been set.
			base.Init( guiManager, rowToEdit, parentRowCollection, documentControl, readOnly );
		}
		/// <summary>
		/// Only stores the prefix; nothing else runs.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
   prop_extra_prefix = prefix;

		}

                /// <summary>
                /// Both property file names come from layoutHelper_, so they depend on Init having
                /// run first.
                /// </summary>
                protected override string propertiesFileName
                {
	get{return layoutHelper_.GetSettingsFileName();}
                        }
                        	protected override string propertiesFullFileName
                {
	get{return layoutHelper_.FileName;}
                        }
		/// <summary>
		/// Row is cast with `as`, so a row that is not a TypeModeStruct gives null and the first
		/// member access throws. Each control gets its field value plus the document type mode and
		/// struct name, and then the base class finishes with its own values.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_Sequence;
			fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlSequence.DocumentStructName = this.DocumentStructName;
			fieldControlStruct.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_Struct;
			fieldControlStruct.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlStruct.DocumentStructName = this.DocumentStructName;
			fieldControlAllowRead.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowRead;
			fieldControlAllowRead.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlAllowRead.DocumentStructName = this.DocumentStructName;
			fieldControlAllowAdd.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowAdd;
			fieldControlAllowAdd.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlAllowAdd.DocumentStructName = this.DocumentStructName;
			fieldControlAllowEdit.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowEdit;
			fieldControlAllowEdit.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlAllowEdit.DocumentStructName = this.DocumentStructName;
			fieldControlAllowDelete.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowDelete;
			fieldControlAllowDelete.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlAllowDelete.DocumentStructName = this.DocumentStructName;
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// The match is exact and case-sensitive. For example, "AllowRead" returns
		/// fieldControlAllowRead, while "allowread" or any unlisted name returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
		    IFieldControl result = null;
		    switch (fieldName)
		    {
		        case "Sequence" : result=fieldControlSequence; break;
		        case "Struct" : result=fieldControlStruct; break;
		        case "AllowRead" : result=fieldControlAllowRead; break;
		        case "AllowAdd" : result=fieldControlAllowAdd; break;
		        case "AllowEdit" : result=fieldControlAllowEdit; break;
		        case "AllowDelete" : result=fieldControlAllowDelete; break;
		    }
		    return result;
		}

		/// <summary>
		/// Each control writes its edited value back into the matching field of Row, in the same
		/// field order as ControlCollectionSetValues. The base class runs afterwards.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_Sequence , Row );
			fieldControlStruct.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_Struct , Row );
			fieldControlAllowRead.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowRead , Row );
			fieldControlAllowAdd.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowAdd , Row );
			fieldControlAllowEdit.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowEdit , Row );
			fieldControlAllowDelete.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowDelete , Row );
			base.ControlCollectionChangeValues(Row);
		}
		/// <summary>
		/// The resource manager for this type supplies the caption and edit tooltips, looked up by
		/// the key "&lt;controlName&gt;.FieldCaptionToolTip" or
		/// "&lt;controlName&gt;.FieldEditToolTip". The six blocks below follow one pattern.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager res = new ComponentResourceManager(typeof(TypeModeStructRowControl));
			string tmpCaptionToolTip = string.Empty;
			string tmpEditToolTip = string.Empty;
			//Control fieldControlSequence
			tmpCaptionToolTip = res.GetString("fieldControlSequence.FieldCaptionToolTip");
			tmpEditToolTip = res.GetString("fieldControlSequence.FieldEditToolTip");
		// Per field, the steps are: clear XmlValue, set ParentControl, call ControlInit with the
		// row field, its AllowDBNull and Caption, the shared toolTip1 and both tooltips, then hook
		// the handlers and register the control.
		fieldControlSequence.XmlValue = "";
		fieldControlSequence.ParentControl = this;
		fieldControlSequence.ControlInit(
					this.GUIManager, (Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct),
					(Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_Sequence,
					this.ReadOnly,
					this.Manager,
					(Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_Sequence.AllowDBNull,
					(Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_Sequence.Caption,
					this.toolTip1,
					tmpCaptionToolTip,
					tmpEditToolTip);
			// Only OnDataChanged is unhooked again in doControlCollectionClear; the OnSetError
			// subscription is left in place there.
			fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			// The key is the row field's Name, which is the lookup key for this control
			// afterwards. Adding a key that is already present makes the dictionary Add throw, so
			// FieldControls must be emptied, as doControlCollectionClear does, before this method
			// runs again.
			FieldControls.Add((Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_Sequence.Name, this.fieldControlSequence);

			// Without a document control the field is still fully bound to the row, just not
			// subscribed at document level.
			if (documentControl_ != null)
				documentControl_.SubScribe_Field((Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct), this.fieldControlSequence, (Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_Sequence);
			//Control fieldControlStruct
			tmpCaptionToolTip = res.GetString("fieldControlStruct.FieldCaptionToolTip");
			tmpEditToolTip = res.GetString("fieldControlStruct.FieldEditToolTip");
		fieldControlStruct.XmlValue = "";
		fieldControlStruct.ParentControl = this;
		fieldControlStruct.ControlInit(
					this.GUIManager, (Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct),
					(Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_Struct,
					this.ReadOnly,
					this.Manager,
					(Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_Struct.AllowDBNull,
					(Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_Struct.Caption,
					this.toolTip1,
					tmpCaptionToolTip,
					tmpEditToolTip);
			fieldControlStruct.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlStruct.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_Struct.Name, this.fieldControlStruct);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field((Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct), this.fieldControlStruct, (Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_Struct);
			//Control fieldControlAllowRead
			tmpCaptionToolTip = res.GetString("fieldControlAllowRead.FieldCaptionToolTip");
			tmpEditToolTip = res.GetString("fieldControlAllowRead.FieldEditToolTip");
		fieldControlAllowRead.XmlValue = "";
		fieldControlAllowRead.ParentControl = this;
		fieldControlAllowRead.ControlInit(
					this.GUIManager, (Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct),
					(Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowRead,
					this.ReadOnly,
					this.Manager,
					(Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowRead.AllowDBNull,
					(Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowRead.Caption,
					this.toolTip1,
					tmpCaptionToolTip,
					tmpEditToolTip);
			fieldControlAllowRead.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlAllowRead.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowRead.Name, this.fieldControlAllowRead);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field((Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct), this.fieldControlAllowRead, (Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowRead);
			//Control fieldControlAllowAdd
			tmpCaptionToolTip = res.GetString("fieldControlAllowAdd.FieldCaptionToolTip");
			tmpEditToolTip = res.GetString("fieldControlAllowAdd.FieldEditToolTip");
		fieldControlAllowAdd.XmlValue = "";
		fieldControlAllowAdd.ParentControl = this;
		fieldControlAllowAdd.ControlInit(
					this.GUIManager, (Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct),
					(Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowAdd,
					this.ReadOnly,
					this.Manager,
					(Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowAdd.AllowDBNull,
					(Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowAdd.Caption,
					this.toolTip1,
					tmpCaptionToolTip,
					tmpEditToolTip);
			fieldControlAllowAdd.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlAllowAdd.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowAdd.Name, this.fieldControlAllowAdd);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field((Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct), this.fieldControlAllowAdd, (Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowAdd);
			//Control fieldControlAllowEdit
			tmpCaptionToolTip = res.GetString("fieldControlAllowEdit.FieldCaptionToolTip");
			tmpEditToolTip = res.GetString("fieldControlAllowEdit.FieldEditToolTip");
		fieldControlAllowEdit.XmlValue = "";
		fieldControlAllowEdit.ParentControl = this;
		fieldControlAllowEdit.ControlInit(
					this.GUIManager, (Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct),
					(Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowEdit,
					this.ReadOnly,
					this.Manager,
					(Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowEdit.AllowDBNull,
					(Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowEdit.Caption,
					this.toolTip1,
					tmpCaptionToolTip,
					tmpEditToolTip);
			fieldControlAllowEdit.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlAllowEdit.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowEdit.Name, this.fieldControlAllowEdit);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field((Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct), this.fieldControlAllowEdit, (Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowEdit);
			//Control fieldControlAllowDelete
			tmpCaptionToolTip = res.GetString("fieldControlAllowDelete.FieldCaptionToolTip");
			tmpEditToolTip = res.GetString("fieldControlAllowDelete.FieldEditToolTip");
		fieldControlAllowDelete.XmlValue = "";
		fieldControlAllowDelete.ParentControl = this;
		fieldControlAllowDelete.ControlInit(
					this.GUIManager, (Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct),
					(Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowDelete,
					this.ReadOnly,
					this.Manager,
					(Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowDelete.AllowDBNull,
					(Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowDelete.Caption,
					this.toolTip1,
					tmpCaptionToolTip,
					tmpEditToolTip);
			fieldControlAllowDelete.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlAllowDelete.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowDelete.Name, this.fieldControlAllowDelete);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field((Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct), this.fieldControlAllowDelete, (Row as BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct).FIELD_AllowDelete);
			// The base class runs only after all six controls are registered in FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Walks FieldControls, unhooks OnDataChanged, removes each control from the main panel and
		/// disposes it, then empties the collection. Any exception returns false, and because
		/// FieldControls.Clear is then skipped, the collection can still hold controls that were
		/// already disposed.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;

			try
			{
            foreach (DictionaryEntry item in FieldControls)
            {
					FieldControlBase tmp = ((FieldControlBase)item.Value);
					tmp.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					this.FDTypeListRowPanelMain.Controls.Remove(tmp); 
					tmp.Dispose();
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
		/// The &amp;&amp; chain short-circuits. Once a field fails, the later fields are not
		/// validated; for example, if Struct fails, none of the four Allow fields is checked.
		/// AfterControlCollectionValidate runs whatever the result.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool result = true;
			result = result && fieldControlSequence.ValidateFieldValue();
			result = result && fieldControlStruct.ValidateFieldValue();
			result = result && fieldControlAllowRead.ValidateFieldValue();
			result = result && fieldControlAllowAdd.ValidateFieldValue();
			result = result && fieldControlAllowEdit.ValidateFieldValue();
			result = result && fieldControlAllowDelete.ValidateFieldValue();
			AfterControlCollectionValidate();
			return result;
		}

		/// <summary>
		/// Entering the panel announces this row control as the active IRowControl item. This is
		/// skipped in design mode.
		/// </summary>
		private void panelMain_Enter(object sender , System.EventArgs e)
		{
			if (this.DesignMode)	return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl , this));
		}

		protected override System.Windows.Forms.Panel PanelMain
		{
				get
				{
						return		FDTypeListRowPanelMain;
				   }
		}

		/// <summary>
		/// The base class localizes first. The row then receives its summary template from this
		/// type's resources, and each field control gets the same resource set before localizing
		/// itself.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeStructRowControl));
			// Row can be null before Init, and in that case only the field controls are localized.
			if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

			if (this.fieldControlSequence != null)
			{
				this.fieldControlSequence.InterfaceResourceSet = resources;
				this.fieldControlSequence.Localize(localizeParameters);
			}
			if (this.fieldControlStruct != null)
			{
				this.fieldControlStruct.InterfaceResourceSet = resources;
				this.fieldControlStruct.Localize(localizeParameters);
			}
			if (this.fieldControlAllowRead != null)
			{
				this.fieldControlAllowRead.InterfaceResourceSet = resources;
				this.fieldControlAllowRead.Localize(localizeParameters);
			}
			if (this.fieldControlAllowAdd != null)
			{
				this.fieldControlAllowAdd.InterfaceResourceSet = resources;
				this.fieldControlAllowAdd.Localize(localizeParameters);
			}
			if (this.fieldControlAllowEdit != null)
			{
				this.fieldControlAllowEdit.InterfaceResourceSet = resources;
				this.fieldControlAllowEdit.Localize(localizeParameters);
			}
			if (this.fieldControlAllowDelete != null)
			{
				this.fieldControlAllowDelete.InterfaceResourceSet = resources;
				this.fieldControlAllowDelete.Localize(localizeParameters);
			}
		}

		/// <summary>
		/// The components container is disposed only when disposing from code; base.Dispose always
		/// runs.
		/// </summary>
		protected override void  Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Creates all six field controls with GUIObjectManager and stacks them at x 20 on a
		/// 50-pixel step: y is 20, 70, 120, 170, 220 and 270, each 450 by 50, inside a 734 by 320
		/// panel docked to fill. The last control ends at y 320, the panel's height, and AutoScroll
		/// adds scrolling when the panel is smaller. All six share TabIndex 1. Captions are set
		/// here from Base64 strings through SystemUtils, and layout stays suspended until every
		/// control is configured.
		/// </summary>
		private void InitializeComponent() {
					this.FDTypeListRowPanelMain = new System.Windows.Forms.Panel();
					this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
					this.fieldControlStruct = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
					this.fieldControlAllowRead = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
					this.fieldControlAllowAdd = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
					this.fieldControlAllowEdit = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
					this.fieldControlAllowDelete = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
					this.FDTypeListRowPanelMain.SuspendLayout();
					this.SuspendLayout();
					// 
					// FDTypeListRowPanelMain
					// 
					this.FDTypeListRowPanelMain.AutoScroll = true;
					this.FDTypeListRowPanelMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																		this.fieldControlSequence,
																		this.fieldControlStruct,
																		this.fieldControlAllowRead,
																		this.fieldControlAllowAdd,
																		this.fieldControlAllowEdit,
																		this.fieldControlAllowDelete});
					this.FDTypeListRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
					this.FDTypeListRowPanelMain.Location = new System.Drawing.Point(0, 0);
					this.FDTypeListRowPanelMain.Name = "FDTypeListRowPanelMain";
					this.FDTypeListRowPanelMain.Size = new System.Drawing.Size(734, 320);
					this.FDTypeListRowPanelMain.TabIndex = 0;
					this.FDTypeListRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
					// 
					// fieldControlSequence
					// 
					this.fieldControlSequence.AllowNull = true;
					this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
					this.fieldControlSequence.IsFieldReadOnly = false;
					this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
					this.fieldControlSequence.Name = "fieldControlSequence";
					this.fieldControlSequence.Row = null;
					this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
					this.fieldControlSequence.TabIndex = 1;
					this.fieldControlSequence.Value = null;
					// 
					// fieldControlStruct
					// 
					this.fieldControlStruct.AllowNull = true;
					this.fieldControlStruct.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQuNCy0LDQtdC80LDRjyDRgdGC0YDRg9C60YLRg9GA0LA=");
					this.fieldControlStruct.IsFieldReadOnly = false;
					this.fieldControlStruct.Location = new System.Drawing.Point(20, 70);
					this.fieldControlStruct.Name = "fieldControlStruct";
					this.fieldControlStruct.Row = null;
					this.fieldControlStruct.Size = new System.Drawing.Size(450, 50);
					this.fieldControlStruct.TabIndex = 1;
					this.fieldControlStruct.Value = null;
					// 
					// fieldControlAllowRead
					// 
					this.fieldControlAllowRead.AllowNull = true;
					this.fieldControlAllowRead.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvSDQv9GA0L7RgdC80L7RgtGA");
					this.fieldControlAllowRead.IsFieldReadOnly = false;
					this.fieldControlAllowRead.Location = new System.Drawing.Point(20, 120);
					this.fieldControlAllowRead.Name = "fieldControlAllowRead";
					this.fieldControlAllowRead.Row = null;
					this.fieldControlAllowRead.Size = new System.Drawing.Size(450, 50);
					this.fieldControlAllowRead.TabIndex = 1;
					this.fieldControlAllowRead.Value = null;
					// 
					// fieldControlAllowAdd
					// 
					this.fieldControlAllowAdd.AllowNull = true;
					this.fieldControlAllowAdd.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INC00L7QsdCw0LLQu9GP0YLRjA==");
					this.fieldControlAllowAdd.IsFieldReadOnly = false;
					this.fieldControlAllowAdd.Location = new System.Drawing.Point(20, 170);
					this.fieldControlAllowAdd.Name = "fieldControlAllowAdd";
					this.fieldControlAllowAdd.Row = null;
					this.fieldControlAllowAdd.Size = new System.Drawing.Size(450, 50);
					this.fieldControlAllowAdd.TabIndex = 1;
					this.fieldControlAllowAdd.Value = null;
					// 
					// fieldControlAllowEdit
					// 
					this.fieldControlAllowEdit.AllowNull = true;
					this.fieldControlAllowEdit.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INC40LfQvNC10L3Rj9GC0Yw=");
					this.fieldControlAllowEdit.IsFieldReadOnly = false;
					this.fieldControlAllowEdit.Location = new System.Drawing.Point(20, 220);
					this.fieldControlAllowEdit.Name = "fieldControlAllowEdit";
					this.fieldControlAllowEdit.Row = null;
					this.fieldControlAllowEdit.Size = new System.Drawing.Size(450, 50);
					this.fieldControlAllowEdit.TabIndex = 1;
					this.fieldControlAllowEdit.Value = null;
					// 
					// fieldControlAllowDelete
					// 
					this.fieldControlAllowDelete.AllowNull = true;
					this.fieldControlAllowDelete.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INGD0LTQsNC70Y/RgtGM");
					this.fieldControlAllowDelete.IsFieldReadOnly = false;
					this.fieldControlAllowDelete.Location = new System.Drawing.Point(20, 270);
					this.fieldControlAllowDelete.Name = "fieldControlAllowDelete";
					this.fieldControlAllowDelete.Row = null;
					this.fieldControlAllowDelete.Size = new System.Drawing.Size(450, 50);
					this.fieldControlAllowDelete.TabIndex = 1;
					this.fieldControlAllowDelete.Value = null;
					// 
					// TypeModeStructRowControl
					//
					this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
					this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
					this.Controls.Add(this.FDTypeListRowPanelMain);
					this.Name = "TypeModeStructRowControl";
					this.Size = new System.Drawing.Size(734, 320);
					this.Controls.SetChildIndex(this.FDTypeListRowPanelMain, 0);
					this.FDTypeListRowPanelMain.ResumeLayout(false);
					this.ResumeLayout(false);
		}

		#endregion
/// <summary>
/// These hook overrides are empty, so this row control adds no behaviour at the points where the
/// base class calls them.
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
		}
}

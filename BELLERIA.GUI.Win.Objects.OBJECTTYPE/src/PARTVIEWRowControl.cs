/*
 * Edits one PARTVIEW row in a Windows Forms control that holds seven field editors on one docked
 * panel. Init first builds a layout helper from the row's language and layout path, or from the
 * parent collection's document when there is no row, and only then calls the base Init.
 * ControlCollectionInit binds each editor to its row field, wires its events and registers it in
 * FieldControls by field name. ControlCollectionSetValues then copies row fields into the editors,
 * ControlCollectionChangeValues writes them back, and doControlCollectionClear unwires, removes
 * and disposes the editors again. doLocalize hands this class's resource set to every editor.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel; 
using System.Drawing;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE 
{ 
	public class PARTVIEWRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{

		/// <summary>
		/// Chains with a null manager, so the constructor below skips its Localize call and only
		/// InitializeComponent runs.
		/// </summary>
		public PARTVIEWRowControl() : this(null)
		{
		}

		/// <summary>
		/// Starts empty and changes only through setPropertiesPrefix.
		/// </summary>
		protected string prop_extra_prefix = String.Empty;

		/// <summary>
		/// Parent of all seven field editors. PanelMain returns it, and doControlCollectionClear
		/// removes editors from it.
		/// </summary>
		private Panel OBJECTTYPERowPanelMain;
		/// <summary>
		/// The editors are created in InitializeComponent with the GUI object manager.
		/// GetFieldControl returns these same instances when asked by field name.
		/// </summary>
		public FieldControlString fieldControlName;
		public FieldControlString fieldControlthe_Alias;
		public FieldControlEnum fieldControlForChoose;
		public FieldControlString fieldControlFilterField0;
		public FieldControlString fieldControlFilterField1;
		public FieldControlString fieldControlFilterField2;
		public FieldControlString fieldControlFilterField3;


	   /// <summary>
	   /// Dispose disposes this container only when it is non-null.
	   /// </summary>
	   private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must run before Localize, because doLocalize skips any editor field
		/// that is still null.
		/// </summary>
		public PARTVIEWRowControl(IGUIObjectManager manager) : base(manager)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Localization runs only at run time and only when a manager was given. It uses the
			// application's current culture.
			if (!DesignMode && manager != null)
			{
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}

		#region Реализация IRowControl
		/// <summary>
		/// Chooses the layout source before the base initialization. With no row to edit, the
		/// document of the parent collection supplies the language and layout path, so
		/// parentRowCollection must then be non-null.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// Both branches create a row-control layout for "PARTVIEW" with an empty second name.
			// They differ only in where the language and PathLayouts come from.
			if (rowToEdit == null)
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PARTVIEW", String.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PARTVIEW", String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			// layoutHelper_ is assigned before this call, so propertiesFileName and
			// propertiesFullFileName can dereference it from here on.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Reads the settings file name from the helper built in Init. Before Init has run,
		/// layoutHelper_ is not assigned by the shown code.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Returns the helper's full layout file name. Like propertiesFileName, it depends on Init
		/// having set layoutHelper_.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				return layoutHelper_.FileName;
			}
		}


		#endregion

		#region работа с Row
		/// <summary>
		/// Переписать абстрактный метод для установки связей между контролами и полями
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{

			// Row is cast with "as", so a row that is not a PARTVIEW gives null and the first
			// member access throws. Each editor gets its field plus this control's
			// DocumentTypeMode and DocumentStructName.
			fieldControlName.FieldValue = (Row as PARTVIEW).FIELD_Name;
			fieldControlName.DocumentTypeMode = DocumentTypeMode;
			fieldControlName.DocumentStructName = DocumentStructName;
			fieldControlthe_Alias.FieldValue = (Row as PARTVIEW).FIELD_the_Alias;
			fieldControlthe_Alias.DocumentTypeMode = DocumentTypeMode;
			fieldControlthe_Alias.DocumentStructName = DocumentStructName;
			fieldControlForChoose.FieldValue = (Row as PARTVIEW).FIELD_ForChoose;
			fieldControlForChoose.DocumentTypeMode = DocumentTypeMode;
			fieldControlForChoose.DocumentStructName = DocumentStructName;
			fieldControlFilterField0.FieldValue = (Row as PARTVIEW).FIELD_FilterField0;
			fieldControlFilterField0.DocumentTypeMode = DocumentTypeMode;
			fieldControlFilterField0.DocumentStructName = DocumentStructName;
			fieldControlFilterField1.FieldValue = (Row as PARTVIEW).FIELD_FilterField1;
			fieldControlFilterField1.DocumentTypeMode = DocumentTypeMode;
			fieldControlFilterField1.DocumentStructName = DocumentStructName;
			fieldControlFilterField2.FieldValue = (Row as PARTVIEW).FIELD_FilterField2;
			fieldControlFilterField2.DocumentTypeMode = DocumentTypeMode;
			fieldControlFilterField2.DocumentStructName = DocumentStructName;
			fieldControlFilterField3.FieldValue = (Row as PARTVIEW).FIELD_FilterField3;
			fieldControlFilterField3.DocumentTypeMode = DocumentTypeMode;
			fieldControlFilterField3.DocumentStructName = DocumentStructName;


			// Runs after the editors are filled, so base logic sees the new values.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Matches field names exactly and case-sensitively against the seven names. Any other
		/// name, including null, falls to default and returns null, so callers must check the
		/// result.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl ctrl = null;

			switch (fieldName)
			{
				case "Name":
					ctrl = fieldControlName;
					break;
				case "the_Alias":
					ctrl = fieldControlthe_Alias;
					break;
				case "ForChoose":
					ctrl = fieldControlForChoose;
					break;
				case "FilterField0":
					ctrl = fieldControlFilterField0;
					break;
				case "FilterField1":
					ctrl = fieldControlFilterField1;
					break;
				case "FilterField2":
					ctrl = fieldControlFilterField2;
					break;
				case "FilterField3":
					ctrl = fieldControlFilterField3;
					break;
				default:
					break;
			}

			return ctrl;
		}

		/// <summary>
		/// Переписать абстрактный метод для перевода данных из элементов управления в поля Row
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{

			// Each editor writes its current value into the matching PARTVIEW field, receiving the
			// row as well. The base call follows, after all seven fields are updated.
			fieldControlName.ChangeField((Row as PARTVIEW).FIELD_Name, Row);
			fieldControlthe_Alias.ChangeField((Row as PARTVIEW).FIELD_the_Alias, Row);
			fieldControlForChoose.ChangeField((Row as PARTVIEW).FIELD_ForChoose, Row);
			fieldControlFilterField0.ChangeField((Row as PARTVIEW).FIELD_FilterField0, Row);
			fieldControlFilterField1.ChangeField((Row as PARTVIEW).FIELD_FilterField1, Row);
			fieldControlFilterField2.ChangeField((Row as PARTVIEW).FIELD_FilterField2, Row);
			fieldControlFilterField3.ChangeField((Row as PARTVIEW).FIELD_FilterField3, Row);

			base.ControlCollectionChangeValues(Row);
		}
		#endregion

		//Заполнение контрола "для визуализации структуры документа"
		protected override void ControlCollectionInit()
		{

		// Tooltip texts are looked up per editor as "<editor name>.FieldCaptionToolTip" and
		// ".FieldEditToolTip" in this type's resources. ResourceManager.GetString returns null
		// when a key is missing.
		string caption = string.Empty, toolTip_FieldCaption = string.Empty;
		string toolTip_FieldEdit = string.Empty;
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTVIEWRowControl));

			//Name
			toolTip_FieldCaption = resources.GetString("fieldControlName.FieldCaptionToolTip");
			toolTip_FieldEdit = resources.GetString("fieldControlName.FieldEditToolTip");
			// Clears XmlValue and sets ParentControl before ControlInit, so the editor starts with
			// these values during its own setup.
			fieldControlName.XmlValue = "";
			fieldControlName.ParentControl = this;
			// The null permission and caption come from the row field (AllowDBNull, Caption), not
			// from the designer defaults. All editors share toolTip1.
			fieldControlName.ControlInit(GUIManager, Row, (Row as PARTVIEW).FIELD_Name, ReadOnly, Manager, (Row as PARTVIEW).FIELD_Name.AllowDBNull, (Row as PARTVIEW).FIELD_Name.Caption, toolTip1, toolTip_FieldCaption, toolTip_FieldEdit);
			// This handler is detached again in doControlCollectionClear, by building a new
			// delegate to the same method, which compares equal.
			fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlName.OnSetError += fieldControl_OnSetError;
			// Keyed by the field's Name. doControlCollectionClear empties the collection, so a
			// later init can register the same names again.
			FieldControls.Add((Row as PARTVIEW).FIELD_Name.Name, fieldControlName);
			// Subscription happens only when a document control exists. The cast throws
			// InvalidCastException if that control does not implement IObjectUISubscriber.
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlName, (Row as PARTVIEW).FIELD_Name);
			//the_Alias
			toolTip_FieldCaption = resources.GetString("fieldControlthe_Alias.FieldCaptionToolTip");
			toolTip_FieldEdit = resources.GetString("fieldControlthe_Alias.FieldEditToolTip");
			fieldControlthe_Alias.XmlValue = "";
			fieldControlthe_Alias.ParentControl = this;
			fieldControlthe_Alias.ControlInit(GUIManager, Row, (Row as PARTVIEW).FIELD_the_Alias, ReadOnly, Manager, (Row as PARTVIEW).FIELD_the_Alias.AllowDBNull, (Row as PARTVIEW).FIELD_the_Alias.Caption, toolTip1, toolTip_FieldCaption, toolTip_FieldEdit);
			fieldControlthe_Alias.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlthe_Alias.OnSetError += fieldControl_OnSetError;
			FieldControls.Add((Row as PARTVIEW).FIELD_the_Alias.Name, fieldControlthe_Alias);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlthe_Alias, (Row as PARTVIEW).FIELD_the_Alias);
			//ForChoose
			toolTip_FieldCaption = resources.GetString("fieldControlForChoose.FieldCaptionToolTip");
			toolTip_FieldEdit = resources.GetString("fieldControlForChoose.FieldEditToolTip");
			fieldControlForChoose.XmlValue = "";
			fieldControlForChoose.ParentControl = this;
			fieldControlForChoose.ControlInit(GUIManager, Row, (Row as PARTVIEW).FIELD_ForChoose, ReadOnly, Manager, (Row as PARTVIEW).FIELD_ForChoose.AllowDBNull, (Row as PARTVIEW).FIELD_ForChoose.Caption, toolTip1, toolTip_FieldCaption, toolTip_FieldEdit);
			fieldControlForChoose.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlForChoose.OnSetError += fieldControl_OnSetError;
			FieldControls.Add((Row as PARTVIEW).FIELD_ForChoose.Name, fieldControlForChoose);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlForChoose, (Row as PARTVIEW).FIELD_ForChoose);
			//FilterField0
			toolTip_FieldCaption = resources.GetString("fieldControlFilterField0.FieldCaptionToolTip");
			toolTip_FieldEdit = resources.GetString("fieldControlFilterField0.FieldEditToolTip");
			fieldControlFilterField0.XmlValue = "";
			fieldControlFilterField0.ParentControl = this;
			fieldControlFilterField0.ControlInit(GUIManager, Row, (Row as PARTVIEW).FIELD_FilterField0, ReadOnly, Manager, (Row as PARTVIEW).FIELD_FilterField0.AllowDBNull, (Row as PARTVIEW).FIELD_FilterField0.Caption, toolTip1, toolTip_FieldCaption, toolTip_FieldEdit);
			fieldControlFilterField0.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlFilterField0.OnSetError += fieldControl_OnSetError;
			FieldControls.Add((Row as PARTVIEW).FIELD_FilterField0.Name, fieldControlFilterField0);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlFilterField0, (Row as PARTVIEW).FIELD_FilterField0);
			//FilterField1
			toolTip_FieldCaption = resources.GetString("fieldControlFilterField1.FieldCaptionToolTip");
			toolTip_FieldEdit = resources.GetString("fieldControlFilterField1.FieldEditToolTip");
			fieldControlFilterField1.XmlValue = "";
			fieldControlFilterField1.ParentControl = this;
			fieldControlFilterField1.ControlInit(GUIManager, Row, (Row as PARTVIEW).FIELD_FilterField1, ReadOnly, Manager, (Row as PARTVIEW).FIELD_FilterField1.AllowDBNull, (Row as PARTVIEW).FIELD_FilterField1.Caption, toolTip1, toolTip_FieldCaption, toolTip_FieldEdit);
			fieldControlFilterField1.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlFilterField1.OnSetError += fieldControl_OnSetError;
			FieldControls.Add((Row as PARTVIEW).FIELD_FilterField1.Name, fieldControlFilterField1);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlFilterField1, (Row as PARTVIEW).FIELD_FilterField1);
			//FilterField2
			toolTip_FieldCaption = resources.GetString("fieldControlFilterField2.FieldCaptionToolTip");
			toolTip_FieldEdit = resources.GetString("fieldControlFilterField2.FieldEditToolTip");
			fieldControlFilterField2.XmlValue = "";
			fieldControlFilterField2.ParentControl = this;
			fieldControlFilterField2.ControlInit(GUIManager, Row, (Row as PARTVIEW).FIELD_FilterField2, ReadOnly, Manager, (Row as PARTVIEW).FIELD_FilterField2.AllowDBNull, (Row as PARTVIEW).FIELD_FilterField2.Caption, toolTip1, toolTip_FieldCaption, toolTip_FieldEdit);
			fieldControlFilterField2.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlFilterField2.OnSetError += fieldControl_OnSetError;
			FieldControls.Add((Row as PARTVIEW).FIELD_FilterField2.Name, fieldControlFilterField2);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlFilterField2, (Row as PARTVIEW).FIELD_FilterField2);
			//FilterField3
			toolTip_FieldCaption = resources.GetString("fieldControlFilterField3.FieldCaptionToolTip");
			toolTip_FieldEdit = resources.GetString("fieldControlFilterField3.FieldEditToolTip");
			fieldControlFilterField3.XmlValue = "";
			fieldControlFilterField3.ParentControl = this;
			fieldControlFilterField3.ControlInit(GUIManager, Row, (Row as PARTVIEW).FIELD_FilterField3, ReadOnly, Manager, (Row as PARTVIEW).FIELD_FilterField3.AllowDBNull, (Row as PARTVIEW).FIELD_FilterField3.Caption, toolTip1, toolTip_FieldCaption, toolTip_FieldEdit);
			fieldControlFilterField3.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlFilterField3.OnSetError += fieldControl_OnSetError;
			FieldControls.Add((Row as PARTVIEW).FIELD_FilterField3.Name, fieldControlFilterField3);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlFilterField3, (Row as PARTVIEW).FIELD_FilterField3);


			// Base initialization runs after every editor is registered in FieldControls.
			base.ControlCollectionInit();
		}



		/// <summary>
		/// Returns true when all editors were detached, removed from the panel and disposed, and
		/// FieldControls was emptied. Any exception makes it return false, possibly with only some
		/// editors processed and FieldControls not cleared.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
		bool res = true;

			try
			{
				// The loop only reads FieldControls. Clear runs after the loop, because changing a
				// collection during foreach would throw.
				foreach (System.Collections.DictionaryEntry item in FieldControls)
				{
					FieldControlBase itemControl = (FieldControlBase)item.Value;
					itemControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					OBJECTTYPERowPanelMain.Controls.Remove(itemControl);
					itemControl.Dispose();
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
        /// The &amp;&amp; chain stops calling ValidateFieldValue after the first failure. Example:
        /// if the_Alias fails, ForChoose and FilterField0 through FilterField3 are not validated at
        /// all. AfterControlCollectionValidate runs whether validation passed or not.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool isValidationOK = true;

            isValidationOK = isValidationOK && fieldControlName.ValidateFieldValue();
			isValidationOK = isValidationOK && fieldControlthe_Alias.ValidateFieldValue();
			isValidationOK = isValidationOK && fieldControlForChoose.ValidateFieldValue();
			isValidationOK = isValidationOK && fieldControlFilterField0.ValidateFieldValue();
			isValidationOK = isValidationOK && fieldControlFilterField1.ValidateFieldValue();
			isValidationOK = isValidationOK && fieldControlFilterField2.ValidateFieldValue();
			isValidationOK = isValidationOK && fieldControlFilterField3.ValidateFieldValue();


            AfterControlCollectionValidate();
            return isValidationOK;
        }

		/// <summary>
		/// Wired to the panel's Enter event in InitializeComponent. It reports this control as the
		/// active IRowControl whenever focus enters the panel, except in the designer.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode)
				return;
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Gives the base class the panel that hosts the field editors.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{	
				return OBJECTTYPERowPanelMain;
			}
		}

		#region Интерфейс IControlLocalizator
		/// <summary>
		/// Base localization runs first, then this type's resources are applied. The summary
		/// template is set only when a row is attached.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{

			base.doLocalize(localizeParameters); 
			//Тек конт
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTVIEWRowControl));
			// Reads the "SummaryTemplate" resource string into the row.
			if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

			
		//Поля
			if (fieldControlName != null)
			{
				// Each editor receives the resource set before Localize, so it can look up its own
				// keys during localization.
				fieldControlName.InterfaceResourceSet = resources;
				fieldControlName.Localize(localizeParameters);
			}
			if (fieldControlthe_Alias != null)
			{
				fieldControlthe_Alias.InterfaceResourceSet = resources;
				fieldControlthe_Alias.Localize(localizeParameters);
			}
			if (fieldControlForChoose != null)
			{
				fieldControlForChoose.InterfaceResourceSet = resources;
				fieldControlForChoose.Localize(localizeParameters);
			}
			if (fieldControlFilterField0 != null)
			{
				fieldControlFilterField0.InterfaceResourceSet = resources;
				fieldControlFilterField0.Localize(localizeParameters);
			}
			if (fieldControlFilterField1 != null)
			{
				fieldControlFilterField1.InterfaceResourceSet = resources;
				fieldControlFilterField1.Localize(localizeParameters);
			}
			if (fieldControlFilterField2 != null)
			{
				fieldControlFilterField2.InterfaceResourceSet = resources;
				fieldControlFilterField2.Localize(localizeParameters);
			}
			if (fieldControlFilterField3 != null)
			{
				fieldControlFilterField3.InterfaceResourceSet = resources;
				fieldControlFilterField3.Localize(localizeParameters);
			}

		}
		#endregion


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
		   // Disposes the designer container, then lets the base dispose the control and its
		   // children.
		   if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
			fieldControlName = new FieldControlString(this.GUIObjectManager);
			fieldControlthe_Alias = new FieldControlString(this.GUIObjectManager);
			fieldControlForChoose = new FieldControlEnum(this.GUIObjectManager);
			fieldControlFilterField0 = new FieldControlString(this.GUIObjectManager);
			fieldControlFilterField1 = new FieldControlString(this.GUIObjectManager);
			fieldControlFilterField2 = new FieldControlString(this.GUIObjectManager);
			fieldControlFilterField3 = new FieldControlString(this.GUIObjectManager);
			OBJECTTYPERowPanelMain.SuspendLayout();
			SuspendLayout();
			// 
			// OBJECTTYPERowPanelMain
			// 
			OBJECTTYPERowPanelMain.AutoScroll = true;
			OBJECTTYPERowPanelMain.Controls.Add(fieldControlName);
			OBJECTTYPERowPanelMain.Controls.Add(fieldControlthe_Alias);
			OBJECTTYPERowPanelMain.Controls.Add(fieldControlForChoose);
			OBJECTTYPERowPanelMain.Controls.Add(fieldControlFilterField0);
			OBJECTTYPERowPanelMain.Controls.Add(fieldControlFilterField1);
			OBJECTTYPERowPanelMain.Controls.Add(fieldControlFilterField2);
			OBJECTTYPERowPanelMain.Controls.Add(fieldControlFilterField3);
			OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Top;
			OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
			OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
			OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
			OBJECTTYPERowPanelMain.TabIndex = 0;
			OBJECTTYPERowPanelMain.Enter += new System.EventHandler(panelMain_Enter);
			//
            //fieldControlName
            //
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            //
            //fieldControlthe_Alias
            //
            this.fieldControlthe_Alias.AllowNull = true;
            this.fieldControlthe_Alias.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgdC10LLQtNC+0L3QuNC8");
            this.fieldControlthe_Alias.IsFieldReadOnly = false;
            this.fieldControlthe_Alias.Location = new System.Drawing.Point(20, 70);
            this.fieldControlthe_Alias.Name = "fieldControlthe_Alias";
            this.fieldControlthe_Alias.Row = null;
            this.fieldControlthe_Alias.Size = new System.Drawing.Size(450, 50);
            this.fieldControlthe_Alias.TabIndex = 1;
            this.fieldControlthe_Alias.Value = null;
            //
            //fieldControlForChoose
            //
            this.fieldControlForChoose.AllowNull = true;
            this.fieldControlForChoose.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQu9GPINC/0L7QuNGB0LrQsA==");
            this.fieldControlForChoose.IsFieldReadOnly = false;
            this.fieldControlForChoose.Location = new System.Drawing.Point(20, 120);
            this.fieldControlForChoose.Name = "fieldControlForChoose";
            this.fieldControlForChoose.Row = null;
            this.fieldControlForChoose.Size = new System.Drawing.Size(450, 50);
            this.fieldControlForChoose.TabIndex = 1;
            this.fieldControlForChoose.Value = null;
            //
            //fieldControlFilterField0
            //
            this.fieldControlFilterField0.AllowNull = true;
            this.fieldControlFilterField0.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LUgLSDRhNC40LvRjNGC0YAgMA==");
            this.fieldControlFilterField0.IsFieldReadOnly = false;
            this.fieldControlFilterField0.Location = new System.Drawing.Point(20, 170);
            this.fieldControlFilterField0.Name = "fieldControlFilterField0";
            this.fieldControlFilterField0.Row = null;
            this.fieldControlFilterField0.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFilterField0.TabIndex = 1;
            this.fieldControlFilterField0.Value = null;
            //
            //fieldControlFilterField1
            //
            this.fieldControlFilterField1.AllowNull = true;
            this.fieldControlFilterField1.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LUgLSDRhNC40LvRjNGC0YAgMQ==");
            this.fieldControlFilterField1.IsFieldReadOnly = false;
            this.fieldControlFilterField1.Location = new System.Drawing.Point(20, 220);
            this.fieldControlFilterField1.Name = "fieldControlFilterField1";
            this.fieldControlFilterField1.Row = null;
            this.fieldControlFilterField1.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFilterField1.TabIndex = 1;
            this.fieldControlFilterField1.Value = null;
            //
            //fieldControlFilterField2
            //
            this.fieldControlFilterField2.AllowNull = true;
            this.fieldControlFilterField2.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LUgLSDRhNC40LvRjNGC0YAgMg==");
            this.fieldControlFilterField2.IsFieldReadOnly = false;
            this.fieldControlFilterField2.Location = new System.Drawing.Point(20, 270);
            this.fieldControlFilterField2.Name = "fieldControlFilterField2";
            this.fieldControlFilterField2.Row = null;
            this.fieldControlFilterField2.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFilterField2.TabIndex = 1;
            this.fieldControlFilterField2.Value = null;
            //
            //fieldControlFilterField3
            //
            this.fieldControlFilterField3.AllowNull = true;
            this.fieldControlFilterField3.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LUgLSDRhNC40LvRjNGC0YAgMw==");
            this.fieldControlFilterField3.IsFieldReadOnly = false;
            this.fieldControlFilterField3.Location = new System.Drawing.Point(20, 320);
            this.fieldControlFilterField3.Name = "fieldControlFilterField3";
            this.fieldControlFilterField3.Row = null;
            this.fieldControlFilterField3.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFilterField3.TabIndex = 1;
            this.fieldControlFilterField3.Value = null;
            // 
            // PARTVIEWRowControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(OBJECTTYPERowPanelMain);
			Name = "PARTVIEWRowControl";
			Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
			OBJECTTYPERowPanelMain.ResumeLayout(false);
			ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Empty overrides of the base class hooks. Code placed in them runs wherever the base
		/// class invokes them.
		/// </summary>
		protected override void AfterInit_CustomCode() 
		{
		}

		protected override void BeforeClose_CustomCode(CancelEventArgs args)
		{
		}

			/// <summary>
			/// Also an empty hook. ControlCollectionValidate calls AfterControlCollectionValidate,
			/// which may reach this override through the base class.
			/// </summary>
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

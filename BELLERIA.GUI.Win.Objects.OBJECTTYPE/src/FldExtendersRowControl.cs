/*
 * Shows one FldExtenders row as a WinForms panel with four field editors (TheName, TargetPlatform,
 * TheObject, TheConfig), and supplies a manager that picks document controls and finds field
 * controls by reflection. Init builds the layout helper and then hands over to the base, which
 * drives ControlCollectionInit, SetValues, ChangeValues, Validate and Clear. Each of those casts
 * the row to FldExtenders and walks the four editors in the same fixed order, then calls the base.
 * Field editors are shared through the FieldControls collection, keyed by field name, which the
 * clear step disposes and empties.
 */
using BELLERIA.BLL.Objects.OBJECTTYPE;
using System;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Fields;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	public class FldExtendersRowControl : PieceRowControlBase
	{
		/// <summary>
		/// Set only through setPropertiesPrefix; starts empty.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;

		#region —х–¬…—“¬¿ —“–јЌ»÷џ


		/// <summary>
		/// Docked host panel for all four field editors; exposed to the base through PanelMain and
		/// emptied by doControlCollectionClear.
		/// </summary>
		private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
		#endregion

		#region —х–¬…—“¬¿ ÷ез“Ћј

		public FieldControlString fieldControlTheName;
		public FieldControlRow fieldControlTargetPlatform;
		public FieldControlString fieldControlTheObject;
		public FieldControlString fieldControlTheConfig;
		#endregion

		#region »набора “ел


		/// <summary>
		/// Chains with a null manager, so the constructor below skips localization;
		/// GUIObjectManager.GetFieldControl creates instances through this path.
		/// </summary>
		public FldExtendersRowControl(): this(null)
		{
		}

		public FldExtendersRowControl(IGUIObjectManager manager):base(manager)
		{
			InitializeComponent();

			// Localization runs only outside the designer and only when a manager was supplied.
			if (!this.DesignMode && (manager != null))
			{
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false,true,false) );
			}
		}


		/// <summary>
		/// Builds layoutHelper_ before base.Init, since propertiesFileName and
		/// propertiesFullFileName read it. A null rowToEdit means a new row: language and layout
		/// path then come from the parent collection's document, so parentRowCollection must not be
		/// null in that case.
		/// </summary>
		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{

			if (rowToEdit == null)
			{
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FldExtenders", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FldExtenders", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			base.Init (guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Overwrites any earlier prefix; nothing else in this class assigns it.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Both property overrides dereference layoutHelper_, so they are valid only after Init has
		/// run.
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
		/// Row must be a FldExtenders, or the casts throw InvalidCastException. Each editor gets
		/// its field value plus the current document mode and struct name before the base runs.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			fieldControlTheName.FieldValue=(((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheName);
			fieldControlTheName.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheName.DocumentStructName = DocumentStructName;
			fieldControlTargetPlatform.FieldValue=(((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TargetPlatform);
			fieldControlTargetPlatform.DocumentTypeMode = DocumentTypeMode;
			fieldControlTargetPlatform.DocumentStructName = DocumentStructName;
			fieldControlTheObject.FieldValue=(((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheObject);
			fieldControlTheObject.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheObject.DocumentStructName = DocumentStructName;
			fieldControlTheConfig.FieldValue=(((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheConfig);
			fieldControlTheConfig.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheConfig.DocumentStructName = DocumentStructName;
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Matches case-sensitively on the bare field name, for example "TargetPlatform" rather
		/// than "FIELD_TargetPlatform"; any other name returns null.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl ctl = null;
			switch (fieldName)
			{
				case "TheName":
					ctl = fieldControlTheName;
					break;
				case "TargetPlatform":
					ctl = fieldControlTargetPlatform;
					break;
				case "TheObject":
					ctl = fieldControlTheObject;
					break;
				case "TheConfig":
					ctl = fieldControlTheConfig;
					break;
			}
			return ctl; 
		}


		/// <summary>
		/// Passes each FIELD_ object and the row itself to the matching editor, in the same order
		/// as the other collection methods.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			fieldControlTheName.ChangeField(((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheName,Row);
			fieldControlTargetPlatform.ChangeField(((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TargetPlatform,Row);
			fieldControlTheObject.ChangeField(((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheObject,Row);
			fieldControlTheConfig.ChangeField(((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheConfig,Row);
			base.ControlCollectionChangeValues(Row);
		}

		#endregion


		#region ControlCollection
		/// <summary>
		/// Works on the Row property rather than a parameter, so a FldExtenders row must already be
		/// set. Each field gets its tooltips from resource keys built from the editor name, such as
		/// "fieldControlTheName.FieldEditToolTip". Each editor is then initialized, wired to the
		/// change and error handlers, and stored in FieldControls under the field's Name. After all
		/// four, the base runs.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FldExtendersRowControl));
			string caption = string.Empty;
			string captionToolTip = string.Empty;
			string editToolTip = string.Empty;
			captionToolTip = resources.GetString("fieldControlTheName.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlTheName.FieldEditToolTip");
			this.fieldControlTheName.XmlValue = "";
			fieldControlTheName.ParentControl = this;
			this.fieldControlTheName.ControlInit(this.GUIManager, Row, ((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheName, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheName.AllowDBNull, ((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheName.Caption, this.toolTip1, captionToolTip, editToolTip);
			this.fieldControlTheName.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlTheName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheName.Name, fieldControlTheName);

			// Document-level subscription happens only when a document control was passed to Init.
			if (this.documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlTheName, ((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheName);

			captionToolTip = resources.GetString("fieldControlTargetPlatform.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlTargetPlatform.FieldEditToolTip");
			this.fieldControlTargetPlatform.XmlValue = "";
			fieldControlTargetPlatform.ParentControl = this;
			this.fieldControlTargetPlatform.ControlInit(this.GUIManager, Row, ((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TargetPlatform, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TargetPlatform.AllowDBNull, ((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TargetPlatform.Caption, this.toolTip1, captionToolTip, editToolTip);
			this.fieldControlTargetPlatform.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlTargetPlatform.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TargetPlatform.Name, fieldControlTargetPlatform);

			if (this.documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlTargetPlatform, ((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TargetPlatform);

			captionToolTip = resources.GetString("fieldControlTheObject.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlTheObject.FieldEditToolTip");
			this.fieldControlTheObject.XmlValue = "";
			fieldControlTheObject.ParentControl = this;
			this.fieldControlTheObject.ControlInit(this.GUIManager, Row, ((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheObject, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheObject.AllowDBNull, ((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheObject.Caption, this.toolTip1, captionToolTip, editToolTip);
			this.fieldControlTheObject.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlTheObject.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheObject.Name, fieldControlTheObject);

			if (this.documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlTheObject, ((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheObject);

			captionToolTip = resources.GetString("fieldControlTheConfig.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlTheConfig.FieldEditToolTip");
			this.fieldControlTheConfig.XmlValue = "";
			fieldControlTheConfig.ParentControl = this;
			this.fieldControlTheConfig.ControlInit(this.GUIManager, Row, ((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheConfig, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheConfig.AllowDBNull, ((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheConfig.Caption, this.toolTip1, captionToolTip, editToolTip);
			this.fieldControlTheConfig.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlTheConfig.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheConfig.Name, fieldControlTheConfig);

			if (this.documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlTheConfig, ((BELLERIA.BLL.Objects.OBJECTTYPE.FldExtenders)Row).FIELD_TheConfig);

			base.ControlCollectionInit();
		}

		/// <summary>
		/// Removes and disposes every editor, then clears FieldControls after the loop, because
		/// changing a collection while enumerating it throws. Any exception, including a
		/// non-FieldControlBase entry, returns false and leaves the entries not yet reached in
		/// place.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool res = true;
			try
			{

				foreach (System.Collections.DictionaryEntry item in this.FieldControls)
				{
					FieldControlBase ctl = (FieldControlBase)item.Value;
					// A new delegate instance still detaches the handler, because delegates
					// compare equal by target and method.
					ctl.OnDataChanged -= new FieldEventHandler(this.ctl_OnDataChanged);
					this.OBJECTTYPERowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
				}
				this.FieldControls.Clear();
			}
			catch
			{
				res = false;
			}
			return res;
		}

		/// <summary>
		/// The &amp;&amp; short-circuits, so once one field fails the later ones are not validated.
		/// For example, if TheName fails, TargetPlatform, TheObject and TheConfig are skipped and
		/// the result is false. AfterControlCollectionValidate runs in every case.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool res = true;
			res = res && this.fieldControlTheName.ValidateFieldValue();
			res = res && this.fieldControlTargetPlatform.ValidateFieldValue();
			res = res && this.fieldControlTheObject.ValidateFieldValue();
			res = res && this.fieldControlTheConfig.ValidateFieldValue();
			AfterControlCollectionValidate();
			return res;

		}

		/// <summary>
		/// Entering the panel announces this row control as the active IRowControl item; nothing is
		/// raised in the designer.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (this.DesignMode)
				return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this)); 
		}

		#endregion
		/// <summary>
		/// Gives the base the panel that holds the editors.
		/// </summary>
		protected override Panel PanelMain
		{
			get { return this.OBJECTTYPERowPanelMain; }
		}

		/// <summary>
		/// Localizes the base first, then sets the row's summary template from resources when a row
		/// is present. Each editor then gets the same resource set before its own Localize call.
		/// The null checks let this run whether or not the editors exist yet.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FldExtendersRowControl));
			if (Row != null)
				Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			if (this.fieldControlTheName != null)
			{
				this.fieldControlTheName.InterfaceResourceSet = resources;
				this.fieldControlTheName.Localize(localizeParameters);
			}
			if (this.fieldControlTargetPlatform != null)
			{
				this.fieldControlTargetPlatform.InterfaceResourceSet = resources;
				this.fieldControlTargetPlatform.Localize(localizeParameters);
			}
			if (this.fieldControlTheObject != null)
			{
				this.fieldControlTheObject.InterfaceResourceSet = resources;
				this.fieldControlTheObject.Localize(localizeParameters);
			}
			if (this.fieldControlTheConfig != null)
			{
				this.fieldControlTheConfig.InterfaceResourceSet = resources;
				this.fieldControlTheConfig.Localize(localizeParameters);
			}
		}


		#region „ернова€ кнопка кода

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then always defers to the
		/// base.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code

		/// <summary>
		/// Designer container; nothing in InitializeComponent assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlTheName = new FieldControlString(GUIObjectManager);
			this.fieldControlTargetPlatform = new FieldControlRow(GUIObjectManager);
			this.fieldControlTheObject = new FieldControlString(GUIObjectManager);
			this.fieldControlTheConfig = new FieldControlString(GUIObjectManager);
			this.OBJECTTYPERowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// OBJECTTYPERowPanelMain
			// 
			this.OBJECTTYPERowPanelMain.AutoScroll = true;
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTheName);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTargetPlatform);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTheObject);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTheConfig);
			this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
			this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.OBJECTTYPERowPanelMain.TabIndex = 0;
			this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlTheName
			// 
			this.fieldControlTheName.AllowNull = true;
			this.fieldControlTheName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			this.fieldControlTheName.IsFieldReadOnly = false;
			this.fieldControlTheName.Location = new System.Drawing.Point(20, 20);
			this.fieldControlTheName.Name = "fieldControlTheName";
			this.fieldControlTheName.Row = null;
			this.fieldControlTheName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheName.TabIndex = 1;
			this.fieldControlTheName.Value = null;
			// 
			// fieldControlTargetPlatform
			// 
			this.fieldControlTargetPlatform.AllowNull = true;
			this.fieldControlTargetPlatform.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
			this.fieldControlTargetPlatform.IsFieldReadOnly = false;
			this.fieldControlTargetPlatform.Location = new System.Drawing.Point(20, 70);
			this.fieldControlTargetPlatform.Name = "fieldControlTargetPlatform";
			this.fieldControlTargetPlatform.Row = null;
			this.fieldControlTargetPlatform.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTargetPlatform.TabIndex = 1;
			this.fieldControlTargetPlatform.Value = null;
			// 
			// fieldControlTheObject
			// 
			this.fieldControlTheObject.AllowNull = true;
			this.fieldControlTheObject.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGK0LXQutGC");
			this.fieldControlTheObject.IsFieldReadOnly = false;
			this.fieldControlTheObject.Location = new System.Drawing.Point(20, 120);
			this.fieldControlTheObject.Name = "fieldControlTheObject";
			this.fieldControlTheObject.Row = null;
			this.fieldControlTheObject.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheObject.TabIndex = 1;
			this.fieldControlTheObject.Value = null;
			// 
			// fieldControlTheConfig
			// 
			this.fieldControlTheConfig.AllowNull = true;
			this.fieldControlTheConfig.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCz");
			this.fieldControlTheConfig.IsFieldReadOnly = false;
			this.fieldControlTheConfig.Location = new System.Drawing.Point(20, 170);
			this.fieldControlTheConfig.Name = "fieldControlTheConfig";
			this.fieldControlTheConfig.Row = null;
			this.fieldControlTheConfig.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheConfig.TabIndex = 1;
			this.fieldControlTheConfig.Value = null;
			// 
			// FldExtendersRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.OBJECTTYPERowPanelMain);
			this.Name = "FldExtendersRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
			this.OBJECTTYPERowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region —обыти€ обработки

		#region Custom code
		/// <summary>
		/// These hook overrides are empty, so each such point adds nothing beyond the base
		/// behavior.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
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

		#endregion

		#endregion
	}
	/// <summary>
	/// Returns a fresh OBJECTTYPEObjectControlTab per request and finds field controls by building
	/// a row control type name and instantiating it from this assembly.
	/// </summary>
	public class GUIObjectManager : IGUIObjectManager
	{

		#region GetDocumentControl



		#endregion
		/// <summary>
		/// Builds a new, empty collection on every get, so additions made by callers are never
		/// kept.
		/// </summary>
		public System.Collections.Specialized.StringCollection ModeList
		{
			get
			{
				System.Collections.Specialized.StringCollection res = new System.Collections.Specialized.StringCollection();
				return res;
			}
		}
		/// <summary>
		/// Because ModeList is always empty, Contains is false for every mode, including null.
		/// Every call therefore returns a new OBJECTTYPEObjectControlTab tied to this manager.
		/// </summary>
		public IDocumentControl GetDocumentControl(string Mode)
		{
			if (ModeList.Contains(Mode))
			{
				switch (Mode)
				{
					default: break;
				}
			}
			else
			{
				return new OBJECTTYPEObjectControlTab(this);
			}

			return null;
		}

		public IDocumentControl GetDefaultDocumentControl()
		{
			return new OBJECTTYPEObjectControlTab(this);
		}


		#region GetFieldControl
		/// <summary>
		/// Builds the row control name as DocumentStructName + PieceName + "RowControl", with "_" +
		/// mode appended when the mode has non-whitespace text. For example, "Fld", "Extenders" and
		/// an empty mode give "FldExtendersRowControl"; with mode "Edit" the name becomes
		/// "FldExtendersRowControl_Edit".
		/// </summary>
		public BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl( string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl fc=null;

			string LocControlName=DocumentStructName+PieceName+"RowControl";
			if (!String.IsNullOrWhiteSpace(DocumentTypeMode))
			{
				LocControlName += "_"+DocumentTypeMode;
			}

			Assembly asm= this.GetType().Assembly;
			if (asm!=null)
			{
				// Matches on the short type name, so the first type in GetTypes order with that
				// name wins, whatever its namespace.
				System.Type[] myAssemblyType = asm.GetTypes();
				string name="";
				foreach (System.Type t in myAssemblyType)
				{
					if (t.Name==LocControlName)
					{
						name=t.FullName;
						break;
					}
				}

				// With no matching type, fc stays null.
				if (!String.IsNullOrWhiteSpace(name))
				{
					// CreateInstance uses the public parameterless constructor, which for
					// FldExtendersRowControl means a null manager and no localization. The cast
					// throws if the found type is not an IRowControl.
					BELLERIA.GUI.Win.IRowControl ctl =(BELLERIA.GUI.Win.IRowControl)asm.CreateInstance(name);
					if (ctl!=null)
					{
						fc=ctl.GetFieldControl(FieldName);
					}

				}

			}


			return fc;
		}

		#endregion

	}
}

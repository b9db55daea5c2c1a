/*
 * Edits one FDGenInstallers record through six field controls, five string and one enum, bound to
 * the row's Name, InstallerCode, InstallDB, AppVersion, Publisher and URL fields. Init builds a
 * layout helper from the row's language and layout path, or from the parent collection's document
 * when there is no row, and then calls the base Init. ControlCollectionInit binds each control to
 * its row field, hooks change and error handlers, stores it in FieldControls under the field's
 * name and subscribes it to the document control. ControlCollectionSetValues and
 * ControlCollectionChangeValues push row fields into the controls, ControlCollectionValidate
 * checks them in a fixed order, and doControlCollectionClear unhooks, removes and disposes them.
 * Every method casts Row to FDGenInstallers, so the row handed in must be of that type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Collections;
using System.Data;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDGenerationPack;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using MessageBox = BELLERIA.GUI.Win.Common.MessageBox;

namespace BELLERIA.GUI.Win.Objects.FDGenerationPack
{
	/// <summary>
	/// Row editor whose panel, layout files and field set are specific to FDGenInstallers; shared
	/// editing behavior comes from PieceRowControlBase.
	/// </summary>
	public class FDGenInstallersRowControl : PieceRowControlBase
	{
		#region Fields
		#region Components
        #endregion // Components

        /// <summary>
        /// Hosts all six field controls and is exposed to the base class through PanelMain;
        /// doControlCollectionClear removes controls from this panel.
        /// </summary>
        private Panel FDGenerationPackRowPanelMain;
		/// <summary>
		/// Each field control is created in InitializeComponent with GUIObjectManager and is paired
		/// with the row field of the same suffix, such as fieldControlName with FIELD_Name.
		/// </summary>
		public FieldControlString fieldControlName;
		public FieldControlString fieldControlInstallerCode;
		/// <summary>
		/// The only enum-typed editor; the other five are string editors.
		/// </summary>
		public FieldControlEnum fieldControlInstallDB;
		public FieldControlString fieldControlAppVersion;
		public FieldControlString fieldControlPublisher;
		public FieldControlString fieldControlURL;
		#endregion Fields

		/// <summary>
		/// Chains with a null manager, so the constructor below skips localization.
		/// </summary>
		public FDGenInstallersRowControl() : this((IGUIObjectManager)null)
		{
		}
		
		protected string prop_extra_prefix = "";
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// InitializeComponent runs first so the field controls exist before Localize reaches
		/// doLocalize and sets their resource sets.
		/// </summary>
		public FDGenInstallersRowControl(IGUIObjectManager manager) : base(manager)
		{
			// This call is required by the Windows.Forms Designer .
			InitializeComponent();

			// Localization needs a manager; without one the captions stay as set in
			// InitializeComponent.
			if( ! DesignMode && manager != null)
			{
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false,true,false));
			}
		}

        /// <summary>
        /// Both branches build the same layout type and name; only the source of the language and
        /// layout path differs.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
			// A null rowToEdit means there is no row yet, so parentRowCollection must be non-null
			// here, or its Document lookup throws.
			if (rowToEdit == null)
            {
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDGenInstallers", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDGenInstallers", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

			// layoutHelper_ is assigned before base.Init because the propertiesFileName and
			// propertiesFullFileName getters dereference it.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }
        public void setPropertiesPrefix(string prefix)
        {
            this.prop_extra_prefix = prefix;
        }
		/// <summary>
		/// Valid only after Init has set layoutHelper_; before that the getter throws
		/// NullReferenceException.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Same precondition as propertiesFileName: layoutHelper_ must already exist.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				return layoutHelper_.FileName;
			}
		}

		/// <summary>
		/// Может вызываться при перерисовке
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			// The as cast yields null for a row of another type, so the member access throws
			// NullReferenceException instead of an InvalidCastException.
			fieldControlName.FieldValue = (Row as FDGenInstallers).FIELD_Name;
			// Each control receives this control's DocumentTypeMode and DocumentStructName along
			// with its value, so all six share the same mode.
			fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlName.DocumentStructName = this.DocumentStructName;
			fieldControlInstallerCode.FieldValue = (Row as FDGenInstallers).FIELD_InstallerCode;
			fieldControlInstallerCode.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlInstallerCode.DocumentStructName = this.DocumentStructName;
			fieldControlInstallDB.FieldValue = (Row as FDGenInstallers).FIELD_InstallDB;
			fieldControlInstallDB.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlInstallDB.DocumentStructName = this.DocumentStructName;
			fieldControlAppVersion.FieldValue = (Row as FDGenInstallers).FIELD_AppVersion;
			fieldControlAppVersion.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlAppVersion.DocumentStructName = this.DocumentStructName;
			fieldControlPublisher.FieldValue = (Row as FDGenInstallers).FIELD_Publisher;
			fieldControlPublisher.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlPublisher.DocumentStructName = this.DocumentStructName;
			fieldControlURL.FieldValue = (Row as FDGenInstallers).FIELD_URL;
			fieldControlURL.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlURL.DocumentStructName = this.DocumentStructName;

			// The base call comes after the six controls are filled.
			base.ControlCollectionSetValues(Row);
		}

        /// <summary>
        /// Maps a field name to its editor; the keys are the literal field names, and the switch is
        /// case-sensitive.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl result = null;
            switch (fieldName)
            {
                
				case "Name":
					result = this.fieldControlName;
				break;
                
				case "InstallerCode":
					result = this.fieldControlInstallerCode;
				break;
                
				case "InstallDB":
					result = this.fieldControlInstallDB;
				break;
                
				case "AppVersion":
					result = this.fieldControlAppVersion;
				break;
                
				case "Publisher":
					result = this.fieldControlPublisher;
				break;
                
				case "URL":
					result = this.fieldControlURL;
				break;
                
                // An unknown or differently cased name, such as "name", returns null, so callers
                // must check the result.
                default: break;
            }
            return result;
        }
                
        /// <summary>
        /// коллекция контролов
        /// А также вставка в коллекции
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
			// ChangeField receives both the field and the row; Row must be FDGenInstallers, or the
			// as cast makes the field lookup throw.
			fieldControlName.ChangeField((Row as FDGenInstallers).FIELD_Name, Row);
			fieldControlInstallerCode.ChangeField((Row as FDGenInstallers).FIELD_InstallerCode, Row);
			fieldControlInstallDB.ChangeField((Row as FDGenInstallers).FIELD_InstallDB, Row);
			fieldControlAppVersion.ChangeField((Row as FDGenInstallers).FIELD_AppVersion, Row);
			fieldControlPublisher.ChangeField((Row as FDGenInstallers).FIELD_Publisher, Row);
			fieldControlURL.ChangeField((Row as FDGenInstallers).FIELD_URL, Row);


			base.ControlCollectionChangeValues(Row);
        }

        protected override void ControlCollectionInit()
        {
            // Tooltips are looked up as "<controlName>.FieldCaptionToolTip" and
            // "<controlName>.FieldEditToolTip"; ResourceManager.GetString returns null when a key
            // is missing.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDGenInstallersRowControl));
            string language = string.Empty;
            string captionTooth = string.Empty;
            string editToolTip = string.Empty;

			// captionTooth and editToolTip are reused for every control, so each block reassigns
			// both before its ControlInit call.
			captionTooth = resources.GetString("fieldControlName.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
			fieldControlName.XmlValue = "";
			fieldControlName.ParentControl = this;
            // Nullability and caption are taken from the row field (AllowDBNull, Caption) and
            // passed with the shared toolTip1 and the two tooltip strings.
            fieldControlName.ControlInit(GUIManager, Row, ((FDGenInstallers)Row).FIELD_Name, ReadOnly, Manager, ((FDGenInstallers)Row).FIELD_Name.AllowDBNull, ((FDGenInstallers)Row).FIELD_Name.Caption, toolTip1, captionTooth, editToolTip );
			fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlName.OnSetError += fieldControl_OnSetError;
			// FieldControls is keyed by the row field's Name; doControlCollectionClear empties it,
			// so a later init starts from an empty map.
			FieldControls.Add(((FDGenInstallers)Row).FIELD_Name.Name, fieldControlName);

			// Document-level subscription happens only when a document control is present; without
			// one the field control is still registered locally.
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlName, ((FDGenInstallers)Row).FIELD_Name);

			captionTooth = resources.GetString("fieldControlInstallerCode.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlInstallerCode.FieldEditToolTip");
			fieldControlInstallerCode.XmlValue = "";
			fieldControlInstallerCode.ParentControl = this;
            fieldControlInstallerCode.ControlInit(GUIManager, Row, ((FDGenInstallers)Row).FIELD_InstallerCode, ReadOnly, Manager, ((FDGenInstallers)Row).FIELD_InstallerCode.AllowDBNull, ((FDGenInstallers)Row).FIELD_InstallerCode.Caption, toolTip1, captionTooth, editToolTip );
			fieldControlInstallerCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlInstallerCode.OnSetError += fieldControl_OnSetError;
			FieldControls.Add(((FDGenInstallers)Row).FIELD_InstallerCode.Name, fieldControlInstallerCode);

			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlInstallerCode, ((FDGenInstallers)Row).FIELD_InstallerCode);

			captionTooth = resources.GetString("fieldControlInstallDB.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlInstallDB.FieldEditToolTip");
			fieldControlInstallDB.XmlValue = "";
			fieldControlInstallDB.ParentControl = this;
            fieldControlInstallDB.ControlInit(GUIManager, Row, ((FDGenInstallers)Row).FIELD_InstallDB, ReadOnly, Manager, ((FDGenInstallers)Row).FIELD_InstallDB.AllowDBNull, ((FDGenInstallers)Row).FIELD_InstallDB.Caption, toolTip1, captionTooth, editToolTip );
			fieldControlInstallDB.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlInstallDB.OnSetError += fieldControl_OnSetError;
			FieldControls.Add(((FDGenInstallers)Row).FIELD_InstallDB.Name, fieldControlInstallDB);

			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlInstallDB, ((FDGenInstallers)Row).FIELD_InstallDB);

			captionTooth = resources.GetString("fieldControlAppVersion.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlAppVersion.FieldEditToolTip");
			fieldControlAppVersion.XmlValue = "";
			fieldControlAppVersion.ParentControl = this;
            fieldControlAppVersion.ControlInit(GUIManager, Row, ((FDGenInstallers)Row).FIELD_AppVersion, ReadOnly, Manager, ((FDGenInstallers)Row).FIELD_AppVersion.AllowDBNull, ((FDGenInstallers)Row).FIELD_AppVersion.Caption, toolTip1, captionTooth, editToolTip );
			fieldControlAppVersion.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlAppVersion.OnSetError += fieldControl_OnSetError;
			FieldControls.Add(((FDGenInstallers)Row).FIELD_AppVersion.Name, fieldControlAppVersion);

			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlAppVersion, ((FDGenInstallers)Row).FIELD_AppVersion);

			captionTooth = resources.GetString("fieldControlPublisher.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlPublisher.FieldEditToolTip");
			fieldControlPublisher.XmlValue = "";
			fieldControlPublisher.ParentControl = this;
            fieldControlPublisher.ControlInit(GUIManager, Row, ((FDGenInstallers)Row).FIELD_Publisher, ReadOnly, Manager, ((FDGenInstallers)Row).FIELD_Publisher.AllowDBNull, ((FDGenInstallers)Row).FIELD_Publisher.Caption, toolTip1, captionTooth, editToolTip );
			fieldControlPublisher.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlPublisher.OnSetError += fieldControl_OnSetError;
			FieldControls.Add(((FDGenInstallers)Row).FIELD_Publisher.Name, fieldControlPublisher);

			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlPublisher, ((FDGenInstallers)Row).FIELD_Publisher);

			captionTooth = resources.GetString("fieldControlURL.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlURL.FieldEditToolTip");
			fieldControlURL.XmlValue = "";
			fieldControlURL.ParentControl = this;
            fieldControlURL.ControlInit(GUIManager, Row, ((FDGenInstallers)Row).FIELD_URL, ReadOnly, Manager, ((FDGenInstallers)Row).FIELD_URL.AllowDBNull, ((FDGenInstallers)Row).FIELD_URL.Caption, toolTip1, captionTooth, editToolTip );
			fieldControlURL.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlURL.OnSetError += fieldControl_OnSetError;
			FieldControls.Add(((FDGenInstallers)Row).FIELD_URL.Name, fieldControlURL);

			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlURL, ((FDGenInstallers)Row).FIELD_URL);

			// The base call comes last, after all six controls are registered and subscribed.
			base.ControlCollectionInit();

        }

		/// <summary>
		/// Returns false if any step throws; entries after the failing one are then neither removed
		/// nor disposed, and FieldControls is not cleared.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;
			try
			{
				foreach (System.Collections.DictionaryEntry de in FieldControls)
				{
					FieldControlBase fcb = (FieldControlBase)de.Value;
					// Removing a newly built delegate works because delegates with the same target
					// and method compare equal.
					fcb.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					// The control is taken out of the panel before Dispose, so the panel no longer
					// holds a disposed child.
					this.FDGenerationPackRowPanelMain.Controls.Remove(fcb);
					fcb.Dispose();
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
		/// Проверка данных при закрытии
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			// The && chain short-circuits: if Name passes and InstallerCode fails,
			// ValidateFieldValue is never called for InstallDB, AppVersion, Publisher or URL, and
			// the result is false.
			bool result = true;

			result = result && fieldControlName.ValidateFieldValue();
			result = result && fieldControlInstallerCode.ValidateFieldValue();
			result = result && fieldControlInstallDB.ValidateFieldValue();
			result = result && fieldControlAppVersion.ValidateFieldValue();
			result = result && fieldControlPublisher.ValidateFieldValue();
			result = result && fieldControlURL.ValidateFieldValue();

			// Runs whatever the validation result is, before the result is returned.
			this.AfterControlCollectionValidate();

			return result;
		}

		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode) return;
			// Entering the panel reports this control as the active row-control item; the
			// DesignMode check keeps this from firing in the designer.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Gives the base class the panel that holds the field controls.
		/// </summary>
		protected override Panel PanelMain
		{
			get
			{
				return this.FDGenerationPackRowPanelMain;
			}
		}

		/// <summary>
		/// The base localizes first; then this control applies its own resource set to the row and
		/// to each field control.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);

			// The summary template is set only when a row is bound; with no row, just the field
			// controls are localized.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDGenInstallersRowControl));
			// set for record view summary template
			if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

			// Если есть локализация интерфейса
			//Здесь только если есть контролы на форме.
			if (fieldControlName != null)
			{
				// Each control gets the resource set before Localize runs, so its localization
				// reads from this control's resources; the null checks let this run even when a
				// control has not been created.
				fieldControlName.InterfaceResourceSet = resources;
				// Вызываем дочернюю локализацию
				fieldControlName.Localize(localizeParameters);
			}
			if (fieldControlInstallerCode != null)
			{
				fieldControlInstallerCode.InterfaceResourceSet = resources;
				// Вызываем дочернюю локализацию
				fieldControlInstallerCode.Localize(localizeParameters);
			}
			if (fieldControlInstallDB != null)
			{
				fieldControlInstallDB.InterfaceResourceSet = resources;
				// Вызываем дочернюю локализацию
				fieldControlInstallDB.Localize(localizeParameters);
			}
			if (fieldControlAppVersion != null)
			{
				fieldControlAppVersion.InterfaceResourceSet = resources;
				// Вызываем дочернюю локализацию
				fieldControlAppVersion.Localize(localizeParameters);
			}
			if (fieldControlPublisher != null)
			{
				fieldControlPublisher.InterfaceResourceSet = resources;
				// Вызываем дочернюю локализацию
				fieldControlPublisher.Localize(localizeParameters);
			}
			if (fieldControlURL != null)
			{
				fieldControlURL.InterfaceResourceSet = resources;
				// Вызываем дочернюю локализацию
				fieldControlURL.Localize(localizeParameters);
			}

		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the components container is disposed here; child controls such as the panel are
			// disposed by base.Dispose through the Controls collection.
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.FDGenerationPackRowPanelMain = new Panel();
			this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
			this.fieldControlInstallerCode = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
			this.fieldControlInstallDB = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
			this.fieldControlAppVersion = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
			this.fieldControlPublisher = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
			this.fieldControlURL = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
			this.FDGenerationPackRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDGenerationPackRowPanelMain
			// 
			this.FDGenerationPackRowPanelMain.AutoScroll = true;
			this.FDGenerationPackRowPanelMain.Controls.Add(this.fieldControlName);
			this.FDGenerationPackRowPanelMain.Controls.Add(this.fieldControlInstallerCode);
			this.FDGenerationPackRowPanelMain.Controls.Add(this.fieldControlInstallDB);
			this.FDGenerationPackRowPanelMain.Controls.Add(this.fieldControlAppVersion);
			this.FDGenerationPackRowPanelMain.Controls.Add(this.fieldControlPublisher);
			this.FDGenerationPackRowPanelMain.Controls.Add(this.fieldControlURL);
			this.FDGenerationPackRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDGenerationPackRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDGenerationPackRowPanelMain.Name = "FDGenerationPackRowPanelMain";
			this.FDGenerationPackRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDGenerationPackRowPanelMain.TabIndex = 0;
			this.FDGenerationPackRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlName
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
			// fieldControlInstallerCode
			// 
			this.fieldControlInstallerCode.AllowNull = true;
			this.fieldControlInstallerCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC40L3RgdGC0LDQu9C70Y/RgtC+0YDQsA==");
			this.fieldControlInstallerCode.IsFieldReadOnly = false;
			this.fieldControlInstallerCode.Location = new System.Drawing.Point(20, 70);
			this.fieldControlInstallerCode.Name = "fieldControlInstallerCode";
            this.fieldControlInstallerCode.Row = null;
			this.fieldControlInstallerCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlInstallerCode.TabIndex = 1;
			this.fieldControlInstallerCode.Value = null;
			// 
			// fieldControlInstallDB
			// 
			this.fieldControlInstallDB.AllowNull = true;
			this.fieldControlInstallDB.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgdGC0LDQvdC+0LLQutCwINCR0JQ=");
			this.fieldControlInstallDB.IsFieldReadOnly = false;
			this.fieldControlInstallDB.Location = new System.Drawing.Point(20, 120);
			this.fieldControlInstallDB.Name = "fieldControlInstallDB";
            this.fieldControlInstallDB.Row = null;
			this.fieldControlInstallDB.Size = new System.Drawing.Size(450, 50);
			this.fieldControlInstallDB.TabIndex = 1;
			this.fieldControlInstallDB.Value = null;
			// 
			// fieldControlAppVersion
			// 
			this.fieldControlAppVersion.AllowNull = true;
			this.fieldControlAppVersion.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YHQuNGP");
			this.fieldControlAppVersion.IsFieldReadOnly = false;
			this.fieldControlAppVersion.Location = new System.Drawing.Point(20, 170);
			this.fieldControlAppVersion.Name = "fieldControlAppVersion";
            this.fieldControlAppVersion.Row = null;
			this.fieldControlAppVersion.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAppVersion.TabIndex = 1;
			this.fieldControlAppVersion.Value = null;
			// 
			// fieldControlPublisher
			// 
			this.fieldControlPublisher.AllowNull = true;
			this.fieldControlPublisher.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgNCz0LDQvdC40LfQsNGG0LjRjw==");
			this.fieldControlPublisher.IsFieldReadOnly = false;
			this.fieldControlPublisher.Location = new System.Drawing.Point(20, 220);
			this.fieldControlPublisher.Name = "fieldControlPublisher";
            this.fieldControlPublisher.Row = null;
			this.fieldControlPublisher.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPublisher.TabIndex = 1;
			this.fieldControlPublisher.Value = null;
			// 
			// fieldControlURL
			// 
			this.fieldControlURL.AllowNull = true;
			this.fieldControlURL.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdCx");
			this.fieldControlURL.IsFieldReadOnly = false;
			this.fieldControlURL.Location = new System.Drawing.Point(20, 270);
			this.fieldControlURL.Name = "fieldControlURL";
            this.fieldControlURL.Row = null;
			this.fieldControlURL.Size = new System.Drawing.Size(450, 50);
			this.fieldControlURL.TabIndex = 1;
			this.fieldControlURL.Value = null;
			// 
			// FDGenInstallersRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDGenerationPackRowPanelMain);
			this.Name = "FDGenInstallersRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDGenerationPackRowPanelMain, 0);
			this.FDGenerationPackRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
        #endregion Component Designer generated code

		#region CodeZones
		#region Zone after init

		/// <summary>
		/// The hooks from here to the end are overridden with empty bodies, so these stages add no
		/// behavior for this row type.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}
        #endregion Zone after init

		#region Zone before close

		/// <summary>
		/// The CancelEventArgs carries a Cancel flag that this empty body leaves unchanged.
		/// </summary>
		protected override void BeforeClose_CustomCode(CancelEventArgs args)
		{
		}

        #endregion Zone before close
		#region Zone after validate

        /// <summary>
        /// Empty override; ControlCollectionValidate calls AfterControlCollectionValidate, not this
        /// method directly.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        #endregion Zone after validate
		#region Zone after design

		protected override void AfterFormDesign_CustomCode()
		{
		}
        #endregion Zone after design

		#region Zone after after When buttons are set

		protected override void AfterSetButtons_CustomCode()
		{
		}
        #endregion Zone after after When buttons are set
		#region Zone after after Delete

		protected override void AfterDelete_CustomCode()
		{
		}
        #endregion Zone after after Delete
		#region Zone after after Edit

		protected override void AfterEdit_CustomCode()
		{
		}
        #endregion Zone after after Edit
		#region Zone after after Selection
	
		protected override void AfterSelection_CustomCode()
		{
		}
        #endregion Zone after after Selection
		#region Zone before before Edit

		/// <summary>
		/// Empty like the other hooks; any code placed here must not assume the field controls are
		/// filled, since nothing in this class shows when it runs.
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{
		}

        #endregion Zone before before Edit
		#endregion CodeZones
    }
}

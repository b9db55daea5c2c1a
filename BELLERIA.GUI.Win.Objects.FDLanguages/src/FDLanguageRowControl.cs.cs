/*
 * Provides the editor panel for one FDLanguage row, with three string field controls for the
 * short, full and system names stacked in a panel that fills the control. The constructor builds
 * the layout and localizes right away when it gets a manager outside the designer. Init picks a
 * LayoutHelper from the row, or from the parent collection's document when there is no row, and
 * only then calls the base Init. The overridden hooks of PieceRowControlBase bind each field
 * control to its FDLanguage field, copy field objects into the controls, validate them in order,
 * and unhook and dispose them on clear. GetFieldControl maps a field name to its control, and
 * doLocalize pushes this class's resources into each control.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDLanguages;

using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using System.Resources;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;
using System.Collections;
using System.ComponentModel.Design;
using BELLERIA.Common;


#endregion

namespace BELLERIA.GUI.Win.Objects.FDLanguages
{
	public class FDLanguageRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator 
	{
		/// <summary>
		/// Hosts the three field controls. PanelMain exposes it to the base class, and
		/// doControlCollectionClear removes the controls from it.
		/// </summary>
		private System.Windows.Forms.Panel FDLanguagesRowPanelMain;
		/// <summary>
		/// The three field controls are public and created in InitializeComponent with this
		/// control's GUIObjectManager.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlShortName;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlFullName;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlSystemName;
		/// <summary>
		/// Chains to the manager constructor with null, so the Localize call there is skipped.
		/// </summary>
		public FDLanguageRowControl ()
			: this (null)
		{
		}
		/// <summary>
		/// Protected, so subclasses can read the value stored by setPropertiesPrefix.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;
		/// <summary>
		/// Disposed in Dispose(bool) only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The manager goes to the base constructor before InitializeComponent runs, so the field
		/// controls are built after the base has its manager.
		/// </summary>
		public FDLanguageRowControl (IGUIObjectManager manager)
            : base(manager)
		{
			InitializeComponent ();

			// Skipping localization in the designer or with no manager avoids loading resources
			// and localizing controls when there is no runtime context.
			if (!DesignMode && manager != null)
			{
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}
		/// <summary>
		/// Builds layoutHelper_ before base.Init because propertiesFileName and
		/// propertiesFullFileName read it. When rowToEdit is null, parentRowCollection and its
		/// Document must not be null, or the layout lookup throws.
		/// </summary>
		public override void Init (IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{

			if (rowToEdit == null)
			{
				// With no row yet, the language and layout path come from the parent collection's
				// document and its manager's session.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDLanguage", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDLanguage", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}

			// Runs last so anything the base reads through the properties file names already has a
			// layout helper.
			base.Init (guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}
		/// <summary>
		/// Only stores the prefix and has no other effect in this class.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Valid only after Init has set layoutHelper_. Before that, reading it throws a
		/// NullReferenceException.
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
		/// Uses an "as" cast, so a row that is not an FDLanguage gives null and throws on the first
		/// FIELD_ access. Each control gets the row's field object plus the current document mode
		/// and struct name before the base runs.
		/// </summary>
		protected override void ControlCollectionSetValues (IRow Row)
		{
			fieldControlShortName.FieldValue = (Row as BELLERIA.BLL.Objects.FDLanguages.FDLanguage).FIELD_ShortName;
			fieldControlShortName.DocumentTypeMode = DocumentTypeMode;
			fieldControlShortName.DocumentStructName = DocumentStructName;
			fieldControlFullName.FieldValue = (Row as BELLERIA.BLL.Objects.FDLanguages.FDLanguage).FIELD_FullName;
			fieldControlFullName.DocumentTypeMode = DocumentTypeMode;
			fieldControlFullName.DocumentStructName = DocumentStructName;
			fieldControlSystemName.FieldValue = (Row as BELLERIA.BLL.Objects.FDLanguages.FDLanguage).FIELD_SystemName;
			fieldControlSystemName.DocumentTypeMode = DocumentTypeMode;
			fieldControlSystemName.DocumentStructName = DocumentStructName;
			base.ControlCollectionSetValues (Row);
		}

		/// <summary>
		/// Matching is exact and case-sensitive. For example, "ShortName" returns
		/// fieldControlShortName, but "shortname" or any unknown name falls through the switch and
		/// returns null, so callers must check for null.
		/// </summary>
		public override IFieldControl GetFieldControl (string fieldName)
		{
			IFieldControl _fieldControl = null;

			switch (fieldName)
			{
				case "ShortName":
					_fieldControl = fieldControlShortName;
					break;
				case "FullName":
					_fieldControl = fieldControlFullName;
					break;
				case "SystemName":
					_fieldControl = fieldControlSystemName;
					break;
			} // switch (fieldName) ...

			return _fieldControl;
		}



		/// <summary>
		/// Passes each FDLanguage field together with the row to its control's ChangeField, then
		/// lets the base handle its own part.
		/// </summary>
		protected override void ControlCollectionChangeValues (IRow Row)
		{
			fieldControlShortName.ChangeField((Row as BELLERIA.BLL.Objects.FDLanguages.FDLanguage).FIELD_ShortName, Row);
			fieldControlFullName.ChangeField((Row as BELLERIA.BLL.Objects.FDLanguages.FDLanguage).FIELD_FullName, Row);
			fieldControlSystemName.ChangeField((Row as BELLERIA.BLL.Objects.FDLanguages.FDLanguage).FIELD_SystemName, Row);
			base.ControlCollectionChangeValues (Row);
		}

		/// <summary>
		/// Repeats the same steps for each field: load the two tooltip strings by control-name
		/// keys, clear XmlValue, set the parent, and initialize from the row field's AllowDBNull
		/// and Caption. It then hooks the data-changed and error events, registers the control in
		/// FieldControls under the field's Name, and subscribes it to the document control if there
		/// is one.
		/// </summary>
		protected override void ControlCollectionInit ()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (FDLanguageRowControl));

			string caption = String.Empty;
			string toolTipCaption = String.Empty;
			string toolTipEdit = String.Empty;

			// ResourceManager.GetString returns null for a missing key, so a missing tooltip entry
			// passes null into ControlInit.
			toolTipCaption = resources.GetString ("fieldControlShortName.FieldCaptionToolTip");
			toolTipEdit = resources.GetString ("fieldControlShortName.FieldEditToolTip");
			fieldControlShortName.XmlValue = "";
			fieldControlShortName.ParentControl = this;

			// This is a direct cast, unlike the "as" casts elsewhere, so a row of another type
			// throws InvalidCastException here.
			BELLERIA.BLL.Objects.FDLanguages.FDLanguage languageRow = (BELLERIA.BLL.Objects.FDLanguages.FDLanguage) Row;

			fieldControlShortName.ControlInit (GUIManager, Row, languageRow.FIELD_ShortName, ReadOnly,
				Manager, languageRow.FIELD_ShortName.AllowDBNull, languageRow.FIELD_ShortName.Caption,
				toolTip1, toolTipCaption, toolTipEdit);
			fieldControlShortName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler (ctl_OnDataChanged);
			fieldControlShortName.OnSetError += new System.EventHandler (fieldControl_OnSetError);
			FieldControls.Add (languageRow.FIELD_ShortName.Name, fieldControlShortName);
			// The document control must implement IObjectUISubscriber, or the cast throws
			// InvalidCastException.
			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber) documentControl_).SubScribe_Field (Row, fieldControlShortName, languageRow.FIELD_ShortName);

			toolTipCaption = resources.GetString ("fieldControlFullName.FieldCaptionToolTip");
			toolTipEdit = resources.GetString ("fieldControlFullName.FieldEditToolTip");
			fieldControlFullName.XmlValue = "";
			fieldControlFullName.ParentControl = this;

			fieldControlFullName.ControlInit (GUIManager, Row, languageRow.FIELD_FullName, ReadOnly,
				Manager, languageRow.FIELD_FullName.AllowDBNull, languageRow.FIELD_FullName.Caption,
				toolTip1, toolTipCaption, toolTipEdit);
			fieldControlFullName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler (ctl_OnDataChanged);
			fieldControlFullName.OnSetError += new System.EventHandler (fieldControl_OnSetError);
			FieldControls.Add (languageRow.FIELD_FullName.Name, fieldControlFullName);
			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber) documentControl_).SubScribe_Field (Row, fieldControlFullName, languageRow.FIELD_FullName);

			toolTipCaption = resources.GetString ("fieldControlSystemName.FieldCaptionToolTip");
			toolTipEdit = resources.GetString ("fieldControlSystemName.FieldEditToolTip");
			fieldControlSystemName.XmlValue = "";
			fieldControlSystemName.ParentControl = this;

			fieldControlSystemName.ControlInit (GUIManager, Row, languageRow.FIELD_SystemName, ReadOnly,
				Manager, languageRow.FIELD_SystemName.AllowDBNull, languageRow.FIELD_SystemName.Caption,
				toolTip1, toolTipCaption, toolTipEdit);
			fieldControlSystemName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler (ctl_OnDataChanged);
			fieldControlSystemName.OnSetError += new System.EventHandler (fieldControl_OnSetError);
			FieldControls.Add (languageRow.FIELD_SystemName.Name, fieldControlSystemName);
			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber) documentControl_).SubScribe_Field (Row, fieldControlSystemName, languageRow.FIELD_SystemName);

			base.ControlCollectionInit ();
		}

		/// <summary>
		/// Any exception makes the method return false. In that case some controls may already be
		/// disposed while FieldControls is not cleared.
		/// </summary>
		protected override bool doControlCollectionClear ()
		{
			bool result = true;
			try
			{
				foreach (DictionaryEntry de in FieldControls)
				{
					FieldControlBase fieldControl = (FieldControlBase) de.Value;
					// A newly built delegate for the same method and target compares equal, so
					// this removes the handler added in ControlCollectionInit.
					fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler (ctl_OnDataChanged);
					FDLanguagesRowPanelMain.Controls.Remove (fieldControl);
					fieldControl.Dispose ();
				}
				// Cleared after the loop rather than inside it, so the dictionary is not changed
				// while it is being enumerated.
				FieldControls.Clear ();
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// The &amp;&amp; short-circuit stops at the first failure. For example, if ShortName is
		/// invalid, ret becomes false and FullName and SystemName are never validated.
		/// AfterControlCollectionValidate still runs whatever the result.
		/// </summary>
		protected override bool ControlCollectionValidate ()
		{
			bool ret = true;
			ret = ret && fieldControlShortName.ValidateFieldValue ();
			ret = ret && fieldControlFullName.ValidateFieldValue ();
			ret = ret && fieldControlSystemName.ValidateFieldValue ();
			AfterControlCollectionValidate ();
			return ret;
		}


		/// <summary>
		/// Runs when focus enters the panel and reports this control as the active IRowControl. In
		/// the designer it returns early.
		/// </summary>
		private void panelMain_Enter (object sender, System.EventArgs e)
		{
			if (DesignMode) return;
			Rise_OnItemSelect (new BELLERIA.GUI.GUIEvents.ActiveItemArgument (BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		protected override Panel PanelMain
		{
			get
			{
				return FDLanguagesRowPanelMain;
			}
		}

		/// <summary>
		/// Calls the base first, then applies this class's own resources. The row's SummaryTemplate
		/// is set only when a row is attached, and each field control is null-checked before it
		/// gets the resource set and is localized.
		/// </summary>
		protected override void doLocalize (LocalizeParameters localizeParameters)
		{
			base.doLocalize (localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDLanguageRowControl));
			if (Row != null) Row.SummaryTemplate = resources.GetString ("SummaryTemplate");
			if (fieldControlShortName != null)
			{
				fieldControlShortName.InterfaceResourceSet = resources;
				fieldControlShortName.Localize(localizeParameters);
			}
			if (fieldControlFullName != null)
			{
				fieldControlFullName.InterfaceResourceSet = resources;
				fieldControlFullName.Localize(localizeParameters);
			}
			if (fieldControlSystemName != null)
			{
				fieldControlSystemName.InterfaceResourceSet = resources;
				fieldControlSystemName.Localize(localizeParameters);
			}
		}


		/// <summary>
		/// Disposes the designer container only on explicit disposal, then always calls the base.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
		    this.FDLanguagesRowPanelMain = new System.Windows.Forms.Panel();
		    // Each field control is given the manager available from the base at this point.
		    this.fieldControlShortName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
		    this.fieldControlFullName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
		    this.fieldControlSystemName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
		    this.FDLanguagesRowPanelMain.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // FDLanguagesRowPanelMain
		    // 
		    this.FDLanguagesRowPanelMain.AutoScroll = true;
		    // The controls are added to the panel in the order short, full, system name.
		    this.FDLanguagesRowPanelMain.Controls.Add(this.fieldControlShortName);
		    this.FDLanguagesRowPanelMain.Controls.Add(this.fieldControlFullName);
		    this.FDLanguagesRowPanelMain.Controls.Add(this.fieldControlSystemName);
		    this.FDLanguagesRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.FDLanguagesRowPanelMain.Location = new System.Drawing.Point(0, 0);
		    this.FDLanguagesRowPanelMain.Name = "FDLanguagesRowPanelMain";
		    this.FDLanguagesRowPanelMain.Size = new System.Drawing.Size(734, 320);
		    this.FDLanguagesRowPanelMain.TabIndex = 0;
		    this.FDLanguagesRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
		    // 
		    // fieldControlShortName
		    // 
		    this.fieldControlShortName.AllowNull = true;
		    // The caption is decoded from Base64 at runtime through SystemUtils.
		    this.fieldControlShortName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("TGFuZ3VhZ2Ugc2hvcnQgbmFtZQ==");
		    this.fieldControlShortName.IsFieldReadOnly = false;
		    // The controls are spaced 50 pixels apart vertically, which equals their height, so
		    // they stack with no gap: Y = 20, 70, 120.
		    this.fieldControlShortName.Location = new System.Drawing.Point(20, 20);
		    this.fieldControlShortName.Name = "fieldControlShortName";
		    this.fieldControlShortName.Row = null;
		    this.fieldControlShortName.Size = new System.Drawing.Size(450, 50);
		    // All three controls share TabIndex 1.
		    this.fieldControlShortName.TabIndex = 1;
		    this.fieldControlShortName.Value = null;
		    // 
		    // fieldControlFullName
		    // 
		    this.fieldControlFullName.AllowNull = true;
		    this.fieldControlFullName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RnVsbCBuYW1l");
		    this.fieldControlFullName.IsFieldReadOnly = false;
		    this.fieldControlFullName.Location = new System.Drawing.Point(20, 70);
		    this.fieldControlFullName.Name = "fieldControlFullName";
		    this.fieldControlFullName.Row = null;
		    this.fieldControlFullName.Size = new System.Drawing.Size(450, 50);
		    this.fieldControlFullName.TabIndex = 1;
		    this.fieldControlFullName.Value = null;
		    // 
		    // fieldControlSystemName
		    // 
		    this.fieldControlSystemName.AllowNull = true;
		    this.fieldControlSystemName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("U3lzdGVtIG5hbWU=");
		    this.fieldControlSystemName.IsFieldReadOnly = false;
		    this.fieldControlSystemName.Location = new System.Drawing.Point(20, 120);
		    this.fieldControlSystemName.Name = "fieldControlSystemName";
		    this.fieldControlSystemName.Row = null;
		    this.fieldControlSystemName.Size = new System.Drawing.Size(450, 50);
		    this.fieldControlSystemName.TabIndex = 1;
		    this.fieldControlSystemName.Value = null;
		    // 
		    // FDLanguageRowControl
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.Controls.Add(this.FDLanguagesRowPanelMain);
		    this.Name = "FDLanguageRowControl";
		    this.Size = new System.Drawing.Size(734, 320);
		    // Index 0 puts the panel at the front of the z-order among the control's children,
		    // including any the base class added.
		    this.Controls.SetChildIndex(this.FDLanguagesRowPanelMain, 0);
		    // Passing false resumes layout without forcing an immediate layout pass.
		    this.FDLanguagesRowPanelMain.ResumeLayout(false);
		    this.ResumeLayout(false);

		}
		#endregion
		#region ================= BLOCK FOR NEW CUSTOM CODE ======================
		/// <summary>
		/// Будет выполнен в методе Init
		/// </summary>
		protected override void AfterInit_CustomCode () { }

		/// <summary>
		/// Будет выполнен до закрытия контрола методом Close
		/// </summary>
		protected override void BeforeClose_CustomCode (CancelEventArgs args) { }

		/// <summary>
		/// Будет выполнен после проверки всех полей перед их записью
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode () { }

        // ---------- designer actions
        /// <summary>
        /// Будет выполнен после того перевода режима дизайна в режим просмотра
        /// </summary>
        protected override void AfterFormDesign_CustomCode ()
        {
        }

        /// <summary>
        /// Будет выполнен после того как центральная часть окна выставит кнопки
        /// </summary>
        protected override void AfterSetButtons_CustomCode () { }

        /// <summary>
        /// An empty override, like the other hooks in this block, where custom code for this step
        /// can be added.
        /// </summary>
        protected override void AfterDelete_CustomCode () { }

        /// <summary>
        /// Будет выполнен после нажатия на кнопку "редактирование" и установки режима записи
        /// </summary>
        protected override void AfterEdit_CustomCode () { }

        /// <summary>
        /// Будет выполнен после нажатия на кнопку "выбрать"
        /// </summary>
        protected override void AfterSelection_CustomCode () { }

        /// <summary>
        /// Будет выполнен до нажатия на кнопку "редактирование" и установки режима записи
        /// </summary>
        protected override void BeforeEdit_CustomCode () { }
		#endregion
	}
}

/*
 * Shows one IXRIFEN_EXPORT_SET_REPORTS row in a WinForms user control with a single field control
 * for ExportReportRef, docked on a scrollable panel. The constructor builds the controls and
 * localizes them when a manager is given. Init must create the layout helper before base.Init,
 * because the settings file name properties read it. The ControlCollection overrides bind the
 * field control to the row's field, push values into it, validate it and tear it down, using the
 * shared FieldControls dictionary and the event handlers wired in ControlCollectionInit.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.GALNEVO;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;

#endregion

namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
	/// <summary>
	/// Read-only row editor for one IXRIFEN_EXPORT_SET_REPORTS entry, showing the single
	/// ExportReportRef field inside GALNEVORowPanelMain.
	/// </summary>
	public class IXRIFEN_EXPORT_SET_REPORTSRowControl_RO : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		private System.Windows.Forms.Panel GALNEVORowPanelMain;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlExportReportRef;

		/// <summary>
		/// Starts empty and is replaced only through setPropertiesPrefix.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;

		/// <summary>
		/// Never assigned here, so Dispose skips it unless something else sets it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The designer path passes a null manager, so the constructor skips localization.
		/// </summary>
		public IXRIFEN_EXPORT_SET_REPORTSRowControl_RO() : this(null)
		{
		}

		public IXRIFEN_EXPORT_SET_REPORTSRowControl_RO(IGUIObjectManager manager)
			: base(manager)
		{
			// These two strings match the mode and struct name that Init passes to LayoutHelper
			// and that ControlCollectionSetValues copies onto the field control.
			documentTypeMode_ = "RO";
			documentStructName_ = "IXRIFEN_EXPORT_SET_REPORTS";
			
			InitializeComponent();

			// Localization runs only at run time with a manager, after InitializeComponent has
			// created the field control it touches.
			if (!DesignMode && manager != null) Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));	
		}

		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// With no row to edit, the language and layout path come from the parent collection's
			// document, so parentRowCollection must then be non-null.
			if (rowToEdit == null)
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_SET_REPORTS", "RO", parentRowCollection.Document.Language,
										         parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_SET_REPORTS", "RO", rowToEdit.Language,
										         rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			// The layout helper is assigned first so that the overridden file name properties work
			// during base initialization.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		

		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Reads layoutHelper_, which exists only after Init has run.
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



		protected override void ControlCollectionSetValues(IRow Row)
		{
			// The cast throws if Row is not a IXRIFEN_EXPORT_SET_REPORTS.
			fieldControlExportReportRef.FieldValue = ((IXRIFEN_EXPORT_SET_REPORTS) Row).FIELD_ExportReportRef;
			// Copies this control's mode and struct name onto the field control each time values
			// are set, not only at creation.
			fieldControlExportReportRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlExportReportRef.DocumentStructName = DocumentStructName;
			


			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// The match is exact and case-sensitive; any other name, including null, yields null.
		/// </summary>
		public override GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			GUI.Win.Fields.IFieldControl result = null;
			switch (fieldName)
			{
		
				case "ExportReportRef":
					result = fieldControlExportReportRef;
					break;

			}
			return result;
		}
		

		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Passes both the row's field and the row itself to the field control before the base
			// class handles the rest.
			fieldControlExportReportRef.ChangeField(((IXRIFEN_EXPORT_SET_REPORTS) Row).FIELD_ExportReportRef, Row);

			
			
			base.ControlCollectionChangeValues(Row);
		}


		protected override void ControlCollectionInit()
		{
			// ResourceManager.GetString returns null when a key is missing, so either tooltip may
			// be null.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSRowControl_RO));
			string helpKeyword = string.Empty;
			string captionToolTip = string.Empty;
			string editToolTip = string.Empty;

			captionToolTip = resources.GetString("fieldControlExportReportRef.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlExportReportRef.FieldEditToolTip");
			fieldControlExportReportRef.ParentControl = this;
			fieldControlExportReportRef.ControlInit(GUIManager, Row, ((IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef, 
				true, Manager, ((BELLERIA.BLL.Fields.FieldBase) ((IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase) ((IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef).Caption, toolTip1, captionToolTip, editToolTip);
			// These handlers connect the field control's changes and errors to the base row
			// control.
			fieldControlExportReportRef.OnDataChanged += ctl_OnDataChanged;
			fieldControlExportReportRef.OnSetError += fieldControl_OnSetError;
			// Keyed by the field's Name; doControlCollectionClear later walks this dictionary to
			// detach and dispose each control.
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef).Name, fieldControlExportReportRef);
			
			// Subscribes the field to the document control only when one was supplied.
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExportReportRef, ((IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef);
			
			base.ControlCollectionInit();
		}

		protected override bool doControlCollectionClear()
		{
			bool result = true;

			try
			{
			
				// Each control is removed from the panel and disposed before the dictionary is
				// emptied. Any exception stops the loop and makes the method return false.
				foreach (System.Collections.DictionaryEntry de in FieldControls)
				{
					GUI.Win.Fields.FieldControlBase ctl = ((GUI.Win.Fields.FieldControlBase)de.Value);
					ctl.OnDataChanged -= ctl_OnDataChanged;
					GALNEVORowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
				}
				FieldControls.Clear();
				
			}
			catch
			{
				result = false;
			}
			return result;
		}

		protected override bool ControlCollectionValidate()
		{
			bool result = true;
			// Short-circuits, so a failed result skips validation of later fields.
			// AfterControlCollectionValidate still runs whatever the outcome.
			result = result && fieldControlExportReportRef.ValidateFieldValue();

			
			AfterControlCollectionValidate();
			return result;
		}



		/// <summary>
		/// Wired to the panel's Enter event, so focusing any child reports this row control as the
		/// selected item.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			if (DesignMode) return;
			Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		protected override Panel PanelMain
		{
			get { return this.GALNEVORowPanelMain; }
		}

		protected override void doLocalize(GUI.Win.LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);

			// Only interface localization reloads the row's summary template and the field's
			// resource set.
			if (localizeParameters.LocalizeInterface)
			{
				
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSRowControl_RO));
				if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
							
				// Guarded because the field control may not exist when localization runs.
				if (fieldControlExportReportRef != null)
				{
					fieldControlExportReportRef.InterfaceResourceSet = resources;
					fieldControlExportReportRef.Localize(localizeParameters);
				}
			}
		}

		

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSRowControl_RO));
            this.GALNEVORowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlExportReportRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.GALNEVORowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // GALNEVORowPanelMain
            // 
            this.GALNEVORowPanelMain.AutoScroll = true;
            this.GALNEVORowPanelMain.Controls.Add(this.fieldControlExportReportRef);
            this.GALNEVORowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GALNEVORowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.GALNEVORowPanelMain.Name = "GALNEVORowPanelMain";
            this.GALNEVORowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.GALNEVORowPanelMain.TabIndex = 4;
            this.GALNEVORowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlExportReportRef
            // 
            this.fieldControlExportReportRef.AllowNull = true;
            this.fieldControlExportReportRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
            this.fieldControlExportReportRef.IsFieldReadOnly = false;
            this.fieldControlExportReportRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlExportReportRef.Name = "fieldControlExportReportRef";
            this.fieldControlExportReportRef.Row = null;
            this.fieldControlExportReportRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExportReportRef.TabIndex = 0;
            this.fieldControlExportReportRef.Value = null;
            // 
            // IXRIFEN_EXPORT_SET_REPORTSRowControl_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GALNEVORowPanelMain);
            this.Name = "IXRIFEN_EXPORT_SET_REPORTSRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.GALNEVORowPanelMain, 0);
            this.GALNEVORowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
	}
}

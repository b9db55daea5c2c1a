/*
 * Hosts four field editors (sequence, name, platform and description) that edit one
 * FDCodeSampleTree row inside a single docked panel. Init picks a layout from the row, or from the
 * parent collection when no row is given, and then hands control to the base class.
 * ControlCollectionInit binds each editor to its row field, registers it in FieldControls and
 * subscribes it to the document control. ControlCollectionSetValues and
 * ControlCollectionChangeValues copy values between the row and the editors in opposite
 * directions. doControlCollectionClear detaches and disposes the editors and empties
 * FieldControls.
 */
namespace BELLERIA.GUI.Win.Objects.FDCodeSample
{
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;
    using BELLERIA.Common;
    using BELLERIA.BLL.Common;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Fields;
    using BELLERIA.BLL.Objects.FDCodeSample;
    using BELLERIA.GUI.Win.Common;
    using BELLERIA.GUI.Win.Fields;



    /// <summary>
	/// Summary description for FDCodeSampleTreeRowControl.
	/// </summary>
	public class FDCodeSampleTreeRowControl : PieceRowControlBase
	{
		private System.Windows.Forms.Panel FDCodeSampleRowPanelMain;
		public FieldControlInt fieldControlSequence;
		public FieldControlString fieldControlName;
		public FieldControlEnum fieldControlPlatform;
		public FieldControlMemo fieldControlTheDescription;

		/// <summary>
		/// The parameterless constructor passes a null manager, so the constructor below skips
		/// localization.
		/// </summary>
		public FDCodeSampleTreeRowControl() : this(null) 
		{ }

		/// <summary>
		/// Set only through setPropertiesPrefix; nothing in this class reads it.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;


		// ==========================================================
		private System.ComponentModel.IContainer components = null ;

		/// <summary>
		/// InitializeComponent must run first, because Localize reaches the field controls it
		/// creates. Localization is skipped in the designer and when there is no manager.
		/// </summary>
		public FDCodeSampleTreeRowControl(IGUIObjectManager manager) : base(manager)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if ( !DesignMode && manager != null )
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
		}

		#region IRowControl Members

		/// <summary>
		/// When rowToEdit is null, the language and layout path come from the parent collection's
		/// document, so parentRowCollection must then be non-null. The layout helper is built
		/// before base.Init, so both properties-file getters already have it when the base class
		/// runs.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
            // выделение layout-а
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDCodeSampleTree", string.Empty,parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDCodeSampleTree", string.Empty,rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            // все остальное - стандарт
            base.Init(guiManager, rowToEdit as IRow, parentRowCollection, documentControl, readOnly);
        }


        public void setPropertiesPrefix (string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Both file-name getters read layoutHelper_, which is only assigned in Init.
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
		/// Copies each row field into its editor, along with the document mode and structure name.
		/// Row must be an FDCodeSampleTree: with any other type the as-cast gives null and the
		/// first field access throws.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{

			fieldControlSequence.FieldValue = (Row as FDCodeSampleTree).FIELD_Sequence;
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlSequence.DocumentStructName = DocumentStructName;
			fieldControlName.FieldValue = (Row as FDCodeSampleTree).FIELD_Name;
			fieldControlName.DocumentTypeMode = DocumentTypeMode;
			fieldControlName.DocumentStructName = DocumentStructName;
			fieldControlPlatform.FieldValue = (Row as FDCodeSampleTree).FIELD_Platform;
			fieldControlPlatform.DocumentTypeMode = DocumentTypeMode;
			fieldControlPlatform.DocumentStructName = DocumentStructName;
			fieldControlTheDescription.FieldValue = (Row as FDCodeSampleTree).FIELD_TheDescription;
			fieldControlTheDescription.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheDescription.DocumentStructName = DocumentStructName;

			base.ControlCollectionSetValues (Row);
		}


		/// <summary>
		/// Matching uses an ordinary string switch, so it is exact and case-sensitive. For example
		/// "Name" returns fieldControlName, while "name" or an unknown field returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl fieldControl = null;

			switch (fieldName)
			{
		case "Sequence":

				fieldControl = fieldControlSequence;
				break;

		case "Name":

				fieldControl = fieldControlName;
				break;

		case "Platform":

				fieldControl = fieldControlPlatform;
				break;

		case "TheDescription":

				fieldControl = fieldControlTheDescription;
				break;

			}
			return fieldControl;
		}


		/// <summary>
		/// Writes editor values back into the row's fields, the reverse direction of
		/// ControlCollectionSetValues.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlSequence.ChangeField((Row as FDCodeSampleTree).FIELD_Sequence, Row);
			fieldControlName.ChangeField((Row as FDCodeSampleTree).FIELD_Name, Row);
			fieldControlPlatform.ChangeField((Row as FDCodeSampleTree).FIELD_Platform, Row);
			fieldControlTheDescription.ChangeField((Row as FDCodeSampleTree).FIELD_TheDescription, Row);

			base.ControlCollectionChangeValues (Row);
		}


		/// <summary>
		/// Each of the four blocks follows the same order. It reads the tooltip texts, binds the
		/// editor to its field (read-only flag, nullability, caption), hooks change and error
		/// events, and adds the editor to FieldControls under the field's Name.
		/// doControlCollectionClear is what empties that collection. The document-control
		/// subscription is skipped when documentControl_ is null.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleTreeRowControl));
			// Declared but never assigned or used.
			string stToolTipText = string.Empty;
			string stToolTipTitle = string.Empty;
			string stToolTipEditText = string.Empty;

			// fieldControlSequence
			stToolTipTitle = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			// ResourceManager.GetString returns null for a missing key, so an absent tooltip
			// resource gives a null title or edit text.
			stToolTipEditText = resources.GetString("fieldControlSequence.FieldEditToolTip");
			fieldControlSequence.XmlValue = "";
			fieldControlSequence.ParentControl = this;
			fieldControlSequence.ControlInit(GUIManager, Row,
				(Row as FDCodeSampleTree).FIELD_Sequence,
				ReadOnly, Manager,
				(Row as FDCodeSampleTree).FIELD_Sequence.AllowDBNull,
				(Row as FDCodeSampleTree).FIELD_Sequence.Caption,
				toolTip1, stToolTipTitle, stToolTipEditText);

			fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlSequence.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as FDCodeSampleTree).FIELD_Sequence.Name, fieldControlSequence);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field (Row, fieldControlSequence, (Row as FDCodeSampleTree).FIELD_Sequence);


			// fieldControlName
			stToolTipTitle = resources.GetString("fieldControlName.FieldCaptionToolTip");
			stToolTipEditText = resources.GetString("fieldControlName.FieldEditToolTip");
			fieldControlName.XmlValue = "";
			fieldControlName.ParentControl = this;
			fieldControlName.ControlInit(GUIManager, Row,
				(Row as FDCodeSampleTree).FIELD_Name,
				ReadOnly, Manager,
				(Row as FDCodeSampleTree).FIELD_Name.AllowDBNull,
				(Row as FDCodeSampleTree).FIELD_Name.Caption,
				toolTip1, stToolTipTitle, stToolTipEditText);

			fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as FDCodeSampleTree).FIELD_Name.Name, fieldControlName);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field (Row, fieldControlName, (Row as FDCodeSampleTree).FIELD_Name);


			// fieldControlPlatform
			stToolTipTitle = resources.GetString("fieldControlPlatform.FieldCaptionToolTip");
			stToolTipEditText = resources.GetString("fieldControlPlatform.FieldEditToolTip");
			fieldControlPlatform.XmlValue = "";
			fieldControlPlatform.ParentControl = this;
			fieldControlPlatform.ControlInit(GUIManager, Row,
				(Row as FDCodeSampleTree).FIELD_Platform,
				ReadOnly, Manager,
				(Row as FDCodeSampleTree).FIELD_Platform.AllowDBNull,
				(Row as FDCodeSampleTree).FIELD_Platform.Caption,
				toolTip1, stToolTipTitle, stToolTipEditText);

			fieldControlPlatform.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlPlatform.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as FDCodeSampleTree).FIELD_Platform.Name, fieldControlPlatform);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field (Row, fieldControlPlatform, (Row as FDCodeSampleTree).FIELD_Platform);


			// fieldControlTheDescription
			stToolTipTitle = resources.GetString("fieldControlTheDescription.FieldCaptionToolTip");
			stToolTipEditText = resources.GetString("fieldControlTheDescription.FieldEditToolTip");
			fieldControlTheDescription.XmlValue = "";
			fieldControlTheDescription.ParentControl = this;
			fieldControlTheDescription.ControlInit(GUIManager, Row,
				(Row as FDCodeSampleTree).FIELD_TheDescription,
				ReadOnly, Manager,
				(Row as FDCodeSampleTree).FIELD_TheDescription.AllowDBNull,
				(Row as FDCodeSampleTree).FIELD_TheDescription.Caption,
				toolTip1, stToolTipTitle, stToolTipEditText);

			fieldControlTheDescription.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheDescription.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as FDCodeSampleTree).FIELD_TheDescription.Name, fieldControlTheDescription);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field (Row, fieldControlTheDescription, (Row as FDCodeSampleTree).FIELD_TheDescription);

			base.ControlCollectionInit ();
		}


		// clear
		protected override bool doControlCollectionClear()
		{
			// Any exception turns the result into false. If a later control throws, earlier
			// controls may already be disposed while FieldControls still holds every entry,
			// because Clear is not reached.
			bool result = true;
			try
			{
				foreach (DictionaryEntry de in FieldControls)
				{
					FieldControlBase fieldControl = ((FieldControlBase)de.Value);
					// убирание обработчиков событий из куда-либо
					fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);

					// удаление
					FDCodeSampleRowPanelMain.Controls.Remove(fieldControl);
					// After disposal the public editor fields still point at the disposed
					// controls.
					fieldControl.Dispose();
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
		/// &amp;&amp; short-circuits, so validation stops at the first failing editor. If Sequence
		/// fails, for example, Name, Platform and Description are not validated.
		/// AfterControlCollectionValidate runs whether or not validation passed.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool _result = true;

			_result = _result && fieldControlSequence.ValidateFieldValue();
			_result = _result && fieldControlName.ValidateFieldValue();
			_result = _result && fieldControlPlatform.ValidateFieldValue();
			_result = _result && fieldControlTheDescription.ValidateFieldValue();

			AfterControlCollectionValidate();
			return _result;
		}

		#endregion


		#region IActiveItem Members

		/// <summary>
		/// Wired to the panel's Enter event in InitializeComponent. It announces this row control
		/// as the selected item, except in the designer.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if ( DesignMode )
				return;
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		#endregion


		/// <summary>
		/// Exposes the panel that holds every editor, which doControlCollectionClear also removes
		/// editors from.
		/// </summary>
		protected override Panel PanelMain
		{
			get { return FDCodeSampleRowPanelMain; }
		}

		// localize
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base runs first, then this control's own resource set is handed to each editor.
			// The null checks let this run whether or not a row is bound and whether or not the
			// editors exist yet.
			base.doLocalize(localizeParameters);		

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleTreeRowControl));

			if (Row != null)
				Row.SummaryTemplate = resources.GetString("SummaryTemplate");

			if (fieldControlSequence != null)
			{
				fieldControlSequence.InterfaceResourceSet = resources;
				fieldControlSequence.Localize(localizeParameters);
			}
			if (fieldControlName != null)
			{
				fieldControlName.InterfaceResourceSet = resources;
				fieldControlName.Localize(localizeParameters);
			}
			if (fieldControlPlatform != null)
			{
				fieldControlPlatform.InterfaceResourceSet = resources;
				fieldControlPlatform.Localize(localizeParameters);
			}
			if (fieldControlTheDescription != null)
			{
				fieldControlTheDescription.InterfaceResourceSet = resources;
				fieldControlTheDescription.Localize(localizeParameters);
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// Releases the designer container only on explicit disposal, then always defers to the
			// base.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.FDCodeSampleRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlPlatform = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlTheDescription = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.FDCodeSampleRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDCodeSampleRowPanelMain
			// 
			this.FDCodeSampleRowPanelMain.AutoScroll = true;
			this.FDCodeSampleRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.FDCodeSampleRowPanelMain.Controls.Add(this.fieldControlName);
			this.FDCodeSampleRowPanelMain.Controls.Add(this.fieldControlPlatform);
			this.FDCodeSampleRowPanelMain.Controls.Add(this.fieldControlTheDescription);
			this.FDCodeSampleRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDCodeSampleRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDCodeSampleRowPanelMain.Name = "FDCodeSampleRowPanelMain";
			this.FDCodeSampleRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDCodeSampleRowPanelMain.TabIndex = 0;
			this.FDCodeSampleRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlSequence
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = SystemUtils.StringFromBase64String("4oSW");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 1;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlName
			// 
			this.fieldControlName.AllowNull = true;
			this.fieldControlName.FieldCaption = SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
			this.fieldControlName.IsFieldReadOnly = false;
			this.fieldControlName.Location = new System.Drawing.Point(20, 70);
			this.fieldControlName.Name = "fieldControlName";
			this.fieldControlName.Row = null;
			this.fieldControlName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlName.TabIndex = 1;
			this.fieldControlName.Value = null;
			// 
			// fieldControlPlatform
			// 
			this.fieldControlPlatform.AllowNull = true;
			this.fieldControlPlatform.FieldCaption = SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
			this.fieldControlPlatform.IsFieldReadOnly = false;
			this.fieldControlPlatform.Location = new System.Drawing.Point(20, 120);
			this.fieldControlPlatform.Name = "fieldControlPlatform";
			this.fieldControlPlatform.Row = null;
			this.fieldControlPlatform.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPlatform.TabIndex = 1;
			this.fieldControlPlatform.Value = null;
			// 
			// fieldControlTheDescription
			// 
			this.fieldControlTheDescription.AllowNull = true;
			this.fieldControlTheDescription.FieldCaption = SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40Y8=");
			this.fieldControlTheDescription.IsFieldReadOnly = false;
			this.fieldControlTheDescription.Location = new System.Drawing.Point(20, 170);
			this.fieldControlTheDescription.Name = "fieldControlTheDescription";
			this.fieldControlTheDescription.Row = null;
			this.fieldControlTheDescription.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheDescription.TabIndex = 1;
			this.fieldControlTheDescription.Value = null;
			// 
			// FDCodeSampleTreeRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDCodeSampleRowPanelMain);
			this.Name = "FDCodeSampleTreeRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDCodeSampleRowPanelMain, 0);
			this.FDCodeSampleRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	

		#region UserCode
		
		/// <summary>
		/// The remaining overrides are empty, so this control adds no behavior at these hook
		/// points.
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
		
		#endregion

		
	}

}

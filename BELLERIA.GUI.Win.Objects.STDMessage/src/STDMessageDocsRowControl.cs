/*
 * Binds an STDMessageDocs row to three field controls in a Windows Forms row editor: an integer
 * sequence, a document reference and a string name. Init picks the layout source, then hands off
 * to the base class. ControlCollectionInit wires each control to its row field and registers it in
 * the shared FieldControls dictionary, which doControlCollectionClear detaches and empties. The
 * value, change and validate overrides then act on the same three controls. Every row passed in
 * must be an STDMessageDocs, because each cast through `as` would otherwise yield null and throw
 * on member access.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Objects.STDMessage;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Objects;
using BELLERIA.Resources;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDMessage
{
	public class STDMessageDocsRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		private System.Windows.Forms.Panel STDMessageRowPanelMain;

		/// <summary>
		/// Chains to the main constructor with a null manager, which builds the controls but skips
		/// localization.
		/// </summary>
		public STDMessageDocsRowControl()
                : this(null) {}

		/// <summary>
		/// Holds whatever setPropertiesPrefix stores; starts empty.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;

		private System.ComponentModel.IContainer components = null;

		public STDMessageDocsRowControl(IGUIObjectManager manager)
			: base(manager) 
		{
			InitializeComponent();	

			// Localization is skipped in design mode and when no manager is supplied, so a control
			// built this way shows only the captions set in InitializeComponent.
			if (DesignMode) return;

			if (manager == null) // в дизайнере компонент не имеет GUIManager и Manager'а 
            {
                return;
            }

			Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			
		}

		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
            // With no row to edit, the language and layout path come from the parent collection's
            // document, so parentRowCollection must not be null in that case. Otherwise they come
            // from the row itself.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDMessageDocs", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDMessageDocs", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			// layoutHelper_ is assigned before base.Init, and both properties file name overrides
			// read it, so those names are only valid after Init.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		// сохранение свойств (размеры панелей, состояния) чтобы можно было сохранять состояния в файл
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		protected override string propertiesFileName
		{
			get { return layoutHelper_.GetSettingsFileName(); }
		}

				protected override string propertiesFullFileName
		{
			get { return layoutHelper_.FileName; }
		}

		/// <summary>
		/// Pushes each of the row's three fields into its control along with the current document
		/// type mode and struct name, then lets the base class apply its own values.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			fieldControlSequence.FieldValue = (Row as STDMessageDocs).FIELD_Sequence;
			fieldControlSequence.DocumentTypeMode = base.DocumentTypeMode;
			fieldControlSequence.DocumentStructName = DocumentStructName;

			fieldControlDocumentRef.FieldValue = (Row as STDMessageDocs).FIELD_DocumentRef;
			fieldControlDocumentRef.DocumentTypeMode = base.DocumentTypeMode;
			fieldControlDocumentRef.DocumentStructName = DocumentStructName;

			fieldControlName.FieldValue = (Row as STDMessageDocs).FIELD_Name;
			fieldControlName.DocumentTypeMode = base.DocumentTypeMode;
			fieldControlName.DocumentStructName = DocumentStructName;

			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Maps a field name to its control with an exact, case-sensitive match. Any other name,
		/// including null, returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			//Method variable
			IFieldControl ret_ = null;
			switch (fieldName)
			{
				case @"Sequence":
				{
					ret_ = fieldControlSequence;
					break;
				}
				case @"DocumentRef":
				{
					ret_ = fieldControlDocumentRef;
					break;
				}
				case @"Name":
				{
					ret_ = fieldControlName;
					break;
				}
			}
			return ret_;
		}
	
		/// <summary>
		/// Rebinds each control to the corresponding field of the given row, in the same order as
		/// the value setters, before the base class handles its part.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlSequence.ChangeField((Row as STDMessageDocs).FIELD_Sequence, Row);
			fieldControlDocumentRef.ChangeField((Row as STDMessageDocs).FIELD_DocumentRef, Row);
			fieldControlName.ChangeField((Row as STDMessageDocs).FIELD_Name, Row);

			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Repeats the same steps for each field. It reads the caption and edit tooltip resources,
		/// clears XmlValue, and initializes the control with the row field's nullability and
		/// caption. It then subscribes the change and error handlers, registers the control under
		/// the field's Name, and subscribes it to the document control only when one exists.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager resourceManager_ = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageDocsRowControl));
			string resourceStr_ = string.Empty, fieldCaption_ = string.Empty, fieldToolTipCaption_ = string.Empty;

		    
			fieldCaption_ = resourceManager_.GetString(@"fieldControlSequence.FieldCaptionToolTip");
			fieldToolTipCaption_ = resourceManager_.GetString(@"fieldControlSequence.FieldEditToolTip");

			fieldControlSequence.XmlValue = ""; fieldControlSequence.ParentControl = this;
			fieldControlSequence.ControlInit(GUIManager, Row, (Row as STDMessageDocs).FIELD_Sequence, ReadOnly, Manager,(Row as STDMessageDocs).FIELD_Sequence.AllowDBNull,(Row as STDMessageDocs).FIELD_Sequence.Caption, toolTip1, fieldCaption_,fieldToolTipCaption_);
			fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlSequence.OnSetError += new System.EventHandler(fieldControl_OnSetError);
		    // Adding a key that is already present throws in a Hashtable-style dictionary, so
		    // doControlCollectionClear must run before this method is repeated on the same
		    // instance.
		    FieldControls.Add((Row as STDMessageDocs).FIELD_Sequence.Name, fieldControlSequence);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row,fieldControlSequence, (Row as STDMessageDocs).FIELD_Sequence);
			fieldCaption_ = resourceManager_.GetString(@"fieldControlDocumentRef.FieldCaptionToolTip");
			fieldToolTipCaption_ = resourceManager_.GetString(@"fieldControlDocumentRef.FieldEditToolTip");

			fieldControlDocumentRef.XmlValue = ""; fieldControlDocumentRef.ParentControl = this;
			fieldControlDocumentRef.ControlInit(GUIManager, Row, (Row as STDMessageDocs).FIELD_DocumentRef, ReadOnly, Manager,(Row as STDMessageDocs).FIELD_DocumentRef.AllowDBNull,(Row as STDMessageDocs).FIELD_DocumentRef.Caption, toolTip1, fieldCaption_,fieldToolTipCaption_);
			fieldControlDocumentRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlDocumentRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
		    FieldControls.Add((Row as STDMessageDocs).FIELD_DocumentRef.Name, fieldControlDocumentRef);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row,fieldControlDocumentRef, (Row as STDMessageDocs).FIELD_DocumentRef);
			fieldCaption_ = resourceManager_.GetString(@"fieldControlName.FieldCaptionToolTip");
			fieldToolTipCaption_ = resourceManager_.GetString(@"fieldControlName.FieldEditToolTip");

			fieldControlName.XmlValue = ""; fieldControlName.ParentControl = this;
			fieldControlName.ControlInit(GUIManager, Row, (Row as STDMessageDocs).FIELD_Name, ReadOnly, Manager,(Row as STDMessageDocs).FIELD_Name.AllowDBNull,(Row as STDMessageDocs).FIELD_Name.Caption, toolTip1, fieldCaption_,fieldToolTipCaption_);
			fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
		    FieldControls.Add((Row as STDMessageDocs).FIELD_Name.Name, fieldControlName);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row,fieldControlName, (Row as STDMessageDocs).FIELD_Name);
		    base.ControlCollectionInit();
		}

		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlDocumentRef;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;

		protected override bool doControlCollectionClear()
		{
			bool ret_ = true;
			try
			{
				// The handlers are detached here; the controls stay on the panel, so the whole
				// collection is rebuilt by the next ControlCollectionInit.
				foreach (DictionaryEntry entry in FieldControls)
				{
					FieldControlBase ctl = (FieldControlBase)entry.Value;
					// Removing a freshly created delegate works because delegates compare equal
					// when their target and method match.
					ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					ctl.OnSetError -= new System.EventHandler(fieldControl_OnSetError);
				}
				FieldControls.Clear();
			}
			catch
			{ ret_ = false; }
			return ret_;
		}

		protected override bool ControlCollectionValidate()
		{
			bool ret_ = true;

			// The && short-circuits: once a field fails, later fields are not validated at all.
			// AfterControlCollectionValidate still runs regardless of the result.
			ret_ = ret_ && fieldControlSequence.ValidateFieldValue();
			ret_ = ret_ && fieldControlDocumentRef.ValidateFieldValue();
			ret_ = ret_ && fieldControlName.ValidateFieldValue();

			AfterControlCollectionValidate();
			return ret_;
		}

		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (this.DesignMode) return;
			// Focus entering the main panel announces this row control as the active item.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		protected override Panel PanelMain { get { return STDMessageRowPanelMain; } }

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize (localizeParameters);

			System.ComponentModel.ComponentResourceManager resourceManager_ =
				new System.ComponentModel.ComponentResourceManager(typeof(STDMessageDocsRowControl));

			// The summary template is only applied when a row is already bound. Field controls are
			// null-checked because this runs from the constructor as well as later.
			if (Row != null) Row.SummaryTemplate = resourceManager_.GetString(@"SummaryTemplate");
			if (fieldControlSequence != null)
			{
				// Each control gets this class's resource manager so it can look up its own
				// captions before localizing.
				fieldControlSequence.InterfaceResourceSet = resourceManager_;
				fieldControlSequence.Localize(localizeParameters);
			}
			if (fieldControlDocumentRef != null)
			{
				fieldControlDocumentRef.InterfaceResourceSet = resourceManager_;
				fieldControlDocumentRef.Localize(localizeParameters);
			}
			if (fieldControlName != null)
			{
				fieldControlName.InterfaceResourceSet = resourceManager_;
				fieldControlName.Localize(localizeParameters);
			}

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			
			if ( disposing && ( components != null ) )
				{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        
        /// <summary>
        /// Lays the three field controls out in one column inside an auto-scrolling, fill-docked
        /// panel. They sit at x 20 and y 20, 70 and 120, each 450 by 50, so they stack edge to
        /// edge. Layout is suspended while children are added and resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
        	STDMessageRowPanelMain = new System.Windows.Forms.Panel();
        	fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(GUIObjectManager);
        	fieldControlDocumentRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(GUIObjectManager);
        	fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
        	STDMessageRowPanelMain.SuspendLayout();
        	SuspendLayout();
        	// 
        	// STDMessageRowPanelMain
        	// 
        	STDMessageRowPanelMain.AutoScroll = true;
        	STDMessageRowPanelMain.Controls.Add(fieldControlSequence);
        	STDMessageRowPanelMain.Controls.Add(fieldControlDocumentRef);
        	STDMessageRowPanelMain.Controls.Add(fieldControlName);
        	STDMessageRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
        	STDMessageRowPanelMain.Location = new System.Drawing.Point(0, 0);
        	STDMessageRowPanelMain.Name = "STDMessageRowPanelMain";
        	STDMessageRowPanelMain.Size = new System.Drawing.Size(734, 320);
        	STDMessageRowPanelMain.TabIndex = 0;
        	STDMessageRowPanelMain.Enter += new System.EventHandler(panelMain_Enter);
        	// 
        	// fieldControlSequence
        	// 
        	fieldControlSequence.AllowNull = true;
        	fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
        	fieldControlSequence.IsFieldReadOnly = false;
        	fieldControlSequence.Location = new System.Drawing.Point(20, 20);
        	fieldControlSequence.Name = "fieldControlSequence";
        	fieldControlSequence.Row = null;
        	fieldControlSequence.Size = new System.Drawing.Size(450, 50);
        	fieldControlSequence.TabIndex = 1;
        	fieldControlSequence.Value = null;
        	// 
        	// fieldControlDocumentRef
        	// 
        	fieldControlDocumentRef.AllowNull = true;
        	fieldControlDocumentRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3Rgg==");
        	fieldControlDocumentRef.IsFieldReadOnly = false;
        	fieldControlDocumentRef.Location = new System.Drawing.Point(20, 70);
        	fieldControlDocumentRef.Name = "fieldControlDocumentRef";
        	fieldControlDocumentRef.Row = null;
        	fieldControlDocumentRef.Size = new System.Drawing.Size(450, 50);
        	fieldControlDocumentRef.TabIndex = 1;
        	fieldControlDocumentRef.Value = null;
        	// 
        	// fieldControlName
        	// 
        	fieldControlName.AllowNull = true;
        	fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
        	fieldControlName.IsFieldReadOnly = false;
        	fieldControlName.Location = new System.Drawing.Point(20, 120);
        	fieldControlName.Name = "fieldControlName";
        	fieldControlName.Row = null;
        	fieldControlName.Size = new System.Drawing.Size(450, 50);
        	fieldControlName.TabIndex = 1;
        	fieldControlName.Value = null;
        	// 
        	// STDMessageDocsRowControl
        	// 
        	AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	Controls.Add(STDMessageRowPanelMain);
        	Name = "STDMessageDocsRowControl";
        	Size = new System.Drawing.Size(734, 320);
        	Controls.SetChildIndex(STDMessageRowPanelMain, 0);
        	STDMessageRowPanelMain.ResumeLayout(false);
        	ResumeLayout(false);
        }

	/// <summary>
	/// These hook overrides are all empty, so at each of these points the row control adds no
	/// behaviour beyond the base class.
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

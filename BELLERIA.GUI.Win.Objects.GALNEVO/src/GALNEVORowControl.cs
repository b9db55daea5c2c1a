/*
 * Shows and edits one GALNEVO row with two field controls: a string field MCode and a file field
 * MFile. Init builds a LayoutHelper from the row's language and layouts path, or from the parent
 * collection's document when there is no row, and then calls base.Init. The protected overrides
 * fill the field controls from a row, update them, validate them and clear them. The field
 * controls are created in InitializeComponent and wired in ControlCollectionInit. There they get
 * resource captions and hints, are registered in FieldControls by field name and are subscribed to
 * the document control when one is present. doLocalize sets the row's summary template and
 * localises both field controls from this class's resources.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.GALNEVO;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
using BELLERIA.GUI.GUIEvents;


namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
	/// <summary>
	/// Row control for one GALNEVO record, with a string field MCode and a file field
	/// MFile.
	/// </summary>
	public class GALNEVORowControl : PieceRowControlBase, IRowControl 
	{
        /// <summary>
        /// Passing a null manager means the main constructor skips localisation.
        /// </summary>
        public GALNEVORowControl()
            : this(null)
        {
        } //это для дизайнера нужно
        /// <summary>
        /// This holds the prefix given to setPropertiesPrefix and is empty until that method is
        /// called.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;


        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

		#region Init

		private System.Windows.Forms.Panel GALNEVORowPanelMain;
		
		// Controls  instances for simple fields
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlMCode;
		public BELLERIA.GUI.Win.Fields.FieldControlFile fieldControlMFile;

		public GALNEVORowControl(IGUIObjectManager manager) : base(manager)
		{
			InitializeComponent();
			// Localisation is skipped in the designer and when there is no manager.
			if(!DesignMode && manager != null) Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false,true,false));

		}

		/// <summary>
		/// layoutHelper_ is set before base.Init, and propertiesFileName and propertiesFullFileName
		/// read it.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit,IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// With no row, the language and layouts path come from the parent collection's
			// document, so parentRowCollection must then be non-null.
			if(rowToEdit == null)
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "GALNEVO", string.Empty,  parentRowCollection.Document.Language,parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "GALNEVO", string.Empty,  rowToEdit.Language,rowToEdit.Manager.SessionInfo.PathLayouts);
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}


		protected override string propertiesFileName{get{return layoutHelper_.GetSettingsFileName();}}
		protected override string propertiesFullFileName{get{return layoutHelper_.FileName;}}


		protected override void ControlCollectionSetValues(IRow Row)
		{
				// Row must be a GALNEVO; any other IRow makes the cast throw
				// InvalidCastException.
				fieldControlMCode.FieldValue = ((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)Row).FIELD_MCode;
				// Each field control also receives the document's type mode and struct name along
				// with its value.
				fieldControlMCode.DocumentTypeMode = DocumentTypeMode;
				fieldControlMCode.DocumentStructName = DocumentStructName;
				fieldControlMFile.FieldValue = ((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)Row).FIELD_MFile;
				fieldControlMFile.DocumentTypeMode = DocumentTypeMode;
				fieldControlMFile.DocumentStructName = DocumentStructName;

			base.ControlCollectionSetValues(Row);   
		}


		// Return the Field Control, with corresponding Field. You have to check all  the Controls, included in the Control.
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// The match is exact and case-sensitive. "MCode" returns fieldControlMCode, while
			// "mcode" or any other name returns null.
			IFieldControl thisFieldControl = null;
			switch (fieldName)
			{
				case "MCode": 
					thisFieldControl = fieldControlMCode; 
					break;
				case "MFile": 
					thisFieldControl = fieldControlMFile; 
					break;
			}
			return thisFieldControl;
		}

		/// <summary>
		/// Each field control is handed the new row's field together with the row itself.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			
				fieldControlMCode.ChangeField(((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)Row).FIELD_MCode,Row);
				fieldControlMFile.ChangeField(((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)Row).FIELD_MFile,Row);
		
			base.ControlCollectionChangeValues(Row);   
		}

		/// <summary>
		/// The same steps are applied to each field control: captions and hints from resources,
		/// ControlInit with the row's field, event wiring, registration and subscription.
		/// </summary>
		protected override void ControlCollectionInit()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GALNEVORowControl));
            string Caption = string.Empty;
            string Hint = string.Empty;
            string HintEdition = string.Empty;


			
				// The caption and edit tooltip texts come from this class's resources under the
				// keys "<control>.FieldCaptionToolTip" and "<control>.FieldEditToolTip".
				Caption = resources.GetString("fieldControlMCode.FieldCaptionToolTip");
				HintEdition = resources.GetString("fieldControlMCode.FieldEditToolTip");
		
				fieldControlMCode.XmlValue = "";
				fieldControlMCode.ParentControl = this;
				// Nullability and caption are taken from the row's field, not from the AllowNull
				// and FieldCaption values set in InitializeComponent.
				fieldControlMCode.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)Row).FIELD_MCode, ReadOnly, Manager, ((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)Row).FIELD_MCode.AllowDBNull, ((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)Row).FIELD_MCode.Caption, this.toolTip1,Caption,HintEdition);
				
				fieldControlMCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
				fieldControlMCode.OnSetError += new EventHandler(fieldControl_OnSetError);
				
				// FieldControls is keyed by the field's Name. doControlCollectionClear walks and
				// empties it.
				FieldControls.Add(((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)Row).FIELD_MCode.Name, fieldControlMCode);
				// documentControl_ must implement IObjectUISubscriber here, because the as cast
				// gives null otherwise and the call would throw.
				if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row ,fieldControlMCode,((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)Row).FIELD_MCode);
		
				Caption = resources.GetString("fieldControlMFile.FieldCaptionToolTip");
				HintEdition = resources.GetString("fieldControlMFile.FieldEditToolTip");
		
				fieldControlMFile.XmlValue = "";
				fieldControlMFile.ParentControl = this;
				fieldControlMFile.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)Row).FIELD_MFile, ReadOnly, Manager, ((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)Row).FIELD_MFile.AllowDBNull, ((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)Row).FIELD_MFile.Caption, this.toolTip1,Caption,HintEdition);
				
				fieldControlMFile.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
				fieldControlMFile.OnSetError += new EventHandler(fieldControl_OnSetError);
				
				FieldControls.Add(((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)Row).FIELD_MFile.Name, fieldControlMFile);
				if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row ,fieldControlMFile,((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)Row).FIELD_MFile);
		
		
			base.ControlCollectionInit();
		}


		/// <summary>
		/// Each registered control is unsubscribed from OnDataChanged, removed from the panel and
		/// disposed before the dictionary is emptied.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result=true;
			try
			{
				foreach(DictionaryEntry v in FieldControls)
				{
					FieldControlBase ctrl = (FieldControlBase) v.Value;
					ctrl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					this.GALNEVORowPanelMain.Controls.Remove(ctrl);
					ctrl.Dispose();
				}
				FieldControls.Clear ();
			}
			catch  
			{
				// Any exception ends the loop and the method returns false. Controls already
				// handled stay disposed, and FieldControls is not cleared.
				result=false;
			}
			return result;
		}

		protected override bool ControlCollectionValidate()
		{
			bool result = true;
			// && stops at the first failure. If MCode fails, MFile's ValidateFieldValue is not
			// called.
			result = result && fieldControlMCode.ValidateFieldValue();
			result = result && fieldControlMFile.ValidateFieldValue();
		
			// AfterControlCollectionValidate runs whatever the validation result was.
			AfterControlCollectionValidate();
			return result;
		}

		#endregion

		#region Piece events

		private void panelMain_Enter(object sender, EventArgs e)
		{
		
			if (DesignMode) return;
			// Entering the panel reports this row control as the selected item.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		#endregion

        #region on_select

        /// <summary>
        /// This gives the base class the panel that holds the field controls.
        /// </summary>
        protected override Panel PanelMain
        {
            get { return GALNEVORowPanelMain; }
        }

        #endregion

        #region Localize

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localisation runs first, then this class's resources are applied.
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GALNEVORowControl));
            // The row's summary template is reset to this class's resource text each time
            // localisation runs.
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // The null checks skip field controls that do not exist yet.
            if (fieldControlMCode != null)
            {
                fieldControlMCode.InterfaceResourceSet = resources;
                fieldControlMCode.Localize(localizeParameters);
            }

            if (fieldControlMFile != null)
            {
                fieldControlMFile.InterfaceResourceSet = resources;
                fieldControlMFile.Localize(localizeParameters);
            }
        } 
        #endregion

		#region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.GALNEVORowPanelMain = new System.Windows.Forms.Panel();
			
			this.fieldControlMCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlMFile = new BELLERIA.GUI.Win.Fields.FieldControlFile(this.GUIObjectManager);
			
			this.GALNEVORowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// GALNEVORowPanelMain
			// 
			this.GALNEVORowPanelMain.AutoScroll = true;
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlMCode);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlMFile);
			this.GALNEVORowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GALNEVORowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.GALNEVORowPanelMain.Name = "GALNEVORowPanelMain";
			this.GALNEVORowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.GALNEVORowPanelMain.TabIndex = 0;
			this.GALNEVORowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlMCode
			// 
			this.fieldControlMCode.AllowNull = true;
			this.fieldControlMCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INCc0JjQkNCm");
			this.fieldControlMCode.IsFieldReadOnly = false;
			this.fieldControlMCode.Location = new System.Drawing.Point(20, 20);
			this.fieldControlMCode.Name = "fieldControlMCode";
			this.fieldControlMCode.Row = null;
			this.fieldControlMCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMCode.TabIndex = 1;
			this.fieldControlMCode.Value = null;
			// 
			// fieldControlMFile
			// 
			this.fieldControlMFile.AllowNull = true;
			this.fieldControlMFile.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC50LsgLSDRiNCw0LHQu9C+0L0g0LLRi9Cz0YDRg9C30LrQuA==");
			this.fieldControlMFile.IsFieldReadOnly = false;
			this.fieldControlMFile.Location = new System.Drawing.Point(20, 70);
			this.fieldControlMFile.Name = "fieldControlMFile";
			this.fieldControlMFile.Row = null;
			this.fieldControlMFile.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMFile.TabIndex = 1;
			this.fieldControlMFile.Value = null;
			// 
			// GALNEVORowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.GALNEVORowPanelMain);
			this.Name = "GALNEVORowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.GALNEVORowPanelMain, 0);
			this.GALNEVORowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region AddCustomCode
		/// <summary>
		/// These custom-code hooks have empty bodies here, so they add nothing to the base class's
		/// steps.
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

		protected override void  AfterFormDesign_CustomCode()
		{
		}

		protected override void  AfterSetButtons_CustomCode()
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

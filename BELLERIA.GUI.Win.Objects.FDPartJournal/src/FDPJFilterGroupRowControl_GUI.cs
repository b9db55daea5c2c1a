/*
 * Builds and runs the editor panel for one FDPJFilterGroup row, which has three field controls: an
 * integer "sequence", an enum "GroupConcat" and a memo "Comment". The constructor creates the
 * controls and, at runtime with a manager, localizes them. Init then picks a layout helper and
 * hands over to the base row control. ControlCollectionInit binds each control to its row field,
 * wires its events and registers it in FieldControls. ControlCollectionSetValues copies row fields
 * into the controls, ControlCollectionChangeValues writes them back, and doControlCollectionClear
 * unhooks and disposes the controls.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.FDPartJournal;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Objects.FDPartJournal
{
	
	/// <summary>
	/// FD.GUI.Win.Objects.FDPartJournal.FDPJFilterGroupRowControl - Row panel 
	/// </summary>
	public partial class FDPJFilterGroupRowControl : PieceRowControlBase,IRowControl, IActiveItem,  IControlLocalizator   
	{
		 /// <summary>
		 /// Constructor 
		 /// </summary>
		public FDPJFilterGroupRowControl()
			: this(null)
		{ }

		/// <summary>
		/// Prepend string for properties name
		/// </summary>
		protected string prop_extra_prefix = String.Empty;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor 
		/// </summary>
		public FDPJFilterGroupRowControl(IGUIObjectManager manager)
            : base(manager)
		{
			// InitializeComponent runs first so that the three field controls exist before
			// Localize passes resources to them.
			InitializeComponent();           
           
			// The parameterless constructor passes a null manager, so designer and parameterless
			// instances skip localization here.
			if (!DesignMode && manager!=null)
			{

                // Localizes with the culture of the current thread as reported by
                // Application.CurrentCulture.
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                 
            }
 
		}

         
        /// <summary>
        /// Init Row
        /// </summary>
        /// <param name="guiManager">Manager</param>
        /// <param name="rowToEdit">Row for edit or null for creation</param>
        /// <param name="parentRowCollection">Parent Rows collection for new row</param>
        /// <param name="documentControl">Document control Win.Controls.DocumentControl (WinApp.Context.MANAGER), null for MessageBox error reporting</param>
        /// <param name="readOnly">true if row is read only</param>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A new row has no row object to ask yet, so its language and layouts path come from
            // the parent collection's document. parentRowCollection must therefore be non-null
            // whenever rowToEdit is null, or this line throws NullReferenceException.
            if(rowToEdit==null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDPJFilterGroup", String.Empty, parentRowCollection.Document.Language,parentRowCollection.Document.Manager.SessionInfo.PathLayouts); 
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDPJFilterGroup", String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
                    
                
            // propertiesFileName and propertiesFullFileName dereference layoutHelper_, so it is
            // assigned before base.Init. Reading either property before Init has run throws
            // NullReferenceException.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly); 
            
          }


        /// <summary>
        /// Set columns values prepend prefix to properties name
        /// </summary>
        /// <param name="prefix"></param>
        public void setPropertiesPrefix(String prefix)
        {
            // Stores the prefix in prop_extra_prefix, which starts as an empty string.
            prop_extra_prefix = prefix;
        }
        

        /// <summary>
        /// FDPJFilterGroupRowControl - Settings files name
        /// </summary>
        protected override String propertiesFileName
        {
            get
            {
                // Returns the settings file name that layoutHelper_ derives for the
                // "FDPJFilterGroup" row-control layout.
                return layoutHelper_.GetSettingsFileName();
            }
        }


        /// <summary>
        /// FDPJFilterGroupRowControl - Settings files name with path
        /// </summary>
        protected override String propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }  
        }
        
       
        
		/// <summary>
		/// FDPJFilterGroupRowControl - Setting row field controls values
		/// </summary>
		/// <param name="Row">Parent Row</param>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			
				// Row is cast to FDPJFilterGroup, so passing any other row type throws
				// InvalidCastException. Each control receives its field plus the document type
				// mode and struct name.
				fieldControlsequence.FieldValue = ((FDPJFilterGroup)Row).FIELD_sequence;
		
				fieldControlsequence.DocumentTypeMode = DocumentTypeMode;
				fieldControlsequence.DocumentStructName = DocumentStructName;
		
				fieldControlGroupConcat.FieldValue = ((FDPJFilterGroup)Row).FIELD_GroupConcat;
		
				fieldControlGroupConcat.DocumentTypeMode = DocumentTypeMode;
				fieldControlGroupConcat.DocumentStructName = DocumentStructName;
		
				fieldControlComment.FieldValue = ((FDPJFilterGroup)Row).FIELD_Comment;
		
				fieldControlComment.DocumentTypeMode = DocumentTypeMode;
				fieldControlComment.DocumentStructName = DocumentStructName;
		            // The base class runs only after all three controls have their values.
		            base .ControlCollectionSetValues(Row);
		}
		
		
		/// <summary>
		/// FDPJFilterGroupRowControl - Return  controle for field
		/// </summary>
		/// <param name="fieldName">Field name</param>
		/// <returns>Conrol,link to Filed </returns>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// The match is exact and case-sensitive, so a name such as "Sequence" or any unknown
			// name returns null.
			IFieldControl fieldControl = null;
			switch (fieldName)
			{
						
				case  "sequence":
					fieldControl = fieldControlsequence;
					break;
						
				case  "GroupConcat":
					fieldControl = fieldControlGroupConcat;
					break;
						
				case  "Comment":
					fieldControl = fieldControlComment;
					break;
							}
			
			return fieldControl;
		}


		
        /// <summary>
        /// FDPJFilterGroupRowControl - Edit current row , copy values from controls to row object
        /// </summary>
        /// <param name="Row">Row object</param>
        protected override void ControlCollectionChangeValues(IRow Row)
        {   
			 // Pushes each control's edited value into the matching row field through ChangeField,
			 // in the order sequence, GroupConcat, Comment.
			 fieldControlsequence.ChangeField(((FDPJFilterGroup)Row).FIELD_sequence , Row);
			 fieldControlGroupConcat.ChangeField(((FDPJFilterGroup)Row).FIELD_GroupConcat , Row);
			 fieldControlComment.ChangeField(((FDPJFilterGroup)Row).FIELD_Comment , Row);
	        base .ControlCollectionChangeValues(Row);
        }
		
		 
		
		
		/// <summary>
		/// FDPJFilterGroupRowControl - Init controls fields
		/// </summary>
        protected override void ControlCollectionInit()
		{
				// A resource manager for this type supplies each field's caption and edit tooltip
				// strings. The two string variables are reused for every field in turn.
				System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(FDPJFilterGroupRowControl)); 
			                string FieldCaptionToolTip = String.Empty;
					string FieldEditToolTip = String.Empty;
					
				FieldCaptionToolTip = manager.GetString("fieldControlsequence.FieldCaptionToolTip");
				
				FieldEditToolTip = manager.GetString("fieldControlsequence.FieldEditToolTip");
				fieldControlsequence.XmlValue = "";

				fieldControlsequence.ParentControl = this;
		    // Each control gets the GUI manager, the row, its field, the read-only flag, the
		    // field's AllowDBNull and Caption, the shared toolTip1 and the two tooltip strings.
		    fieldControlsequence.ControlInit(GUIManager, Row, ((FDPJFilterGroup)Row).FIELD_sequence ,ReadOnly, Manager, ((FieldBase)((FDPJFilterGroup)Row).FIELD_sequence).AllowDBNull,((FieldBase)((FDPJFilterGroup)Row).FIELD_sequence).Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			// Every control reports data changes to ctl_OnDataChanged and errors to
			// fieldControl_OnSetError.
			fieldControlsequence.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlsequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			// FieldControls is keyed by the field's Name. doControlCollectionClear empties it,
			// which lets the controls be registered again afterwards.
			FieldControls.Add(((FieldBase)((FDPJFilterGroup)Row).FIELD_sequence).Name, fieldControlsequence);
            // The subscription happens only when a document control was supplied. With a null
            // document control, errors are reported by MessageBox instead.
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlsequence, ((FDPJFilterGroup)Row).FIELD_sequence);
				FieldCaptionToolTip = manager.GetString("fieldControlGroupConcat.FieldCaptionToolTip");
				
				FieldEditToolTip = manager.GetString("fieldControlGroupConcat.FieldEditToolTip");
				fieldControlGroupConcat.XmlValue = "";

				fieldControlGroupConcat.ParentControl = this;
		    fieldControlGroupConcat.ControlInit(GUIManager, Row, ((FDPJFilterGroup)Row).FIELD_GroupConcat ,ReadOnly, Manager, ((FieldBase)((FDPJFilterGroup)Row).FIELD_GroupConcat).AllowDBNull,((FieldBase)((FDPJFilterGroup)Row).FIELD_GroupConcat).Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			fieldControlGroupConcat.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlGroupConcat.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((FDPJFilterGroup)Row).FIELD_GroupConcat).Name, fieldControlGroupConcat);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlGroupConcat, ((FDPJFilterGroup)Row).FIELD_GroupConcat);
				FieldCaptionToolTip = manager.GetString("fieldControlComment.FieldCaptionToolTip");
				
				FieldEditToolTip = manager.GetString("fieldControlComment.FieldEditToolTip");
				fieldControlComment.XmlValue = "";

				fieldControlComment.ParentControl = this;
		    fieldControlComment.ControlInit(GUIManager, Row, ((FDPJFilterGroup)Row).FIELD_Comment ,ReadOnly, Manager, ((FieldBase)((FDPJFilterGroup)Row).FIELD_Comment).AllowDBNull,((FieldBase)((FDPJFilterGroup)Row).FIELD_Comment).Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			fieldControlComment.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlComment.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((FDPJFilterGroup)Row).FIELD_Comment).Name, fieldControlComment);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlComment, ((FDPJFilterGroup)Row).FIELD_Comment);
            // The base class runs after all three controls are registered in FieldControls.
            base.ControlCollectionInit();
        }
		
	
        /// <summary>
        /// FDPJFilterGroupRowControl - Clear all controls fields values
        /// </summary>
        /// <returns></returns>
        protected override bool doControlCollectionClear()
        {
            // Any exception makes the result false and ends the loop early, so controls after the
            // failing one stay in the panel and in FieldControls.
            bool result = true;
            try
            {
    			foreach (System.Collections.DictionaryEntry de in FieldControls)
    			{
    				FieldControlBase fieldControl = (FieldControlBase)de.Value;
    				// Removing a new delegate that targets the same method unhooks the handler
    				// that ControlCollectionInit attached.
    				fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
    				// Each control is taken out of the panel before it is disposed.
    				FDPartJournalRowPanelMain.Controls.Remove(fieldControl);
    				fieldControl.Dispose();
    			}
    			// The dictionary is emptied only after the loop, because changing a collection
    			// while enumerating it throws.
    			FieldControls.Clear();
            }
            catch (Exception) { result = false; }

            return result;
        }
        
        
		 /// <summary>
		 /// FDPJFilterGroupRowControl - Validate control values
		 /// </summary>
        protected override bool ControlCollectionValidate()
		{
			// The && operator short-circuits. If sequence fails, ValidateFieldValue is not called
			// for GroupConcat or Comment, and the result stays false.
			bool result = true;
            
			 
			result = result && fieldControlsequence.ValidateFieldValue( );
					 
			result = result && fieldControlGroupConcat.ValidateFieldValue( );
					 
			result = result && fieldControlComment.ValidateFieldValue( );
						// AfterControlCollectionValidate runs whether or not validation passed.
						AfterControlCollectionValidate ();
			return result;
		}

        /// <summary>
        /// FDPJFilterGroupRowControl - focus enters row, raise OnItemSelect
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // No selection event is raised while the control is open in the designer.
            if (DesignMode) return;
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// FDPJFilterGroupRowControl - row panel
        /// </summary>
        override protected Panel PanelMain
        {
            // Hands the base class the designer-built panel that holds the field controls.
            get { return FDPartJournalRowPanelMain; }
        }
        
		#region IControlLocalizator Members
        
        /// <summary>
        /// FDPJFilterGroupRowControl - Set control text from resourse set 
        /// </summary>
        /// <param name="localizeParameters">Parameters</param>
        override protected void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base class localizes first, then this control applies its own resources.
            base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(FDPJFilterGroupRowControl));

			                // SummaryTemplate is set only when a row is attached.
			                if (Row != null)
				Row.SummaryTemplate = manager.GetString("SummaryTemplate");
				
			// Each control receives the shared resource manager before its own Localize call, so
			// it can look up its strings there.
			if (fieldControlsequence != null)
			{ 
				fieldControlsequence.InterfaceResourceSet = manager;   
				fieldControlsequence.Localize(localizeParameters); 
			} 
						
			if (fieldControlGroupConcat != null)
			{ 
				fieldControlGroupConcat.InterfaceResourceSet = manager;   
				fieldControlGroupConcat.Localize(localizeParameters); 
			} 
						
			if (fieldControlComment != null)
			{ 
				fieldControlComment.InterfaceResourceSet = manager;   
				fieldControlComment.Localize(localizeParameters); 
			} 
			            
        }
       
        #endregion
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this check leads straight to
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region requared by concstructor Windows Form Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.FDPartJournalRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlsequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlGroupConcat = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.FDPartJournalRowPanelMain.SuspendLayout();
            this.SuspendLayout();
			// 
			// FDPartJournalRowPanelMain
			// 
			this.FDPartJournalRowPanelMain.AutoScroll = true;
															this.FDPartJournalRowPanelMain.Controls.Add(this.fieldControlsequence);
															this.FDPartJournalRowPanelMain.Controls.Add(this.fieldControlGroupConcat);
															this.FDPartJournalRowPanelMain.Controls.Add(this.fieldControlComment);
															this.FDPartJournalRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDPartJournalRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDPartJournalRowPanelMain.Name = "FDPartJournalRowPanelMain";
			this.FDPartJournalRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDPartJournalRowPanelMain.TabIndex = 0;
			this.FDPartJournalRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlsequence
			// 
			this.fieldControlsequence.AllowNull = true;
			this.fieldControlsequence.FieldCaption = SystemUtils.StringFromBase64String("0J/QvtGA0Y/QtNC+0Lo=");
			this.fieldControlsequence.IsFieldReadOnly = false;
			this.fieldControlsequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlsequence.Name = "fieldControlsequence";
			this.fieldControlsequence.Row = null;
			this.fieldControlsequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlsequence.TabIndex = 1;
			this.fieldControlsequence.Value = null;
			// 
			// fieldControlGroupConcat
			// 
			this.fieldControlGroupConcat.AllowNull = true;
			this.fieldControlGroupConcat.FieldCaption = SystemUtils.StringFromBase64String("0KPRgdC70L7QstC40LUg0LPRgNGD0L/Qv9GL");
			this.fieldControlGroupConcat.IsFieldReadOnly = false;
			this.fieldControlGroupConcat.Location = new System.Drawing.Point(20, 70);
			this.fieldControlGroupConcat.Name = "fieldControlGroupConcat";
			this.fieldControlGroupConcat.Row = null;
			this.fieldControlGroupConcat.Size = new System.Drawing.Size(450, 50);
			this.fieldControlGroupConcat.TabIndex = 1;
			this.fieldControlGroupConcat.Value = null;
			// 
			// fieldControlComment
			// 
			this.fieldControlComment.AllowNull = true;
			this.fieldControlComment.FieldCaption = SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
			this.fieldControlComment.IsFieldReadOnly = false;
			this.fieldControlComment.Location = new System.Drawing.Point(20, 120);
			this.fieldControlComment.Name = "fieldControlComment";
			this.fieldControlComment.Row = null;
			this.fieldControlComment.Size = new System.Drawing.Size(450, 50);
			this.fieldControlComment.TabIndex = 1;
			this.fieldControlComment.Value = null;
			// 
			// FDPJFilterGroupRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDPartJournalRowPanelMain);
			this.Name = "FDPJFilterGroupRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDPartJournalRowPanelMain, 0);
			this.FDPartJournalRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
        }

        #endregion
    

            /// <summary>
            /// These controls are created in InitializeComponent. The panel is private and reached
            /// through PanelMain, while the three field controls are public.
            /// </summary>
            private System.Windows.Forms.Panel FDPartJournalRowPanelMain;
            public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlsequence;
			public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlGroupConcat;
			public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlComment;
		
        
	}
}

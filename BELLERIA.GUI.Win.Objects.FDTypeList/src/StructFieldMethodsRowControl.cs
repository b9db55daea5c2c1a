/*
 * A Windows Forms row editor that shows and edits one StructFieldMethods row through three field
 * controls: an integer control for Sequence, a row control for TheFieldMethod and an enum control
 * for AllowIt. Init picks a layout helper from the row's language, or the parent collection
 * document's language when there is no row, then hands off to the base Init. The overridden hooks
 * then bind the controls. ControlCollectionInit wires each control to its field, to event
 * handlers, to the FieldControls map and to an optional document subscriber.
 * ControlCollectionSetValues and ControlCollectionChangeValues push the row's fields into the
 * controls, ControlCollectionValidate checks them and doControlCollectionClear tears them down.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.FDTypeList;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    public class StructFieldMethodsRowControl : PieceRowControlBase, IRowControl
    {
    #region Windows Form Designer generated code
    /// <summary>
    /// Panel docked to fill the control that holds the three field controls; PanelMain exposes it,
    /// and doControlCollectionClear removes each field control from it.
    /// </summary>
    private System.Windows.Forms.Panel FDTypeListRowPanelMain;
	public FieldControlInt fieldControlSequence;
	public FieldControlRow fieldControlTheFieldMethod;
	public FieldControlEnum fieldControlAllowIt;
        /// <summary>
        /// Chains with a null manager, so the main constructor skips the runtime localization step.
        /// </summary>
        public StructFieldMethodsRowControl()
            : this(null) { }
		protected string prop_extra_prefix = string.Empty;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
        /// Конструктор класса <code>StructFieldMethodsRowControl</code>.
		/// </summary>
		public StructFieldMethodsRowControl(IGUIObjectManager manager) : base(manager)
		{
			// This call is required by the Windows.Forms Designer.

		   
			InitializeComponent();
            // Localization runs only at run time and only when a manager was given; otherwise the
            // captions set in InitializeComponent stay.
            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
		}
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// With no row to edit, the language and session layout path are read from
			// parentRowCollection.Document, so parentRowCollection must then be non-null; in both
			// branches the layout name is "StructFieldMethods".
			if(rowToEdit == null)
			{
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "StructFieldMethods", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);  
			}
			else
			{
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "StructFieldMethods", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);  
			}
			// layoutHelper_ is assigned before base.Init; the two file-name properties below
			// dereference it and would throw NullReferenceException if read before Init.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}


		/// <summary>
		/// Stores the prefix in prop_extra_prefix.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}
		protected override string propertiesFileName { get { return layoutHelper_.GetSettingsFileName(); } }

		protected override string propertiesFullFileName { get { return layoutHelper_.FileName; } }


         	 

		/// <summary>
		/// Each cast uses 'as', so a row that is not a StructFieldMethods yields null and the field
		/// access throws NullReferenceException. Every control gets its field object plus this
		/// control's DocumentTypeMode and DocumentStructName before the base runs.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			fieldControlSequence.FieldValue = (Row as StructFieldMethods).FIELD_Sequence;
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlSequence.DocumentStructName = DocumentStructName;
			
			 
			fieldControlTheFieldMethod.FieldValue = (Row as StructFieldMethods).FIELD_TheFieldMethod;
			fieldControlTheFieldMethod.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheFieldMethod.DocumentStructName = DocumentStructName;
			
			 
			fieldControlAllowIt.FieldValue = (Row as StructFieldMethods).FIELD_AllowIt;
			fieldControlAllowIt.DocumentTypeMode = DocumentTypeMode;
			fieldControlAllowIt.DocumentStructName = DocumentStructName;
			
			 
            base.ControlCollectionSetValues(Row);
		}

        /// <summary>
        /// The names are the field names without the "fieldControl" prefix, matched
        /// case-sensitively; any other name, such as "sequence", falls through and returns null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl fieldControl = null;
            switch (fieldName)
            {
                 
                case "Sequence":
                    fieldControl = fieldControlSequence;
                    break;
                 
                case "TheFieldMethod":
                    fieldControl = fieldControlTheFieldMethod;
                    break;
                 
                case "AllowIt":
                    fieldControl = fieldControlAllowIt;
                    break;
            }
            return fieldControl;
        }
        /// <summary>
        /// Passes each field together with the row to its control's ChangeField, in the same order
        /// as ControlCollectionSetValues, then lets the base finish.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
           	 
            fieldControlSequence.ChangeField((Row as StructFieldMethods).FIELD_Sequence, Row);
			 
            fieldControlTheFieldMethod.ChangeField((Row as StructFieldMethods).FIELD_TheFieldMethod, Row);
			 
            fieldControlAllowIt.ChangeField((Row as StructFieldMethods).FIELD_AllowIt, Row);
			
            base.ControlCollectionChangeValues(Row);
        }

		/// <summary>
		/// Tooltips come from this class's resources under the keys
		/// "&lt;controlName&gt;.FieldCaptionToolTip" and "&lt;controlName&gt;.FieldEditToolTip";
		/// ResourceManager.GetString returns null for a missing key, and that null is passed on to
		/// ControlInit.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(StructFieldMethodsRowControl));
            string fieldToolTip      = string.Empty;
            string fieldToolTipaEdit = string.Empty;
            string fieldToolTipName  = string.Empty;


			 
            fieldToolTip      = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            fieldToolTipaEdit = resources.GetString("fieldControlSequence.FieldEditToolTip");
                              
			fieldControlSequence.XmlValue = "<topXmlNode Row='1, 1, 1, 1' ><AttributeForControl ReadOnly='false' /></topXmlNode>";
			fieldControlSequence.ParentControl = this;
			fieldControlSequence.ControlInit(GUIManager,
									    Row,
			                            (Row as StructFieldMethods).FIELD_Sequence, 
									    ReadOnly, 
			                            Manager,
									    (Row as StructFieldMethods).FIELD_Sequence.AllowDBNull,
			                            (Row as StructFieldMethods).FIELD_Sequence.Caption,
			                            toolTip1,
                                        fieldToolTip,
                                        fieldToolTipaEdit);
			// The data-changed and error events feed the shared handlers. The control is stored in
			// FieldControls under the field's Name, so GetFieldControl and the FieldControls map
			// serve the same three controls.
			fieldControlSequence.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as StructFieldMethods).FIELD_Sequence.Name, fieldControlSequence);
			// documentControl_ is optional; when it is set it must implement IObjectUISubscriber
			// or the cast throws InvalidCastException.
			if(documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, (Row as StructFieldMethods).FIELD_Sequence);
			 
            fieldToolTip      = resources.GetString("fieldControlTheFieldMethod.FieldCaptionToolTip");
            fieldToolTipaEdit = resources.GetString("fieldControlTheFieldMethod.FieldEditToolTip");
                              
			fieldControlTheFieldMethod.XmlValue = "<topXmlNode Row='1, 1, 1, 1' ><AttributeForControl ReadOnly='false' /></topXmlNode>";
			fieldControlTheFieldMethod.ParentControl = this;
			fieldControlTheFieldMethod.ControlInit(GUIManager,
									    Row,
			                            (Row as StructFieldMethods).FIELD_TheFieldMethod, 
									    ReadOnly, 
			                            Manager,
									    (Row as StructFieldMethods).FIELD_TheFieldMethod.AllowDBNull,
			                            (Row as StructFieldMethods).FIELD_TheFieldMethod.Caption,
			                            toolTip1,
                                        fieldToolTip,
                                        fieldToolTipaEdit);
			fieldControlTheFieldMethod.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheFieldMethod.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as StructFieldMethods).FIELD_TheFieldMethod.Name, fieldControlTheFieldMethod);
			if(documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheFieldMethod, (Row as StructFieldMethods).FIELD_TheFieldMethod);
			 
            fieldToolTip      = resources.GetString("fieldControlAllowIt.FieldCaptionToolTip");
            fieldToolTipaEdit = resources.GetString("fieldControlAllowIt.FieldEditToolTip");
                              
			fieldControlAllowIt.XmlValue = "<topXmlNode Row='1, 1, 1, 1' ><AttributeForControl ReadOnly='false' /></topXmlNode>";
			fieldControlAllowIt.ParentControl = this;
			fieldControlAllowIt.ControlInit(GUIManager,
									    Row,
			                            (Row as StructFieldMethods).FIELD_AllowIt, 
									    ReadOnly, 
			                            Manager,
									    (Row as StructFieldMethods).FIELD_AllowIt.AllowDBNull,
			                            (Row as StructFieldMethods).FIELD_AllowIt.Caption,
			                            toolTip1,
                                        fieldToolTip,
                                        fieldToolTipaEdit);
			fieldControlAllowIt.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlAllowIt.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as StructFieldMethods).FIELD_AllowIt.Name, fieldControlAllowIt);
			if(documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAllowIt, (Row as StructFieldMethods).FIELD_AllowIt);
			
            // Base initialization runs only after all three controls are registered in
            // FieldControls.
            base.ControlCollectionInit();
		}

		/// <summary>
		/// Undoes ControlCollectionInit for every entry in FieldControls. Each entry is detached
		/// from OnDataChanged, removed from the panel and disposed, and then the map is emptied.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool retVal = true;
			try
			{
				foreach(DictionaryEntry entry in FieldControls)
				{
					FieldControlBase ctl = (FieldControlBase)entry.Value;
					// A new delegate built on the same target and method compares equal, so -=
					// removes the handler added during init.
					ctl.OnDataChanged -=  new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					FDTypeListRowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				retVal = false; 
			}
			return retVal;
		}

		/// <summary>
		/// Each step uses &amp;&amp;, so validation stops at the first failure; for example, if
		/// Sequence is invalid, ValidateFieldValue is never called on TheFieldMethod or AllowIt.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool retVal = true;
			retVal = retVal && fieldControlSequence.ValidateFieldValue();
			retVal = retVal && fieldControlTheFieldMethod.ValidateFieldValue();
			retVal = retVal && fieldControlAllowIt.ValidateFieldValue();
			// Runs whether or not validation passed.
			AfterControlCollectionValidate();
			return retVal;
		}



		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{
			// components is disposed only on an explicit dispose, not from a finalizer.
			if( disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.FDTypeListRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new FieldControlInt(this.GUIObjectManager);
            this.fieldControlTheFieldMethod = new FieldControlRow(this.GUIObjectManager);
            this.fieldControlAllowIt = new FieldControlEnum(this.GUIObjectManager);
            this.FDTypeListRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDTypeListRowPanelMain
            // 
            this.FDTypeListRowPanelMain.AutoScroll = true;
            this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlTheFieldMethod);
            this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlAllowIt);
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
            this.fieldControlSequence.FieldCaption = SystemUtils.StringFromBase64String("4oSWINC/L9C/");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 1;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlTheFieldMethod
            // 
            this.fieldControlTheFieldMethod.AllowNull = true;
            this.fieldControlTheFieldMethod.FieldCaption = SystemUtils.StringFromBase64String("0JzQtdGC0L7QtCDRgNCw0LfQtNC10LvQsA==");
            this.fieldControlTheFieldMethod.IsFieldReadOnly = false;
            this.fieldControlTheFieldMethod.Location = new System.Drawing.Point(20, 70);
            this.fieldControlTheFieldMethod.Name = "fieldControlTheFieldMethod";
            this.fieldControlTheFieldMethod.Row = null;
            this.fieldControlTheFieldMethod.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheFieldMethod.TabIndex = 1;
            this.fieldControlTheFieldMethod.Value = null;
            // 
            // fieldControlAllowIt
            // 
            this.fieldControlAllowIt.AllowNull = true;
            this.fieldControlAllowIt.FieldCaption = SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvQ==");
            this.fieldControlAllowIt.IsFieldReadOnly = false;
            this.fieldControlAllowIt.Location = new System.Drawing.Point(20, 120);
            this.fieldControlAllowIt.Name = "fieldControlAllowIt";
            this.fieldControlAllowIt.Row = null;
            this.fieldControlAllowIt.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAllowIt.TabIndex = 1;
            this.fieldControlAllowIt.Value = null;
            // 
            // StructFieldMethodsRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDTypeListRowPanelMain);
            this.Name = "StructFieldMethodsRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDTypeListRowPanelMain, 0);
            this.FDTypeListRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion  
        
        /// <summary>
        /// Entering the panel raises item selection with this control as the active IRowControl;
        /// this is skipped in the designer.
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
		{
            if (DesignMode)
                return;
			Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		 
        /// <summary>
        /// Gives the base class the panel that hosts the field controls.
        /// </summary>
        protected override Panel PanelMain {get {return FDTypeListRowPanelMain;}}


        /// <summary>
        /// Base localization runs first. The row's SummaryTemplate and each control's resource set
        /// come from this class's resources.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StructFieldMethodsRowControl));
            // Row can be null here, so the summary template is set only when a row is bound.
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            // Each control is checked for null before it gets the resource set and localizes
            // itself.
            if (fieldControlSequence != null)
            {
                fieldControlSequence.InterfaceResourceSet = resources;
                fieldControlSequence.Localize(localizeParameters);
            }
            if (fieldControlTheFieldMethod != null)
            {
                fieldControlTheFieldMethod.InterfaceResourceSet = resources;
                fieldControlTheFieldMethod.Localize(localizeParameters);
            }
            if (fieldControlAllowIt != null)
            {
                fieldControlAllowIt.InterfaceResourceSet = resources;
                fieldControlAllowIt.Localize(localizeParameters);
            }
        }
        #endregion

        /// <summary>
        /// Left empty, so after Init only the base behaviour runs.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        /// <summary>
        /// Empty, so closing is never cancelled from this class.
        /// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }

        /// <summary>
        /// Empty.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }
        /// <summary>
        /// Empty.
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
        }
        /// <summary>
        /// Empty.
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
        }
        /// <summary>
        /// Empty.
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }
        /// <summary>
        /// Empty.
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }
        /// <summary>
        /// Empty.
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }
        /// <summary>
        /// Empty.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }
    }
}

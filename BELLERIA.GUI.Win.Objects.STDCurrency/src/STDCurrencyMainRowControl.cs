/*
 * Edits one STDCurrencyMain row with three field editors on a scrolling panel. Init builds the
 * layout helper from the row, or from the parent collection's document when there is no row, and
 * only then calls base.Init; the properties file names read that helper. The ControlCollection
 * overrides bind the editors to the row's fields, rebind them, set them up with tooltips and
 * handlers, validate them and tear them down. FieldControls, keyed by field name, is the shared
 * list that the setup fills and the clear step empties. Localization pushes this class's resources
 * into each editor and sets the row's summary template.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.STDCurrency;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDCurrency
{
	/// <summary>
	/// Edits one STDCurrencyMain row through three field editors: CurrencyNameOKV, CurrencyStringCode and CurrencyIntCode. Each
	/// per-field method below handles these three in the same order, so adding a field means
	/// changing every one of them.
	/// </summary>
	public class STDCurrencyMainRowControl : PieceRowControlBase
	{
		#region Designer fields

		/// <summary>
		/// Holds all three editors. PanelMain returns it, and doControlCollectionClear removes the
		/// editors from it.
		/// </summary>
		private System.Windows.Forms.Panel STDCurrencyRowPanelMain;
		public FieldControlString fieldControlCurrencyNameOKV;
		public FieldControlString fieldControlCurrencyStringCode;
		public FieldControlInt fieldControlCurrencyIntCode;

		/// <summary>
		/// With a null manager the constructor skips localization.
		/// </summary>
		public STDCurrencyMainRowControl()
			: this(null)
		{ }

		#endregion			
        
        protected string prop_extra_prefix = String.Empty;
        private IContainer components = null;

        /// <summary>
        /// Создание контрола строки.
        /// </summary>
        public STDCurrencyMainRowControl(IGUIObjectManager manager) : base(manager)
        {
            // Creates the panel and the editors, each editor built with this.GUIObjectManager.
            InitializeComponent();
            // As with other WinForms constructors, DesignMode still reads false here, so
            // localization is decided by whether a manager was passed.
            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }

		#region Methods

        /// <summary>
        /// Builds layoutHelper_ before base.Init. propertiesFileName and propertiesFullFileName
        /// dereference it, so reading either while it is null throws NullReferenceException.
        /// </summary>
        public override void Init(  IGUIManager guiManager
			                        , IRow rowToEdit
			                        , IRowCollection parentRowCollection
			                        , IDocumentControl documentControl
			                        , bool readOnly
			                      )
        {
            // With no row to edit, the language and layout path come from the parent collection's
            // document, so parentRowCollection must not be null in that case.
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDCurrencyMain", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			} 
            else
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDCurrencyMain", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}

			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		public void setPropertiesPrefix(string prefix)
		{
			this.prop_extra_prefix = prefix;
		}
		
		/// <summary>
		/// The short settings name reported by the layout helper; it is valid only after Init has
		/// run.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return this.layoutHelper_.GetSettingsFileName();
			}
		}
		
		/// <summary>
		/// The full settings path from the same layout helper.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				return this.layoutHelper_.FileName;
			}
		}

		

		/// <summary>
		/// Assumes the row is a STDCurrencyMain. Any other row type makes the cast yield null, and the
		/// field access then throws.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			// Binds each editor to the matching field of the row and copies the document mode and
			// structure name into it. The base call comes last, after all three editors are set.
			fieldControlCurrencyNameOKV.FieldValue = (IField)(Row as STDCurrencyMain).FIELD_CurrencyNameOKV;
			fieldControlCurrencyNameOKV.DocumentTypeMode = DocumentTypeMode;
			
			fieldControlCurrencyNameOKV.DocumentStructName = DocumentStructName;
			

			fieldControlCurrencyStringCode.FieldValue = (IField)(Row as STDCurrencyMain).FIELD_CurrencyStringCode;
			fieldControlCurrencyStringCode.DocumentTypeMode = DocumentTypeMode;
			
			fieldControlCurrencyStringCode.DocumentStructName = DocumentStructName;
			

			fieldControlCurrencyIntCode.FieldValue = (IField)(Row as STDCurrencyMain).FIELD_CurrencyIntCode;
			fieldControlCurrencyIntCode.DocumentTypeMode = DocumentTypeMode;
			
			fieldControlCurrencyIntCode.DocumentStructName = DocumentStructName;
			


			base.ControlCollectionSetValues (Row);
		}

		/// <summary>
		/// The match is exact and case-sensitive. For example, "CurrencyIntCode" returns the int
		/// editor, while "currencyintcode" or any unknown name returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl result = null;
			switch (fieldName)
            {
				case "CurrencyNameOKV": 
					result = fieldControlCurrencyNameOKV;
					break;
				case "CurrencyStringCode": 
					result = fieldControlCurrencyStringCode;
					break;
				case "CurrencyIntCode": 
					result = fieldControlCurrencyIntCode;
					break;
			}
			return result;
		}


		/// <summary>
		/// Hands each editor the same row's field along with the row itself, so it can switch to
		/// another row's field without a full ControlInit.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlCurrencyNameOKV.ChangeField((IField)(Row as STDCurrencyMain).FIELD_CurrencyNameOKV, Row);
			
			
				
			
			fieldControlCurrencyStringCode.ChangeField((IField)(Row as STDCurrencyMain).FIELD_CurrencyStringCode, Row);
			
			
				
			
			fieldControlCurrencyIntCode.ChangeField((IField)(Row as STDCurrencyMain).FIELD_CurrencyIntCode, Row);
			
			
				

			base.ControlCollectionChangeValues (Row);
		}
		

		/// <summary>
		/// For each field, in turn: load two tooltips from this class's resources, clear XmlValue,
		/// set the parent, run ControlInit with the field's AllowDBNull and Caption, hook
		/// data-change and error handlers, and register the editor in FieldControls.
		/// ResourceManager.GetString returns null for a missing key, so a tooltip with no resource
		/// entry reaches ControlInit as null.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDCurrencyMainRowControl));
			
			string toolTipCaptionText = String.Empty;
			string toolTipEditText = String.Empty;
			
			
			toolTipCaptionText = resources.GetString("fieldControlCurrencyNameOKV.FieldCaptionToolTip");
			toolTipEditText = resources.GetString("fieldControlCurrencyNameOKV.FieldEditToolTip");
			fieldControlCurrencyNameOKV.XmlValue = "";
			fieldControlCurrencyNameOKV.ParentControl = this;
			fieldControlCurrencyNameOKV.ControlInit (this.GUIManager, this.Row, (IField)(this.Row as STDCurrencyMain).FIELD_CurrencyNameOKV, ReadOnly, this.Manager, (this.Row as STDCurrencyMain).FIELD_CurrencyNameOKV.AllowDBNull, (this.Row as STDCurrencyMain).FIELD_CurrencyNameOKV.Caption, toolTip1, toolTipCaptionText, toolTipEditText);
			
			fieldControlCurrencyNameOKV.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlCurrencyNameOKV.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// FieldControls is keyed by the field's Name, and it is the collection that
			// doControlCollectionClear later walks.
			this.FieldControls.Add((this.Row as STDCurrencyMain).FIELD_CurrencyNameOKV.Name, fieldControlCurrencyNameOKV);
			
			// The editor is registered with the document only when a document control exists. The
			// cast then requires that control to implement IObjectUISubscriber.
			if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlCurrencyNameOKV, (this.Row as STDCurrencyMain).FIELD_CurrencyNameOKV);

			

			toolTipCaptionText = resources.GetString("fieldControlCurrencyStringCode.FieldCaptionToolTip");
			toolTipEditText = resources.GetString("fieldControlCurrencyStringCode.FieldEditToolTip");
			fieldControlCurrencyStringCode.XmlValue = "";
			fieldControlCurrencyStringCode.ParentControl = this;
			fieldControlCurrencyStringCode.ControlInit (this.GUIManager, this.Row, (IField)(this.Row as STDCurrencyMain).FIELD_CurrencyStringCode, ReadOnly, this.Manager, (this.Row as STDCurrencyMain).FIELD_CurrencyStringCode.AllowDBNull, (this.Row as STDCurrencyMain).FIELD_CurrencyStringCode.Caption, toolTip1, toolTipCaptionText, toolTipEditText);
			
			fieldControlCurrencyStringCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlCurrencyStringCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add((this.Row as STDCurrencyMain).FIELD_CurrencyStringCode.Name, fieldControlCurrencyStringCode);
			
			if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlCurrencyStringCode, (this.Row as STDCurrencyMain).FIELD_CurrencyStringCode);

			

			toolTipCaptionText = resources.GetString("fieldControlCurrencyIntCode.FieldCaptionToolTip");
			toolTipEditText = resources.GetString("fieldControlCurrencyIntCode.FieldEditToolTip");
			fieldControlCurrencyIntCode.XmlValue = "";
			fieldControlCurrencyIntCode.ParentControl = this;
			fieldControlCurrencyIntCode.ControlInit (this.GUIManager, this.Row, (IField)(this.Row as STDCurrencyMain).FIELD_CurrencyIntCode, ReadOnly, this.Manager, (this.Row as STDCurrencyMain).FIELD_CurrencyIntCode.AllowDBNull, (this.Row as STDCurrencyMain).FIELD_CurrencyIntCode.Caption, toolTip1, toolTipCaptionText, toolTipEditText);
			
			fieldControlCurrencyIntCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlCurrencyIntCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add((this.Row as STDCurrencyMain).FIELD_CurrencyIntCode.Name, fieldControlCurrencyIntCode);
			
			if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlCurrencyIntCode, (this.Row as STDCurrencyMain).FIELD_CurrencyIntCode);

			

			base.ControlCollectionInit();
		}


		/// <summary>
		/// Освобождает ресурсы, выделенные под контролы
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Any exception makes this return false and leaves the clearing partly done.
			// Afterwards the public fields still point at editors that have been disposed.
			bool result = true;
			try
			{
				foreach(DictionaryEntry item in FieldControls)
				{
					FieldControlBase fieldControl = ((FieldControlBase)item.Value);
					// Removing the handler works with a new delegate because delegates compare
					// equal by target and method.
					fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					this.STDCurrencyRowPanelMain.Controls.Remove(fieldControl);
					fieldControl.Dispose();
				}

				this.FieldControls.Clear();
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// The &amp;&amp; stops at the first failure. If CurrencyNameOKV fails, the other two are
		/// not validated and the result is false. AfterControlCollectionValidate runs in every
		/// case.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool controlCollectionValidate = true;
			controlCollectionValidate = controlCollectionValidate && this.fieldControlCurrencyNameOKV.ValidateFieldValue();
			controlCollectionValidate = controlCollectionValidate && this.fieldControlCurrencyStringCode.ValidateFieldValue();
			controlCollectionValidate = controlCollectionValidate && this.fieldControlCurrencyIntCode.ValidateFieldValue();

			AfterControlCollectionValidate();
			return controlCollectionValidate;
		}
		
        /// <summary>
        /// Entering the panel reports this row control as the active item. The designer surface is
        /// skipped.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

		#endregion

		#region Localization
		
		protected override Panel PanelMain
		{
			get
			{
				return this.STDCurrencyRowPanelMain;
			}
		}

        /// <summary>
        /// Runs base localization first. The row's summary template is set only when a row is
        /// bound, and each editor is localized only if it has been created.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
		{
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDCurrencyMainRowControl));

            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            
            if (fieldControlCurrencyNameOKV != null)
            {
                fieldControlCurrencyNameOKV.InterfaceResourceSet = resources;
                fieldControlCurrencyNameOKV.Localize (localizeParameters);
            }
            
            if (fieldControlCurrencyStringCode != null)
            {
                fieldControlCurrencyStringCode.InterfaceResourceSet = resources;
                fieldControlCurrencyStringCode.Localize (localizeParameters);
            }
            
            if (fieldControlCurrencyIntCode != null)
            {
                fieldControlCurrencyIntCode.InterfaceResourceSet = resources;
                fieldControlCurrencyIntCode.Localize (localizeParameters);
            }
            
		}

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
          // components is never assigned in this class, so the null check leaves it alone.
          if( disposing )
          {
            if( components != null )
            {
              components.Dispose();
            }
          }
          base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.STDCurrencyRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlCurrencyNameOKV = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlCurrencyStringCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlCurrencyIntCode = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.STDCurrencyRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDCurrencyRowPanelMain
            // 
            this.STDCurrencyRowPanelMain.AutoScroll = true;
            this.STDCurrencyRowPanelMain.Controls.Add(this.fieldControlCurrencyNameOKV);
            this.STDCurrencyRowPanelMain.Controls.Add(this.fieldControlCurrencyStringCode);
            this.STDCurrencyRowPanelMain.Controls.Add(this.fieldControlCurrencyIntCode);
            this.STDCurrencyRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDCurrencyRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDCurrencyRowPanelMain.Name = "STDCurrencyRowPanelMain";
            this.STDCurrencyRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDCurrencyRowPanelMain.TabIndex = 0;
            this.STDCurrencyRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlCurrencyNameOKV
            // 
            this.fieldControlCurrencyNameOKV.AllowNull = true;
            this.fieldControlCurrencyNameOKV.FieldCaption = string.Empty;
            this.fieldControlCurrencyNameOKV.IsFieldReadOnly = false;
            this.fieldControlCurrencyNameOKV.Location = new System.Drawing.Point(20, 20);
            this.fieldControlCurrencyNameOKV.Name = "fieldControlCurrencyNameOKV";
            this.fieldControlCurrencyNameOKV.Row = null;
            this.fieldControlCurrencyNameOKV.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCurrencyNameOKV.TabIndex = 1;
            this.fieldControlCurrencyNameOKV.Value = ((BELLERIA.BLL.Fields.FieldString)(null));
            // 
            // fieldControlCurrencyStringCode
            // 
            this.fieldControlCurrencyStringCode.AllowNull = true;
            this.fieldControlCurrencyStringCode.FieldCaption = string.Empty;
            this.fieldControlCurrencyStringCode.IsFieldReadOnly = false;
            this.fieldControlCurrencyStringCode.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCurrencyStringCode.Name = "fieldControlCurrencyStringCode";
            this.fieldControlCurrencyStringCode.Row = null;
            this.fieldControlCurrencyStringCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCurrencyStringCode.TabIndex = 1;
            this.fieldControlCurrencyStringCode.Value = ((BELLERIA.BLL.Fields.FieldString)(null));
            // 
            // fieldControlCurrencyIntCode
            // 
            this.fieldControlCurrencyIntCode.AllowNull = true;
            this.fieldControlCurrencyIntCode.FieldCaption = string.Empty;
            this.fieldControlCurrencyIntCode.IsFieldReadOnly = false;
            this.fieldControlCurrencyIntCode.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCurrencyIntCode.Name = "fieldControlCurrencyIntCode";
            this.fieldControlCurrencyIntCode.Row = null;
            this.fieldControlCurrencyIntCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCurrencyIntCode.TabIndex = 1;
            this.fieldControlCurrencyIntCode.Value = ((BELLERIA.BLL.Fields.FieldInt)(null));
            // 
            // STDCurrencyMainRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDCurrencyRowPanelMain);
            this.Name = "STDCurrencyMainRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDCurrencyRowPanelMain, 0);
            this.STDCurrencyRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#region Custom code methods

		/// <summary>
		/// Empty overrides: this class adds no behaviour at these hook points.
		/// </summary>
		protected override void  AfterInit_CustomCode()
        {    
        }

		protected override void  BeforeClose_CustomCode(CancelEventArgs args)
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

/*
 * A WinForms row control that edits one Country row through three field controls (name string,
 * flag image, country code int) placed on a docked panel. The constructor builds the designer
 * controls and localizes them when a manager is supplied. Init then chooses a layout helper and
 * hands off to the base class. The overridden ControlCollection hooks then bind the controls to
 * the row's fields, rebind or validate them, and tear them down. The hooks share the FieldControls
 * dictionary, keyed by field name, and the layoutHelper_ that the properties file getters read.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.STDCountry;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDCountry
{
	public class CountryRowControl : PieceRowControlBase
	{
		#region Designer fields

		/// <summary>
		/// Hosts all three field controls; PanelMain exposes it to the base class, and
		/// doControlCollectionClear removes controls from it before disposing them.
		/// </summary>
		private System.Windows.Forms.Panel STDCountryRowPanelMain;
		public FieldControlString fieldControlName;
		public FieldControlImage fieldControlFlag;
		public FieldControlInt fieldControlCountryCode;

		/// <summary>
		/// Passes a null manager, so the localization step in the other constructor is skipped and
		/// only the designer captions remain.
		/// </summary>
		public CountryRowControl()
			: this(null)
		{ }

		#endregion			
        
        protected string prop_extra_prefix = String.Empty;
        private IContainer components = null;

        /// <summary>
        /// Создание контрола строки.
        /// </summary>
        public CountryRowControl(IGUIObjectManager manager) : base(manager)
        {
            InitializeComponent();
            // Localization runs only at run time and only with a manager, so the design surface is
            // never localized.
            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }

		#region Methods

        public override void Init(  IGUIManager guiManager
			                        , IRow rowToEdit
			                        , IRowCollection parentRowCollection
			                        , IDocumentControl documentControl
			                        , bool readOnly
			                      )
        {
            // A null rowToEdit means there is no row yet, so language and layout path come from
            // the parent collection's document; parentRowCollection must then be non-null.
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "Country", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			} 
            else
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "Country", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}

			// The helper is assigned before delegating because the properties file name getters
			// below dereference layoutHelper_.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		public void setPropertiesPrefix(string prefix)
		{
			this.prop_extra_prefix = prefix;
		}
		
		/// <summary>
		/// Reading this before Init has assigned layoutHelper_ throws a NullReferenceException.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return this.layoutHelper_.GetSettingsFileName();
			}
		}
		
		protected override string propertiesFullFileName
		{
			get
			{
				return this.layoutHelper_.FileName;
			}
		}

		

		/// <summary>
		/// Row must be a Country: for any other type `as` yields null and the FIELD_ access throws.
		/// The base call comes last, after all three controls have their fields.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			fieldControlName.FieldValue = (IField)(Row as Country).FIELD_Name;
			fieldControlName.DocumentTypeMode = DocumentTypeMode;
			
			fieldControlName.DocumentStructName = DocumentStructName;
			

			fieldControlFlag.FieldValue = (IField)(Row as Country).FIELD_Flag;
			fieldControlFlag.DocumentTypeMode = DocumentTypeMode;
			
			fieldControlFlag.DocumentStructName = DocumentStructName;
			

			fieldControlCountryCode.FieldValue = (IField)(Row as Country).FIELD_CountryCode;
			fieldControlCountryCode.DocumentTypeMode = DocumentTypeMode;
			
			fieldControlCountryCode.DocumentStructName = DocumentStructName;
			


			base.ControlCollectionSetValues (Row);
		}

		/// <summary>
		/// Unknown names return null. The keys are the field names, e.g. "Flag" gives
		/// fieldControlFlag; GUIObjectManager.GetFieldControl calls this on an instance it creates
		/// by reflection.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl result = null;
			switch (fieldName)
            {
				case "Name": 
					result = fieldControlName;
					break;
				case "Flag": 
					result = fieldControlFlag;
					break;
				case "CountryCode": 
					result = fieldControlCountryCode;
					break;
			}
			return result;
		}


		/// <summary>
		/// Unlike ControlCollectionSetValues, which only assigns FieldValue, this passes the row to
		/// ChangeField along with each field.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlName.ChangeField((IField)(Row as Country).FIELD_Name, Row);
			
			
				
			
			fieldControlFlag.ChangeField((IField)(Row as Country).FIELD_Flag, Row);
			
			
				
			
			fieldControlCountryCode.ChangeField((IField)(Row as Country).FIELD_CountryCode, Row);
			
			
				

			base.ControlCollectionChangeValues (Row);
		}
		

		/// <summary>
		/// Each field goes through the same steps: tooltips from resources, reset XmlValue, set
		/// parent, ControlInit with the field's nullability and caption, hook events, register in
		/// FieldControls, and subscribe to the document control if one exists.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CountryRowControl));
			
			string toolTipCaptionText = String.Empty;
			string toolTipEditText = String.Empty;
			
			
			// ResourceManager.GetString returns null for a missing key, and such nulls are passed
			// on to ControlInit as tooltip text.
			toolTipCaptionText = resources.GetString("fieldControlName.FieldCaptionToolTip");
			toolTipEditText = resources.GetString("fieldControlName.FieldEditToolTip");
			fieldControlName.XmlValue = "";
			fieldControlName.ParentControl = this;
			fieldControlName.ControlInit (this.GUIManager, this.Row, (IField)(this.Row as Country).FIELD_Name, ReadOnly, this.Manager, (this.Row as Country).FIELD_Name.AllowDBNull, (this.Row as Country).FIELD_Name.Caption, toolTip1, toolTipCaptionText, toolTipEditText);
			
			fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlName.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// The key is the field's Name. Running this again without doControlCollectionClear
			// would add the key twice, which IDictionary.Add rejects.
			this.FieldControls.Add((this.Row as Country).FIELD_Name.Name, fieldControlName);
			
			// The subscription happens only when Init received a document control; the cast throws
			// InvalidCastException if it does not implement IObjectUISubscriber.
			if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlName, (this.Row as Country).FIELD_Name);

			

			toolTipCaptionText = resources.GetString("fieldControlFlag.FieldCaptionToolTip");
			toolTipEditText = resources.GetString("fieldControlFlag.FieldEditToolTip");
			fieldControlFlag.XmlValue = "";
			fieldControlFlag.ParentControl = this;
			fieldControlFlag.ControlInit (this.GUIManager, this.Row, (IField)(this.Row as Country).FIELD_Flag, ReadOnly, this.Manager, (this.Row as Country).FIELD_Flag.AllowDBNull, (this.Row as Country).FIELD_Flag.Caption, toolTip1, toolTipCaptionText, toolTipEditText);
			
			fieldControlFlag.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlFlag.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add((this.Row as Country).FIELD_Flag.Name, fieldControlFlag);
			
			if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlFlag, (this.Row as Country).FIELD_Flag);

			

			toolTipCaptionText = resources.GetString("fieldControlCountryCode.FieldCaptionToolTip");
			toolTipEditText = resources.GetString("fieldControlCountryCode.FieldEditToolTip");
			fieldControlCountryCode.XmlValue = "";
			fieldControlCountryCode.ParentControl = this;
			fieldControlCountryCode.ControlInit (this.GUIManager, this.Row, (IField)(this.Row as Country).FIELD_CountryCode, ReadOnly, this.Manager, (this.Row as Country).FIELD_CountryCode.AllowDBNull, (this.Row as Country).FIELD_CountryCode.Caption, toolTip1, toolTipCaptionText, toolTipEditText);
			
			fieldControlCountryCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlCountryCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add((this.Row as Country).FIELD_CountryCode.Name, fieldControlCountryCode);
			
			if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControlCountryCode, (this.Row as Country).FIELD_CountryCode);

			

			base.ControlCollectionInit();
		}


		/// <summary>
		/// Освобождает ресурсы, выделенные под контролы
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Any exception is swallowed and reported as false, and controls after the failing one
			// are then neither removed nor disposed.
			bool result = true;
			try
			{
				foreach(DictionaryEntry item in FieldControls)
				{
					FieldControlBase fieldControl = ((FieldControlBase)item.Value);
					// Unsubscribing with a new delegate instance works because delegate equality
					// compares target and method.
					fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					this.STDCountryRowPanelMain.Controls.Remove(fieldControl);
					fieldControl.Dispose();
				}

				// The dictionary is emptied so that a later ControlCollectionInit can register the
				// same keys again.
				this.FieldControls.Clear();
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// The &amp;&amp; chain short-circuits: if Name fails, ValidateFieldValue is not called for
		/// Flag or CountryCode. AfterControlCollectionValidate runs whatever the outcome.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool controlCollectionValidate = true;
			controlCollectionValidate = controlCollectionValidate && this.fieldControlName.ValidateFieldValue();
			controlCollectionValidate = controlCollectionValidate && this.fieldControlFlag.ValidateFieldValue();
			controlCollectionValidate = controlCollectionValidate && this.fieldControlCountryCode.ValidateFieldValue();

			AfterControlCollectionValidate();
			return controlCollectionValidate;
		}
		
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            // Focus entering the panel reports this control as the active IRowControl.
            this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

		#endregion

		#region Localization
		
		protected override Panel PanelMain
		{
			get
			{
				return this.STDCountryRowPanelMain;
			}
		}

        /// <summary>
        /// The base localization runs first, then the row's summary template, then each field
        /// control's resource set and captions.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
		{
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CountryRowControl));

            // The null checks let this run before a row is bound or before the field controls
            // exist.
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            
            if (fieldControlName != null)
            {
                fieldControlName.InterfaceResourceSet = resources;
                fieldControlName.Localize (localizeParameters);
            }
            
            if (fieldControlFlag != null)
            {
                fieldControlFlag.InterfaceResourceSet = resources;
                fieldControlFlag.Localize (localizeParameters);
            }
            
            if (fieldControlCountryCode != null)
            {
                fieldControlCountryCode.InterfaceResourceSet = resources;
                fieldControlCountryCode.Localize (localizeParameters);
            }
            
		}

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
          // Designer components are disposed only on explicit disposal; the base class is disposed
          // in both cases.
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
            this.STDCountryRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlFlag = new BELLERIA.GUI.Win.Fields.FieldControlImage(this.GUIObjectManager);
            this.fieldControlCountryCode = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.STDCountryRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDCountryRowPanelMain
            // 
            this.STDCountryRowPanelMain.AutoScroll = true;
            this.STDCountryRowPanelMain.Controls.Add(this.fieldControlName);
            this.STDCountryRowPanelMain.Controls.Add(this.fieldControlFlag);
            this.STDCountryRowPanelMain.Controls.Add(this.fieldControlCountryCode);
            this.STDCountryRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDCountryRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDCountryRowPanelMain.Name = "STDCountryRowPanelMain";
            this.STDCountryRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDCountryRowPanelMain.TabIndex = 0;
            this.STDCountryRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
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
            this.fieldControlName.Value = ((BELLERIA.BLL.Fields.FieldString)(null));
            // 
            // fieldControlFlag
            // 
            this.fieldControlFlag.AllowNull = true;
            this.fieldControlFlag.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQu9Cw0LM=");
            this.fieldControlFlag.IsFieldReadOnly = false;
            this.fieldControlFlag.Location = new System.Drawing.Point(20, 70);
            this.fieldControlFlag.Name = "fieldControlFlag";
            this.fieldControlFlag.Row = null;
            this.fieldControlFlag.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFlag.TabIndex = 1;
            this.fieldControlFlag.Value = ((BELLERIA.BLL.Fields.FieldImage)(null));
            // 
            // fieldControlCountryCode
            // 
            this.fieldControlCountryCode.AllowNull = true;
            this.fieldControlCountryCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            this.fieldControlCountryCode.IsFieldReadOnly = false;
            this.fieldControlCountryCode.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCountryCode.Name = "fieldControlCountryCode";
            this.fieldControlCountryCode.Row = null;
            this.fieldControlCountryCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCountryCode.TabIndex = 1;
            this.fieldControlCountryCode.Value = ((BELLERIA.BLL.Fields.FieldInt)(null));
            // 
            // CountryRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDCountryRowPanelMain);
            this.Name = "CountryRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDCountryRowPanelMain, 0);
            this.STDCountryRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#region Custom code methods

		/// <summary>
		/// Overrides of the base class's customization hooks, all left empty here.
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

/*
 * Shows one IXRIFEN_WORK_DISTRICT row in "RO" mode as a WinForms user control that holds a single
 * field control, for DistrictRef, inside a fill-docked panel. The constructor builds the layout
 * and localizes it. Init then creates the LayoutHelper, from the row or from the parent
 * collection's document when no row is given, and hands over to the base class. The base-class
 * hooks tie the field control to the row: ControlCollectionInit binds it read-only, hooks its
 * events and subscribes it to the document control. SetValues and ChangeValues push the row's
 * field into it, Validate checks it, and doControlCollectionClear unhooks and disposes it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	/// <summary>
	/// Represents a control for IXRIFEN_WORK_DISTRICT row in 'RO' document type mode
	/// </summary>
	public class IXRIFEN_WORK_DISTRICTRowControl_RO : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Fill-docked container for the field control. PanelMain hands it to the base,
		/// doControlCollectionClear removes controls from it, and entering it raises the
		/// item-select event.
		/// </summary>
		private System.Windows.Forms.Panel QUAVEVIARowPanelMain;
        /// <summary>
        /// The only field control here. ControlCollectionInit binds it to the row's DistrictRef
        /// field, and it is the one non-null result GetFieldControl can return.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlDistrictRef;

		/// <summary>
		/// Passes a null manager, so the other constructor skips localization.
		/// </summary>
		public IXRIFEN_WORK_DISTRICTRowControl_RO() : this(null)	{}

		/// <summary>
		/// Starts empty and is set only through setPropertiesPrefix.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;

		private System.ComponentModel.IContainer components = null;      
		
		/// <summary>
		/// Mode and struct name are set before InitializeComponent and Localize so that both
		/// already see "RO". Localization runs only outside the designer and only when a manager is
		/// given.
		/// </summary>
		public IXRIFEN_WORK_DISTRICTRowControl_RO(IGUIObjectManager manager)	: base(manager)
		{
			documentTypeMode_ = "RO";
			documentStructName_    = "IXRIFEN_WORK_DISTRICT";
			InitializeComponent();
			if (!DesignMode && manager != null) 
			{
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}	
		}

        /// <summary>
        /// With no row, the layout language and path come from the parent collection's document, so
        /// parentRowCollection must then be non-null; with a row they come from the row itself.
        /// layoutHelper_ is replaced before base.Init runs.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
            {
                layoutHelper_ =
                    new LayoutHelper(
                        LayoutHelper.LayoutTypeEnum.RowControl, documentStructName_, documentTypeMode_, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ =
                    new LayoutHelper(
                        LayoutHelper.LayoutTypeEnum.RowControl, documentStructName_, documentTypeMode_, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            base.Init (guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }


		public void setPropertiesPrefix(string prefix)
		{
			this.prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Both property values read layoutHelper_, so they rely on Init having set it.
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
		/// Row must be a IXRIFEN_WORK_DISTRICT. Any other type makes the cast null and this line
		/// throws.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			this.fieldControlDistrictRef.FieldValue = ((Row as BELLERIA.BLL.Objects.QUAVEVIA.IXRIFEN_WORK_DISTRICT).FIELD_DistrictRef); 
			// Gives the field control the same mode and struct name as this row control.
			this.fieldControlDistrictRef.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlDistrictRef.DocumentStructName = this.DocumentStructName;
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Matches only the exact, case-sensitive name "DistrictRef"; any other name, or null,
		/// returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl result=null;

			switch (fieldName)
			{

				case "DistrictRef":
					result = fieldControlDistrictRef;
					break;
			}

			return result;
		}

		/// <summary>
		/// Pushes the row's current DistrictRef field into the control before the base handles the
		/// rest. The same cast rule as in ControlCollectionSetValues applies.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			this.fieldControlDistrictRef.ChangeField((Row as BELLERIA.BLL.Objects.QUAVEVIA.IXRIFEN_WORK_DISTRICT).FIELD_DistrictRef, Row); 
			base.ControlCollectionChangeValues(Row);
		}

		protected override void ControlCollectionInit()
		{
            ComponentResourceManager resource = new ComponentResourceManager(typeof(IXRIFEN_WORK_DISTRICTRowControl_RO));
            string strCaptionToolTip = string.Empty;
            string strEditToolTip = string.Empty;

            // GetString returns null when a key is absent, so either tool tip may be null.
            strCaptionToolTip = resource.GetString("fieldControlDistrictRef.FieldCaptionToolTip");
            strEditToolTip = resource.GetString("fieldControlDistrictRef.FieldEditToolTip");

			#region fieldControlDistrictRef

			this.fieldControlDistrictRef.ParentControl = this;
			// The read-only flag is passed as true, whatever this control's ReadOnly holds. Null
			// is allowed exactly when the field's AllowDBNull says so.
			this.fieldControlDistrictRef.ControlInit(this.GUIManager, this.Row, (BELLERIA.BLL.Document.IField)(Row as IXRIFEN_WORK_DISTRICT).FIELD_DistrictRef, true, 
				this.Manager, (Row as IXRIFEN_WORK_DISTRICT).FIELD_DistrictRef.AllowDBNull, (Row as IXRIFEN_WORK_DISTRICT).FIELD_DistrictRef.Caption, this.toolTip1, strCaptionToolTip,
			    strEditToolTip);
			this.fieldControlDistrictRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlDistrictRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// Registered under the field's own Name; doControlCollectionClear later walks this
			// collection.
			this.FieldControls.Add((Row as IXRIFEN_WORK_DISTRICT).FIELD_DistrictRef.Name, this.fieldControlDistrictRef);
			// Subscription is skipped without a document control. When one is present, it must
			// implement IObjectUISubscriber or the cast throws.
			if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlDistrictRef as IFieldControl, (Row as IXRIFEN_WORK_DISTRICT).FIELD_DistrictRef);

			#endregion fieldControlDistrictRef

			base.ControlCollectionInit();
		}

        /// <summary>
        /// Unhooks OnDataChanged, removes each control from the panel and disposes it, then empties
        /// FieldControls. Any exception stops the work and returns false, leaving FieldControls
        /// uncleared.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
			bool result = true;
            try
            {
				foreach(System.Collections.DictionaryEntry de in FieldControls)
				{
					FieldControlBase ctl = (FieldControlBase) de.Value;
					ctl.OnDataChanged-= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					QUAVEVIARowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
				}
				FieldControls.Clear();
            }
            catch(Exception)
            {
                result = false;
            }

            return result;
        }

		protected override bool ControlCollectionValidate()
		{
			bool result = true;

			// With one field the result is simply its validation; AfterControlCollectionValidate
			// still runs whether it passes or fails.
			result = result && fieldControlDistrictRef.ValidateFieldValue();

			AfterControlCollectionValidate();
			return result;
		}

        /// <summary>
        /// Reports this row control as the active item when focus enters the panel, and does
        /// nothing in the designer.
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            if (DesignMode)
                return;
            this.Rise_OnItemSelect( new ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl,this) );
        }

        protected override Panel PanelMain
        {
            get
            {
                return this.QUAVEVIARowPanelMain;
            }
        }	

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            // Base localization runs first; the resource lookups below happen only when the
            // interface is being localized.
            if (localizeParameters.LocalizeInterface)
            {
				#region LocalizeInterface

				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_WORK_DISTRICTRowControl_RO));
                
				// The null check covers calls made before a row is bound. A missing
				// "SummaryTemplate" key sets the template to null.
				if (this.Row != null)
					this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");

				if (this.fieldControlDistrictRef != null)
				{
					// The field control gets this type's resources before localizing itself, so
					// its texts come from this control's resource set.
					this.fieldControlDistrictRef.InterfaceResourceSet = resources;
					this.fieldControlDistrictRef.Localize(localizeParameters);
				}

				#endregion LocalizeInterface
			}
        }


		/// <summary>
		/// The container is disposed only on an explicit dispose; the base always runs.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_WORK_DISTRICTRowControl_RO));
			this.QUAVEVIARowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlDistrictRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);

			this.QUAVEVIARowPanelMain.SuspendLayout();
			
			this.SuspendLayout();

			this.QUAVEVIARowPanelMain.AutoScroll = true;
			this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlDistrictRef);
			this.QUAVEVIARowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.QUAVEVIARowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.QUAVEVIARowPanelMain.Name = "QUAVEVIARowPanelMain";
			this.QUAVEVIARowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.QUAVEVIARowPanelMain.TabIndex = 4;

			this.QUAVEVIARowPanelMain.Enter+= new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlDistrictRef
			// 
			this.fieldControlDistrictRef.AllowNull = true;
            this.fieldControlDistrictRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC50L7QvQ==");
			this.fieldControlDistrictRef.IsFieldReadOnly = false;
			this.fieldControlDistrictRef.Location = new System.Drawing.Point(20, 20);
			this.fieldControlDistrictRef.Name = "fieldControlDistrictRef";
			this.fieldControlDistrictRef.Row = null;
			this.fieldControlDistrictRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDistrictRef.TabIndex = 0;
			this.fieldControlDistrictRef.Value = null;
						
			// 
			// IXRIFEN_WORK_DISTRICTRowControl_RO
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.QUAVEVIARowPanelMain);
			this.Name = "IXRIFEN_WORK_DISTRICTRowControl_RO";
			
			this.Size = new System.Drawing.Size(734, 320);
			
			this.Controls.SetChildIndex(this.QUAVEVIARowPanelMain, 0);
			
		    this.QUAVEVIARowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
            
		}
	}
}

/*
 * Edits one FDSTATUS_STEP row through a single field control bound to its NextStatus field. Init
 * chooses the layout settings from the row, or from the parent collection when no row is given,
 * and then defers to the base class. The ControlCollection overrides connect the field control to
 * the row: Init binds it and registers it in FieldControls, SetValues and ChangeValues push row
 * data into it, Validate checks it, and the clear override unhooks and disposes every registered
 * control.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL.Objects.FDSTATUS;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;


namespace BELLERIA.GUI.Win.Objects.FDSTATUS
{
    /// <summary>
    /// Элемент управления для редактирования записи документа типа FDSTATUS_STEP
    /// </summary>

    public partial class FDSTATUS_STEPRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Used when no manager is available; the main constructor then skips localization.
        /// </summary>
        public FDSTATUS_STEPRowControl()
            : this(null)
        {
        }

        protected string prop_extra_prefix = string.Empty; // суффикс для вложенных коллекций

        /// <summary>
        /// Конструктор элемента управления для редактирования записи документа FDSTATUS_STEP
        /// </summary>
        /// <param name="manager">
        /// Менеджер интерфейса
        /// </param>

        public FDSTATUS_STEPRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            InitializeComponent();

            if (!DesignMode && manager != null)
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }
        
        /// <summary>
        /// When rowToEdit is null, as for a new row, the language and layout path come from the
        /// parent collection's document, so parentRowCollection must then be non-null.
        /// layoutHelper_ is set before base.Init, and both properties-file overrides read it, so
        /// they are usable only after Init.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDSTATUS_STEP", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDSTATUS_STEP", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
            
        }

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
        /// Row must be an FDSTATUS_STEP: the as cast gives null for any other type, and the field
        /// access then throws.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            this.fieldControlNextStatus.FieldValue = ((Row as FDSTATUS_STEP).FIELD_NextStatus);
            this.fieldControlNextStatus.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlNextStatus.DocumentStructName = this.DocumentStructName;
            base.ControlCollectionSetValues(Row);
        }
		/// <summary>
		/// Maps a field name to its control. NextStatus is the only name handled; any other name,
		/// including null, returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl ret = null;
			 switch(fieldName)
			 {
				case "NextStatus":
					ret = this.fieldControlNextStatus;
					break;
			 }
			 return ret;
		}
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            this.fieldControlNextStatus.ChangeField((Row as FDSTATUS_STEP).FIELD_NextStatus, Row);
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// The caption and editor tooltip texts are looked up in this type's resources and passed
        /// to ControlInit along with the field's nullability and caption. After binding, the
        /// control is hooked for data changes and errors and stored in FieldControls under the
        /// field's own name. It is also subscribed with the document control when there is one, and
        /// all of this happens before base initialization runs.
        /// </summary>
        protected override void ControlCollectionInit()
        {
	        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDSTATUS_STEPRowControl));
			string extHelpFileCaption=string.Empty;
	 		string extHelpFileEdit=string.Empty;
			string extHelpFile=string.Empty;
			extHelpFileCaption=resources.GetString("fieldControlNextStatus.FieldCaptionToolTip");
			extHelpFileEdit=resources.GetString("fieldControlNextStatus.FieldEditToolTip");


            this.fieldControlNextStatus.XmlValue = "";
            this.fieldControlNextStatus.ParentControl = this;
            this.fieldControlNextStatus.ControlInit(GUIManager, Row, ((FDSTATUS_STEP)Row).FIELD_NextStatus, ReadOnly, Manager, ((FDSTATUS_STEP)Row).FIELD_NextStatus.AllowDBNull, ((FDSTATUS_STEP)Row).FIELD_NextStatus.Caption, this.toolTip1, extHelpFileCaption, extHelpFileEdit);
            this.fieldControlNextStatus.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlNextStatus.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);

            FieldControls.Add(((FDSTATUS_STEP)Row).FIELD_NextStatus.Name, this.fieldControlNextStatus);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlNextStatus, ((FDSTATUS_STEP)Row).FIELD_NextStatus);
            
            base.ControlCollectionInit();

        }

        /// <summary>
        /// Each registered control is unsubscribed from data changes, removed from the panel and
        /// disposed, and then the table is emptied. An exception stops the loop and returns false
        /// without rethrowing, leaving the remaining controls and the table as they were.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool ret = true;

            try
            {

                foreach (DictionaryEntry kvp in FieldControls)
                {
                    FieldControlBase f = (FieldControlBase)kvp.Value;
                    f.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
                    this.FDSTATUSRowPanelMain.Controls.Remove(f);
                    f.Dispose();
                }
                
                FieldControls.Clear();
            }
            catch
            { ret = false; }

            return ret;
        }

        /// <summary>
        /// The &amp;&amp; stops later checks from running once one fails; with a single field, the
        /// result is just that field's check. AfterControlCollectionValidate runs whatever the
        /// outcome.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool ret = true;

            ret = ret && this.fieldControlNextStatus.ValidateFieldValue();

            AfterControlCollectionValidate();
            return ret;
        }

        /// <summary>
        /// Entering the panel reports this row control as the active item; this is skipped in the
        /// designer.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override Panel PanelMain { get { return this.FDSTATUSRowPanelMain; } }
        /// <summary>
        /// Base localization runs first. The row's summary template is refreshed from resources
        /// only when a row is bound, and the field control gets the same resource set and
        /// parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDSTATUS_STEPRowControl));

            if (this.Row != null)
               this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");


            if (this.fieldControlNextStatus != null)
            {
                this.fieldControlNextStatus.InterfaceResourceSet = resources;
                this.fieldControlNextStatus.Localize(localizeParameters);
            }

        }

        /// <summary>
        /// The custom-code hooks below are overridden with empty bodies, so this type adds no
        /// behavior at those points.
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

/*
 * Provides a WinForms editor for one CONSTRAINTFIELD row, with two field controls bound to the
 * row's TheField and TheCondition fields inside a docked panel. Init first builds a LayoutHelper
 * that names the layout and settings files, then hands off to PieceRowControlBase. The overrides
 * of the base class hooks bind the controls to the row, rebind them, validate them and tear them
 * down. Each control is registered in the shared FieldControls map under its field's Name, and the
 * teardown walks that map. Localization pulls captions, tooltips and the row summary template from
 * this class's resources.
 */
namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
	using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Windows.Forms;
    using BELLERIA.GUI;
    using BELLERIA.GUI.GUIEvents;
    using BELLERIA.GUI.Win.Fields;
    using BELLERIA.GUI.Win.Common.ObjectRights;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Fields;
    using BELLERIA.BLL.Objects;
    using BELLERIA.BLL.Objects.OBJECTTYPE;
    using BELLERIA.GUI.Win.Common;
    /// <summary>
    /// Summary description for RowControl.
    /// </summary>
    public partial class CONSTRAINTFIELDRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// InitializeComponent must run first because it creates the field controls that Localize
        /// touches. Localization is skipped in the designer and when the manager is null, which is
        /// how the parameterless designer constructor calls this.
        /// </summary>
        public CONSTRAINTFIELDRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            InitializeComponent();
            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, 
                                                false, true, false));
            }
        }

        public  override  void Init(
                  IGUIManager guiManager,
                  IRow rowToEdit, 
                  IRowCollection parentRowCollection,
                  IDocumentControl documentControl,
                  bool readOnly )
        {
            // A null rowToEdit means there is no row yet, so the language and layouts path come
            // from the parent collection's document; parentRowCollection must then be non-null.
            // The two property overrides below dereference layoutHelper_, so it is assigned before
            // base.Init runs.
            if (rowToEdit == null)
               layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, 
                               @"CONSTRAINTFIELD", string.Empty, 
                               parentRowCollection.Document.Language,
                               parentRowCollection.Document.Manager.SessionInfo.PathLayouts); 
            else
               layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, 
                               @"CONSTRAINTFIELD", string.Empty, 
                               rowToEdit.Language,
                               rowToEdit.Manager.SessionInfo.PathLayouts); 
            
            base.Init( guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }
        /// <summary>
        /// Only stores the prefix in prop_extra_prefix; nothing else in this code reads it.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
            
        protected override string propertiesFileName 
            { get { return layoutHelper_.GetSettingsFileName(); } }

        protected override string propertiesFullFileName 
            { get { return layoutHelper_.FileName;  } }

		/// <summary>
		/// Row must be a CONSTRAINTFIELD: the as-cast yields null for any other type, and reading
		/// FIELD_TheField would then throw a NullReferenceException.
		/// </summary>
		protected override void ControlCollectionSetValues( IRow Row) 
		{
           	fieldControlTheField.FieldValue = 
				       (Row as CONSTRAINTFIELD).FIELD_TheField;
            fieldControlTheField.DocumentTypeMode = DocumentTypeMode;
            fieldControlTheField.DocumentStructName = DocumentStructName;
           	fieldControlTheCondition.FieldValue = 
				       (Row as CONSTRAINTFIELD).FIELD_TheCondition;
            fieldControlTheCondition.DocumentTypeMode = DocumentTypeMode;
            fieldControlTheCondition.DocumentStructName = DocumentStructName;

			base.ControlCollectionSetValues(Row);
		}
        /// <summary>
        /// Matching is exact and case-sensitive on the short field names, so "thefield" or any
        /// other name returns null.
        /// </summary>
        public override IFieldControl  GetFieldControl(string fieldName)
        {
            IFieldControl result = null;
            switch( fieldName)
            {
                case "TheField":
                    result = fieldControlTheField;
                    break;
                case "TheCondition":
                    result = fieldControlTheCondition;
                    break;
            }
            return result;
        }





	    /// <summary>
	    /// Repoints both controls at the field objects of the given row, so the control can show a
	    /// different row without running ControlCollectionInit again.
	    /// </summary>
	    protected override void ControlCollectionChangeValues( IRow Row) 
		{
			fieldControlTheField.ChangeField((Row as CONSTRAINTFIELD).FIELD_TheField, Row); 
			fieldControlTheCondition.ChangeField((Row as CONSTRAINTFIELD).FIELD_TheCondition, Row); 

			base.ControlCollectionChangeValues(Row);
		}

        /// <summary>
        /// The same sequence runs for each field: tooltips from resources, an empty XmlValue, this
        /// control as parent, and ControlInit with the field's AllowDBNull and Caption. Then come
        /// event hooks, registration in FieldControls and, when a document control exists, a field
        /// subscription. Because registration uses Add keyed by field Name,
        /// doControlCollectionClear must run before this is called a second time.
        /// </summary>
        protected override void ControlCollectionInit()
		{
            System.ComponentModel.ComponentResourceManager resources
                        = new System.ComponentModel.ComponentResourceManager(typeof( CONSTRAINTFIELDRowControl));
            string fieldHeaderResource = string.Empty;
            string fieldCaptionToolTip = string.Empty;
            string fieldEditToolTip = string.Empty;


            // GetString returns null when a resource key is missing, and that value is passed on
            // to ControlInit unchanged.
            fieldCaptionToolTip = resources.GetString("fieldControlTheField.FieldCaptionToolTip");
            fieldEditToolTip    = resources.GetString("fieldControlTheField.FieldEditToolTip");

            fieldControlTheField.XmlValue = ""; 
			fieldControlTheField.ParentControl = this ; 
			fieldControlTheField.ControlInit(GUIManager, Row , 
                           ((CONSTRAINTFIELD)Row).FIELD_TheField,
                           ReadOnly,
						   Manager, 
                           ((FieldBase)((CONSTRAINTFIELD)Row).FIELD_TheField).AllowDBNull, 
                           ((FieldBase)((CONSTRAINTFIELD)Row).FIELD_TheField).Caption,
                           toolTip1, fieldCaptionToolTip, fieldEditToolTip );



			fieldControlTheField.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged); 
			fieldControlTheField.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((CONSTRAINTFIELD)Row).FIELD_TheField).Name, fieldControlTheField);

            // documentControl_ can be null, and then only the field subscription is skipped; the
            // control still works locally.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTheField,
                         ((CONSTRAINTFIELD)Row).FIELD_TheField); 

            fieldCaptionToolTip = resources.GetString("fieldControlTheCondition.FieldCaptionToolTip");
            fieldEditToolTip    = resources.GetString("fieldControlTheCondition.FieldEditToolTip");

            fieldControlTheCondition.XmlValue = ""; 
			fieldControlTheCondition.ParentControl = this ; 
			fieldControlTheCondition.ControlInit(GUIManager, Row , 
                           ((CONSTRAINTFIELD)Row).FIELD_TheCondition,
                           ReadOnly,
						   Manager, 
                           ((FieldBase)((CONSTRAINTFIELD)Row).FIELD_TheCondition).AllowDBNull, 
                           ((FieldBase)((CONSTRAINTFIELD)Row).FIELD_TheCondition).Caption,
                           toolTip1, fieldCaptionToolTip, fieldEditToolTip );



			fieldControlTheCondition.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged); 
			fieldControlTheCondition.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((CONSTRAINTFIELD)Row).FIELD_TheCondition).Name, fieldControlTheCondition);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTheCondition,
                         ((CONSTRAINTFIELD)Row).FIELD_TheCondition); 

            base.ControlCollectionInit();
		}

		/// <summary>
		/// Every registered control has its data-changed handler removed, is taken out of the panel
		/// and disposed, and then the map is emptied. Any exception during this is swallowed and
		/// reported as a false result.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
            bool result = true;
            
            try
            {
                foreach( DictionaryEntry kvp in FieldControls)
                {
                    FieldControlBase fieldControl = (FieldControlBase)kvp.Value; 
                    fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged); 
					OBJECTTYPERowPanelMain.Controls.Remove(fieldControl);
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
        /// The &amp;&amp; short-circuits, so when TheField fails, TheCondition is not validated and
        /// shows no error of its own. AfterControlCollectionValidate runs whatever the result.
        /// </summary>
        protected override  bool  ControlCollectionValidate()
		{
			bool validateResult = true;   

			validateResult = validateResult && fieldControlTheField.ValidateFieldValue();
			validateResult = validateResult && fieldControlTheCondition.ValidateFieldValue();

  			AfterControlCollectionValidate();

			return validateResult;
 		}




		/// <summary>
		/// Focus entering the panel announces this control as the active IRowControl item; this is
		/// suppressed at design time.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
            if (DesignMode)
                return;        

			Rise_OnItemSelect(new ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowControl, this));
		}





    
        /// <summary>
        /// Exposes the designer's docked panel, the one that holds both field controls.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain 
            { get { return OBJECTTYPERowPanelMain; } }
         
        #region LocalizeControl
        /// <summary>
        /// The base localization runs first, then the row's summary template and each control's
        /// resource set are refreshed. Both controls receive the same ComponentResourceManager
        /// before their own Localize call.
        /// </summary>
        protected override void doLocalize( LocalizeParameters localizeParameters)
        {    
            base.doLocalize(localizeParameters);

            System.ComponentModel.ComponentResourceManager resources 
                        = new System.ComponentModel.ComponentResourceManager(typeof( CONSTRAINTFIELDRowControl));
            // Without a bound row there is no SummaryTemplate to set, so only the controls are
            // localized.
            if(Row != null )
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");


            if(fieldControlTheField != null)
            {
                fieldControlTheField.InterfaceResourceSet = resources; 
                fieldControlTheField.Localize(localizeParameters);
            }
            if(fieldControlTheCondition != null)
            {
                fieldControlTheCondition.InterfaceResourceSet = resources; 
                fieldControlTheCondition.Localize(localizeParameters);
            }
        }
        #endregion

        #region Custom code
        /// <summary>
        /// These empty overrides are extension points for per-row custom behaviour; they currently
        /// add nothing to the base flow.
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

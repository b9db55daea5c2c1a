/*
 * Edits one RALDEVIK_TABLE_DEPENDED row through six field controls (a document reference, two
 * enums and three date-times) stacked on a single docked panel. The constructor builds the
 * controls and, when a manager is given outside design mode, localizes them. Init then builds a
 * LayoutHelper before the base Init runs, taking the language from the row or, when no row is
 * passed, from the parent collection's document. ControlCollectionInit binds each field control to
 * its row field, wires its events and registers it in FieldControls under the field's name, which
 * doControlCollectionClear later walks to tear everything down. ControlCollectionSetValues copies
 * values from the row into the controls, ControlCollectionChangeValues copies them back, and
 * ControlCollectionValidate checks them in the same top-to-bottom order.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Common;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.PRIVONEX;

using BELLERIA.GUI.Win.Fields;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	/// <summary>
	/// ”правл€ющий элемент документа.
	/// </summary>
    public class RALDEVIK_TABLE_DEPENDEDRowControl_EDIT : BELLERIA.GUI.Win.Common.PieceRowControlBase, BELLERIA.GUI.Win.IRowControl
	{	/// <summary>
		/// ѕанель дл€ отображени€ строки.
		/// </summary>
		private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        /// <summary>
        /// The six field controls are created in InitializeComponent and can be looked up by field
        /// name through GetFieldControl. Each one maps to the FIELD_ property of the row that has
        /// the same suffix, for example fieldControlActiveTo to FIELD_ActiveTo.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlStatReportRef;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsHavePrev;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlActiveFrom;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlActiveTo;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsChangesApplied;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlApplaiedAt;
		
        /// <summary>
        /// ѕреффикс дл€ свойств
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        

		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Chains with a null manager, so the controls are still built but the localization step in
		/// the other constructor is skipped.
		/// </summary>
		public RALDEVIK_TABLE_DEPENDEDRowControl_EDIT() : this(null)
		{
		}


        public RALDEVIK_TABLE_DEPENDEDRowControl_EDIT(BELLERIA.GUI.Win.IGUIObjectManager manager) : base (manager)
		{	
			// Mode and struct name are stored before the child controls are created. The same
			// values are passed as strings to both LayoutHelper constructors in Init.
			documentTypeMode_      = "EDIT";
			documentStructName_    = "RALDEVIK_TABLE_DEPENDED";
					
			InitializeComponent();

			// Localization runs only at runtime and only with a manager. Without one, as from the
			// parameterless constructor, the captions stay as InitializeComponent set them.
			if (!DesignMode && manager != null) 
			{
				Localize(new LocalizeParameters(Application.CurrentCulture,
												false,
												true,
												false));
			}



		}

        /// <summary>
        /// »нициализаци€ объекта интерфейса на основании его описани€
        /// </summary>
        /// <param name="guiManager">ћенеджер интерфейса</param>
        /// <param name="parentRowCollection">—трока документа</param>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, the language and layout path come from the parent collection's
            // document, so parentRowCollection must then be non-null. Otherwise they come from the
            // row itself. Both branches build the same RowControl layout for struct
            // RALDEVIK_TABLE_DEPENDED in EDIT mode.
            if (rowToEdit==null)
            {	
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                    "RALDEVIK_TABLE_DEPENDED",
                    "EDIT",
                    parentRowCollection.Document.Language,
                    parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                "RALDEVIK_TABLE_DEPENDED",
                "EDIT",
                rowToEdit.Language,
                rowToEdit.Manager.SessionInfo.PathLayouts);



            // The layout helper is assigned before base.Init, so propertiesFileName and
            // propertiesFullFileName, which both read layoutHelper_, already have a helper if the
            // base class asks for them during initialization.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// ”становка префикса дл€ настроек  объекта. ¬ыполн€етс€ перед инициализацией текущего контрола
        /// </summary>
        /// <param name="prefix"></param>
        public void setPropertiesPrefix(string prefix)
        {
            // Overwrites any earlier prefix. A null argument is stored as null and replaces the
            // empty-string default.
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// »м€ файла дл€ сериализации параметром контрола (дл€ полных имен см. ф-цию 
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                // Delegates to the layout helper, so reading this property before Init has
                // assigned layoutHelper_ throws NullReferenceException.
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// ѕолное им€ файла дл€ сериализации параметром контрола (без суффиксов, тольо дл€ имен наход€щихс€ в каталоге Deploy.config)
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                // Depends on Init in the same way as propertiesFileName and returns the helper's
                // file name as it is.
                return layoutHelper_.FileName;
            }
        }
		

		#region ¬роде как опции

        /// <summary>
        /// «апись значений полей строки в элемент интерфейса
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // Every cast assumes the row is a RALDEVIK_TABLE_DEPENDED; any other row type
            // throws InvalidCastException here.
            fieldControlStatReportRef.FieldValue = ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef;
            // Alongside its value, each of the six field controls receives this control's
            // DocumentTypeMode and DocumentStructName.
            fieldControlStatReportRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlStatReportRef.DocumentStructName = DocumentStructName;

            fieldControlIsHavePrev.FieldValue = ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev;
            fieldControlIsHavePrev.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsHavePrev.DocumentStructName = DocumentStructName;

            fieldControlActiveFrom.FieldValue = ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom;
            fieldControlActiveFrom.DocumentTypeMode = DocumentTypeMode;
            fieldControlActiveFrom.DocumentStructName = DocumentStructName;

            fieldControlActiveTo.FieldValue = ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo;
            fieldControlActiveTo.DocumentTypeMode = DocumentTypeMode;
            fieldControlActiveTo.DocumentStructName = DocumentStructName;

            fieldControlIsChangesApplied.FieldValue = ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied;
            fieldControlIsChangesApplied.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsChangesApplied.DocumentStructName = DocumentStructName;

            fieldControlApplaiedAt.FieldValue = ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt;
            fieldControlApplaiedAt.DocumentTypeMode = DocumentTypeMode;
            fieldControlApplaiedAt.DocumentStructName = DocumentStructName;

            // The base call runs only after all six field controls have been filled.
            base.ControlCollectionSetValues(Row);
        }

	/// <summary>
	///  онтрол по его имени пол€
	/// </summary>
	/// <param name="fieldName">им€ пол€</param>
	/// <returns>контрол пол€</returns>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Names are matched exactly and case-sensitively. Any other name, including null,
            // falls through the switch without a match and returns null rather than throwing.
            IFieldControl result = null;
            switch (fieldName)
            {
		        case ("StatReportRef"):
			        result = fieldControlStatReportRef;
			        break;

		        case ("IsHavePrev"):
			        result = fieldControlIsHavePrev;
			        break;

		        case ("ActiveFrom"):
			        result = fieldControlActiveFrom;
			        break;

		        case ("ActiveTo"):
			        result = fieldControlActiveTo;
			        break;

		        case ("IsChangesApplied"):
			        result = fieldControlIsChangesApplied;
			        break;

		        case ("ApplaiedAt"):
			        result = fieldControlApplaiedAt;
			        break;

            }
            return result;
        }



        /// <summary>
        /// «апись значений элемента интерфейса в экземпл€р колекции строк
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Values are written back in layout order. If one control's ChangeField throws, the
            // fields after it are left unwritten and the base call is not reached.
            fieldControlStatReportRef.ChangeField(((RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef, Row);
            fieldControlIsHavePrev.ChangeField(((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev, Row);
            fieldControlActiveFrom.ChangeField(((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom, Row);
            fieldControlActiveTo.ChangeField(((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo, Row);
            fieldControlIsChangesApplied.ChangeField(((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied, Row);
            fieldControlApplaiedAt.ChangeField(((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt, Row);

            // The base class writes its own values after the six fields of this row type.
            base.ControlCollectionChangeValues(Row);
        }

        #region »нициализаци€/освобождение элементов интерфейса
        /// <summary>
        /// »нициализаци€ элементов коллекции элементов управлени€
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // One resource manager serves all twelve tooltip lookups. GetString returns null for a
            // missing key, and that null is passed to ControlInit as it is.
            System.ComponentModel.ComponentResourceManager resources = 
                new ComponentResourceManager( typeof(RALDEVIK_TABLE_DEPENDEDRowControl_EDIT));

            string fieldCaption = String.Empty;
            string fieldTitle = String.Empty;
            string fieldEditTitle = String.Empty;

            fieldTitle = resources.GetString("fieldControlStatReportRef.FieldCaptionToolTip");
            fieldEditTitle = resources.GetString("fieldControlStatReportRef.FieldEditToolTip");
            fieldControlStatReportRef.ParentControl = this;
            // ControlInit receives the row field, its AllowDBNull flag and Caption, the shared
            // toolTip1 and the two tooltip strings. The same lookup, init, event wiring,
            // registration and subscription steps repeat for every field below.
            fieldControlStatReportRef.ControlInit(
                GUIManager,
                Row,
                ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef,
                ReadOnly,
                Manager,
                (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef).AllowDBNull,
                (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef).Caption,
                toolTip1,
                fieldTitle,
                fieldEditTitle);

            // Handlers are attached each time this method runs. Running it again without
            // doControlCollectionClear first would add a second subscription and try to register
            // the same key again.
            fieldControlStatReportRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlStatReportRef.OnSetError += new EventHandler(fieldControl_OnSetError);
            // Registering under the row field's Name lets doControlCollectionClear find this
            // control again to unhook and dispose it.
            FieldControls.Add(((RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef.Name, fieldControlStatReportRef);
            // The subscription happens only when a document control was supplied. That document
            // control must then implement IObjectUISubscriber, or the cast throws
            // InvalidCastException.
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlStatReportRef, ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef);
        
             fieldTitle = resources.GetString("fieldControlIsHavePrev.FieldCaptionToolTip");
            fieldEditTitle = resources.GetString("fieldControlIsHavePrev.FieldEditToolTip");
            fieldControlIsHavePrev.ParentControl = this;
            fieldControlIsHavePrev.ControlInit(
                GUIManager,
                Row,
                ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev,
                ReadOnly,
                Manager,
                (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev).AllowDBNull,
                (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev).Caption,
                toolTip1,
                fieldTitle,
                fieldEditTitle);

            fieldControlIsHavePrev.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsHavePrev.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev.Name, fieldControlIsHavePrev);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsHavePrev, ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev);
        
             fieldTitle = resources.GetString("fieldControlActiveFrom.FieldCaptionToolTip");
            fieldEditTitle = resources.GetString("fieldControlActiveFrom.FieldEditToolTip");
            fieldControlActiveFrom.ParentControl = this;
            fieldControlActiveFrom.ControlInit(
                GUIManager,
                Row,
                ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom,
                ReadOnly,
                Manager,
                (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom).AllowDBNull,
                (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom).Caption,
                toolTip1,
                fieldTitle,
                fieldEditTitle);

            fieldControlActiveFrom.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlActiveFrom.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom.Name, fieldControlActiveFrom);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlActiveFrom, ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom);
        
             fieldTitle = resources.GetString("fieldControlActiveTo.FieldCaptionToolTip");
            fieldEditTitle = resources.GetString("fieldControlActiveTo.FieldEditToolTip");
            fieldControlActiveTo.ParentControl = this;
            fieldControlActiveTo.ControlInit(
                GUIManager,
                Row,
                ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo,
                ReadOnly,
                Manager,
                (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo).AllowDBNull,
                (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo).Caption,
                toolTip1,
                fieldTitle,
                fieldEditTitle);

            fieldControlActiveTo.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlActiveTo.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo.Name, fieldControlActiveTo);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlActiveTo, ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo);
        
             fieldTitle = resources.GetString("fieldControlIsChangesApplied.FieldCaptionToolTip");
            fieldEditTitle = resources.GetString("fieldControlIsChangesApplied.FieldEditToolTip");
            fieldControlIsChangesApplied.ParentControl = this;
            fieldControlIsChangesApplied.ControlInit(
                GUIManager,
                Row,
                ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied,
                ReadOnly,
                Manager,
                (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied).AllowDBNull,
                (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied).Caption,
                toolTip1,
                fieldTitle,
                fieldEditTitle);

            fieldControlIsChangesApplied.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsChangesApplied.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied.Name, fieldControlIsChangesApplied);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsChangesApplied, ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied);
        
             fieldTitle = resources.GetString("fieldControlApplaiedAt.FieldCaptionToolTip");
            fieldEditTitle = resources.GetString("fieldControlApplaiedAt.FieldEditToolTip");
            fieldControlApplaiedAt.ParentControl = this;
            fieldControlApplaiedAt.ControlInit(
                GUIManager,
                Row,
                ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt,
                ReadOnly,
                Manager,
                (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt).AllowDBNull,
                (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt).Caption,
                toolTip1,
                fieldTitle,
                fieldEditTitle);

            fieldControlApplaiedAt.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlApplaiedAt.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt.Name, fieldControlApplaiedAt);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlApplaiedAt, ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt);
        

            // The base call comes last, after FieldControls holds all six entries.
            base.ControlCollectionInit();
		}
        /// <summary>
        /// ”даление дочерних элементов управлени€
        /// </summary>
        protected override bool doControlCollectionClear()
        {

            // Any exception gives a false result instead of propagating. Controls disposed before
            // the failure stay removed, but FieldControls is then not cleared, because Clear comes
            // after the loop.
            bool noErrors = true;

            try
            {				
				
				// The loop only removes controls from the panel and disposes them, so the
				// dictionary being enumerated is not modified until Clear runs after it.
				foreach (DictionaryEntry panel in FieldControls)
				{
					// Every value must be a FieldControlBase. Anything else in FieldControls makes
					// this cast throw, and the catch turns that into a false result.
					FieldControlBase fieldControl = (FieldControlBase)panel.Value;
					// A new delegate over the same target and method removes the handler added in
					// ControlCollectionInit, because delegate removal compares target and method,
					// not instance.
					fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					this.PRIVONEXRowPanelMain.Controls.Remove(fieldControl);
					fieldControl.Dispose();
				}
				FieldControls.Clear();
				
            }
            catch
            {
                noErrors = false;
            }
            return noErrors;
        }

        /// <summary>
        /// ¬ерификаци€ данных коллекции элементов управлени€ строки.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            // The && operator short-circuits, so validation stops at the first invalid control.
            // For example, if ActiveFrom fails, ActiveTo, IsChangesApplied and ApplaiedAt are not
            // validated at all.
            bool valid = true;
            
            valid =  valid && fieldControlStatReportRef.ValidateFieldValue();
            
            valid =  valid && fieldControlIsHavePrev.ValidateFieldValue();
            
            valid =  valid && fieldControlActiveFrom.ValidateFieldValue();
            
            valid =  valid && fieldControlActiveTo.ValidateFieldValue();
            
            valid =  valid && fieldControlIsChangesApplied.ValidateFieldValue();
            
            valid =  valid && fieldControlApplaiedAt.ValidateFieldValue();
            
            // Runs whatever the result, including when a control failed validation.
            AfterControlCollectionValidate();
            return valid;
        }
        #endregion //»нициализаци€/освобождение элементов интерфейса

		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			// Entering the panel reports this row control as the selected item, except in the
			// designer.
			if (DesignMode) return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl,this));
		}
        
        
        /// <summary>
        /// Gives the base class the panel that hosts the field controls, the same one
        /// doControlCollectionClear removes them from.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
            get { return this.PRIVONEXRowPanelMain; }
        }
        #endregion //ћетоды/контроллеры событий

        
        
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Base localization runs first. The row summary template and the field texts are
            // reloaded only when interface localization is requested.
            base.doLocalize (localizeParameters);
            if(localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager( typeof(RALDEVIK_TABLE_DEPENDEDRowControl_EDIT));
                // SummaryTemplate is read from this control's resources and set on the row. The
                // step is skipped when no row is bound.
                if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
                
                // The null checks guard against a field control that has not been created. Each
                // control is given the shared resource set before being localized with the same
                // parameters.
                if (fieldControlStatReportRef!=null) 
                {
                    fieldControlStatReportRef.InterfaceResourceSet = resources;
                    fieldControlStatReportRef.Localize(localizeParameters);
                }
                
                
                if (fieldControlIsHavePrev!=null) 
                {
                    fieldControlIsHavePrev.InterfaceResourceSet = resources;
                    fieldControlIsHavePrev.Localize(localizeParameters);
                }
                
                
                if (fieldControlActiveFrom!=null) 
                {
                    fieldControlActiveFrom.InterfaceResourceSet = resources;
                    fieldControlActiveFrom.Localize(localizeParameters);
                }
                
                
                if (fieldControlActiveTo!=null) 
                {
                    fieldControlActiveTo.InterfaceResourceSet = resources;
                    fieldControlActiveTo.Localize(localizeParameters);
                }
                
                
                if (fieldControlIsChangesApplied!=null) 
                {
                    fieldControlIsChangesApplied.InterfaceResourceSet = resources;
                    fieldControlIsChangesApplied.Localize(localizeParameters);
                }
                
                
                if (fieldControlApplaiedAt!=null) 
                {
                    fieldControlApplaiedAt.InterfaceResourceSet = resources;
                    fieldControlApplaiedAt.Localize(localizeParameters);
                }
                
            }

            
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only when set. base.Dispose
            // runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Builds the panel and the six controls and stacks the controls at x=20, starting at y=20
        /// and stepping 50 pixels (20, 70, 120, 170, 220, 270), each 450 by 50. Their content
        /// reaches y=320, taller than the panel's 279, so the AutoScroll panel, docked to fill this
        /// control, scrolls. Each control starts with AllowNull true, no row and a null value until
        /// ControlCollectionInit binds it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_DEPENDEDRowControl_EDIT));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlStatReportRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.fieldControlIsHavePrev = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlActiveFrom = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlActiveTo = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlIsChangesApplied = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlApplaiedAt = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlStatReportRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsHavePrev);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlActiveFrom);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlActiveTo);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsChangesApplied);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlApplaiedAt);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlStatReportRef
            // 
            this.fieldControlStatReportRef.AllowNull = true;
            this.fieldControlStatReportRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
            this.fieldControlStatReportRef.IsFieldReadOnly = false;
            this.fieldControlStatReportRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlStatReportRef.Name = "fieldControlStatReportRef";
            this.fieldControlStatReportRef.Row = null;
            this.fieldControlStatReportRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlStatReportRef.TabIndex = 0;
            this.fieldControlStatReportRef.Value = null;
            // 
            // fieldControlIsHavePrev
            // 
            this.fieldControlIsHavePrev.AllowNull = true;
            this.fieldControlIsHavePrev.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JXRgdGC0Ywg0L/RgNC10LTRi9C00YPRidCw0Y8g0LLQtdGA0YHQuNGPLg==");
            this.fieldControlIsHavePrev.IsFieldReadOnly = false;
            this.fieldControlIsHavePrev.Location = new System.Drawing.Point(20, 70);
            this.fieldControlIsHavePrev.Name = "fieldControlIsHavePrev";
            this.fieldControlIsHavePrev.Row = null;
            this.fieldControlIsHavePrev.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsHavePrev.TabIndex = 0;
            this.fieldControlIsHavePrev.Value = null;
            // 
            // fieldControlActiveFrom
            // 
            this.fieldControlActiveFrom.AllowNull = true;
            this.fieldControlActiveFrom.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0g0YE=");
            this.fieldControlActiveFrom.IsFieldReadOnly = false;
            this.fieldControlActiveFrom.Location = new System.Drawing.Point(20, 120);
            this.fieldControlActiveFrom.Name = "fieldControlActiveFrom";
            this.fieldControlActiveFrom.Row = null;
            this.fieldControlActiveFrom.Size = new System.Drawing.Size(450, 50);
            this.fieldControlActiveFrom.TabIndex = 0;
            this.fieldControlActiveFrom.Value = null;
            // 
            // fieldControlActiveTo
            // 
            this.fieldControlActiveTo.AllowNull = true;
            this.fieldControlActiveTo.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0g0L/Qvg==");
            this.fieldControlActiveTo.IsFieldReadOnly = false;
            this.fieldControlActiveTo.Location = new System.Drawing.Point(20, 170);
            this.fieldControlActiveTo.Name = "fieldControlActiveTo";
            this.fieldControlActiveTo.Row = null;
            this.fieldControlActiveTo.Size = new System.Drawing.Size(450, 50);
            this.fieldControlActiveTo.TabIndex = 0;
            this.fieldControlActiveTo.Value = null;
            // 
            // fieldControlIsChangesApplied
            // 
            this.fieldControlIsChangesApplied.AllowNull = true;
            this.fieldControlIsChangesApplied.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC+0LLQtdC00LXQvdCwINC/0YDQsNCy0LrQsCDQsNC00YDQtdGB0LDRhtC40Lg=");
            this.fieldControlIsChangesApplied.IsFieldReadOnly = false;
            this.fieldControlIsChangesApplied.Location = new System.Drawing.Point(20, 220);
            this.fieldControlIsChangesApplied.Name = "fieldControlIsChangesApplied";
            this.fieldControlIsChangesApplied.Row = null;
            this.fieldControlIsChangesApplied.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsChangesApplied.TabIndex = 0;
            this.fieldControlIsChangesApplied.Value = null;
            // 
            // fieldControlApplaiedAt
            // 
            this.fieldControlApplaiedAt.AllowNull = true;
            this.fieldControlApplaiedAt.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdC90LXQvdC+");
            this.fieldControlApplaiedAt.IsFieldReadOnly = false;
            this.fieldControlApplaiedAt.Location = new System.Drawing.Point(20, 270);
            this.fieldControlApplaiedAt.Name = "fieldControlApplaiedAt";
            this.fieldControlApplaiedAt.Row = null;
            this.fieldControlApplaiedAt.Size = new System.Drawing.Size(450, 50);
            this.fieldControlApplaiedAt.TabIndex = 0;
            this.fieldControlApplaiedAt.Value = null;
            // 
            // RALDEVIK_TABLE_DEPENDEDRowControl_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "RALDEVIK_TABLE_DEPENDEDRowControl_EDIT";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

	}

}

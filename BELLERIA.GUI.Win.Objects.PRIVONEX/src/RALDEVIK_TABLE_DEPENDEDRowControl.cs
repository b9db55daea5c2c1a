/*
 * Binds one RALDEVIK_TABLE_DEPENDED row to six field editors: a document reference, two enums and
 * three date-times, all on a panel that fills the control. The constructor builds the child
 * controls and localizes them only when a manager is supplied. Init must run before the properties
 * file names are read, because it creates layoutHelper_. The overrides below handle the six
 * editors in the same fixed order: create and register them, copy row values into them, validate
 * them, write them back to the row, and clear them, each time also calling the base
 * implementation. The FieldControls dictionary holds the editors between ControlCollectionInit and
 * doControlCollectionClear.
 */
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Objects;

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.PRIVONEX;

using BELLERIA.GUI.Win.Fields;

using BELLERIA.Common;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Every override casts Row to RALDEVIK_TABLE_DEPENDED. A row of any other type makes the `as`
    /// casts give null and the member access throw NullReferenceException, while the direct casts
    /// throw InvalidCastException.
    /// </summary>
    public class RALDEVIK_TABLE_DEPENDEDRowControl : PieceRowControlBase,IRowControl, IActiveItem, IControlLocalizator
    {

        /// <summary>
        /// Hosts all six field editors. PanelMain exposes it to the base class, and
        /// doControlCollectionClear removes editors from it.
        /// </summary>
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;

        /// <summary>
        /// These editors are created in InitializeComponent with GUIObjectManager, so they exist as
        /// soon as the constructor has run, before any row is bound.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlStatReportRef;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsHavePrev;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlActiveFrom;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlActiveTo;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsChangesApplied;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlApplaiedAt;




        /// <summary>
        /// Chains with a null manager, so the localization step in the main constructor is skipped.
        /// </summary>
        public RALDEVIK_TABLE_DEPENDEDRowControl()
            : this(null)
        {
        }

    /// <summary>
    /// Starts empty and changes only through setPropertiesPrefix.
    /// </summary>
    protected string prop_extra_prefix = string.Empty;

      /// <summary>
      /// Disposed together with the control in Dispose, when it is not null.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      /// <param name="manager"></param>
      public RALDEVIK_TABLE_DEPENDEDRowControl(IGUIObjectManager manager)
            :base(manager)
        {
            // Must come before Localize, so that doLocalize finds the field editors already
            // created.
            InitializeComponent();
            // The designer and the parameterless constructor take no localization here. It happens
            // later only if Localize is called again.
            if ( ! DesignMode &&  manager != null )
            {
                // Uses the application's current culture together with three fixed flags.
                LocalizeParameters parameters = new LocalizeParameters(
                    System.Windows.Forms.Application.CurrentCulture,
                    false, true, false );
                Localize(parameters);
            }
        }

    /// <param name="guiManager"></param>
    /// <param name="rowToEdit"></param>
    /// <param name="parentRowCollection"></param>
    /// <param name="documentControl"></param>
    /// <param name="readOnly"></param>
    public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
    {
      // The layout helper takes its language and layout path from the edited row. With no row it
      // uses the parent collection's document, so a null rowToEdit also needs a non-null
      // parentRowCollection, or a NullReferenceException follows.
      if ( rowToEdit == null )
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_TABLE_DEPENDED",
          string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts); 
      else
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_TABLE_DEPENDED",
          string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
      
      
      // Runs after layoutHelper_ is assigned, so propertiesFileName and propertiesFullFileName can
      // be read during base initialization without dereferencing null.
      base.Init (guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }
    
    /// <param name="prefix"></param>
    public void setPropertiesPrefix(string prefix)
    {
      // Stores the value as given. Null and empty are accepted without checks.
      prop_extra_prefix = prefix;
    }
        
      protected override string propertiesFileName 
      {
        get
        {
          // Reads the settings file name from layoutHelper_, so it throws NullReferenceException
          // if read before Init.
          return layoutHelper_.GetSettingsFileName();
        }
      }
      protected override string propertiesFullFileName 
      {
        get
        {
          // Gives the full layout file name, unlike propertiesFileName, and has the same
          // dependence on Init.
          return layoutHelper_.FileName;
        }
      }
      /// <summary>
      /// Initializes Row controls with the Row values
      /// </summary>
      /// <param name="Row"></param>
      protected override void ControlCollectionSetValues (IRow Row)
      {
        // For each field, the row's value goes into its editor, then the editor receives this
        // control's DocumentTypeMode and DocumentStructName, so all six share one document
        // context.
        fieldControlStatReportRef.FieldValue = ( Row as RALDEVIK_TABLE_DEPENDED ).FIELD_StatReportRef;
        fieldControlStatReportRef.DocumentTypeMode = this.DocumentTypeMode;
        fieldControlStatReportRef.DocumentStructName = this.DocumentStructName;
        fieldControlIsHavePrev.FieldValue = ( Row as RALDEVIK_TABLE_DEPENDED ).FIELD_IsHavePrev;
        fieldControlIsHavePrev.DocumentTypeMode = this.DocumentTypeMode;
        fieldControlIsHavePrev.DocumentStructName = this.DocumentStructName;
        fieldControlActiveFrom.FieldValue = ( Row as RALDEVIK_TABLE_DEPENDED ).FIELD_ActiveFrom;
        fieldControlActiveFrom.DocumentTypeMode = this.DocumentTypeMode;
        fieldControlActiveFrom.DocumentStructName = this.DocumentStructName;
        fieldControlActiveTo.FieldValue = ( Row as RALDEVIK_TABLE_DEPENDED ).FIELD_ActiveTo;
        fieldControlActiveTo.DocumentTypeMode = this.DocumentTypeMode;
        fieldControlActiveTo.DocumentStructName = this.DocumentStructName;
        fieldControlIsChangesApplied.FieldValue = ( Row as RALDEVIK_TABLE_DEPENDED ).FIELD_IsChangesApplied;
        fieldControlIsChangesApplied.DocumentTypeMode = this.DocumentTypeMode;
        fieldControlIsChangesApplied.DocumentStructName = this.DocumentStructName;
        fieldControlApplaiedAt.FieldValue = ( Row as RALDEVIK_TABLE_DEPENDED ).FIELD_ApplaiedAt;
        fieldControlApplaiedAt.DocumentTypeMode = this.DocumentTypeMode;
        fieldControlApplaiedAt.DocumentStructName = this.DocumentStructName;


			// The base runs only after all six editors hold the row's values.
			base.ControlCollectionSetValues (Row);
			
		}


    /// <summary>
    /// Get row control for selected Column (Field) name
    /// </summary>
    /// <param name="fieldName"></param>
    /// <returns></returns>
    public override IFieldControl GetFieldControl(string fieldName)
    {
        // Stays null for any name not listed. Matching is exact and case-sensitive, so
        // "activefrom" or "fieldControlActiveFrom" both return null.
        IFieldControl rowControl = null;
        switch (fieldName)
        {
        case "StatReportRef":
          rowControl = fieldControlStatReportRef;
          break;
        case "IsHavePrev":
          rowControl = fieldControlIsHavePrev;
          break;
        case "ActiveFrom":
          rowControl = fieldControlActiveFrom;
          break;
        case "ActiveTo":
          rowControl = fieldControlActiveTo;
          break;
        case "IsChangesApplied":
          rowControl = fieldControlIsChangesApplied;
          break;
        case "ApplaiedAt":
          rowControl = fieldControlApplaiedAt;
          break;

        }
        return rowControl;
    }

      /// <summary>
      /// Changes Row values according to Row controls
      /// </summary>
      /// <param name="Row"></param>
      protected override void ControlCollectionChangeValues (IRow Row)
      {
        // Works the opposite way to ControlCollectionSetValues. Each editor writes its value into
        // the matching row field, with the row passed as well, in the same order as the other
        // passes.
        fieldControlStatReportRef.ChangeField((Row as RALDEVIK_TABLE_DEPENDED).FIELD_StatReportRef, Row);
        fieldControlIsHavePrev.ChangeField((Row as RALDEVIK_TABLE_DEPENDED).FIELD_IsHavePrev, Row);
        fieldControlActiveFrom.ChangeField((Row as RALDEVIK_TABLE_DEPENDED).FIELD_ActiveFrom, Row);
        fieldControlActiveTo.ChangeField((Row as RALDEVIK_TABLE_DEPENDED).FIELD_ActiveTo, Row);
        fieldControlIsChangesApplied.ChangeField((Row as RALDEVIK_TABLE_DEPENDED).FIELD_IsChangesApplied, Row);
        fieldControlApplaiedAt.ChangeField((Row as RALDEVIK_TABLE_DEPENDED).FIELD_ApplaiedAt, Row);


			// The base runs after the row already holds the edited values.
			base.ControlCollectionChangeValues (Row);
		}

      protected override void ControlCollectionInit ()
      {
        // Tooltip texts come from this type's resources. A missing key makes GetString return
        // null, which is passed on to ControlInit as is.
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof( RALDEVIK_TABLE_DEPENDEDRowControl ));
        string fieldCaptionToolTip = string.Empty;
        string fieldEditToolTip = string.Empty;
          fieldCaptionToolTip = resources.GetString("fieldControlStatReportRef.FieldCaptionToolTip");
          fieldEditToolTip = resources.GetString("fieldControlStatReportRef.FieldEditToolTip");
        // Each field goes through the same steps: read both tooltips, clear XmlValue, set the
        // parent, call ControlInit with the row, field, read-only flag, AllowDBNull and caption,
        // attach the change and error handlers, register the editor under the field's Name, then
        // subscribe it to the document control.
        fieldControlStatReportRef.XmlValue = @"";
        fieldControlStatReportRef.ParentControl = this;
        fieldControlStatReportRef.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef, ReadOnly, Manager, (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef).AllowDBNull, (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef).Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
        fieldControlStatReportRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
        fieldControlStatReportRef.OnSetError += new EventHandler(fieldControl_OnSetError);
        // Keys are the row fields' Name values, so running this method again needs
        // doControlCollectionClear first, or the same keys are added twice.
        FieldControls.Add(((RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef.Name, fieldControlStatReportRef);
        // Subscription happens only when a document control was given to Init. Without one, the
        // editor is still initialized and registered.
        if ( documentControl_ != null ) this.documentControl_.SubScribe_Field((Row as RALDEVIK_TABLE_DEPENDED), fieldControlStatReportRef, ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef);
        fieldCaptionToolTip = resources.GetString("fieldControlIsHavePrev.FieldCaptionToolTip");
        fieldEditToolTip = resources.GetString("fieldControlIsHavePrev.FieldEditToolTip");
        fieldControlIsHavePrev.XmlValue = @"";
        fieldControlIsHavePrev.ParentControl = this;
        fieldControlIsHavePrev.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev, ReadOnly, Manager, (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev).AllowDBNull, (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev).Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
        fieldControlIsHavePrev.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
        fieldControlIsHavePrev.OnSetError += new EventHandler(fieldControl_OnSetError);
        FieldControls.Add(((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev.Name, fieldControlIsHavePrev);
        if ( documentControl_ != null ) this.documentControl_.SubScribe_Field((Row as RALDEVIK_TABLE_DEPENDED), fieldControlIsHavePrev, ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev);
        fieldCaptionToolTip = resources.GetString("fieldControlActiveFrom.FieldCaptionToolTip");
        fieldEditToolTip = resources.GetString("fieldControlActiveFrom.FieldEditToolTip");
        fieldControlActiveFrom.XmlValue = @"";
        fieldControlActiveFrom.ParentControl = this;
        fieldControlActiveFrom.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom, ReadOnly, Manager, (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom).AllowDBNull, (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom).Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
        fieldControlActiveFrom.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
        fieldControlActiveFrom.OnSetError += new EventHandler(fieldControl_OnSetError);
        FieldControls.Add(((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom.Name, fieldControlActiveFrom);
        if ( documentControl_ != null ) this.documentControl_.SubScribe_Field((Row as RALDEVIK_TABLE_DEPENDED), fieldControlActiveFrom, ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom);
        fieldCaptionToolTip = resources.GetString("fieldControlActiveTo.FieldCaptionToolTip");
        fieldEditToolTip = resources.GetString("fieldControlActiveTo.FieldEditToolTip");
        fieldControlActiveTo.XmlValue = @"";
        fieldControlActiveTo.ParentControl = this;
        fieldControlActiveTo.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo, ReadOnly, Manager, (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo).AllowDBNull, (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo).Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
        fieldControlActiveTo.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
        fieldControlActiveTo.OnSetError += new EventHandler(fieldControl_OnSetError);
        FieldControls.Add(((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo.Name, fieldControlActiveTo);
        if ( documentControl_ != null ) this.documentControl_.SubScribe_Field((Row as RALDEVIK_TABLE_DEPENDED), fieldControlActiveTo, ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo);
        fieldCaptionToolTip = resources.GetString("fieldControlIsChangesApplied.FieldCaptionToolTip");
        fieldEditToolTip = resources.GetString("fieldControlIsChangesApplied.FieldEditToolTip");
        fieldControlIsChangesApplied.XmlValue = @"";
        fieldControlIsChangesApplied.ParentControl = this;
        fieldControlIsChangesApplied.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied, ReadOnly, Manager, (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied).AllowDBNull, (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied).Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
        fieldControlIsChangesApplied.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
        fieldControlIsChangesApplied.OnSetError += new EventHandler(fieldControl_OnSetError);
        FieldControls.Add(((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied.Name, fieldControlIsChangesApplied);
        if ( documentControl_ != null ) this.documentControl_.SubScribe_Field((Row as RALDEVIK_TABLE_DEPENDED), fieldControlIsChangesApplied, ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied);
        fieldCaptionToolTip = resources.GetString("fieldControlApplaiedAt.FieldCaptionToolTip");
        fieldEditToolTip = resources.GetString("fieldControlApplaiedAt.FieldEditToolTip");
        fieldControlApplaiedAt.XmlValue = @"";
        fieldControlApplaiedAt.ParentControl = this;
        fieldControlApplaiedAt.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt, ReadOnly, Manager, (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt).AllowDBNull, (((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt).Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
        fieldControlApplaiedAt.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
        fieldControlApplaiedAt.OnSetError += new EventHandler(fieldControl_OnSetError);
        FieldControls.Add(((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt.Name, fieldControlApplaiedAt);
        if ( documentControl_ != null ) this.documentControl_.SubScribe_Field((Row as RALDEVIK_TABLE_DEPENDED), fieldControlApplaiedAt, ((RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt);


				// The base runs after all six editors are initialized and registered.
				base.ControlCollectionInit();
			}

      /// <returns></returns>
      protected override bool doControlCollectionClear ()
      {
        // Gives true only when every registered editor was detached, removed and disposed without
        // an exception.
        bool retValue = true;
        try
        {
          foreach ( DictionaryEntry de in FieldControls )
          {
            // A value that is not a FieldControlBase becomes null here. The next line then throws,
            // and the catch turns that into a false result.
            FieldControlBase fieldControl = de.Value as FieldControlBase;
            // Only the OnDataChanged handler is detached. The OnSetError handler attached in
            // ControlCollectionInit is left in place.
            fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
            // Taken off the panel before disposal, so the panel keeps no reference to a disposed
            // control.
            PRIVONEXRowPanelMain.Controls.Remove(fieldControl);
            fieldControl.Dispose();
          }
          // Reached only if the loop finishes. After a failure partway through, editors that were
          // already disposed stay in the dictionary.
          FieldControls.Clear();
        }
        catch
        {
          // Every exception is swallowed and reported only through the false return value.
          retValue = false;
        }
        return retValue;
      }

      /// <returns></returns>
      protected override bool ControlCollectionValidate ()
      {
        // Starts at true, so the result is false as soon as any one editor fails.
        bool result = true;

            // The && short-circuits. If ActiveFrom fails, for example, ValidateFieldValue is never
            // called on ActiveTo, IsChangesApplied or ApplaiedAt, so only the first failing field
            // reports.
            result = result && fieldControlStatReportRef.ValidateFieldValue();
            result = result && fieldControlIsHavePrev.ValidateFieldValue();
            result = result && fieldControlActiveFrom.ValidateFieldValue();
            result = result && fieldControlActiveTo.ValidateFieldValue();
            result = result && fieldControlIsChangesApplied.ValidateFieldValue();
            result = result && fieldControlApplaiedAt.ValidateFieldValue();

        // Runs whatever the result, even after a failed validation.
        AfterControlCollectionValidate();

        return result;
      }

      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void panelMain_Enter(object sender, System.EventArgs e)
      {
        // In the designer, entering the panel does not raise a selection.
        if ( DesignMode )
          return;
        // Entering any editor on the panel reports this row control as the selected item, typed
        // IRowControl.
        Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
      }
      
      /// <summary>
      /// The base class reaches the editor container through this property.
      /// </summary>
      protected override System.Windows.Forms.Panel PanelMain
      {
          get { return PRIVONEXRowPanelMain; }
      }

      /// <summary>
      /// Делает локализацию средствами .Net Framework - литералы берутся из ресурсов формы
      /// </summary>
      /// <param name="localizeParameters"></param>
      protected override void doLocalize(LocalizeParameters localizeParameters)
      {
        // The base localization runs first, then the row template and the field editors.
        base.doLocalize(localizeParameters);

        System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(
                    typeof( RALDEVIK_TABLE_DEPENDEDRowControl ));

                     // The summary template is set only when a row is bound. Otherwise this step
                     // is skipped without error.
                     if ( Row != null )
                           // локализация всех литералов, которые должны отображаться в справке,
                           // печатных формах и т.п.
                           Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            // Each editor gets the same resource set before localizing itself. The null checks
            // allow this method to run before the editors exist.
            if ( fieldControlStatReportRef != null )
            {
              fieldControlStatReportRef.InterfaceResourceSet = resources;
              fieldControlStatReportRef.Localize(localizeParameters);
            }
            if ( fieldControlIsHavePrev != null )
            {
              fieldControlIsHavePrev.InterfaceResourceSet = resources;
              fieldControlIsHavePrev.Localize(localizeParameters);
            }
            if ( fieldControlActiveFrom != null )
            {
              fieldControlActiveFrom.InterfaceResourceSet = resources;
              fieldControlActiveFrom.Localize(localizeParameters);
            }
            if ( fieldControlActiveTo != null )
            {
              fieldControlActiveTo.InterfaceResourceSet = resources;
              fieldControlActiveTo.Localize(localizeParameters);
            }
            if ( fieldControlIsChangesApplied != null )
            {
              fieldControlIsChangesApplied.InterfaceResourceSet = resources;
              fieldControlIsChangesApplied.Localize(localizeParameters);
            }
            if ( fieldControlApplaiedAt != null )
            {
              fieldControlApplaiedAt.InterfaceResourceSet = resources;
              fieldControlApplaiedAt.Localize(localizeParameters);
            }

      }

      /// <param name="disposing"></param>
      protected override void Dispose( bool disposing )
    {
      
      // components is disposed only on an explicit Dispose call, not when called from a finalizer.
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      // The base is always disposed, whatever the disposing flag.
      base.Dispose( disposing );
    }


    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent(){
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
        this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 320);
        this.PRIVONEXRowPanelMain.TabIndex = 0;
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
        this.fieldControlStatReportRef.TabIndex = 1;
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
        this.fieldControlIsHavePrev.TabIndex = 1;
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
        this.fieldControlActiveFrom.TabIndex = 1;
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
        this.fieldControlActiveTo.TabIndex = 1;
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
        this.fieldControlIsChangesApplied.TabIndex = 1;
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
        this.fieldControlApplaiedAt.TabIndex = 1;
        this.fieldControlApplaiedAt.Value = null;
        // 
        // RALDEVIK_TABLE_DEPENDEDRowControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.PRIVONEXRowPanelMain);
        this.Name = "RALDEVIK_TABLE_DEPENDEDRowControl";
        this.Size = new System.Drawing.Size(734, 320);
        this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
        this.PRIVONEXRowPanelMain.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion

		/// <summary>
		/// Empty hook with no added behaviour. Code placed in these hooks runs wherever the base
		/// class calls them.
		/// </summary>
		protected override void AfterInit_CustomCode ()
		{
		
		}
		
		/// <summary>
		/// Leaves args unchanged, so closing is not cancelled here.
		/// </summary>
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{
		
		}
		
		/// <summary>
		/// Empty. Any check added here does not change the result of ControlCollectionValidate,
		/// which is computed before this point.
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode ()
		{
		
		}
		
		/// <summary>
		/// Empty hook for code after the form design step.
		/// </summary>
		protected override void AfterFormDesign_CustomCode ()
		{
		
		}
		
		/// <summary>
		/// Empty hook for code after the buttons are set.
		/// </summary>
		protected override void AfterSetButtons_CustomCode ()
		{
		
		}
		
		/// <summary>
		/// Empty hook for code after a delete.
		/// </summary>
		protected override void AfterDelete_CustomCode ()
		{
		
		}
		
		/// <summary>
		/// Empty hook for code after an edit.
		/// </summary>
		protected override void AfterEdit_CustomCode ()
		{
		
		}
		
		/// <summary>
		/// Empty hook for code after a selection.
		/// </summary>
		protected override void AfterSelection_CustomCode ()
		{
		
		}
		
		/// <summary>
		/// Empty hook for code before an edit.
		/// </summary>
		protected override void BeforeEdit_CustomCode ()
		{
		
		}
		
	}
}

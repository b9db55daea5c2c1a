/*
 * Edits one FDDBCWorkPlaces row through ten field controls placed on a single panel. Init builds a
 * layout helper from the language of the row, or of the parent collection's document, and then
 * hands over to the base class. ControlCollectionInit binds each control to its row field, wires
 * its events and registers it in FieldControls under the field's name. ControlCollectionSetValues
 * and ControlCollectionChangeValues later point those same controls at row fields. GetFieldControl
 * maps a field name back to its control, ControlCollectionValidate checks the controls in a fixed
 * order, doControlCollectionClear unhooks and disposes them, and doLocalize pushes this class's
 * resources into each one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using BELLERIA.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDDataBaseConfig;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.FDDataBaseConfig
{
  public partial class FDDBCWorkPlacesRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
  {
    #region Constructors

    /// <summary>
    /// Chains with a null manager, so the constructor below skips localization; the field controls
    /// are still created by InitializeComponent.
    /// </summary>
    public FDDBCWorkPlacesRowControl()
      : this(null)
    {
    }

    /// <summary>
    /// Starts empty and is replaced only through setPropertiesPrefix.
    /// </summary>
    protected string prop_extra_prefix = String.Empty;

    #endregion

    /// <summary>
    /// InitializeComponent has to run before Localize, because doLocalize reaches into the field
    /// controls it creates. Localization is skipped in the designer and whenever no manager is
    /// given.
    /// </summary>
    public FDDBCWorkPlacesRowControl(IGUIObjectManager manager)
      : base(manager)
    {
      InitializeComponent();
      if ((!base.DesignMode) && (manager != null))
        Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
    }
    #region Init
    
    /// <summary>
    /// Sets layoutHelper_ before calling base.Init, so propertiesFileName and
    /// propertiesFullFileName, which both read it, have a helper whenever base code asks for them.
    /// </summary>
    public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, Boolean readOnly)
    {
      // With no row to edit, the language and the layouts path are taken from the parent
      // collection's document, so parentRowCollection must not be null in that case. With a row,
      // both come from the row itself.
      if (rowToEdit == null)
        layoutHelper_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FDDBCWorkPlaces", String.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      else
        layoutHelper_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FDDBCWorkPlaces", String.Empty, rowToEdit.Language ,rowToEdit.Manager.SessionInfo.PathLayouts);
      base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }
    
    /// <summary>
    /// Only stores the prefix; nothing in this class reads it back.
    /// </summary>
    public void setPropertiesPrefix(string prefix)
    {
      prop_extra_prefix = prefix;
    }

    #region IRowControl

    /// <summary>
    /// Delegates to the layout helper built in Init, so reading it before Init has run leaves
    /// layoutHelper_ unset.
    /// </summary>
    protected override String propertiesFileName
    {
      get { return layoutHelper_.GetSettingsFileName(); }
    }

    /// <summary>
    /// The full path also comes from the layout helper created in Init.
    /// </summary>
    protected override String propertiesFullFileName
    {
      get { return layoutHelper_.FileName; }
    }
    #endregion

    /// <summary>
    /// For each control, loads the matching FIELD_ object from the row and stamps it with this
    /// control's DocumentTypeMode and DocumentStructName. Row must be an FDDBCWorkPlaces: the
    /// as-cast gives null for any other type, and the first member access would then throw. The
    /// base version runs last, after all ten controls hold their new values.
    /// </summary>
    protected override void ControlCollectionSetValues(IRow Row)
    {
        fieldControlName.FieldValue = (Row as FDDBCWorkPlaces).FIELD_Name;
        fieldControlName.DocumentTypeMode = DocumentTypeMode;
        fieldControlName.DocumentStructName = DocumentStructName;
                        fieldControlCode.FieldValue = (Row as FDDBCWorkPlaces).FIELD_Code;
        fieldControlCode.DocumentTypeMode = DocumentTypeMode;
        fieldControlCode.DocumentStructName = DocumentStructName;
                        fieldControlAWPID.FieldValue = (Row as FDDBCWorkPlaces).FIELD_AWPID;
        fieldControlAWPID.DocumentTypeMode = DocumentTypeMode;
        fieldControlAWPID.DocumentStructName = DocumentStructName;
                        fieldControlMajorVersion.FieldValue = (Row as FDDBCWorkPlaces).FIELD_MajorVersion;
        fieldControlMajorVersion.DocumentTypeMode = DocumentTypeMode;
        fieldControlMajorVersion.DocumentStructName = DocumentStructName;
                        fieldControlMinorVersion.FieldValue = (Row as FDDBCWorkPlaces).FIELD_MinorVersion;
        fieldControlMinorVersion.DocumentTypeMode = DocumentTypeMode;
        fieldControlMinorVersion.DocumentStructName = DocumentStructName;
                        fieldControlBuildNumber.FieldValue = (Row as FDDBCWorkPlaces).FIELD_BuildNumber;
        fieldControlBuildNumber.DocumentTypeMode = DocumentTypeMode;
        fieldControlBuildNumber.DocumentStructName = DocumentStructName;
                        fieldControlRevision.FieldValue = (Row as FDDBCWorkPlaces).FIELD_Revision;
        fieldControlRevision.DocumentTypeMode = DocumentTypeMode;
        fieldControlRevision.DocumentStructName = DocumentStructName;
                        fieldControlInstallFile.FieldValue = (Row as FDDBCWorkPlaces).FIELD_InstallFile;
        fieldControlInstallFile.DocumentTypeMode = DocumentTypeMode;
        fieldControlInstallFile.DocumentStructName = DocumentStructName;
                        fieldControlSign.FieldValue = (Row as FDDBCWorkPlaces).FIELD_Sign;
        fieldControlSign.DocumentTypeMode = DocumentTypeMode;
        fieldControlSign.DocumentStructName = DocumentStructName;
                        fieldControlCryptoRef.FieldValue = (Row as FDDBCWorkPlaces).FIELD_CryptoRef;
        fieldControlCryptoRef.DocumentTypeMode = DocumentTypeMode;
        fieldControlCryptoRef.DocumentStructName = DocumentStructName;
                    base.ControlCollectionSetValues(Row);
    }
	
	/// <summary>
	/// Matches the exact, case-sensitive field name and returns its control. For example,
	/// "Revision" returns fieldControlRevision, while "revision" or any unlisted name returns null.
	/// </summary>
	public override IFieldControl GetFieldControl(string fieldName)
    {
      IFieldControl propCtrl = null;
      switch(fieldName)
      {
                                case "Name" :
          propCtrl = fieldControlName;
          break;
                                case "Code" :
          propCtrl = fieldControlCode;
          break;
                                case "AWPID" :
          propCtrl = fieldControlAWPID;
          break;
                                case "MajorVersion" :
          propCtrl = fieldControlMajorVersion;
          break;
                                case "MinorVersion" :
          propCtrl = fieldControlMinorVersion;
          break;
                                case "BuildNumber" :
          propCtrl = fieldControlBuildNumber;
          break;
                                case "Revision" :
          propCtrl = fieldControlRevision;
          break;
                                case "InstallFile" :
          propCtrl = fieldControlInstallFile;
          break;
                                case "Sign" :
          propCtrl = fieldControlSign;
          break;
                                case "CryptoRef" :
          propCtrl = fieldControlCryptoRef;
          break;
              }
      return propCtrl;
    }

    /// <summary>
    /// Rebinds each control to the same-named field of the given row through ChangeField, passing
    /// the row as well. Unlike ControlCollectionSetValues, it does not reset DocumentTypeMode or
    /// DocumentStructName. The base version again runs after every control has been rebound.
    /// </summary>
    protected override void ControlCollectionChangeValues(IRow Row)
    {
        fieldControlName.ChangeField((Row as FDDBCWorkPlaces).FIELD_Name, Row);
        fieldControlCode.ChangeField((Row as FDDBCWorkPlaces).FIELD_Code, Row);
        fieldControlAWPID.ChangeField((Row as FDDBCWorkPlaces).FIELD_AWPID, Row);
        fieldControlMajorVersion.ChangeField((Row as FDDBCWorkPlaces).FIELD_MajorVersion, Row);
        fieldControlMinorVersion.ChangeField((Row as FDDBCWorkPlaces).FIELD_MinorVersion, Row);
        fieldControlBuildNumber.ChangeField((Row as FDDBCWorkPlaces).FIELD_BuildNumber, Row);
        fieldControlRevision.ChangeField((Row as FDDBCWorkPlaces).FIELD_Revision, Row);
        fieldControlInstallFile.ChangeField((Row as FDDBCWorkPlaces).FIELD_InstallFile, Row);
        fieldControlSign.ChangeField((Row as FDDBCWorkPlaces).FIELD_Sign, Row);
        fieldControlCryptoRef.ChangeField((Row as FDDBCWorkPlaces).FIELD_CryptoRef, Row);
                base.ControlCollectionChangeValues(Row);
    }

    /// <summary>
    /// Reads tooltip strings from this type's resources under keys built as the control name plus
    /// ".FieldCaptionToolTip" or ".FieldEditToolTip". A key missing from the resources yields null
    /// for that tooltip.
    /// </summary>
    protected override void ControlCollectionInit()
    {
      System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(FDDBCWorkPlacesRowControl));
      // These three locals are reused for every control. FieldViewToolTip_String is never read.
      String FieldCaptionToolTip_String = String.Empty;
      String FieldEditToolTip_String = String.Empty;
      String FieldViewToolTip_String = String.Empty;
            
      FieldCaptionToolTip_String = resources.GetString("fieldControlName.FieldCaptionToolTip");
      FieldEditToolTip_String = resources.GetString("fieldControlName.FieldEditToolTip");
      // Each block below follows the same order: clear XmlValue, set the parent, call ControlInit
      // with the row field, its AllowDBNull and its Caption, hook the change and error events,
      // register the control, and finally subscribe it to the document control if one exists.
      fieldControlName.XmlValue = @"";
      fieldControlName.ParentControl = this;
      fieldControlName.ControlInit(GUIManager, Row, (Row as FDDBCWorkPlaces).FIELD_Name, ReadOnly, Manager, (Row as FDDBCWorkPlaces).FIELD_Name.AllowDBNull, (Row as FDDBCWorkPlaces).FIELD_Name.Caption, toolTip1, FieldCaptionToolTip_String, FieldEditToolTip_String);
      fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
      // FieldControls is keyed by the row field's Name. doControlCollectionClear walks and empties
      // this same collection.
      FieldControls.Add((Row as FDDBCWorkPlaces).FIELD_Name.Name, fieldControlName);
      // The subscription happens only when a document control was supplied. Without one, the
      // control is still registered and wired.
      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlName, (Row as FDDBCWorkPlaces).FIELD_Name);
            
      FieldCaptionToolTip_String = resources.GetString("fieldControlCode.FieldCaptionToolTip");
      FieldEditToolTip_String = resources.GetString("fieldControlCode.FieldEditToolTip");
      fieldControlCode.XmlValue = @"";
      fieldControlCode.ParentControl = this;
      fieldControlCode.ControlInit(GUIManager, Row, (Row as FDDBCWorkPlaces).FIELD_Code, ReadOnly, Manager, (Row as FDDBCWorkPlaces).FIELD_Code.AllowDBNull, (Row as FDDBCWorkPlaces).FIELD_Code.Caption, toolTip1, FieldCaptionToolTip_String, FieldEditToolTip_String);
      fieldControlCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlCode.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as FDDBCWorkPlaces).FIELD_Code.Name, fieldControlCode);
      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCode, (Row as FDDBCWorkPlaces).FIELD_Code);
            
      FieldCaptionToolTip_String = resources.GetString("fieldControlAWPID.FieldCaptionToolTip");
      FieldEditToolTip_String = resources.GetString("fieldControlAWPID.FieldEditToolTip");
      fieldControlAWPID.XmlValue = @"";
      fieldControlAWPID.ParentControl = this;
      fieldControlAWPID.ControlInit(GUIManager, Row, (Row as FDDBCWorkPlaces).FIELD_AWPID, ReadOnly, Manager, (Row as FDDBCWorkPlaces).FIELD_AWPID.AllowDBNull, (Row as FDDBCWorkPlaces).FIELD_AWPID.Caption, toolTip1, FieldCaptionToolTip_String, FieldEditToolTip_String);
      fieldControlAWPID.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlAWPID.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as FDDBCWorkPlaces).FIELD_AWPID.Name, fieldControlAWPID);
      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlAWPID, (Row as FDDBCWorkPlaces).FIELD_AWPID);
            
      FieldCaptionToolTip_String = resources.GetString("fieldControlMajorVersion.FieldCaptionToolTip");
      FieldEditToolTip_String = resources.GetString("fieldControlMajorVersion.FieldEditToolTip");
      fieldControlMajorVersion.XmlValue = @"";
      fieldControlMajorVersion.ParentControl = this;
      fieldControlMajorVersion.ControlInit(GUIManager, Row, (Row as FDDBCWorkPlaces).FIELD_MajorVersion, ReadOnly, Manager, (Row as FDDBCWorkPlaces).FIELD_MajorVersion.AllowDBNull, (Row as FDDBCWorkPlaces).FIELD_MajorVersion.Caption, toolTip1, FieldCaptionToolTip_String, FieldEditToolTip_String);
      fieldControlMajorVersion.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlMajorVersion.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as FDDBCWorkPlaces).FIELD_MajorVersion.Name, fieldControlMajorVersion);
      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlMajorVersion, (Row as FDDBCWorkPlaces).FIELD_MajorVersion);
            
      FieldCaptionToolTip_String = resources.GetString("fieldControlMinorVersion.FieldCaptionToolTip");
      FieldEditToolTip_String = resources.GetString("fieldControlMinorVersion.FieldEditToolTip");
      fieldControlMinorVersion.XmlValue = @"";
      fieldControlMinorVersion.ParentControl = this;
      fieldControlMinorVersion.ControlInit(GUIManager, Row, (Row as FDDBCWorkPlaces).FIELD_MinorVersion, ReadOnly, Manager, (Row as FDDBCWorkPlaces).FIELD_MinorVersion.AllowDBNull, (Row as FDDBCWorkPlaces).FIELD_MinorVersion.Caption, toolTip1, FieldCaptionToolTip_String, FieldEditToolTip_String);
      fieldControlMinorVersion.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlMinorVersion.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as FDDBCWorkPlaces).FIELD_MinorVersion.Name, fieldControlMinorVersion);
      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlMinorVersion, (Row as FDDBCWorkPlaces).FIELD_MinorVersion);
            
      FieldCaptionToolTip_String = resources.GetString("fieldControlBuildNumber.FieldCaptionToolTip");
      FieldEditToolTip_String = resources.GetString("fieldControlBuildNumber.FieldEditToolTip");
      fieldControlBuildNumber.XmlValue = @"";
      fieldControlBuildNumber.ParentControl = this;
      fieldControlBuildNumber.ControlInit(GUIManager, Row, (Row as FDDBCWorkPlaces).FIELD_BuildNumber, ReadOnly, Manager, (Row as FDDBCWorkPlaces).FIELD_BuildNumber.AllowDBNull, (Row as FDDBCWorkPlaces).FIELD_BuildNumber.Caption, toolTip1, FieldCaptionToolTip_String, FieldEditToolTip_String);
      fieldControlBuildNumber.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlBuildNumber.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as FDDBCWorkPlaces).FIELD_BuildNumber.Name, fieldControlBuildNumber);
      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlBuildNumber, (Row as FDDBCWorkPlaces).FIELD_BuildNumber);
            
      FieldCaptionToolTip_String = resources.GetString("fieldControlRevision.FieldCaptionToolTip");
      FieldEditToolTip_String = resources.GetString("fieldControlRevision.FieldEditToolTip");
      fieldControlRevision.XmlValue = @"";
      fieldControlRevision.ParentControl = this;
      fieldControlRevision.ControlInit(GUIManager, Row, (Row as FDDBCWorkPlaces).FIELD_Revision, ReadOnly, Manager, (Row as FDDBCWorkPlaces).FIELD_Revision.AllowDBNull, (Row as FDDBCWorkPlaces).FIELD_Revision.Caption, toolTip1, FieldCaptionToolTip_String, FieldEditToolTip_String);
      fieldControlRevision.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlRevision.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as FDDBCWorkPlaces).FIELD_Revision.Name, fieldControlRevision);
      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlRevision, (Row as FDDBCWorkPlaces).FIELD_Revision);
            
      FieldCaptionToolTip_String = resources.GetString("fieldControlInstallFile.FieldCaptionToolTip");
      FieldEditToolTip_String = resources.GetString("fieldControlInstallFile.FieldEditToolTip");
      fieldControlInstallFile.XmlValue = @"";
      fieldControlInstallFile.ParentControl = this;
      fieldControlInstallFile.ControlInit(GUIManager, Row, (Row as FDDBCWorkPlaces).FIELD_InstallFile, ReadOnly, Manager, (Row as FDDBCWorkPlaces).FIELD_InstallFile.AllowDBNull, (Row as FDDBCWorkPlaces).FIELD_InstallFile.Caption, toolTip1, FieldCaptionToolTip_String, FieldEditToolTip_String);
      fieldControlInstallFile.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlInstallFile.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as FDDBCWorkPlaces).FIELD_InstallFile.Name, fieldControlInstallFile);
      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlInstallFile, (Row as FDDBCWorkPlaces).FIELD_InstallFile);
            
      FieldCaptionToolTip_String = resources.GetString("fieldControlSign.FieldCaptionToolTip");
      FieldEditToolTip_String = resources.GetString("fieldControlSign.FieldEditToolTip");
      fieldControlSign.XmlValue = @"";
      fieldControlSign.ParentControl = this;
      fieldControlSign.ControlInit(GUIManager, Row, (Row as FDDBCWorkPlaces).FIELD_Sign, ReadOnly, Manager, (Row as FDDBCWorkPlaces).FIELD_Sign.AllowDBNull, (Row as FDDBCWorkPlaces).FIELD_Sign.Caption, toolTip1, FieldCaptionToolTip_String, FieldEditToolTip_String);
      fieldControlSign.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlSign.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as FDDBCWorkPlaces).FIELD_Sign.Name, fieldControlSign);
      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlSign, (Row as FDDBCWorkPlaces).FIELD_Sign);
            
      FieldCaptionToolTip_String = resources.GetString("fieldControlCryptoRef.FieldCaptionToolTip");
      FieldEditToolTip_String = resources.GetString("fieldControlCryptoRef.FieldEditToolTip");
      fieldControlCryptoRef.XmlValue = @"";
      fieldControlCryptoRef.ParentControl = this;
      fieldControlCryptoRef.ControlInit(GUIManager, Row, (Row as FDDBCWorkPlaces).FIELD_CryptoRef, ReadOnly, Manager, (Row as FDDBCWorkPlaces).FIELD_CryptoRef.AllowDBNull, (Row as FDDBCWorkPlaces).FIELD_CryptoRef.Caption, toolTip1, FieldCaptionToolTip_String, FieldEditToolTip_String);
      fieldControlCryptoRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlCryptoRef.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as FDDBCWorkPlaces).FIELD_CryptoRef.Name, fieldControlCryptoRef);
      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCryptoRef, (Row as FDDBCWorkPlaces).FIELD_CryptoRef);
                  // Runs only after all ten controls are initialised and present in FieldControls.
                  base.ControlCollectionInit();
    }

    /// <summary>
    /// Returns false if any step throws; the catch swallows the exception, and controls left in the
    /// loop at that point are not processed.
    /// </summary>
    protected override Boolean doControlCollectionClear()
    {
      Boolean rez = true;
      try
      {
                                // The loop only removes controls from the panel, never from
                                // FieldControls itself, so the enumeration is not changed while it
                                // runs. The collection is emptied in one step after the loop.
                                foreach(System.Collections.DictionaryEntry dictEntry in FieldControls)
          {
            // The cast to FieldControlBase assumes that every value added in ControlCollectionInit
            // derives from it.
            FieldControlBase fieldControlBase = (FieldControlBase)dictEntry.Value;
            // Unhooks OnDataChanged before disposing, so the disposed control no longer calls back
            // into this row control.
            fieldControlBase.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.FDDataBaseConfigRowPanelMain.Controls.Remove(fieldControlBase);
            fieldControlBase.Dispose();
          }
        FieldControls.Clear();
      }
      catch { rez = false; }
      return rez;
    }

    /// <summary>
    /// The &amp;&amp; short-circuits. Once one check fails, the checks after it are not called: if
    /// fieldControlCode fails, fieldControlAWPID through fieldControlCryptoRef are skipped.
    /// AfterControlCollectionValidate still runs on every path, and only the combined flag is
    /// returned.
    /// </summary>
    protected override Boolean ControlCollectionValidate()
    {
      Boolean flag = true;
            flag = flag && fieldControlName.ValidateFieldValue();
      flag = flag && fieldControlCode.ValidateFieldValue();
      flag = flag && fieldControlAWPID.ValidateFieldValue();
      flag = flag && fieldControlMajorVersion.ValidateFieldValue();
      flag = flag && fieldControlMinorVersion.ValidateFieldValue();
      flag = flag && fieldControlBuildNumber.ValidateFieldValue();
      flag = flag && fieldControlRevision.ValidateFieldValue();
      flag = flag && fieldControlInstallFile.ValidateFieldValue();
      flag = flag && fieldControlSign.ValidateFieldValue();
      flag = flag && fieldControlCryptoRef.ValidateFieldValue();
      AfterControlCollectionValidate();
      return flag;
    }

    /// <summary>
    /// Raised when focus enters the main panel. It reports this row control as the selected item,
    /// except in the designer.
    /// </summary>
    private void panelMain_Enter(object sender, EventArgs e)
    {
      if (DesignMode) return;
      Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
    }

    #endregion

          /// <summary>
          /// Gives the base class the panel that holds all field controls.
          /// </summary>
          protected override Panel PanelMain
    {
      get { return FDDataBaseConfigRowPanelMain; }
    }
        
    /// <summary>
    /// The base localization runs first. This override then loads this type's resources, sets the
    /// row's SummaryTemplate when a row is attached, and gives each existing field control the same
    /// resource set before localizing it.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      base.doLocalize(localizeParameters);
      
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FDDBCWorkPlacesRowControl));
      // SummaryTemplate is set only when a row is attached. During the constructor's Localize call
      // Row may not yet be set, and then this step is skipped.
      if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
    
      // The null checks skip any field control that has not been created. Each existing control
      // gets the resource set before Localize, so it can look up its own entries.
      if (fieldControlName != null)
      {
        fieldControlName.InterfaceResourceSet = resources;
        fieldControlName.Localize(localizeParameters);
      }
                  if (fieldControlCode != null)
      {
        fieldControlCode.InterfaceResourceSet = resources;
        fieldControlCode.Localize(localizeParameters);
      }
                  if (fieldControlAWPID != null)
      {
        fieldControlAWPID.InterfaceResourceSet = resources;
        fieldControlAWPID.Localize(localizeParameters);
      }
                  if (fieldControlMajorVersion != null)
      {
        fieldControlMajorVersion.InterfaceResourceSet = resources;
        fieldControlMajorVersion.Localize(localizeParameters);
      }
                  if (fieldControlMinorVersion != null)
      {
        fieldControlMinorVersion.InterfaceResourceSet = resources;
        fieldControlMinorVersion.Localize(localizeParameters);
      }
                  if (fieldControlBuildNumber != null)
      {
        fieldControlBuildNumber.InterfaceResourceSet = resources;
        fieldControlBuildNumber.Localize(localizeParameters);
      }
                  if (fieldControlRevision != null)
      {
        fieldControlRevision.InterfaceResourceSet = resources;
        fieldControlRevision.Localize(localizeParameters);
      }
                  if (fieldControlInstallFile != null)
      {
        fieldControlInstallFile.InterfaceResourceSet = resources;
        fieldControlInstallFile.Localize(localizeParameters);
      }
                  if (fieldControlSign != null)
      {
        fieldControlSign.InterfaceResourceSet = resources;
        fieldControlSign.Localize(localizeParameters);
      }
                  if (fieldControlCryptoRef != null)
      {
        fieldControlCryptoRef.InterfaceResourceSet = resources;
        fieldControlCryptoRef.Localize(localizeParameters);
      }
          }

    #region Designer section

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The components container is disposed only on an explicit Dispose, not on the finalizer
      // path. base.Dispose runs in both cases.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.FDDataBaseConfigRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
            this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
            this.fieldControlAWPID = new BELLERIA.GUI.Win.Fields.FieldControlGuid(GUIObjectManager);
            this.fieldControlMajorVersion = new BELLERIA.GUI.Win.Fields.FieldControlInt(GUIObjectManager);
            this.fieldControlMinorVersion = new BELLERIA.GUI.Win.Fields.FieldControlInt(GUIObjectManager);
            this.fieldControlBuildNumber = new BELLERIA.GUI.Win.Fields.FieldControlInt(GUIObjectManager);
            this.fieldControlRevision = new BELLERIA.GUI.Win.Fields.FieldControlInt(GUIObjectManager);
            this.fieldControlInstallFile = new BELLERIA.GUI.Win.Fields.FieldControlFile(GUIObjectManager);
            this.fieldControlSign = new BELLERIA.GUI.Win.Fields.FieldControlMemo(GUIObjectManager);
            this.fieldControlCryptoRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(GUIObjectManager);
            this.FDDataBaseConfigRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDDataBaseConfigRowPanelMain
            // 
            this.FDDataBaseConfigRowPanelMain.AutoScroll = true;
            this.FDDataBaseConfigRowPanelMain.Controls.Add(this.fieldControlName);
            this.FDDataBaseConfigRowPanelMain.Controls.Add(this.fieldControlCode);
            this.FDDataBaseConfigRowPanelMain.Controls.Add(this.fieldControlAWPID);
            this.FDDataBaseConfigRowPanelMain.Controls.Add(this.fieldControlMajorVersion);
            this.FDDataBaseConfigRowPanelMain.Controls.Add(this.fieldControlMinorVersion);
            this.FDDataBaseConfigRowPanelMain.Controls.Add(this.fieldControlBuildNumber);
            this.FDDataBaseConfigRowPanelMain.Controls.Add(this.fieldControlRevision);
            this.FDDataBaseConfigRowPanelMain.Controls.Add(this.fieldControlInstallFile);
            this.FDDataBaseConfigRowPanelMain.Controls.Add(this.fieldControlSign);
            this.FDDataBaseConfigRowPanelMain.Controls.Add(this.fieldControlCryptoRef);
            this.FDDataBaseConfigRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDDataBaseConfigRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.FDDataBaseConfigRowPanelMain.Name = "FDDataBaseConfigRowPanelMain";
            this.FDDataBaseConfigRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.FDDataBaseConfigRowPanelMain.TabIndex = 0;
            this.FDDataBaseConfigRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            // 
            // fieldControlCode
            // 
            this.fieldControlCode.AllowNull = true;
            this.fieldControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            this.fieldControlCode.IsFieldReadOnly = false;
            this.fieldControlCode.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCode.Name = "fieldControlCode";
            this.fieldControlCode.Row = null;
            this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCode.TabIndex = 1;
            this.fieldControlCode.Value = null;
            // 
            // fieldControlAWPID
            // 
            this.fieldControlAWPID.AllowNull = true;
            this.fieldControlAWPID.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQtNC10L3RgtC40YTQuNC60LDRgtC+0YA=");
            this.fieldControlAWPID.IsFieldReadOnly = false;
            this.fieldControlAWPID.Location = new System.Drawing.Point(20, 120);
            this.fieldControlAWPID.Name = "fieldControlAWPID";
            this.fieldControlAWPID.Row = null;
            this.fieldControlAWPID.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAWPID.TabIndex = 1;
            this.fieldControlAWPID.Value = null;
            // 
            // fieldControlMajorVersion
            // 
            this.fieldControlMajorVersion.AllowNull = true;
            this.fieldControlMajorVersion.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YHQuNGP");
            this.fieldControlMajorVersion.IsFieldReadOnly = false;
            this.fieldControlMajorVersion.Location = new System.Drawing.Point(20, 170);
            this.fieldControlMajorVersion.Name = "fieldControlMajorVersion";
            this.fieldControlMajorVersion.Row = null;
            this.fieldControlMajorVersion.Size = new System.Drawing.Size(450, 50);
            this.fieldControlMajorVersion.TabIndex = 1;
            this.fieldControlMajorVersion.Value = null;
            // 
            // fieldControlMinorVersion
            // 
            this.fieldControlMinorVersion.AllowNull = true;
            this.fieldControlMinorVersion.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YHQuNGPIC0g0LzQuNC90L7RgA==");
            this.fieldControlMinorVersion.IsFieldReadOnly = false;
            this.fieldControlMinorVersion.Location = new System.Drawing.Point(20, 220);
            this.fieldControlMinorVersion.Name = "fieldControlMinorVersion";
            this.fieldControlMinorVersion.Row = null;
            this.fieldControlMinorVersion.Size = new System.Drawing.Size(450, 50);
            this.fieldControlMinorVersion.TabIndex = 1;
            this.fieldControlMinorVersion.Value = null;
            // 
            // fieldControlBuildNumber
            // 
            this.fieldControlBuildNumber.AllowNull = true;
            this.fieldControlBuildNumber.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YHQuNGPIC0g0LHQuNC70LQ=");
            this.fieldControlBuildNumber.IsFieldReadOnly = false;
            this.fieldControlBuildNumber.Location = new System.Drawing.Point(20, 270);
            this.fieldControlBuildNumber.Name = "fieldControlBuildNumber";
            this.fieldControlBuildNumber.Row = null;
            this.fieldControlBuildNumber.Size = new System.Drawing.Size(450, 50);
            this.fieldControlBuildNumber.TabIndex = 1;
            this.fieldControlBuildNumber.Value = null;
            // 
            // fieldControlRevision
            // 
            this.fieldControlRevision.AllowNull = true;
            this.fieldControlRevision.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdCy0LjQt9C40Y8=");
            this.fieldControlRevision.IsFieldReadOnly = false;
            this.fieldControlRevision.Location = new System.Drawing.Point(20, 320);
            this.fieldControlRevision.Name = "fieldControlRevision";
            this.fieldControlRevision.Row = null;
            this.fieldControlRevision.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRevision.TabIndex = 1;
            this.fieldControlRevision.Value = null;
            // 
            // fieldControlInstallFile
            // 
            this.fieldControlInstallFile.AllowNull = true;
            this.fieldControlInstallFile.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgdGC0LDQvdC+0LLQvtGH0L3Ri9C5INGE0LDQudC7");
            this.fieldControlInstallFile.IsFieldReadOnly = false;
            this.fieldControlInstallFile.Location = new System.Drawing.Point(20, 370);
            this.fieldControlInstallFile.Name = "fieldControlInstallFile";
            this.fieldControlInstallFile.Row = null;
            this.fieldControlInstallFile.Size = new System.Drawing.Size(450, 50);
            this.fieldControlInstallFile.TabIndex = 1;
            this.fieldControlInstallFile.Value = null;
            // 
            // fieldControlSign
            // 
            this.fieldControlSign.AllowNull = true;
            this.fieldControlSign.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00L/QuNGB0Yw=");
            this.fieldControlSign.IsFieldReadOnly = false;
            this.fieldControlSign.Location = new System.Drawing.Point(20, 420);
            this.fieldControlSign.Name = "fieldControlSign";
            this.fieldControlSign.Row = null;
            this.fieldControlSign.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSign.TabIndex = 1;
            this.fieldControlSign.Value = null;
            // 
            // fieldControlCryptoRef
            // 
            this.fieldControlCryptoRef.AllowNull = true;
            this.fieldControlCryptoRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrRgNC40L/RgtC+LdC/0YDQvtCy0LDQudC00LXRgA==");
            this.fieldControlCryptoRef.IsFieldReadOnly = false;
            this.fieldControlCryptoRef.Location = new System.Drawing.Point(20, 470);
            this.fieldControlCryptoRef.Name = "fieldControlCryptoRef";
            this.fieldControlCryptoRef.Row = null;
            this.fieldControlCryptoRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCryptoRef.TabIndex = 1;
            this.fieldControlCryptoRef.Value = null;
            // 
            // FDDBCWorkPlacesRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDDataBaseConfigRowPanelMain);
            this.Name = "FDDBCWorkPlacesRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDDataBaseConfigRowPanelMain, 0);
            this.FDDataBaseConfigRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

    }
    #endregion

    #region Localization
    #endregion

    #region BeforeInit_CustomCode
    #endregion

    #region AfterInit_CustomCode
    /// <summary>
    /// This and the following hooks are empty overrides. Wherever the base class calls them, this
    /// control adds no behaviour of its own.
    /// </summary>
    protected override void AfterInit_CustomCode()
    {
    }
    #endregion

    #region BeforeClose_CustomCode
    protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
    {
    }
    #endregion

    #region AfterControlCollectionValidate_CustomCode
    /// <summary>
    /// Empty, so no extra rule is applied once ControlCollectionValidate finishes its field checks.
    /// </summary>
    protected override void AfterControlCollectionValidate_CustomCode()
    {
    }
    #endregion

    #region AfterFormDesign_CustomCode
    protected override void AfterFormDesign_CustomCode()
    {
    }
    #endregion

    #region AfterSetButtons_CustomCode
    protected override void AfterSetButtons_CustomCode()
    {
    }
    #endregion

    #region AfterDelete_CustomCode
    protected override void AfterDelete_CustomCode()
    {
    }
    #endregion

    #region AfterEdit_CustomCode
    protected override void AfterEdit_CustomCode()
    {
    }
    #endregion

    #region Selection

    #region AfterSelection_CustomCode
    /// <summary>
    /// Empty, so selecting this row adds no behaviour beyond what the base class does.
    /// </summary>
    protected override void AfterSelection_CustomCode()
    {
    }
    #endregion

    #region BeforeEdit_CustomCode
    /// <summary>
    /// Empty, like the other hooks; custom behaviour before editing would go in this body.
    /// </summary>
    protected override void BeforeEdit_CustomCode()
    {
    }
    #endregion

    #endregion
  }
}

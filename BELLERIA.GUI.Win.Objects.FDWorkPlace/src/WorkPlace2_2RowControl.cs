/*
 * Binds ten editor controls, laid out as a vertical stack in one scrolling panel, to the fields of
 * a WorkPlace2_2 row. Init chooses the layout language and path from the row or, when there is no
 * row yet, from the parent collection's document, and then hands over to the base class. The
 * overridden ControlCollection methods each walk the same ten controls in the same order: they set
 * field values, rebind the controls to another row, run the one-time setup that fills the shared
 * FieldControls dictionary, validate, and remove and dispose the controls. That setup adds keys
 * that must not exist yet, so it can run again only after the clear step has emptied
 * FieldControls. Localization, tooltips and the row's summary template all come from this type's
 * own resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

using BELLERIA.BLL.Objects.FDWorkPlace;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Actions;



using Microsoft.Reporting.WinForms;

using BELLERIA.Common;




using BELLERIA.BLL.Objects;

using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Objects;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Объект  WorkPlace2_2  GUI "Элемент рабочего места, уровня 2"
    /// </summary>
    public class WorkPlace2_2RowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, BELLERIA.GUI.Win.IRowControl
    {
        /// <summary>
        /// Starts as String.Empty, not null, and setPropertiesPrefix is the only place in this
        /// class that writes it.
        /// </summary>
        protected string prop_extra_prefix=String.Empty;

        #region Конструктор
        public WorkPlace2_2RowControl(IGUIObjectManager manager)
            : base(manager)
        {
            // This has to run before Localize, because doLocalize configures a field control only
            // when it is already non-null.
            InitializeComponent();

            // Localization is skipped inside the designer and when there is no manager. The
            // parameterless constructor passes null, so it never localizes here.
            if (!DesignMode && manager != null)
            {
                // The culture is taken once, at construction. A later change of
                // Application.CurrentCulture is not picked up unless Localize is called again.
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }


        /// <summary>
        /// The Windows Forms designer needs a parameterless constructor, and this one supplies it
        /// without a manager.
        /// </summary>
        public WorkPlace2_2RowControl() : this(null)
        {
        }
        #endregion

        #region Инициализация
        /// <summary>
        /// Both branches build a RowControl layout helper for "WorkPlace2_2" with an empty third
        /// argument. They differ only in where the language and the layouts path come from.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection,
            BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
        {
            // A null rowToEdit means no row exists yet. The layout language and path then come
            // from the parent collection's document, so parentRowCollection must not be null in
            // that case.
            if (rowToEdit == null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                    BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    "WorkPlace2_2", string.Empty,
                    parentRowCollection.Document.Language,
                    parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // An existing row supplies its own language and manager, so its layout follows the
                // row's language even if that differs from the language of the surrounding
                // document.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                    BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    "WorkPlace2_2", string.Empty,
                        rowToEdit.Language,
                        rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            // layoutHelper_ has to be set before base.Init, because propertiesFileName and
            // propertiesFullFileName read it.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }
        #endregion



        #region new members
        /// <summary>
        /// Stores the prefix in prop_extra_prefix. Nothing in this class reads it back.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            // Any earlier prefix is overwritten, and a null argument is stored as it is.
            prop_extra_prefix = prefix;
        }
        #endregion

        #region GetPropertiesFileName
        /// <summary>
        /// Both property names depend on layoutHelper_, which exists only after Init.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                // This is the settings name from the helper, while propertiesFullFileName below
                // uses the helper's FileName. Both therefore follow the language chosen in Init.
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
        #endregion

        #region ControlCollectionSetValues
        /// <summary>
        /// Row must be a WorkPlace2_2. With any other type the "as" cast yields null and the first
        /// member access throws NullReferenceException. Each control gets its field, the document
        /// type mode and the struct name before the base class runs.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
			// Each block sets FieldValue first and then copies this control's DocumentTypeMode and
			// DocumentStructName onto the editor. ControlCollectionChangeValues does not copy
			// those two values.
			fieldControlName.FieldValue = (IField)(Row as WorkPlace2_2).FIELD_Name;
			fieldControlName.DocumentTypeMode = DocumentTypeMode;
			fieldControlName.DocumentStructName = DocumentStructName;

			fieldControlCaption.FieldValue = (IField)(Row as WorkPlace2_2).FIELD_Caption;
			fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
			fieldControlCaption.DocumentStructName = DocumentStructName;

			fieldControlAWPActionsRef.FieldValue = (IField)(Row as WorkPlace2_2).FIELD_AWPActionsRef;
			fieldControlAWPActionsRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlAWPActionsRef.DocumentStructName = DocumentStructName;

			fieldControlTheComment.FieldValue = (IField)(Row as WorkPlace2_2).FIELD_TheComment;
			fieldControlTheComment.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheComment.DocumentStructName = DocumentStructName;

			fieldControlBaseNameSpace.FieldValue = (IField)(Row as WorkPlace2_2).FIELD_BaseNameSpace;
			fieldControlBaseNameSpace.DocumentTypeMode = DocumentTypeMode;
			fieldControlBaseNameSpace.DocumentStructName = DocumentStructName;

			// The enum field goes to a FieldControlEnum. The four version fields after it go to
			// FieldControlInt editors.
			fieldControlIsSystemApplication.FieldValue = (IField)(Row as WorkPlace2_2).FIELD_IsSystemApplication;
			fieldControlIsSystemApplication.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsSystemApplication.DocumentStructName = DocumentStructName;

			fieldControlVersionMajor.FieldValue = (IField)(Row as WorkPlace2_2).FIELD_VersionMajor;
			fieldControlVersionMajor.DocumentTypeMode = DocumentTypeMode;
			fieldControlVersionMajor.DocumentStructName = DocumentStructName;

			fieldControlVersionMinor.FieldValue = (IField)(Row as WorkPlace2_2).FIELD_VersionMinor;
			fieldControlVersionMinor.DocumentTypeMode = DocumentTypeMode;
			fieldControlVersionMinor.DocumentStructName = DocumentStructName;

			fieldControlVersionBuild.FieldValue = (IField)(Row as WorkPlace2_2).FIELD_VersionBuild;
			fieldControlVersionBuild.DocumentTypeMode = DocumentTypeMode;
			fieldControlVersionBuild.DocumentStructName = DocumentStructName;

			fieldControlVersionRevision.FieldValue = (IField)(Row as WorkPlace2_2).FIELD_VersionRevision;
			fieldControlVersionRevision.DocumentTypeMode = DocumentTypeMode;
			fieldControlVersionRevision.DocumentStructName = DocumentStructName;

            // By the time the base implementation runs, all ten editors already hold the new row's
            // fields.
            base.ControlCollectionSetValues(Row);

        }
        #endregion

        #region GetFieldControl
        /// <summary>
        /// Maps a field name to its editor control. The match is exact and case-sensitive. An
        /// unknown name returns null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Example: "VersionMajor" returns fieldControlVersionMajor, but "versionMajor" or
            // "Version" matches no case and returns null.
            IFieldControl ctl = null;

            	switch (fieldName)
				{
					case "Name":							
						ctl = fieldControlName;	    		
						break;
                    
					case "Caption":							
						ctl = fieldControlCaption;	    		
						break;
                    
					case "AWPActionsRef":							
						ctl = fieldControlAWPActionsRef;	    		
						break;
                    
					case "TheComment":							
						ctl = fieldControlTheComment;	    		
						break;
                    
					case "BaseNameSpace":							
						ctl = fieldControlBaseNameSpace;	    		
						break;
                    
					case "IsSystemApplication":							
						ctl = fieldControlIsSystemApplication;	    		
						break;
                    
					case "VersionMajor":							
						ctl = fieldControlVersionMajor;	    		
						break;
                    
					case "VersionMinor":							
						ctl = fieldControlVersionMinor;	    		
						break;
                    
					case "VersionBuild":							
						ctl = fieldControlVersionBuild;	    		
						break;
                    
					case "VersionRevision":							
						ctl = fieldControlVersionRevision;	    		
						break;
				}

            // ctl keeps its null start value when no case matches, so callers have to check the
            // result before using it.
            return ctl;
        }
        #endregion

        #region ControlCollectionChangeValues
        /// <summary>
        /// Points every control at the matching field of the given row. The base call comes last,
        /// after all ten controls are rebound.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
			// ChangeField gets both the new field and the row it belongs to. Unlike
			// ControlCollectionSetValues, this path leaves DocumentTypeMode and DocumentStructName
			// as they were.
			fieldControlName.ChangeField((IField)(Row as WorkPlace2_2).FIELD_Name, Row);
			fieldControlCaption.ChangeField((IField)(Row as WorkPlace2_2).FIELD_Caption, Row);
			fieldControlAWPActionsRef.ChangeField((IField)(Row as WorkPlace2_2).FIELD_AWPActionsRef, Row);
			fieldControlTheComment.ChangeField((IField)(Row as WorkPlace2_2).FIELD_TheComment, Row);
			fieldControlBaseNameSpace.ChangeField((IField)(Row as WorkPlace2_2).FIELD_BaseNameSpace, Row);
			fieldControlIsSystemApplication.ChangeField((IField)(Row as WorkPlace2_2).FIELD_IsSystemApplication, Row);
			fieldControlVersionMajor.ChangeField((IField)(Row as WorkPlace2_2).FIELD_VersionMajor, Row);
			fieldControlVersionMinor.ChangeField((IField)(Row as WorkPlace2_2).FIELD_VersionMinor, Row);
			fieldControlVersionBuild.ChangeField((IField)(Row as WorkPlace2_2).FIELD_VersionBuild, Row);
			fieldControlVersionRevision.ChangeField((IField)(Row as WorkPlace2_2).FIELD_VersionRevision, Row);

            // The base implementation runs after all ten editors are rebound, so it sees the row
            // change complete.
            base.ControlCollectionChangeValues(Row);

        }
        #endregion

        #region ControlCollectionInit
        /// <summary>
        /// Each of the ten editors goes through the same steps in panel order: read its two tooltip
        /// strings, reset XmlValue, set the parent, ControlInit, hook the two events, add it to
        /// FieldControls, and subscribe it with the document control when there is one.
        /// </summary>
        protected override void ControlCollectionInit()
        {

            // Tooltips are read from this type's resources. ResourceManager.GetString returns null
            // for a missing key, so a control may get a null tooltip.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkPlace2_2RowControl));
            string toolTipCaption=String.Empty, toolTipEdit=String.Empty, toolTipClear=String.Empty;
            // This is a direct cast, so it throws InvalidCastException if Row is of another row
            // type.
            WorkPlace2_2 workPlaceRow = (WorkPlace2_2)Row;

            //Initialize Name(String) control:
            
			toolTipCaption = resources.GetString("fieldControlName.FieldCaptionToolTip");
			// toolTipCaption and toolTipEdit are reused for every field. Each pair of reads
			// overwrites the previous pair, so an editor gets only the strings under its own
			// resource keys.
			toolTipEdit = resources.GetString("fieldControlName.FieldEditToolTip");			

			// XmlValue is reset before ControlInit so that no value from an earlier binding
			// carries over. The same steps repeat for each field below.
			fieldControlName.XmlValue = "";
			fieldControlName.ParentControl = this;
			// The null permission comes from the field's AllowDBNull and not from the AllowNull
			// value set in the designer code.
			fieldControlName.ControlInit(GUIManager, Row, workPlaceRow.FIELD_Name, ReadOnly,
				Manager, workPlaceRow.FIELD_Name.AllowDBNull,
				workPlaceRow.FIELD_Name.Caption, toolTip1, toolTipCaption, toolTipEdit);

			// All ten editors feed the same two handlers, so a data change or an error in any
			// field reaches one place in this control.
			fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);

            // FieldControls is keyed by the field's own name. Adding the same key twice throws, so
            // this method must not run again unless doControlCollectionClear has emptied the
            // dictionary first.
            FieldControls.Add(workPlaceRow.FIELD_Name.Name, fieldControlName);

			// Subscription happens only when the panel is hosted by a document control. Without
			// one, the field still edits but is not registered with the document.
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlName, workPlaceRow.FIELD_Name);

            //Initialize Caption(String) control:
            
			toolTipCaption = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlCaption.FieldEditToolTip");			

			fieldControlCaption.XmlValue = "";
			fieldControlCaption.ParentControl = this;
			// The Caption block repeats the Name steps exactly, with its own resource keys and
			// field.
			fieldControlCaption.ControlInit(GUIManager, Row, workPlaceRow.FIELD_Caption, ReadOnly,
				Manager, workPlaceRow.FIELD_Caption.AllowDBNull,
				workPlaceRow.FIELD_Caption.Caption, toolTip1, toolTipCaption, toolTipEdit);

			fieldControlCaption.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlCaption.OnSetError += new EventHandler(fieldControl_OnSetError);

            FieldControls.Add(workPlaceRow.FIELD_Caption.Name, fieldControlCaption);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlCaption, workPlaceRow.FIELD_Caption);

            //Initialize AWPActionsRef(Document) control:
            
			toolTipCaption = resources.GetString("fieldControlAWPActionsRef.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlAWPActionsRef.FieldEditToolTip");			

			fieldControlAWPActionsRef.XmlValue = "";
			fieldControlAWPActionsRef.ParentControl = this;
			// The document-reference editor gets the same GUIManager, Manager, ReadOnly flag and
			// shared toolTip1 as the string editors.
			fieldControlAWPActionsRef.ControlInit(GUIManager, Row, workPlaceRow.FIELD_AWPActionsRef, ReadOnly,
				Manager, workPlaceRow.FIELD_AWPActionsRef.AllowDBNull,
				workPlaceRow.FIELD_AWPActionsRef.Caption, toolTip1, toolTipCaption, toolTipEdit);

			fieldControlAWPActionsRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlAWPActionsRef.OnSetError += new EventHandler(fieldControl_OnSetError);

            FieldControls.Add(workPlaceRow.FIELD_AWPActionsRef.Name, fieldControlAWPActionsRef);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlAWPActionsRef, workPlaceRow.FIELD_AWPActionsRef);

            //Initialize TheComment(Memo) control:
            
			toolTipCaption = resources.GetString("fieldControlTheComment.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlTheComment.FieldEditToolTip");			

			fieldControlTheComment.XmlValue = "";
			fieldControlTheComment.ParentControl = this;
			// The memo editor follows the same setup. Its null permission again comes from the
			// field's AllowDBNull.
			fieldControlTheComment.ControlInit(GUIManager, Row, workPlaceRow.FIELD_TheComment, ReadOnly,
				Manager, workPlaceRow.FIELD_TheComment.AllowDBNull,
				workPlaceRow.FIELD_TheComment.Caption, toolTip1, toolTipCaption, toolTipEdit);

			fieldControlTheComment.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheComment.OnSetError += new EventHandler(fieldControl_OnSetError);

            FieldControls.Add(workPlaceRow.FIELD_TheComment.Name, fieldControlTheComment);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlTheComment, workPlaceRow.FIELD_TheComment);

            //Initialize BaseNameSpace(String) control:
            
			toolTipCaption = resources.GetString("fieldControlBaseNameSpace.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlBaseNameSpace.FieldEditToolTip");			

			fieldControlBaseNameSpace.XmlValue = "";
			fieldControlBaseNameSpace.ParentControl = this;
			fieldControlBaseNameSpace.ControlInit(GUIManager, Row, workPlaceRow.FIELD_BaseNameSpace, ReadOnly,
				Manager, workPlaceRow.FIELD_BaseNameSpace.AllowDBNull,
				workPlaceRow.FIELD_BaseNameSpace.Caption, toolTip1, toolTipCaption, toolTipEdit);

			fieldControlBaseNameSpace.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlBaseNameSpace.OnSetError += new EventHandler(fieldControl_OnSetError);

            FieldControls.Add(workPlaceRow.FIELD_BaseNameSpace.Name, fieldControlBaseNameSpace);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlBaseNameSpace, workPlaceRow.FIELD_BaseNameSpace);

            //Initialize IsSystemApplication(Enum) control:
            
			toolTipCaption = resources.GetString("fieldControlIsSystemApplication.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlIsSystemApplication.FieldEditToolTip");			

			fieldControlIsSystemApplication.XmlValue = "";
			fieldControlIsSystemApplication.ParentControl = this;
			// The enum editor is set up the same way as the text editors. Only the control type
			// differs.
			fieldControlIsSystemApplication.ControlInit(GUIManager, Row, workPlaceRow.FIELD_IsSystemApplication, ReadOnly,
				Manager, workPlaceRow.FIELD_IsSystemApplication.AllowDBNull,
				workPlaceRow.FIELD_IsSystemApplication.Caption, toolTip1, toolTipCaption, toolTipEdit);

			fieldControlIsSystemApplication.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsSystemApplication.OnSetError += new EventHandler(fieldControl_OnSetError);

            FieldControls.Add(workPlaceRow.FIELD_IsSystemApplication.Name, fieldControlIsSystemApplication);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlIsSystemApplication, workPlaceRow.FIELD_IsSystemApplication);

            //Initialize VersionMajor(Int) control:
            
			toolTipCaption = resources.GetString("fieldControlVersionMajor.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlVersionMajor.FieldEditToolTip");			

			fieldControlVersionMajor.XmlValue = "";
			fieldControlVersionMajor.ParentControl = this;
			// The four version editors are FieldControlInt controls, and each is set up with its
			// own field.
			fieldControlVersionMajor.ControlInit(GUIManager, Row, workPlaceRow.FIELD_VersionMajor, ReadOnly,
				Manager, workPlaceRow.FIELD_VersionMajor.AllowDBNull,
				workPlaceRow.FIELD_VersionMajor.Caption, toolTip1, toolTipCaption, toolTipEdit);

			fieldControlVersionMajor.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlVersionMajor.OnSetError += new EventHandler(fieldControl_OnSetError);

            FieldControls.Add(workPlaceRow.FIELD_VersionMajor.Name, fieldControlVersionMajor);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlVersionMajor, workPlaceRow.FIELD_VersionMajor);

            //Initialize VersionMinor(Int) control:
            
			toolTipCaption = resources.GetString("fieldControlVersionMinor.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlVersionMinor.FieldEditToolTip");			

			fieldControlVersionMinor.XmlValue = "";
			fieldControlVersionMinor.ParentControl = this;
			fieldControlVersionMinor.ControlInit(GUIManager, Row, workPlaceRow.FIELD_VersionMinor, ReadOnly,
				Manager, workPlaceRow.FIELD_VersionMinor.AllowDBNull,
				workPlaceRow.FIELD_VersionMinor.Caption, toolTip1, toolTipCaption, toolTipEdit);

			fieldControlVersionMinor.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlVersionMinor.OnSetError += new EventHandler(fieldControl_OnSetError);

            FieldControls.Add(workPlaceRow.FIELD_VersionMinor.Name, fieldControlVersionMinor);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlVersionMinor, workPlaceRow.FIELD_VersionMinor);

            //Initialize VersionBuild(Int) control:
            
			toolTipCaption = resources.GetString("fieldControlVersionBuild.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlVersionBuild.FieldEditToolTip");			

			fieldControlVersionBuild.XmlValue = "";
			fieldControlVersionBuild.ParentControl = this;
			fieldControlVersionBuild.ControlInit(GUIManager, Row, workPlaceRow.FIELD_VersionBuild, ReadOnly,
				Manager, workPlaceRow.FIELD_VersionBuild.AllowDBNull,
				workPlaceRow.FIELD_VersionBuild.Caption, toolTip1, toolTipCaption, toolTipEdit);

			fieldControlVersionBuild.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlVersionBuild.OnSetError += new EventHandler(fieldControl_OnSetError);

            FieldControls.Add(workPlaceRow.FIELD_VersionBuild.Name, fieldControlVersionBuild);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlVersionBuild, workPlaceRow.FIELD_VersionBuild);

            //Initialize VersionRevision(Int) control:
            
			toolTipCaption = resources.GetString("fieldControlVersionRevision.FieldCaptionToolTip");
			toolTipEdit = resources.GetString("fieldControlVersionRevision.FieldEditToolTip");			

			fieldControlVersionRevision.XmlValue = "";
			fieldControlVersionRevision.ParentControl = this;
			fieldControlVersionRevision.ControlInit(GUIManager, Row, workPlaceRow.FIELD_VersionRevision, ReadOnly,
				Manager, workPlaceRow.FIELD_VersionRevision.AllowDBNull,
				workPlaceRow.FIELD_VersionRevision.Caption, toolTip1, toolTipCaption, toolTipEdit);

			fieldControlVersionRevision.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlVersionRevision.OnSetError += new EventHandler(fieldControl_OnSetError);

            // This is the last registration. If none of the Add calls threw, FieldControls now
            // holds exactly ten entries.
            FieldControls.Add(workPlaceRow.FIELD_VersionRevision.Name, fieldControlVersionRevision);

			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlVersionRevision, workPlaceRow.FIELD_VersionRevision);

            
            // The base initialization runs only after all ten controls are in FieldControls.
            base.ControlCollectionInit();


        }
        #endregion

        #region ControlCollectionClear
        /// <summary>
        /// Detaches each field control from the data-changed event, removes it from the main panel
        /// and disposes it, then empties FieldControls. Any exception makes the method return
        /// false. The controls after the failing one are then left in place and the dictionary is
        /// not cleared.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                // The entries arrive as DictionaryEntry, so FieldControls is walked as a
                // non-generic dictionary and each value needs a cast.
                foreach (System.Collections.DictionaryEntry item in FieldControls)
                {

                    // This is a direct cast, so a value that is not a FieldControlBase throws
                    // InvalidCastException, and the catch below turns that into a false result.
                    FieldControlBase fctl = (FieldControlBase)item.Value;

                    // Unsubscribing with a new delegate instance works because two delegates for
                    // the same target and method compare equal.
                    fctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);

                    // The editor leaves the panel's Controls collection before it is disposed.
                    FDWorkPlaceRowPanelMain.Controls.Remove(fctl);
                    fctl.Dispose();
                }
                // The dictionary is emptied only after the loop, because changing a collection
                // while a foreach walks it throws.
                FieldControls.Clear();
            }
            catch
            {
                // The exception is swallowed, and the caller learns of the failure only through
                // the false return value.
                result = false;
            }

            return result;
        }
        #endregion
        #region ControlCollectionValidate
        /// <summary>
        /// Validates the fields in panel order. Because of the &amp;&amp; chain, the first control
        /// that fails stops the checks on the controls after it, so only the first invalid field
        /// reports.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            // Example: if fieldControlCaption fails, result becomes false there, and
            // ValidateFieldValue is never called for AWPActionsRef through VersionRevision.
            bool result = true;
            

            result = result && ((FieldControlBase)fieldControlName).ValidateFieldValue();				

            result = result && ((FieldControlBase)fieldControlCaption).ValidateFieldValue();				

            result = result && ((FieldControlBase)fieldControlAWPActionsRef).ValidateFieldValue();				

            result = result && ((FieldControlBase)fieldControlTheComment).ValidateFieldValue();				

            result = result && ((FieldControlBase)fieldControlBaseNameSpace).ValidateFieldValue();				

            result = result && ((FieldControlBase)fieldControlIsSystemApplication).ValidateFieldValue();				

            result = result && ((FieldControlBase)fieldControlVersionMajor).ValidateFieldValue();				

            result = result && ((FieldControlBase)fieldControlVersionMinor).ValidateFieldValue();				

            result = result && ((FieldControlBase)fieldControlVersionBuild).ValidateFieldValue();				

            result = result && ((FieldControlBase)fieldControlVersionRevision).ValidateFieldValue();				




            // This runs whether or not validation passed, so the follow-up hook also sees failed
            // validations.
            AfterControlCollectionValidate();
            // The return value is only the && chain above. Nothing AfterControlCollectionValidate
            // does can change it.
            return result;

        }
        #endregion

        #region panelMain_Enter
        /// <summary>
        /// Focus entering the panel reports this row as the selected item. This is skipped in the
        /// designer, where no listeners exist.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode) return;
            // The argument carries this row control, tagged with the IRowControl item type.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        #endregion

        
        #region PanelMain
        /// <summary>
        /// This is the panel that holds the field controls and the one the clear step removes them
        /// from.
        /// </summary>
        protected override Panel PanelMain
        {
            // The clear step removes editors from this same panel, so the designer panel and
            // PanelMain are one object.
            get { return FDWorkPlaceRowPanelMain; }
        }        
        #endregion

        #region doLocalize
        /// <summary>
        /// The base localization runs first. Then each existing control gets this type's resource
        /// set and is localized with the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localization runs before any resource lookup here, so this type's
            // per-control settings are applied after it.
            base.doLocalize(localizeParameters);
            // A new resource manager is created on each call. ControlCollectionInit creates its
            // own in the same way.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkPlace2_2RowControl));
            // The summary template goes onto the bound row only. Before Init there is no row, so
            // the template is applied on a later call.
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            


            // This guard skips controls that have not been created yet.
            if (fieldControlName != null)
            {
                // The resource set is assigned before Localize, so the editor's localization can
                // read this row control's resources.
                fieldControlName.InterfaceResourceSet = resources;
                fieldControlName.Localize(localizeParameters);
            }

            if (fieldControlCaption != null)
            {
                fieldControlCaption.InterfaceResourceSet = resources;
                fieldControlCaption.Localize(localizeParameters);
            }

            if (fieldControlAWPActionsRef != null)
            {
                fieldControlAWPActionsRef.InterfaceResourceSet = resources;
                fieldControlAWPActionsRef.Localize(localizeParameters);
            }

            if (fieldControlTheComment != null)
            {
                fieldControlTheComment.InterfaceResourceSet = resources;
                fieldControlTheComment.Localize(localizeParameters);
            }

            if (fieldControlBaseNameSpace != null)
            {
                fieldControlBaseNameSpace.InterfaceResourceSet = resources;
                fieldControlBaseNameSpace.Localize(localizeParameters);
            }

            if (fieldControlIsSystemApplication != null)
            {
                fieldControlIsSystemApplication.InterfaceResourceSet = resources;
                fieldControlIsSystemApplication.Localize(localizeParameters);
            }

            if (fieldControlVersionMajor != null)
            {
                fieldControlVersionMajor.InterfaceResourceSet = resources;
                fieldControlVersionMajor.Localize(localizeParameters);
            }

            if (fieldControlVersionMinor != null)
            {
                fieldControlVersionMinor.InterfaceResourceSet = resources;
                fieldControlVersionMinor.Localize(localizeParameters);
            }

            if (fieldControlVersionBuild != null)
            {
                fieldControlVersionBuild.InterfaceResourceSet = resources;
                fieldControlVersionBuild.Localize(localizeParameters);
            }

            if (fieldControlVersionRevision != null)
            {
                fieldControlVersionRevision.InterfaceResourceSet = resources;
                fieldControlVersionRevision.Localize(localizeParameters);
            }

                   
        }
        #endregion

        #region Свойства
        
		/// <summary>
		/// These are public fields, so outside code can reach each editor directly.
		/// InitializeComponent creates them, and doControlCollectionClear disposes the instances
		/// registered in FieldControls.
		/// </summary>
		public
		FieldControlString fieldControlName;
		
		public
		FieldControlString fieldControlCaption;
		
		public
		FieldControlDocument fieldControlAWPActionsRef;
		
		public
		FieldControlMemo fieldControlTheComment;
		
		public
		FieldControlString fieldControlBaseNameSpace;
		
		public
		FieldControlEnum fieldControlIsSystemApplication;
		
		/// <summary>
		/// The four version editors sit 50 pixels apart, below the enum editor.
		/// </summary>
		public
		FieldControlInt fieldControlVersionMajor;
		
		public
		FieldControlInt fieldControlVersionMinor;
		
		public
		FieldControlInt fieldControlVersionBuild;
		
		public
		FieldControlInt fieldControlVersionRevision;
		


        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// The panel fills the control at 734 by 320 and has AutoScroll on. The ten editors are
		/// placed at y = 20, 70, …, 470, each 50 high, so the last one ends at 520 and the lower
		/// ones are reached by scrolling.
		/// </summary>
		private System.Windows.Forms.Panel FDWorkPlaceRowPanelMain;		


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds components, so usually only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base disposal runs whether or not disposing is true and whether or not
            // components exists.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.FDWorkPlaceRowPanelMain = new System.Windows.Forms.Panel();
			
				this.fieldControlName = new FieldControlString(this.GUIObjectManager);
			
				this.fieldControlCaption = new FieldControlString(this.GUIObjectManager);
			
				this.fieldControlAWPActionsRef = new FieldControlDocument(this.GUIObjectManager);
			
				this.fieldControlTheComment = new FieldControlMemo(this.GUIObjectManager);
			
				this.fieldControlBaseNameSpace = new FieldControlString(this.GUIObjectManager);
			
				this.fieldControlIsSystemApplication = new FieldControlEnum(this.GUIObjectManager);
			
				this.fieldControlVersionMajor = new FieldControlInt(this.GUIObjectManager);
			
				this.fieldControlVersionMinor = new FieldControlInt(this.GUIObjectManager);
			
				this.fieldControlVersionBuild = new FieldControlInt(this.GUIObjectManager);
			
				this.fieldControlVersionRevision = new FieldControlInt(this.GUIObjectManager);
			
			this.FDWorkPlaceRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
			// FDWorkPlaceRowPanelMain
			// 
			this.FDWorkPlaceRowPanelMain.AutoScroll = true;
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlName);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlCaption);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlAWPActionsRef);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlTheComment);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlBaseNameSpace);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlIsSystemApplication);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlVersionMajor);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlVersionMinor);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlVersionBuild);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlVersionRevision);
			this.FDWorkPlaceRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDWorkPlaceRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDWorkPlaceRowPanelMain.Name = "FDWorkPlaceRowPanelMain";
			this.FDWorkPlaceRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDWorkPlaceRowPanelMain.TabIndex = 0;
			this.FDWorkPlaceRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			
			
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
			this.fieldControlName.Value = null;
			
			
			// 
			// fieldControlCaption
			// 
			
			
			this.fieldControlCaption.AllowNull = true;			
			
			this.fieldControlCaption.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");			
			
			this.fieldControlCaption.IsFieldReadOnly = false;			
			
			
			
			
			this.fieldControlCaption.Location = new System.Drawing.Point(20, 70);
			this.fieldControlCaption.Name = "fieldControlCaption";
			this.fieldControlCaption.Row = null;
			this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCaption.TabIndex = 1;
			this.fieldControlCaption.Value = null;
			
			
			// 
			// fieldControlAWPActionsRef
			// 
			
			
			this.fieldControlAWPActionsRef.AllowNull = true;			
			
			this.fieldControlAWPActionsRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDQvNC10L3Rjg==");			
			
			this.fieldControlAWPActionsRef.IsFieldReadOnly = false;			
			
			
			
			
			this.fieldControlAWPActionsRef.Location = new System.Drawing.Point(20, 120);
			this.fieldControlAWPActionsRef.Name = "fieldControlAWPActionsRef";
			this.fieldControlAWPActionsRef.Row = null;
			this.fieldControlAWPActionsRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAWPActionsRef.TabIndex = 1;
			this.fieldControlAWPActionsRef.Value = null;
			
			
			// 
			// fieldControlTheComment
			// 
			
			
			this.fieldControlTheComment.AllowNull = true;			
			
			this.fieldControlTheComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");			
			
			this.fieldControlTheComment.IsFieldReadOnly = false;			
			
			
			
			
			this.fieldControlTheComment.Location = new System.Drawing.Point(20, 170);
			this.fieldControlTheComment.Name = "fieldControlTheComment";
			this.fieldControlTheComment.Row = null;
			this.fieldControlTheComment.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheComment.TabIndex = 1;
			this.fieldControlTheComment.Value = null;
			
			
			// 
			// fieldControlBaseNameSpace
			// 
			
			
			this.fieldControlBaseNameSpace.AllowNull = true;			
			
			this.fieldControlBaseNameSpace.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQsNC30L7QstC+0LUg0L/RgNC+0YHRgtGA0LDQvdGB0YLQstC+INC40LzRkdC9");			
			
			this.fieldControlBaseNameSpace.IsFieldReadOnly = false;			
			
			
			
			
			this.fieldControlBaseNameSpace.Location = new System.Drawing.Point(20, 220);
			this.fieldControlBaseNameSpace.Name = "fieldControlBaseNameSpace";
			this.fieldControlBaseNameSpace.Row = null;
			this.fieldControlBaseNameSpace.Size = new System.Drawing.Size(450, 50);
			this.fieldControlBaseNameSpace.TabIndex = 1;
			this.fieldControlBaseNameSpace.Value = null;
			
			
			// 
			// fieldControlIsSystemApplication
			// 
			
			
			this.fieldControlIsSystemApplication.AllowNull = true;			
			
			this.fieldControlIsSystemApplication.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQuNGB0YLQtdC80L3QvtC1INC/0YDQuNC70L7QttC10L3QuNC1");			
			
			this.fieldControlIsSystemApplication.IsFieldReadOnly = false;			
			
			
			
			
			this.fieldControlIsSystemApplication.Location = new System.Drawing.Point(20, 270);
			this.fieldControlIsSystemApplication.Name = "fieldControlIsSystemApplication";
			this.fieldControlIsSystemApplication.Row = null;
			this.fieldControlIsSystemApplication.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsSystemApplication.TabIndex = 1;
			this.fieldControlIsSystemApplication.Value = null;
			
			
			// 
			// fieldControlVersionMajor
			// 
			
			
			this.fieldControlVersionMajor.AllowNull = true;			
			
			this.fieldControlVersionMajor.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YHQuNGPIC0g0L7RgdC90L7QstC90LDRjw==");			
			
			this.fieldControlVersionMajor.IsFieldReadOnly = false;			
			
			
			
			
			this.fieldControlVersionMajor.Location = new System.Drawing.Point(20, 320);
			this.fieldControlVersionMajor.Name = "fieldControlVersionMajor";
			this.fieldControlVersionMajor.Row = null;
			this.fieldControlVersionMajor.Size = new System.Drawing.Size(450, 50);
			this.fieldControlVersionMajor.TabIndex = 1;
			this.fieldControlVersionMajor.Value = null;
			
			
			// 
			// fieldControlVersionMinor
			// 
			
			
			this.fieldControlVersionMinor.AllowNull = true;			
			
			this.fieldControlVersionMinor.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YHQuNGPIC0g0LzQuNC90L7RgNC90LDRjw==");			
			
			this.fieldControlVersionMinor.IsFieldReadOnly = false;			
			
			
			
			
			this.fieldControlVersionMinor.Location = new System.Drawing.Point(20, 370);
			this.fieldControlVersionMinor.Name = "fieldControlVersionMinor";
			this.fieldControlVersionMinor.Row = null;
			this.fieldControlVersionMinor.Size = new System.Drawing.Size(450, 50);
			this.fieldControlVersionMinor.TabIndex = 1;
			this.fieldControlVersionMinor.Value = null;
			
			
			// 
			// fieldControlVersionBuild
			// 
			
			
			this.fieldControlVersionBuild.AllowNull = true;			
			
			this.fieldControlVersionBuild.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YHQuNGPIC0g0LHQuNC70LQ=");			
			
			this.fieldControlVersionBuild.IsFieldReadOnly = false;			
			
			
			
			
			this.fieldControlVersionBuild.Location = new System.Drawing.Point(20, 420);
			this.fieldControlVersionBuild.Name = "fieldControlVersionBuild";
			this.fieldControlVersionBuild.Row = null;
			this.fieldControlVersionBuild.Size = new System.Drawing.Size(450, 50);
			this.fieldControlVersionBuild.TabIndex = 1;
			this.fieldControlVersionBuild.Value = null;
			
			
			// 
			// fieldControlVersionRevision
			// 
			
			
			this.fieldControlVersionRevision.AllowNull = true;			
			
			this.fieldControlVersionRevision.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YHQuNGPIC0g0YDQtdCy0LjQt9C40Y8=");			
			
			this.fieldControlVersionRevision.IsFieldReadOnly = false;			
			
			
			
			
			this.fieldControlVersionRevision.Location = new System.Drawing.Point(20, 470);
			this.fieldControlVersionRevision.Name = "fieldControlVersionRevision";
			this.fieldControlVersionRevision.Row = null;
			this.fieldControlVersionRevision.Size = new System.Drawing.Size(450, 50);
			this.fieldControlVersionRevision.TabIndex = 1;
			this.fieldControlVersionRevision.Value = null;
			
			
			// 
            // WorkPlace2_2RowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDWorkPlaceRowPanelMain);
            this.Name = "WorkPlace2_2RowControl";
            this.Size = new System.Drawing.Size(734, 320);			
			this.Controls.SetChildIndex(this.FDWorkPlaceRowPanelMain, 0);
            this.FDWorkPlaceRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		
        #endregion

        #region AfterInit_CustomCode
        /// <summary>
        /// This is an empty hook for code that runs after Init.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }
        #endregion
        #region BeforeClose_CustomCode
        /// <summary>
        /// This override is empty and leaves args untouched, so it never cancels a close by itself.
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }
        #endregion
        #region AfterControlCollectionValidate_CustomCode
        /// <summary>
        /// This is an empty hook that runs after field validation.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }
        #endregion
        #region AfterFormDesign_CustomCode
        /// <summary>
        /// Empty, so nothing extra runs after the form design step.
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
        }
        #endregion
        #region AfterSetButtons_CustomCode
        /// <summary>
        /// Empty, so button states stay exactly as the base class sets them.
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
        }
        #endregion
        #region AfterDelete_CustomCode
        /// <summary>
        /// Empty, so a delete triggers no extra work in this control.
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }
        #endregion
        #region AfterEdit_CustomCode
        /// <summary>
        /// Empty, so nothing runs here after an edit completes.
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }
        #endregion
        #region AfterSelection_CustomCode
        /// <summary>
        /// Empty, so selection handling is left entirely to the base class and panelMain_Enter.
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }
        #endregion
        #region BeforeEdit_CustomCode
        /// <summary>
        /// Empty, so nothing is prepared here before editing starts.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }
        #endregion

        #endregion
    }
}

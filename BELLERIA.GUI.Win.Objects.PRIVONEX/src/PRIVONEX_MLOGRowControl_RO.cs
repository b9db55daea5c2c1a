/*
 * Shows one PRIVONEX_MLOG row in mode "RO" as three field controls (a date-time, a row reference
 * and a string) on one panel, built on PieceRowControlBase. Init must run first: it creates the
 * layoutHelper_ that the properties file name getters read, then hands over to base.Init.
 * ControlCollectionInit binds each control to its row field, registers it in FieldControls under
 * the field's name and subscribes it to the document control. ControlCollectionSetValues and
 * ControlCollectionChangeValues later push row fields into the same controls.
 * doControlCollectionClear undoes the registration, and ControlCollectionValidate and
 * GetFieldControl work over the same three controls.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using System.Collections.Generic;



namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	public partial class PRIVONEX_MLOGRowControl_RO : PieceRowControlBase
	{
	    /// <summary>
	    /// Passing a null manager makes the chained constructor skip Localize, so a control built
	    /// this way is not localized at construction.
	    /// </summary>
	    public PRIVONEX_MLOGRowControl_RO() : this(null)
	    {
	    }

        /// <summary>
        /// Holds the value given to setPropertiesPrefix; starts empty.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

		private System.ComponentModel.IContainer components = null;



		public PRIVONEX_MLOGRowControl_RO(IGUIObjectManager manager) : base(manager)
		{
		    // These must match the structure name and mode that Init passes to LayoutHelper,
		    // "PRIVONEX_MLOG" and "RO".
		    documentTypeMode_ = "RO";
		    documentStructName_ = "PRIVONEX_MLOG";

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Localization uses the application's current culture and needs the field controls
            // that InitializeComponent has just created, so it must stay after that call.
            if (!DesignMode && manager != null)
			{
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}

		}

		/// <summary>
		/// With no row to edit, the language and layout path come from the parent collection's
		/// document; otherwise they come from the row itself.
		/// </summary>
		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
                if (rowToEdit == null)
                    layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_MLOG", "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
                else
                    layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_MLOG", "RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			// layoutHelper_ is set before this call because the properties file name getters read
			// it.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

        /// <summary>
        /// Stores the prefix in prop_extra_prefix, replacing any earlier value.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Settings file name as reported by the layout helper, so it is only meaningful once Init
        /// has set layoutHelper_.
        /// </summary>
        protected override string propertiesFileName
        {
			get
			{
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Full layout file path from the same helper, as opposed to the settings file name above.
        /// </summary>
        protected override string propertiesFullFileName
        {
			get
			{
						return layoutHelper_.FileName;
						}
        }

        #region Control event handlers

#region IControlValues

        /// <summary>
        /// Row must be a PRIVONEX_MLOG. Otherwise the as-cast yields null and the first
        /// field access throws NullReferenceException. The base call runs after all three fields
        /// are filled.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // Each control receives its field plus the mode and structure name this control
            // reports, in the same order for all three.
            fieldControlFLDCreatedDT.FieldValue = (Row as PRIVONEX_MLOG).FIELD_FLDCreatedDT;
            fieldControlFLDCreatedDT.DocumentTypeMode = DocumentTypeMode;
            fieldControlFLDCreatedDT.DocumentStructName = DocumentStructName;
            fieldControlCreatedByRefAcc.FieldValue = (Row as PRIVONEX_MLOG).FIELD_CreatedByRefAcc;
            fieldControlCreatedByRefAcc.DocumentTypeMode = DocumentTypeMode;
            fieldControlCreatedByRefAcc.DocumentStructName = DocumentStructName;
            fieldControlLog.FieldValue = (Row as PRIVONEX_MLOG).FIELD_Log;
            fieldControlLog.DocumentTypeMode = DocumentTypeMode;
            fieldControlLog.DocumentStructName = DocumentStructName;
            											                        base.ControlCollectionSetValues(Row);
        }
        /// <summary>
        /// Maps a field name to its control with a case-sensitive switch; any other name, including
        /// null, yields null. Example: "Log" returns fieldControlLog, "log" returns null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl res = null;
            switch (fieldName)
            {
                case "FLDCreatedDT":
					res = fieldControlFLDCreatedDT;
                    break;
                case "CreatedByRefAcc":
					res = fieldControlCreatedByRefAcc;
                    break;
                case "Log":
					res = fieldControlLog;
                    break;
            }
                        
            return res;
        }

#endregion


        /// <summary>
        /// Rebinds each control to the matching field of the given row through ChangeField, then
        /// lets the base class finish; Row must be a PRIVONEX_MLOG, as in
        /// ControlCollectionSetValues.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
			fieldControlFLDCreatedDT.ChangeField((Row as PRIVONEX_MLOG).FIELD_FLDCreatedDT, Row);
			fieldControlCreatedByRefAcc.ChangeField((Row as PRIVONEX_MLOG).FIELD_CreatedByRefAcc, Row);
			fieldControlLog.ChangeField((Row as PRIVONEX_MLOG).FIELD_Log, Row);
									                        base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// For each field in turn: tooltips come from this class's resources, the parent is set to
        /// this control, ControlInit gets the field's nullability and caption, change and error
        /// handlers are attached, the control goes into FieldControls keyed by the field's Name,
        /// and it is subscribed to the document control if there is one. base.ControlCollectionInit
        /// runs last, after all three are registered.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_MLOGRowControl_RO));
			// The tooltip strings are overwritten for each field before use.
			string fieldCaption = string.Empty;
			string fieldCaptionToolTip = string.Empty;
			string fieldEditToolTip = string.Empty;

            fieldCaptionToolTip = resources.GetString("fieldControlFLDCreatedDT.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlFLDCreatedDT.FieldEditToolTip");
            fieldControlFLDCreatedDT.ParentControl = this;
            fieldControlFLDCreatedDT.ControlInit(GUIManager, Row, (Row as PRIVONEX_MLOG).FIELD_FLDCreatedDT, true, Manager, (Row as PRIVONEX_MLOG).FIELD_FLDCreatedDT.AllowDBNull, (Row as PRIVONEX_MLOG).FIELD_FLDCreatedDT.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlFLDCreatedDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlFLDCreatedDT.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as PRIVONEX_MLOG).FIELD_FLDCreatedDT.Name, fieldControlFLDCreatedDT);
            // Without a document control the field is still registered in FieldControls but not
            // subscribed.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlFLDCreatedDT, (Row as PRIVONEX_MLOG).FIELD_FLDCreatedDT);

            fieldCaptionToolTip = resources.GetString("fieldControlCreatedByRefAcc.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlCreatedByRefAcc.FieldEditToolTip");
            fieldControlCreatedByRefAcc.ParentControl = this;
            fieldControlCreatedByRefAcc.ControlInit(GUIManager, Row, (Row as PRIVONEX_MLOG).FIELD_CreatedByRefAcc, true, Manager, (Row as PRIVONEX_MLOG).FIELD_CreatedByRefAcc.AllowDBNull, (Row as PRIVONEX_MLOG).FIELD_CreatedByRefAcc.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlCreatedByRefAcc.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlCreatedByRefAcc.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as PRIVONEX_MLOG).FIELD_CreatedByRefAcc.Name, fieldControlCreatedByRefAcc);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCreatedByRefAcc, (Row as PRIVONEX_MLOG).FIELD_CreatedByRefAcc);
			// The flag is set after ControlInit, so it is the last value written for this control
			// in this method.
			fieldControlCreatedByRefAcc.IsFieldReadOnly = true;
            fieldCaptionToolTip = resources.GetString("fieldControlLog.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlLog.FieldEditToolTip");
            fieldControlLog.ParentControl = this;
            fieldControlLog.ControlInit(GUIManager, Row, (Row as PRIVONEX_MLOG).FIELD_Log, true, Manager, (Row as PRIVONEX_MLOG).FIELD_Log.AllowDBNull, (Row as PRIVONEX_MLOG).FIELD_Log.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlLog.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlLog.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as PRIVONEX_MLOG).FIELD_Log.Name, fieldControlLog);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlLog, (Row as PRIVONEX_MLOG).FIELD_Log);

			base.ControlCollectionInit();
        }

        /// <summary>
        /// Detaches and disposes every registered field control, then empties FieldControls. Any
        /// exception stops the loop, skips the Clear and makes the result false instead of
        /// propagating.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool res = true;
            try
            {
                foreach (DictionaryEntry de in FieldControls)
                {
                    FieldControlBase fc = (FieldControlBase)de.Value;
                    // A new delegate for the same method and target compares equal, so this
                    // removes the handler attached in ControlCollectionInit.
                    fc.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    PRIVONEXRowPanelMain.Controls.Remove(fc);
                    fc.Dispose();
                }
                FieldControls.Clear();
            }
            catch (Exception )
            {
                res = false;
            }
            return res;
        }

        protected override bool ControlCollectionValidate()
        {
            bool res = true;

            // && short-circuits, so once one field fails, later fields are not validated. Example:
            // if FLDCreatedDT fails, CreatedByRefAcc and Log are never checked and the result is
            // false.
            res = res && fieldControlFLDCreatedDT.ValidateFieldValue();
            res = res && fieldControlCreatedByRefAcc.ValidateFieldValue();
            res = res && fieldControlLog.ValidateFieldValue();

            // Runs whatever the outcome, before the result is returned.
            AfterControlCollectionValidate();

            return res;
        }
#endregion

        #region Events handlers

        /// <summary>
        /// Raises item selection for this row control when focus enters the main panel; in the
        /// designer it returns early.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
			if (DesignMode)
                return;

            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

        /// <summary>
        /// The panel that holds the field controls and from which doControlCollectionClear removes
        /// them.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
			get { return PRIVONEXRowPanelMain; }
        }

        /// <summary>
        /// Base localization runs first; the rest runs only when interface localization is
        /// requested. The row's summary template comes from the resource "SummaryTemplate" when a
        /// row is bound, and each existing field control gets the same resource manager before
        /// localizing itself.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            if (localizeParameters.LocalizeInterface)
            {
                ComponentResourceManager ObjectResource = new ComponentResourceManager(typeof(PRIVONEX_MLOGRowControl_RO));
                
                 if (Row != null) 
					 Row.SummaryTemplate = ObjectResource.GetString("SummaryTemplate");


                    if (fieldControlFLDCreatedDT != null)
                    {
                        fieldControlFLDCreatedDT.InterfaceResourceSet = ObjectResource;
                        fieldControlFLDCreatedDT.Localize(localizeParameters);
                    }
                    if (fieldControlCreatedByRefAcc != null)
                    {
                        fieldControlCreatedByRefAcc.InterfaceResourceSet = ObjectResource;
                        fieldControlCreatedByRefAcc.Localize(localizeParameters);
                    }
                    if (fieldControlLog != null)
                    {
                        fieldControlLog.InterfaceResourceSet = ObjectResource;
                        fieldControlLog.Localize(localizeParameters);
                    }
            }
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Disposes the designer components container only when disposing is true, then always
        /// calls the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_MLOGRowControl_RO));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlFLDCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlCreatedByRefAcc = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlLog = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlFLDCreatedDT);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedByRefAcc);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlLog);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlFLDCreatedDT
            // 
            this.fieldControlFLDCreatedDT.AllowNull = true;
            this.fieldControlFLDCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjw==");
            this.fieldControlFLDCreatedDT.IsFieldReadOnly = false;
            this.fieldControlFLDCreatedDT.Location = new System.Drawing.Point(20, 20);
            this.fieldControlFLDCreatedDT.Name = "fieldControlFLDCreatedDT";
            this.fieldControlFLDCreatedDT.Row = null;
            this.fieldControlFLDCreatedDT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFLDCreatedDT.TabIndex = 0;
            this.fieldControlFLDCreatedDT.Value = null;
            // 
            // fieldControlCreatedByRefAcc
            // 
            this.fieldControlCreatedByRefAcc.AllowNull = true;
            this.fieldControlCreatedByRefAcc.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQstGC0L7RgA==");
            this.fieldControlCreatedByRefAcc.IsFieldReadOnly = false;
            this.fieldControlCreatedByRefAcc.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCreatedByRefAcc.Name = "fieldControlCreatedByRefAcc";
            this.fieldControlCreatedByRefAcc.Row = null;
            this.fieldControlCreatedByRefAcc.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedByRefAcc.TabIndex = 0;
            this.fieldControlCreatedByRefAcc.Value = null;
            // 
            // fieldControlLog
            // 
            this.fieldControlLog.AllowNull = true;
            this.fieldControlLog.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC+0LHRidC10L3QuNC1");
            this.fieldControlLog.IsFieldReadOnly = false;
            this.fieldControlLog.Location = new System.Drawing.Point(20, 120);
            this.fieldControlLog.Name = "fieldControlLog";
            this.fieldControlLog.Row = null;
            this.fieldControlLog.Size = new System.Drawing.Size(450, 50);
            this.fieldControlLog.TabIndex = 0;
            this.fieldControlLog.Value = null;
            // 
            // PRIVONEX_MLOGRowControl_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "PRIVONEX_MLOGRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion
		#endregion
	}
}

/*
 * Binds one PRIVONEX_HISTORY row to a WinForms panel of five field editors and keeps the editors
 * and the row in step. Init builds the layout helper, then hands over to the base class.
 * ControlCollectionInit wires each editor to its row field, registers it in FieldControls and,
 * when a document control is present, subscribes it there. ControlCollectionSetValues and
 * ControlCollectionChangeValues push row data into the editors, ControlCollectionValidate checks
 * them, and doControlCollectionClear detaches and disposes them. Every step handles the editors in
 * the same order (CreatedByRef, CreatedDT, DateFrom, DateTo, ExcelFile) and then calls the base
 * implementation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.PRIVONEX;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;


namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Edit panel for one PRIVONEX_HISTORY row with five field controls. Every override below casts
    /// Row to PRIVONEX_HISTORY, so any other row type throws InvalidCastException.
    /// </summary>
    public class PRIVONEX_HISTORYRowControl_EDIT : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {        
        #region local vars
        /// <summary>
        /// Host panel for all five editors. PanelMain returns it, and doControlCollectionClear
        /// removes controls from it.
        /// </summary>
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        public FieldControlRow fieldControlCreatedByRef;
        public FieldControlDateTime fieldControlCreatedDT;
        public FieldControlDateTime fieldControlDateFrom;
        public FieldControlDateTime fieldControlDateTo;
        public FieldControlFile fieldControlExcelFile;
        #endregion
        #region InitControl
        /// <summary>
        /// Chains to the manager constructor with null, so the Localize call there is skipped and
        /// only InitializeComponent runs.
        /// </summary>
        public PRIVONEX_HISTORYRowControl_EDIT() : this(null) { }
        /// <summary>
        /// Holds the value passed to setPropertiesPrefix. It starts empty.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets the mode and structure names before InitializeComponent, then localizes only
        /// outside the designer and only when a manager is supplied.
        /// </summary>
        public PRIVONEX_HISTORYRowControl_EDIT(IGUIObjectManager manager) : base(manager)
        {
            documentTypeMode_ = "EDIT";
            documentStructName_ = "PRIVONEX_HISTORY";

            InitializeComponent();

            if (!this.DesignMode)
            {
                if (manager != null)
                {                    
                    Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                }
            }
        }


        
        /// <summary>
        /// The layout helper is keyed by the fixed names "PRIVONEX_HISTORY" and "EDIT" plus a
        /// language and a layouts path. Those last two come from the row when there is one,
        /// otherwise from the parent collection's document. When rowToEdit is null,
        /// parentRowCollection and its Document must therefore be non-null, or a
        /// NullReferenceException is thrown here.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // Сначала создаем layoutHelper у ROW EDIT
            if (rowToEdit == null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_HISTORY", "EDIT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);               
            }
            else
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_HISTORY", "EDIT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
               
            }

            // layoutHelper_ is assigned before base.Init runs. Both properties* getters below read
            // it and would fail while it is still unset.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);

        }
        #endregion
        #region prop
        /// <summary>
        /// Only stores the prefix. Nothing else in this class reads prop_extra_prefix.
        /// </summary>
        public void setPropertiesPrefix(string prefix) { prop_extra_prefix = prefix; }

        /// <summary>
        /// Both names come from the layout helper built in Init, so they are only valid after Init
        /// has run.
        /// </summary>
        protected override string propertiesFileName { get { return layoutHelper_.GetSettingsFileName(); } }
        protected override string propertiesFullFileName { get { return layoutHelper_.FileName; } }
        #endregion
        #region ControlCollection

        #region ControlCollectionSetValues
        /// <summary>
        /// Copies each PRIVONEX_HISTORY field object into its editor and stamps the editor with
        /// this control's mode and structure name. The base implementation runs last, after all
        /// five editors are filled.
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            
            fieldControlCreatedByRef.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_CreatedByRef;
            fieldControlCreatedByRef.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlCreatedByRef.DocumentStructName = this.DocumentStructName;

            

            fieldControlCreatedDT.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_CreatedDT;
            fieldControlCreatedDT.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlCreatedDT.DocumentStructName = this.DocumentStructName;

            

            fieldControlDateFrom.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_DateFrom;
            fieldControlDateFrom.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlDateFrom.DocumentStructName = this.DocumentStructName;

            

            fieldControlDateTo.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_DateTo;
            fieldControlDateTo.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlDateTo.DocumentStructName = this.DocumentStructName;

            

            fieldControlExcelFile.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_ExcelFile;
            fieldControlExcelFile.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlExcelFile.DocumentStructName = this.DocumentStructName;

            
            
            base.ControlCollectionSetValues(Row);
        }
        #endregion
        #region GetFieldControl
        /// <summary>
        /// Maps a field name to its editor through an exact, case-sensitive string match. Any other
        /// name, including null, falls through and returns null, so callers must check for null.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl result = null;
            switch (fieldName)
            {
                case "CreatedByRef":
                    result = fieldControlCreatedByRef;
                    break;
                case "CreatedDT":
                    result = fieldControlCreatedDT;
                    break;
                case "DateFrom":
                    result = fieldControlDateFrom;
                    break;
                case "DateTo":
                    result = fieldControlDateTo;
                    break;
                case "ExcelFile":
                    result = fieldControlExcelFile;
                    break;
            }

            return result;
        }
        #endregion
        #region ControlCollectionChangeValues
        /// <summary>
        /// Hands each row field and the row itself to the matching editor's ChangeField, in the
        /// same order as SetValues, then calls the base implementation.
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            
            fieldControlCreatedByRef.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_CreatedByRef, Row);

            fieldControlCreatedDT.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_CreatedDT, Row);

            fieldControlDateFrom.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_DateFrom, Row);

            fieldControlDateTo.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_DateTo, Row);

            fieldControlExcelFile.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_ExcelFile, Row);

            
            base.ControlCollectionChangeValues(Row);
        }
        #endregion
        #region ControlCollectionInit
        /// <summary>
        /// For each editor, in order: read two tooltip strings from resources, set the parent, call
        /// ControlInit with the row field's AllowDBNull and Caption, hook the data-changed and
        /// error events, add the editor to FieldControls, and subscribe it with the document
        /// control. Row must already be a PRIVONEX_HISTORY when this runs.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            {
                // Tooltip resource keys follow the pattern "<editor name>.FieldCaptionToolTip" and
                // "<editor name>.FieldEditToolTip".
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_HISTORYRowControl_EDIT));
                string fieldToolTipText = string.Empty;
                string fieldHelpToolTipText = string.Empty;
                string fieldDefaultToolTipText = string.Empty;

                
                    {
                        fieldToolTipText = resources.GetString("fieldControlCreatedByRef.FieldCaptionToolTip");
                        fieldDefaultToolTipText = resources.GetString("fieldControlCreatedByRef.FieldEditToolTip");

                        fieldControlCreatedByRef.ParentControl = (IRowControl)this;
                        // The fourth argument is the literal true here and for CreatedDT.
                        // DateFrom, DateTo and ExcelFile pass the control's ReadOnly value in that
                        // position instead.
                        fieldControlCreatedByRef.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_CreatedByRef, true,
                            Manager, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_CreatedByRef.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_CreatedByRef.Caption,
                            toolTip1, fieldToolTipText, fieldDefaultToolTipText);                            
                        // The same handler is attached to every editor. doControlCollectionClear
                        // detaches it with a new delegate built from the same target and method,
                        // and that new delegate compares equal to this one.
                        fieldControlCreatedByRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                       
                        fieldControlCreatedByRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);                        

                        
                        // The key is the row field's Name, not the editor's control name.
                        // doControlCollectionClear enumerates this collection to dispose the
                        // editors.
                        FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_CreatedByRef.Name, fieldControlCreatedByRef);
                        // Subscribing happens only when a document control was supplied.
                        // documentControl_ must implement IObjectUISubscriber, or the cast throws
                        // InvalidCastException.
                        if (documentControl_ != null)
                        {
                            ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlCreatedByRef, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_CreatedByRef);
                        }

                        
                    }
                
                    {
                        fieldToolTipText = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
                        fieldDefaultToolTipText = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");

                        fieldControlCreatedDT.ParentControl = (IRowControl)this;
                        fieldControlCreatedDT.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_CreatedDT, true,
                            Manager, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_CreatedDT.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_CreatedDT.Caption,
                            toolTip1, fieldToolTipText, fieldDefaultToolTipText);                            
                        fieldControlCreatedDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                       
                        fieldControlCreatedDT.OnSetError += new System.EventHandler(fieldControl_OnSetError);                        

                        
                        FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_CreatedDT.Name, fieldControlCreatedDT);
                        if (documentControl_ != null)
                        {
                            ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlCreatedDT, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_CreatedDT);
                        }

                        
                    }
                
                    {
                        fieldToolTipText = resources.GetString("fieldControlDateFrom.FieldCaptionToolTip");
                        fieldDefaultToolTipText = resources.GetString("fieldControlDateFrom.FieldEditToolTip");

                        fieldControlDateFrom.ParentControl = (IRowControl)this;
                        // From here on the editors receive ReadOnly, so DateFrom, DateTo and
                        // ExcelFile follow the readOnly flag passed to Init.
                        fieldControlDateFrom.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_DateFrom, ReadOnly,
                            Manager, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_DateFrom.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_DateFrom.Caption,
                            toolTip1, fieldToolTipText, fieldDefaultToolTipText);                            
                        fieldControlDateFrom.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                       
                        fieldControlDateFrom.OnSetError += new System.EventHandler(fieldControl_OnSetError);                        

                        
                        FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_DateFrom.Name, fieldControlDateFrom);
                        if (documentControl_ != null)
                        {
                            ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlDateFrom, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_DateFrom);
                        }

                        
                    }
                
                    {
                        fieldToolTipText = resources.GetString("fieldControlDateTo.FieldCaptionToolTip");
                        fieldDefaultToolTipText = resources.GetString("fieldControlDateTo.FieldEditToolTip");

                        fieldControlDateTo.ParentControl = (IRowControl)this;
                        fieldControlDateTo.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_DateTo, ReadOnly,
                            Manager, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_DateTo.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_DateTo.Caption,
                            toolTip1, fieldToolTipText, fieldDefaultToolTipText);                            
                        fieldControlDateTo.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                       
                        fieldControlDateTo.OnSetError += new System.EventHandler(fieldControl_OnSetError);                        

                        
                        FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_DateTo.Name, fieldControlDateTo);
                        if (documentControl_ != null)
                        {
                            ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlDateTo, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_DateTo);
                        }

                        
                    }
                
                    {
                        fieldToolTipText = resources.GetString("fieldControlExcelFile.FieldCaptionToolTip");
                        fieldDefaultToolTipText = resources.GetString("fieldControlExcelFile.FieldEditToolTip");

                        fieldControlExcelFile.ParentControl = (IRowControl)this;
                        // ExcelFile is a file editor. Apart from its type, it is wired exactly
                        // like the date editors above.
                        fieldControlExcelFile.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_ExcelFile, ReadOnly,
                            Manager, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_ExcelFile.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_ExcelFile.Caption,
                            toolTip1, fieldToolTipText, fieldDefaultToolTipText);                            
                        fieldControlExcelFile.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                       
                        fieldControlExcelFile.OnSetError += new System.EventHandler(fieldControl_OnSetError);                        

                        
                        FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_ExcelFile.Name, fieldControlExcelFile);
                        if (documentControl_ != null)
                        {
                            ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlExcelFile, ((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_HISTORY)Row).FIELD_ExcelFile);
                        }

                        
                    }
                
            }

            
            // The base initialization runs only after all five editors are registered in
            // FieldControls.
            base.ControlCollectionInit();
        }
        #endregion
        #region doControlCollectionClear
        /// <summary>
        /// Walks FieldControls, detaches each editor's data-changed handler, removes the editor
        /// from the main panel and disposes it, then empties the collection. Any exception is
        /// swallowed and the method returns false. If one editor throws partway through, the later
        /// editors are left in place and FieldControls is not cleared.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            System.Windows.Forms.Control ctlMainPanel = (System.Windows.Forms.Control)PanelMain;
            

            try
            {
                foreach (DictionaryEntry fc in FieldControls)
                {
                    // Every value in FieldControls must be a FieldControlBase, or this cast throws
                    // and the method returns false.
                    FieldControlBase ctl = (FieldControlBase)fc.Value;
                    ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    ctlMainPanel.Controls.Remove(ctl);
                    ctl.Dispose();
                }

                FieldControls.Clear();
            }
            catch
            {
                result = false;
            }
            return result;
        }
        #endregion
        #region ControlCollectionValidate
        /// <summary>
        /// The &amp;&amp; chain stops at the first failure. For example, if DateFrom fails, DateTo
        /// and ExcelFile are not validated at all and the method returns false.
        /// AfterControlCollectionValidate runs whatever the result.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool result = true;

            result = result && fieldControlCreatedByRef.ValidateFieldValue();
            result = result && fieldControlCreatedDT.ValidateFieldValue();
            result = result && fieldControlDateFrom.ValidateFieldValue();
            result = result && fieldControlDateTo.ValidateFieldValue();
            result = result && fieldControlExcelFile.ValidateFieldValue();

            AfterControlCollectionValidate();
            return result;
        }        
        #endregion
        #endregion

        #region panel
        /// <summary>
        /// Focus entering the panel reports this row control as the selected item. Nothing is
        /// raised in the designer.
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            if (this.DesignMode) return;
            this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        /// <summary>
        /// The base class reaches the editor panel through this override.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain { get { return PRIVONEXRowPanelMain; } }
        #endregion

        #region localization

        /// <summary>
        /// Base localization always runs first. Interface strings are applied only when
        /// LocalizeInterface is set.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_HISTORYRowControl_EDIT));

                // The row's SummaryTemplate comes from the "SummaryTemplate" resource, and only
                // when a row is attached.
                if (this.Row != null)
                    this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");

                // Each editor gets the same resource manager and then localizes itself. A null
                // field is skipped.
                if (fieldControlCreatedByRef != null)
                {
                    fieldControlCreatedByRef.InterfaceResourceSet = resources;
                    fieldControlCreatedByRef.Localize(localizeParameters);
                }

                if (fieldControlCreatedDT != null)
                {
                    fieldControlCreatedDT.InterfaceResourceSet = resources;
                    fieldControlCreatedDT.Localize(localizeParameters);
                }

                if (fieldControlDateFrom != null)
                {
                    fieldControlDateFrom.InterfaceResourceSet = resources;
                    fieldControlDateFrom.Localize(localizeParameters);
                }

                if (fieldControlDateTo != null)
                {
                    fieldControlDateTo.InterfaceResourceSet = resources;
                    fieldControlDateTo.Localize(localizeParameters);
                }

                if (fieldControlExcelFile != null)
                {
                    fieldControlExcelFile.InterfaceResourceSet = resources;
                    fieldControlExcelFile.Localize(localizeParameters);
                }
            }
        }

        #endregion

        /// <summary>
        /// Disposes the components container when it exists, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the panel and the five editors, passing GUIObjectManager to each, and stacks the
        /// editors on the panel. Layout is suspended during this setup and resumed at the end
        /// without forcing a layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_HISTORYRowControl_EDIT));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlCreatedByRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlDateFrom = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlDateTo = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlExcelFile = new BELLERIA.GUI.Win.Fields.FieldControlFile(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedByRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDateFrom);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDateTo);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelFile);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlCreatedByRef
            // 
            this.fieldControlCreatedByRef.AllowNull = true;
            this.fieldControlCreatedByRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
            this.fieldControlCreatedByRef.IsFieldReadOnly = false;
            this.fieldControlCreatedByRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlCreatedByRef.Name = "fieldControlCreatedByRef";
            this.fieldControlCreatedByRef.Row = null;
            this.fieldControlCreatedByRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedByRef.TabIndex = 0;
            this.fieldControlCreatedByRef.Value = null;
            // 
            // fieldControlCreatedDT
            // 
            this.fieldControlCreatedDT.AllowNull = true;
            this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LLQvdC10YHQtdC90LjRjw==");
            this.fieldControlCreatedDT.IsFieldReadOnly = false;
            this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
            this.fieldControlCreatedDT.Row = null;
            this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedDT.TabIndex = 0;
            this.fieldControlCreatedDT.Value = null;
            // 
            // fieldControlDateFrom
            // 
            this.fieldControlDateFrom.AllowNull = true;
            this.fieldControlDateFrom.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQtdC50YHRgtCy0L7QstCw0Lsg0L7RgiDQtNCw0YLRiw==");
            this.fieldControlDateFrom.IsFieldReadOnly = false;
            this.fieldControlDateFrom.Location = new System.Drawing.Point(20, 120);
            this.fieldControlDateFrom.Name = "fieldControlDateFrom";
            this.fieldControlDateFrom.Row = null;
            this.fieldControlDateFrom.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDateFrom.TabIndex = 0;
            this.fieldControlDateFrom.Value = null;
            // 
            // fieldControlDateTo
            // 
            this.fieldControlDateTo.AllowNull = true;
            this.fieldControlDateTo.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQtdC50YHRgtCy0L7QstCw0Lsg0LTQvg==");
            this.fieldControlDateTo.IsFieldReadOnly = false;
            this.fieldControlDateTo.Location = new System.Drawing.Point(20, 170);
            this.fieldControlDateTo.Name = "fieldControlDateTo";
            this.fieldControlDateTo.Row = null;
            this.fieldControlDateTo.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDateTo.TabIndex = 0;
            this.fieldControlDateTo.Value = null;
            // 
            // fieldControlExcelFile
            // 
            this.fieldControlExcelFile.AllowNull = true;
            this.fieldControlExcelFile.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC50Lsg0YjQsNCx0LvQvtC90LAgRXhjZWw=");
            this.fieldControlExcelFile.IsFieldReadOnly = false;
            this.fieldControlExcelFile.Location = new System.Drawing.Point(20, 220);
            this.fieldControlExcelFile.Name = "fieldControlExcelFile";
            this.fieldControlExcelFile.Row = null;
            this.fieldControlExcelFile.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelFile.TabIndex = 0;
            this.fieldControlExcelFile.Value = null;
            // 
            // PRIVONEX_HISTORYRowControl_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "PRIVONEX_HISTORYRowControl_EDIT";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

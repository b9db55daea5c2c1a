/*
 * Implements a WinForms editor for one RALDEVIK_ROW_PREV row, built on PieceRowControlBase, with
 * nine field controls created by InitializeComponent and placed on a single scrolling panel. Init
 * picks the layout settings source and then hands over to the base, and the overridden
 * ControlCollection hooks do the per-field work. ControlCollectionInit binds each control to its
 * row field, registers it in FieldControls under the field's Name and wires its events. The
 * SetValues and ChangeValues hooks push the row's fields into the controls,
 * ControlCollectionValidate checks them in order, and doControlCollectionClear detaches and
 * disposes them. Captions, tooltips and the row's SummaryTemplate come from this type's resources
 * through doLocalize.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.PRIVONEX;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public partial class RALDEVIK_ROW_PREVRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Chains with a null manager, so the constructor below skips localization; this form
        /// serves the designer and parameterless creation.
        /// </summary>
        public RALDEVIK_ROW_PREVRowControl() : this(null) {}

        /// <summary>
        /// Holds the value last passed to setPropertiesPrefix and starts empty, so nothing is
        /// prefixed until a caller sets one.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        
        /// <summary>
        /// The manager goes to the base first, and the field controls are built only after that by
        /// InitializeComponent.
        /// </summary>
        public RALDEVIK_ROW_PREVRowControl(IGUIObjectManager manager)
            :base(manager)
        {
            // Builds the panel and the nine field controls, which must exist before Localize
            // reaches them.
            InitializeComponent();

            // Localization runs only at run time with a real manager; in the designer or with a
            // null manager the designer captions stay as set.
            if (!DesignMode && manager != null)
            {
                // Uses the application's current culture; the meaning of the three flags is
                // defined by LocalizeParameters.
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Must set layoutHelper_ before the base takes over, because propertiesFileName and
        /// propertiesFullFileName read it and would throw on null.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, language and layout path come from the parent collection's
            // document, so parentRowCollection must then be non-null; with a row, they come from
            // the row itself.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                    "RALDEVIK_ROW_PREV",
                    string.Empty,
                    parentRowCollection.Document.Language,                    
                    parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                    "RALDEVIK_ROW_PREV",
                    string.Empty,
                    rowToEdit.Language,
                    rowToEdit.Manager.SessionInfo.PathLayouts);
                
            // Runs after the helper is assigned, so from here on both property getters below can
            // answer.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }


        /// <summary>
        /// Назначение префикса свойств
        /// </summary>
        /// <param name="prefix"></param>
        public void setPropertiesPrefix(string prefix)
        {
            // Stores the prefix only; it takes effect for whatever later reads prop_extra_prefix.
            prop_extra_prefix = prefix;
        }


        /// <summary>
        /// Derives the settings file name from the helper that Init built for "RALDEVIK_ROW_PREV";
        /// reading it before Init throws, since layoutHelper_ is still unset.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Same source as propertiesFileName, but returns the helper's full file name rather than
        /// the settings name.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }


        /// <summary>
        /// This copies each field of the bound row into its editor, then calls the base. Row must
        /// be a RALDEVIK_ROW_PREV: the "as" cast gives null for any other type, and the first
        /// member access then throws NullReferenceException.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // Each field gets three assignments: its value, then the document type mode and struct
            // name shared by the whole control, so every editor shows the same document context.
            fieldControlCreatedByRef.FieldValue = (Row as RALDEVIK_ROW_PREV).FIELD_CreatedByRef;
            fieldControlCreatedByRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlCreatedByRef.DocumentStructName = DocumentStructName;
            
            fieldControlCreatedDT.FieldValue = (Row as RALDEVIK_ROW_PREV).FIELD_CreatedDT;
            fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;
            fieldControlCreatedDT.DocumentStructName = DocumentStructName;
            
            fieldControlCurrentRow.FieldValue = (Row as RALDEVIK_ROW_PREV).FIELD_CurrentRow;
            fieldControlCurrentRow.DocumentTypeMode = DocumentTypeMode;
            fieldControlCurrentRow.DocumentStructName = DocumentStructName;
            
            fieldControlNewControleCode.FieldValue = (Row as RALDEVIK_ROW_PREV).FIELD_NewControleCode;
            fieldControlNewControleCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlNewControleCode.DocumentStructName = DocumentStructName;
            
            fieldControlOldControleCode.FieldValue = (Row as RALDEVIK_ROW_PREV).FIELD_OldControleCode;
            fieldControlOldControleCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlOldControleCode.DocumentStructName = DocumentStructName;
            
            fieldControlNewCode.FieldValue = (Row as RALDEVIK_ROW_PREV).FIELD_NewCode;
            fieldControlNewCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlNewCode.DocumentStructName = DocumentStructName;
            
            fieldControlOldCode.FieldValue = (Row as RALDEVIK_ROW_PREV).FIELD_OldCode;
            fieldControlOldCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlOldCode.DocumentStructName = DocumentStructName;
            
            fieldControlIsPrevDeleted.FieldValue = (Row as RALDEVIK_ROW_PREV).FIELD_IsPrevDeleted;
            fieldControlIsPrevDeleted.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsPrevDeleted.DocumentStructName = DocumentStructName;
            
            fieldControlOldRow.FieldValue = (Row as RALDEVIK_ROW_PREV).FIELD_OldRow;
            fieldControlOldRow.DocumentTypeMode = DocumentTypeMode;
            fieldControlOldRow.DocumentStructName = DocumentStructName;
            
            // The base runs last, after all nine editors already hold the row's values.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Maps a row field name to its editor by exact, case-sensitive match. For example,
        /// "OldRow" gives fieldControlOldRow, while "oldrow" or any unknown name gives null, so
        /// callers must check for null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl ctl = null;
            switch (fieldName)
            {
                case "CreatedByRef":
                    ctl = fieldControlCreatedByRef;
                    break;
                case "CreatedDT":
                    ctl = fieldControlCreatedDT;
                    break;
                case "CurrentRow":
                    ctl = fieldControlCurrentRow;
                    break;
                case "NewControleCode":
                    ctl = fieldControlNewControleCode;
                    break;
                case "OldControleCode":
                    ctl = fieldControlOldControleCode;
                    break;
                case "NewCode":
                    ctl = fieldControlNewCode;
                    break;
                case "OldCode":
                    ctl = fieldControlOldCode;
                    break;
                case "IsPrevDeleted":
                    ctl = fieldControlIsPrevDeleted;
                    break;
                case "OldRow":
                    ctl = fieldControlOldRow;
                    break;
            }
            return ctl;
        }

        /// <summary>
        /// Hands each editor its row field together with the row, in the same order as the designer
        /// adds them, and then lets the base finish.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            fieldControlCreatedByRef.ChangeField( (Row as RALDEVIK_ROW_PREV).FIELD_CreatedByRef, Row);
            fieldControlCreatedDT.ChangeField( (Row as RALDEVIK_ROW_PREV).FIELD_CreatedDT, Row);
            fieldControlCurrentRow.ChangeField( (Row as RALDEVIK_ROW_PREV).FIELD_CurrentRow, Row);
            fieldControlNewControleCode.ChangeField( (Row as RALDEVIK_ROW_PREV).FIELD_NewControleCode, Row);
            fieldControlOldControleCode.ChangeField( (Row as RALDEVIK_ROW_PREV).FIELD_OldControleCode, Row);
            fieldControlNewCode.ChangeField( (Row as RALDEVIK_ROW_PREV).FIELD_NewCode, Row);
            fieldControlOldCode.ChangeField( (Row as RALDEVIK_ROW_PREV).FIELD_OldCode, Row);
            fieldControlIsPrevDeleted.ChangeField( (Row as RALDEVIK_ROW_PREV).FIELD_IsPrevDeleted, Row);
            fieldControlOldRow.ChangeField( (Row as RALDEVIK_ROW_PREV).FIELD_OldRow, Row);
            
            base.ControlCollectionChangeValues(Row);
        }


        /// <summary>
        /// Binds each editor to its field. A later call must follow doControlCollectionClear,
        /// because IDictionary.Add rejects a name that is already in FieldControls.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            #region Разметка полей строки

            // Resources are keyed by the editor's name plus a suffix, e.g.
            // "fieldControlCreatedDT.FieldEditToolTip"; ResourceManager.GetString returns null
            // when a key is missing, and that null is passed on as the tip.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ROW_PREVRowControl));
            // Not read in the shown code; only the two tip strings are used, and they are
            // overwritten for each field before its ControlInit.
            string baseCaption = string.Empty;
            string baseCaptionTip = string.Empty;
            string baseEditTip = string.Empty;

            baseCaptionTip = resources.GetString("fieldControlCreatedByRef.FieldCaptionToolTip");
            baseEditTip = resources.GetString("fieldControlCreatedByRef.FieldEditToolTip");

        	// Clears any XML value left from an earlier binding before the control is initialised.
        	fieldControlCreatedByRef.XmlValue = "";
            fieldControlCreatedByRef.ParentControl = this;
            // Read-only state, nullability and caption are taken from this control and from the
            // row field's AllowDBNull and Caption, not from the designer settings.
            fieldControlCreatedByRef.ControlInit(
                GUIManager,
                Row,
                (Row as RALDEVIK_ROW_PREV).FIELD_CreatedByRef,
                ReadOnly,
                Manager,
                (Row as RALDEVIK_ROW_PREV).FIELD_CreatedByRef.AllowDBNull,
                (Row as RALDEVIK_ROW_PREV).FIELD_CreatedByRef.Caption,
                this.toolTip1,
                baseCaptionTip, baseEditTip);
            // Every editor reports changes to the same ctl_OnDataChanged handler and errors to
            // fieldControl_OnSetError, so the handlers must tell fields apart by sender or
            // arguments.
            fieldControlCreatedByRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlCreatedByRef.OnSetError += new EventHandler(fieldControl_OnSetError);
            // Keyed by the field's Name, which is the key that doControlCollectionClear walks and
            // the FieldControls lookup depends on.
            FieldControls.Add((Row as RALDEVIK_ROW_PREV).FIELD_CreatedByRef.Name, fieldControlCreatedByRef);
            
            // Subscription to the document control happens only when one was supplied; without it
            // the editor is bound to the row alone.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCreatedByRef, (Row as RALDEVIK_ROW_PREV).FIELD_CreatedByRef);
            
            baseCaptionTip = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
            baseEditTip = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");

        	fieldControlCreatedDT.XmlValue = "";
            fieldControlCreatedDT.ParentControl = this;
            fieldControlCreatedDT.ControlInit(
                GUIManager,
                Row,
                (Row as RALDEVIK_ROW_PREV).FIELD_CreatedDT,
                ReadOnly,
                Manager,
                (Row as RALDEVIK_ROW_PREV).FIELD_CreatedDT.AllowDBNull,
                (Row as RALDEVIK_ROW_PREV).FIELD_CreatedDT.Caption,
                this.toolTip1,
                baseCaptionTip, baseEditTip);
            fieldControlCreatedDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlCreatedDT.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as RALDEVIK_ROW_PREV).FIELD_CreatedDT.Name, fieldControlCreatedDT);
            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCreatedDT, (Row as RALDEVIK_ROW_PREV).FIELD_CreatedDT);
            
            baseCaptionTip = resources.GetString("fieldControlCurrentRow.FieldCaptionToolTip");
            baseEditTip = resources.GetString("fieldControlCurrentRow.FieldEditToolTip");

        	fieldControlCurrentRow.XmlValue = "";
            fieldControlCurrentRow.ParentControl = this;
            fieldControlCurrentRow.ControlInit(
                GUIManager,
                Row,
                (Row as RALDEVIK_ROW_PREV).FIELD_CurrentRow,
                ReadOnly,
                Manager,
                (Row as RALDEVIK_ROW_PREV).FIELD_CurrentRow.AllowDBNull,
                (Row as RALDEVIK_ROW_PREV).FIELD_CurrentRow.Caption,
                this.toolTip1,
                baseCaptionTip, baseEditTip);
            fieldControlCurrentRow.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlCurrentRow.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as RALDEVIK_ROW_PREV).FIELD_CurrentRow.Name, fieldControlCurrentRow);
            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCurrentRow, (Row as RALDEVIK_ROW_PREV).FIELD_CurrentRow);
            
            baseCaptionTip = resources.GetString("fieldControlNewControleCode.FieldCaptionToolTip");
            baseEditTip = resources.GetString("fieldControlNewControleCode.FieldEditToolTip");

        	fieldControlNewControleCode.XmlValue = "";
            fieldControlNewControleCode.ParentControl = this;
            fieldControlNewControleCode.ControlInit(
                GUIManager,
                Row,
                (Row as RALDEVIK_ROW_PREV).FIELD_NewControleCode,
                ReadOnly,
                Manager,
                (Row as RALDEVIK_ROW_PREV).FIELD_NewControleCode.AllowDBNull,
                (Row as RALDEVIK_ROW_PREV).FIELD_NewControleCode.Caption,
                this.toolTip1,
                baseCaptionTip, baseEditTip);
            fieldControlNewControleCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlNewControleCode.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as RALDEVIK_ROW_PREV).FIELD_NewControleCode.Name, fieldControlNewControleCode);
            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNewControleCode, (Row as RALDEVIK_ROW_PREV).FIELD_NewControleCode);
            
            baseCaptionTip = resources.GetString("fieldControlOldControleCode.FieldCaptionToolTip");
            baseEditTip = resources.GetString("fieldControlOldControleCode.FieldEditToolTip");

        	fieldControlOldControleCode.XmlValue = "";
            fieldControlOldControleCode.ParentControl = this;
            fieldControlOldControleCode.ControlInit(
                GUIManager,
                Row,
                (Row as RALDEVIK_ROW_PREV).FIELD_OldControleCode,
                ReadOnly,
                Manager,
                (Row as RALDEVIK_ROW_PREV).FIELD_OldControleCode.AllowDBNull,
                (Row as RALDEVIK_ROW_PREV).FIELD_OldControleCode.Caption,
                this.toolTip1,
                baseCaptionTip, baseEditTip);
            fieldControlOldControleCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlOldControleCode.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as RALDEVIK_ROW_PREV).FIELD_OldControleCode.Name, fieldControlOldControleCode);
            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlOldControleCode, (Row as RALDEVIK_ROW_PREV).FIELD_OldControleCode);
            
            baseCaptionTip = resources.GetString("fieldControlNewCode.FieldCaptionToolTip");
            baseEditTip = resources.GetString("fieldControlNewCode.FieldEditToolTip");

        	fieldControlNewCode.XmlValue = "";
            fieldControlNewCode.ParentControl = this;
            fieldControlNewCode.ControlInit(
                GUIManager,
                Row,
                (Row as RALDEVIK_ROW_PREV).FIELD_NewCode,
                ReadOnly,
                Manager,
                (Row as RALDEVIK_ROW_PREV).FIELD_NewCode.AllowDBNull,
                (Row as RALDEVIK_ROW_PREV).FIELD_NewCode.Caption,
                this.toolTip1,
                baseCaptionTip, baseEditTip);
            fieldControlNewCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlNewCode.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as RALDEVIK_ROW_PREV).FIELD_NewCode.Name, fieldControlNewCode);
            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNewCode, (Row as RALDEVIK_ROW_PREV).FIELD_NewCode);
            
            baseCaptionTip = resources.GetString("fieldControlOldCode.FieldCaptionToolTip");
            baseEditTip = resources.GetString("fieldControlOldCode.FieldEditToolTip");

        	fieldControlOldCode.XmlValue = "";
            fieldControlOldCode.ParentControl = this;
            fieldControlOldCode.ControlInit(
                GUIManager,
                Row,
                (Row as RALDEVIK_ROW_PREV).FIELD_OldCode,
                ReadOnly,
                Manager,
                (Row as RALDEVIK_ROW_PREV).FIELD_OldCode.AllowDBNull,
                (Row as RALDEVIK_ROW_PREV).FIELD_OldCode.Caption,
                this.toolTip1,
                baseCaptionTip, baseEditTip);
            fieldControlOldCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlOldCode.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as RALDEVIK_ROW_PREV).FIELD_OldCode.Name, fieldControlOldCode);
            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlOldCode, (Row as RALDEVIK_ROW_PREV).FIELD_OldCode);
            
            baseCaptionTip = resources.GetString("fieldControlIsPrevDeleted.FieldCaptionToolTip");
            baseEditTip = resources.GetString("fieldControlIsPrevDeleted.FieldEditToolTip");

        	fieldControlIsPrevDeleted.XmlValue = "";
            fieldControlIsPrevDeleted.ParentControl = this;
            fieldControlIsPrevDeleted.ControlInit(
                GUIManager,
                Row,
                (Row as RALDEVIK_ROW_PREV).FIELD_IsPrevDeleted,
                ReadOnly,
                Manager,
                (Row as RALDEVIK_ROW_PREV).FIELD_IsPrevDeleted.AllowDBNull,
                (Row as RALDEVIK_ROW_PREV).FIELD_IsPrevDeleted.Caption,
                this.toolTip1,
                baseCaptionTip, baseEditTip);
            fieldControlIsPrevDeleted.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsPrevDeleted.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as RALDEVIK_ROW_PREV).FIELD_IsPrevDeleted.Name, fieldControlIsPrevDeleted);
            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsPrevDeleted, (Row as RALDEVIK_ROW_PREV).FIELD_IsPrevDeleted);
            
            baseCaptionTip = resources.GetString("fieldControlOldRow.FieldCaptionToolTip");
            baseEditTip = resources.GetString("fieldControlOldRow.FieldEditToolTip");

        	fieldControlOldRow.XmlValue = "";
            fieldControlOldRow.ParentControl = this;
            fieldControlOldRow.ControlInit(
                GUIManager,
                Row,
                (Row as RALDEVIK_ROW_PREV).FIELD_OldRow,
                ReadOnly,
                Manager,
                (Row as RALDEVIK_ROW_PREV).FIELD_OldRow.AllowDBNull,
                (Row as RALDEVIK_ROW_PREV).FIELD_OldRow.Caption,
                this.toolTip1,
                baseCaptionTip, baseEditTip);
            fieldControlOldRow.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlOldRow.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as RALDEVIK_ROW_PREV).FIELD_OldRow.Name, fieldControlOldRow);
            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlOldRow, (Row as RALDEVIK_ROW_PREV).FIELD_OldRow);
            #endregion

            // The base runs after all nine editors are registered, so FieldControls is complete by
            // the time it runs.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Returns true only if every editor was detached, removed and disposed and the map was
        /// cleared; any exception yields false.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;

            try
            {
                // Walks FieldControls as a non-generic dictionary; an entry that is not a
                // FieldControlBase raises InvalidCastException, which the catch turns into false.
                foreach (DictionaryEntry item in FieldControls)
                {
                    FieldControlBase ctl = (FieldControlBase)item.Value;
                    // A new delegate for the same method and target matches the one added in
                    // ControlCollectionInit, so this removes that subscription.
                    ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    PRIVONEXRowPanelMain.Controls.Remove(ctl);
                    // Disposal follows removal from the panel, so the panel no longer holds a
                    // disposed child.
                    ctl.Dispose();
                }

                // Runs only if the loop finished; after an exception the map keeps its entries,
                // including editors already disposed.
                FieldControls.Clear();
            }
            catch
            {
                // Every exception is swallowed here; callers see only the false result.
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Validates in designer order and stops at the first failure through &amp;&amp;. For
        /// example, if fieldControlCreatedDT fails, the last seven editors are not validated at
        /// all.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool result = true;

            result = result && fieldControlCreatedByRef.ValidateFieldValue();
            result = result && fieldControlCreatedDT.ValidateFieldValue();
            result = result && fieldControlCurrentRow.ValidateFieldValue();
            result = result && fieldControlNewControleCode.ValidateFieldValue();
            result = result && fieldControlOldControleCode.ValidateFieldValue();
            result = result && fieldControlNewCode.ValidateFieldValue();
            result = result && fieldControlOldCode.ValidateFieldValue();
            result = result && fieldControlIsPrevDeleted.ValidateFieldValue();
            result = result && fieldControlOldRow.ValidateFieldValue();

            // Called whatever the result, so the after-validation hook also runs when a field has
            // failed.
            AfterControlCollectionValidate();

            return result;
        }

        /// <summary>
        /// Wired to the panel's Enter event in InitializeComponent; focusing any child editor
        /// raises it.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // The designer surface must not announce selections, so this is skipped in design
            // mode.
            if (DesignMode)
                return;
            
            // Reports this whole control, typed as IRowControl, as the active item, not the child
            // editor that got focus.
            this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Gives the base the designer panel that holds all nine editors, so base logic acts on the
        /// same container.
        /// </summary>
        protected override Panel PanelMain
        {
            get { return PRIVONEXRowPanelMain; }
        }

        /// <summary>
        /// The base localizes first; then this type's resources set the row summary and each
        /// editor's texts.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            // Uses the resources of this control type, the same source ControlCollectionInit uses
            // for the tooltips.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ROW_PREVRowControl));

            // SummaryTemplate is set only when a row is bound; without a row this step is skipped.
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            
			// Each editor is skipped while it is null; a non-null one first gets the resource set
			// and then localizes from it.
			if(fieldControlCreatedByRef!=null)
			{
				fieldControlCreatedByRef.InterfaceResourceSet = resources;
				fieldControlCreatedByRef.Localize(localizeParameters);
			}
			if(fieldControlCreatedDT!=null)
			{
				fieldControlCreatedDT.InterfaceResourceSet = resources;
				fieldControlCreatedDT.Localize(localizeParameters);
			}
			if(fieldControlCurrentRow!=null)
			{
				fieldControlCurrentRow.InterfaceResourceSet = resources;
				fieldControlCurrentRow.Localize(localizeParameters);
			}
			if(fieldControlNewControleCode!=null)
			{
				fieldControlNewControleCode.InterfaceResourceSet = resources;
				fieldControlNewControleCode.Localize(localizeParameters);
			}
			if(fieldControlOldControleCode!=null)
			{
				fieldControlOldControleCode.InterfaceResourceSet = resources;
				fieldControlOldControleCode.Localize(localizeParameters);
			}
			if(fieldControlNewCode!=null)
			{
				fieldControlNewCode.InterfaceResourceSet = resources;
				fieldControlNewCode.Localize(localizeParameters);
			}
			if(fieldControlOldCode!=null)
			{
				fieldControlOldCode.InterfaceResourceSet = resources;
				fieldControlOldCode.Localize(localizeParameters);
			}
			if(fieldControlIsPrevDeleted!=null)
			{
				fieldControlIsPrevDeleted.InterfaceResourceSet = resources;
				fieldControlIsPrevDeleted.Localize(localizeParameters);
			}
			if(fieldControlOldRow!=null)
			{
				fieldControlOldRow.InterfaceResourceSet = resources;
				fieldControlOldRow.Localize(localizeParameters);
			}

        }

    }
}

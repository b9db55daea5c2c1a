/*
 * Lays out one editor control per listed row field, stacked top to bottom in a scrolling panel.
 * Each editor's class is loaded by name from an assembly chosen by the field's short type name.
 * Init picks the language and layout settings from the row, or from the parent collection's
 * document, before the base Init runs. ControlCollectionInit builds the editors, and the set,
 * change, validate, clear and localize overrides then walk fieldControls_ in that same order,
 * getting each field's name back from the control's Name. Editor events go to ctl_OnDataChanged
 * and fieldControl_OnSetError, and entering the panel raises an item-select for this row control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Row control of a RALDEVIK piece that shows the given fields of the row one under another.
    /// Each field gets the control of its type, BELLERIA.GUI.Win.Fields.FieldControl&lt;ShortTypeName&gt;
    /// from BELLERIA.GUI.Win.FieldControl&lt;ShortTypeName&gt;.dll; a field without such a control is
    /// left out.
    /// </summary>
    public class RALDEVIKPieceRowControl : PieceRowControlBase, IRowControl
    {
        /// <summary>
        /// The only container for the field editors; PanelMain hands it to the base class.
        /// </summary>
        private Panel RALDEVIKRowPanelMain;
        /// <summary>
        /// Listed field names in display order; the parameterless constructor passes an empty
        /// array, so that instance builds no editors.
        /// </summary>
        private readonly string[] fieldNames_;
        /// <summary>
        /// The same editors as FieldControls, but in build order, so every pass over them follows
        /// the listed field order.
        /// </summary>
        private readonly List<FieldControlBase> fieldControls_ = new List<FieldControlBase>();

        /// <summary>
        /// With a null manager, the main constructor skips localization.
        /// </summary>
        public RALDEVIKPieceRowControl() : this(null, string.Empty, string.Empty, new string[0])
        {
        }

        public RALDEVIKPieceRowControl(IGUIObjectManager manager, string documentStructName, string documentTypeMode, string[] fieldNames) : base(manager)
        {
            // The struct name and mode feed the layout helper in Init and are copied onto every
            // field editor.
            documentStructName_ = documentStructName;
            documentTypeMode_ = documentTypeMode;
            fieldNames_ = fieldNames;

            // AutoScroll lets fields below the visible height be reached, since editors are placed
            // at fixed positions.
            RALDEVIKRowPanelMain = new Panel();
            RALDEVIKRowPanelMain.AutoScroll = true;
            RALDEVIKRowPanelMain.Dock = DockStyle.Fill;
            RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
            RALDEVIKRowPanelMain.Enter += new EventHandler(panelMain_Enter);
            Controls.Add(RALDEVIKRowPanelMain);
            // WinForms docks the front-most child last, so the Fill panel takes only the space
            // left by other docked children.
            RALDEVIKRowPanelMain.BringToFront();

            if (!DesignMode && manager != null)
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        }

        /// <summary>
        /// With no row, the language and layout path come from the parent collection's document.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // When rowToEdit is null, parentRowCollection and its Document must be non-null, or
            // this line throws.
            string language = rowToEdit != null ? rowToEdit.Language : parentRowCollection.Document.Language;
            BELLERIA.BLL.IDocumentManager manager = rowToEdit != null ? rowToEdit.Manager : parentRowCollection.Document.Manager;
            // Built before base.Init because the settings-file properties below read layoutHelper_
            // and fail while it is still unset.
            layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, documentStructName_, documentTypeMode_, language, manager.SessionInfo.PathLayouts);

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }

        protected override Panel PanelMain
        {
            get { return RALDEVIKRowPanelMain; }
        }

        /// <summary>
        /// Looks up by field.Name, the key used when the editor was registered in
        /// ControlCollectionInit.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            return (IFieldControl)FieldControls[fieldName];
        }

        /// <summary>
        /// Builds one control per listed field that the row has, in the listed order.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Resources come from the runtime type, so tooltips are keyed per editor, e.g. field
            // TheComment reads "fieldControlTheComment.FieldEditToolTip".
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(GetType());
            // Each editor is 50 high and placed 50 below the last, so the third placed field sits
            // at y=120; skipped fields leave no gap.
            int top = 20;
            foreach (string fieldName in fieldNames_)
            {
                IField field = Row.FieldByName(fieldName);
                if (field == null)
                    continue;
                // ShortTypeName "Memo" gives the assembly "BELLERIA.GUI.Win.FieldControlMemo.dll"
                // and the class "BELLERIA.GUI.Win.Fields.FieldControlMemo", built with
                // GUIObjectManager as its only argument.
                FieldControlBase control = (FieldControlBase)BELLERIA.Common.SystemUtils.GetAssembly("BELLERIA.GUI.Win.FieldControl" + field.ShortTypeName + ".dll", "BELLERIA.GUI.Win.Fields.FieldControl" + field.ShortTypeName, new object[] { GUIObjectManager });
                if (control == null)
                    continue;

                // The set and change passes strip the "fieldControl" prefix to find the field
                // again, so this naming must stay in step with them.
                control.Name = "fieldControl" + fieldName;
                control.Location = new System.Drawing.Point(20, top);
                control.Size = new System.Drawing.Size(450, 50);
                control.DocumentTypeMode = DocumentTypeMode;
                control.DocumentStructName = DocumentStructName;
                RALDEVIKRowPanelMain.Controls.Add(control);
                top += 50;

                // Every field returned by FieldByName is assumed to be a FieldBase; any other type
                // throws InvalidCastException here.
                BELLERIA.BLL.Fields.FieldBase fieldBase = (BELLERIA.BLL.Fields.FieldBase)field;
                control.ParentControl = this;
                // ResourceManager.GetString returns null for a missing key, so an editor without
                // tooltip entries gets null tooltips.
                control.ControlInit(GUIManager, Row, field, ReadOnly, Manager, fieldBase.AllowDBNull, fieldBase.Caption, toolTip1,
                    resources.GetString(control.Name + ".FieldCaptionToolTip"), resources.GetString(control.Name + ".FieldEditToolTip"));
                control.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
                control.OnSetError += new EventHandler(fieldControl_OnSetError);
                FieldControls.Add(field.Name, control);
                fieldControls_.Add(control);
                // Only done when a document control is attached, and that control must implement
                // IObjectUISubscriber.
                if (documentControl_ != null)
                    ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, control, field);
            }
            base.ControlCollectionInit();
        }

        protected override void ControlCollectionSetValues(IRow Row)
        {
            foreach (FieldControlBase control in fieldControls_)
            {
                // "fieldControlCreatedDT" minus the prefix gives "CreatedDT", which is read from
                // the row now being shown.
                control.FieldValue = Row.FieldByName(control.Name.Substring("fieldControl".Length));
                control.DocumentTypeMode = DocumentTypeMode;
                control.DocumentStructName = DocumentStructName;
            }
            base.ControlCollectionSetValues(Row);
        }

        protected override void ControlCollectionChangeValues(IRow Row)
        {
            foreach (FieldControlBase control in fieldControls_)
                control.ChangeField(Row.FieldByName(control.Name.Substring("fieldControl".Length)), Row);
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Validation stops at the first field that is not valid.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            // Because && short-circuits, once one editor fails, the rest are not validated;
            // AfterControlCollectionValidate still runs either way.
            bool res = true;
            foreach (FieldControlBase control in fieldControls_)
                res = res && control.ValidateFieldValue();
            AfterControlCollectionValidate();
            return res;
        }

        protected override bool doControlCollectionClear()
        {
            bool resultValue = true;
            try
            {
                // Each editor is taken off the panel before it is disposed; both collections are
                // then emptied, so a later ControlCollectionInit starts fresh.
                foreach (FieldControlBase control in fieldControls_)
                {
                    control.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    RALDEVIKRowPanelMain.Controls.Remove(control);
                    control.Dispose();
                }
                fieldControls_.Clear();
                FieldControls.Clear();
            }
            catch
            {
                // Any exception ends the loop early and returns false, which can leave some
                // editors still in place.
                resultValue = false;
            }
            return resultValue;
        }

        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode) return;
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Interface strings are applied only when LocalizeInterface is set; every editor gets
            // this type's resource set before its own Localize call.
            base.doLocalize(localizeParameters);
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(GetType());
                if (Row != null) Row.SummaryTemplate = res.GetString("SummaryTemplate");
                foreach (FieldControlBase control in fieldControls_)
                {
                    control.InterfaceResourceSet = res;
                    control.Localize(localizeParameters);
                }
            }
        }
    }
}

/*
 * Edits one WP2_FILTERGROUP row, whose only field is the integer sequence, through an int field
 * control on a panel docked to fill this row control. Init builds the layout helper from the row's
 * language and layouts path, or from the parent collection's document for a new row, before
 * handing over to the base Init. The overrides load the row's sequence into the control, push
 * changes back with ChangeField, register and subscribe the control once it is initialised, and
 * validate it. PanelMain exposes the panel that holds the control.
 */
using System.Windows.Forms;

using BELLERIA.BLL.Objects.FDWorkPlace;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    /// <summary>
    /// WP2_FILTERGROUPRowControl - the row WP2_FILTERGROUP: its one field, the group's number.
    /// </summary>
    public class WP2_FILTERGROUPRowControl : PieceRowControlBase
    {
        /// <summary>
        /// The fill-docked panel that PanelMain returns; it holds only the sequence control.
        /// </summary>
        private Panel WP2_FILTERGROUPRowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;

        /// <summary>
        /// The manager is null here; the cast only names the parameter type for the null.
        /// </summary>
        public WP2_FILTERGROUPRowControl() : this((IGUIObjectManager)null)
        {
        }

        public WP2_FILTERGROUPRowControl(IGUIObjectManager manager) : base(manager)
        {
            WP2_FILTERGROUPRowPanelMain = new Panel { Name = "WP2_FILTERGROUPRowPanelMain", Dock = DockStyle.Fill };
            // AllowNull starts as true, and ControlCollectionInit then passes FIELD_sequence's
            // AllowDBNull to ControlInit. Location 20,20 and size 450 by 50 are fixed.
            fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(GUIObjectManager) { Name = "fieldControlSequence", AllowNull = true, Location = new System.Drawing.Point(20, 20), Size = new System.Drawing.Size(450, 50), TabIndex = 1 };
            WP2_FILTERGROUPRowPanelMain.Controls.Add(fieldControlSequence);
            Controls.Add(WP2_FILTERGROUPRowPanelMain);
        }

        /// <summary>
        /// For a null rowToEdit the language comes from parentRowCollection.Document rather than
        /// from a row, so parentRowCollection must be set then.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // The layout helper is created before base.Init, which reads the settings file names through it.
            if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "WP2_FILTERGROUP", string.Empty,
                    parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "WP2_FILTERGROUP", string.Empty,
                    rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Row must be a WP2_FILTERGROUP, or the cast throws.
            fieldControlSequence.FieldValue = ((WP2_FILTERGROUP)Row).FIELD_sequence;
            fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlSequence.DocumentStructName = DocumentStructName;
            base.ControlCollectionSetValues(Row);
        }

        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            // Only the exact F_N_sequence name yields the control; any other name yields null.
            return fieldName == WP2_FILTERGROUP.F_N_sequence ? fieldControlSequence : null;
        }

        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            fieldControlSequence.ChangeField(((WP2_FILTERGROUP)Row).FIELD_sequence, Row);
            base.ControlCollectionChangeValues(Row);
        }

        protected override void ControlCollectionInit()
        {
            // Reads the field from the Row property. The control is initialised first, then its
            // data-change and error events are hooked, then it is stored in FieldControls under
            // field.Name.
            BELLERIA.BLL.Fields.FieldInt field = ((WP2_FILTERGROUP)Row).FIELD_sequence;
            fieldControlSequence.XmlValue = "";
            fieldControlSequence.ParentControl = this;
            fieldControlSequence.ControlInit(GUIManager, Row, field, ReadOnly, Manager, field.AllowDBNull, field.Caption, toolTip1, null, null);
            fieldControlSequence.OnDataChanged += ctl_OnDataChanged;
            fieldControlSequence.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(field.Name, fieldControlSequence);
            // A document control, when present, must implement IObjectUISubscriber, because it is
            // cast without a check.
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, field);
            base.ControlCollectionInit();
        }

        protected override bool ControlCollectionValidate()
        {
            // The field's result is kept so that AfterControlCollectionValidate can still run
            // before it is returned.
            bool result = fieldControlSequence.ValidateFieldValue();
            AfterControlCollectionValidate();
            return result;
        }

        protected override Panel PanelMain
        {
            get { return WP2_FILTERGROUPRowPanelMain; }
        }
    }
}

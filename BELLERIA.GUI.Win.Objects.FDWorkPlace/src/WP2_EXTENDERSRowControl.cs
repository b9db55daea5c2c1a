/*
 * Edits one WP2_EXTENDERS row through a single string field control that sits on a panel filling
 * this row control. Init first builds a RowControl layout helper from the row, or from the parent
 * collection's document when no row is given, and only then calls the base Init. The
 * ControlCollection overrides copy the row's name into the field control, write changes back, wire
 * the field's events and validate it, and each one ends by calling its base version. PanelMain
 * hands the base the panel that holds the field.
 */
using System.Windows.Forms;

using BELLERIA.BLL.Objects.FDWorkPlace;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    /// <summary>
    /// WP2_EXTENDERSRowControl - the row WP2_EXTENDERS: its one field, the extender's name.
    /// </summary>
    public class WP2_EXTENDERSRowControl : PieceRowControlBase
    {
        /// <summary>
        /// Docked to fill the control and returned by PanelMain; its only child is the name field
        /// control.
        /// </summary>
        private Panel WP2_EXTENDERSRowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlTheName;

        /// <summary>
        /// Passes a null manager on to the one-argument constructor; the cast only gives the null a
        /// parameter type.
        /// </summary>
        public WP2_EXTENDERSRowControl() : this((IGUIObjectManager)null)
        {
        }

        public WP2_EXTENDERSRowControl(IGUIObjectManager manager) : base(manager)
        {
            WP2_EXTENDERSRowPanelMain = new Panel { Name = "WP2_EXTENDERSRowPanelMain", Dock = DockStyle.Fill };
            // The field gets a fixed place at 20,20 and a 450 by 50 size. AllowNull starts as true
            // here, while ControlCollectionInit later passes the field's own AllowDBNull to
            // ControlInit.
            fieldControlTheName = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager) { Name = "fieldControlTheName", AllowNull = true, Location = new System.Drawing.Point(20, 20), Size = new System.Drawing.Size(450, 50), TabIndex = 1 };
            WP2_EXTENDERSRowPanelMain.Controls.Add(fieldControlTheName);
            Controls.Add(WP2_EXTENDERSRowPanelMain);
        }

        /// <summary>
        /// With no row to edit, the language and layouts path come from
        /// parentRowCollection.Document, so that collection must not be null in that case.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // The layout helper is created before base.Init, which reads the settings file names through it.
            if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "WP2_EXTENDERS", string.Empty,
                    parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "WP2_EXTENDERS", string.Empty,
                    rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// The cast needs a WP2_EXTENDERS row; any other row type throws InvalidCastException. Mode
        /// and struct name are copied to the control before the base runs.
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            fieldControlTheName.FieldValue = ((WP2_EXTENDERS)Row).FIELD_TheName;
            fieldControlTheName.DocumentTypeMode = DocumentTypeMode;
            fieldControlTheName.DocumentStructName = DocumentStructName;
            base.ControlCollectionSetValues(Row);
        }

        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            // An exact, case-sensitive match on F_N_TheName returns the control; every other name,
            // null included, gives null.
            return fieldName == WP2_EXTENDERS.F_N_TheName ? fieldControlTheName : null;
        }

        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // ChangeField gets both the row's field and the row itself.
            fieldControlTheName.ChangeField(((WP2_EXTENDERS)Row).FIELD_TheName, Row);
            base.ControlCollectionChangeValues(Row);
        }

        protected override void ControlCollectionInit()
        {
            BELLERIA.BLL.Fields.FieldString field = ((WP2_EXTENDERS)Row).FIELD_TheName;
            fieldControlTheName.XmlValue = "";
            fieldControlTheName.ParentControl = this;
            // Works on the Row property, not a parameter. ControlInit runs before the handlers are
            // attached and before the control is listed in FieldControls under its field name.
            fieldControlTheName.ControlInit(GUIManager, Row, field, ReadOnly, Manager, field.AllowDBNull, field.Caption, toolTip1, null, null);
            fieldControlTheName.OnDataChanged += ctl_OnDataChanged;
            fieldControlTheName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(field.Name, fieldControlTheName);
            // The field is subscribed only when there is a document control, and that control must
            // implement IObjectUISubscriber or the cast throws.
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheName, field);
            base.ControlCollectionInit();
        }

        protected override bool ControlCollectionValidate()
        {
            // AfterControlCollectionValidate runs whether the field passed or not; only the
            // field's own result is returned.
            bool result = fieldControlTheName.ValidateFieldValue();
            AfterControlCollectionValidate();
            return result;
        }

        protected override Panel PanelMain
        {
            get { return WP2_EXTENDERSRowPanelMain; }
        }
    }
}

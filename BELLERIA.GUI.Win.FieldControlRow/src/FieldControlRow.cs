/*
 * Edits a field that refers to a row of another type, shown either as a combo box (the default) or
 * as a read-only text box with a ".." button that opens a Select/Clear menu. ControlInit and
 * ChangeField bind a FieldRow, derive its display text (brief) and push it through SetBrief to the
 * text box, tooltip and combo. The combo first holds only that text and loads the full row list
 * from Manager on click or the Down key; choosing an item turns it into a row info that is
 * assigned to the field. The onload_ flag is raised around updates made in code, so change
 * handlers raise OnDataChanged and OnAfterEdit and set was_ctlchange only for user edits.
 */
using System;

using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Common;
using System.Data;
namespace BELLERIA.GUI.Win.Fields
{
    /// <summary>
    /// Reference to row field GUI
    /// </summary>
    public partial class FieldControlRow : FieldControlBase
    {

        /// <summary>
        /// Display text of the referenced row: the field's Summary, or a fallback built from its ID
        /// when Summary is blank.
        /// </summary>
        private string brief = string.Empty;

        private string dynamicFilterCode = string.Empty;

        private bool internalReference = false;

        private string partName = string.Empty;
        /// <summary>
        /// True by default, so the combo is shown; change it through ComboboxStyle so that
        /// visibility is reapplied.
        /// </summary>
        private bool comboboxStyle = true;

        /// <summary>
        /// Builds a new settings object on every read.
        /// </summary>
        protected override BELLERIA.GUI.Win.Fields.ControlSettings getControlSettings
        {
            get
            {
                return new BELLERIA.GUI.Win.Fields.FieldControlRow_ControlSettings();
            }
        }
        public string DynamicFilterCode
        {
            get
            {
                return dynamicFilterCode;
            }
            set
            {
                dynamicFilterCode = value;
            }
        }

        public string Brief
        {
            get
            {
                return brief;
            }
            set
            {
                brief = value;
            }
        }

        public override bool ValidateFieldValue()
        {
            return base.ValidateFieldValue();
        }
        /// <summary>
        /// True once the full row list is bound to the combo; false while the combo holds only the
        /// single brief item.
        /// </summary>
        private bool dicLoaded = false;
        /// <summary>
        /// Set when the list was loaded with a non-empty filter; once set, every combo click
        /// reloads the list and ChangeField discards a loaded list.
        /// </summary>
        bool dict_has_filter=false;
        /// <summary>
        /// The designer path passes a null manager to the main constructor.
        /// </summary>
        public FieldControlRow() : this(null) {   }
        public FieldControlRow(IGUIObjectManager manager) : base(manager)
        {
            InitializeComponent();

            //DataBind is not called when visual object is creating, so all must be initialized here.
            //Localize control (if localize parameters are correct its will be translate).
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
        }

        /// <summary>
        /// used to populate the textbox tooltip
        /// </summary>
        /// <param name="toolTip"></param>
        /// <param name="labelToolTip"></param>
        protected override void ToolTipEditFieldSet(ToolTip toolTip, string labelToolTip)
        {
            // Ignores the passed ToolTip and uses this control's own, attached to the text box.
            this.toolTip.SetToolTip(this.textBoxValue, labelToolTip);
        }

        /// <summary>
        /// Initializing 
        /// </summary>
        /// <param name="guiManager">guiManager</param>
        /// <param name="row">row</param>
        /// <param name="FieldValue">FieldValue</param>
        /// <param name="isFieldReadOnly">isFieldReadOnly</param>
        /// <param name="Manager">Manager</param>
        /// <param name="allowNull">allowNull</param>
        /// <param name="FieldCaption">FieldCaption</param>
        /// <param name="toolTip">toolTip</param>
        /// <param name="caption1">caption1</param>
        /// <param name="caption2">caption2</param>

        public override bool ControlInit(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField FieldValue, bool isFieldReadOnly, BELLERIA.BLL.IDocumentManager Manager, bool allowNull, string FieldCaption, ToolTip toolTip, string caption1, string caption2)
        {
            // inited_ is false and onload_ true during setup, so text and selection changes made
            // here raise no edit events.
            SuspendLayout();
            bool returnvalue = base.ControlInit(guiManager, row, FieldValue, isFieldReadOnly, Manager, allowNull, FieldCaption, toolTip, caption1, caption2);
            inited_ = false;
            onload_ = true;
            // With no row, the Clear menu item is disabled.
            if (row == null) menuClear.Enabled = false;
            // The Value setter goes through ChangeField, which sets FieldValue and the brief.
            Value = (FieldRow)FieldValue;
            if (Value != null)
            {
                brief = Value.Summary;
                // Fallback when Summary is blank but a row is set: for example RefTypeName "Item"
                // gives "Item:" followed by the RowID.
                if ((Value.RowID != Guid.Empty) && string.IsNullOrWhiteSpace(brief)) brief = Value.RefTypeName + ":" + Value.RowID.ToString();
                // Subscribes to the field so that changes made to it elsewhere refresh this
                // display.
                Value.OnChange += new BELLERIA.BLL.Document.Events.FieldEvent(Value_OnChange);
            }
            SetBrief();
            applyStyle();
            inited_ = true;
            onload_ = false;
            ResumeLayout();
            return returnvalue;
        }
        /// <summary>
        /// Skipped while onload_ is set, so assignments made by this control (SetValueFromRowInfo)
        /// do not come back here; other changes recompute the brief, restyle and raise
        /// OnDataChanged.
        /// </summary>
        private void Value_OnChange(object sender, BELLERIA.BLL.Document.Events.FieldArgs e)
        {
            if(!onload_)
            {
                brief = Value.Summary;
                if ((Value.RowID != Guid.Empty) && string.IsNullOrWhiteSpace(brief)) brief = Value.RefTypeName + ":" + Value.RowID.ToString();
                SetBrief();
                applyStyle();
                Rise_OnDataChanged(this, new GUIEvents.FieldEventArgument(Value,base.row));
            }
        }
        /// <summary>
        /// Saves onload_ and restores it only if it was clear, so a caller that is already loading
        /// stays in load mode. The RowView overload is picked by two things: whether the field has
        /// a non-empty filter, and whether the manager runs multi-language, in which case the
        /// current culture is mapped to a system language first.
        /// </summary>
        private void loadDictionaryToComboBox()
        {
            bool was = onload_;
            onload_ = true;
            if(Value!=null)
            {
                BELLERIA.IFDFilter filter = Value.Filter;
                DataView dv = null;
                if (filter == null || filter.IsEmpty)
                {
                    if (Manager.MultiLanguage_System) dv = Manager.RowView(Manager.Language2SystemLanguage(Application.CurrentCulture.Name), Value.RefTypeName);
                    else dv = Manager.RowView(Value.RefTypeName);
                }
                else
                {
                    dict_has_filter = true;
                    if (Manager.MultiLanguage_System) dv = Manager.RowView(Manager.Language2SystemLanguage(Application.CurrentCulture.Name), Value.RefTypeName, filter);
                    else dv = Manager.RowView(Value.RefTypeName, filter);
                }
                // A non-empty view becomes the combo's data source, unsorted so the view's order
                // is kept.
                if (dv !=null && dv.Count > 0)
                {
                    comboBoxValue.Sorted = false;
                    comboBoxValue.DataSource = dv;
                    // Prefers a culture-specific column: if the database language name is X, it
                    // shows "Row_Description_X" when that column exists, else "Row_Description".
                    string language = "_" + Manager.LanguageName2DataBaseName(Application.CurrentCulture.Name);
                    if(dv !=null)
                    {
                        if (dv.Table.Columns.Contains("Row_Description" + language))
                        {
                            comboBoxValue.DisplayMember = "Row_Description" + language;
                        }
                        else
                        {
                            comboBoxValue.DisplayMember = "Row_Description";
                        }
                    }
                }
                else
                {
                    // With no rows, a filtered list that has a current value still shows that
                    // value as the only item; otherwise the combo is emptied.
                    comboBoxValue.DataSource = null;
                    if (dict_has_filter && Value.RowID != Guid.Empty)
                    {
                        setComboboxOnlyFieldValue();
                    }
                    else
                    {
                        comboBoxValue.Items.Clear();
                    }
                }

                // When the field allows null, an entry with an empty RowID is added; picking it
                // clears the value in comboBoxValue_SelectedIndexChanged.
                if((Value as FieldBase).AllowDBNull)
                {
                    if (dv != null)
                    {
                        DataRowView drv = dv.AddNew();
                        drv["RowID"] = Guid.Empty;
                    }
                    else
                    {
                        comboBoxValue.Items.Add(string.Empty);
                    }
                }
                selectCurrentValueInCombobox();
                dicLoaded = true;
            }
            if (!was) onload_ = false;
        }
        /// <summary>
        /// Finds the item whose RowID matches the field's RowID by comparing their string forms;
        /// with no match the selection is left as it was, and an empty RowID clears it.
        /// </summary>
        private void selectCurrentValueInCombobox()
        {
            if (Value.RowID.Equals(Guid.Empty))
            {
                comboBoxValue.SelectedItem = null;
            }
            else
            {
                for (int i = 0; i < comboBoxValue.Items.Count; i++)
                {
                    DataRowView RowInfo = comboBoxValue.Items[i] as DataRowView;
                    if (RowInfo != null && RowInfo["RowID"].ToString().Equals(Value.RowID.ToString()))
                    {
                        comboBoxValue.SelectedItem = RowInfo;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Cuts the text box display to 100 characters: a 120-character brief shows its first 97
        /// characters plus "...", while the tooltip keeps the full text.
        /// </summary>
        private void SetBrief()
        {

            int maxWidth = 100;//Width of control
            if (Brief == null) Brief = string.Empty;
            if (Brief.Length > maxWidth)
            {
                textBoxValue.Text = Brief.Substring(0, maxWidth - 3) + "...";
            }
            else
            {
                textBoxValue.Text = Brief;
            }
            toolTip.SetToolTip(this.textBoxValue, Brief);
            // If the list is loaded only the combo text is set; otherwise the items are replaced
            // by the single brief and selected, with onload_ raised so no edit is reported.
            if(comboboxStyle)
            {
                if (dicLoaded) comboBoxValue.Text = Brief;
                else
                {
                    comboBoxValue.Items.Clear();
                    comboBoxValue.Items.Add(Brief);
                    onload_ = true;
                    comboBoxValue.SelectedIndex = 0;
                    onload_ = false;
                }
            }
        }
        /// <summary>
        /// Reads FieldValue cast to FieldRow; setting it calls ChangeField with the field's
        /// ParentRow, or null for a null field.
        /// </summary>
        public FieldRow Value
        {
            get { return (FieldRow)FieldValue; }
            set
            {
                ChangeField(value, value == null ? null : value.ParentRow);
            }
        }


        /// <summary>
        /// Raises OnBeforeEdit first; a handler that sets Cancel keeps the menu from opening.
        /// </summary>
        private void buttonAction_Click(object sender, EventArgs e)
        {

            GUIEvents.FieldCancelEventArgument cancelEventArgument = new GUIEvents.FieldCancelEventArgument(base.FieldValue,base.Row,false);
            Rise_OnBeforeEdit(this, cancelEventArgument);
            if (cancelEventArgument.Cancel) return;
            contextMenuStripValue.Show(buttonAction, 0, 0);
        }
        /// <summary>
        /// Opens the row picker for the field's document type, reference type and filter; a null
        /// result means nothing was chosen and nothing changes. A blank RefTypeName returns before
        /// the dialog.
        /// </summary>
        private void menuSelect_Click(object sender, EventArgs e)
        {
            if (Value != null)
            {

                // Exceptions thrown while choosing or assigning are caught and discarded, so no
                // events are raised in that case.
                try
                {
                    if (Value == null)
                        return;
                    if (string.IsNullOrWhiteSpace(Value.RefTypeName))
                        return;
                    IRowInfo RowInfo = GUIManager.ShowRowReferenceDialog(Value.DocumentTypeName, Value.RefTypeName, Value.Filter, InterfaceResource);
                    if (RowInfo != null)
                    {
                        SetValueFromRowInfo(RowInfo);
                        Rise_OnDataChanged(this, new GUIEvents.FieldEventArgument(base.FieldValue,base.Row));
                        Rise_OnAfterEdit(this, new GUIEvents.FieldEventArgument(base.FieldValue, base.Row));
                        was_ctlchange = true;
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Sets the field value to null and empties both displays, then reports the change as a
        /// user edit.
        /// </summary>
        private void menuClear_Click(object sender, EventArgs e)
        {

            Value.Value = null;
            textBoxValue.Text = string.Empty;
            comboBoxValue.Text = string.Empty;
            Rise_OnDataChanged(this, new GUIEvents.FieldEventArgument(base.FieldValue, base.Row));
            Rise_OnAfterEdit(this, new GUIEvents.FieldEventArgument(base.FieldValue, base.Row));
            was_ctlchange = true;
        }

        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            // Only after initialization and outside loading do text changes count as edits.
            if (inited_ && !onload_)
            {
                Rise_OnDataChanged(this, new GUIEvents.FieldEventArgument(base.FieldValue,base.Row));
                Rise_OnAfterEdit(this, new GUIEvents.FieldEventArgument(base.FieldValue, base.Row));
                was_ctlchange = true;
            }
        }

        public override void ChangeField(BELLERIA.BLL.Document.IField field, BELLERIA.BLL.Document.IRow row_)
        {
            // onload_ stays set for the whole method so the display updates below raise no edit
            // events.
            onload_ = true;
            FieldValue = field;
            if (FieldValue != null)
            {
                // A filtered list that is already loaded is dropped, so the next click reloads it
                // for the new field.
                if (dict_has_filter && comboboxStyle && dicLoaded)
                {
                    comboBoxValue.DataSource = null;
                    comboBoxValue.Items.Clear();
                    dicLoaded = false;
                }//end if
                base.ChangeField(field, row_);
                Brief = ((FieldRow)FieldValue).Summary;
                // Here the fallback brief is the bare RowID string, without the type name prefix
                // used in ControlInit.
                if (string.IsNullOrWhiteSpace(Brief) && ((FieldRow)field).RowID != Guid.Empty)
                {
                    if (!field.IsEmpty && ((FieldRow)field).RowID != Guid.Empty)
                        brief = ((FieldRow)field).RowID.ToString();
                }
                SetBrief();
                // Without a loaded list the combo shows only the current value.
                if (!dicLoaded && comboboxStyle)
                {
                    setComboboxOnlyFieldValue();
                }
            }
            else
            {
                comboBoxValue.SelectedItem = null;
            }
            onload_ = false;
        }

        /// <summary>
        /// Leaves one string item selected; comboBoxValue_SelectedIndexChanged ignores string
        /// items, and dicLoaded false makes the next click or Down key load the list.
        /// </summary>
        private void setComboboxOnlyFieldValue()
        {
            //only 1 value will load in dropdown
            comboBoxValue.Items.Clear();
            comboBoxValue.Items.Add(Brief);
            comboBoxValue.SelectedIndex = 0;
            dicLoaded = false;
        }
        /// <summary>
        /// With no field, clears the text and brief; otherwise it re-reads Summary and shows it.
        /// </summary>
        public override void RefreshData()
        {
            base.RefreshData();
            if (FieldValue == null)
            {
                textBoxValue.Text = string.Empty;
                textBoxValue.Visible = false;
                buttonAction.Visible = false;
                applyStyle();
                brief = string.Empty;
            }
            else
            {
                brief = Value.Summary;
                SetBrief();
            }
        }
        public string PartName
        {
            get { return partName; }
            set { partName = value; }
        }

        /// <summary>
        /// Combo style shows only the combo; text style shows the text box, the button panel and
        /// the button.
        /// </summary>
        private void applyStyle()
        {
            if (ComboboxStyle)
            {
                comboBoxValue.Visible = true;
                textBoxValue.Visible = false;
                panelButton.Visible = false;
                buttonAction.Visible = false;
            }
            else
            {
                comboBoxValue.Visible = false;
                textBoxValue.Visible = true;
                panelButton.Visible = true;
                buttonAction.Visible = true;
            }
        }

        public bool InternalReference
        {
            get { return internalReference; }
            set { internalReference = value; }
        }
        internal static bool DesignTimeMode { get; set; }

        public bool ComboboxStyle { get => comboboxStyle;
            set
            {
                comboboxStyle = value;
                applyStyle();
            }
        }

        private void comboBoxValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles only DataRowView items from the bound list; the single brief string item put
            // there by SetBrief is ignored.
            if(!onload_)
            {
                if(comboBoxValue.SelectedItem is DataRowView)
                {
                    DataRowView RowInfo = comboBoxValue.SelectedItem as DataRowView;
                    Guid rowID = Guid.Empty;
                    // Rows whose RowID does not parse as a Guid are ignored entirely, without
                    // events.
                    if(Guid.TryParse(RowInfo["RowID"].ToString(),out rowID))
                    {
                        if (rowID.Equals(Guid.Empty))
                        {
                            Value.Value = null;
                        }
                        else
                        {
                            // The row info is filled from the view's columns; the brief uses the
                            // plain "Row_Description" column, not the culture-specific one shown
                            // in the list.
                            BELLERIA.BLL.RowInfo rowinfo = new BELLERIA.BLL.RowInfo();
                            rowinfo.ID = rowID;
                            rowinfo.TypeName = Value.RefTypeName;
                            rowinfo.Brief = RowInfo["Row_Description"].ToString();
                            rowinfo.DocumentTypeName = RowInfo["Document_TypeName"].ToString();
                            rowinfo.DocumentID = safeGetGuid(RowInfo["DocumentID"].ToString());
                            
                            rowinfo.DocumentBrief = RowInfo["Document_Description"].ToString();
                            
                            if (rowinfo != null)
                            {
                                SetValueFromRowInfo(rowinfo);

                            }
                        }//end if !Guid.Empty else
                        Rise_OnDataChanged(this, new GUIEvents.FieldEventArgument(base.FieldValue, base.Row));
                        Rise_OnAfterEdit(this, new GUIEvents.FieldEventArgument(base.FieldValue, base.Row));
                        was_ctlchange = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns Guid.Empty for blank input and also for text that does not parse, since TryParse
        /// leaves tmp empty on failure.
        /// </summary>
        private Guid safeGetGuid(string sIn)
        {
            if (string.IsNullOrWhiteSpace(sIn.Trim())) return Guid.Empty;
            else
            {
                Guid tmp = Guid.Empty;
                Guid.TryParse(sIn, out tmp);
                return tmp;
            }
        }
        /// <summary>
        /// onload_ is raised around AssignValue so the field's OnChange does not reach
        /// Value_OnChange; callers raise the edit events themselves.
        /// </summary>
        private void SetValueFromRowInfo(BELLERIA.BLL.Document.IRowInfo RowInfo)
        {
            if (RowInfo != null)
            {
                onload_ = true;
                Value.AssignValue(RowInfo);
                Brief = Value.Summary;
                SetBrief();
                onload_ = false;
            }
        }

        private void comboBoxValue_Click(object sender, EventArgs e)
        {
            // Reloads when the list is not loaded, when the control is not cacheable_, or whenever
            // a filter was used.
            if (!(dicLoaded && cacheable_) || dict_has_filter)
            {
                loadDictionaryToComboBox();
            }
        }

        private void textBoxValue_Validated(object sender, EventArgs e)
        {            
            FieldControlBase_Validated(sender, e);
        }

        private void textBoxValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FieldControlBase_Validating(sender, e);
            // After the shared handler runs, Cancel is forced false, so validation never keeps
            // focus in the control.
            e.Cancel = false;
        }

        private void textBoxValue_Leave(object sender, EventArgs e)
        {
            FieldControlBase_Leave(sender, e);
        }
        
        private void FieldControlRow_Load(object sender, EventArgs e)
        {
            // Gives the text box the combo's width so both styles line up.
            textBoxValue.Width = comboBoxValue.Width;
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The same resource set is used by the default-value editor.
        /// </summary>
        protected override System.Resources.ResourceManager ResourceManager
        {
            get { return BELLERIA.Common.ResourceManager.FieldControlRow_ResourceManager.Instance; }
        }
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            // Interface localization sets the menu captions; database localization reloads a
            // loaded list so the displayed column follows the current culture.
            if (localizeParameters.LocalizeInterface)
            {
                BELLERIA.Common.FDComponentResourceManager localizeComponentResourceManager = new BELLERIA.Common.FDComponentResourceManager(ResourceManager);
                localizeComponentResourceManager.ApplyResources(this.menuClear, "menuClear");
                localizeComponentResourceManager.ApplyResources(this.menuSelect, "menuSelect");
            }
            if (localizeParameters.LocalizeDataBase)
            {
                if(comboboxStyle&&dicLoaded)
                {
                    loadDictionaryToComboBox();
                }
            }
        }
        private void contextMenuStripValue_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void comboBoxValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Down on a combo that has only the brief loads the list and puts back the text
                // typed so far. DoEvents lets the new binding take effect, and SendKeys resends
                // Down so the keystroke reaches the full list.
                if (comboboxStyle&&!dicLoaded)
                {
                    string brief_temp = comboBoxValue.Text;
                    loadDictionaryToComboBox();
                    Application.DoEvents();
                    comboBoxValue.Text = brief_temp;
                    SendKeys.Send("{DOWN}");
                }
            }
        }

        private void comboBoxValue_Enter(object sender, EventArgs e)
        {

        }

        private void comboBoxValue_TextChanged(object sender, EventArgs e)
        {

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Clears the text selection highlight while the combo is not focused.
            if(!comboBoxValue.Focused)
            {
                comboBoxValue.SelectionLength = 0;
            }
        }
    }
}

/*
 * Shows and edits the one rule attached to a single table cell, identified by header and row, in a
 * rule collection. InitRC filters the collection to that cell. It then shows a read view: the rule
 * code and name with Edit and Delete buttons, or only an enabled Add button when the cell has no
 * rule. Add and Edit swap in the embedded formula editor with Save and Close buttons. Save writes
 * the formula into the existing item, or creates a new item linked to Table's row and header, and
 * then goes through the Close handler to restore the read view. Events from the editor are
 * re-raised to this control's own subscribers, and ClearResources runs on Disposed to drop host
 * references and detach handlers from six events.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Objects.BRARELOR;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects;
using BELLERIA.GUI.Win;

using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Objects.PRIVONEX;

namespace IXRIFEN.GUI.Helper
{
    /// <summary>
    /// The Add and Edit handlers set CanChangeCell to false, and the Save, Close and Delete
    /// handlers set it back to true, so it marks whether the formula editor is open.
    /// </summary>
    public class RulesList :  UserControl, IMEIExtraCellEditor
    {

        #region *** КОНСТРУКТОРЫ И ДЕСТРУКТОРЫ ***

        public RulesList()
        {
            InitializeComponent();
            // The wiring below runs only outside design mode: tooltips, icons, and subscriptions
            // to the embedded formula editor's events.
            if (!DesignMode)
            {
                // Hooking Disposed makes ClearResources run when the control is disposed, so host
                // references and event subscribers are released with it.
                Disposed += new EventHandler(RulesList_Disposed);
                toolTipCommon.SetToolTip(buttonClose, Resources.IXRIFEN.GUI.Helper.RulesList.Resource.buttonClose_ToolTip);
                toolTipCommon.SetToolTip(buttonAdd, Resources.IXRIFEN.GUI.Helper.RulesList.Resource.buttonAdd_ToolTip);
                toolTipCommon.SetToolTip(buttonDelete, Resources.IXRIFEN.GUI.Helper.RulesList.Resource.buttonDelete_ToolTip);
                toolTipCommon.SetToolTip(buttonSave, Resources.IXRIFEN.GUI.Helper.RulesList.Resource.buttonSave_ToolTip);
                toolTipCommon.SetToolTip(buttonEdit, Resources.IXRIFEN.GUI.Helper.RulesList.Resource.buttonEdit_ToolTip);

                // These icons replace the BackgroundImage values that InitializeComponent loaded
                // from the form resources.
                buttonAdd.BackgroundImage = Resources.IXRIFEN.ICONS.Resource.Add;
                buttonClose.BackgroundImage = Resources.IXRIFEN.ICONS.Resource.Close;
                buttonDelete.BackgroundImage = Resources.IXRIFEN.ICONS.Resource.Delete;
                buttonSave.BackgroundImage = Resources.IXRIFEN.ICONS.Resource.Save;
                buttonEdit.BackgroundImage = Resources.IXRIFEN.ICONS.Resource.Edit;
                // The editor's events are re-raised by the handlers below, so owners subscribe
                // only to RulesList. Select, deselect and clear keep the editor as sender, while
                // ActivateMe is re-raised with this control as sender.
                oneFormulaParsedControl.ClearSelection += new EventHandler(OneFormulaParsedControl_ClearSelection);
                oneFormulaParsedControl.OneCellSelect += new EventHandler<OneFormulaItem>(OneFormulaParsedControl_OneCellSelect);
                oneFormulaParsedControl.OneCellDeSelect += new EventHandler<OneFormulaItem>(OneFormulaParsedControl_OneCellDeSelect);
                oneFormulaParsedControl.ActivateMe += new EventHandler(OneFormulaParsedControl_ActivateMe);
                oneFormulaParsedControl.ShowExternalRef = true;
            }
        }

        void OneFormulaParsedControl_ActivateMe(object sender, EventArgs e)
        {
            // This event is raised only when someone is subscribed; otherwise the editor's request
            // is dropped.
            if (ActivateMe!=null)
                ActivateMe(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets every host-supplied reference to null and removes each subscriber of six events one
        /// by one. It can be called directly or through Disposed. After it runs, an InitRC rebind
        /// passes null informers to the editor.
        /// </summary>
        public void ClearResources()
        {
            formula_selected = null;
            LastRuleCollecction = null;
            TableCellSelectedInformer = null;
            TableInformer = null;
            GUIManager = null;
            rule_Item = null;
            Table = null;
            ActiveSelectControl = null;
            if (OneCellSelect != null)
            {
                // GetInvocationList returns a snapshot array, so removing delegates inside the
                // loop is allowed, and the event ends up null.
                foreach (Delegate d in OneCellSelect.GetInvocationList())
                    OneCellSelect -= d as EventHandler<OneFormulaItem>;
            }
            if (ActivateMe != null)
            {
                foreach (Delegate d in ActivateMe.GetInvocationList())
                    ActivateMe -= d as EventHandler;
            }
            if (ClearSelection != null)
            {
                foreach (Delegate d in ClearSelection.GetInvocationList())
                    ClearSelection -= d as EventHandler;
            }
            if (OnExtraCellCreated != null)
            {
                foreach (Delegate d in OnExtraCellCreated.GetInvocationList())
                    OnExtraCellCreated -= d as ExtraCellEvent;
            }
            if (OnExtraCellChanged != null)
            {
                foreach (Delegate d in OnExtraCellChanged.GetInvocationList())
                    OnExtraCellChanged -= d as ExtraCellEvent;
            }
            if (OnShow != null)
            {
                foreach (Delegate d in OnShow.GetInvocationList())
                    OnShow -= d as EventHandler;
            }
        }

        /// <summary>
        /// Runs when the control is disposed and simply delegates to ClearResources.
        /// </summary>
        void RulesList_Disposed(object sender, EventArgs e)
        {
            ClearResources();
        }

        #endregion // END of *** КОНСТРУКТОРЫ И ДЕСТРУКТОРЫ ***

        /// <summary>
        /// This property becomes true once InitRC has bound a cell. Until then, buttonClose_Click
        /// returns without doing anything.
        /// </summary>
        public bool Initialized { get { return inited_; } }

        #region ***  *** Реализация "правил пользователя"
        #region ***  *** Открытые функции, методы,  свойства - редактирование правила (колекции)...


        /// <summary>
        /// Отображает правила из коллекции coll
        /// </summary>
        public void InitRC(BRARELOR_ITEMCollection coll, string RowCode, string HeaderCode, Guid RowID, Guid HeaderID)
        {
            // A null collection returns at once and leaves the control exactly as it was.
            if (coll == null)
                return;
            // While the editor is open, selecting another cell does not rebind the control.
            // Instead, the last bound cell is marked once through OneCellSelectEx in yellow.
            // formula_selected then blocks repeat markers until a deselect path clears it.
            if (!CanChangeCell)
            {
                // The marker object is created only when OneCellSelectEx has a subscriber, so
                // without one formula_selected stays null here.
                if (OneCellSelectEx != null)
                {
                    if (formula_selected == null)
                    {
                        formula_selected = new OneFormulaItem();
                        formula_selected.HeaderCode = last_Headercode;
                        formula_selected.RowCode = last_Rowcode;
                        OneCellSelectEx(this, new KeyValuePair<OneFormulaItem, Color>(formula_selected, Color.Yellow));
                    }
                }
            }
            else
            {
                // A rebind always leaves add mode; only buttonAdd_Click sets IsNewRule back to
                // true.
                IsNewRule = false;
                // A read-only document latches ReadOnly to true, and it stays true for later
                // InitRC calls unless the host resets it.
                if (coll.Document.ReadOnly)
                {
                    ReadOnly = true;
                    buttonDelete.Enabled = false;
                    buttonSave.Enabled = false;
                }
                // The collection and cell IDs are kept for buttonSave_Click, which creates a new
                // rule against them.
                LastRuleCollecction = coll;
                LatTableRowID = RowID;
                LatTableHeaderID = HeaderID;
                // The host's informers and chooser are handed to the editor on every rebind, so
                // they must be assigned before InitRC is called.
                oneFormulaParsedControl.TableCellSelectedInformer = TableCellSelectedInformer;
                oneFormulaParsedControl.TableInformer = TableInformer;
                oneFormulaParsedControl.ActiveSelectControl = ActiveSelectControl;
                oneFormulaParsedControl.ReportCellChooser = ReportCellChooser;


                // A cell still marked from an earlier edit is unmarked before the new cell is
                // bound.
                if (formula_selected != null)
                {
                    if (OneCellDeSelect != null)
                    {
                        OneCellDeSelect(this, formula_selected);
                    }
                    formula_selected = null;
                }

                // These codes feed InitOneRuleString and the yellow marker in the non-rebinding
                // branch.
                last_Rowcode = RowCode;
                last_Headercode = HeaderCode;

                // The filter narrows the collection to rules whose HeaderRef equals HeaderID and
                // RowRef equals RowID. Count and coll[0] below read the filtered collection.
                IFDFilter flt = FilterHelper.CreateSimpleFilter("HeaderRef", 
                    FDFilter_operand.equal, HeaderID);
                flt.AddFilter("RowRef", FDFilter_operand.equal, RowID);
                coll.Filter = flt;
                // Only the first matching rule is shown and edited; any further matches cannot be
                // reached from this control.
                if (coll.Count > 0)
                {
                    rule_Item = coll[0];
                    oneFormulaParsedControl.Visible = false;
                    textBoxRulecode.Visible = true;
                    textBoxRulecode.Text = rule_Item.RuleCode;
                    // The name line is the sequence, a space and the name: for example, Sequence 3
                    // and Name "Total" display as "3 Total".
                    textBoxName.Text = rule_Item.Sequence.ToString()  + " "+ rule_Item.Name;
                    // With a rule present, Add stays visible but disabled, so this control manages
                    // at most one rule per cell.
                    buttonAdd.Enabled = false;
                    buttonAdd.Visible = true;

                    buttonEdit.Visible = true;
                    buttonDelete.Visible = true;

                    buttonClose.Visible = false;
                    buttonSave.Visible = false;
                    buttonEdit.Select();
                }
                else
                {
                    rule_Item = null;
                    // Add is enabled only when the control is not read-only.
                    buttonAdd.Enabled = !ReadOnly;
                    buttonAdd.Visible = true;

                    buttonClose.Visible = false;
                    buttonDelete.Visible = false;
                    buttonEdit.Visible = false;
                    buttonSave.Visible = false;

                    textBoxRulecode.Visible = true;
                    textBoxRulecode.Text = string.Empty;
                    textBoxName.Text = string.Empty;

                    buttonAdd.Select();
                }
                // inited_ is set only on the rebinding path, never on the marker path.
                inited_ = true;
            }
        }

        void OneFormulaParsedControl_OneCellDeSelect(object sender, OneFormulaItem e)
        {
            if (OneCellDeSelect != null)
                OneCellDeSelect(sender, e);
        }

        void OneFormulaParsedControl_OneCellSelect(object sender, OneFormulaItem e)
        {
            if (OneCellSelect != null)
                OneCellSelect(sender, e);
        }

        void OneFormulaParsedControl_ClearSelection(object sender, EventArgs e)
        {
            if (ClearSelection != null)
                ClearSelection(sender, e);
        }

        /// <summary>
        /// Loads the existing rule's code into the editor by way of InitOneRuleString.
        /// </summary>
        void InitOneRule(BRARELOR_ITEM rItem)
        {
            InitOneRuleString(rItem.RuleCode);
        }

        /// <summary>
        /// The editor receives the current cell codes and the ReadOnly flag before Init, so it
        /// starts with them already in place.
        /// </summary>
        void InitOneRuleString(string rule_code)
        {
            oneFormulaParsedControl.CurrentRowCode = last_Rowcode;
            oneFormulaParsedControl.CurrentHeaderCode = last_Headercode;
            oneFormulaParsedControl.ReadOnly = ReadOnly;
            oneFormulaParsedControl.Init(rule_code);
        }

        /// <summary>
        /// Opens the editor empty for a new rule. rule_Item is null in this state, so Save takes
        /// its create branch, and IsNewRule makes Close return to the Add layout.
        /// </summary>
        void buttonAdd_Click(object sender, EventArgs e)
        {
            CanChangeCell = false;
            IsNewRule = true;
            textBoxName.Visible = false;
            textBoxRulecode.Visible = false;
            oneFormulaParsedControl.Visible = true;

            InitOneRuleString(string.Empty);

            buttonEdit.Visible = false;
            buttonAdd.Visible = false;
            buttonClose.Visible = true;
            buttonSave.Visible = true;
        }

        /// <summary>
        /// This handler does nothing when no rule is bound.
        /// </summary>
        void buttonEdit_Click(object sender, EventArgs e)
        {
            if (rule_Item != null)
            {
                CanChangeCell = false;
                textBoxName.Visible = false;
                textBoxRulecode.Visible = false;
                oneFormulaParsedControl.Visible = true;
                InitOneRule(rule_Item);

                buttonEdit.Visible = false;
                buttonAdd.Visible = false;
                buttonClose.Visible = true;
                buttonSave.Visible = true;
            }
        }

        /// <summary>
        /// Deletes the bound rule through rule_Item.Delete and switches to the empty-cell layout.
        /// It also re-enables cell changes and removes any marker.
        /// </summary>
        void buttonDelete_Click(object sender, EventArgs e)
        {
            if (rule_Item != null)
            {
                rule_Item.Delete();
                rule_Item = null;
                buttonAdd.Enabled = !ReadOnly;
                buttonAdd.Visible = true;

                buttonClose.Visible = false;
                buttonDelete.Visible = false;
                buttonEdit.Visible = false;
                buttonSave.Visible = false;

                textBoxRulecode.Visible = true;
                textBoxRulecode.Text = string.Empty;
                textBoxName.Text = string.Empty;

                buttonAdd.Select();
                CanChangeCell = true;
                if (formula_selected != null)
                {
                    if (OneCellDeSelect != null)
                    {
                        OneCellDeSelect(this, formula_selected);
                    }
                    formula_selected = null;
                }
            }
        }

        /// <summary>
        /// There are two paths. For a bound rule, the editor's formula is copied in, saved and the
        /// editor closed. For a new rule, a row is created only when the formula is not blank,
        /// Table is set, and both the row and header are found; otherwise nothing happens and the
        /// editor stays open.
        /// </summary>
        void buttonSave_Click(object sender, EventArgs e)
        {
            if (rule_Item != null)
            {
                rule_Item.RuleCode = oneFormulaParsedControl.CurrentFormula;
                // The text box is updated before closing because buttonClose_Click shows the read
                // view immediately.
                textBoxRulecode.Text = rule_Item.RuleCode;
                rule_Item.Save();
                CanChangeCell = true;
                buttonClose_Click(this, EventArgs.Empty);
            }
            else
            {
                string rule_text = oneFormulaParsedControl.CurrentFormula;
                if (!string.IsNullOrWhiteSpace(rule_text) && Table != null)
                {
                    // The row and header are looked up in Table by the IDs saved in InitRC.
                    LORRANIA_REPORT_TABLE_ROW row = Table.LORRANIA_REPORT_TABLE_ROWCollection[LatTableRowID, true];
                    LORRANIA_REPORT_TABLE_HEADER header = Table.LORRANIA_REPORT_TABLE_HEADERCollection[LatTableHeaderID, true];
                    if (row != null && header != null)
                    {
                        // The new item comes from the collection given to InitRC and is linked to
                        // header, row and table before Save.
                        BRARELOR_ITEM r1l = LastRuleCollecction.NewRow();
                        r1l.RuleCode = rule_text;
                        r1l.HeaderRef = header;
                        r1l.RowRef = row;
                        r1l.TableRef = Table;

                        r1l.Save();
                        rule_Item = r1l;
                        textBoxRulecode.Text = rule_Item.RuleCode;
                        // Clearing IsNewRule first makes buttonClose_Click show the Edit and
                        // Delete layout for the rule just created.
                        IsNewRule = false;
                        buttonClose_Click(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Leaves the editor without saving: it cancels the editor's edit, hides the editor,
        /// removes any marker and restores the read view. With IsNewRule set, only Add is shown and
        /// enabled; otherwise Edit and Delete are shown with Add disabled.
        /// </summary>
        void buttonClose_Click(object sender, EventArgs e)
        {
            // Clicks are ignored until InitRC has bound a cell at least once.
            if (!inited_)
                return;
            CanChangeCell = true;
            oneFormulaParsedControl.CancelEdit();
            oneFormulaParsedControl.Visible = false;
            if (formula_selected != null)
            {
                if (OneCellDeSelect != null)
                {
                    OneCellDeSelect(this, formula_selected);
                }
                formula_selected = null;
            }
            if (IsNewRule)
            {
                textBoxRulecode.Visible = true;
                textBoxName.Visible = true;
                buttonAdd.Enabled = true;
                buttonAdd.Visible = true;

                buttonEdit.Visible = false;
                buttonDelete.Visible = false;
                buttonClose.Visible = false;
                buttonSave.Visible = false;
            }
            else
            {
                textBoxRulecode.Visible = true;
                textBoxName.Visible = true;
                buttonAdd.Enabled = false;
                buttonAdd.Visible = true;

                buttonEdit.Visible = true;
                buttonDelete.Visible = true;
                buttonClose.Visible = false;
                buttonSave.Visible = false;
            }
        }

        #endregion // END of *** Открытые функции, методы,  свойства ***
        #endregion // END of *** Реализация "правил пользователя"

        /// <summary>
        /// These hold the codes of the last cell bound by InitRC.
        /// </summary>
        protected string last_Rowcode = string.Empty;
        protected string last_Headercode = string.Empty;

        public IGUIManager GUIManager = null;
        BRARELOR_ITEM rule_Item = null;

        public LORRANIA_REPORT_TABLE Table = null;
        /// <summary>
        /// This is the cell currently marked through OneCellSelectEx. While it is non-null, a
        /// marker is raised and is removed with OneCellDeSelect before being set to null.
        /// </summary>
        private OneFormulaItem formula_selected = null;
        public TableControl ActiveSelectControl = null;

        public IMEITableCellSelected TableCellSelectedInformer = null;
        public IRaldeVikCellChooser ReportCellChooser = null;

        public IMEITableInfo TableInformer = null;
        public bool ReadOnly = false;


        /// <summary>
        /// Вызывается, если список пользовательских правил был закрыт (в том числе - с сохранением)
        /// </summary>
        public event EventHandler ClearSelection;
        /// <summary>
        /// Вызывается, когда мы выделили одну ячейку.
        /// </summary>
        public event EventHandler<KeyValuePair<OneFormulaItem, Color>> OneCellSelectEx;
        /// <summary>
        /// Вызывается, когда мы выделили одну ячейку.
        /// </summary>
        public event EventHandler<OneFormulaItem> OneCellSelect;
        /// <summary>
        /// Вызывается, когда мы сняли выделение ячейки.
        /// </summary>
        public event EventHandler<OneFormulaItem> OneCellDeSelect;
        /// <summary>
        /// Вызывается когда мы кликнули на поле редактирования - в этом случае окно с индикацией может захотеть занять топ-позицию который занимала окно расчетки
        /// </summary>
        public event EventHandler ActivateMe;

        /// <summary>
        /// The collection and IDs stored by InitRC, used when Save creates a new rule.
        /// </summary>
        BRARELOR_ITEMCollection LastRuleCollecction = null;
        Guid LatTableRowID = Guid.Empty;
        Guid LatTableHeaderID = Guid.Empty;
        /// <summary>
        /// The host may read or set this field. InitRC rebinds only while it is true.
        /// </summary>
        public bool CanChangeCell = true;

        /// <summary>
        /// True from buttonAdd_Click until a rebind or a successful create. It decides which layout
        /// Close restores.
        /// </summary>
        private bool IsNewRule = false;

        private bool inited_ = false;

        public event EventHandler OnShow;

        /// <summary>
        /// Raises OnShow whenever focus enters the control.
        /// </summary>
        private void RulesList_Enter(object sender, EventArgs e)
        {
            if (OnShow != null)
                OnShow(this, new EventArgs());
        }

        #region *** Реализация IMEIExtraCellEditor ***
        public event ExtraCellEvent OnExtraCellCreated;

        public event ExtraCellEvent OnExtraCellChanged;

        public void ChangeExtraCell(IXRIFEN_RPORT_EXTRA_CELLS extraCell)
        {
        }

        public void InitEx(JCellTagEx cell_data)
        {
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// This container owns the tooltip component and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Panel panelButtons;
        private Panel panelData;
        private OneFormulaParsed oneFormulaParsedControl;
        private Button buttonAdd;
        private Button buttonDelete;
        private Button buttonEdit;
        private TextBox textBoxRulecode;
        private TextBox textBoxName;
        private Button buttonClose;
        private Button buttonSave;
        private ToolTip toolTipCommon;

        /// <summary>
        /// base.Dispose raises the Disposed event, which runs ClearResources after the designer
        /// components are released.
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
        /// Designer layout: a 52-pixel button panel is docked right. Close, Edit and Add share the
        /// top slot at (6,3), while Delete and Save sit below at y 49 and 95. The name box is
        /// docked at the top, and the rule code box and editor fill the space under it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RulesList));
            this.panelButtons = new Panel();
            this.buttonSave = new Button();
            this.buttonClose = new Button();
            this.buttonDelete = new Button();
            this.buttonEdit = new Button();
            this.buttonAdd = new Button();
            this.panelData = new Panel();
            this.textBoxRulecode = new TextBox();
            this.textBoxName = new TextBox();
            this.oneFormulaParsedControl = new OneFormulaParsed();
            this.toolTipCommon = new ToolTip(this.components);
            this.panelButtons.SuspendLayout();
            this.panelData.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonSave);
            this.panelButtons.Controls.Add(this.buttonClose);
            this.panelButtons.Controls.Add(this.buttonDelete);
            this.panelButtons.Controls.Add(this.buttonEdit);
            this.panelButtons.Controls.Add(this.buttonAdd);
            this.panelButtons.Dock = DockStyle.Right;
            this.panelButtons.Location = new Point(787, 0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new Size(52, 320);
            this.panelButtons.TabIndex = 0;
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = (Image)resources.GetObject("buttonSave.BackgroundImage");
            this.buttonSave.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonSave.Location = new Point(6, 95);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(40, 40);
            this.buttonSave.TabIndex = 4;
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Visible = false;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.BackgroundImage = (Image)resources.GetObject("buttonClose.BackgroundImage");
            this.buttonClose.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonClose.Location = new Point(6, 3);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(40, 40);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Visible = false;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.BackgroundImage = (Image)resources.GetObject("buttonDelete.BackgroundImage");
            this.buttonDelete.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonDelete.Location = new Point(6, 49);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(40, 40);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.BackgroundImage = (Image)resources.GetObject("buttonEdit.BackgroundImage");
            this.buttonEdit.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonEdit.Location = new Point(6, 3);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new Size(40, 40);
            this.buttonEdit.TabIndex = 3;
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new EventHandler(this.buttonEdit_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackgroundImage = (Image)resources.GetObject("buttonAdd.BackgroundImage");
            this.buttonAdd.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonAdd.Location = new Point(6, 3);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(40, 40);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // panelData
            // 
            this.panelData.Controls.Add(this.textBoxRulecode);
            this.panelData.Controls.Add(this.textBoxName);
            this.panelData.Controls.Add(this.oneFormulaParsedControl);
            this.panelData.Dock = DockStyle.Fill;
            this.panelData.Location = new Point(0, 0);
            this.panelData.Name = "panelData";
            this.panelData.Size = new Size(787, 320);
            this.panelData.TabIndex = 1;
            // 
            // textBoxRulecode
            // 
            this.textBoxRulecode.Dock = DockStyle.Fill;
            this.textBoxRulecode.Location = new Point(0, 20);
            this.textBoxRulecode.Multiline = true;
            this.textBoxRulecode.Name = "textBoxRulecode";
            this.textBoxRulecode.Size = new Size(787, 300);
            this.textBoxRulecode.TabIndex = 2;
            this.textBoxRulecode.Visible = false;
            // 
            // textBoxName
            // 
            this.textBoxName.Dock = DockStyle.Top;
            this.textBoxName.Location = new Point(0, 0);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new Size(787, 20);
            this.textBoxName.TabIndex = 3;
            this.textBoxName.Visible = false;
            // 
            // oneFormulaParsedControl
            // 
            this.oneFormulaParsedControl.Dock = DockStyle.Fill;
            this.oneFormulaParsedControl.Location = new Point(0, 0);
            this.oneFormulaParsedControl.Name = "oneFormulaParsedControl";
            this.oneFormulaParsedControl.Size = new Size(787, 320);
            this.oneFormulaParsedControl.TabIndex = 1;
            this.oneFormulaParsedControl.Visible = false;
            // 
            // RulesList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelButtons);
            this.Name = "RulesList";
            this.Size = new Size(839, 320);
            this.Enter += new EventHandler(this.RulesList_Enter);
            this.panelButtons.ResumeLayout(false);
            this.panelData.ResumeLayout(false);
            this.panelData.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

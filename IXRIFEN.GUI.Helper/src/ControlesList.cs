/*
 * Shows the controls of a rule collection in a read-only grid and edits them through an embedded
 * ControlesItemEditor. InitCL loads the collection into grid rows, each tagged with its item. Add
 * creates a new item and row, Edit opens the selected row, and both hand the tagged item to the
 * editor. The editor's save and close events come back here to refresh or drop rows. Its focus and
 * report events are raised again with this control as sender. Delete removes an item and its row
 * at once, without the editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.GUI.Win;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Common;

namespace IXRIFEN.GUI.Helper
{
    public partial class ControlesList : UserControl
    {
        /// <summary>
        /// Raised from ControlesList_Enter each time focus enters the control.
        /// </summary>
        public event EventHandler OnShow = null;
        public event EventHandler ActivateMe = null;
        public event EventHandler ActivateReport = null;

        public IGUIManager GUIManager = null;
        public RALDEVIK_CONTROLSCollection IXRIFEN_R_CONTROLSCollection = null;
        /// <summary>
        /// Set only by buttonAdd_Click, while a new item's row waits for save or close; otherwise
        /// null.
        /// </summary>
        private DataGridViewRow added_row = null;


        /// <summary>
        /// Stays false until InitCL loads a non-null collection.
        /// </summary>
        protected bool inited_ = false;

        /// <summary>
        /// StartEditRow copies these into the editor on each edit, so they can be set or changed at
        /// any time before that.
        /// </summary>
        public IMEITableInfo TableInformer = null;
        public IMEITableCellSelected TableCellSelectedInformer = null;
        public IMEITableSelectable TableSelectable = null;
        public IRaldeVikCellChooser ReportCellChooser = null;
        /// <summary>
        /// Icons and editor event wiring are applied only when the control is not in design mode.
        /// </summary>
        public ControlesList()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                this.buttonAdd.BackgroundImage = global::IXRIFEN.Resources.IXRIFEN.ICONS.Resource.Add;
                this.buttonDelete.BackgroundImage = global::IXRIFEN.Resources.IXRIFEN.ICONS.Resource.Delete;
                this.buttonEdit.BackgroundImage = global::IXRIFEN.Resources.IXRIFEN.ICONS.Resource.Edit;

                controlesItemEditorMain.OnClose += new EventHandler(ControlesItemEditorMain_OnClose);
                controlesItemEditorMain.OnSave += new EventHandler(ControlesItemEditorMain_OnSave);
                controlesItemEditorMain.ActivateMe += new EventHandler(ControlesItemEditorMain_ActivateMe);
                controlesItemEditorMain.ActivateReport += new EventHandler(ControlesItemEditorMain_ActivateReport);
            }
        }

        public bool Initialized { get { return inited_; } }

        void ControlesItemEditorMain_ActivateReport(object sender, EventArgs e)
        {
            // Raised again with this control as sender, so listeners see the list rather than the
            // editor.
            if (ActivateReport != null)
                ActivateReport(this, EventArgs.Empty);
        }

        void ControlesItemEditorMain_ActivateMe(object sender, EventArgs e)
        {
            if (ActivateMe != null)
            {
                ActivateMe(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Runs when the item editor saves. The editor is hidden, and every grid row whose item ID
        /// matches the edited item is refilled from it.
        /// </summary>
        void ControlesItemEditorMain_OnSave(object sender, EventArgs e)
        {
            controlesItemEditorMain.Visible = false;
            // Clearing added_row keeps a freshly added row; if it were left set, a later close
            // would remove that row.
            added_row = null;
            foreach (DataGridViewRow r in dataGridViewControles.Rows)
            {
                if (r == null)
                    continue;
                if ((r.Tag as RALDEVIK_CONTROLS).ID == controlesItemEditorMain.ControlItem.ID)
                {
                    FillItemInGrid(r, controlesItemEditorMain.ControlItem);
                }
            }
        }

        /// <summary>
        /// Runs when the item editor is cancelled. Cancelling an add removes the row created by
        /// buttonAdd_Click; cancelling an edit of an existing row leaves the grid unchanged.
        /// </summary>
        void ControlesItemEditorMain_OnClose(object sender, EventArgs e)
        {
            if (added_row != null)
            {
                dataGridViewControles.Rows.Remove(added_row);
                added_row = null;
            }
            controlesItemEditorMain.Visible = false;
        }

        /// <summary>
        /// With a null collection this returns before inited_ is set, so Add, Edit and Delete stay
        /// no-ops. The grid is not cleared first, so a second call appends every row again.
        /// </summary>
        public void InitCL(IGUIManager gUIManager, BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLSCollection coll)
        {
            GUIManager = gUIManager;
            IXRIFEN_R_CONTROLSCollection = coll;

            if (coll == null)
                return;

            // The grid is filled from UnfilteredRows, in the order that enumeration yields.
            foreach (BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS ctrl in coll.UnfilteredRows)
            {
                AddItem2Grid(ctrl);
            }
            // Set only after every row is in the grid.
            inited_ = true;
        }

        /// <summary>
        /// The rest of the class expects each grid row's Tag to hold its RALDEVIK_CONTROLS
        /// item, and compares those items by ID.
        /// </summary>
        private DataGridViewRow AddItem2Grid(RALDEVIK_CONTROLS item)
        {
            // Rows.Add() returns the index of the new empty row.
            DataGridViewRow r = dataGridViewControles.Rows[dataGridViewControles.Rows.Add()];
            FillItemInGrid(r, item);
            return r;
        }

        private void FillItemInGrid(DataGridViewRow r, RALDEVIK_CONTROLS item)
        {
            r.Tag = item;
            // Every column is rewritten, so a refill after a save replaces all displayed values.
            r.Cells[ColumnSequence.Index].Value = item.Sequence;
            r.Cells[ColumnName.Index].Value = item.Name;
            r.Cells[ColumnLeft.Index].Value = item.LeftRuleCode;
            // The grid shows the summary text, not the enum value that the editor works with.
            r.Cells[ColumnOp.Index].Value = item.ComparsionOp_Summary;
            r.Cells[ColumnRight.Index].Value = item.RuleCode;
            // Stored as a bool for the checkbox column.
            r.Cells[ColumnActive.Index].Value = item.IsActive == enumBoolean.Yes;
        }

        private void ControlesList_Enter(object sender, EventArgs e)
        {
            if (OnShow != null)
                OnShow(this, EventArgs.Empty);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (!inited_)
                return;
            // The new data row is shown in the grid before it is edited, and is tracked in
            // added_row until save or close settles it.
            RALDEVIK_CONTROLS newCtrl = IXRIFEN_R_CONTROLSCollection.NewRow();

            // Set to Equal so the editor's operator list has a selection when it opens.
            newCtrl.ComparsionOp = enumComparison_Operator.Equal;

            // Stored before the editor opens so that a close can remove this row.
            added_row = AddItem2Grid(newCtrl);

            StartEditRow(added_row);
        }

        /// <summary>
        /// The informers are copied on every edit, so the editor gets the values that are current
        /// at that moment. Dock Fill makes the editor cover the grid while it is open.
        /// </summary>
        private void StartEditRow(DataGridViewRow row)
        {
            controlesItemEditorMain.Dock = DockStyle.Fill;
            controlesItemEditorMain.Visible = true;
            controlesItemEditorMain.TableInformer = this.TableInformer;
            controlesItemEditorMain.TableCellSelectedInformer = this.TableCellSelectedInformer;
            controlesItemEditorMain.TableSelectable = this.TableSelectable;
            controlesItemEditorMain.ReportCellChooser = this.ReportCellChooser;
            // The editor receives the tagged item itself, so its Save changes that same object,
            // which OnSave then redisplays.
            controlesItemEditorMain.InitCIE(GUIManager.Manager, row.Tag as RALDEVIK_CONTROLS);
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (!inited_)
                return;
            // When no cell is selected, nothing is edited. Otherwise the row of the first selected
            // cell is used.
            if (dataGridViewControles.SelectedCells != null && dataGridViewControles.SelectedCells.Count > 0)
            {
                DataGridViewRow act_row = dataGridViewControles.SelectedCells[0].OwningRow;
                StartEditRow(act_row);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (!inited_)
                return;
            // Unlike Add, Delete acts at once, with no editor and no confirmation.
            if (dataGridViewControles.SelectedCells != null && dataGridViewControles.SelectedCells.Count > 0)
            {
                DataGridViewRow act_row = dataGridViewControles.SelectedCells[0].OwningRow;
                // A row without a Tag is left in the grid. The Tag is cleared after Delete so the
                // grid row no longer points at the deleted item.
                if (act_row.Tag != null)
                {
                    ((RALDEVIK_CONTROLS)act_row.Tag).Delete();
                    act_row.Tag = null;
                    dataGridViewControles.Rows.Remove(act_row);
                }
            }
        }

        /// <summary>
        /// Set ReadOnly in InitializeComponent, so values change only through the editor.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewControles;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSequence;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLeft;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRight;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnActive;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonEdit;
        /// <summary>
        /// Added first in InitializeComponent, which puts it at the front of the z-order. When
        /// StartEditRow docks it Fill, it therefore covers the grid and buttons.
        /// </summary>
        private ControlesItemEditor controlesItemEditorMain;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Child controls are released through base.Dispose, and components is disposed only when
        /// it has been set.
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
        /// The button images loaded here are replaced by the resource icons the constructor assigns
        /// outside design mode.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlesList));
            this.dataGridViewControles = new System.Windows.Forms.DataGridView();
            this.ColumnSequence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.controlesItemEditorMain = new ControlesItemEditor();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewControles)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewControles
            // 
            this.dataGridViewControles.AllowUserToAddRows = false;
            this.dataGridViewControles.AllowUserToDeleteRows = false;
            this.dataGridViewControles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewControles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewControles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSequence,
            this.ColumnName,
            this.ColumnLeft,
            this.ColumnOp,
            this.ColumnRight,
            this.ColumnActive});
            this.dataGridViewControles.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewControles.Name = "dataGridViewControles";
            this.dataGridViewControles.ReadOnly = true;
            this.dataGridViewControles.Size = new System.Drawing.Size(415, 371);
            this.dataGridViewControles.TabIndex = 0;
            // 
            // ColumnSequence
            // 
            this.ColumnSequence.HeaderText = "№";
            this.ColumnSequence.Name = "ColumnSequence";
            this.ColumnSequence.ReadOnly = true;
            // 
            // ColumnName
            // 
            this.ColumnName.HeaderText = "Название";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            // 
            // ColumnLeft
            // 
            this.ColumnLeft.HeaderText = "Левая часть";
            this.ColumnLeft.Name = "ColumnLeft";
            this.ColumnLeft.ReadOnly = true;
            // 
            // ColumnOp
            // 
            this.ColumnOp.HeaderText = "Сравнение";
            this.ColumnOp.Name = "ColumnOp";
            this.ColumnOp.ReadOnly = true;
            // 
            // ColumnRight
            // 
            this.ColumnRight.HeaderText = "Правая чатсь";
            this.ColumnRight.Name = "ColumnRight";
            this.ColumnRight.ReadOnly = true;
            // 
            // ColumnActive
            // 
            this.ColumnActive.HeaderText = "Активно";
            this.ColumnActive.Name = "ColumnActive";
            this.ColumnActive.ReadOnly = true;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonDelete.BackgroundImage")));
            this.buttonDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonDelete.Location = new System.Drawing.Point(424, 95);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(40, 40);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAdd.BackgroundImage")));
            this.buttonAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonAdd.Location = new System.Drawing.Point(424, 3);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(40, 40);
            this.buttonAdd.TabIndex = 4;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEdit.BackgroundImage")));
            this.buttonEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonEdit.Location = new System.Drawing.Point(424, 49);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(40, 40);
            this.buttonEdit.TabIndex = 5;
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // controlesItemEditorMain
            // 
            this.controlesItemEditorMain.Location = new System.Drawing.Point(424, 205);
            this.controlesItemEditorMain.Name = "controlesItemEditorMain";
            this.controlesItemEditorMain.Size = new System.Drawing.Size(40, 157);
            this.controlesItemEditorMain.TabIndex = 6;
            this.controlesItemEditorMain.Visible = false;
            // 
            // ControlesList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.controlesItemEditorMain);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.dataGridViewControles);
            this.Name = "ControlesList";
            this.Size = new System.Drawing.Size(467, 374);
            this.Enter += new System.EventHandler(this.ControlesList_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewControles)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * A WinForms control that shows and edits the extra-cell record attached to one table cell. InitEx
 * takes the cell and calls Init only when the header or row code changes. Init then shows either a
 * create button, when there is no document control or no extra cell, or a row control from the
 * document control, bound to the extra cell and docked to fill. Clicking the button creates and
 * saves a row linked to the cell's row and header, raises the created event, and reruns Init.
 * CleanResources runs on Disposed, drops references and detaches every event subscriber.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Objects.PRIVONEX;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Common;


namespace IXRIFEN.GUI.Helper
{
    public class ExtraCellFull : UserControl, IMEIExtraCellEditor
    {
        private System.Windows.Forms.Button buttonCreate;

        /// <summary>
        /// Disposes the hosted row control, clears every reference and removes all handlers from
        /// the three events so subscribers are no longer held by this control.
        /// </summary>
        public void CleanResources()
        {
            if (RowControl != null)
            {
                RowControl.Dispose();
                RowControl = null;
            }
            ActiveCell = null;
            Manager = null;
            GUIManager = null;
            DocumentControl = null;

            if (OnExtraCellCreated != null)
            {
                // GetInvocationList returns an array, so each handler can be removed while looping
                // over it.
                foreach (ExtraCellEvent del in OnExtraCellCreated.GetInvocationList())
                    OnExtraCellCreated -= del;
            }
            if (OnExtraCellChanged != null)
            {
                foreach (ExtraCellEvent del in OnExtraCellChanged.GetInvocationList())
                    OnExtraCellChanged -= del;
            }
            if (OnShow != null)
            {
                foreach (EventHandler del in OnShow.GetInvocationList())
                    OnShow -= del;
            }
        }

        public event ExtraCellEvent OnExtraCellCreated = null;
        public event ExtraCellEvent OnExtraCellChanged = null;
        public event EventHandler OnShow = null;

        /// <summary>
        /// Becomes true after the first Init, whichever branch it takes; ChangeExtraCell does
        /// nothing until then.
        /// </summary>
        public bool Initialized { get { return inited_; } }

        public IDocumentManager Manager = null;
        public IGUIManager GUIManager = null;
        public IDocumentControl DocumentControl = null;
        public Control RowControl = null;
        bool inited_ = false;

        public JCellTagEx ActiveCell = null;

        private System.ComponentModel.IContainer components = null;

        public ExtraCellFull()
        {
            InitializeComponent();

            // Cleanup runs whenever the control is disposed, including when its parent disposes
            // it.
            Disposed += new EventHandler(ExtraCellFull_Disposed);
        }

        void ExtraCellFull_Disposed(object sender, EventArgs e)
        {
            CleanResources();
        }

        /// <summary>
        /// Cells are compared by HeaderCode and RowCode, not by reference. A new object with the
        /// same two codes keeps the old ActiveCell and does not rebuild. cell_data must not be null
        /// once ActiveCell is set.
        /// </summary>
        public void InitEx(JCellTagEx cell_data)
        {
            bool change = false;
            if (ActiveCell == null)
            {
                ActiveCell = cell_data;
                change = true;
            }
            else if (ActiveCell.HeaderCode != cell_data.HeaderCode || ActiveCell.RowCode != cell_data.RowCode)
            {
                ActiveCell = cell_data;
                change = true;
            }
            if(change)
                Init();
        }

        /// <summary>
        /// When DocumentControl is set, ActiveCell must already be set, since its CellReferences
        /// are read.
        /// </summary>
        public void Init()
        {
            if (DocumentControl == null || ActiveCell.CellReferences.ExtraCell == null)
            {
                // The old row control is taken out of the layout, but RowControl still refers to
                // it.
                if (RowControl != null)
                    this.Controls.Remove(RowControl);

                buttonCreate.Visible = true;

                inited_ = true;
            }
            else
            {
                buttonCreate.Visible = false;

                IRowControl rc = DocumentControl.GetPieceRowControl("IXRIFEN_RPORT_EXTRA_CELLS");

                // Each of the three row control variants gets the same prefix; any other
                // implementation is used without one.
                if (rc is IXRIFEN_RPORT_EXTRA_CELLSRowControl)
                    (rc as IXRIFEN_RPORT_EXTRA_CELLSRowControl).setPropertiesPrefix("TablePreview");
                else if (rc is IXRIFEN_RPORT_EXTRA_CELLSRowControl_EDIT)
                    (rc as IXRIFEN_RPORT_EXTRA_CELLSRowControl_EDIT).setPropertiesPrefix("TablePreview");
                else if (rc is IXRIFEN_RPORT_EXTRA_CELLSRowControl_RO)
                    (rc as IXRIFEN_RPORT_EXTRA_CELLSRowControl_RO).setPropertiesPrefix("TablePreview");


                // The prefix is set before the control is bound to the extra cell.
                rc.Init(GUIManager, ActiveCell.CellReferences.ExtraCell, DocumentControl, false);

                if (RowControl != null)
                    this.Controls.Remove(RowControl);

                RowControl = rc as Control;
                // Header and row references are read-only because they come from the cell that
                // owns the record.
                BELLERIA.GUI.Win.Fields.IFieldControl fc = rc.GetFieldControl("HeaderRef");
                fc.IsFieldReadOnly = true;
                fc = rc.GetFieldControl("RowRef");
                fc.IsFieldReadOnly = true;

                // The previous control was removed above, so only one row control is hosted at a
                // time.
                this.Controls.Add(RowControl);
                RowControl.Dock = System.Windows.Forms.DockStyle.Fill;
                inited_ = true;
            }
        }


        /// <summary>
        /// An extra cell the active cell already has is kept; the argument is used only when there
        /// is none, and Init rebuilds either way.
        /// </summary>
        public void ChangeExtraCell(IXRIFEN_RPORT_EXTRA_CELLS extraCell)
        {
            if (inited_)
            {
                if (ActiveCell.CellReferences.ExtraCell == null)
                {
                    ActiveCell.CellReferences.ExtraCell = extraCell;
                }
                Init();
            }
        }

        private void ExtraCellFull_Enter(object sender, EventArgs e)
        {
            if (OnShow != null)
                OnShow(this, new EventArgs());
        }

        /// <summary>
        /// Saves the extra cell even when it already exists; a new one comes from the table's
        /// collection and is linked to the cell's row and header.
        /// </summary>
        private void buttonCreate_Click(object sender, EventArgs e)
        {
            bool creation = false;
            if (ActiveCell.CellReferences.ExtraCell == null)
            {
                ActiveCell.CellReferences.ExtraCell = ActiveCell.CellReferences.Table.IXRIFEN_RPORT_EXTRA_CELLSCollection.NewRow();
                ActiveCell.CellReferences.ExtraCell.RowRef = ActiveCell.CellReferences.Row;
                ActiveCell.CellReferences.ExtraCell.HeaderRef = ActiveCell.CellReferences.Header;
                creation = true;
            }

            ActiveCell.CellReferences.ExtraCell.Save();

            // Only a newly created row raises OnExtraCellCreated, and only when it has
            // subscribers.
            if (creation)
            {
                if(creation && OnExtraCellCreated != null)
                    OnExtraCellCreated(this, new ExtraCellArgs(ActiveCell.CellReferences.ExtraCell));
                else if (OnExtraCellCreated != null)
                    OnExtraCellChanged(this, new ExtraCellArgs(ActiveCell.CellReferences.ExtraCell));
            }
            buttonCreate.Visible = false;
            // With ExtraCell now set, Init swaps the button for the row control if DocumentControl
            // is set.
            Init();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call raises Disposed, which runs CleanResources.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonCreate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonCreate
            // 
            this.buttonCreate.Location = new System.Drawing.Point(4, 4);
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new System.Drawing.Size(75, 23);
            this.buttonCreate.TabIndex = 0;
            this.buttonCreate.Text = "Создать...";
            this.buttonCreate.UseVisualStyleBackColor = true;
            this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // ExtraCellFull
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonCreate);
            this.Name = "ExtraCellFull";
            this.Size = new System.Drawing.Size(918, 346);
            this.Enter += new System.EventHandler(this.ExtraCellFull_Enter);
            this.ResumeLayout(false);
        }
    }
}

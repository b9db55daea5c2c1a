/*
 * Input control that lets the user pick rows through the GUI manager's row reference dialog and
 * shows the choice in a disabled text box. Init supplies the manager, type names and filter, and
 * enables the "..." button. Clicking the button opens the dialog, stores the result in
 * SelectedRows through SetManyRow and raises OnSelect. SetOneRow and SetManyRow can also be called
 * directly to show a preset choice, and Clear empties it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using BELLERIA;
using BELLERIA.BLL.Document;
using IXRIFEN.GUI.Helper;
using BELLERIA.GUI.Win;
using BELLERIA.BLL;

namespace IXRIFEN.GUI.Helper.Common
{
    public class GUIRowChoose : UserControl
    {
        private System.Windows.Forms.TextBox textBoxReference;
        private System.Windows.Forms.Button buttonChoose;
        private System.Windows.Forms.ToolTip toolTipReference;
        public event EventHandler OnSelect;
        public String TypeName = string.Empty;
        public String RowTypeName = string.Empty;
        public IFDFilter Filter = null;
        /// <summary>
        /// Passed as both of the dialog's two selection flags.
        /// </summary>
        public bool MultiSelect = false;
        /// <summary>
        /// Applied to the text box's tooltip only when Init runs, and later selections replace it.
        /// </summary>
        public string ToolTipText = string.Empty;
        public IGUIManager GUIManager = null;
        /// <summary>
        /// Null until the first selection and again after Clear; otherwise it holds the current
        /// rows.
        /// </summary>
        public List<IRowInfo> SelectedRows = null;
        private System.ComponentModel.IContainer components = null;
        public GUIRowChoose()
            : base()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                this.textBoxReference.Enabled = false;
                // TypeName still holds its empty initial value here, so the button starts disabled
                // until Init enables it.
                if (string.IsNullOrWhiteSpace(TypeName))
                {
                    this.buttonChoose.Enabled = false;
                }
            }
        }
        public void Init(IGUIManager guimanager, String typeName, String rowTypeName, IFDFilter filter)
        {
            TypeName = typeName;
            Filter = filter;
            GUIManager = guimanager;
            RowTypeName = rowTypeName;
            // The button is enabled only when a non-blank type name and a manager are both given.
            if (string.IsNullOrWhiteSpace(TypeName) || GUIManager == null)
            {
                this.buttonChoose.Enabled = false;
            }
            else
            {
                this.buttonChoose.Enabled = true;
            }
            this.toolTipReference.SetToolTip(this.textBoxReference, ToolTipText);
        }
        //Метод, удаляет все ссылки
        public void Clear()
        {
            // Sets the list to null rather than leaving it empty, blanks the text and all three
            // tooltips, and does not raise OnSelect.
            if (SelectedRows != null)
            {
                SelectedRows.Clear();
                SelectedRows = null;
            }
            this.textBoxReference.Text = string.Empty;
            this.toolTipReference.SetToolTip(this.textBoxReference, string.Empty);
            this.toolTipReference.SetToolTip(this, string.Empty);
            this.toolTipReference.SetToolTip(this.buttonChoose, string.Empty);
        }
        private void buttonChoose_Click(object sender, EventArgs e)
        {
            List<IRowInfo> rws = GUIManager.ShowRowReferenceDialog(this.TypeName, this.RowTypeName, this.Filter, this.MultiSelect, this.MultiSelect);
            // A null or empty result keeps the previous selection and raises no event.
            if (rws!=null && rws.Count>0)
            {                
                SetManyRow(rws);
                // Raised after SelectedRows is updated, so handlers can read the new rows.
                if (OnSelect != null) OnSelect(this, new EventArgs());           
            }
        }
        // Обновить
        public void SetOneRow(IRowInfo row2set)
        {
            // The row's Brief is shown in the box and set as the tooltip of the box, the control
            // and the button.
            this.textBoxReference.Text = row2set.Brief;
            this.toolTipReference.SetToolTip(this.textBoxReference, this.textBoxReference.Text);
            this.toolTipReference.SetToolTip(this, this.textBoxReference.Text);
            this.toolTipReference.SetToolTip(this.buttonChoose, this.textBoxReference.Text);

            if (SelectedRows==null)
            {
                SelectedRows = new List<IRowInfo>();
            }
            else
            {
                SelectedRows.Clear();
            }
            SelectedRows.Add(row2set);
        }
        // Обновить
        public void SetManyRow(List<IRowInfo> rows2set)
        {
            // A single row goes through SetOneRow. Any other count, including zero, shows the
            // multi-row caption and lists every Brief in the tooltip; for rows A, B and C the
            // tooltip is A, B and C, each followed by a new line.
            if (rows2set.Count == 1)
            {
                SetOneRow(rows2set[0]);
            }
            else
            {
                if (SelectedRows == null)
                {
                    SelectedRows = new List<IRowInfo>();
                }
                else
                {
                    SelectedRows.Clear();
                }

                this.textBoxReference.Text = IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_Spravka_MULTIROWS;

                string toolTip = string.Empty;
                foreach (IRowInfo iri in rows2set)
                {
                    toolTip = toolTip + iri.Brief + Environment.NewLine;
                }

                this.toolTipReference.SetToolTip(this.textBoxReference, toolTip);
                this.toolTipReference.SetToolTip(this, toolTip);
                this.toolTipReference.SetToolTip(this.buttonChoose, toolTip);

                SelectedRows.AddRange(rows2set);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBoxReference = new System.Windows.Forms.TextBox();
            this.buttonChoose = new System.Windows.Forms.Button();
            this.toolTipReference = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // textBoxReference
            // 
            this.textBoxReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxReference.Location = new System.Drawing.Point(0, 0);
            this.textBoxReference.Name = "textBoxReference";
            this.textBoxReference.Size = new System.Drawing.Size(600, 20);
            this.textBoxReference.TabIndex = 0;
            // 
            // buttonChoose
            // 
            this.buttonChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonChoose.Location = new System.Drawing.Point(603, 0);
            this.buttonChoose.Name = "buttonChoose";
            this.buttonChoose.Size = new System.Drawing.Size(46, 20);
            this.buttonChoose.TabIndex = 1;
            this.buttonChoose.Text = "...";
            this.buttonChoose.UseVisualStyleBackColor = true;
            this.buttonChoose.Click += new System.EventHandler(this.buttonChoose_Click);
            // 
            // GUIRowChoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonChoose);
            this.Controls.Add(this.textBoxReference);
            this.Name = "GUIRowChoose";
            this.Size = new System.Drawing.Size(649, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * The row counterpart of the document picker: a disabled text box shows the chosen row's Brief,
 * and the "..." button asks the IGUIManager for rows of RowTypeName within TypeName, filtered by
 * Filter. Every dialog result, single or multiple, goes through SetManyRow, which hands a single
 * row to SetOneRow. Both methods keep SelectedRows, the text box and three tooltips in step, and
 * OnSelect is raised afterwards. Clear resets them all.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win
{
    public partial class GUIRowChoose : UserControl
    {
        public event EventHandler OnSelect;      

        public string TypeName = String.Empty;
        public string RowTypeName = String.Empty;
        public IFDFilter Filter = null;
        public bool MultiSelect = false;
        public string ToolTipText = String.Empty;
        public IGUIManager GUIManager = null;
        public List<IRowInfo> SelectedRows = null;

        public GUIRowChoose()
        {
            InitializeComponent();
            if (!this.DesignMode)
            {
                textBoxReference.Enabled = false;
                // Field initializers run before this body, so TypeName is still empty here and the
                // button always starts disabled; only Init can enable it.
                if (String.IsNullOrWhiteSpace(TypeName))
                {
                    buttonChoose.Enabled = false;
                }
            }
        }

        public void Init(IGUIManager guimanager, string typeName, string rowTypeName, IFDFilter filter)
        {
            TypeName = typeName;
            Filter = filter;
            GUIManager = guimanager;
            RowTypeName = rowTypeName;
            // The button is enabled only when typeName is not blank and guimanager is not null;
            // e.g. a typeName of "  " keeps it disabled.
            if (String.IsNullOrWhiteSpace(TypeName) || GUIManager == null)
            {
                buttonChoose.Enabled = false;
            }
            else {
                buttonChoose.Enabled = true;
            }
            // ToolTipText is read only here, so set it before calling Init.
            toolTipReference.SetToolTip(textBoxReference, ToolTipText);
        }

        public void Clear()
        {
            if (SelectedRows != null)
            {
                SelectedRows.Clear();
                SelectedRows = null;
            }
            textBoxReference.Text = String.Empty;
            toolTipReference.SetToolTip(textBoxReference, String.Empty);
            toolTipReference.SetToolTip(this, String.Empty);
            toolTipReference.SetToolTip(buttonChoose, String.Empty);
        }

        private void buttonChoose_Click(object sender, EventArgs e)
        {
            // MultiSelect is passed as both of the last two arguments. A null or empty result
            // changes nothing and raises no OnSelect.
            List<IRowInfo> rows = GUIManager.ShowRowReferenceDialog(TypeName, RowTypeName, Filter, MultiSelect, MultiSelect);
            if (rows != null && rows.Count > 0)
            {
                SetManyRow(rows);
                if (OnSelect != null)
                    OnSelect(this, new EventArgs());
            }
        }

        public void SetOneRow(IRowInfo row2set)
        {
            textBoxReference.Text = row2set.Brief;
            toolTipReference.SetToolTip(textBoxReference, textBoxReference.Text);
            toolTipReference.SetToolTip(this, textBoxReference.Text);
            toolTipReference.SetToolTip(buttonChoose, textBoxReference.Text);
            if (SelectedRows == null)
            {
                SelectedRows = new List<IRowInfo>();
            }
            else { 
                SelectedRows.Clear();
            }
            SelectedRows.Add(row2set);
        }

        /// <summary>
        /// For any count other than one, an empty list included, the text box shows the
        /// multiple-selection message and each tooltip lists one Brief per line, each followed by a
        /// newline. SelectedRows is cleared and refilled, not replaced.
        /// </summary>
        public void SetManyRow(List<IRowInfo> rows2set)
        {
            if (rows2set.Count == 1)
            {
                SetOneRow(rows2set[0]);
            }
            else {
                if (SelectedRows == null)
                {
                    SelectedRows = new List<IRowInfo>();
                }
                else
                {
                    SelectedRows.Clear();
                }
                textBoxReference.Text = Resources.FD.GUI.Win.GUIManager.Resource.INFO_MULTIPLEROWS_SELECTED;
                string toolTipText = String.Empty;
                foreach (IRowInfo row in rows2set)
                { 
                    toolTipText += row.Brief + Environment.NewLine;
                }
                toolTipReference.SetToolTip(textBoxReference, toolTipText);
                toolTipReference.SetToolTip(this, toolTipText);
                toolTipReference.SetToolTip(buttonChoose, toolTipText);
                SelectedRows.AddRange(rows2set);
            }
        }
    }
}

/*
 * A document picker: a disabled text box shows the chosen document's Brief, and the "..." button
 * opens a single or multiple reference dialog through the IGUIManager stored by Init. Init has to
 * run first, because it supplies the type name, filter and manager that the click uses, and it is
 * the only code here that enables the button. Results pass through SetOneDocument or
 * SetManyDocuments, which keep SelectedDocuments, the text box and three tooltips in step, and
 * OnSelect is raised afterwards. Clear resets all of them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win
{
    public partial class GUIDocumentChoose : UserControl
    {
        public event EventHandler OnSelect;      

        public string TypeName = String.Empty;
        public IFDFilter Filter = null;
        public bool MultiSelect = false;
        /// <summary>
        /// Applied only inside Init, so set it before calling Init.
        /// </summary>
        public string ToolTipText = String.Empty;
        public IGUIManager GUIManager = null;
        /// <summary>
        /// Null until a selection is made, and null again after Clear; otherwise the same list
        /// instance is cleared and refilled.
        /// </summary>
        public List<IDocumentInfo> SelectedDocuments = null;
        public string DefaultCaption = String.Empty;

        public GUIDocumentChoose()
        {
            InitializeComponent();
            if (!this.DesignMode)
            {
                textBoxReference.Enabled = false;
                buttonChoose.Enabled = false;
            }
        }

        public void Init(IGUIManager guimanager, string typeName, IFDFilter filter)
        {
            TypeName = typeName;
            Filter = filter;
            GUIManager = guimanager;
            buttonChoose.Enabled = true;
            toolTipReference.SetToolTip(textBoxReference, ToolTipText);
        }

        public void Clear()
        {
            if (SelectedDocuments != null)
            {
                SelectedDocuments.Clear();
                SelectedDocuments = null;
            }
            textBoxReference.Text = String.Empty;
            toolTipReference.SetToolTip(textBoxReference, String.Empty);
            toolTipReference.SetToolTip(this, String.Empty);
            toolTipReference.SetToolTip(buttonChoose, String.Empty);
        }

        private void buttonChoose_Click(object sender, EventArgs e)
        {
            // A null or empty dialog result leaves the previous selection in place and raises no
            // OnSelect.
            if (MultiSelect)
            { 
                List<IDocumentInfo> rows = GUIManager.ShowMultiDocumentReferenceDialog(TypeName, Filter, DefaultCaption);
                if (rows != null && rows.Count > 0)
                {
                    SetManyDocuments(rows);
                    if (OnSelect != null)
                        OnSelect(this, new EventArgs());
                }
            }
            else
            {
                IDocumentInfo row = GUIManager.ShowDocumentReferenceDialog(TypeName, Filter, DefaultCaption);
                if (row != null)
                {
                    SetOneDocument(row);
                    if (OnSelect != null)
                        OnSelect(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// One row goes to SetOneDocument. Any other count, an empty list included, shows the
        /// multiple-selection message and puts each Brief on its own line in the tooltips, e.g.
        /// briefs "A" and "B" give "A", newline, "B", newline. An empty list leaves
        /// SelectedDocuments empty but not null.
        /// </summary>
        public void SetManyDocuments(List<IDocumentInfo> rows2set)
        {
            if (rows2set.Count == 1)
            {
                SetOneDocument(rows2set[0]);
            }
            else {
                if (SelectedDocuments == null)
                {
                    SelectedDocuments = new List<IDocumentInfo>();
                }
                else
                {
                    SelectedDocuments.Clear();
                }
                textBoxReference.Text = Resources.FD.GUI.Win.GUIManager.Resource.INFO_MULTIPLEROWS_SELECTED;
                string toolTipText = String.Empty;
                foreach (IDocumentInfo row in rows2set)
                { 
                    toolTipText += row.Brief + Environment.NewLine;
                }
                toolTipReference.SetToolTip(textBoxReference, toolTipText);
                toolTipReference.SetToolTip(this, toolTipText);
                toolTipReference.SetToolTip(buttonChoose, toolTipText);
                SelectedDocuments.AddRange(rows2set);
            }
        }

        public void SetOneDocument(IDocumentInfo row2set)
        {
            // All three tooltips repeat the Brief, and SelectedDocuments ends up holding exactly
            // this one item.
            textBoxReference.Text = row2set.Brief;
            toolTipReference.SetToolTip(textBoxReference, textBoxReference.Text);
            toolTipReference.SetToolTip(this, textBoxReference.Text);
            toolTipReference.SetToolTip(buttonChoose, textBoxReference.Text);
            if (SelectedDocuments == null)
            {
                SelectedDocuments = new List<IDocumentInfo>();
            }
            else { 
                SelectedDocuments.Clear();
            }
            SelectedDocuments.Add(row2set);
        }
    }
}

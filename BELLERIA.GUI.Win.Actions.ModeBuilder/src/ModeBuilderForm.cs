/*
 * Lets the user edit the access flags that an OBJECTMODE record keeps per document part and per
 * field. Init stores the row, and LoadParts mirrors the document's PART tree into a tree of
 * BContainer objects held in ListR and shows it in the tree view. Each part and field takes its
 * flags from the matching existing restriction row, or is fully allowed when there is none.
 * Selecting a node fills the check boxes and the field panel, and the check box handlers write
 * back into that node's container. OK or Save runs ReNumber and then SaveData; Cancel closes
 * without running SaveData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.GUI.Win;

namespace BELLERIA.GUI.Win.Actions.ModeBuilder
{
    public partial class ModeBuilderForm : BELLERIA.GUI.Win.Common.LocalizableFormBase
    {        
        /// <summary>
        /// In-memory copy of one PART and its edited flags, nested the same way as the parts
        /// themselves.
        /// </summary>
        private class BContainer
        {
            /// <summary>
            /// Stays -1 until ReNumber sets its 1-based position among its siblings, just before
            /// saving.
            /// </summary>
            public int sequence = -1;
            /// <summary>
            /// Template row that only holds the part and its four flags while editing; SaveData
            /// copies these values onto a found or new row and never saves this object itself.
            /// </summary>
            public STRUCTRESTRICTION SR = null;
            /// <summary>
            /// One entry per field of the part, in PART.FIELDCollection order.
            /// </summary>
            public List<FContainer> FR = new List<FContainer>();
            public List<BContainer> ChildSR = new List<BContainer>();
        }
        
        /// <summary>
        /// The record being edited; loading and saving do work only when it is an OBJECTMODE.
        /// </summary>
        private IRow row = null;
        /// <summary>
        /// Root containers, one per top-level part; built by LoadParts and later read by the save
        /// handler.
        /// </summary>
        List<BContainer> ListR = new List<BContainer>();

        public ModeBuilderForm()
        {
            InitializeComponent();
            this.Icon = BELLERIA.Common.IconExManager.ImageToIcon(BELLERIA.Common.IconExManager.ActionModeBuilder);
        }

        /// <summary>
        /// Must be called before the form is shown; the row is stored before LoadParts and
        /// doLocalize because both read it.
        /// </summary>
        public void Init(IRow row_)
        {
            Cursor.Current = Cursors.WaitCursor;
            row = row_;
            LoadParts();
            // Runs after row is set, so the title can include row.Summary.
            doLocalize(new LocalizeParameters(Application.CurrentCulture, true, true, true));
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Only an OBJECTMODE gets a tree; for any other row the tree stays empty and saving writes
        /// nothing.
        /// </summary>
        private void LoadParts()
        {
            treeViewParts.Nodes.Clear();
            if (row is OBJECTMODE)
            {
                BELLERIA.BLL.Objects.OBJECTTYPE.Document document = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)row.Document;
                CreateTemplateStructure(ListR, document.PARTCollection);
                LoadTree(ListR, treeViewParts.Nodes);
            }
        }

        /// <summary>
        /// Clears the target collection, then adds one node per container and recurses into its
        /// children; the Tag lets the event handlers get back to the container.
        /// </summary>
        private void LoadTree(List<BContainer> list, TreeNodeCollection nodes)
        {
            nodes.Clear();
            foreach (BContainer B in list)
            {
                TreeNode node = new TreeNode(B.SR.Struct.Summary);
                node.Tag = B;
                nodes.Add(node);
                LoadTree(B.ChildSR, node.Nodes);
            }
        }

        /// <summary>
        /// Recursive: the child list is filled before the parent's own container is finished, and
        /// Clear makes a repeated load rebuild the list rather than append to it.
        /// </summary>
        private void CreateTemplateStructure(List<BContainer> listR, PARTCollection partCollection)
        {
            listR.Clear();
            OBJECTMODE M = (OBJECTMODE)row;
            for (int i = 0; i < partCollection.Count; i++)
            {
                BContainer B = new BContainer();
                PART P = partCollection[i];
                CreateTemplateStructure(B.ChildSR, P.PARTCollection);
                STRUCTRESTRICTION SR = (STRUCTRESTRICTION)M.STRUCTRESTRICTIONCollection.getTemplateRow;

                for (int j = 0; j < P.FIELDCollection.Count; j++)
                {
                    FIELDRESTRICTION FR = (FIELDRESTRICTION)SR.FIELDRESTRICTIONCollection.getTemplateRow;
                    FR.TheField = P.FIELDCollection[j];
                }
                B.SR = SR;
                FillPartResctriction(B, P);
                listR.Add(B);
            }
        }

        /// <summary>
        /// Struct is set first because the lookup compares against B.SR.Struct.ID, and the first
        /// restriction with the same part ID wins. With no match, all four part flags become True
        /// and every field is readable and writable. Example: a new part with fields X and Y gets
        /// Add, Delete, Edit and Read all True, and X and Y both allowRead and allowWrite true.
        /// </summary>
        private void FillPartResctriction(BContainer B, PART P)
        {
            B.SR.Struct = P;
            STRUCTRESTRICTION SR = null;
            OBJECTMODE M = (OBJECTMODE)row;

            for (int k = 0; k < M.STRUCTRESTRICTIONCollection.Count; k++)
            {
                STRUCTRESTRICTION S = M.STRUCTRESTRICTIONCollection[k];
                if (S.Struct.ID == B.SR.Struct.ID)
                {
                    SR = S;
                    break;
                }
            }
            if (SR != null)
            {
                B.SR.AllowAdd = SR.AllowAdd;
                B.SR.AllowDelete = SR.AllowDelete;
                B.SR.AllowEdit = SR.AllowEdit;
                B.SR.AllowRead = SR.AllowRead;
            }
            else
            {
                B.SR.AllowAdd = enumBoolean.True;
                B.SR.AllowDelete = enumBoolean.True;
                B.SR.AllowEdit = enumBoolean.True;
                B.SR.AllowRead = enumBoolean.True;

            }
            for (int j = 0; j < P.FIELDCollection.Count; j++)
            {
                FIELD F = P.FIELDCollection[j];

                FContainer fContainer = new FContainer();
                fContainer.F = F;
                FIELDRESTRICTION FR = null;
                if (SR != null)
                {
                    for (int i = 0; i < SR.FIELDRESTRICTIONCollection.Count; i++)
                    {
                        FIELDRESTRICTION F_ = SR.FIELDRESTRICTIONCollection[i];
                        // Field restrictions whose field is gone are deleted when met and skipped
                        // in the search.
                        if (F_.TheField == null)
                        {
                            ((Row)F_).Delete();
                            continue;
                        }
                        // A field is matched to its restriction by ID.
                        if (((Row)F).ID.Equals(F_.TheField.ID))
                        {
                            FR = F_;
                            break;
                        }
                    }
                }
                if (FR != null)
                {
                    // Any value other than enumBoolean.True counts as not allowed.
                    fContainer.allowWrite = FR.AllowModify == enumBoolean.True;
                    fContainer.allowRead = FR.AllowRead == enumBoolean.True;
                }
                else
                {
                    fContainer.allowWrite = true;
                    fContainer.allowRead = true;
                    
                }
                B.FR.Add(fContainer);
                
            }
        }

        /// <summary>
        /// Wired to both OK_Click and Save_Click. ReNumber must run before SaveData because
        /// SaveData copies the sequence numbers onto the rows.
        /// </summary>
        private void okButtons1_Save_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            if (row is OBJECTMODE)
            {
                ReNumber(ListR);
                SaveData(ListR);
            }
            Close();
        }

        /// <summary>
        /// Numbers restart at 1 in each sibling list and in each part's field list. Example: top
        /// parts A and B get 1 and 2; A's children C and D get 1 and 2; A's three fields get 1, 2
        /// and 3.
        /// </summary>
        private void ReNumber(List<BContainer> List)
        {
            int P = 1;
            foreach (var B in List)
            {
                B.sequence = P;
                P++;
                int F = 1;
                foreach (var item in B.FR)
                {
                    item.sequence = F;
                    F++;
                }
                ReNumber(B.ChildSR);
            }
        }

        /// <summary>
        /// Finds the part's restriction by part ID, or creates one with NewRow, and saves it before
        /// its field rows. Then it does the same for each field by field ID, and recurses into the
        /// child parts last.
        /// </summary>
        private void SaveData(List<BContainer> List)
        {
            OBJECTMODE OBJECTMODE = (OBJECTMODE)row;
            foreach (BContainer B in List)
            {
                STRUCTRESTRICTION SR_;

                SR_ = null;
                for (int k = 0; k < OBJECTMODE.STRUCTRESTRICTIONCollection.Count; k++)
                {
                    STRUCTRESTRICTION S = OBJECTMODE.STRUCTRESTRICTIONCollection[k];
                    if (S.Struct.ID.Equals(B.SR.Struct.ID))
                    {
                        SR_ = S;
                        break;
                    }
                }
                if (SR_ == null)
                {
                    SR_ = OBJECTMODE.STRUCTRESTRICTIONCollection.NewRow();
                }

                SR_.Struct = B.SR.Struct;
                SR_.AllowAdd = B.SR.AllowAdd;
                SR_.AllowDelete = B.SR.AllowDelete;
                SR_.AllowEdit = B.SR.AllowEdit;
                SR_.AllowRead = B.SR.AllowRead;
                SR_.Sequence = B.sequence;
                SR_.Save();
                foreach (FContainer F in B.FR)
                {
                    FIELDRESTRICTION FR = null;
                    for (int i = 0; i < SR_.FIELDRESTRICTIONCollection.Count; i++)
                    {
                        // Rows with no field cannot match and are left as they are.
                        if (SR_.FIELDRESTRICTIONCollection[i].TheField != null && SR_.FIELDRESTRICTIONCollection[i].TheField.ID.Equals(F.F.ID))
                        {
                            FR = SR_.FIELDRESTRICTIONCollection[i];
                            break;
                        }
                    }
                    if (FR == null)
                    {
                        FR = SR_.FIELDRESTRICTIONCollection.NewRow();
                    }
                    FR.Sequence = F.sequence;
                    // The field is set even on a matched row, so a new row from NewRow gets it
                    // too.
                    FR.TheField = F.F;
                    if (F.allowWrite)
                    {
                        FR.AllowModify = enumBoolean.True;
                    }
                    else
                    {
                        FR.AllowModify = enumBoolean.False;
                    }
                    if (F.allowRead)
                    {
                        FR.AllowRead = enumBoolean.True;
                    }
                    else
                    {
                        FR.AllowRead = enumBoolean.False;
                    }
                    FR.Save();
                }
                SaveData(B.ChildSR);
            }
        }

        private void okButtons1_Cancel_Click(object sender, EventArgs e)
        {
            // Nothing is written here; the edited containers are dropped with the form.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Setting Checked raises the CheckedChanged handlers, but SelectedNode already points to
        /// the new node, so they only write the same values back. The field panel is cleared and
        /// rebuilt on every selection.
        /// </summary>
        private void treeViewParts_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (treeViewParts.SelectedNode != null)
            {
                if (treeViewParts.SelectedNode.Tag is BContainer)
                {
                    BContainer P = (treeViewParts.SelectedNode.Tag as BContainer);
                    checkBoxAdd.Checked = P.SR.AllowAdd == enumBoolean.True;
                    checkBoxDelete.Checked = P.SR.AllowDelete == enumBoolean.True;
                    checkBoxRead.Checked = P.SR.AllowRead == enumBoolean.True;
                    checkBoxWrite.Checked = P.SR.AllowEdit == enumBoolean.True;
                    
                    flowLayoutPanel1.Controls.Clear();

                    foreach(FContainer F in P.FR)
                    {
                        FieldResctrictionUserControl fr = new FieldResctrictionUserControl();
                        fr.Init(F);
                        flowLayoutPanel1.Controls.Add(fr);
                    }
                }
            }
        }

        /// <summary>
        /// The title is set only once row is known; each label text is looked up under the
        /// control's name plus ".Text".
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                if (row != null) this.Text = string.Format(BELLERIA.Common.ResourceManager.Actions_ModeBuilder_ResourceManager.GetString("FORM_NAME"), row.Summary);
                label1.Text = BELLERIA.Common.ResourceManager.Actions_ModeBuilder_ResourceManager.GetString(label1.Name + ".Text");
                checkBoxRead.Text = BELLERIA.Common.ResourceManager.Actions_ModeBuilder_ResourceManager.GetString(checkBoxRead.Name + ".Text");
                checkBoxWrite.Text = BELLERIA.Common.ResourceManager.Actions_ModeBuilder_ResourceManager.GetString(checkBoxWrite.Name + ".Text");
                checkBoxDelete.Text = BELLERIA.Common.ResourceManager.Actions_ModeBuilder_ResourceManager.GetString(checkBoxDelete.Name + ".Text");
                checkBoxAdd.Text = BELLERIA.Common.ResourceManager.Actions_ModeBuilder_ResourceManager.GetString(checkBoxAdd.Name + ".Text");
            }

        }

        private void okButtons1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The Read box sets AllowRead on the selected part; with no selection it does nothing.
        /// </summary>
        private void checkBoxRead_CheckedChanged(object sender, EventArgs e)
        {
            if (treeViewParts.SelectedNode != null)
            {
                if (treeViewParts.SelectedNode.Tag is BContainer)
                {
                    BContainer P = (treeViewParts.SelectedNode.Tag as BContainer);
                    if (checkBoxRead.Checked)
                    {
                        P.SR.AllowRead = enumBoolean.True;
                    }
                    else
                    {
                        P.SR.AllowRead = enumBoolean.False;
                    }

                }
            }
        }

        /// <summary>
        /// The Write box maps to AllowEdit, the flag that SaveData stores as the part's edit
        /// permission.
        /// </summary>
        private void checkBoxWrite_CheckedChanged(object sender, EventArgs e)
        {
            if (treeViewParts.SelectedNode != null)
            {
                if (treeViewParts.SelectedNode.Tag is BContainer)
                {
                    BContainer P = (treeViewParts.SelectedNode.Tag as BContainer);
                    if (checkBoxWrite.Checked)
                    {
                        P.SR.AllowEdit = enumBoolean.True;
                    }
                    else
                    {
                        P.SR.AllowEdit = enumBoolean.False;
                    }
                }

            }
        }

        /// <summary>
        /// The Add box sets AllowAdd on the selected part.
        /// </summary>
        private void checkBoxAdd_CheckedChanged(object sender, EventArgs e)
        {
            if (treeViewParts.SelectedNode != null)
            {
                if (treeViewParts.SelectedNode.Tag is BContainer)
                {
                    BContainer P = (treeViewParts.SelectedNode.Tag as BContainer);
                    if (checkBoxAdd.Checked)
                    {
                        P.SR.AllowAdd = enumBoolean.True;
                    }
                    else
                    {
                        P.SR.AllowAdd = enumBoolean.False;
                    }

                }
            }
        }

        /// <summary>
        /// The Delete box sets AllowDelete on the selected part.
        /// </summary>
        private void checkBoxDelete_CheckedChanged(object sender, EventArgs e)
        {
            if (treeViewParts.SelectedNode != null)
            {
                if (treeViewParts.SelectedNode.Tag is BContainer)
                {
                    BContainer P = (treeViewParts.SelectedNode.Tag as BContainer);
                    if (checkBoxDelete.Checked)
                    {
                        P.SR.AllowDelete = enumBoolean.True;
                    }
                    else
                    {
                        P.SR.AllowDelete = enumBoolean.False;
                    }
                }
            }
        }
    }
}

/*
 * Edits the comment and background colour of one report grid cell, whose PieceCode, TableCode,
 * HeaderCode and RowCode are taken from its JCellTag. Init supplies the GUI manager, document
 * control, notes helper and report document, and sets button images and tooltips; SetComment then
 * picks the active cell and shows its text. Each button handler does nothing unless all six
 * properties are set. A comment is added as a new row of the document's comment collection, and a
 * colour as a row of its colour collection matched by the four codes.
 */
using IXRIFEN.Resources.IXRIFEN.ICONS;
using System;
using System.Windows.Forms;

namespace IXRIFEN.ReportPartExtender
{
    public partial class CellCommentControl : UserControl
    {
        /// <summary>
        /// Every property starts null, so the button guards block all actions until both Init and
        /// SetComment have run.
        /// </summary>
        public CellCommentControl()
        {
            ActiveGridCell = null;
            GridNotes = null;
            DocumentControl = null;
            ReportDocument = null;
            ActiveTagCell = null;
            GUIManager = null;
            InitializeComponent();
        }

        public void Init(BELLERIA.GUI.Win.IGUIManager gUIManager, BELLERIA.GUI.Win.IDocumentControl documentControl,
            IXRIFEN.BLL.GridHelpers.GridNotes gridNotes, BELLERIA.BLL.Objects.RALDEVIK.Document reportDocument, bool disableButtons)
        {
            GridNotes = gridNotes;
            DocumentControl = documentControl;
            GUIManager = gUIManager;
            ReportDocument = reportDocument;
            buttonAddComment.Image = Resource.MRSTTPComment.ToBitmap();
            buttonSetCollor.Image = Resource.MRSTTPColor.ToBitmap();
            buttonClearColor.Image = Resource.MRSTTPColorReset.ToBitmap();
            toolTip1.SetToolTip(buttonAddComment, IXRIFEN.Resources.IXRIFEN.ReportPartExtender.Resource.toolTipAddComent);
            toolTip1.SetToolTip(buttonSetCollor, IXRIFEN.Resources.IXRIFEN.ReportPartExtender.Resource.toolTipSetColor);
            toolTip1.SetToolTip(buttonClearColor, IXRIFEN.Resources.IXRIFEN.ReportPartExtender.Resource.toolTipClearColor);

            // Hiding the panel leaves only the text box, which the designer creates disabled, so
            // the control becomes view-only.
            if (disableButtons)
            {
                panelButton.Visible = false;
            }
        }

        /// <summary>
        /// Nothing is checked here; the tag and cell are only stored for later button clicks.
        /// </summary>
        public void SetComment(JCellTag jtag, DataGridViewCell activeGridCell, string Comment)
        {
            ActiveGridCell = activeGridCell;
            ActiveTagCell = jtag;
            textBoxComment.Text = Comment;
        }

        private void buttonAddComment_Click(object sender, EventArgs e)
        {
            if (GUIManager == null || ReportDocument == null || ActiveTagCell == null || DocumentControl == null || GridNotes == null || ActiveGridCell == null)
            {
                return;
            }

            // The new comment row is prefilled with the cell's four codes and its PathNote, and
            // the user edits the rest in the row form.
            var newItem = ReportDocument.RALDEVIK_COMMENTSCollection.NewRow();
            newItem.PieceCode = ActiveTagCell.PieceCode;
            newItem.TableCode = ActiveTagCell.TableCode;
            newItem.HeaderCode = ActiveTagCell.HeaderCode;
            newItem.RowCode = ActiveTagCell.RowCode;
            newItem.AditionalNote = ActiveTagCell.PathNote;
            var formRow = GUIManager.RowForm(newItem, DocumentControl, false, "Введите комментарий");
            // Any result other than OK deletes the row so that no empty comment remains.
            if (formRow.ShowDialogForm() != DialogResult.OK)
            {
                newItem.Delete();
            }

            // Notes are reloaded from the whole document so the tooltip, path plus newline plus
            // note, reflects the comment just saved.
            GridNotes.Init(ReportDocument);
            ActiveTagCell.Note = GridNotes.GetCellNote(ActiveTagCell.PieceCode, ActiveTagCell.TableCode, ActiveTagCell.HeaderCode, ActiveTagCell.RowCode);
            ActiveGridCell.ToolTipText = ActiveTagCell.PathNote + Environment.NewLine + ActiveTagCell.Note;
            textBoxComment.Text = ActiveGridCell.ToolTipText;

        }

        /// <summary>
        /// Reads the tag from the cell argument, which must hold a JCellTag. When the tag has no
        /// colour a new row is made; otherwise the first row with the same four codes is reused,
        /// and a new row is made if none matches. The row is saved, then the tag and cell style are
        /// updated.
        /// </summary>
        private void addCellColor(System.Drawing.Color color, DataGridViewCell cell)
        {
            BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COLORS item = null;
            JCellTag jTag = (JCellTag)cell.Tag;
            if (!jTag.ColorValue.HasValue)
            {
                item = ReportDocument.RALDEVIK_COLORSCollection.NewRow();
            }
            else
            {
                foreach (BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COLORS ct in ReportDocument.RALDEVIK_COLORSCollection.UnfilteredRows)
                {
                    if (ct.PieceCode == jTag.PieceCode &&
                        ct.TableCode == jTag.TableCode &&
                        ct.HeaderCode == jTag.HeaderCode &&
                        ct.RowCode == jTag.RowCode
                        )
                    {
                        item = ct;
                        break;
                    }
                }
                if (item == null) item = ReportDocument.RALDEVIK_COLORSCollection.NewRow();
            }
            item.PieceCode = jTag.PieceCode;
            item.TableCode = jTag.TableCode;
            item.HeaderCode = jTag.HeaderCode;
            item.RowCode = jTag.RowCode;
            // ColorHelper turns the colour into the code stored on the row.
            item.ColorCode = BLL.GridHelpers.ColorHelper.Color4XML(color);
            item.Save();
            jTag.ColorValue = color;
            cell.Style.BackColor = color;
        }

        private void buttonSetCollor_Click(object sender, EventArgs e)
        {
            if (GUIManager == null || ReportDocument == null || ActiveTagCell == null || DocumentControl == null || GridNotes == null || ActiveGridCell == null)
            {
                return;
            }

            // Only OK applies the picked colour; cancelling leaves the cell as it was.
            var dresult = colorDialogCommon.ShowDialog();
            if (dresult == DialogResult.OK)
            {
                var color = colorDialogCommon.Color;
                addCellColor(color, ActiveGridCell);
            }
        }

        private void buttonClearColor_Click(object sender, EventArgs e)
        {
            if (GUIManager == null || ReportDocument == null || ActiveTagCell == null || DocumentControl == null || GridNotes == null || ActiveGridCell == null)
            {
                return;
            }

            BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COLORS item = null;
            foreach (BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COLORS ct in ReportDocument.RALDEVIK_COLORSCollection.UnfilteredRows)
            {
                if (ct.PieceCode == ActiveTagCell.PieceCode &&
                    ct.TableCode == ActiveTagCell.TableCode &&
                    ct.HeaderCode == ActiveTagCell.HeaderCode &&
                    ct.RowCode == ActiveTagCell.RowCode
                    )
                {
                    item = ct;
                    break;
                }
            }
            // With no matching row nothing changes, not even the cell's current back colour;
            // otherwise the row is deleted and the cell falls back to the grid's default back
            // colour.
            if (item != null)
            {
                item.Delete();
                ActiveTagCell.ColorValue = null;
                ActiveGridCell.Style.BackColor = ActiveGridCell.DataGridView.DefaultCellStyle.BackColor;
            }
        }
    }
}

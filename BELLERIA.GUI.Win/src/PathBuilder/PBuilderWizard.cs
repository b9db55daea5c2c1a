/*
 * Builds a path as an ordered list of Step records: init seeds it with a Row step for a given row,
 * and each action extends it by one or two steps. Every extending action copies context (Row,
 * Document, Field) from current_step into new Steps, appends them, makes the last one current,
 * then calls show to refresh the name boxes and the offered choices, and fillStepsInfo to redraw
 * the list. show decides which next moves are possible from the current StepType; ID-type steps
 * disable every choice and the step button, which ends the path. init must run before any click,
 * since every handler dereferences current_step, and Manager and GUIManager must be assigned
 * before the reference and child-part buttons are used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.PathBuilder
{
    public partial class PBuilderWizard : Form
    {
        /// <summary>
        /// Turns a row picked in a dialog (ID plus type name) into an IRow through GetRow; used by
        /// both "..." handlers.
        /// </summary>
        public IDocumentManager Manager { get; set; }
        /// <summary>
        /// Opens the row-picking dialog for field and child-part selection; a null result means
        /// nothing was chosen.
        /// </summary>
        public IGUIManager GUIManager { get; set; }

        /// <summary>
        /// Starts false in the constructor and becomes true only when OK is pressed with more than
        /// the initial step in the path.
        /// </summary>
        public bool Result { get; set; }

        /// <summary>
        /// The path built so far, in order; the list view shows one line per entry, and it is
        /// public so code holding the form can read it after the dialog closes.
        /// </summary>
        public List<Step> Steps = new List<Step>();

        /// <summary>
        /// The step from which the next move is made; null until init runs.
        /// </summary>
        Step current_step = null;

        public PBuilderWizard()
        {
            InitializeComponent();
            Result = false;
        }

        /// <summary>
        /// Seeds the path with a Row step that has no field, so the first choices offered are the
        /// row navigation ones; call once, before the form is shown.
        /// </summary>
        public void init(IRow row)
        {
            Step st = new Step();
            st.StepType = Step.enumStepType.Row;
            st.Field = null;
            st.Row = row;
            Steps.Add(st);
            current_step = st;
            show(st);
            fillStepsInfo();
        }

        /// <summary>
        /// Fills the three read-only boxes with names resolved for the step, then sets which radio
        /// buttons and "..." buttons are usable for its StepType.
        /// </summary>
        protected void show(Step step)
        {
            string field_name = string.Empty;
            string part_name = string.Empty;
            string ot_name = string.Empty;

            // A field step holds the field's definition row, so its name is read from that row's
            // Name value.
            if (step.Field != null)
                field_name = step.Field.FieldByName("Name").TypedValue.ToString();
            else
                field_name = string.Empty;

            
            // Part name prefers the step's own row (display value), falling back to the parent row
            // of the field definition.
            if (step.Row != null)
                part_name = step.Row.FieldByName("Name").ViewValue.ToString();
            else
            {
                if (step.Field != null && step.Field.ParentRow != null)
                {
                    part_name = step.Field.ParentRow.FieldByName("Name").TypedValue.ToString();
                }
                else
                    part_name = string.Empty;
            }

           
            // Document name resolution order: the step's Document, then the RowCollection's
            // document, then the row's document, then the field parent row's document; empty if
            // none is found.
            if (step.Document != null)
                ot_name = step.Document.Name;
            else
            {
                if (step.RowCollection != null && step.RowCollection.Document!=null)
                {
                    ot_name = step.RowCollection.Document.Name;
                }
                else if (step.Row != null && step.Row.Document!=null)
                {
                    ot_name = step.Row.Document.Name;
                    // Side effect: the row's document is cached on the step, so steps that later
                    // copy current_step.Document receive it.
                    step.Document = step.Row.Document;
                }
                else if (step.Field != null && step.Field.ParentRow != null && step.Field.ParentRow.Document!=null)
                {
                    ot_name = step.Field.ParentRow.Document.Name;
                }
                else
                    ot_name = string.Empty;
            }

            // Both "..." buttons and all six ID/reference radios are hidden before the switch so
            // each case reveals only what applies; Enabled states are not reset here and carry
            // over from the previous step except where a case sets them.
            buttonThisRowReference.Visible = false;
            buttonChildPart.Visible = false;

            radioButtonDocumentID.Visible = false;
            radioButtonParentRowID.Visible = false;
            radioButtonParentTreeRowID.Visible = false;
            radioButtonID.Visible = false;
            radioButtonRefFieldValue_DocumentID.Visible = false;
            radioButtonRefFieldValue_RowID.Visible = false;

                switch (step.StepType)
                {
                    // From a document only its ID or a top-level child part can be chosen; row and
                    // reference navigation is disabled.
                    case Step.enumStepType.Document:
                        textBoxOT.Text = ot_name;
                        textBoxPart.Text = string.Empty;
                        textBoxField.Text = string.Empty;
                        radioButtonParentRow.Enabled = false;
                        radioButtonParentTreeRow.Enabled = false;
                        radioButtonDocument.Enabled = false;
                        radioButtonRefFromField.Enabled = false;
                        radioButtonRefFromThisRow.Enabled = false;

                        radioButtonDocumentID.Visible = true;

                        // Child parts are offered only when the document's "PART" piece exists and
                        // holds at least one entry.
                        if ((step.Document as BELLERIA.BLL.Document.IPieceCollection).PieceByKey("PART") != null && (step.Document as BELLERIA.BLL.Document.IPieceCollection).PieceByKey("PART").Count > 0)
                        {
                            radioButtonChildPart.Enabled = true;
                            buttonChildPart.Visible = true;
                        }
                        else
                            radioButtonChildPart.Enabled = false;
                        break;
                    // Following a reference is offered only when the field definition has
                    // RefToType or RefToPart set; RefToType is tested first, so it wins when both
                    // are set.
                    case Step.enumStepType.Field:
                        textBoxOT.Text = ot_name;
                        textBoxPart.Text = part_name;
                        textBoxField.Text = field_name;

                        radioButtonRefFromField.Enabled = false;
                        // Type references offer only the document ID option.
                        if (step.Field.FieldByName("RefToType").TypedValue != null)
                        {
                            radioButtonRefFromField.Enabled = true;

                            radioButtonRefFieldValue_DocumentID.Visible = true;
                            
                        }
                        else if (step.Field.FieldByName("RefToPart").TypedValue != null)
                        {
                            // Appends the referenced part's name, e.g. field "Client" referencing
                            // part "Orders" shows as "Client(Orders)"; part references offer both
                            // document ID and row ID.
                            textBoxField.Text += "(" + ((IRow)step.Field.FieldByName("RefToPart").TypedValue).FieldByName("Name").ViewValue.ToString() + ")";

                            radioButtonRefFromField.Enabled = true;

                            radioButtonRefFieldValue_DocumentID.Visible = true;
                            radioButtonRefFieldValue_RowID.Visible = true;
                        }

                        buttonThisRowReference.Enabled = false;
                        radioButtonParentRow.Enabled = false;
                        radioButtonParentTreeRow.Enabled = false;
                        radioButtonDocument.Enabled = false;
                        radioButtonRefFromThisRow.Enabled = false;
                        radioButtonChildPart.Enabled = false;
                        break;
                    // Row, ParentRow and ParentTreeRow steps share one layout with all row
                    // navigation and the four ID options.
                    case Step.enumStepType.Row:
                    case Step.enumStepType.ParentRow:
                    case Step.enumStepType.ParentTreeRow:

                        textBoxOT.Text = ot_name;
                        textBoxPart.Text = part_name;
                        textBoxField.Text = string.Empty;

                        buttonThisRowReference.Visible = true;
                        buttonThisRowReference.Enabled = true;
                        radioButtonParentRow.Enabled = true;
                        // Tree-parent navigation is enabled only when the row's Parent allows
                        // child rows.
                        if (step.Row != null && step.Row.Parent.AllowChildRows)
                            radioButtonParentTreeRow.Enabled = true;
                        else
                            radioButtonParentTreeRow.Enabled = false;
                        radioButtonDocument.Enabled = true;
                        radioButtonRefFromField.Enabled = false;
                        radioButtonRefFromThisRow.Enabled = true;

                        radioButtonDocumentID.Visible = true;
                        radioButtonParentRowID.Visible = true;
                        radioButtonParentTreeRowID.Visible = true;
                        radioButtonID.Visible = true;

                        // Child parts are offered only when the row's "PART" piece exists and is
                        // non-empty.
                        if ((step.Row as BELLERIA.BLL.Document.IPieceCollection).PieceByKey("PART") != null && (step.Row as BELLERIA.BLL.Document.IPieceCollection).PieceByKey("PART").Count > 0)
                        {
                            radioButtonChildPart.Enabled = true;
                            buttonChildPart.Visible = true;
                        }
                        else
                            radioButtonChildPart.Enabled = false;   
                        break;

                    // ID steps end the path: every choice and the step button are disabled, and
                    // button2 is not set enabled anywhere in this form, so no further step can be
                    // made.
                    case Step.enumStepType.RowID:
                    case Step.enumStepType.ParentRowID:
                    case Step.enumStepType.ParentTreeRowID:
                    case Step.enumStepType.DocumentID:
                    case Step.enumStepType.Document_ID_from_DocRef:
                    case Step.enumStepType.Document_ID_from_RowRef:
                    case Step.enumStepType.Row_ID_from_RowRef:
                        radioButtonChildPart.Enabled = false;
                        radioButtonDocument.Enabled = false;
                        radioButtonDocumentID.Enabled = false;
                        radioButtonID.Enabled = false;
                        radioButtonParentRow.Enabled = false;
                        radioButtonParentRowID.Enabled = false;
                        radioButtonParentTreeRow.Enabled = false;
                        radioButtonParentTreeRowID.Enabled = false;
                        radioButtonRefFromField.Enabled = false;
                        radioButtonRefFromThisRow.Enabled = false;
                        radioButtonRefFieldValue_DocumentID.Enabled = false;
                        radioButtonRefFieldValue_RowID.Enabled = false;
                        button2.Enabled = false;
                        break;


                }
        }

        /// <summary>
        /// Lets the user pick a field whose Row_ParentRowID equals the current row's ID, then
        /// appends a Field step that keeps the current row and document.
        /// </summary>
        private void buttonThisRowReference_Click(object sender, EventArgs e)
        {
            // A null result leaves the path unchanged; the list is still refreshed below.
            IRowInfo ri = GUIManager.ShowRowReferenceDialog("OBJECTTYPE","FIELD", FilterHelper.CreateSimpleFilter("Row_ParentRowID",FDFilter_operand.equal,current_step.Row.ID));
            if (ri != null)
            {
                radioButtonRefFromThisRow.Checked = false;
                Step st = new Step();
                st.Field = Manager.GetRow(ri.ID, ri.TypeName);
                st.Row = current_step.Row;
                st.Document = current_step.Document;
                st.StepType = Step.enumStepType.Field;
                Steps.Add(st);
                // show reads only its argument, so calling it before current_step is updated gives
                // the same display.
                show(st);
                current_step = st;
            }
            fillStepsInfo();
        }

        /// <summary>
        /// Rebuilds the list from scratch from each Step's ToString, so it always mirrors Steps in
        /// order.
        /// </summary>
        private void fillStepsInfo()
        {
            listView1.Clear();
            foreach (Step st in Steps)
            {
                listView1.Items.Add(st.ToString());
            }
        }

        /// <summary>
        /// Performs at most one move per click, chosen by the first checked radio in this order,
        /// then unchecks it so the next click needs a fresh choice; with nothing checked the click
        /// does nothing.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (radioButtonRefFromField.Checked)
            {
                // Following a reference needs a field definition; without one the radio stays
                // checked.
                if (current_step.Field == null)
                    return;
                makeRefStepField_fromField();
                radioButtonRefFromField.Checked = false;
            }
            else if (radioButtonDocument.Checked)
            {
                // A document step is made only from a step that has a row; the radio is cleared
                // either way.
                if (current_step.Row != null)
                    makeDocumentStep_fromRow();
                radioButtonDocument.Checked = false;
            }
            else if (radioButtonParentRow.Checked)
            {
               makeParentRowStep_fromRow();
                radioButtonParentRow.Checked = false;
            }
            else if (radioButtonParentTreeRow.Checked)
            {
                makeParentTreeRowStep_fromRow();
                radioButtonParentTreeRow.Checked = false;
            }
            else if (radioButtonID.Checked)
            {
                makeIDStep_fromRow();
                radioButtonID.Checked = false;
            }
            else if (radioButtonDocumentID.Checked)
            {
                makeDocumentIDStep_fromRow();
                radioButtonDocumentID.Checked = false;
            }
            else if (radioButtonParentRowID.Checked)
            {
                makeParentRowIDStep_fromRow();
                radioButtonParentRowID.Checked = false;
            }
            else if (radioButtonParentTreeRowID.Checked)
            {
                makeParentTreeRowIDStep_fromRow();
                radioButtonParentTreeRowID.Checked = false;
            }
            else if (radioButtonRefFieldValue_RowID.Checked)
            {
                makeRowInfo_RowIDStep_fromField();
                radioButtonRefFieldValue_RowID.Checked = false;
            }
            else if (radioButtonRefFieldValue_DocumentID.Checked)
            {
                makeXInfo_DocumentIDStep_fromField();
                radioButtonRefFieldValue_DocumentID.Checked = false;
            }

        }

        /// <summary>
        /// The step type depends on which reference the field has; if neither RefToType nor
        /// RefToPart is set, StepType keeps the default from Step's constructor.
        /// </summary>
        private void makeXInfo_DocumentIDStep_fromField()
        {
            Step st = new Step();
            if (current_step.Field.FieldByName("RefToType").TypedValue != null)
            {
                st.StepType = Step.enumStepType.Document_ID_from_DocRef;
            }
            else if (current_step.Field.FieldByName("RefToPart").TypedValue != null)
            {
                st.StepType = Step.enumStepType.Document_ID_from_RowRef;
            }
            st.Field = current_step.Field;
            st.Row = current_step.Row;
            st.Document = current_step.Document;
            // The ID steps below yield a single value per source, hence one_to_one.
            st.StepDimension = Step.enumStepDimension.one_to_one;

            Steps.Add(st);
            current_step = st;
            show(st);
            fillStepsInfo();
        }

        /// <summary>
        /// Appends a step taking the row ID from a part reference; offered by show only for
        /// RefToPart fields.
        /// </summary>
        private void makeRowInfo_RowIDStep_fromField()
        {
            Step st = new Step();
            st.StepType = Step.enumStepType.Row_ID_from_RowRef;
            st.Field = current_step.Field;
            st.Row = current_step.Row;
            st.Document = current_step.Document;
            st.StepDimension = Step.enumStepDimension.one_to_one;

            Steps.Add(st);
            current_step = st;
            show(st);
            fillStepsInfo();
        }

        /// <summary>
        /// This and the next three makers copy row and document from the current step and become
        /// current; show then treats them as terminal ID steps.
        /// </summary>
        private void makeParentTreeRowIDStep_fromRow()
        {
            Step st = new Step();
            st.StepType = Step.enumStepType.ParentTreeRowID;
            st.Row = current_step.Row;
            st.Document = current_step.Document;
            st.StepDimension = Step.enumStepDimension.one_to_one;

            Steps.Add(st);

            current_step = st;
            show(st);
            fillStepsInfo();
        }

        private void makeParentRowIDStep_fromRow()
        {
            Step st = new Step();
            st.StepType = Step.enumStepType.ParentRowID;
            st.Row = current_step.Row;
            st.Document = current_step.Document;
            st.StepDimension = Step.enumStepDimension.one_to_one;

            Steps.Add(st);
            current_step = st;
            show(st);
            fillStepsInfo();
        }

        private void makeDocumentIDStep_fromRow()
        {
            Step st = new Step();
            st.StepType = Step.enumStepType.DocumentID;
            st.Row = current_step.Row;
            st.Document = current_step.Document;
            st.StepDimension = Step.enumStepDimension.one_to_one;

            Steps.Add(st);
            current_step = st;
            show(st);
            fillStepsInfo();
        }

        private void makeIDStep_fromRow()
        {
            Step st = new Step();
            st.StepType = Step.enumStepType.RowID;
            st.Row = current_step.Row;
            st.Document = current_step.Document;
            st.StepDimension = Step.enumStepDimension.one_to_one;

            Steps.Add(st);
            current_step = st;
            show(st);
            fillStepsInfo();
        }

        /// <summary>
        /// Proceeds only when the current row's PartType value is exactly 2; otherwise nothing is
        /// added while the caller still clears the radio.
        /// </summary>
        private void makeParentTreeRowStep_fromRow()
        {
            if (!((int)current_step.Row.FieldByName("PartType").TypedValue == 2))
                return;
            // Adds a ParentTreeRow marker step, then a Row step on the same row so the next
            // choices are row navigation.
            Step st = new Step();
            st.StepType = Step.enumStepType.ParentTreeRow;
            st.Row = current_step.Row;
            st.Document = current_step.Document;
            st.StepDimension = Step.enumStepDimension.one_to_one;
            Steps.Add(st);

            Step st1 = new Step();
            st1.StepType = Step.enumStepType.Row;
            st1.Row = current_step.Row;
            st1.Document = current_step.Document;
            st1.StepDimension = Step.enumStepDimension.one_to_one;
            Steps.Add(st1);
            current_step = st1;
            show(st1);
            fillStepsInfo();
        }

        /// <summary>
        /// Needs a ParentTreeRow; without one nothing is added.
        /// </summary>
        private void makeParentRowStep_fromRow()
        {
            if (current_step.Row.ParentTreeRow == null)
                return;
            // Adds a ParentRow marker step followed by a Row step on the ParentTreeRow, both
            // taking the document from the current row rather than from current_step.Document.
            Step st = new Step();
            st.StepType = Step.enumStepType.ParentRow;
            st.Row = current_step.Row;
            st.Document = current_step.Row.Document;
            st.StepDimension = Step.enumStepDimension.one_to_one;
            Steps.Add(st);

            Step st1 = new Step();
            st1.StepType = Step.enumStepType.Row;
            st1.Row = current_step.Row.ParentTreeRow;
            st1.Document = current_step.Row.Document;
            st1.StepDimension = Step.enumStepDimension.one_to_one;
            Steps.Add(st1);
            current_step = st1;
            show(st1);
            fillStepsInfo();
        }

        /// <summary>
        /// Moves to the current row's document; no StepDimension is set, so the Step default
        /// applies.
        /// </summary>
        private void makeDocumentStep_fromRow()
        {
            Step st = new Step();
            st.StepType = Step.enumStepType.Document;
            st.Document = current_step.Row.Document;
            Steps.Add(st);
            current_step = st;
            show(st);
            fillStepsInfo();
        }

        /// <summary>
        /// Follows the field's reference: RefToType yields a Document step for the referenced row's
        /// document, RefToPart yields a Row step on the referenced part row; with neither set
        /// nothing happens.
        /// </summary>
        private void makeRefStepField_fromField()
        {
            if (current_step.Field.FieldByName("RefToType").TypedValue != null)
            {
                Step st1 = new Step();
                st1.StepType = Step.enumStepType.Document;
                st1.Document = ((IRow)current_step.Field.FieldByName("RefToType").TypedValue).Document;
                Steps.Add(st1);
                current_step = st1;
                show(st1);
                fillStepsInfo();
            }
            else if (current_step.Field.FieldByName("RefToPart").TypedValue != null)
            {
                Step st1 = new Step();
                st1.StepType = Step.enumStepType.Row;
                st1.Row = (IRow)current_step.Field.FieldByName("RefToPart").TypedValue;
                st1.Document = st1.Row.Document;
                current_step = st1;
                Steps.Add(st1);
                show(st1);
                fillStepsInfo();
            }   
        }

        /// <summary>
        /// Lets the user pick a child part and appends a RowCollection step for it followed by a
        /// Row step on the same part row, so further moves start from that part.
        /// </summary>
        private void buttonChildPart_Click(object sender, EventArgs e)
        {
            radioButtonChildPart.Checked=false;
            BELLERIA.IFDFilter filter = null;
            if (current_step.StepType == Step.enumStepType.Document)
            {
                // From a document the filter keeps rows of that document whose Row_ParentTreeRowID
                // is null; the cast to a filter group is needed to add the second condition.
                filter = FilterHelper.CreateSimpleFilter("DocumentID", FDFilter_operand.equal, current_step.Document.DocumentID);
                (filter as BELLERIA.IFDFilterGroup).AddFilter("Row_ParentTreeRowID", FDFilter_operand.equal_null, null);
            }
            else if (current_step.Row != null)
                filter = FilterHelper.CreateSimpleFilter("Row_ParentTreeRowID", FDFilter_operand.equal, current_step.Row.ID);
            else
                return;

            IRowInfo ri = GUIManager.ShowRowReferenceDialog("OBJECTTYPE","PART", filter);
            if (ri != null)
            {
                Step st = new Step();
                st.StepType = Step.enumStepType.RowCollection;
                st.Field = null;
                st.RowCollection = Manager.GetRow(ri.ID, ri.TypeName);
                // PartType sets the dimension: 0 gives one_to_one; 1, 2, 4 and 6 give one_to_many;
                // any other value returns before anything is added and skips the refresh below.
                int part_type = (int)st.RowCollection.FieldByName("PartType").TypedValue;
                switch (part_type)
                {
                    case 0:
                        st.StepDimension = Step.enumStepDimension.one_to_one;
                        break;
                    case 1:
                    case 2:
                    case 4:
                    case 6:
                        st.StepDimension = Step.enumStepDimension.one_to_many;
                        break;
                    default:
                        return;
                }

                st.Document = st.RowCollection.Document;
                Steps.Add(st);
                
                // The Row step on the same part row lets later moves treat the chosen part as a
                // row.
                Step st1 = new Step();
                st1.StepType = Step.enumStepType.Row;
                st1.Field = null;
                st1.Row = st.RowCollection;
                st1.RowCollection = null;
                st1.Document = st1.Row.Document;

                Steps.Add(st1);
                show(st1);
                current_step = st1;
            }
            fillStepsInfo();
            // Re-shows the current step so the display matches it after either a successful pick
            // or a cancelled dialog.
            show(current_step);
        }

        /// <summary>
        /// Accepts the path only when it holds more than the initial step, otherwise closes with
        /// Cancel and Result stays false.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (Steps.Count>1)
            {
                this.DialogResult = DialogResult.OK;
                Result = true;
            }
            else
                this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}

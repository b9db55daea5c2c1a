/*
 * Describes one step of a path built over document rows: the field, row, row collection or
 * document it points at, plus its kind and dimension. StepPartType classifies the step by the
 * PartType field of the first row it can reach. ToString joins the names of the step's targets
 * into one colon-separated key, and fills Document from Row when Document was unset.
 */
using BELLERIA.BLL.Document;
using System;

namespace BELLERIA.GUI.Win.PathBuilder {
    public class Step {
        public enumStepType StepType { get; set; }
        public IRow Row { get; set; }
        public IRow Field { get; set; }
        public IRow RowCollection { get; set; }
        public IDocument Document { get; set; }
        public enumStepDimension StepDimension { get; set; }

        public enum enumStepType {
            Field = 1,
            Row = 2,
            RowCollection = 3,
            Document = 4,
            ParentRow = 5,
            ParentTreeRow = 6,
            RowID = 7,
            ParentRowID = 8,
            ParentTreeRowID = 9,
            DocumentID = 10,
            Document_ID_from_DocRef = 11,
            Document_ID_from_RowRef = 12,
            Row_ID_from_RowRef = 13,
            // The step kinds that the field filter builder (BELLERIA.GUI.Win.Actions.FieldFilterBuilder) tells apart; this builder
            // makes the document step under its short name and none of the other four.
            StepTypeDocument = Document,
            StepTypeTableDetail = 14,
            StepTypeTableObject = 15,
            StepTypeClass = 16,
            StepTypeKind = 17,
            StepTypePart = 18
        }

        public enum enumStepPartType {
            row = 0,
            collection = 1,
            tree = 2,
            no_data = 3
        }
        /// <summary>
        /// How many targets one source maps to across the step; ToString writes the member name,
        /// such as one_to_many.
        /// </summary>
        public enum enumStepDimension {
            one_to_one = 0,
            one_to_many = 1,
            many_to_many = 2
        }
        /// <summary>
        /// Reads PartType from Row first, then RowCollection, then Field's parent row, and folds
        /// the raw value into enumStepPartType. Values 0 to 2 pass through, 3 and 5 become no_data,
        /// and 4 and 6 become collection. Any other value, including the -1 left when none of the
        /// three rows is set, falls through the switch and keeps row (0).
        /// </summary>
        public int StepPartType {
            get {
                int result = (int)enumStepPartType.row;
                int rowPartType = -1;   // Something that should not appear in the code below. will signify a problem
                if (Row != null) {
                    rowPartType = (int)Row.FieldByName("PartType").TypedValue;
                } else if (RowCollection != null) {
                    rowPartType = (int)RowCollection.FieldByName("PartType").TypedValue;
                } else if ((Field != null) && (Field.ParentRow != null)) {
                    rowPartType = (int)Field.ParentRow.FieldByName("PartType").TypedValue;
                }
                switch (rowPartType) {
                    case (int)enumStepPartType.row:
                    case (int)enumStepPartType.collection:
                    case (int)enumStepPartType.tree: {
                            result = rowPartType;
                            break;
                        }
                    // For example, a raw PartType of 5 yields 3 (no_data), while 6 falls to the
                    // next case and yields 1 (collection).
                    case 3:
                    case 5: {
                            result = (int)enumStepPartType.no_data;
                            break;
                        }
                    case 4:
                    case 6: {
                            result = (int)enumStepPartType.collection;
                            break;
                        }
                }
                return result;
            }
        }
        /// <summary>
        /// A new step is a one-to-one Field step with no targets, so StepPartType returns row until
        /// Row, RowCollection or Field is set.
        /// </summary>
        public Step() {
            StepType = enumStepType.Field;
            Row = null;
            RowCollection = null;
            Document = null;
            Field = null;
            StepDimension = enumStepDimension.one_to_one;
        }
        public override string ToString() {
            string rt = String.Empty;
            string strField = string.Empty;
            string strRow = string.Empty;
            string strRowCollection = string.Empty;
            string strDocument = string.Empty;
            if (Field != null) strField = (Field.FieldByName("Name").TypedValue).ToString();
            else strField = string.Empty;
            // When Row is unset, the row name falls back to Field's parent row; Row is read
            // through ViewValue, while that fallback reads TypedValue.
            if (Row != null) strRow = (Row.FieldByName("Name").ViewValue).ToString();
            else {
                if ((Field != null) && (Field.ParentRow != null)) {
                    strRow = (Field.ParentRow.FieldByName("Name").TypedValue).ToString();
                } else strRow = string.Empty;
            }
            if (RowCollection != null) {
                strRowCollection = (RowCollection.FieldByName("Name").ViewValue).ToString();
            }
            // When Document is unset, it is looked up from RowCollection, then Row, then Field's
            // parent row. Only the Row branch also stores the result in Document, so later calls
            // skip that search.
            if (Document != null) strDocument = Document.Name;
            else {
                if ((RowCollection != null) && (RowCollection.Document != null)) {
                    strDocument = RowCollection.Document.Name;
                } else if ((Row != null) && (Row.Document != null)) {
                    strDocument = Row.Document.Name;
                    Document = Row.Document;
                } else if ((Field != null) && (Field.ParentRow != null) && (Field.ParentRow.Document != null)) {
                    strDocument = Field.ParentRow.Document.Name;
                } else strDocument = string.Empty;
            }
            // Gives six colon-separated parts ending in a semicolon, with empty parts for unset
            // targets. For example, a step with only Field set, under row Customer of document
            // Orders, gives Field:Orders::Customer:Name:one_to_one;
            rt = StepType.ToString() + ":" + strDocument + ":" + strRowCollection + ":" + strRow + ":" + strField + ":" + StepDimension.ToString() + ";";
            return rt;
        }
    }
}

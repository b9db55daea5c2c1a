/*
 * Builds a currency row with six fields: the numeric and letter codes, capacity, two names and a
 * country reference. Every constructor sets the row and document type names and calls initRow,
 * which registers the fields under the F_N_ names. initRow also keeps typed references for the
 * FIELD_ accessors and value properties, and loadFieldsBack restores those references from the
 * field collection. Template rows skip saving and report their type name as summary. The constants
 * class turns the same resources and F_N_ names into a per-culture caption and the default journal
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.STDCurrency
{
    /// <summary>
    /// The row of the currencies' dictionary (part STDCurrencyMain), written from what its document, collection and
    /// resources name: the fields are those whose captions Resources.STDCurrencyMain holds.
    /// </summary>
    public class STDCurrencyMain : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Filled in initRow only for a non-template row that belongs to a document; otherwise it
        /// stays null.
        /// </summary>
        protected IRow rowtemplate;

        /// <summary>
        /// These names key the field collection in initRow and loadFieldsBack and name the default
        /// view columns, so a change must be made in all three places at once.
        /// </summary>
        public const string F_N_CurrencyIntCode = "CurrencyIntCode";
        public const string F_N_CurrencyStringCode = "CurrencyStringCode";
        public const string F_N_CurrencyCapacity = "CurrencyCapacity";
        public const string F_N_CurrencyNameOKV = "CurrencyNameOKV";
        public const string F_N_CurrencyNameISO4217 = "CurrencyNameISO4217";
        public const string F_N_CurrencyCoutry = "CurrencyCoutry";

        private FieldInt CurrencyIntCode_ = null;
        private FieldString CurrencyStringCode_ = null;
        private FieldInt CurrencyCapacity_ = null;
        private FieldString CurrencyNameOKV_ = null;
        private FieldString CurrencyNameISO4217_ = null;
        private FieldRow CurrencyCoutry_ = null;

        public FieldInt FIELD_CurrencyIntCode { get { return CurrencyIntCode_; } }
        public FieldString FIELD_CurrencyStringCode { get { return CurrencyStringCode_; } }
        public FieldInt FIELD_CurrencyCapacity { get { return CurrencyCapacity_; } }
        public FieldString FIELD_CurrencyNameOKV { get { return CurrencyNameOKV_; } }
        public FieldString FIELD_CurrencyNameISO4217 { get { return CurrencyNameISO4217_; } }
        public FieldRow FIELD_CurrencyCoutry { get { return CurrencyCoutry_; } }

        /// <summary>
        /// Each property forwards to its field's Value; nothing is cached on the row itself.
        /// </summary>
        public int CurrencyIntCode { get { return CurrencyIntCode_.Value; } set { CurrencyIntCode_.Value = value; } }
        public string CurrencyStringCode { get { return CurrencyStringCode_.Value; } set { CurrencyStringCode_.Value = value; } }
        public int CurrencyCapacity { get { return CurrencyCapacity_.Value; } set { CurrencyCapacity_.Value = value; } }
        public string CurrencyNameOKV { get { return CurrencyNameOKV_.Value; } set { CurrencyNameOKV_.Value = value; } }
        public string CurrencyNameISO4217 { get { return CurrencyNameISO4217_.Value; } set { CurrencyNameISO4217_.Value = value; } }
        public IRow CurrencyCoutry { get { return CurrencyCoutry_.Value; } set { CurrencyCoutry_.Value = value; } }

        /// <summary>
        /// Constructor for a new row. isNew is set before initRow, and the ID is written afterwards
        /// inside its own onload bracket, because initRow lowers onload on exit.
        /// </summary>
        public STDCurrencyMain(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            typeName_ = "STDCurrencyMain";
            documentTypeName_ = "STDCurrency";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
        }

        /// <summary>
        /// Builds the fields only, leaving isNew and the ID as the base constructor set them.
        /// </summary>
        public STDCurrencyMain(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
            typeName_ = "STDCurrencyMain";
            documentTypeName_ = "STDCurrency";
            initRow(parent, parentRow);
        }

        public STDCurrencyMain(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            typeName_ = "STDCurrencyMain";
            documentTypeName_ = "STDCurrency";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// Full constructor, used by Copy. typeName_ is reassigned after the base call, so it ends
        /// as STDCurrencyMain whatever typeName holds.
        /// </summary>
        public STDCurrencyMain(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            typeName_ = "STDCurrencyMain";
            documentTypeName_ = "STDCurrency";
            initRow(parent, parentRow);
        }

        private void initRow(IRowCollection parent, IRow parentRow)
        {
            // This row type reports RowDataType.Collection, and its caption comes from the
            // resource class.
            rowDataType_ = RowDataType.Collection;
            current_caption_ = Resources.STDCurrencyMain.STDCurrencyMain_Caption;
            // Template rows and rows without a document do not request a template, so building the
            // template row never asks for itself.
            if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("STDCurrencyMain");
            fieldRemove("ParentRowID");
            onload = true;
            summary_template_ = "";

            // CurrencyIntCode starts at 0 and CurrencyCapacity below starts at 1; both are ints
            // read by the value properties.
            CurrencyIntCode_ = new FieldInt(F_N_CurrencyIntCode, new object[] { 0 });
            CurrencyIntCode_.CodeName = "Int";
            CurrencyIntCode_.AllowDBNull = true;
            CurrencyIntCode_.Caption = Resources.STDCurrencyMain.FIELD_CurrencyIntCode_Caption;
            CurrencyIntCode_.ParentRow = this;
            fieldAdd(F_N_CurrencyIntCode, CurrencyIntCode_);

            CurrencyStringCode_ = new FieldString(F_N_CurrencyStringCode, string.Empty);
            CurrencyStringCode_.CodeName = "String";
            CurrencyStringCode_.AllowDBNull = true;
            CurrencyStringCode_.Caption = Resources.STDCurrencyMain.FIELD_CurrencyStringCode_Caption;
            CurrencyStringCode_.ParentRow = this;
            fieldAdd(F_N_CurrencyStringCode, CurrencyStringCode_);

            CurrencyCapacity_ = new FieldInt(F_N_CurrencyCapacity, new object[] { 1 });
            CurrencyCapacity_.CodeName = "Int";
            CurrencyCapacity_.AllowDBNull = true;
            CurrencyCapacity_.Caption = Resources.STDCurrencyMain.FIELD_CurrencyCapacity_Caption;
            CurrencyCapacity_.ParentRow = this;
            fieldAdd(F_N_CurrencyCapacity, CurrencyCapacity_);

            // The name is the row's summary, so it is the one field a currency must have.
            CurrencyNameOKV_ = new FieldString(F_N_CurrencyNameOKV, string.Empty);
            CurrencyNameOKV_.CodeName = "String";
            // AllowDBNull false makes the name the only non-nullable field of the row.
            CurrencyNameOKV_.AllowDBNull = false;
            CurrencyNameOKV_.Caption = Resources.STDCurrencyMain.FIELD_CurrencyNameOKV_Caption;
            CurrencyNameOKV_.ParentRow = this;
            fieldAdd(F_N_CurrencyNameOKV, CurrencyNameOKV_);

            CurrencyNameISO4217_ = new FieldString(F_N_CurrencyNameISO4217, string.Empty);
            CurrencyNameISO4217_.CodeName = "String";
            CurrencyNameISO4217_.AllowDBNull = true;
            CurrencyNameISO4217_.Caption = Resources.STDCurrencyMain.FIELD_CurrencyNameISO4217_Caption;
            CurrencyNameISO4217_.ParentRow = this;
            fieldAdd(F_N_CurrencyNameISO4217, CurrencyNameISO4217_);

            // The country reference uses this row's Manager and points to Country rows of the
            // STDCountry document.
            CurrencyCoutry_ = new FieldRow(F_N_CurrencyCoutry, Guid.Empty, this.Manager, "Country", "STDCountry", this);
            CurrencyCoutry_.CodeName = "RowReference";
            CurrencyCoutry_.AllowDBNull = true;
            CurrencyCoutry_.Caption = Resources.STDCurrencyMain.FIELD_CurrencyCoutry_Caption;
            CurrencyCoutry_.ParentRow = this;
            fieldAdd(F_N_CurrencyCoutry, CurrencyCoutry_);

            // ParentTreeRowID, when present, receives the tree parent's ID, or Guid.Empty if there
            // is none.
            if (FieldByName("ParentTreeRowID") != null)
                FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
            // The document subscribes the row only after all six fields exist.
            if (Document is IObjectSubscriber)
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            onload = false;
        }

        /// <summary>
        /// A template row reports success without calling the base save; the parameterless overload
        /// below keeps the same rule.
        /// </summary>
        public override bool Save(bool recursive)
        {
            return isTemplate_ ? true : base.Save(recursive);
        }

        public override bool Save()
        {
            return isTemplate_ ? true : base.Save();
        }

        /// <summary>
        /// No pieces are exposed by key, so callers get null for every key.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            return null;
        }

        /// <summary>
        /// The explicit IRow.Summary forwards to the override, so interface callers get the same
        /// text.
        /// </summary>
        string IRow.Summary { get { return Summary; } }
        public override string Summary
        {
            get
            {
                // For example, a template row gives its TypeName. Otherwise a name whose ViewValue
                // is null gives an empty string, and any other value gives its ToString().
                if (isTemplate_) return TypeName;
                return CurrencyNameOKV_.ViewValue == null ? string.Empty : CurrencyNameOKV_.ViewValue.ToString();
            }
        }

        public override IRow Copy()
        {
            // The clone is built through the full constructor with template false, then marked
            // isCopy_ before CopyTo runs.
            IRow clone = new STDCurrencyMain(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((STDCurrencyMain)clone).isCopy_ = true;
            CopyTo(clone);
            return clone;
        }

        protected override void loadFieldsBack()
        {
            // Restores the typed references by their F_N_ names. A field of another type under a
            // name makes the cast throw InvalidCastException, and the base call runs last.
            CurrencyIntCode_ = (FieldInt)fieldcollection[F_N_CurrencyIntCode];
            CurrencyStringCode_ = (FieldString)fieldcollection[F_N_CurrencyStringCode];
            CurrencyCapacity_ = (FieldInt)fieldcollection[F_N_CurrencyCapacity];
            CurrencyNameOKV_ = (FieldString)fieldcollection[F_N_CurrencyNameOKV];
            CurrencyNameISO4217_ = (FieldString)fieldcollection[F_N_CurrencyNameISO4217];
            CurrencyCoutry_ = (FieldRow)fieldcollection[F_N_CurrencyCoutry];
            base.loadFieldsBack();
        }

        /// <summary>
        /// No field here is localized, and the row reports itself as not loggable.
        /// </summary>
        public override bool IsHaveMultilanguageData { get { return false; } }
        public override bool IsLoggable { get { return false; } }
    }
}

namespace BELLERIA.BLL.Objects.STDCurrency.Constants
{
    /// <summary>The part STDCurrencyMain's caption and default view, as Document and Document_Constants call them.</summary>
    public static class STDCurrencyMain_Constants
    {
        /// <summary>
        /// Looks the caption up for the given culture; ResourceManager.GetString with a null
        /// culture uses the current UI culture.
        /// </summary>
        public static string STDCurrencyMain_Caption(CultureInfo culture)
        {
            return Resources.STDCurrencyMain.ResourceManager.GetString("STDCurrencyMain_Caption", culture);
        }

        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            // Starts from the system columns of RowViewHelper, then appends three of the six
            // fields: the numeric code sorted as a number, and the letter code and OKV name sorted
            // as strings. Capacity, the ISO 4217 name and the country do not appear in the default
            // view.
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            var rm = Resources.STDCurrencyMain.ResourceManager;
            // culture?.Name passes null when no culture is given, while the caption lookup then
            // falls back to the current UI culture.
            columns.Add(new FDJournalParameterColumn(STDCurrencyMain.F_N_CurrencyIntCode, rm.GetString("FIELD_CurrencyIntCode_Caption", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int32, typeof(FieldInt)));
            columns.Add(new FDJournalParameterColumn(STDCurrencyMain.F_N_CurrencyStringCode, rm.GetString("FIELD_CurrencyStringCode_Caption", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString)));
            columns.Add(new FDJournalParameterColumn(STDCurrencyMain.F_N_CurrencyNameOKV, rm.GetString("FIELD_CurrencyNameOKV_Caption", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString)));
            return columns;
        }
    }
}

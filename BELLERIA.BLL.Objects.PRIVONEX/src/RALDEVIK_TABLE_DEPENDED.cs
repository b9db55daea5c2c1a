/*
 * Defines one table row type with six typed fields: a document reference, two Boolean enums, two
 * dates and a date-time. It also defines a static class of field names, filter names and journal
 * column specs for that row. Every constructor runs the manual-code hooks around initRow, which
 * builds each field and registers it under its F_N_ name; loadFieldsBack later re-binds the typed
 * references by the same names. Typed properties read and write through the private field objects,
 * the _Summary properties turn their display values into text, and Summary combines them. Save,
 * Summary and PieceByKey all branch on isTemplate_ first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
    /// <summary>
    /// Зависимые от отчётов таблица.
  /// </summary>
    public class RALDEVIK_TABLE_DEPENDED : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Assigned in initRow only when the row has a document and is not a template; in every
        /// other case it stays null.
        /// </summary>
        protected IRow rowtemplate;

        
        /// <summary>
        /// Each FIELD_ property returns the field object itself, with its caption, nullability and
        /// view value, while the plain property of the same name gives only the stored value.
        /// </summary>
        public BELLERIA.BLL.Fields.GalbeTec FIELD_StatReportRef
        {
            get
            {
                return StatReportRef_;
            }
        }
        
        /// <summary>
        /// Each _Summary property returns an empty string rather than null when the field has no
        /// view value; otherwise it returns the view value's ToString text.
        /// </summary>
        public string StatReportRef_Summary {
            get
            {
                return FIELD_StatReportRef.ViewValue == null ? String.Empty : FIELD_StatReportRef.ViewValue.ToString();
            }
        }

	/// <summary>
	/// Reads and writes go straight through to the reference field's Value, so any checks on
	/// assignment belong to GalbeTec.
	/// </summary>
	public IDocument StatReportRef
        {
            get
            {
                return StatReportRef_.Value;
            }
            set
            {
                StatReportRef_.Value = value;
            }
        }
        
        public BELLERIA.BLL.Fields.FieldEnum FIELD_IsHavePrev
        {
            get
            {
                return IsHavePrev_;
            }
        }
        
        public string IsHavePrev_Summary {
            get
            {
                return FIELD_IsHavePrev.ViewValue == null ? String.Empty : FIELD_IsHavePrev.ViewValue.ToString();
            }
        }

	/// <summary>
	/// The stored integer is cast to enumBoolean, and a C# cast does not check that the number is a
	/// defined member; the field is created with -1.
	/// </summary>
	public enumBoolean IsHavePrev
        {
            get
            {
                return (enumBoolean)IsHavePrev_.Value;
            }
            set
            {
                // Stores the enum's underlying integer, which is the form the enum field keeps.
                IsHavePrev_.Value = (int)value;
            }
        }
        
        public BELLERIA.BLL.Fields.FieldDate FIELD_ActiveFrom
        {
            get
            {
                return ActiveFrom_;
            }
        }
        
        public string ActiveFrom_Summary {
            get
            {
                return FIELD_ActiveFrom.ViewValue == null ? String.Empty : FIELD_ActiveFrom.ViewValue.ToString();
            }
        }

	/// <summary>
	/// The getter reads the value through a FieldDateTime view of the FieldDate field.
	/// </summary>
	public DateTime ActiveFrom
        {
            get
            {
                return ((FieldDateTime)ActiveFrom_).Value;
            }
            // The setter rebuilds the value from year, month and day only, so the time of day is
            // dropped; a value at 14:30 is stored as 00:00 on the same day.
            set
            {
                ((FieldDateTime)ActiveFrom_).Value = new DateTime(value.Year, value.Month, value.Day);
            }
        }
        
        public BELLERIA.BLL.Fields.FieldDate FIELD_ActiveTo
        {
            get
            {
                return ActiveTo_;
            }
        }
        
        public string ActiveTo_Summary {
            get
            {
                return FIELD_ActiveTo.ViewValue == null ? String.Empty : FIELD_ActiveTo.ViewValue.ToString();
            }
        }

	/// <summary>
	/// Like ActiveFrom, the time part is dropped on write and the value is read through
	/// FieldDateTime.
	/// </summary>
	public DateTime ActiveTo
        {
            get
            {
                return ((FieldDateTime)ActiveTo_).Value;
            }
            set
            {
                ((FieldDateTime)ActiveTo_).Value = new DateTime(value.Year, value.Month, value.Day);
            }
        }
        
        public BELLERIA.BLL.Fields.FieldEnum FIELD_IsChangesApplied
        {
            get
            {
                return IsChangesApplied_;
            }
        }
        
        public string IsChangesApplied_Summary {
            get
            {
                return FIELD_IsChangesApplied.ViewValue == null ? String.Empty : FIELD_IsChangesApplied.ViewValue.ToString();
            }
        }

	/// <summary>
	/// Same int-to-enumBoolean cast as IsHavePrev, with the field also created at -1.
	/// </summary>
	public enumBoolean IsChangesApplied
        {
            get
            {
                return (enumBoolean)IsChangesApplied_.Value;
            }
            set
            {
                IsChangesApplied_.Value = (int)value;
            }
        }
        
        public BELLERIA.BLL.Fields.FieldDateTime FIELD_ApplaiedAt
        {
            get
            {
                return ApplaiedAt_;
            }
        }
        
        public string ApplaiedAt_Summary {
            get
            {
                return FIELD_ApplaiedAt.ViewValue == null ? String.Empty : FIELD_ApplaiedAt.ViewValue.ToString();
            }
        }

	/// <summary>
	/// Unlike the two date fields, this property keeps the full date and time exactly as given.
	/// </summary>
	public DateTime ApplaiedAt
        {
            get
            {
                return ApplaiedAt_.Value;
            }
            set
            {
                ApplaiedAt_.Value = value;
            }
        }

        #region constants

        /// <summary>
        /// These names are the keys used both by fieldAdd in initRow and by fieldcollection in
        /// loadFieldsBack, so changing one without the other breaks the lookups and casts.
        /// </summary>
        public const string F_N_StatReportRef = "StatReportRef";
        public const string F_N_IsHavePrev = "IsHavePrev";
        public const string F_N_ActiveFrom = "ActiveFrom";
        public const string F_N_ActiveTo = "ActiveTo";
        public const string F_N_IsChangesApplied = "IsChangesApplied";
        public const string F_N_ApplaiedAt = "ApplaiedAt";
        #endregion

        /// <summary>
        /// The six field references stay null until initRow runs; every constructor calls it.
        /// </summary>
        private BELLERIA.BLL.Fields.GalbeTec StatReportRef_ = null;
        private BELLERIA.BLL.Fields.FieldEnum IsHavePrev_ = null;
        private BELLERIA.BLL.Fields.FieldDate ActiveFrom_ = null;
        private BELLERIA.BLL.Fields.FieldDate ActiveTo_ = null;
        private BELLERIA.BLL.Fields.FieldEnum IsChangesApplied_ = null;
        private BELLERIA.BLL.Fields.FieldDateTime ApplaiedAt_ = null;

        /// <param name="IDnew">Идентификатор нового создаваемого объекта.</param>
        public RALDEVIK_TABLE_DEPENDED(IRowCollection parent, IRow parentRow, Guid IDnew)
            : base(parent, parentRow)
        {
            // Order in this constructor: the before hook, the type names, the new-row flag, field
            // setup, the ID write and then the after hook.
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TABLE_DEPENDED";
            documentTypeName_ = "PRIVONEX";
            // Only this constructor sets isNew itself; the others leave it as the base constructor
            // set it.
            isNew = true;
            initRow(parent, parentRow);
            
            // initRow has already reset onload to false, so it is raised again only around the ID
            // write and lowered straight after.
            onload = true;
            // The ID field comes from the base row, not from the six fields added here, and
            // receives the identifier passed by the caller.
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// No ID is written here, so the row keeps whatever ID the base row gives it.
        /// </summary>
        public RALDEVIK_TABLE_DEPENDED(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
        	BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TABLE_DEPENDED";
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The tree parent goes to the base constructor; initRow reads it back through
        /// ParentTreeRow to fill ParentTreeRowID.
        /// </summary>
        public RALDEVIK_TABLE_DEPENDED(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
        	BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TABLE_DEPENDED";
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }




        /// <summary>
        /// The template flag is handed to the base constructor; initRow and the overrides below
        /// branch on isTemplate_ afterwards.
        /// </summary>
        public RALDEVIK_TABLE_DEPENDED(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template): 
            base(document, parent, parentRow, parentTreeRow, template)
        {
        	BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TABLE_DEPENDED";
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public RALDEVIK_TABLE_DEPENDED(IDocument document, IRowCollection parent, IRow parentRow, bool template):
            base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TABLE_DEPENDED";
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The typeName argument reaches the base constructor, but typeName_ is overwritten with
        /// the fixed type name on the next lines.
        /// </summary>
        public RALDEVIK_TABLE_DEPENDED(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TABLE_DEPENDED";
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Same as the constructor above without a tree parent; Copy uses the seven-argument form
        /// instead.
        /// </summary>
        public RALDEVIK_TABLE_DEPENDED(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TABLE_DEPENDED";
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
          
        /// <summary>
        /// Shared setup for every constructor: creates and registers the six fields, links the tree
        /// parent and subscribes the row to its document.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            // Marks the row's data as collection data.
            rowDataType_ = RowDataType.Collection;

            // The row caption is kept Base64-encoded and decoded on each construction; the field
            // captions below are handled the same way.
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCy0LjRgdC40LzRi9C1INC+0YLRh9GR0YLRiw==");

            // A row template is fetched only for real rows bound to a document; template rows skip
            // it.
            if (this.document_ != null && !isTemplate_)
                rowtemplate = base.Document.GetRowTemplate("RALDEVIK_TABLE_DEPENDED");


            // onload stays true while the fields are created and filled so those assignments are
            // not treated as edits; it is reset at the end.
            onload = true;
            // An empty summary template makes Summary skip CalculatedSummary and build its text
            // from the fields.
            summary_template_ = "";
            // The reference field is bound to the PRIVONEX document type and starts at Guid.Empty.
            StatReportRef_ = new BELLERIA.BLL.Fields.GalbeTec(F_N_StatReportRef,
                "PRIVONEX", this, Guid.Empty);
            StatReportRef_.CodeName = "DocumentReference";
            // AllowDBNull false marks the reference as required.
            StatReportRef_.AllowDBNull = false;
            StatReportRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
            StatReportRef_.ParentRow = this;
            fieldAdd(F_N_StatReportRef, StatReportRef_);


            // The enum starts at -1 with no value selected; AllowDBNull false still requires one
            // to be chosen.
            IsHavePrev_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsHavePrev, -1);
            // The Boolean lookup table is attached only when a manager is available, so rows built
            // without one have no enum values to show.
            if (this.Manager != null)
            IsHavePrev_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
            IsHavePrev_.CodeName = "Boolean";
            IsHavePrev_.AllowDBNull = false;
            IsHavePrev_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JXRgdGC0Ywg0L/RgNC10LTRi9C00YPRidCw0Y8g0LLQtdGA0YHQuNGPLg==");
            IsHavePrev_.ParentRow = this;
            fieldAdd(F_N_IsHavePrev, IsHavePrev_);


            // Both date fields start with no value and allow DB nulls.
            ActiveFrom_ = new BELLERIA.BLL.Fields.FieldDate(F_N_ActiveFrom, (object)null);
            ActiveFrom_.CodeName = "Date";
            ActiveFrom_.AllowDBNull = true;
            ActiveFrom_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0g0YE=");
            ActiveFrom_.ParentRow = this;
            fieldAdd(F_N_ActiveFrom, ActiveFrom_);


            ActiveTo_ = new BELLERIA.BLL.Fields.FieldDate(F_N_ActiveTo, (object)null);
            ActiveTo_.CodeName = "Date";
            ActiveTo_.AllowDBNull = true;
            ActiveTo_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0g0L/Qvg==");
            ActiveTo_.ParentRow = this;
            fieldAdd(F_N_ActiveTo, ActiveTo_);

            // Built the same way as IsHavePrev: starting at -1, with a Boolean lookup only when a
            // manager exists, and required.
            IsChangesApplied_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsChangesApplied, -1);
            if (this.Manager != null)
            IsChangesApplied_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
            IsChangesApplied_.CodeName = "Boolean";
            IsChangesApplied_.AllowDBNull = false;
            IsChangesApplied_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC+0LLQtdC00LXQvdCwINC/0YDQsNCy0LrQsCDQsNC00YDQtdGB0LDRhtC40Lg=");
            IsChangesApplied_.ParentRow = this;
            fieldAdd(F_N_IsChangesApplied, IsChangesApplied_);


            // DateTime.MinValue is the initial value, and the field accepts DB nulls, unlike the
            // two enum fields.
            ApplaiedAt_ = new BELLERIA.BLL.Fields.FieldDateTime(F_N_ApplaiedAt, DateTime.MinValue);
            ApplaiedAt_.CodeName = "DateTime";
            ApplaiedAt_.AllowDBNull = true;
            ApplaiedAt_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdC90LXQvdC+");
            ApplaiedAt_.ParentRow = this;
            fieldAdd(F_N_ApplaiedAt, ApplaiedAt_);

            // ParentTreeRowID is filled only when the base row defines that field; with no tree
            // parent it becomes Guid.Empty.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID;
            }


            // The row subscribes to its document while onload is still true, after all fields
            // exist but before onload is reset.
            if (this.Document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                ((BELLERIA.BLL.Document.IObjectSubscriber)this.Document).SubScribe_Row(this);
            }

            onload = false;
        }

        
        /// <summary>
        /// Template rows skip the base save and report true, but the manual-code hooks still run
        /// around them.
        /// </summary>
        public override bool Save(bool recursive)
        {
            // Starts as true so a template row, which never reaches the base save, reports
            // success.
            bool result = true;
            BeforeSave_ManualCode();
            if(!isTemplate_)
            {
                result = base.Save(recursive);
            }
            // The after-save hook gets the recursive flag, not the save result, even though its
            // parameter is named result.
            AfterSave_ManualCode(recursive);
            return result;
        }
        /// <summary>
        /// Same as Save(recursive) with the after-save hook given false.
        /// </summary>
        public override bool Save()
        {
            bool result = true;
            BeforeSave_ManualCode();
            if(!isTemplate_)
            {
                // The parameterless base save is used here instead of the recursive overload.
                result = base.Save();
            }
            AfterSave_ManualCode(false);
            return result;
        }

        /// <summary>
        /// This row has no child collections, so every key, valid or not, yields null.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)) return null;

            return null;
        }
        
        /// <summary>
        /// The explicit interface member forwards to the public Summary, so both give the same
        /// text.
        /// </summary>
        string IRow.Summary {
            get
            {
                return Summary;
            }
        }

        
        /// <summary>
        /// Summary order: the type name for templates, then the summary template if it gives
        /// non-blank text, then the report, applied flag and applied time joined with spaces, then
        /// a Name field, then the report text.
        /// </summary>
        public override string Summary
        {
            get
            {
                // Обработка шаблона
                if (isTemplate_) return this.TypeName;
                // Order inside the getter: the template check, the summary template, then the
                // field parts.
                string result = string.Empty;
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    // If CalculatedSummary gives blank text, control falls through to the
                    // field-based text below.
                    result = this.CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }


                // Each non-empty part adds a trailing space, so a nonblank result always ends with
                // a space.
                result = string.Empty + (StatReportRef_.IsEmpty ? string.Empty : StatReportRef_Summary + " ") 
                     + (IsChangesApplied_.IsEmpty ? string.Empty : IsChangesApplied_Summary + " ") 
                     + (ApplaiedAt_.IsEmpty ? string.Empty : ApplaiedAt_Summary + " ") + 
                    string.Empty;

                // The fallbacks run only when the report, the applied flag and the applied time
                // are all empty.
                if (string.IsNullOrWhiteSpace(result))
                {
                    // With no registered fields the result stays empty, so the manual-code hook
                    // gets an empty string.
                    if (FieldKeys.Count > 0)
                    {
                        // Name is not one of the six fields added here, so it is found only if the
                        // base row provides one.
                        IField Namefield = this.FieldByName("Name");
                        if (Namefield != null && Namefield.FieldValue != null)
                        {
                            result = Namefield.FieldValue.ToString();
                        }


                        else
                        {
                            // Report text longer than 511 characters is cut to its first 511; for
                            // example 600 characters become 511.
                            if (StatReportRef_Summary != null)
                            if (StatReportRef_Summary.Length < 512)
                                result = StatReportRef_Summary;
                            else
                                result = StatReportRef_Summary.Substring(0, 511);
                        }
                        
                    }
                }
                // The manual-code hook has the final say on every non-template path; here it
                // returns its input unchanged.
                result = GetSummary_ManualCode(result);
                return result;                
            }
        }

        /// <summary>
        /// The copy gets the same manager, document, collection and parents, is flagged as a copy,
        /// and then receives field values through CopyTo.
        /// </summary>
        public override IRow Copy()
        {
            // The copy is built as a non-template row under the same manager, document, collection
            // and parents, with the same type name.
            IRow copy = new RALDEVIK_TABLE_DEPENDED(this.manager_, this.document_,
                this.parent_, this.ParentRow, this.ParentTreeRow, false, TypeName);

            ((RALDEVIK_TABLE_DEPENDED)copy).isCopy_ = true;

            // Field values move through CopyTo, and so through the base copy.
            this.CopyTo(copy);
            return copy;
        }

        /// <summary>
        /// Adds nothing to the base copy, so field values are copied only as the base row does it.
        /// </summary>
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        
        /// <summary>
        /// Re-binds the typed field references to the field collection entries by name, which must
        /// match the F_N_ constants or the casts fail.
        /// </summary>
        protected override void loadFieldsBack() {
            // Each cast must match the type created in initRow; for example, the ActiveFrom entry
            // must be a FieldDate.
            StatReportRef_ = (GalbeTec)fieldcollection[F_N_StatReportRef];
            IsHavePrev_ = (FieldEnum)fieldcollection[F_N_IsHavePrev];
            ActiveFrom_ = (FieldDate)fieldcollection[F_N_ActiveFrom];
            ActiveTo_ = (FieldDate)fieldcollection[F_N_ActiveTo];
            IsChangesApplied_ = (FieldEnum)fieldcollection[F_N_IsChangesApplied];
            ApplaiedAt_ = (FieldDateTime)fieldcollection[F_N_ApplaiedAt];
            
            // The base reload runs after the typed references are bound again.
            base.loadFieldsBack();
        }

        /// <summary>
        /// Adds nothing to the base collection reload; this row has no child collections of its
        /// own.
        /// </summary>
        protected override void loadCollectionBack() {
            base.loadCollectionBack();
        }

        /// <summary>
        /// No multilanguage data is kept and the row is excluded from logging.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get
            {
                return false;
            }
        }

        public override bool IsLoggable
        {
            get
            {
				return false;
            }
        }

        /// <summary>
        /// Adds nothing to the base handling of collections in a copy.
        /// </summary>
        protected override void setCollectionInCopy(Row row_in)
        {
            
            base.setCollectionInCopy(row_in);
        }

        /// <summary>
        /// The manual-code hooks are empty, so the constructors, Save and Summary behave as if they
        /// were not there.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
        }
        protected void AfterConstructor_ManualCode()
        {
        }
        /// <summary>
        /// Gets the computed summary and returns it unchanged.
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }
        protected void BeforeSave_ManualCode()
        {
        }
        protected void AfterSave_ManualCode(bool result)
        {
        }
    }

    /// <summary>
    /// Строка таблицы: зависимые от отчётов таблица.
    /// </summary>
    public static class RALDEVIK_TABLE_DEPENDED_Constants {
		/// <summary>
		/// Matches the typeName_ each constructor assigns.
		/// </summary>
		public const string RALDEVIK_TABLE_DEPENDED_TypeName = "RALDEVIK_TABLE_DEPENDED";
		public const string StatReportRef = "StatReportRef";
		/// <summary>
		/// Filter names for the reference and enum fields use an _ID suffix, while date fields
		/// filter by their plain name.
		/// </summary>
		public const string StatReportRef_Filter = "StatReportRef_ID";
		/// <summary>
		/// Every field name here matches its F_N_ constant in the row class.
		/// </summary>
		public const string IsHavePrev = "IsHavePrev";
		public const string IsHavePrev_Filter = "IsHavePrev_ID";
		public const string ActiveFrom = "ActiveFrom";
		public const string ActiveFrom_Filter = "ActiveFrom";
		public const string ActiveTo = "ActiveTo";
		public const string ActiveTo_Filter = "ActiveTo";
		public const string IsChangesApplied = "IsChangesApplied";
		public const string IsChangesApplied_Filter = "IsChangesApplied_ID";
		public const string ApplaiedAt = "ApplaiedAt";
		public const string ApplaiedAt_Filter = "ApplaiedAt";
		
		/// <summary>
		/// Reads the Caption entry from the document's resources; ResourceManager.GetString returns
		/// null when the key is missing, and with a null culture it uses the current UI culture.
		/// </summary>
		public static string RALDEVIK_TABLE_DEPENDED_Caption(CultureInfo Culture) {
			System.Resources.ResourceManager manager = BELLERIA.BLL.Objects.PRIVONEX.Resources.Document.ResourceManager;
			return manager.GetString("Caption", Culture);
		}




		/// <summary>
		/// Starts from the system default columns and appends the six field columns; the date
		/// columns sort as dates, the others as text.
		/// </summary>
		public static System.Collections.Generic.List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture) {
			// One column spec object is filled, adjusted and added at a time, then the variable is
			// reused for the next field.
			BELLERIA.BLL.IFDJournalParameterColumn colspec = null;
			// The system columns come first, so the field columns always follow them in the list.
			System.Collections.Generic.List<BELLERIA.BLL.IFDJournalParameterColumn> columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			// Field column captions are looked up by field name in the
			// IXRIFEN_REPORT_TABLE_DEPENDED resources, not in the Document resources that
			// RowDataType caption uses elsewhere.
			System.Resources.ResourceManager manager = BELLERIA.BLL.Objects.PRIVONEX.Resources.IXRIFEN_REPORT_TABLE_DEPENDED.ResourceManager;


			// A null culture is passed on as a null culture name; the column caption comes from
			// the row's resource file.
			colspec = new BELLERIA.BLL.Common.FDJournalParameterColumn(RALDEVIK_TABLE_DEPENDED_Constants.StatReportRef
				, manager.GetString(RALDEVIK_TABLE_DEPENDED_Constants.StatReportRef, culture), BELLERIA.BLL.ColumnSortType.AsString, culture==null?null:culture.Name
				, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
			// Reference columns carry the document type name so the journal can resolve the linked
			// document.
			colspec.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			columns.Add(colspec);


			// Enum columns are declared as string columns and sorted as text.
			colspec = new BELLERIA.BLL.Common.FDJournalParameterColumn(RALDEVIK_TABLE_DEPENDED_Constants.IsHavePrev
				, manager.GetString(RALDEVIK_TABLE_DEPENDED_Constants.IsHavePrev, culture), BELLERIA.BLL.ColumnSortType.AsString, culture==null?null:culture.Name
				, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			// Enum columns name their enumeration so values can be shown as Boolean captions.
			colspec.CustomAttributeSet("EnumName", "Boolean");
			columns.Add(colspec);


			// Date columns use DateTime as the database type and sort by date.
			colspec = new BELLERIA.BLL.Common.FDJournalParameterColumn(RALDEVIK_TABLE_DEPENDED_Constants.ActiveFrom
				, manager.GetString(RALDEVIK_TABLE_DEPENDED_Constants.ActiveFrom, culture), BELLERIA.BLL.ColumnSortType.AsDate, culture==null?null:culture.Name
				, false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDate));
			columns.Add(colspec);


			colspec = new BELLERIA.BLL.Common.FDJournalParameterColumn(RALDEVIK_TABLE_DEPENDED_Constants.ActiveTo
				, manager.GetString(RALDEVIK_TABLE_DEPENDED_Constants.ActiveTo, culture), BELLERIA.BLL.ColumnSortType.AsDate, culture==null?null:culture.Name
				, false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDate));
			columns.Add(colspec);


			// Built the same way as the IsHavePrev column, with the same Boolean enum name.
			colspec = new BELLERIA.BLL.Common.FDJournalParameterColumn(RALDEVIK_TABLE_DEPENDED_Constants.IsChangesApplied
				, manager.GetString(RALDEVIK_TABLE_DEPENDED_Constants.IsChangesApplied, culture), BELLERIA.BLL.ColumnSortType.AsString, culture==null?null:culture.Name
				, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			colspec.CustomAttributeSet("EnumName", "Boolean");
			columns.Add(colspec);


			// The applied-time column sorts by date like the two date columns but is typed as
			// FieldDateTime.
			colspec = new BELLERIA.BLL.Common.FDJournalParameterColumn(RALDEVIK_TABLE_DEPENDED_Constants.ApplaiedAt
				, manager.GetString(RALDEVIK_TABLE_DEPENDED_Constants.ApplaiedAt, culture), BELLERIA.BLL.ColumnSortType.AsDate, culture==null?null:culture.Name
				, false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
			columns.Add(colspec);

			// The list holds the system columns followed by the six field columns in field order;
			// a new list is built on each call.
			return columns;
        }
			
	}
}

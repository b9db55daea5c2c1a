/*
 * Defines a document row with seven typed fields: a document reference, a Boolean enum flag, a
 * user reference, three memo strings and a date-time. Every constructor sets the type names and
 * calls initRow, which builds each field, registers it under its name constant through fieldAdd
 * and assigns defaults while onload is true. Typed properties read and write through these field
 * objects, and each *_Summary property returns the field's ViewValue as text. Save skips base
 * persistence for templates, Summary builds display text from the first two fields with fallbacks,
 * and Copy constructs a sibling row and copies fields into it. loadFieldsBack rebinds the private
 * field references to the entries in fieldcollection, and empty ManualCode hooks run at the
 * constructor, save and summary points.
 */
using BELLERIA.BLL.Document;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;

using BELLERIA.Common;
using BELLERIA.Constants;

using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.BRARELOR
{
    /// <summary>
    /// Row holding a stored report rule: template reference, active flag, creator and prepared memo
    /// data with the time it was prepared.
    /// </summary>
    public class BRARELOR : Row, IRow, IRowEvents
    {
		/// <summary>
		/// Assigned only in initRow, and only when a document exists and the row is not a template;
		/// otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;

        #region MetaData
        
		/// <summary>
		/// These names are the keys used both when fieldAdd registers a field and when
		/// loadFieldsBack looks it up again, so one constant governs both the registration and the
		/// rebind.
		/// </summary>
		public const string F_N_ReportTemplate = "ReportTemplate";
        public const string F_N_IsActive = "IsActive";
        public const string F_N_CreatedByAcc = "CreatedByAcc";
        public const string F_N_PreparedJSONMethodics = "PreparedJSONMethodics";
        public const string F_N_PreparedJSONControles = "PreparedJSONControles";
        public const string F_N_PreparedJSONRule = "PreparedJSONRule";
        public const string F_N_PreparedDT = "PreparedDT";

        #endregion
		
        #region Member Fields


        /// <summary>
        /// Each backing field is null until initRow creates it, and every property below
        /// dereferences it without a check.
        /// </summary>
        private GalbeTec ReportTemplate_ = null;


        /// <summary>
        /// Exposes the field object itself, so callers such as Summary can reach IsEmpty and
        /// ViewValue instead of just the value.
        /// </summary>
        public GalbeTec FIELD_ReportTemplate { get { return ReportTemplate_; } }


        public string ReportTemplate_Summary
        {
            // A null ViewValue becomes String.Empty, so this property and its siblings never
            // return null.
            get { return ((FieldBase)FIELD_ReportTemplate).ViewValue == null ? String.Empty : ((FieldBase)FIELD_ReportTemplate).ViewValue.ToString(); }
        }


        /// <summary>
        /// The setter goes through the field's own Value setter, so any change handling lives in
        /// the field and not in this row.
        /// </summary>
        public IDocument ReportTemplate
        { get { return ReportTemplate_.Value; } set { ReportTemplate_.Value = value; } }


        private FieldEnum IsActive_ = null;


        public FieldEnum FIELD_IsActive { get { return IsActive_; } }


        public string IsActive_Summary
        {
            get { return ((FieldBase)FIELD_IsActive).ViewValue == null ? String.Empty : ((FieldBase)FIELD_IsActive).ViewValue.ToString(); }
        }


        /// <summary>
        /// The getter casts whatever integer the field holds, including the initial -1, straight to
        /// enumBoolean, and the setter stores the enum as Int32.
        /// </summary>
        public enumBoolean IsActive
        { get {return (enumBoolean)IsActive_.Value; } set { IsActive_.Value = (Int32)value; } }


        private FieldRow CreatedByAcc_ = null;


        public FieldRow FIELD_CreatedByAcc { get { return CreatedByAcc_; } }


        public string CreatedByAcc_Summary
        {
            get { return ((FieldBase)FIELD_CreatedByAcc).ViewValue == null ? String.Empty : ((FieldBase)FIELD_CreatedByAcc).ViewValue.ToString(); }
        }


        /// <summary>
        /// Holds the row reference; initRow fills it with Manager.CurrentUser when the row is
        /// built.
        /// </summary>
        public IRow CreatedByAcc
        { get { return CreatedByAcc_.Value; } set { CreatedByAcc_.Value = value; } }


        private FieldMemo PreparedJSONMethodics_ = null;


        public FieldMemo FIELD_PreparedJSONMethodics { get { return PreparedJSONMethodics_; } }


        public string PreparedJSONMethodics_Summary
        {
            get { return ((FieldBase)FIELD_PreparedJSONMethodics).ViewValue == null ? String.Empty : ((FieldBase)FIELD_PreparedJSONMethodics).ViewValue.ToString(); }
        }


        /// <summary>
        /// The memo field is read and written through a FieldString cast rather than through a
        /// FieldMemo member.
        /// </summary>
        public string PreparedJSONMethodics
        { get { return ((FieldString)PreparedJSONMethodics_).Value; } set { ((FieldString)PreparedJSONMethodics_).Value = value; } }


        private FieldMemo PreparedJSONControles_ = null;


        public FieldMemo FIELD_PreparedJSONControles { get { return PreparedJSONControles_; } }


        public string PreparedJSONControles_Summary
        {
            get { return ((FieldBase)FIELD_PreparedJSONControles).ViewValue == null ? String.Empty : ((FieldBase)FIELD_PreparedJSONControles).ViewValue.ToString(); }
        }


        public string PreparedJSONControles
        { get { return ((FieldString)PreparedJSONControles_).Value; } set { ((FieldString)PreparedJSONControles_).Value = value; } }


        private FieldMemo PreparedJSONRule_ = null;


        public FieldMemo FIELD_PreparedJSONRule { get { return PreparedJSONRule_; } }


        public string PreparedJSONRule_Summary
        {
            get { return ((FieldBase)FIELD_PreparedJSONRule).ViewValue == null ? String.Empty : ((FieldBase)FIELD_PreparedJSONRule).ViewValue.ToString(); }
        }


        public string PreparedJSONRule
        { get { return ((FieldString)PreparedJSONRule_).Value; } set { ((FieldString)PreparedJSONRule_).Value = value; } }


        private FieldDateTime PreparedDT_ = null;


        public FieldDateTime FIELD_PreparedDT { get { return PreparedDT_; } }


        public string PreparedDT_Summary
        {
            get { return ((FieldBase)FIELD_PreparedDT).ViewValue == null ? String.Empty : ((FieldBase)FIELD_PreparedDT).ViewValue.ToString(); }
        }


        /// <summary>
        /// initRow passes DateTime.MinValue as this field's initial value.
        /// </summary>
        public DateTime PreparedDT
        { get { return PreparedDT_.Value; } set { PreparedDT_.Value = value; } }


        #endregion



        #region new row constructor
        /// <summary>
        /// Only this overload sets isNew and assigns an ID; the other overloads leave both to the
        /// base class.
        /// </summary>
        public BRARELOR(IRowCollection parent, IRow parentRow, Guid IDnew)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "BRARELOR";
            documentTypeName_ = "BRARELOR";
            isNew = true;
            initRow(parent, parentRow);
            // onload is set again here because initRow sets it back to false at its end.
            onload = true;
            // onload wraps the ID assignment so setting it is treated as loading, not as a user
            // edit.
            FieldByName("ID").FieldValue = IDnew;
            onload = false;

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The remaining overloads differ only in which base constructor they chain to; each one
        /// sets the same type names and then runs initRow.
        /// </summary>
        public BRARELOR(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "BRARELOR";
            documentTypeName_ = "BRARELOR";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public BRARELOR(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "BRARELOR";
            documentTypeName_ = "BRARELOR";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public BRARELOR(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "BRARELOR";
            documentTypeName_ = "BRARELOR";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public BRARELOR(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "BRARELOR";
            documentTypeName_ = "BRARELOR";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The typeName argument reaches the base constructor, but typeName_ is then overwritten
        /// with the literal below, so the row's own type name is always this class's name.
        /// </summary>
        public BRARELOR(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "BRARELOR";
            documentTypeName_ = "BRARELOR";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public BRARELOR(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "BRARELOR";
            documentTypeName_ = "BRARELOR";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        
        /// <summary>
        /// Order matters here: the caption and row template come first, then ParentRowID is
        /// removed, the fields are built and registered, the parent tree ID is set, and the
        /// document subscription comes last, once every field exists.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;
            // Captions are stored as Base64 text and decoded at run time by
            // SystemUtils.StringFromBase64String.
            current_caption_ = SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDQv9GA0LDQstC40Lsg0L7RgtGH0ZHRgtCw");

            // Template rows and rows without a document get no row template.
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("BRARELOR");



            // ParentRowID is dropped from this row's fields.
            fieldRemove("ParentRowID");

            
            // onload stays true while fields are built so default assignments below count as
            // load-time values.
            onload = true;
            
            
            isdefault_objectname = true;


            // With an empty summary template, Summary skips CalculatedSummary and goes straight to
            // the text built from the fields.
            summary_template_ = "";

            // The reference field starts from Guid.Empty, and AllowDBNull false marks it as
            // required.
            ReportTemplate_ = new GalbeTec(F_N_ReportTemplate, new object[] { "PRIVONEX", this, Guid.Empty});
            ReportTemplate_.CodeName = "DocumentReference";
            ReportTemplate_.AllowDBNull = false;
            ReportTemplate_.Caption = SystemUtils.StringFromBase64String("0KjQsNCx0LvQvtC9INC+0YLRh9GR0YLQsA==");
            ReportTemplate_.ParentRow = this;
			
			
			fieldAdd(F_N_ReportTemplate, ReportTemplate_);


            // IsActive starts at -1 and is reassigned -1 after fieldAdd, so the default is set
            // both at construction and once the field is registered.
            IsActive_ = new FieldEnum(F_N_IsActive, new Object[] { -1});
            // The Boolean lookup table is attached only when a manager exists.
            if (Manager != null)
                IsActive_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
            IsActive_.CodeName = "Boolean";
            IsActive_.AllowDBNull = false;
            IsActive_.Caption = SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90YvQuQ==");
            IsActive_.ParentRow = this;
			
			
			fieldAdd(F_N_IsActive, IsActive_);


            IsActive_.AssignValue(-1);

            // Manager is read here as a constructor argument, and a line below it is dereferenced
            // for CurrentUser.
            CreatedByAcc_ = new FieldRow(F_N_CreatedByAcc, new Object[] { Guid.Empty, ((IRow)this).Manager, "Users", "FDUsers", this});
            CreatedByAcc_.CodeName = "RowReference";
            CreatedByAcc_.AllowDBNull = true;
            CreatedByAcc_.Caption = SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
            CreatedByAcc_.ParentRow = this;
			
			
			fieldAdd(F_N_CreatedByAcc, CreatedByAcc_);


            // Unlike line 545, Manager is used here without a null check, so constructing a row
            // requires a manager.
            CreatedByAcc_.AssignValue(Manager.CurrentUser);

            // Each memo field gets String.Empty as its initial value argument.
            PreparedJSONMethodics_ = new FieldMemo(F_N_PreparedJSONMethodics, new Object[] { String.Empty });
            PreparedJSONMethodics_.CodeName = "Memo";
            PreparedJSONMethodics_.AllowDBNull = true;
            PreparedJSONMethodics_.Caption = SystemUtils.StringFromBase64String("0J/QvtC00LPQvtGC0L7QstC70LXQvdC90YvQtSDQvNC10YLQvtC00LjQutC4INGA0LDRgdGH0ZHRgtCw");
            PreparedJSONMethodics_.ParentRow = this;
			
			
			fieldAdd(F_N_PreparedJSONMethodics, PreparedJSONMethodics_);


            PreparedJSONControles_ = new FieldMemo(F_N_PreparedJSONControles, new Object[] { String.Empty });
            // Although all three are FieldMemo, only the methodics field uses CodeName "Memo";
            // this field and the rule field use "JSON".
            PreparedJSONControles_.CodeName = "JSON";
            PreparedJSONControles_.AllowDBNull = true;
            PreparedJSONControles_.Caption = SystemUtils.StringFromBase64String("0J/QvtC00LPQvtGC0L7QstC70LXQvdC90YvQtSDQutC+0L3RgtGA0L7Qu9C4");
            PreparedJSONControles_.ParentRow = this;
			
			
			fieldAdd(F_N_PreparedJSONControles, PreparedJSONControles_);


            PreparedJSONRule_ = new FieldMemo(F_N_PreparedJSONRule, new Object[] { String.Empty });
            PreparedJSONRule_.CodeName = "JSON";
            PreparedJSONRule_.AllowDBNull = true;
            PreparedJSONRule_.Caption = SystemUtils.StringFromBase64String("0J/QvtC00LPQvtGC0L7QstC70LXQvdC90YvQuSDRiNCw0LHQu9C+0L0g0L7RgtGH0ZHRgtCw");
            PreparedJSONRule_.ParentRow = this;
			
			
			fieldAdd(F_N_PreparedJSONRule, PreparedJSONRule_);


            // PreparedDT, like the memo fields, allows DB null, while only the report template and
            // IsActive refuse it.
            PreparedDT_ = new FieldDateTime(F_N_PreparedDT, new Object[] { DateTime.MinValue});
            PreparedDT_.CodeName = "DateTime";
            PreparedDT_.AllowDBNull = true;
            PreparedDT_.Caption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQv9C+0LTQs9C+0YLQvtCy0LrQuCDQtNCw0L3QvdGL0YU=");
            PreparedDT_.ParentRow = this;
			
			
			fieldAdd(F_N_PreparedDT, PreparedDT_);


			if (FieldByName("ParentTreeRowID") != null)
            {
                // Only set when the base row defines ParentTreeRowID; an absent parent tree row
                // stores Guid.Empty.
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // Subscription happens after all fields are added, so a subscribing document receives
            // a fully built row.
            if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }

			// From here on, field assignments count as edits rather than load-time values.
			onload = false;
        }
		#endregion


        #region Save

        public override bool Save(bool recursive) // метод сохранения объекта
        {
            bool result = true;
            BeforeSave_ManualCode();

            // Templates are never persisted and report success, but both manual-code hooks still
            // run.
            if (!isTemplate_)
            {
                // The result of the base save is passed through unchanged; the after-save hook
                // runs whether it succeeded or not.
                result = base.Save(recursive);                
            }

            AfterSave_ManualCode(recursive);
            return result;
        }

        /// <summary>
        /// Mirrors Save(bool) except for the base overload it calls and the flag it hands to the
        /// after-save hook.
        /// </summary>
        public override bool Save() // метод сохранения объекта
        {
            bool result = true;
            BeforeSave_ManualCode();

            if (!isTemplate_)
            {
                result = base.Save();
            }

            // The parameterless save passes false to the after-save hook as its recursive flag.
            AfterSave_ManualCode(false);
            return result;
        }
		#endregion

        #region Piece

        /// <summary>
        /// Returns null for every key; no sub-collections are exposed by key.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;

            if (String.IsNullOrWhiteSpace(Key))
                return null;

            return null;
        }

        #endregion

        /// <summary>
        /// The explicit interface member forwards to the override, so IRow callers get the same
        /// text as direct callers.
        /// </summary>
        string IRow.Summary
        {
            get { return Summary; }
        }

        #region Summary

        public override string Summary
        {
            get
            {
                // Templates show their type name instead of field data.
                if (isTemplate_)
                    return TypeName;

                // Example: with a report template view of "Q1" and an IsActive view of "X", the
                // built text is "Q1 X ", keeping the trailing space; if both fields are empty, the
                // fallback below applies.
                string summary = String.Empty;
                // A non-empty summary template takes priority; the built summary is only used if
                // the template yields blank text.
                if (!String.IsNullOrWhiteSpace(summary_template_))
                {
                    summary = CalculatedSummary(summary_template_);
                    if (!String.IsNullOrWhiteSpace(summary))
                    {
                        return summary;
                    }
                }

                // create summary
                summary = String.Empty +
                    ((FIELD_ReportTemplate.IsEmpty) ? String.Empty : ReportTemplate_Summary + " ") +
                    ((FIELD_IsActive.IsEmpty) ? String.Empty : IsActive_Summary + " ") +
                    String.Empty;

                // get default summary
                if (String.IsNullOrWhiteSpace(summary))
                {
                    // Fallback order: a Name field value if present, else the report template text
                    // cut to at most 511 characters, e.g. a 600-character value keeps its first
                    // 511.
                    if (FieldKeys.Count > 0)
                    {
                        // FieldByName returns a value that is null-checked here, so a row without
                        // a Name field falls through to the report template text.
                        IField ff = FieldByName("Name");
                        if (ff != null && ff.FieldValue != null)
                        {
                            summary = ff.FieldValue.ToString();
                        }
                        else
                        {
                            if (ReportTemplate_Summary != null)
                                if (ReportTemplate_Summary.Length < 512)
                                    summary = ReportTemplate_Summary;
                                else
                                    summary = ReportTemplate_Summary.Substring(0, 511);
                        }
                    }
                }

                // Every non-template path ends in this hook, which receives the final text and
                // currently returns it unchanged.
                summary = GetSummary_ManualCode(summary);

                return summary;
            }
        }

        #endregion

        #region Copy
        /// <summary>
        /// Uses the manager overload, so the copy keeps this row's manager, document, parent
        /// collection and parent rows.
        /// </summary>
        public override IRow Copy() // метод создания копии строки
        {
            // Copy is built with the template flag false and marked as a copy before fields are
            // copied into it.
            IRow copy = new BRARELOR(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((BRARELOR)copy).isCopy_ = true;

            ((IRow)this).CopyTo(copy);
            return copy;
        }

        public override void CopyTo(IRow row) // метод копирования полей в другую строку
        {
            // Delegates entirely to the base copy; this type copies nothing extra.
            base.CopyTo(row);
            
            
        }
        #endregion
        
        #region LoadFieldsBack
        protected override void loadFieldsBack()
        {

            // Re-binds the typed field references to the entries in fieldcollection; each cast
            // assumes the field kept its type under its name.
            ReportTemplate_ = (GalbeTec)fieldcollection[F_N_ReportTemplate];
            IsActive_ = (FieldEnum)fieldcollection[F_N_IsActive];
            CreatedByAcc_ = (FieldRow)fieldcollection[F_N_CreatedByAcc];
            PreparedJSONMethodics_ = (FieldMemo)fieldcollection[F_N_PreparedJSONMethodics];
            PreparedJSONControles_ = (FieldMemo)fieldcollection[F_N_PreparedJSONControles];
            PreparedJSONRule_ = (FieldMemo)fieldcollection[F_N_PreparedJSONRule];
            PreparedDT_ = (FieldDateTime)fieldcollection[F_N_PreparedDT];
            
            // The base step runs only after all seven typed references have been rebound.
            base.loadFieldsBack();

        }
        #endregion

        #region загрузка коллекции

        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();


        }

        #endregion

        /// <summary>
        /// This override and IsLoggable both return constants, so neither depends on the row's
        /// data.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get { return false; }
        }

        public override bool IsLoggable { get { return false; } }
        
        /// <summary>
        /// Adds nothing to the base behaviour.
        /// </summary>
        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }




        #region ManualCode

		/// <summary>
		/// Runs after the base constructor but before the type names are set, so fields and
		/// typeName_ are not yet initialised here.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
        {
			
        }

		/// <summary>
		/// Runs after initRow, and in the new-row overload after the ID has been assigned, so all
		/// fields exist here.
		/// </summary>
		protected void AfterConstructor_ManualCode()
        {
			
        }

        /// <summary>
        /// Receives the fully built summary and must return the text to show; returning its
        /// argument keeps the default.
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
			
            return result;
        }

        /// <summary>
        /// Runs even for template rows, before the template check skips persistence.
        /// </summary>
        protected void BeforeSave_ManualCode()
        {
			
        }

        /// <summary>
        /// The bool received is the save's recursive flag, not the save outcome.
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {
			
        }
        #endregion

    }

}

/*
 * Defines three types for one settings record: a collection of FDGenPackLibs rows, a settings row
 * (FDGenPackSettings) with four fields and one child collection, and a static class of names and
 * journal view columns. The collection subscribes itself to its document once, when it is built.
 * Its NewRow refuses rows in blocked states, raises cancellable before-events outside loading,
 * adds the row, and then raises after-events. Every settings-row constructor runs the same
 * sequence: BeforeConstructor hook, type names, initRow, AfterConstructor hook. loadFieldsBack and
 * loadCollectionBack rebind the private references by the same keys that initRow registers, so
 * those keys must stay in step.
 */
using BELLERIA.BLL.Objects.FDGenerationPack.Resources;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.FDGenerationPack
{
    /// <summary>
    /// Typed collection of FDGenPackLibs rows. It allows several rows but no child rows, and every
    /// typed indexer and NewRow returns null when the collection is a template.
    /// </summary>
    public class FDGenPackLibsCollection : RowCollection, IRowCollection
    {

        /// <summary>
        /// Guard that keeps SubScribe_RowCollection from being called more than once per instance,
        /// even if registerRowCollection is reached again.
        /// </summary>
        private bool registered = false;

        #region Конструкторы
        /// <summary>
        /// Each constructor overload passes its arguments straight to the base and then calls
        /// initRowCollection, so the document subscription happens whichever overload is used.
        /// </summary>
        public FDGenPackLibsCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public FDGenPackLibsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FDGenPackLibsCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public FDGenPackLibsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FDGenPackLibsCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public FDGenPackLibsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public FDGenPackLibsCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public FDGenPackLibsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        #endregion

        private void initRowCollection()
        {
            registerRowCollection();
        }

        /// <summary>
        /// Sets registered to true even when the document is null or is not an IObjectSubscriber. A
        /// later call therefore never subscribes, even if a subscribing document is attached
        /// afterwards.
        /// </summary>
        private void registerRowCollection()
        {
            if (registered)
                return;

            var doc = this.document;
            if (doc != null)
            {
                if (doc is IObjectSubscriber)
                {
                    ((IObjectSubscriber)doc).SubScribe_RowCollection(this);
                }
            }
            registered = true;
        }

        /// <summary>
        /// Fixed schema version of this collection type.
        /// </summary>
        public override int Version
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// The caption is stored Base64-encoded and decoded through SystemUtils each time it is
        /// requested.
        /// </summary>
        protected override String getTypeNameCaption()
        {
            return SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60Lg=");
        }

        /// <summary>
        /// Returns false without calling the base when the collection is virtual, has no document,
        /// or its document is read-only. In every other case the result of base.Remove is returned
        /// unchanged.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_)
                return false;

            if (document == null || document.ReadOnly)
                return false;

            if (row.IsNew)
            {

            }

            return base.Remove(row);
        }

        /// <summary>
        /// The explicit IRowCollection members forward to the typed NewRow overloads, so callers
        /// using the interface go through the same checks and events.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        /// <summary>
        /// Generates a fresh Guid and delegates to NewRow(Guid). The template check is repeated
        /// here so a template collection does not create a Guid it will never use.
        /// </summary>
        public FDGenPackLibs NewRow()
        {
            if (isTemplate_)
                return null;

            return NewRow(Guid.NewGuid());
        }

        /// <summary>
        /// The checks return null in this order: template collection, virtual collection, missing
        /// document, and then a read-only document outside loading. Only a row that passes all four
        /// is built.
        /// </summary>
        public FDGenPackLibs NewRow(Guid rowID)
        {
            if (isTemplate_)
                return null;

            if (virtual_)
                return null; //если виртуальная (реальная коллекция удалена) - не добавляем строки.

            if (document == null)
                return null;

            // Outside the loading state a read-only document refuses new rows; while loading rows are
            // added even to a read-only document so loading still works.
            if ((document.DocumentStateMode != DocumentStateModeResult.loading) && (Document.ReadOnly))
            {
                return null;
            }

            // While loading no before/after events are raised and no
            // handler can cancel the row; in every other state the events fire.
            bool addEvents = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading) {
                addEvents = false;
            }

            // The row is built before the before-event so handlers can inspect the candidate in
            // the cancel args. A cancelled row is disposed and never reaches Add.
            FDGenPackLibs newRow = new FDGenPackLibs(this, ParentRow, rowID);

            if (addEvents)
            {
                RowCancelArgs e = new RowCancelArgs(newRow);
                Rise_OnBeforeNewRow(this, e);
                if (e.Cancel)
                {
                    // The reason set by the cancelling handler is passed on as a warning
                    // information event, so the refusal is reported instead of silently yielding
                    // null.
                    Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
                    newRow.Dispose();
                    newRow = null;
                    return null;
                }
            }

            // The row is marked new and added in every state, loading included. Only the
            // surrounding events depend on addEvents.
            newRow.IsNew = true;
            Add(newRow);

            if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
            {


            }

            if (addEvents)
            {
                // After-events fire in a fixed order: first the collection-level new-row event,
                // then the row's own event, both carrying the new row.
                Rise_OnNewRow(this, new RowArgs(newRow));
                newRow.Rise_OnNewRow(newRow, new RowArgs(newRow));
            }

            return newRow;
        }

        /// <summary>
        /// Builds a new FDGenPackLibs with the parent row and parent tree row on every access. This
        /// getter does not call Add, so the template row is not placed in the collection.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                FDGenPackLibs row = new FDGenPackLibs(this, ParentRow, ParentTreeRow);
                return row;
            }
        }

        /// <summary>
        /// All five typed indexers share one pattern: they return null for a template collection,
        /// otherwise they cast the base lookup to FDGenPackLibs. A null base result stays null, and
        /// a row of another type raises InvalidCastException.
        /// </summary>
        public new FDGenPackLibs this[Guid id]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (FDGenPackLibs)base[id];
            }
        }

        public new FDGenPackLibs this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (FDGenPackLibs)base[id, unfiltered];
            }
        }

        public new FDGenPackLibs this[int index]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (FDGenPackLibs)base[index];
            }
        }

        public new FDGenPackLibs this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (FDGenPackLibs)base[index, unfiltered];
            }
        }

        public new FDGenPackLibs this[string key]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (FDGenPackLibs)base[key];
            }
        }

        /// <summary>
        /// Together with AllowChildRows, declares a flat collection that can hold any number of
        /// rows but no nested ones.
        /// </summary>
        public override bool AllowMultiRows
        {
            get
            {
                return true;
            }
        }

        public override bool AllowChildRows
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Reports success for every row, new or not.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {

            }

            return true;

        }

        //***************** LINQ ***********************/

        public IQueryable<FDGenPackLibs> RowsQueryable
        {
            get
            {
                // Cast is lazy, so an element that is not FDGenPackLibs throws only when the query
                // is enumerated. AsQueryable over an in-memory sequence runs queries as LINQ to
                // Objects.
                return Rows.Cast<FDGenPackLibs>()?.AsQueryable();
            }
        }

        //***************** end LINQ ***********************/
    }

    /// <summary>
    /// Settings row holding Name, IsCompile, IsLocal and GenerateToPath, plus one child collection
    /// registered under FDGenGeneratorsKey.
    /// </summary>
    public class FDGenPackSettings : Row, IRow, IRowEvents
    {
        #region Field names
        /// <summary>
        /// Keys used by loadFieldsBack to find the fields again. initRow registers the fields with
        /// the same literal strings, so a rename must change both.
        /// </summary>
        public const string F_N_Name = "Name";
        public const string F_N_IsCompile = "IsCompile";
        public const string F_N_IsLocal = "IsLocal";
        public const string F_N_GenerateToPath = "GenerateToPath";
        #endregion

        #region FieldName variables
        /// <summary>
        /// Backing references created in initRow and reassigned from the field collection in
        /// loadFieldsBack. The typed properties below dereference them without null checks.
        /// </summary>
        private FieldString Name_ = null;
        private FieldEnum IsCompile_ = null;
        private FieldEnum IsLocal_ = null;
        private FieldString GenerateToPath_ = null;
        #endregion

        #region Field proeprties
        public FieldString FIELD_Name
        {
            get { return Name_; }
        }

        /// <summary>
        /// Each _Summary property returns the field's view value as text, or an empty string when
        /// ViewValue is null. Summary builds its text from these.
        /// </summary>
        public string Name_Summary
        {
            get { return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString(); }
        }

        /// <summary>
        /// The setter truncates to 255 characters, the same limit as MaxLength in initRow. For
        /// example, a 300-character name keeps its first 255 characters. Null, empty or whitespace
        /// values are stored unchanged.
        /// </summary>
        public string Name
        {
            get
            {
                return this.Name_.Value;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    this.Name_.Value = value;
                }
                else
                {
                    this.Name_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
                }
            }
        }

        public FieldEnum FIELD_IsCompile
        {
            get { return IsCompile_; }
        }

        public string IsCompile_Summary
        {
            get { return FIELD_IsCompile.ViewValue == null ? string.Empty : FIELD_IsCompile.ViewValue.ToString(); }
        }

        /// <summary>
        /// The getter casts the field's stored value to enumBoolean, and the setter stores the
        /// enum's integer value. IsLocal below works the same way.
        /// </summary>
        public enumBoolean IsCompile
        {
            get
            {
                return (enumBoolean)this.IsCompile_.Value;
            }
            set
            {
                this.IsCompile_.Value = (int)value;
            }
        }

        public FieldEnum FIELD_IsLocal
        {
            get { return IsLocal_; }
        }

        public string IsLocal_Summary
        {
            get { return FIELD_IsLocal.ViewValue == null ? string.Empty : FIELD_IsLocal.ViewValue.ToString(); }
        }

        public enumBoolean IsLocal
        {
            get
            {
                return (enumBoolean)this.IsLocal_.Value;
            }
            set
            {
                this.IsLocal_.Value = (int)value;
            }
        }

        public FieldString FIELD_GenerateToPath
        {
            get { return GenerateToPath_; }
        }

        public string GenerateToPath_Summary
        {
            get { return FIELD_GenerateToPath.ViewValue == null ? string.Empty : FIELD_GenerateToPath.ViewValue.ToString(); }
        }

        /// <summary>
        /// The setter truncates to 1024 characters to match MaxLength. For example, a
        /// 1500-character path keeps its first 1024. Blank values are stored as given.
        /// </summary>
        public string GenerateToPath
        {
            get
            {
                return this.GenerateToPath_.Value;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    this.GenerateToPath_.Value = value;
                }
                else
                {
                    this.GenerateToPath_.Value = value.Length > 1024 ? value.Substring(0, 1024) : value;
                }
            }
        }
        #endregion

        #region Коллекции
		/// <summary>
		/// The same key registers the child collection in initRow and finds it in PieceByKey and
		/// loadCollectionBack.
		/// </summary>
		public const string FDGenGeneratorsKey = "FDGenGenerators";
		/// <summary>
		/// Public instance field, decoded from Base64 once per row instance.
		/// </summary>
		public string FDGenGeneratorsCaption = SystemUtils.StringFromBase64String("0JPQtdC90LXRgNCw0YLQvtGA0Ys=");
        private FDGenGeneratorsCollection FDGenGeneratorsCollection_ = null;
        public FDGenGeneratorsCollection FDGenGeneratorsCollection
        {
            get { return this.FDGenGeneratorsCollection_; }
        }
        #endregion

        /// <summary>
        /// Filled in initRow from the document's template for FDGenPackSettings, but only when a
        /// document exists and this row is not itself a template; otherwise it stays null.
        /// </summary>
        protected IRow rowtemplate;

        #region Constructors
        /// <summary>
        /// Only this overload sets isNew and writes an ID. onload is raised around the ID
        /// assignment, as initRow does around field setup, and lowered again before the
        /// AfterConstructor hook runs.
        /// </summary>
        public FDGenPackSettings(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = FDGenPackSettings_Constants.FDGenPackSettings_TypeName;
            this.documentTypeName_ = "FDGenerationPack";
            this.isNew = true;
            this.initRow(parent, parentRow);
            this.onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            this.onload = false;
            this.AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The remaining overloads differ only in which base constructor they call. They set
        /// neither isNew nor ID and leave both to the base.
        /// </summary>
        public FDGenPackSettings(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = FDGenPackSettings_Constants.FDGenPackSettings_TypeName;
            this.documentTypeName_ = "FDGenerationPack";
            this.initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }

        public FDGenPackSettings(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = FDGenPackSettings_Constants.FDGenPackSettings_TypeName;
            this.documentTypeName_ = "FDGenerationPack";
            this.initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }

        public FDGenPackSettings(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = FDGenPackSettings_Constants.FDGenPackSettings_TypeName;
            this.documentTypeName_ = "FDGenerationPack";
            this.initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }

        public FDGenPackSettings(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = FDGenPackSettings_Constants.FDGenPackSettings_TypeName;
            this.documentTypeName_ = "FDGenerationPack";
            this.initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }

        public FDGenPackSettings(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = FDGenPackSettings_Constants.FDGenPackSettings_TypeName;
            this.documentTypeName_ = "FDGenerationPack";
            this.initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }

        public FDGenPackSettings(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = FDGenPackSettings_Constants.FDGenPackSettings_TypeName;
            this.documentTypeName_ = "FDGenerationPack";
            this.initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }
        #endregion

        /// <summary>
        /// Order matters: row type and caption first, then the template lookup, then ParentRowID is
        /// removed, then the four fields are built and added while onload is true. After that come
        /// the child collection, ParentTreeRowID and the document subscription, and onload is
        /// cleared last.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            this.rowDataType_ = RowDataType.Row;
            this.current_caption_ = SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNC+0LnQutC4");
            if (document_ != null && !this.isTemplate_)
                this.rowtemplate = this.Document.GetRowTemplate("FDGenPackSettings");
            this.fieldRemove("ParentRowID");
            this.onload = true;
            this.isdefault_objectname = true;
            this.summary_template_ = "";

            // Name defaults to an empty string, may not be DB null, and is capped at 255
            // characters, the same limit as the Name setter.
            this.Name_ = new FieldString(F_N_Name, new object[] {
            string.Empty});
            this.Name_.MaxLength = 255;
            this.Name_.CodeName = "String";
            this.Name_.AllowDBNull = false;
            this.Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.Name_.ParentRow = this;
            this.fieldAdd("Name", this.Name_);
            // The Boolean enumerator table is attached only when a Manager is available; without
            // one the field has no DataTable. After the field is registered its value is set to 0.
            this.IsCompile_ = new FieldEnum(F_N_IsCompile, new object[] { -1, });
            if (this.Manager != null)
                this.IsCompile_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", false);
            this.IsCompile_.CodeName = "Boolean";
            this.IsCompile_.AllowDBNull = false;
            this.IsCompile_.Caption = SystemUtils.StringFromBase64String("0JrQvtC80L/QuNC70LjRgNC+0LLQsNGC0Yw=");
            this.IsCompile_.ParentRow = this;
            this.fieldAdd("IsCompile", this.IsCompile_);
            this.IsCompile_.AssignValue(0);
            this.IsLocal_ = new FieldEnum(F_N_IsLocal, new object[] { -1, });
            if (this.Manager != null)
                this.IsLocal_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", false);
            this.IsLocal_.CodeName = "Boolean";
            this.IsLocal_.AllowDBNull = false;
            this.IsLocal_.Caption = SystemUtils.StringFromBase64String("0JvQvtC60LDQu9GM0L3Ri9C5");
            this.IsLocal_.ParentRow = this;
            this.fieldAdd("IsLocal", this.IsLocal_);
            // IsLocal is assigned -1, while IsCompile is assigned 0, so the two flags start with
            // different values.
            this.IsLocal_.AssignValue(-1);
            // GenerateToPath is the only field that accepts DB null. It is capped at 1024
            // characters, the same limit as its setter.
            this.GenerateToPath_ = new FieldString(F_N_GenerateToPath, new object[] {
            string.Empty});
            this.GenerateToPath_.MaxLength = 1024;
            this.GenerateToPath_.CodeName = "String";
            this.GenerateToPath_.AllowDBNull = true;
            this.GenerateToPath_.Caption = SystemUtils.StringFromBase64String("0JrQsNGC0LDQu9C+0LMg0LPQtdC90LXRgNCw0YbQuNC4");
            this.GenerateToPath_.ParentRow = this;
            this.fieldAdd("GenerateToPath", this.GenerateToPath_);

            // The child collection exists only for non-template rows with a parent collection.
            // Otherwise FDGenGeneratorsCollection stays null and PieceByKey returns that null. The
            // cast to Document throws if the parent's document is another IDocument type.
            if (parent != null && !this.isTemplate_)
            {
                this.FDGenGeneratorsCollection_ = new FDGenGeneratorsCollection(FDGenGeneratorsKey, (Document)parent.Document, this);
                this.PieceCollectionAdd(FDGenGeneratorsKey, this.FDGenGeneratorsCollection_);
            }
            // Stores the parent tree row's ID, or Guid.Empty when there is none, but only if the
            // base created a ParentTreeRowID field.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }
            // Subscribes the row to its document only when the document implements
            // IObjectSubscriber. A row without a document stays unsubscribed.
            var doc = this.Document;
            if (doc != null)
            {
                if (doc is IObjectSubscriber)
                {
                    ((IObjectSubscriber)doc).SubScribe_Row(this);
                }
            }
            this.onload = false;
        }

        /// <summary>
        /// Сохранить строку
        /// </summary>
        public override bool Save(bool recursive)
        {
            // result starts as true, so a template row reports success without being saved. Both
            // hooks still run for templates. AfterSave_ManualCode receives the recursive flag.
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save(recursive);
            }
            AfterSave_ManualCode(recursive);
            return result;
        }

        public override bool Save()
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save();
            }
            // The non-recursive Save gives the after-save hook false.
            AfterSave_ManualCode(false);
            return result;
        }

        /// <summary>
        /// Returns null for template rows and for null or whitespace keys. The switch is
        /// case-sensitive, and FDGenGeneratorsKey is the only key that returns a collection.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;
            if (string.IsNullOrWhiteSpace(Key))
                return null;
            switch (Key)
            {
                case FDGenPackSettings.FDGenGeneratorsKey:
                    return FDGenGeneratorsCollection_;
            }
            return null;
        }

        string IRow.Summary
        {
            get
            {
                return Summary;
            }
        }

        /// <summary>
        /// A template returns its TypeName. A non-empty calculated template result wins next, but
        /// initRow sets summary_template_ to an empty string, so by default that step is skipped.
        /// The default text joins the Name and IsLocal summaries, each followed by a space: Name
        /// "Pack1" and IsLocal text "Yes" give "Pack1 Yes ", with a trailing space. The
        /// GetSummary_ManualCode hook always has the final say.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_)
                    return this.TypeName;
                string text_result = string.Empty;
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    text_result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(text_result))
                    {
                        return text_result;
                    }
                }
                text_result = string.Empty + (this.FIELD_Name.IsEmpty ? string.Empty : this.Name_Summary + " ") + (this.FIELD_IsLocal.IsEmpty ? string.Empty : this.IsLocal_Summary + " ") + string.Empty;
                if (string.IsNullOrWhiteSpace(text_result))
                {
                    // Fallback when both summaries are blank: the raw Name value is used if the
                    // field holds a non-null value; otherwise the Name summary is used.
                    if (FieldKeys.Count > 0)
                    {
                        var fld = this.FieldByName(F_N_Name);
                        if (fld != null && fld.FieldValue != null)
                        {
                            text_result = fld.FieldValue.ToString();
                        }
                        else
                        {
                            // A summary of 512 or more characters is cut to its first 511; a
                            // shorter one is used as is.
                            if (this.Name_Summary != null)
                                if (this.Name_Summary.Length < 512)
                                    text_result = this.Name_Summary;
                                else
                                    text_result = this.Name_Summary.Substring(0, 511);
                        }
                    }
                }
                text_result = GetSummary_ManualCode(text_result);
                return text_result;
            }
        }

        /// <summary>
        /// Builds a non-template row through the full constructor, so fresh fields come from
        /// initRow. It sets isCopy_ before CopyTo fills in the values.
        /// </summary>
        public override IRow Copy()
        {
            IRow result = new FDGenPackSettings(this.manager_, this.document_, this.parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((FDGenPackSettings)result).isCopy_ = true;
            CopyTo(result);
            return result;
        }

        /// <summary>
        /// Adds nothing to the base copy; it is kept as an override point.
        /// </summary>
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        /// <summary>
        /// Rebinds the typed references from the field collection by key. A key mapped to a field
        /// of another type raises InvalidCastException.
        /// </summary>
        protected override void loadFieldsBack()
        {
            this.Name_ = (FieldString)fieldcollection[F_N_Name];
            this.IsCompile_ = (FieldEnum)fieldcollection[F_N_IsCompile];
            this.IsLocal_ = (FieldEnum)fieldcollection[F_N_IsLocal];
            this.GenerateToPath_ = (FieldString)fieldcollection[F_N_GenerateToPath];
            base.loadFieldsBack();
        }

        /// <summary>
        /// Rebinds the child collection reference from the piece collection by the same key that
        /// initRow used.
        /// </summary>
        protected override void loadCollectionBack()
        {
            this.FDGenGeneratorsCollection_ = (FDGenGeneratorsCollection)PieceCollection_[FDGenPackSettings.FDGenGeneratorsKey];
            base.loadCollectionBack();
        }

        /// <summary>
        /// Together with IsLoggable, declares that this row has no multilanguage data and is not
        /// logged.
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
        /// Gives the copy a reference to this row's child collection object, so the copy and the
        /// original share one collection instance.
        /// </summary>
        protected override void setCollectionInCopy(Row row_in)
        {
            (row_in as FDGenPackSettings).FDGenGeneratorsCollection_ = FDGenGeneratorsCollection_;

            base.setCollectionInCopy(row_in);
        }
        #region ManualCode

        /// <summary>
        /// The hooks below are empty. They run at fixed points: before and after the body of every
        /// constructor, as the last step of Summary, and around the base save. Code added here
        /// affects every construction path and every save.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {

        }

        protected void AfterConstructor_ManualCode()
        {

        }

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
        #endregion
    }

    /// <summary>
    /// Static names and view column definitions for FDGenPackSettings journals.
    /// </summary>
    public static class FDGenPackSettings_Constants
    {
        /// <summary>
        /// The filter constants for the enum fields point at the field name with an _ID suffix,
        /// while the string fields filter on their own names.
        /// </summary>
        public const string FDGenPackSettings_TypeName = "FDGenPackSettings";
        /// <summary>
        /// Name
        /// </summary>
        public const string Name = "Name";
        /// <summary>
        /// Построчный фильтр для поля Name
        /// </summary>
        public const string Name_Filter = "Name";
        /// <summary>
        /// IsCompile
        /// </summary>
        public const string IsCompile = "IsCompile";
        /// <summary>
        /// Построчный фильтр для поля IsCompile
        /// </summary>
        public const string IsCompile_Filter = "IsCompile_ID";
        /// <summary>
        /// IsLocal
        /// </summary>
        public const string IsLocal = "IsLocal";
        /// <summary>
        /// Построчный фильтр для поля IsLocal
        /// </summary>
        public const string IsLocal_Filter = "IsLocal_ID";
        /// <summary>
        /// GenerateToPath
        /// </summary>
        public const string GenerateToPath = "GenerateToPath";
        /// <summary>
        /// Построчный фильтр для поля GenerateToPath
        /// </summary>
        public const string GenerateToPath_Filter = "GenerateToPath";

        /// <summary>
        /// Reads the "Caption" resource for the given culture. For a null culture, ResourceManager
        /// uses the current UI culture.
        /// </summary>
        public static string FDGenPackSettings_Caption(CultureInfo Culture)
        {
            return BELLERIA.BLL.Objects.FDGenerationPack.Resources.Document.ResourceManager.GetString("Caption", Culture);
        }

        /// <summary>
        /// Starts from the system columns returned by RowViewHelper and appends Name, IsCompile,
        /// IsLocal and GenerateToPath in that order. Captions come from the
        /// FDGenPackSettings_DefView resources keyed by field name. Enum columns are tagged with
        /// EnumName Boolean, and a null culture passes a null culture name.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            System.Resources.ResourceManager resManager = BELLERIA.BLL.Objects.FDGenerationPack.Resources.FDGenPackSettings_DefView.ResourceManager;
            column = new FDJournalParameterColumn(BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings_Constants.Name, resManager.GetString(BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings_Constants.Name, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString));
            result.Add(column);
            column = new FDJournalParameterColumn(BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings_Constants.IsCompile, resManager.GetString(BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings_Constants.IsCompile, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            result.Add(column);
            column = new FDJournalParameterColumn(BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings_Constants.IsLocal, resManager.GetString(BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings_Constants.IsLocal, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            result.Add(column);
            column = new FDJournalParameterColumn(BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings_Constants.GenerateToPath, resManager.GetString(BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings_Constants.GenerateToPath, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString));
            result.Add(column);
            return result;
        }
        /// <summary>
        /// Builds the same four columns as GetDefaultViewColumns, but in the order IsLocal,
        /// IsCompile, GenerateToPath, Name, with captions from the viewFDGenPackSettings resources.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetViewColumns_viewFDGenPackSettings(CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            System.Resources.ResourceManager resManager = BELLERIA.BLL.Objects.FDGenerationPack.Resources.viewFDGenPackSettings.ResourceManager;
            column = new FDJournalParameterColumn(BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings_Constants.IsLocal, resManager.GetString(BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings_Constants.IsLocal, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            result.Add(column);
            column = new FDJournalParameterColumn(BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings_Constants.IsCompile, resManager.GetString(BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings_Constants.IsCompile, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            result.Add(column);
            column = new FDJournalParameterColumn(BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings_Constants.GenerateToPath, resManager.GetString(BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings_Constants.GenerateToPath, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString));
            result.Add(column);
            column = new FDJournalParameterColumn(BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings_Constants.Name, resManager.GetString(BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings_Constants.Name, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString));
            result.Add(column);
            return result;
        }


    }
}

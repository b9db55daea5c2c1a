/*
 * Represents one data row of a document as a keyed set of field objects, with the row's child row
 * collections held in the inherited piece collection. The constructors register the bookkeeping
 * fields through fieldAdd, which also subscribes the row to each field's change events, so edits
 * made outside loading mark the row changed, restamp Changed and are raised again as row events.
 * Data comes in from a DataRowView, from XML or from JSON, and goes out through the document
 * manager (Save), to XML or to JSON. Per-language variants are built by GetLocalized, kept in
 * localizedRows and linked back through localized_parent, and they share the origin row's child
 * collections and some of its field objects. Lifetime is governed by lock counts and the
 * TryDispose veto, and CleanResources releases fields, localized rows and the locker exactly once.
 */
namespace BELLERIA.BLL.Document
{
    #region using
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Xml;
    using BELLERIA.BLL;
    using BELLERIA.BLL.Common;
    using BELLERIA.BLL.Document.Events;
    using BELLERIA.BLL.Fields;
    using BELLERIA.Common;
    using BELLERIA.JSON;
    using BELLERIA.Resources.FD.BLL.DocumentBase;
    #endregion
    /// <summary>
    /// Many IRow and IFieldCollection members are implemented explicitly and only forward to public
    /// members of the same name, so a change to behaviour usually belongs in the public member.
    /// Child row collections are the inherited PieceKeys_, PieceList_ and PieceCollection_, and
    /// copies and localized rows share them by reference with the row they came from.
    /// </summary>
    public class Row : PieceCollection, IPieceCollection, IFieldCollection, IRow, IRowEvents, IFDDisposable, IDisposable
    {
        #region protected
        /// <summary>
        ///     Атрибут, показывающий, что строка является копией другой строки (нужно для
        ///     правильного уничтожения при включении механизма Fast Row Clean)
        /// </summary>
        protected bool isCopy_ = false;
        /// <summary>
        ///     Массив событий на полях строки
        /// </summary>
        protected Hashtable fieldEventCollection_ = null;
        /// <summary>
        ///     Поле Changed
        /// </summary>
        protected FieldDateTime changed_ = null;
        /// <summary>
        ///     Поле DocumentID
        /// </summary>
        protected FieldGuid documentID_ = null;
        /// <summary>
        ///     Поле Created
        /// </summary>
        protected FieldDateTime created_ = null;
        /// <summary>
        ///     Поле ParentRowID
        /// </summary>
        protected FieldGuid parentRowID_ = null;
        /// <summary>
        ///     Поле ParentTreeRowID
        /// </summary>
        protected FieldGuid parentTreeRowID_ = null;
        /// <summary>
        /// Raw summary text. The Summary getter evaluates summary_template_ only while this is
        /// non-blank, falls back to this text when the template yields nothing, and ignores both
        /// when this is blank.
        /// </summary>
        protected string summary_ = string.Empty;
        /// <summary>
        ///     Последний шаблон "Имени объекта"
        /// </summary>
        protected string summary_template_ = string.Empty;
        /// <summary>
        ///     Атрибут, показывающий, является ли Имя объекта дефолтным или нет
        /// </summary>
        protected bool isdefault_objectname = false;
        /// <summary>
        /// Registered under "ID" at construction. LoadFrom, LoadXML and CopyTo later assign a new
        /// FieldGuid object here without calling fieldAdd, so from then on the ID property reads
        /// this object and not the one stored in fieldcollection under "ID".
        /// </summary>
        protected FieldGuid id_ = null;
        /// <summary>
        /// Keeps the keys in insertion order. fieldAdd tests membership against this list rather
        /// than the hashtable, and CopyTo, LoadFrom, PasteTo, ParametersFill and both container
        /// builders walk the fields in this order.
        /// </summary>
        protected ArrayList fieldKeys_ = new ArrayList();
        /// <summary>
        ///     Владелец строки, коллекция строк, и из него можно взять документ
        /// </summary>
        protected IRowCollection parent_ = null;
        /// <summary>
        ///     Родительская строка
        /// </summary>
        protected IRow parentRow_ = null;
        /// <summary>
        ///     Родительская строка
        /// </summary>
        protected IRow parentTreeRow_ = null;
        /// <summary>
        ///     Документ, которому принадлежит данная строка
        /// </summary>
        protected IDocument document_ = null;
        /// <summary>
        ///     Менеджер документов
        /// </summary>
        protected IDocumentManager manager_ = null;
        /// <summary>
        ///     Тип строки в виде перечисления
        /// </summary>
        protected RowDataType rowDataType_ = RowDataType.Unknown;
        /// <summary>
        ///     Тип строки (Основная, переведенная, копия, синтетическая)
        /// </summary>
        protected RowType rowType_ = RowType.unknown;
        /// <summary>
        ///     Имя типа строки
        /// </summary>
        protected string typeName_ = string.Empty;
        /// <summary>
        ///     Имя типа документа
        /// </summary>
        protected string documentTypeName_ = string.Empty;
        /// <summary>
        ///     Указывает, что строка является шаблоном
        /// </summary>
        protected bool isTemplate_ = false;
        /// <summary>
        /// Maps a field key to its FieldBase object and backs FieldByName, Fields and the
        /// enumerator. CopyFields can overwrite entries with another row's field objects, so an
        /// entry is not guaranteed to be owned by this row alone.
        /// </summary>
        protected Hashtable fieldcollection = new Hashtable();
        /// <summary>
        /// Set by a field change outside loading, by LoadXML and for synthetic rows. Save writes
        /// through the manager only when this is true, the row is new, or its language differs from
        /// the document's system language, and it clears the flag after a successful save.
        /// </summary>
        protected bool isChanged = false;
        /// <summary>
        ///     Если строка удалена - то надо об этом запомнить
        /// </summary>
        protected bool isDeleted = false;
        /// <summary>
        ///     атрибут, указывающий, что строка еще не сохранялась
        /// </summary>
        protected bool isNew = false;
        /// <summary>
        ///     Язык строки
        /// </summary>
        internal string language_ = string.Empty;
        /// <summary>
        /// Caption returns TypeName while this is blank or whitespace.
        /// </summary>
        protected string current_caption_ = string.Empty;
        /// <summary>
        ///     Индикация того, что это синтетическая строка
        /// </summary>
        protected bool isSynthetic_ = false;
        /// <summary>
        ///     Индикатор загрузки строки
        /// </summary>
        protected bool onload = false;
        /// <summary>
        ///     Индикация рефреша строки
        /// </summary>
        protected bool Is_refresh_row_data_ = false;
        /// <summary>
        ///     Массив строк для документа с мультиязычными данными
        /// </summary>
        protected Dictionary<string, IRow> localizedRows = null;
        /// <summary>
        ///     Родитель для локализованной строки
        /// </summary>
        protected IRow localized_parent = null;
        /// <summary>
        /// Counts the locks taken through IFDDisposable.Lock. CanDispose refuses while Locks is
        /// above zero, and ForceDispose and CleanResources release every lock before the locker is
        /// dropped.
        /// </summary>
        protected FDDisposableLocker fdlocker = new FDDisposableLocker();
        #endregion
        #region constructor
        /// <summary>
        /// The manager-aware constructors store typeName_ and the document before row_Init runs,
        /// but row_Init replaces typeName_ with the collection's type whenever a collection is
        /// given. Unlike the document-only constructors, these leave language_ empty.
        /// </summary>
        protected Row(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
        {
            typeName_ = typeName;
            document_ = document;
            row_Init(manager, parent, parentRow, parentTreeRow, template);
        }
        protected Row(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
        {
            typeName_ = typeName;
            document_ = document;
            row_Init(manager, parent, parentRow, null, template);
        }
        /// <summary>
        /// The document must not be null here, because its Language is read before row_Init runs.
        /// </summary>
        protected Row(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
        {
            document_ = document;
            language_ = document_.Language;
            row_Init(null, parent, parentRow, parentTreeRow, template);
        }
        protected Row(IDocument document, IRowCollection parent, IRow parentRow, bool template)
        {
            document_ = document;
            language_ = document_.Language;
            row_Init(null, parent, parentRow, null, template);
        }
        /// <summary>
        /// The document is taken from the collection first, then from the parent row. With neither,
        /// document_ and language_ stay unset, and EventsEnabled later reports false for this row.
        /// </summary>
        public Row(IRowCollection parent, IRow parentRow)
        {
            if (parent != null) document_ = parent.Document; else if (parentRow != null) document_ = parentRow.Document;
            if (document_ != null) language_ = document_.Language;
            row_Init(null, parent, parentRow, null, false);
        }
        /// <summary>
        /// Same as the two-argument public constructor, with the tree parent row as a third source
        /// for the document.
        /// </summary>
        public Row(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
        {
            if (parent != null) document_ = parent.Document; else if (parentRow != null) document_ = parentRow.Document; else if (parentTreeRow != null) document_ = parentTreeRow.Document;
            if (document_ != null) language_ = document_.Language;
            row_Init(null, parent, parentRow, parentTreeRow, false);
        }

        /// <summary>
        /// onload stays true for the whole setup, so the change handlers wired by fieldAdd ignore
        /// anything the new fields raise. The bookkeeping fields are added in a fixed order: ID,
        /// DocumentID, then ParentTreeRowID and ParentRowID when their conditions hold, then
        /// Created and Changed.
        /// </summary>
        private void row_Init(IDocumentManager manager, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
        {
            onload = true;
            manager_ = manager;
            isTemplate_ = template;
            parent_ = parent;
            parentRow_ = parentRow;
            parentTreeRow_ = parentTreeRow;
            if (parent != null) typeName_ = parent.TypeName;
            // A constructor that received no document falls back to the collection's document.
            if (document_ == null && parent_ != null) document_ = parent_.Document;
            id_ = new FieldGuid("ID", new object[] { Guid.Empty }, true);
            fieldAdd("ID", id_);
            // DocumentID starts as the collection's document ID. It reads parent.Document rather
            // than document_, so a row built with only a parent row starts with Guid.Empty here.
            documentID_ = new FieldGuid("DocumentID", parent != null ? (parent.Document != null ? new object[] { parent.Document.DocumentID } : new object[] { Guid.Empty }) : new object[] { Guid.Empty }, true);
            fieldAdd("DocumentID", documentID_);
            if (!isTemplate_)
            {
                if (parent != null)
                {
                    // ParentTreeRowID exists only on non-template rows whose collection allows
                    // child rows, and it holds Guid.Empty when no tree parent is given.
                    if (parent.AllowChildRows)
                    {
                        Guid pt_id = Guid.Empty;
                        if (parentTreeRow != null) pt_id = parentTreeRow.ID;
                        parentTreeRowID_ = new FieldGuid("ParentTreeRowID", new object[] { pt_id }, true);
                        fieldAdd("ParentTreeRowID", parentTreeRowID_);
                    }
                }
            }
            if (parentRow != null)
            {
                // ParentRowID is added only when the parent row has a different type from this
                // row. For example, a row of type "Line" under a "Header" row gets ParentRowID set
                // to the header row's ID, while a parent row of the same type adds no field.
                if (parentRow.TypeName != TypeName)
                {
                    Guid pr_id = Guid.Empty;
                    if (parentRow != null) pr_id = parentRow.ID;
                    parentRowID_ = new FieldGuid("ParentRowID", new object[] { pr_id }, true);
                    fieldAdd("ParentRowID", parentRowID_);
                }
            }
            // Created and Changed both start at the local DateTime.Now. Changed is restamped by
            // field_OnChange on later edits.
            created_ = new FieldDateTime("Created", new object[] { DateTime.Now }, true);
            fieldAdd("Created", created_);
            changed_ = new FieldDateTime("Changed", new object[] { DateTime.Now }, true);
            fieldAdd("Changed", changed_);
            // Construction yields only template or normal rows. LoadFrom with singlerow and the
            // localized rows built in LoadXML switch rowType_ to single.
            if (isTemplate_) rowType_ = RowType.template; else rowType_ = RowType.normal;
            onload = false;
        }
        #endregion
        #region public helper functions
        /// <summary>
        /// Throws on a blank key. Returns false, without subscribing to anything, when the key is
        /// already present or the key list has been released by CleanResources, so the first field
        /// added under a key stays. On true, the field is in both the key list and the table and
        /// its events reach this row.
        /// </summary>
        protected bool fieldAdd(string key, FieldBase field)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                throw new Exception("Empty field key");
            }
            if (fieldKeys_ != null)
            {
                if (!fieldKeys_.Contains(key))
                {
                    // This subscription is the only path from a field's edits to the row's change
                    // tracking. A field object placed straight into fieldcollection, as CopyFields
                    // does, is not subscribed to the receiving row.
                    field.OnBeforeChange += field_OnBeforeChange;
                    field.OnChange += field_OnChange;
                    fieldKeys_.Add(key);
                    fieldcollection.Add(key, field);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Ignores changes on deleted rows and during loading. Otherwise it stamps the row into the
        /// args, marks the row changed, restamps Changed, then raises the field-level event
        /// followed by the row-level OnChange.
        /// </summary>
        private void field_OnChange(object sender, FieldArgs e)
        {
            if (isDeleted) return;
            if (onload) return;
            e.Row = this;
            isChanged = true;
            // AssignValueNoEvents updates the stamp without raising the Changed field's own
            // events, which would otherwise come back into this handler.
            if (!onload) changed_.AssignValueNoEvents(DateTime.Now);
            Rise_OnFieldChange(this, e);
            Rise_OnChange(this, new RowArgs(this));
        }
        /// <summary>
        /// Uses the same guards as field_OnChange and passes the cancellable args on, so row-level
        /// subscribers can veto the pending field value.
        /// </summary>
        private void field_OnBeforeChange(object sender, FieldValueCancelArgs e)
        {
            if (isDeleted) return;
            if (onload) return;
            e.Row = this;
            Rise_OnBeforeFieldChange(this, e);
        }
        /// <summary>
        /// Throws on a blank key and returns false for an unknown key. The field leaves both the
        /// key list and the table, but the row's handlers stay attached to the field object.
        /// </summary>
        protected bool fieldRemove(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                throw new Exception("Empty field key");
            }
            if (fieldKeys_.Contains(key))
            {
                IField field = FieldByName(key);
                fieldKeys_.Remove(key);
                fieldcollection.Remove(key);
                return true;
            }
            return false;
        }
        public bool IsSynthetic
        {
            get { return isSynthetic_; }
        }
        /// <summary>
        /// Base rows return false, so CopyTo only builds a change log note when the target is a
        /// derived row that overrides this.
        /// </summary>
        public virtual bool IsLoggable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Filled on the target by CopyTo when the source row is changed and the target is
        /// loggable.
        /// </summary>
        public string LogNote { get; set; }

        public string Language
        {
            get { return language_; }
            set { language_ = value; }
        }

        public IRow IRow
        {
            get { return this; }
        }

        public bool IsChanged
        {
            get { return isChanged; }
            set { isChanged = value; }
        }

        public IFieldCollection IFieldCollection
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// The copy is always a plain Row, even when this row is of a derived type. Its constructor
        /// registers fresh bookkeeping fields, CopyTo then fills them and adds the rest. isCopy_
        /// makes CleanResources leave the shared child collections alone and lets CanDispose
        /// release the copy while the document is still in use.
        /// </summary>
        public virtual IRow Copy()
        {
            IRow ro = new Row(this.parent_, this.parentRow_, this.parentTreeRow_);
            ((Row)ro).isCopy_ = true;
            CopyTo(ro);
            return ro;
        }

        /// <summary>
        /// With localized data, the new row starts with an empty language, asks for a variant for
        /// every language the manager lists, and then receives this row's no-language and
        /// per-language data through CopyTo. This path needs manager_ to be set and does not set
        /// isCopy_.
        /// </summary>
        public virtual IRow Copy(bool with_localized)
        {
            if (!with_localized)
                return Copy();
            else
            {
                IRow ro = new Row(this.parent_, this.parentRow_, this.parentTreeRow_);
                ((Row)ro).language_ = string.Empty;
                foreach (string lng in manager_.Languages())
                {
                    ro.GetLocalized(lng);
                }
                CopyTo(ro, true);
                return ro;
            }
        }

        public Guid ID
        {
            get { return id_.Value; }
        }

        #region Copy

        /// <summary>
        /// First copies this row's no-language variant into the target's no-language variant,
        /// creating either one as a synthetic copy if needed, and then copies each manager language
        /// the same way.
        /// </summary>
        public virtual void CopyTo(IRow row_in, bool with_localized)
        {
            if (!with_localized)
            {
                CopyTo(row_in);
                return;
            }
            else
            {
                IRow row_copy_in_lng = row_in.GetLocalized(string.Empty, true, true);
                IRow my_row_copy_lng = GetLocalized(string.Empty, true, true);
                my_row_copy_lng.CopyTo(row_copy_in_lng);
                foreach (var lng in manager_.Languages())
                {
                    IRow my_row = GetLocalized(lng);
                    // row_copy_in_lng is reassigned to the previous localized target, but
                    // GetLocalized on a localized row forwards to its localized_parent, so each
                    // lookup still resolves against the same root target.
                    row_copy_in_lng = row_copy_in_lng.GetLocalized(lng, true, true);
                    my_row.CopyTo(row_copy_in_lng);
                }
            }
        }
        
        /// <summary>
        /// The target must be a Row. For each key in this row's order, a field the target lacks is
        /// added as a copy (and so gets subscribed), and an existing one receives this field's data
        /// through CopyTo. Afterwards the target's identity, context and flags are overwritten, and
        /// it ends up sharing this row's child collections.
        /// </summary>
        public virtual void CopyTo(IRow row_in)
        {
            StringBuilder log_fileds_sb = new StringBuilder();
            string summary_becme = string.Empty;
            string summary_new = string.Empty;

            // Both summaries are read before any field is copied, so a log note shows the target's
            // summary before the copy and this row's summary as the new one.
            if (((IRow)row_in).IsLoggable)
            {
                summary_becme = row_in.Summary;
                summary_new = this.Summary;
            }
            Row row_copy_in = (Row)row_in;
            foreach (string key in this.FieldKeys)
            {
                IField f = ((IRow)this).FieldByName(key);
                if (f != null)
                {
                    IField field_in = (row_copy_in).FieldByName(key);
                    if (field_in == null)
                    {
                        // Log lines are produced only when this row is changed and the target is
                        // loggable. A field the target lacks is compared with itself, so it is
                        // logged with this row's value.
                        if (this.IsChanged && row_in.IsLoggable)
                            log_fileds_sb.Append(_log_field(f, f));
                        (row_copy_in).fieldAdd(key, (FieldBase)f.Copy());
                    }
                    else
                    {
                        if (this.IsChanged && row_in.IsLoggable)
                            log_fileds_sb.Append(_log_field(f, field_in));
                        f.CopyTo(field_in);
                    }
                }
            }
            row_copy_in.IsChanged = this.IsChanged;
            row_copy_in.manager_ = this.Manager;
            row_copy_in.language_ = this.language_;
            row_copy_in.summary_ = this.summary_;
            row_copy_in.typeName_ = this.typeName_;
            row_copy_in.rowType_ = this.rowType_;
            row_copy_in.parentTreeRow_ = this.parentTreeRow_;
            row_copy_in.parentRow_ = this.parentRow_;
            row_copy_in.parent_ = this.parent_;
            row_copy_in.localized_parent = this.localized_parent;
            row_copy_in.documentID_ = (FieldGuid)this.documentID_.Copy();
            row_copy_in.id_ = (FieldGuid)this.id_.Copy();
            row_copy_in.documentTypeName_ = this.documentTypeName_;
            row_copy_in.document_ = this.document_;
            if (row_in.FieldEventCollection == null)
            {
                row_copy_in.fieldEventCollection_ = this.fieldEventCollection_;
            }
            // The target's IsNew chooses between the new-row and the changed-row log templates in
            // _log_prepare.
            if (this.IsChanged && row_in.IsLoggable)
            {
                row_copy_in.LogNote = _log_prepare(summary_becme, summary_new, log_fileds_sb.ToString(), row_in.IsNew);
            }
            // After this call both rows reference the same piece key list, piece list and piece
            // dictionary, so child collections added or removed through either row are visible
            // through the other.
            setCollectionInCopy(row_copy_in);
            // RowCollection's FieldCollection sets by default in Row constructor, so
            // we need to override manually a parent field collection to target field collection.
        }

        /// <summary>
        /// Virtual so that a derived row can change how child collections are handed to a copy. The
        /// base version shares all three inherited references.
        /// </summary>
        protected virtual void setCollectionInCopy(Row row_in)
        {
            row_in.PieceKeys_ = PieceKeys_;
            row_in.PieceList_ = PieceList_;
            row_in.PieceCollection_ = PieceCollection_;
        }

        #endregion
        /// <summary>
        /// Returns the template with every %Name% placeholder replaced by the ViewValue text of the
        /// field with that key. For example, "Order %Number% (%Status%)" with Number showing "17"
        /// and Status showing "open": the first pass appends "Order " and "17" and leaves "
        /// (%Status%)", the second appends " (" and "open" and leaves ")", and the loop ends with
        /// no '%' left, giving "Order 17 (open)".
        /// </summary>
        public virtual string CalculatedSummary(string template_summary)
        {
            string t_summary1 = string.Empty;
            string temp_summary = string.Empty;
            // A template without any '%' is taken to be Base64 text and is decoded with
            // SystemUtils.StringFromBase64String before use.
            if (!template_summary.Contains("%"))
                temp_summary = BELLERIA.Common.SystemUtils.StringFromBase64String(template_summary);
            else
                temp_summary = template_summary;
            // Decoded text that holds no placeholder is returned as it is, with no field lookups.
            if (!temp_summary.Contains("%")) return temp_summary;
            int i = temp_summary.IndexOf('%');

            // The loop continues while a '%' remains in the unconsumed text. Each pass appends the
            // text before the opening '%', looks up the name between that and the next '%', and
            // keeps only what follows the closing '%'.
            while (!(((i < 0) && (i < temp_summary.Length)) && (temp_summary.Length > 0)))
            {
                t_summary1 += temp_summary.Substring(0, i);
                int j = temp_summary.IndexOf('%', i + 1);
                if (j < 0)
                {
                    break;
                }
                string fieldName = temp_summary.Substring(i + 1, j - i - 1);

                IField find_Field = this.FieldByName(fieldName);
                if (find_Field != null)
                {
                    // A null ViewValue adds nothing, and a name that matches no field key also
                    // adds nothing, so "%Missing%" vanishes from the result.
                    t_summary1 += find_Field.ViewValue?.ToString();
                }
                if (j + 1 >= temp_summary.Length)
                {
                    temp_summary = string.Empty;
                    break;
                }
                temp_summary = temp_summary.Substring(j + 1);
                i = temp_summary.IndexOf('%');
            }

            // Text after the last placeholder is appended only when it is not blank or whitespace.
            if (!string.IsNullOrWhiteSpace(temp_summary))
                t_summary1 += temp_summary;
            return t_summary1;

        }

        public virtual string SummaryTemplate
        {
            get
            {
                return summary_template_;
            }
            set
            {
                summary_template_ = value;
            }
        }

        /// <summary>
        /// Resolution order: with summary_ and a template set, the evaluated template; if that is
        /// blank, summary_ itself; with summary_ blank, the FieldValue text of a "Name" field, or
        /// the collection's type name when there is no such field. The last case needs parent_ to
        /// be set.
        /// </summary>
        public virtual string Summary
        {
            get
            {
                int row_sum_lenght = 512;
                string from_t_summary = string.Empty;

                // 1. check summary_template
                if (!string.IsNullOrWhiteSpace(this.summary_))
                {
                    if (!string.IsNullOrWhiteSpace(this.summary_template_))
                    {
                        from_t_summary = CalculatedSummary(this.summary_template_);
                    }
                }
                // The raw summary is used whenever the template is missing or evaluates to blank
                // or whitespace.
                if (!string.IsNullOrWhiteSpace(this.summary_) && string.IsNullOrWhiteSpace(from_t_summary))
                {
                    from_t_summary = this.summary_;
                }
                // 2. find Name field in row
                if (string.IsNullOrWhiteSpace(summary_))
                {
                    IField name_field = ((IRow)this).FieldByName("Name");
                    // This branch ignores summary_template_ entirely and is not cut to the length
                    // limit applied below.
                    if (name_field != null) return name_field.FieldValue.ToString(); else return parent_.TypeName;
                }
                else
                {
                    // A result of 512 characters or more is cut to its first 511 characters. For
                    // example, a 600-character evaluated template yields 511 characters.
                    if (from_t_summary != null && from_t_summary.Length >= row_sum_lenght) from_t_summary = from_t_summary.Substring(0, row_sum_lenght - 1);
                    return from_t_summary;
                }

            }
            // Only the raw text is stored here. The template is evaluated again on every read of
            // the getter.
            set
            {
                this.summary_ = value;
            }
        }

        /// <summary>
        /// When true, a successful Save copies this row's Summary into the document's name or into
        /// its localized definition.
        /// </summary>
        public virtual bool IsDefaultObjectName
        {
            get
            {
                return isdefault_objectname;
            }
        }

        /// <summary>
        /// The row's version is the version of its collection, or -1 for a row without one. LoadXML
        /// compares this with the Version attribute and only writes a debug message when they
        /// differ.
        /// </summary>
        public virtual int Version
        {
            get
            {
                if (parent_ != null)
                {
                    return parent_.Version;
                }
                return -1;
            }
        }
        /// <summary>
        /// A localized row asks the row it was built from, since fillRow made it share that row's
        /// child collections.
        /// </summary>
        public bool PieceCollectionNotEmpty
        {
            get
            {
                if (localized_parent != null) return ((Row)localized_parent).PieceCollectionNotEmpty;
                else return PieceCollection_.Count > 0;
            }
        }


        /// <summary>
        /// Returns the live key list, not a copy, so a caller that adds or removes entries changes
        /// the row's own field order and the key checks in fieldAdd.
        /// </summary>
        public virtual ArrayList FieldKeys
        {
            get
            {
                return fieldKeys_;
            }
        }
        #region Log
        /// <summary>
        /// A new row produces the ROW_NEW_DATA text with only the new summary, any other row
        /// produces the ROW_CHANGE_DATA text with the old and the new summary, and the field lines
        /// follow after a line break.
        /// </summary>
        private string _log_prepare(string was_row, string new_row, string log_note, bool isNewRow)
        {
            string row_change = string.Empty;
            if (isNewRow)
            {
                row_change = string.Format(BELLERIA.Resources.FD.BLL.DocumentBase.Resource.ROW_NEW_DATA, new_row);
            }
            else
            {
                row_change = string.Format(BELLERIA.Resources.FD.BLL.DocumentBase.Resource.ROW_CHANGE_DATA, was_row, new_row);
            }
            return (row_change + Environment.NewLine + log_note);
        }

        /// <summary>
        /// Only changed, non-service fields give a line, and each line starts with a line break so
        /// that lines can be concatenated. When the old field's row is new, only the new value is
        /// shown. A null ViewValue prints as an empty string.
        /// </summary>
        private string _log_field(IField field_new, IField field_was)
        {
            if (field_new.Changed && !field_new.ServiceField)
            {
                string log_field = string.Empty;
                // A field with no owning row takes the changed-value branch.
                if (field_was.ParentRow != null && field_was.ParentRow.IsNew)
                {
                    log_field = string.Format(BELLERIA.Resources.FD.BLL.DocumentBase.Resource.FIELD_NEW_DATA, field_new.Caption, field_new.ViewValue == null ? string.Empty : field_new.ViewValue.ToString());
                }
                else
                {
                    log_field = string.Format(BELLERIA.Resources.FD.BLL.DocumentBase.Resource.FIELD_CHANGE_DATA, field_new.Caption, field_was.ViewValue == null ? string.Empty : field_was.ViewValue.ToString(), field_new.ViewValue == null ? string.Empty : field_new.ViewValue.ToString());
                }
                return Environment.NewLine + log_field;
            }
            return string.Empty;
        }
        #endregion
        #endregion

        #region IRow Members

        bool IRow.IsChanged
        {
            get
            {
                return isChanged;
            }
            set
            {
                isChanged = value;
            }
        }

        bool IRow.IsNew
        {
            get
            {
                return isNew;
            }
            set
            {
                isNew = value;
            }
        }

        /// <summary>
        /// Reads the Changed field, which field_OnChange restamps on every edit made outside
        /// loading.
        /// </summary>
        DateTime IRow.Changed
        {
            get { return changed_.Value; }
        }

        IRow IRow.Copy()
        {
            return Copy();
        }

        void IRow.CopyTo(IRow row)
        {
            CopyTo(row);
        }

        /// <summary>
        /// Copies this row's data into another Row while the target keeps its own identity. Its ID,
        /// DocumentID and parent IDs are read first, every non-service field plus ParentRowID and
        /// ParentTreeRowID is copied across, and the saved identity values are then written back.
        /// </summary>
        void IRow.PasteTo(IRow row, IRowCollection parent)
        {
            Guid id = row.ID;
            Guid doc_id = row.DocumentID;
            // The parent IDs are captured here because the copy loop below overwrites the target's
            // ParentRowID and ParentTreeRowID fields with this row's values.
            Guid parent_row_id = Guid.Empty, pt_row_id = row.ParentRowID;
            if (row.ParentRowID != null) parent_row_id = row.ParentRowID;
            Guid parent_tree_row_id = Guid.Empty, tree_row_id = row.ParentTreeRowID;
            if (row.ParentTreeRowID != null) parent_tree_row_id = row.ParentTreeRowID;

            foreach (string key in fieldKeys_)
            {
                IField field1 = this.FieldByName(key);
                // Missing fields are added to the target as subscribed copies, and existing ones
                // receive this row's data through CopyTo.
                if (field1 != null && field1.ServiceField == false || field1.Name == "ParentRowID" || field1.Name == "ParentTreeRowID")
                {
                    IField field_ = row.FieldByName(key);
                    if (field_ == null)
                    {
                        ((Row)row).fieldAdd(key, (FieldBase)field1.Copy());
                    }
                    else
                    {
                        field1.CopyTo(field_);
                    }
                }
            }
            if (row.FieldEventCollection == null)
            {
                ((Row)row).fieldEventCollection_ = ((IRow)this).FieldEventCollection;
            }
            // After the DocumentID field is copied across, the target's own ID and DocumentID
            // values are set back. ParentRowID is restored only when the saved value was
            // non-empty, while ParentTreeRowID is always restored when the target has that field.
            documentID_.CopyTo(((Row)row).documentID_);
            ((Row)row).id_.FieldValue = id;
            ((Row)row).documentID_.FieldValue = doc_id;
            if (((Row)row).parentRowID_ != null)
                if (parent_row_id != Guid.Empty) ((Row)row).parentRowID_.FieldValue = parent_row_id;
            if (((Row)row).parentTreeRowID_ != null)
                ((Row)row).parentTreeRowID_.FieldValue = parent_tree_row_id;
        }
        /// <summary>
        /// Builds a DataTable named after the collection's type, holding the columns each field
        /// reports in its Container, in key order. A localized row returns its origin row's table
        /// instead, and parent_ must be set.
        /// </summary>
        public DataTable CreateContainer
        {
            get
            {
                if (localized_parent != null) return localized_parent.CreateContainer;
                DataTable dt = null;
                dt = new DataTable();
                dt.TableName = this.parent_.TypeName;
                foreach (string key in this.fieldKeys_)
                {
                    IField field1 = this.FieldByName(key);
                    if (field1 != null)
                    {
                        foreach (DataColumn dc in field1.Container)
                        {
                            dt.Columns.Add(dc);
                        }
                    }
                }
                return dt;
            }
        }
        /// <summary>
        /// Returns two tables. The first, named after the collection's type, holds the columns of
        /// non-localized fields. The second, named with the type plus "." plus the current thread
        /// culture name (for example "Order.en-US"), holds service and localized fields. A
        /// non-localized service field therefore appears in both.
        /// </summary>
        DataTable[] IRow.CreateDataContainer
        {
            get
            {
                if (localized_parent != null) return localized_parent.CreateDataContainer;
                DataTable[] dt1 = new DataTable[2];

                dt1[0] = new DataTable();
                dt1[0].TableName = this.parent_.TypeName;
                foreach (string key in this.fieldKeys_)
                {
                    IField field1 = this.FieldByName(key);
                    if (field1 != null && field1.Localized == false)
                    {
                        foreach (DataColumn dc in field1.Container)
                        {
                            dt1[0].Columns.Add(dc);
                        }
                    }
                }

                // The table name follows the thread culture at the time of the call, not the row's
                // language_.
                dt1[1] = new DataTable();
                string cultureName = Thread.CurrentThread.CurrentCulture.Name;
                dt1[1].TableName = this.parent_.TypeName + "." + cultureName;
                foreach (string key in this.fieldKeys_)
                {
                    IField field1 = this.FieldByName(key);
                    if (field1 != null && (field1.ServiceField || field1.Localized))
                    {
                        // AllowDBNull is forced to true while this field's columns are read for
                        // the localized table, and the field's own setting is put back afterwards.
                        bool allow_nulls = field1.AllowDBNull;
                        ((FieldBase)field1).AllowDBNull = true;
                        foreach (DataColumn dc in field1.Container)
                        {
                            dt1[1].Columns.Add(dc);
                        }
                        ((FieldBase)field1).AllowDBNull = allow_nulls;
                    }
                }
                return dt1;
            }
        }

        DateTime IRow.Created
        {
            get { return created_.Value; }
        }
        /// <summary>
        /// Prefers the row's own document reference and then the collection's. A row detached by a
        /// single-row LoadFrom returns null.
        /// </summary>
        public IDocument Document
        {
            get
            {
                if (document_ != null) return document_;
                else if (parent_ != null)
                {
                    return parent_.Document;
                }
                return null;
            }
        }

        IDocument IRow.Document
        {
            get
            {
                return this.Document;
            }
        }

        Guid IRow.DocumentID
        {
            get
            {
                return documentID_.Value;
            }
        }

        IField IRow.FieldByName(string fieldKey)
        {
            return FieldByName(fieldKey);
        }

        /// <summary>
        /// Exact key lookup in a Hashtable, so keys are case-sensitive. Returns null for an unknown
        /// key or after CleanResources has released the table, and a null key makes
        /// Hashtable.Contains throw ArgumentNullException.
        /// </summary>
        public IField FieldByName(string fieldKey)
        {
            if (fieldcollection != null)
                if (fieldcollection.Contains(fieldKey))
                {
                    return (IField)fieldcollection[fieldKey];
                }
            return null;
        }

        public Guid DocumentID
        {
            get
            {
                return documentID_.Value;
            }
        }

        /// <summary>
        /// The table is created empty the first time this getter is read, so it never returns null.
        /// </summary>
        Hashtable IRow.FieldEventCollection
        {
            get
            {
                if (fieldEventCollection_ == null) fieldEventCollection_ = new Hashtable();
                return fieldEventCollection_;
            }
        }

        ArrayList IRow.FieldKeys
        {
            get { return FieldKeys; }
        }

        IRow IRow.IRow
        {
            get
            {
                return this;
            }
        }

        Guid IRow.ID
        {
            get
            {
                return id_.Value;
            }
        }

        /// <summary>
        /// Reports whether the stored row has a newer Changed than this copy, i.e. someone else
        /// saved it since it was loaded. Rows of a document loaded from XML always report false.
        /// Any error is logged and reported as false.
        /// </summary>
        public bool IsDBChanged
        {
            get
            {
                bool isLastRow_Changed = false;
                try
                {
                    if (this.Document as Document != null && (this.Document as Document).documentStateMode_ == DocumentStateModeResult.loaded_from_XML) return false;
                    // The filter is built once with the row's ID at that moment and reused on
                    // later calls.
                    if (filterRowChanged == null)
                    {
                        filterRowChanged = FilterHelper.CreateSimpleFilter("RowID",
                                        FDFilter_operand.equal, this.ID);
                    }
                    // Asks the manager for the stored definition of this row type, filtered by
                    // RowID. A newer Changed is detected only when exactly one row comes back, and
                    // zero or several rows leave the result false.
                    DataView last_dv = manager_.RowDefView(typeName_,
                        filterRowChanged);
                    if (last_dv != null && last_dv.Count == 1)
                    {
                        DateTime last_Changed = (DateTime)last_dv[0]["Changed"];
                        if (last_Changed > this.changed_.Value)
                        {
                            isLastRow_Changed = true;
                        }
                    }
                    last_dv = null;
                }
                catch (Exception ex)
                {
                    (manager_ as IFDLogger)?.Error(ex, FDLoggerMessage.CreateLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name, ex.Message));
                    Debug.WriteLine(MethodInfo.GetCurrentMethod().DeclaringType.FullName + "." + MethodInfo.GetCurrentMethod().Name + Environment.NewLine + ex.Message);
                }
                return isLastRow_Changed;
            }
        }

        /// <summary>
        /// Loads with the document's system language as a row that stays attached to its document.
        /// The document must not be null.
        /// </summary>
        public virtual bool LoadFrom(DataRowView drv)
        {
            return this.LoadFrom(drv, document_.SystemLanguage, false);
        }

        /// <summary>
        /// Asks the manager for the stored data of this row's language, using this row as both the
        /// source and the template. The result is copied into this row through CopyTo and then
        /// disposed, and false is returned when the manager has nothing.
        /// </summary>
        internal bool refreshRowAsLocalized()
        {
            Row row_new = (Row)Manager.RowGetLocalized(language_, this, this);
            if (row_new == null)
                return false;
            row_new.CopyTo(this);
            row_new.Dispose();
            row_new = null;
            return true;
        }

        /// <summary>
        /// Deleted, new and template rows have nothing stored to re-read and return false. During
        /// loading it returns true without work. Otherwise the stored row is fetched through
        /// manager_ directly, so the manager must already be cached on the row.
        /// </summary>
        public bool RefreshRow()
        {
            if (isDeleted || isNew || isTemplate_) return false;
            if (onload) return true;
            ExecutionResult exec;
            DataRowView dv = manager_.RowByDocument(this.TypeName, document_, ID,
                out exec);
            if (exec.Success && dv != null)
            {
                return refreshRow(dv);
            }
            return false;
        }
        /// <summary>
        /// Is_refresh_row_data_ keeps LoadFrom from replacing id_ with the stored value. After the
        /// main load, each localized row other than the system language is refreshed, and because
        /// of the short-circuit, once one step fails the remaining localized rows are skipped.
        /// </summary>
        internal bool refreshRow(DataRowView drv)
        {

            Is_refresh_row_data_ = true;
            bool res = this.LoadFrom(drv, document_.SystemLanguage, false);
            // The system-language entry is skipped because the main load above already covered it.
            if (localizedRows != null)
            {
                foreach (var lng in localizedRows)
                {
                    if (lng.Key != document_.SystemLanguage)
                    {
                        res = res && ((Row)lng.Value).refreshRowAsLocalized();
                    }
                }
            }
            Is_refresh_row_data_ = false;
            return res;
        }

        /// <summary>
        /// Deleted rows refuse and template rows return true without reading anything. onload stays
        /// true while fields read themselves, so reading does not mark the row changed or raise
        /// field events. The language argument only selects which data the fields read.
        /// </summary>
        public virtual bool LoadFrom(DataRowView drv, string language, bool singlerow)
        {
            if (isDeleted) return false;
            if (isTemplate_) return true;
            onload = true;
            if (singlerow) rowType_ = RowType.single;
            // The ID comes from an "ID" column or else from a column named after the collection
            // type plus "id", for example "Orderid" for type "Order". A refresh keeps the current
            // id_.
            if (drv.DataView.Table.Columns.Contains("ID") && !Is_refresh_row_data_)
            {
                id_ = new FieldGuid("ID", new object[] { (System.Guid)drv["ID"] });
            }
            else if (drv.DataView.Table.Columns.Contains(parent_.TypeName + "id") && !Is_refresh_row_data_)
            {
                id_ = new FieldGuid("ID", new object[] { (System.Guid)drv[parent_.TypeName + "id"] });
            }

            // reset a row Flag isSynthetic_
            if (Manager.MultiLanguage_System)
            {
                // In a multi-language system a null "ID_" column for the requested language, for
                // example "ID_en", means no stored translation exists, so the row is marked
                // synthetic, new and changed, and a later Save will write it.
                if (drv.DataView.Table.Columns.Contains("ID_" + language))
                {
                    if (drv["ID_" + language] == null ||
                        drv["ID_" + language] == DBNull.Value)
                    {
                        isSynthetic_ = true;
                        IsNew = true;
                        isChanged = true;
                    }
                }

            }
            foreach (string key in this.FieldKeys)
            {
                IField f = ((IRow)this).FieldByName(key);
                if (f != null)
                {
                    f.Read(drv, language);
                }
            }
            Manager.LoadSpecialFields(this);
            // A single row is cut loose from its document, parents, child collections and
            // localized rows and keeps only its field data and the requested language. Because
            // document_ becomes null, EventsEnabled reports false for it afterwards.
            if (singlerow)
            {
                isTemplate_ = false;
                document_ = null;
                documentID_ = null;
                parent_ = null;
                parentRow_ = null;
                parentRowID_ = null;
                parentTreeRow_ = null;
                parentTreeRowID_ = null;
                PieceCollection_ = null;
                isChanged = false;
                isDeleted = false;
                IsNew = false;
                language_ = language;
                localizedRows = null;
                PieceKeys_ = null;
                PieceList_ = null;
            }
            else
            {
                // A row attached to its document always takes the document's system language,
                // whatever language was passed in.
                language_ = document_.SystemLanguage;
            }
            // OnLoad is raised before onload is cleared, so field edits made by its handlers do
            // not mark the row changed. loaded_ is what allows LoadAll to run later.
            Rise_OnLoad(this, new RowArgs(this));
            loaded_ = true;
            onload = false;
            return true;
        }

        /// <summary>
        /// Resolves the manager from the row, then its document, then its collection's document,
        /// and caches the first one found in manager_.
        /// </summary>
        public IDocumentManager Manager
        {
            get
            {
                if (manager_ != null) return manager_;
                else if (((IRow)this).Document != null && ((IRow)this).Document.Manager != null)
                {
                    manager_ = ((IRow)this).Document.Manager;
                    return manager_;
                }
                else if (parent_ != null && parent_.Document != null && parent_.Document.Manager != null)
                {
                    manager_ = parent_.Document.Manager;
                    return manager_;
                }
                return null;
            }
        }

        IDocumentManager IRow.Manager
        {
            get
            {
                return Manager;
            }
        }

        /// <summary>
        /// Each field adds its own parameters in key order, except the seven bookkeeping fields
        /// named in the test and any calculated field.
        /// </summary>
        void IRow.ParametersFill(FDParameterCollection Parameters, bool onlyService)
        {
            foreach (string key in ((IRow)this).FieldKeys)
            {
                IField f = ((IRow)this).FieldByName(key);
                if (f != null && (f.Name != "Changed" && f.Name != "Created" && f.Name != "Summary" && f.Name != "DocumentID" && f.Name != "ID" && f.Name != "ParentRowID" && f.Name != "ParentTreeRowID"))
                {
                    if (f.Calculated)
                    {
                        continue;
                    }
                    f.PrepareParameter(Parameters);
                }
            }
        }

        IRowCollection IRow.Parent
        {
            get { return parent_; }
        }
        public IRowCollection Parent
        {
            get { return parent_; }
        }
        public IRow ParentRow
        {
            get { return parentRow_; }
        }

        /// <summary>
        /// Setting a tree parent updates an existing ParentTreeRowID through AssignValue, so the
        /// usual change events and change tracking apply. When the field does not exist yet, a
        /// field object is created and kept only in parentTreeRowID_, without going through
        /// fieldAdd. Setting null resets an existing field to Guid.Empty.
        /// </summary>
        public IRow ParentTreeRow
        {
            get { return parentTreeRow_; }
            set
            {
                parentTreeRow_ = value;
                if (parentTreeRow_ != null)
                {
                    // AssignValue goes through the field's events, unlike the AssignValueNoEvents
                    // call used for the Changed stamp.
                    if (parentTreeRowID_ != null) parentTreeRowID_.AssignValue(parentTreeRow_.ID);
                    else parentTreeRowID_ = new FieldGuid("ParentTreeRowID", new object[] { parentTreeRow_.ID }, true);
                }
                else
                {
                    if (parentTreeRowID_ != null) parentTreeRowID_.AssignValue(Guid.Empty);
                }
            }
        }

        public RowDataType RowDataType
        {
            get { return rowDataType_; }
        }

        IRow IRow.ParentRow
        {
            get
            {
                return parentRow_;
            }
        }

        IRow IRow.ParentTreeRow
        {
            get { return parentTreeRow_; }
        }

        Guid IRow.ParentRowID
        {
            get
            {
                return ParentRowID;
            }
        }
        /// <summary>
        /// Reads the ParentRowID field when the row has one, mapping an empty field to Guid.Empty.
        /// Without the field it uses the parent row's ID, and with neither it returns Guid.Empty.
        /// </summary>
        public Guid ParentRowID
        {
            get
            {
                if (parentRowID_ != null)
                    if (parentRowID_.IsEmpty) return Guid.Empty;
                    else
                        return parentRowID_.Value;
                else if (parentRow_ != null)
                    return parentRow_.ID;
                return Guid.Empty;
            }
        }
        /// <summary>
        /// Same resolution as ParentRowID, using the tree parent field and the tree parent row.
        /// </summary>
        public Guid ParentTreeRowID
        {
            get
            {
                if (parentTreeRowID_ != null)
                    if (parentTreeRowID_.IsEmpty) return Guid.Empty;
                    else
                        return parentTreeRowID_.Value;
                else if (parentTreeRow_ != null)
                    return parentTreeRow_.ID;
                return Guid.Empty;
            }
        }
        Guid IRow.ParentTreeRowID
        {
            get
            {
                return ParentTreeRowID;
            }
        }

        /// <summary>
        /// Both explicit Save members stop only deleted rows here and leave the template check to
        /// Save(bool).
        /// </summary>
        bool IRow.Save()
        {
            if (isDeleted) return false;
            return Save(false);
        }

        bool IRow.Save(bool recursive)
        {
            if (isDeleted) return false;
            return Save(recursive);
        }

        /// <summary>
        /// Deleted rows fail and template rows succeed without writing anything, and other rows
        /// save without recursion.
        /// </summary>
        public virtual bool Save()
        {
            if (isDeleted) return false;
            if (isTemplate_) return true;
            return Save(false);
        }

        /// <summary>
        /// Order of steps: refuse deleted rows, pass templates, require a manager, let OnBeforeSave
        /// cancel, write the row when needed, write localized rows for documents loaded from XML,
        /// clear the flags and raise OnSave and the collection's OnChange, save child collections
        /// when recursive, and finally keep the document name in step. A row without a manager
        /// returns false.
        /// </summary>
        public virtual bool Save(bool recursive)
        {
            if (isDeleted) return false;
            if (isTemplate_) return true;
            if (((IRow)this).Manager != null)
            {
                RowCancelArgs arg = new RowCancelArgs(this);
                // A handler can cancel by setting Cancel on the args. A non-blank Reason is then
                // posted as an error-level information event, and the save returns false without
                // touching the manager.
                Rise_OnBeforeSave(this, arg);
                if (arg.Cancel)
                {
                    if (!string.IsNullOrWhiteSpace(arg.Reason))
                    {
                        Rise_OnInformation(this, new InfoEventArg(arg.Reason, InfoEventArg.InfoEventType.error));
                    }
                    return false;
                }

                bool res = true;
                // A row whose language differs from the document's system language is always
                // written, even when unchanged. The manager's result is stored as the document's
                // LastError, so document_ must be a Document.
                if (isChanged || IsNew || this.document_.SystemLanguage != language_)
                {
                    ExecutionResult exec;
                    res = ((IRow)this).Manager.RowSave(this, out exec);
                    (document_ as Document).LastError = exec;
                    // A failed manager write is reported as a warning-level information event, and
                    // the change flags stay set for another attempt.
                    if (!exec.Success)
                    {
                        Rise_OnInformation(this, new InfoEventArg(exec.Message, InfoEventArg.InfoEventType.warning));
                        return false;
                    }
                }
                if (res)
                {
                    // Only documents loaded from XML write their localized rows here, and single
                    // rows never do. In other modes localized rows are saved on their own.
                    if (document_.DocumentStateMode == DocumentStateModeResult.loaded_from_XML && rowType_ != RowType.single)
                    {
                        // Save localized RowDefinitions for LOC_LANGUAGES
                        if (localizedRows != null && localizedRows.Count > 0 && manager_.MultiLanguage_System)
                        {
                            foreach (var keyValue in localizedRows)
                            {
                                ExecutionResult exec;

                                // The first localized save that fails ends the loop and the method
                                // returns false.
                                res = Manager.RowSave(keyValue.Value, out exec) && res;
                                (document_ as Document).LastError = exec;

                                if (!exec.Success)
                                {
                                    Rise_OnInformation(this, new InfoEventArg(exec.Message,
                                        InfoEventArg.InfoEventType.warning));
                                    return false;
                                }
                            }
                        }
                    }
                    // The flags are cleared only after every write above has succeeded, so an
                    // early return leaves the row still marked as changed or new.
                    isChanged = false;
                    IsNew = false;
                    Rise_OnSave(this, new RowArgs(this));
                    // The parent collection must be a RowCollection for its OnChange to be raised.
                    if (parent_ != null)
                    {
                        (parent_ as RowCollection).Rise_OnChange(parent_, new RowCollectionArgs(parent_));
                    }
                    // Save is evaluated before the && on each pass, so every child collection is
                    // saved even after an earlier one fails, and the combined result becomes the
                    // return value.
                    if (recursive && rowType_ != RowType.single)
                    {
                        bool rec = true;
                        foreach (RowCollection row in PieceList)
                        {
                            rec = row.Save(recursive) && rec;
                        }
                        res = rec;
                    }
                    else res = true;
                }
                // A default object name keeps the document name in step with this row's summary,
                // for documents not taken from XML; a non-system language row updates the
                // localized document definition instead.
                if (res && isdefault_objectname && document_ != null && document_.DocumentStateMode != DocumentStateModeResult.loaded_from_XML && document_.DocumentStateMode != DocumentStateModeResult.loading_xml)
                {
                    // The row's language is mapped through Language2SystemLanguage before the
                    // comparison, so a language alias of the system language still updates the
                    // main document definition.
                    if (document_ != null)
                        if (document_.SystemLanguage == document_.Manager.Language2SystemLanguage(language_))
                        {
                            document_.Name = ((IRow)this).Summary;
                            document_.Description = document_.Name;
                            document_.SaveDocumentDefinition();
                        }
                        else
                        {
                            // The localized definition is requested with create and copy set, so
                            // it is built when missing, and only its Name is set before saving.
                            IDocument doc = document_.GetLocalizedDefinition(language_, true, true);
                            doc.Name = ((IRow)this).Summary;
                            doc.SaveDocumentDefinition();
                        }
                }
                return res;
            }
            else
                return false;
        }

        string IRow.Summary
        {
            get { return Summary; }
        }
        /// <summary>
        /// The collection's type wins over the stored typeName_, which is only used by rows without
        /// a collection.
        /// </summary>
        string IRow.TypeName
        {
            get
            {
                if (parent_ != null)
                {
                    return parent_.TypeName;
                }
                return typeName_;
            }
        }

        /// <summary>
        /// Falls back to TypeName while no caption has been set.
        /// </summary>
        public string Caption
        {
            get
            {
                if (string.IsNullOrWhiteSpace(current_caption_)) return TypeName;
                return current_caption_;
            }
            set
            {
                current_caption_ = value;
            }
        }

        public string TypeName
        {
            get
            {
                if (parent_ != null)
                {
                    return parent_.TypeName;
                }
                return typeName_;
            }
        }

        /// <summary>
        /// Uses the document's type while a document is attached, and otherwise the stored
        /// documentTypeName_, which CopyTo carries over.
        /// </summary>
        public string DocumentTypeName
        {
            get
            {
                if (document_ != null) return document_.TypeName;
                return documentTypeName_;
            }
        }

        int IRow.Version
        {
            get { return Version; }
        }

        bool IRow.LoadXML(XmlElement xmlElement)
        {
            if (isDeleted) return false;
            return LoadXML(xmlElement);
        }
        /// <summary>
        /// Deleted rows refuse. isChanged is set before the template check, so even a template row
        /// counts as changed after this call. The row then takes its identity, stamps, summary and
        /// field values from the element's attributes, and each child collection reads its own part
        /// of the same element.
        /// </summary>
        public virtual bool LoadXML(XmlElement xmlRow)
        {
            if (isDeleted) return false;
            isChanged = true;
            if (isTemplate_) return true;
            // The ID attribute is required. GetAttribute returns an empty string for a missing
            // attribute, which makes the Guid constructor throw.
            id_ = new FieldGuid("ID", new object[] { new Guid(xmlRow.GetAttribute("ID")) });
            // Created and Changed are stored as tick counts added to new DateTime(), that is,
            // ticks since DateTime.MinValue. A blank or missing attribute keeps the current field
            // object.
            if (xmlRow.GetAttribute("Created").Trim().Length > 0) created_ = new FieldDateTime("Created", new object[] { new DateTime().AddTicks(long.Parse(xmlRow.GetAttribute("Created"))) });
            if (xmlRow.GetAttribute("Changed").Trim().Length > 0) changed_ = new FieldDateTime("Changed", new object[] { new DateTime().AddTicks(long.Parse(xmlRow.GetAttribute("Changed"))) });
            summary_ = xmlRow.GetAttribute("Summary");
            // A version mismatch is only written to the debug output, and loading continues.
            if (xmlRow.GetAttribute("Version") != this.Version.ToString())
            {
                Debug.WriteLine("Different Row version!");
            }
            // Every attribute whose name matches a field key is read into that field, and the
            // Summary attribute again sets the raw summary. DocumentID is skipped, so the row
            // keeps the DocumentID it got from its own document.
            foreach (XmlAttribute atr in xmlRow.Attributes)
            {
                if (atr.Name == "Summary") summary_ = atr.Value;
                else if (atr.Name != "DocumentID")
                {
                    IField f = this.FieldByName(atr.Name);
                    if (f != null)
                        f.FieldFromXML(atr.Value);
                }
            }
            // Each child collection is handed this row's element and finds its own child elements
            // inside it.
            foreach (string key in this.PieceKeys)
            {
                IRowCollection rc = this.PieceByKey(key);
                if (rc != null)
                    rc.LoadXML(xmlRow);
            }

            // load multilang data, if we use it when system load
            if (Manager.MultiLanguage_System)
            {
                // In a multi-language system, child elements named like this row's type and
                // carrying a non-blank Language attribute are translations of this row.
                foreach (XmlElement xmlLangRow in xmlRow.ChildNodes)
                {
                    // local multilanguage row
                    if (xmlLangRow.Name == TypeName)
                    {
                        if (xmlLangRow.HasAttribute("Language"))
                        {
                            string lngLang = xmlLangRow.GetAttribute("Language");
                            if (!string.IsNullOrWhiteSpace(lngLang))
                            {
                                string lng = string.Empty;
                                if (Manager == null && (document_.DocumentStateMode == DocumentStateModeResult.loaded_from_XML || document_.DocumentStateMode == DocumentStateModeResult.loading_xml))
                                {
                                    lng = lngLang;
                                }
                                else
                                    lng = Manager.Language2SystemLanguage(lngLang);
                                if (!string.IsNullOrWhiteSpace(lng))
                                {
                                    // A translation reuses the row already cached for that
                                    // language or takes a new row from the collection, then
                                    // receives a full copy of this row. Its own attributes then
                                    // override the copied values, so attributes missing from the
                                    // translation keep the base row's values.
                                    Row rowxml = null;
                                    if (localizedRows != null && localizedRows.ContainsKey(lng))
                                    {
                                        rowxml = (Row)localizedRows[lng];
                                    }
                                    else
                                    {
                                        rowxml = (Row)parent_.NewRow();
                                    }
                                    // CopyTo also makes the translation share this row's child
                                    // collections and overwrites its language and row type, which
                                    // is why language_ and rowType_ are set again right after.
                                    this.CopyTo(rowxml);
                                    rowxml.language_ = lng;
                                    rowxml.rowType_ = RowType.single;
                                    foreach (XmlAttribute atr in xmlLangRow.Attributes)
                                    {
                                        if (atr.Name == "Summary") rowxml.summary_ = atr.Value;
                                        else if (atr.Name != "DocumentID")
                                        {
                                            IField f = rowxml.FieldByName(atr.Name);
                                            if (f != null)
                                                f.FieldFromXML(atr.Value);
                                        }
                                    }
                                    // Translations are cached under the language as mapped by the
                                    // manager, the same key GetLocalized looks up, and a later
                                    // element with the same language replaces the earlier entry.
                                    if (localizedRows == null) localizedRows = new Dictionary<string, IRow>();
                                    localizedRows[lng] = rowxml;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        bool IRow.SaveXML(XmlElement xmlParentElement)
        {
            return SaveXML(xmlParentElement);
        }

        /// <summary>
        /// Template rows succeed without writing. Otherwise one element named after the row type is
        /// written with identity, stamps, summary, version, language and all fields, then the child
        /// collections write into it, then one child element per stored translation with only
        /// localized fields. The element is appended to the parent only after every child
        /// collection has succeeded.
        /// </summary>
        public virtual bool SaveXML(XmlElement xmlParentElement)
        {
            bool SaveOk = true;
            if (isTemplate_) return true;
            Row row_save = null;
            // When this row carries a language, the main element is written from the row's
            // no-language variant, so its attributes hold the base data.
            if (!string.IsNullOrWhiteSpace(language_))
            {
                row_save = (Row)GetLocalized(string.Empty);
            }
            else row_save = this;
            // The element name is the row type, which is also the name LoadXML expects on
            // translation elements.
            XmlElement el = xmlParentElement.OwnerDocument.CreateElement(((IRow)this).TypeName);
            el.SetAttribute("ID", row_save.id_.FieldForXML());
            el.SetAttribute("Created", row_save.created_.FieldForXML());
            el.SetAttribute("Changed", row_save.changed_.FieldForXML());
            el.SetAttribute("Summary", row_save.Summary);
            el.SetAttribute("Version", row_save.Version.ToString());
            el.SetAttribute("Language", row_save.language_);
            // Fields come out in hashtable order, not key order. SetAttribute replaces an
            // attribute that already exists, so a field named like one of the fixed attributes
            // above overwrites that value.
            foreach (DictionaryEntry f in row_save.fieldcollection)
            {
                FieldBase field = (FieldBase)f.Value;
                if (field.Name != "ID")
                    el.SetAttribute(field.Name, field.FieldForXML());
            }
            // The first failing child collection ends the method with false. A missing collection
            // is logged and recorded as the document's LastError before returning false, and the
            // element stays detached from the parent.
            foreach (string key in PieceKeys)
            {
                IRowCollection rc = this.PieceByKey(key);
                if (rc != null)
                {
                    SaveOk = SaveOk && rc.SaveXML(el);
                    if (!SaveOk) return SaveOk;
                }
                else
                {
                    (this.Document as Document).Logger?.Error(FDLoggerMessage.CreateLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name, Resource.ERROR_ROWCOLLECTION_NULL_DESCRIPTION));
                    (document_ as Document).LastError = (new ExecutionResult(false,
                        (document_ as Document).ERROR_ROWCOLLECTION_NULL_CODE,
                        string.Format(Resource.ERROR_ROWCOLLECTION_NULL_DESCRIPTION, key)));
                    return false;
                }
            }
            xmlParentElement.AppendChild(el);
            List<string> langs = Manager.Languages();
            if (langs != null && langs.Count > 0 && Manager.MultiLanguage_System)
            {
                foreach (string lng in langs)
                {
                    // The variant whose mapped language matches this row's own is this row. The
                    // others are looked up without creating them, so languages without stored data
                    // or a cached row are skipped.
                    if (Manager.Language2SystemLanguage(language_) == Manager.Language2SystemLanguage(lng))
                        row_save = this;
                    else
                        row_save = (Row)GetLocalized(lng, false, false, false);

                    // Synthetic rows hold only copied data with no stored translation behind them,
                    // so they are not written.
                    if (row_save == null || row_save.IsSynthetic)
                        continue;
                    XmlElement el1 = xmlParentElement.OwnerDocument.CreateElement(((IRow)this).TypeName);
                    el1.SetAttribute("ID", row_save.id_.FieldForXML());
                    el1.SetAttribute("Created", row_save.created_.FieldForXML());
                    el1.SetAttribute("Changed", row_save.changed_.FieldForXML());
                    el1.SetAttribute("Summary", row_save.Summary);
                    el1.SetAttribute("Version", row_save.Version.ToString());
                    el1.SetAttribute("Language", row_save.language_);
                    // Translation elements carry only localized fields besides the fixed
                    // attributes, because LoadXML fills every other field by copying the base row.
                    foreach (DictionaryEntry f in row_save.fieldcollection)
                    {
                        FieldBase field = (FieldBase)f.Value;
                        if (field.Name != "ID" && field.Localized)
                            el1.SetAttribute(field.Name, field.FieldForXML());
                    }
                    el.AppendChild(el1);
                }
            }
            return SaveOk;
        }

        IRow IRow.Template
        {
            get { return null; }
        }

        public IRow Template
        {
            get { return null; }
        }

        public RowType RowType
        {
            get { return rowType_; }
        }
        #endregion
        #region IFieldCollection Members

        IFieldCollection IFieldCollection.IFieldCollection
        {
            get { return this; }
        }

        IField IFieldCollection.FieldByName(string Name)
        {
            return FieldByName(Name);
        }

        /// <summary>
        /// Returns the live field table. Changes through it bypass fieldAdd, so such fields get no
        /// key entry and no event subscription.
        /// </summary>
        public Hashtable FieldsDictionary
        {
            get { return fieldcollection; }
        }




        #endregion
        #region IEnumerable Members

        /// <summary>
        /// Enumerates field objects, not keys, in hashtable order, so the order can differ from
        /// FieldKeys.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return fieldcollection.Values.GetEnumerator();
        }

        #endregion

        #region IRowEvents Members
        /// <summary>
        /// Событие на изменение данных в строке
        /// </summary>
        public event RowEvent OnChange;
        /// <summary>
        /// Событие на удаление строки
        /// </summary>
        public event RowEvent OnDelete;
        /// <summary>
        /// Событии на загрузку строки
        /// </summary>
        public event RowEvent OnLoad;
        /// <summary>
        /// Новая строка
        /// </summary>
        public event RowEvent OnNewRow;
        /// <summary>
        /// событие на Сохранение Строки
        /// </summary>
        public event RowEvent OnSave;
        /// <summary>
        /// Событие с информацией для пользователя
        /// </summary>
        public event InfoEvent OnInformation;
        /// <summary>
        /// Событие на изменении поля строки до изменения
        /// </summary>
        public event FieldValueCancelEvent OnBeforeFieldChange;
        /// <summary>
        /// Событие на изменении поля строки
        /// </summary>
        public event FieldEvent OnFieldChange;
        /// <summary>
        /// Событие на удаление строки
        /// </summary>
        public event RowCancelEvent OnBeforeDelete;
        /// <summary>
        /// Событие на сохранение строки
        /// </summary>
        public event RowCancelEvent OnBeforeSave;
        #region IRowEvent Member
        /// <summary>
        /// Returns at once when document events are disabled, which includes rows without a
        /// document. A template row that receives an event raised by another row raises it again on
        /// its own field of the same name, so handlers attached to template fields also see changes
        /// made in real rows. The row's own subscribers run last.
        /// </summary>
        public void Rise_OnBeforeFieldChange(IRow sender, FieldValueCancelArgs e)
        {
            if (!EventsEnabled) return;
            if (!isTemplate_ && this.Template != null)
            {
                ((IRowEvents)this.Template).Rise_OnBeforeFieldChange(sender, e);
            }
            else if (isTemplate_)
            {
                // The sender check stops a template from forwarding its own events to itself.
                if (!sender.Equals(this))
                {
                    IField f = this.FieldByName(e.Field.Name);
                    if (f != null)
                    {
                        IFieldEvents o = (IFieldEvents)f;
                        o.Rise_OnBeforeChange(f, e);
                    }
                }
            }
            if (OnBeforeFieldChange != null)
                OnBeforeFieldChange(sender, e);
        }
        public void Rise_OnFieldChange(IRow sender, FieldArgs e)
        {
            if (!EventsEnabled) return;
            if (!isTemplate_ && this.Template != null)
            {
                ((IRowEvents)this.Template).Rise_OnFieldChange(sender, e);
            }
            else if (isTemplate_)
            {
                if (!sender.Equals(this))
                {
                    IField f = this.FieldByName(e.Field.Name);
                    if (f != null)
                    {
                        IFieldEvents o = (IFieldEvents)f;
                        e.Row = sender;
                        o.Rise_OnChange(f, e);
                    }
                }
            }
            if (OnFieldChange != null)
                OnFieldChange(sender, e);
        }
        public void Rise_OnBeforeDelete(IRow sender, RowCancelArgs e)
        {
            if (!EventsEnabled) return;
            if (!isTemplate_ && this.Template != null)
            {
                ((IRowEvents)this.Template).Rise_OnBeforeDelete(sender, e);
            }
            if (OnBeforeDelete != null)
                OnBeforeDelete(sender, e);
        }
        public void Rise_OnBeforeSave(IRow sender, RowCancelArgs e)
        {
            if (!EventsEnabled) return;
            if (!isTemplate_ && this.Template != null)
            {
                ((IRowEvents)this.Template).Rise_OnBeforeSave(sender, e);
            }
            if (OnBeforeSave != null)
                OnBeforeSave(sender, e);
        }
        public void Rise_OnChange(IRow sender, RowArgs e)
        {
            if (!EventsEnabled) return;
            if (!isTemplate_ && this.Template != null)
            {
                ((IRowEvents)this.Template).Rise_OnChange(sender, e);
            }
            if (OnChange != null)
                OnChange(sender, e);
        }
        /// <summary>
        /// A non-template row is marked deleted here, but only when events are enabled, because the
        /// EventsEnabled check returns first. Once marked, field changes are ignored, Save returns
        /// false and Dispose always force-disposes.
        /// </summary>
        public void Rise_OnDelete(IRow sender, RowArgs e)
        {
            if (!EventsEnabled) return;
            if (!isTemplate_)
            {
                this.isDeleted = true;
            }
            if (!isTemplate_ && this.Template != null)
            {
                ((IRowEvents)this.Template).Rise_OnDelete(sender, e);
            }
            if (OnDelete != null)
            {
                OnDelete(sender, e);
            }
        }
        public void Rise_OnLoad(IRow sender, RowArgs e)
        {
            if (!EventsEnabled) return;
            if (!isTemplate_ && this.Template != null)
            {
                ((IRowEvents)this.Template).Rise_OnLoad(sender, e);
            }
            if (OnLoad != null)
                OnLoad(sender, e);
        }
        public void Rise_OnNewRow(IRow sender, RowArgs e)
        {
            if (!EventsEnabled) return;
            if (!isTemplate_ && this.Template != null)
            {
                ((IRowEvents)this.Template).Rise_OnNewRow(sender, e);
            }
            if (OnNewRow != null)
                OnNewRow(sender, e);
        }
        public void Rise_OnSave(IRow sender, RowArgs e)
        {
            if (!EventsEnabled) return;
            if (!isTemplate_ && this.Template != null)
            {
                ((IRowEvents)this.Template).Rise_OnSave(sender, e);
            }
            if (OnSave != null)
                OnSave(sender, e);
        }
        public void Rise_OnInformation(IRow sender, InfoEventArg e)
        {
            if (!EventsEnabled) return;
            if (!isTemplate_ && this.Template != null)
            {
                ((IRowEvents)this.Template).Rise_OnInformation(sender, e);
            }
            if (OnInformation != null)
                OnInformation(sender, e);
        }
        /// <summary>
        /// Follows the document's switch. A row without a document, such as a detached single row,
        /// never raises any of its events.
        /// </summary>
        public bool EventsEnabled
        {
            get
            {
                if (document_ != null) return this.document_.EventsEnabled;
                return false;
            }
        }
        #endregion
        #endregion

        #region IRow Members


        /// <summary>
        /// The same flag as the explicit IRow.IsNew. LoadFrom sets it for synthetic rows and
        /// GetLocalized sets it for newly created variants, and Save clears it after success.
        /// </summary>
        public bool IsNew
        {
            get
            {
                return isNew;
            }
            set { isNew = value; }
        }

        bool IRow.LoadAll(bool reload)
        {
            if (this.isDeleted) return false;
            return LoadAll(reload);
        }

        bool IRow.LoadAll()
        {
            if (this.isDeleted) return false;
            return LoadAll(false);
        }

        public virtual bool LoadAll()
        {
            if (this.isDeleted) return false;
            return LoadAll(false);
        }

        /// <summary>
        /// Fails for deleted rows and for rows that have not completed a LoadFrom yet. Otherwise
        /// each child collection loads in turn, and the short-circuit stops at the first collection
        /// that fails.
        /// </summary>
        public virtual bool LoadAll(bool reload)
        {
            if (this.isDeleted) return false;
            if (!this.loaded_) return false;
            bool res = true;
            foreach (IRowCollection row in PieceList)
            {
                res = res && row.LoadAll(reload);
            }
            return res;
        }
        #endregion

        #region IRow Members

        /// <summary>
        /// Builds a new snapshot on every read. documentID_ must still exist, and the last value is
        /// the document's summary, or the stored document type name when the row has no document.
        /// </summary>
        public IRowInfo IRowInfo
        {
            get
            {
                return new RowInfo(ID, TypeName, Summary,
                    (Guid)documentID_.TypedValue,
                    DocumentTypeName,
                    this.Document == null ? documentTypeName_ :
                        this.Document.Summary);
            }
        }

        ICollection IRow.Fields
        {
            get
            {
                return this.Fields;
            }
        }

        public ICollection Fields
        {
            get
            {
                return fieldcollection.Values;
            }
        }

        #endregion
        /// <summary>
        ///     Удаляет эту строку
        /// </summary>
        /// <returns>true, если строка была удалена</returns>
        public bool Delete()
        {
            // Removal is left to the owning collection, and a row without a collection cannot be
            // removed and returns false.
            if (parent_ != null)
                return parent_.Remove(this);
            return false;
        }

        /// <summary>
        /// Hook called by CopyFields after it has put shared field objects into a destination row.
        /// It does nothing in the base class.
        /// </summary>
        protected virtual void loadFieldsBack()
        {

        }

        /// <summary>
        /// Hook called on each localized row GetLocalized builds after filling it. It does nothing
        /// in the base class.
        /// </summary>
        protected virtual void loadCollectionBack()
        {

        }

        /// <summary>
        /// Makes a destination row share this row's data. For every field of this row whose
        /// counterpart in the destination is not a service field, a non-localized field is shared
        /// by placing this row's field object in the destination's table, while a localized field
        /// only has its value copied, and only when copy_localized is set. For example, a
        /// non-localized "Price" becomes one object used by both rows, and a localized "Title"
        /// stays separate.
        /// </summary>
        protected virtual void CopyFields(Row destination, bool copy_localized)
        {
            bool has_changed = false;
            foreach (IField field in this.Fields)
            {
                IField field2 = destination.FieldByName(field.Name);
                if (field2 != null)
                {
                    field2.ParentRow = destination;
                }
                // The counterpart's ParentRow is pointed at the destination even when the
                // counterpart is a service field that is then skipped.
                if (field2 != null && field2.ServiceField == false)
                {
                    if (field.Localized == false || (field.Localized &&
                        copy_localized))
                    {
                        if (field.Localized)
                            field.CopyTo(field2);
                        else
                        {
                            // The replaced entry is not subscribed to the destination's handlers,
                            // so edits through it reach the row this field was subscribed to.
                            destination.fieldcollection[field.Name] = field;
                            has_changed = true;
                        }
                    }
                }
            }
            // if was replaced some collection fields - then load old from these
            // fields.
            if (has_changed)
            {
                // loadFieldsBack is called only when at least one field object was shared.
                destination.loadFieldsBack();
            }
        }

        /// <summary>
        /// The overloads differ only in defaults: with one argument nothing is created or copied,
        /// with create alone localized values are not copied, and with create and copy localized
        /// values are copied too.
        /// </summary>
        public IRow GetLocalized(string language, bool create)
        {
            return GetLocalized(language, create, false, false);
        }

        public IRow GetLocalized(string language)
        {
            return GetLocalized(language, false, false, false);
        }
        public IRow GetLocalized(string language, bool create, bool copy)
        {
            return GetLocalized(language, create, copy, true);
        }

        /// <summary>
        /// Returns the variant of this row for a language. It is served from the cache or from this
        /// row itself when possible, then from the manager's stored data for documents not taken
        /// from XML, and otherwise, only when create is set, built from the row template. Without
        /// create and without stored data it returns null and caches nothing.
        /// </summary>
        public IRow GetLocalized(string language, bool create, bool copy, bool copy_Localized)
        {
            // A localized row forwards to the row it was built from, so all variants of one row
            // share a single cache.
            if (localized_parent != null && !Equals(localized_parent)) return localized_parent.GetLocalized(language, create, copy, copy_Localized);
            string language_ = language;
            // The local language_ shadows the field, and this.language_ below means the row's own
            // language. The requested language is normalized through the manager when one exists.
            if (!string.IsNullOrWhiteSpace(language)&&Manager !=null)
                language_ = Manager.Language2SystemLanguage(language);
            if (localizedRows != null && localizedRows.ContainsKey(language_))
            {
                return localizedRows[language_];
            }
            else if (this.language_ == language_)
            {
                return this;
            }
            // The candidate is a copy of the document's row template that takes this row's
            // identity, context and shared fields. The document must exist and have a template for
            // this type.
            IRow rot = document_.GetRowTemplate(TypeName);
            Row row_template = (Row)rot.Copy();
            row_template.language_ = language_;
            // When both this row and the request carry a language, the candidate is filled from
            // the no-language variant, created as a synthetic copy if missing, so it starts from
            // base data and not from another translation.
            if (!string.IsNullOrWhiteSpace(this.language_) && !string.IsNullOrWhiteSpace(language_))
            {
                Row no_l = (Row)GetLocalized(string.Empty, true, true, true);
                no_l.fillRow(row_template);
                no_l.CopyFields(row_template, copy_Localized);
            }
            else
            {
                this.fillRow(row_template);
                (this).CopyFields(row_template, copy_Localized);
            }

            Row row = null;
            // The manager is asked for stored data only for documents not taken from XML; otherwise
            // only create can give a result.
            if (this.document_ != null)
                if (this.document_.DocumentStateMode != DocumentStateModeResult.loaded_from_XML && document_.DocumentStateMode != DocumentStateModeResult.loading_xml)
                    row = (Row)Manager.RowGetLocalized(language_, this, row_template);
            // The cache is created even on paths that return null, so an empty dictionary is not a
            // sign that a lookup succeeded.
            if (localizedRows == null) localizedRows = new Dictionary<string, IRow>();
            // Stored data found: it gets this row's identity and context, shares this row's
            // non-localized fields, is cached, and keeps the flags fillRow reset, so it does not
            // count as new.
            if (row != null)
            {
                fillRow(row);
                (this).CopyFields(row, false);
                localizedRows.Add(language_, row);
                row.loadCollectionBack();
            }
            else if (create)
            {
                // With copy, the prepared candidate, holding copied localized values when
                // copy_Localized is set, becomes a synthetic row that SaveXML skips. Without copy,
                // a fresh template copy takes only the shared non-localized fields, so its
                // localized fields keep the template's values.
                if (copy)
                {
                    row = row_template;
                    row.isSynthetic_ = true;
                }
                else
                {
                    // The fresh template copy is filled from this row even when the candidate
                    // above was filled from the no-language variant.
                    row = (Row) rot.Copy();
                    if (row == null) return null;
                    row.language_ = language_;
                    CopyFields(row, false);
                    fillRow(row);
                }
                // Created variants are marked new and changed, so the next Save writes them even
                // though the language test alone would already do so.
                row.loadCollectionBack();
                row.IsNew = true;
                row.isChanged = true;
                localizedRows.Add(language_, row);
            }
            return row;
        }
        #region Manager Implementation

        /// <summary>
        /// Gives a target row this row's identity and context: ID and DocumentID values, document,
        /// manager, parents, template flag and the shared child collections. It resets the target's
        /// changed, deleted and new flags and makes this row its localized_parent.
        /// </summary>
        protected void fillRow(Row row_to_read)
        {
            if (row_to_read.id_ != null)
            {
                row_to_read.id_.Value = id_.Value;
            }
            else
            {
                row_to_read.id_ = (FieldGuid)id_.Copy();
            }
            if (row_to_read.documentID_ != null)
            {
                row_to_read.documentID_.Value = documentID_.Value;
            }
            else
            {
                row_to_read.documentID_ = (FieldGuid)documentID_.Copy();
            }
            row_to_read.document_ = document_;
            row_to_read.isChanged = false;
            row_to_read.isDeleted = false;
            row_to_read.isNew = false;
            row_to_read.manager_ = manager_;
            row_to_read.isTemplate_ = isTemplate_;
            row_to_read.parent_ = parent_;
            row_to_read.parentRow_ = parentRow_;
            row_to_read.parentTreeRow_ = parentTreeRow_;
            row_to_read.PieceCollection_ = PieceCollection_;
            row_to_read.PieceKeys_ = PieceKeys_;
            row_to_read.PieceList_ = PieceList_;
            // This link makes the target forward GetLocalized, CreateContainer,
            // CreateDataContainer and PieceCollectionNotEmpty to this row, and it keeps
            // CleanResources from disposing the shared child collections through the target.
            row_to_read.localized_parent = this;
            // Parent IDs are carried over only when non-empty. When the target lacks the field, it
            // keeps a copy in its reference while this row's own field object is registered in its
            // table, unless the key is already there.
            if (parentRowID_ != null && !parentRowID_.Value.Equals(Guid.Empty))
            {
                if (row_to_read.parentRowID_ != null)
                {
                    row_to_read.parentRowID_.Value = parentRowID_.Value;
                }
                else
                {
                    row_to_read.parentRowID_ = (FieldGuid)parentRowID_.Copy();
                    row_to_read.fieldAdd("ParentRowID", parentRowID_);
                }
            }
            if (parentTreeRowID_ != null && !parentTreeRowID_.Value.Equals(Guid.Empty))
            {
                if (row_to_read.parentTreeRowID_ != null)
                {
                    row_to_read.parentTreeRowID_.Value = parentTreeRowID_.Value;
                }
                else
                {
                    row_to_read.parentTreeRowID_ = (FieldGuid)parentTreeRowID_.Copy();
                    row_to_read.fieldAdd("ParentTreeRowID", parentTreeRowID_);
                }
            }
        }


        #endregion
        public virtual bool IsHaveMultilanguageData
        {
            get
            {
                return false;
            }
        }

        public bool IsCopy
        {
            get { return isCopy_; }
        }

        public bool RowDisposable
        {
            get
            {
                return CanDispose();
            }
        }

        /// <summary>
        /// Releases fields, service fields, localized rows and locks, then marks disposed; a second
        /// call does nothing. An original, non-localized row first force-disposes its child
        /// collections; copies and localized rows share them and leave them alone.
        /// </summary>
        protected virtual void CleanResources(bool force)
        {
            if (disposed_) return;
            // Only an original row that is not a localized variant disposes the inherited child
            // collections, because copies and localized rows reference the same ones.
            if (!isCopy_ && localized_parent == null)
            {
                this.ForceDispose();
            }
            if (this.fieldcollection != null)
            {
                foreach (DictionaryEntry de in this.fieldcollection)
                {
                    FieldBase f = (FieldBase)de.Value;
                    if (f != null)
                        if (force)
                            ((IFDDisposable)f).ForceDispose();
                        else
                            ((IDisposable)f).Dispose();
                }
                this.fieldcollection.Clear();
            }

            // After this point FieldByName returns null, and fieldAdd returns false once
            // fieldKeys_ is also released below.
            fieldcollection = null;

            document_ = null;

            if (fieldEventCollection_ != null) fieldEventCollection_.Clear();
            fieldEventCollection_ = null;
            // A localized row drops its reference without clearing the list, while a row without
            // localized_parent clears its list first.
            if (localized_parent == null)
            {
                if (fieldKeys_ != null) fieldKeys_.Clear();
                fieldKeys_ = null;
            }
            else
            {
                fieldKeys_ = null;
            }
            if (id_ != null) ((IFDDisposable)id_).ForceDispose();
            id_ = null;
            if (parentTreeRowID_ != null) ((IFDDisposable)parentTreeRowID_).ForceDispose();
            parentTreeRowID_ = null;
            if (parentRowID_ != null) ((IFDDisposable)parentRowID_).ForceDispose();
            parentRowID_ = null;
            if (changed_ != null) ((IFDDisposable)changed_).ForceDispose();
            changed_ = null;
            if (documentID_ != null) ((IFDDisposable)documentID_).ForceDispose();
            documentID_ = null;
            if (created_ != null) ((IFDDisposable)created_).ForceDispose();
            created_ = null;
            manager_ = null;
            parent_ = null;
            parentRow_ = null;
            parentTreeRow_ = null;
            // Localized rows follow the same mode as this call: force-disposed when force is set,
            // otherwise asked to dispose normally.
            if (localizedRows != null)
            {
                foreach (KeyValuePair<string, IRow> rows in localizedRows)
                {
                    if (force) rows.Value.FDDisposable.ForceDispose(); else ((IDisposable)rows.Value.FDDisposable).Dispose();
                }
                localizedRows.Clear();
                localizedRows = null;
            }
            // All locks are released before the locker is dropped, which is why CanDispose must
            // not rely on fdlocker after this.
            if (fdlocker != null)
            {
                fdlocker.UnLockAll();
                if (fdlocker is IFDDisposable) (fdlocker as IFDDisposable).ForceDispose();
                fdlocker = null;
            }
            localized_parent = null;
            disposed_ = true;
        }

        /// <summary>
        /// A deleted row is always force-disposed. Any other row is force-disposed only when the
        /// disposability check and CanDispose both agree, and both run CanDispose, so TryDispose
        /// handlers are asked twice. Otherwise only a debug message is written and the row stays
        /// usable.
        /// </summary>
        public virtual void Dispose()
        {
            if (isDeleted)
            {
                FDDisposable.ForceDispose();
            } else if (FDDisposable.IsDisposable && CanDispose())
            {
                FDDisposable.ForceDispose();
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("UnDisposable row detected!");
            }
           
        }

        #region Fields
        internal bool isInTryDelete = false;
        /// <summary>
        /// Cached by IsDBChanged on first use and reused afterwards.
        /// </summary>
        protected IFDFilter filterRowChanged = null;
        /// <summary>
        /// Set at the end of a successful LoadFrom, and LoadAll refuses to run while it is false.
        /// </summary>
        private bool loaded_ = false;
        #endregion
        public event EventHandler OnDispose;
        public event EventHandler OnBeforeDispose;
        protected bool disposed_ = false;
        public event CancelEventHandler TryDispose;
        public bool IsDisposed { get { return disposed_; } }

        public IFDDisposable FDDisposable
        {
            get
            {
                return this;
            }
        }
        /// <summary>
        /// The default lock is read-only.
        /// </summary>
        bool IFDDisposable.Lock(object locker)
        {
            return ((IFDDisposable)this).Lock(locker, true);
        }
        /// <summary>
        /// A lock requires a live document and a live row. The document is locked first, and when
        /// that fails the row's own locker is not touched.
        /// </summary>
        bool IFDDisposable.Lock(object locker, bool readOnly)
        {
            if (document_ != null && !document_.FDDisposable.IsDisposed && !IsDisposed)
            {
                bool res = document_.FDDisposable.Lock(locker, readOnly);
                if (!res) return res;
                res = res && fdlocker.Lock(locker, readOnly);
                return res;
            }
            else return false;

        }

        bool IFDDisposable.UnLock(object locker)
        {
            return ((IFDDisposable)this).UnLock(locker, true);
        }
        /// <summary>
        /// The document is unlocked first, then the row's own locker while it still exists, and the
        /// result is true only when every unlock performed succeeded. A row without a document, or
        /// with a disposed one, returns false.
        /// </summary>
        bool IFDDisposable.UnLock(object locker, bool readOnly)
        {
            if (document_ != null && !document_.FDDisposable.IsDisposed)
            {
                bool res = document_.FDDisposable.UnLock(locker, readOnly);
                if (fdlocker != null) res = res && fdlocker.UnLock(locker, readOnly);
                return res;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Order: OnBeforeDispose handlers run while the row is intact, locks are released,
        /// resources are cleaned, OnDispose is raised, and then every handler is detached. A second
        /// call returns at the start because CleanResources set disposed_.
        /// </summary>
        void IFDDisposable.ForceDispose()
        {
            if (this.disposed_) return;
            if (OnBeforeDispose != null) OnBeforeDispose(this, new EventArgs());
            fdlocker.UnLockAll();
            CleanResources(true);
            if (OnDispose != null) OnDispose(this, new EventArgs());
            unsubscribeEvents();
        }

        /// <summary>
        /// Removes each subscriber one delegate at a time from its invocation list. Derived rows
        /// can override this to detach their own events as well.
        /// </summary>
        protected virtual void unsubscribeEvents()
        {
            // unsubscribe all events
            if (OnBeforeDispose != null)
            {
                foreach (Delegate del in OnBeforeDispose.GetInvocationList()) OnBeforeDispose -= del as EventHandler;
            }
            if (OnDispose != null)
            {
                foreach (Delegate del in OnDispose.GetInvocationList()) OnDispose -= del as EventHandler;
            }
            if (TryDispose != null)
            {
                foreach (Delegate del in TryDispose.GetInvocationList()) TryDispose -= del as CancelEventHandler;
            }
            if (this.OnChange != null)
            {
                foreach (Delegate del in this.OnChange.GetInvocationList()) OnChange -= del as RowEvent;
            }
            if (this.OnDelete != null)
            {
                foreach (Delegate del in this.OnDelete.GetInvocationList()) OnDelete -= del as RowEvent;
            }
            if (this.OnLoad != null)
            {
                foreach (Delegate del in this.OnLoad.GetInvocationList()) OnLoad -= del as RowEvent;
            }
            if (this.OnNewRow != null)
            {
                foreach (Delegate del in this.OnNewRow.GetInvocationList()) OnNewRow -= del as RowEvent;
            }
            if (this.OnSave != null)
            {
                foreach (Delegate del in this.OnSave.GetInvocationList()) OnSave -= del as RowEvent;
            }
            if (this.OnInformation != null)
            {
                foreach (Delegate del in this.OnInformation.GetInvocationList()) OnInformation -= del as InfoEvent;
            }
            if (this.OnBeforeFieldChange != null)
            {
                foreach (Delegate del in OnBeforeFieldChange.GetInvocationList()) OnBeforeFieldChange -= del as FieldValueCancelEvent;
            }
            if (this.OnFieldChange != null)
            {
                foreach (Delegate del in OnFieldChange.GetInvocationList()) OnFieldChange -= del as FieldEvent;
            }
            if (this.OnFieldChange != null)
            {
                foreach (Delegate del in OnFieldChange.GetInvocationList()) OnFieldChange -= del as FieldEvent;
            }
            if (this.OnBeforeDelete != null)
            {
                foreach (Delegate del in OnBeforeDelete.GetInvocationList()) OnBeforeDelete -= del as RowCancelEvent;
            }
            if (this.OnBeforeSave != null)
            {
                foreach (Delegate del in OnBeforeSave.GetInvocationList()) OnBeforeSave -= del as RowCancelEvent;
            }

        }
        /// <summary>
        /// With a disposable document, TryDispose handlers may veto, and otherwise the row must
        /// hold no locks of its own. Without a document, no locks are needed. With a document that
        /// is not disposable, only a copy or a synthetic row without locks may go. For example, a
        /// synthetic localized row with zero locks under a locked document returns true.
        /// </summary>
        public bool CanDispose()
        {
            // если есть документ и он может быть уничтожен
            if (document_ != null && document_.FDDisposable.IsDisposable)
            {
                // Any single handler that sets Cancel vetoes the release.
                if (TryDispose != null)
                {
                    CancelEventArgs ce = new
                        CancelEventArgs(false);
                    TryDispose(this, ce);
                    if (ce.Cancel)
                    {
                        return false;
                    }
                }
                // Locks on the document are not counted here, only the row's own.
                if (fdlocker != null && fdlocker.Locks > 0) return false;
                else return true;
            }
            else if (document_ == null && fdlocker.Locks == 0) return true;
            else if (document_ != null && fdlocker.Locks == 0 && (this.IsCopy || this.IsSynthetic)) return true;
            else
                return false;
        }

        bool IFDDisposable.IsDisposable
        {
            get
            {
                return CanDispose();
            }
        }

        bool IFDDisposable.IsLockable
        {
            get
            {
                return true;
            }
        }
        #region JSON Jsonable
        /// <summary>
        /// загрузить данные по этой строке в элемент JSON как строку
        /// </summary>
        /// <param name="row_json">элемент JSON</param>
        /// <param name="language">Язык для загрузки</param>
        /// <param name="WithSpecial">загружать ли специальные поля</param>
        /// <param name="Recursive">рекурсивно грузить коллекции подстрок или нет</param>
        /// <returns></returns>
        internal bool FillJSONableOneRow(IFDJsonableElement row_json, string language, bool WithSpecial, bool Recursive)
        {

            // In a multi-language system the requested language is mapped to its system name, and
            // otherwise any requested language becomes empty. A language that differs from this
            // row's delegates to that variant, created as a synthetic copy when missing. Errors
            // are logged through the manager when it is a logger and turn the result into false.
            bool res = true;
            try
            {
                if (!string.IsNullOrWhiteSpace(language))
                {
                    if (Manager.MultiLanguage_System)
                        language = manager_.Language2SystemLanguage(language);
                    else
                        language = string.Empty;
                }
                // The matching row writes its language as a "Language" property, then every field
                // writes itself, and child collections follow only when Recursive is set.
                if (language_ != language)
                {
                    Row readRow = (Row)GetLocalized(language, true, true);
                    readRow.FillJSONableOneRow(row_json, language, WithSpecial, Recursive);

                }
                else
                {
                    ((JsonableConstructor)(row_json as JsonableElement)).AddProperty("Language", System.Data.DbType.String, typeof(string), language_);
                    // Each field decides for itself, through WithSpecial, whether special data is
                    // included.
                    foreach (IField item in this.Fields)
                    {
                        item.FieldForJSON(row_json, WithSpecial);
                    }

                    if (Recursive)
                    {
                        LoadJsonableCollections(row_json, language, WithSpecial, Recursive);
                    }
                }
            }
            catch (Exception ex)
            {
                (manager_ as IFDLogger)?.Error(ex, FDLoggerMessage.CreateLoggerMessage(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
                res = false;
            }
            return res;
        }
        /// <summary>
        /// загружает строку из элемента JSON
        /// </summary>
        /// <param name="JSONRow">элемент JSON</param>
        /// <param name="WithSpecial">грузить ли специальные поля</param>
        /// <param name="Recursive">рекурсивно грузить коллекции подстрок или нет</param>
        /// <param name="language">Какой язык строки загружать</param>
        /// <returns></returns>
        internal bool LoadRowFromJSON(IFDJsonableElement JSONRow, bool WithSpecial, bool Recursive, string language)
        {
            // Uses the same language routing as FillJSONableOneRow. The row that matches the
            // language restamps Changed, then every non-service field reads its value from the
            // element, so identity and stamps are not taken from the JSON.
            bool res = true;
            try
            {
                if (!string.IsNullOrWhiteSpace(language))
                {
                    if (Manager.MultiLanguage_System)
                        language = manager_.Language2SystemLanguage(language);
                    else
                        language = string.Empty;
                }
                if (language_ != language)
                {
                    Row readRow = (Row)GetLocalized(language, true, true);
                    readRow.LoadFromFDJSON(JSONRow, WithSpecial, Recursive, language);
                }
                else
                {
                    // Changed is set to the current time before the fields read, so the stamp
                    // records when the load happened.
                    changed_.Value = DateTime.Now;
                    foreach (IField item in this.Fields)
                    {
                        if (!item.ServiceField)
                        {
                            item.FieldFromJSON(JSONRow, WithSpecial);
                        }
                    }
                }
                if (Recursive)
                {
                    LoadJsonableCollections(JSONRow, language, WithSpecial, Recursive);
                }
            }
            catch (Exception ex)
            {
                (manager_ as IFDLogger)?.Error(ex, FDLoggerMessage.CreateLoggerMessage(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Loads the element into the row that matches the language and then saves that row without
        /// recursion. A failed save gives false, and exceptions are logged and give false.
        /// </summary>
        internal bool SaveJSONable(IFDJsonableElement json_row, string language, bool WithSpecial, bool Recursive)
        {
            bool res = true;
            try
            {
                if (!string.IsNullOrWhiteSpace(language))
                {
                    if (Manager.MultiLanguage_System)
                        language = manager_.Language2SystemLanguage(language);
                    else
                        language = string.Empty;
                }
                if (language_ != language)
                {
                    Row readRow = (Row)GetLocalized(language, true, true);
                    readRow.SaveJSONable(json_row, language, WithSpecial, Recursive);
                }
                else
                {
                    // Loading runs before Save, so Save sees the new values, with the usual
                    // OnBeforeSave veto and the write conditions of Save.
                    LoadFromFDJSON(json_row, WithSpecial, Recursive, language);
                    res = Save();
                }
            }
            catch (Exception ex)
            {
                (manager_ as IFDLogger)?.Error(ex, FDLoggerMessage.CreateLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name, ex.Message));
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Adds a new element for this row, keyed by "ID" and named after typeName_, to the JSON
        /// collection and fills it. The row's language is handled by FillJSONableOneRow.
        /// </summary>
        internal bool LoadJSONable2Collection(IFDJsonableCollection JsonableCollection,
            string language, bool WithSpecial, bool Recursive)
        {
            bool res = true;
            try
            {
                IFDJsonableElement json_row = ((JsonableCollection)JsonableCollection).
                    AddRow(typeName_, "ID");
                FillJSONableOneRow(json_row, language, WithSpecial, Recursive);
            }
            catch (Exception ex)
            {
                (manager_ as IFDLogger)?.Error(ex, FDLoggerMessage.CreateLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name, ex.Message));
                res = false;
            }
            return res;
        }
        #region IFDJsonable Members
        /// <summary>
        /// получить ссылку на корневой элемент JSON с данными документа
        /// </summary>
        /// <returns>ссылка на корневой элемент</returns>
        public IFDJsonableElement GetFDJSON()
        {
            // The shorter overloads pass the row's own language, so they never switch to another
            // variant.
            return GetFDJSON(false, false, language_);
        }
        /// <summary>
        /// Получить корневой элемент JSON с загрузкой всех или не всех полей строки
        /// </summary>
        /// <param name="WithSpecial">Грузить все поля - да или нет</param>
        /// <returns>ссылка на корневой элемент JSON с данными строки</returns>
        public IFDJsonableElement GetFDJSON(bool WithSpecial)
        {
            return GetFDJSON(WithSpecial, false, language_);
        }
        /// <summary>
        /// Получить корневой элемент JSON с данными строки, WithSpecial - выгружать специальные поля или нет
        /// Recursive - выгружать рекурсивно коллекции полей или нет
        /// </summary>
        /// <param name="WithSpecial">выгружать специальные поля</param>
        /// <param name="Recursive">выгружтаь рекурсивно коллекции подстрок</param>
        /// <returns>ссылка на корневой элемент JSON с данными строки</returns>
        public IFDJsonableElement GetFDJSON(bool WithSpecial, bool Recursive)
        {
            return GetFDJSON(WithSpecial, Recursive, language_);
        }

        /// <summary>
        /// Creates a row-type root element named after typeName_ and keyed by "ID", then fills it
        /// for the given language. A failed fill is logged but still returns the root.
        /// </summary>
        public IFDJsonableElement GetFDJSON(bool WithSpecial, bool Recursive, string language)
        {
            IFDJsonableElement root = (JsonableElement)JSONHelper.
                CreateRootElement(JsonableElementType.row, typeName_, "ID");
            FillJSONableOneRow(root, language, WithSpecial, Recursive);
            return root;
        }

        /// <summary>
        /// получить данные в формате JSON
        /// </summary>
        /// <returns>данные в формате строки JSON</returns>
        public string GetJSON()
        {
            return ((IFDJsonable)GetFDJSON()).GetJSON();
        }
        /// <summary>
        /// получить данные в формате JSON, WithSpecial - выгружать специальные поля или нет
        /// </summary>
        /// <param name="WithSpecial">выгружать специальные поля или нет</param>
        /// <returns>данные в формате строки JSON</returns>
        public string GetJSON(bool WithSpecial)
        {
            return ((IFDJsonable)GetFDJSON(WithSpecial)).GetJSON();
        }
        /// <summary>
        ///  получить данные в формате JSON, WithSpecial - выгружать специальные поля или нет
        ///  Recursive - выгружать рекурсивно коллекции полей или нет
        /// </summary>
        /// <param name="WithSpecial">выгружать специальные поля или нет</param>
        /// <param name="Recursive">выгружать рекурсивно коллекции полей или нет</param>
        /// <returns>данные в формате строки JSON</returns>
        public string GetJSON(bool WithSpecial, bool Recursive)
        {
            return ((IFDJsonable)GetFDJSON(WithSpecial, Recursive)).GetJSON();
        }

        public string GetJSON(bool WithSpecial, bool Recursive, string language)
        {
            return ((IFDJsonable)GetFDJSON(WithSpecial, Recursive, language)).GetJSON();
        }
        /// <summary>
        /// загрузить данные из элемента JSON
        /// </summary>
        /// <param name="JSONRow">элемент JSON</param>
        /// <returns></returns>
        public bool LoadFromFDJSON(IFDJsonableElement JSONRow)
        {
            return LoadRowFromJSON(JSONRow, false,
                false, language_);
        }
        /// <summary>
        /// загрузить данные из элемента JSON, WithSpecial - загружать ли специальные поля или нет
        /// </summary>
        /// <param name="JSONRow">элемент JSON</param>
        /// <param name="WithSpecial">специальные поля - да или нет</param>
        /// <returns></returns>
        public bool LoadFromFDJSON(IFDJsonableElement JSONRow, bool WithSpecial)
        {
            return LoadRowFromJSON(JSONRow, WithSpecial, false, language_);
        }
        /// <summary>
        /// загрузить данные из элемента JSON, WithSpecial - загружать ли специальные поля или нет
        /// Recursive -загружать ли рекурсивно коллекции подстрок или нет
        /// </summary>
        /// <param name="JSONRow">элемент JSON</param>
        /// <param name="WithSpecial">специальные поля - да или нет</param>
        /// <param name="Recursive">рекурсивный обход коллекций или нет</param>
        /// <returns></returns>
        public bool LoadFromFDJSON(IFDJsonableElement JSONRow, bool WithSpecial,
            bool Recursive)
        {
            return LoadRowFromJSON(JSONRow, WithSpecial, Recursive, language_);
        }

        public bool LoadFromFDJSON(IFDJsonableElement JSONRow, bool WithSpecial, bool Recursive, string language)
        {
            return LoadRowFromJSON(JSONRow, WithSpecial, Recursive, language);
        }
        /// <summary>
        /// Загрузить данные из строки JSON
        /// </summary>
        /// <param name="JSONRow">строка JSON с данными</param>
        /// <returns></returns>
        public bool LoadFromJSON(string JSONRow)
        {
            return LoadFromJSON(JSONRow, false,
                false, language_);
        }
        /// <summary>
        /// Загрузить данные из строки JSON, WithSpecial - грузить ли специальные поля или нет
        /// </summary>
        /// <param name="JSONRow">строка с данными документа в JSON</param>
        /// <param name="WithSpecial">грузить специальные поля - да или нет</param>
        /// <returns></returns>
        public bool LoadFromJSON(string JSONRow, bool WithSpecial)
        {
            return LoadFromJSON(JSONRow, WithSpecial, false, language_);
        }
        /// <summary>
        /// Загрузить данные из строки JSON, WithSpecial - грузить ли специальные поля или нет
        /// Recursive - загружать ли коллекции подстрок или нет
        /// </summary>
        /// <param name="JSONRow">строка с данными в формате JSON</param>
        /// <param name="WithSpecial">грузить ли специальные поля</param>
        /// <param name="Recursive">грузить ли коллекции подстрок</param>
        /// <returns></returns>
        public bool LoadFromJSON(string JSONRow, bool WithSpecial, bool Recursive)
        {
            return LoadFromJSON(JSONRow, WithSpecial, Recursive, language_);
        }

        /// <summary>
        /// The language is routed as in the other JSON members. The matching row parses the text,
        /// loads it through LoadFromFDJSON and then saves itself, while a mismatching row hands the
        /// raw text on to the variant, which parses and saves on its own.
        /// </summary>
        public bool LoadFromJSON(string JSONRow, bool WithSpecial, bool Recursive, string language)
        {
            bool res = true;
            try
            {
                if (!string.IsNullOrWhiteSpace(language))
                {
                    if (Manager.MultiLanguage_System)
                        language = manager_.Language2SystemLanguage(language);
                    else
                        language = string.Empty;
                }
                if (language_ != language)
                {
                    Row readRow = (Row)GetLocalized(language, true, true);
                    readRow.LoadFromJSON(JSONRow, WithSpecial, Recursive, language);
                }
                else
                {
                    // Parsing happens only in the row that will hold the data, so a JSON parse
                    // error is logged and returns false here.
                    IFDJsonableElement root = (JsonableElement)JSONHelper.ParseJSON(JSONRow);
                    LoadFromFDJSON(root, WithSpecial, Recursive, language);
                    res = Save();
                }
            }
            catch (Exception ex)
            {
                (manager_ as IFDLogger)?.Error(ex, FDLoggerMessage.CreateLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name, ex.Message));
                res = false;
            }
            return res;
        }
        #endregion
        /// <summary>
        /// Установить значение специального поля из строки кодированной в Base64
        /// </summary>
        /// <param name="filed">Имя поля</param>
        /// <param name="value64">Base64 значение</param>
        /// <returns>Значение -установлен или нет</returns>
        public bool SetSpecialField(string filed, string value64)
        {
            // Returns false when no field has the given key or when the field throws, and logs the
            // exception through the manager when it is a logger. Decoding the Base64 value is left
            // to the field.
            bool res = true;
            try
            {
                IField f = FieldByName(filed);
                if (f == null) res = false;
                if (f == null) { }
                else
                    f.FieldDataFromBase64(value64);
            }
            catch (Exception ex)
            {
                (manager_ as IFDLogger)?.Error(ex, FDLoggerMessage.CreateLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name, ex.Message));
                res = false;
            }
            return res;
        }
        /// <summary>
        /// Добавить к значению специального поля новые данные из строки кодированной в Base64
        /// </summary>
        /// <param name="filed">Имя специального поля</param>
        /// <param name="value64">Значение закодированное в Base64</param>
        /// <returns>True - добавлено или нет</returns>
        public bool AppendToSpecialField(string filed, string value64)
        {
            // Same checks and error handling as SetSpecialField, but the field appends the decoded
            // data to what it already holds instead of replacing it.
            bool res = true;
            try
            {
                IField f = FieldByName(filed);
                if (f == null) res = false;
                if (f == null) { }
                else
                    f.FieldAppendDataFromBase64(value64);
            }
            catch (Exception ex)
            {
                (manager_ as IFDLogger)?.Error(ex, FDLoggerMessage.CreateLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name, ex.Message));
                res = false;
            }
            return res;
        }
        /// <summary>
        /// Получить данные специального поля в кодировке Base64
        /// </summary>
        /// <param name="name">Имя поля</param>
        /// <returns>Данные в формате Base64</returns>
        public string GetSpecialField(string name)
        {
            // Returns an empty string for an unknown field key and when the field throws, so an
            // empty result does not show whether the field exists.
            string res = string.Empty;
            try
            {
                IField f = FieldByName(name);
                if (f != null)
                {
                    res = f.GetBase64Data();
                }
            }
            catch (Exception ex)
            {
                (manager_ as IFDLogger)?.Error(ex, FDLoggerMessage.CreateLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name, ex.Message));
                res = string.Empty;
            }
            return res;
        }

        #endregion
    }
}

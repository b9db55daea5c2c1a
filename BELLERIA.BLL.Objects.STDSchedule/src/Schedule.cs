/*
 * Supplies the field names, view-column definitions, a typed row collection and an event
 * subscriber for STDScheduleMain rows. STDScheduleMain_Constants holds the field and filter names
 * and turns them into localized journal column lists for two views. STDScheduleMainCollection
 * wraps RowCollection so that every row it creates is an STDScheduleMain. It allows creation and
 * removal only in permitted document states, raises before and after events, and registers itself
 * once with a document that implements IObjectSubscriber. STDScheduleEvents keeps keyed lists of
 * business actions and forwards field subscriptions for STDScheduleMain rows to a type-specific
 * handler; Init fills it, and Dispose empties it.
 */
namespace BELLERIA.BLL.Objects.STDSchedule
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using System.Data.Common;
    using System.Data;
    using System.Resources;
    using System.Linq;
    using System.ComponentModel;
    using System.Linq.Expressions;

    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Document.Events;
    using BELLERIA.BLL.Fields;
    using BELLERIA.BLL.Common;
    using BELLERIA.Constants;
    using BELLERIA.Common;


    /// <summary>
    /// Each field has two names: the field name and the name used for filtering. For plain values
    /// (string, memo, date) the two are the same. For row references and the YesNo enum, the filter
    /// name adds "_ID": ScheduleType filters on "ScheduleType_ID" and ShceduleRepeat on
    /// "ShceduleRepeat_ID". The column builders below use these same constants as resource keys.
    /// </summary>
    public static class STDScheduleMain_Constants
    {
        /// <summary>
        /// Имя строки [STDScheduleMain]
        /// </summary>
        public const string STDScheduleMain_TypeName = "STDScheduleMain";
        #region Field ScheduleName
        /// <summary>
        /// Имя поля [ScheduleName]
        /// Наименование
        /// String(150)
        /// </summary>
        public const string ScheduleName = "ScheduleName";

        /// <summary>
        /// Имя поля поиска [ScheduleName]
        /// Наименование
        /// String(150)
        /// </summary>
        public const string ScheduleName_Filter = "ScheduleName";
        #endregion //ScheduleName
        #region Field ScheduleDateTime
        /// <summary>
        /// Имя поля [ScheduleDateTime]
        /// Дата события
        /// DateTime
        /// </summary>
        public const string ScheduleDateTime = "ScheduleDateTime";

        /// <summary>
        /// Имя поля поиска [ScheduleDateTime]
        /// Дата события
        /// DateTime
        /// </summary>
        public const string ScheduleDateTime_Filter = "ScheduleDateTime";
        #endregion //ScheduleDateTime
        #region Field ScheduleNote
        /// <summary>
        /// Имя поля [ScheduleNote]
        /// Примечание
        /// Memo
        /// </summary>
        public const string ScheduleNote = "ScheduleNote";

        /// <summary>
        /// Имя поля поиска [ScheduleNote]
        /// Примечание
        /// Memo
        /// </summary>
        public const string ScheduleNote_Filter = "ScheduleNote";
        #endregion //ScheduleNote
        #region Field ScheduleType
        /// <summary>
        /// Имя поля [ScheduleType]
        /// Вид события
        /// Row
        /// </summary>
        public const string ScheduleType = "ScheduleType";

        /// <summary>
        /// Имя поля поиска [ScheduleType]
        /// Вид события
        /// Row
        /// </summary>
        public const string ScheduleType_Filter = "ScheduleType_ID";
        #endregion //ScheduleType
        #region Field ScheduleStart
        /// <summary>
        /// Имя поля [ScheduleStart]
        /// Дата начала
        /// Date(Дата,Время,Дата+Время)
        /// DateTime
        /// </summary>
        public const string ScheduleStart = "ScheduleStart";

        /// <summary>
        /// Имя поля поиска [ScheduleStart]
        /// Дата начала
        /// Date(Дата,Время,Дата+Время)
        /// DateTime
        /// </summary>
        public const string ScheduleStart_Filter = "ScheduleStart";
        #endregion //ScheduleStart
        #region Field ShceduleRepeat
        /// <summary>
        /// Имя поля [ShceduleRepeat]
        /// Признак повторения
        /// Enum(YesNo)
        /// </summary>
        public const string ShceduleRepeat = "ShceduleRepeat";

        /// <summary>
        /// Имя поля поиска [ShceduleRepeat]
        /// Признак повторения
        /// Enum(YesNo)
        /// </summary>
        public const string ShceduleRepeat_Filter = "ShceduleRepeat_ID";
        #endregion //ShceduleRepeat
        #region Field ScheduleRepeatType
        /// <summary>
        /// Имя поля [ScheduleRepeatType]
        /// Вид повторения
        /// Row
        /// </summary>
        public const string ScheduleRepeatType = "ScheduleRepeatType";

        /// <summary>
        /// Имя поля поиска [ScheduleRepeatType]
        /// Вид повторения
        /// Row
        /// </summary>
        public const string ScheduleRepeatType_Filter = "ScheduleRepeatType_ID";
        #endregion //ScheduleRepeatType
        #region Field ScheduleRepeatPeriod
        /// <summary>
        /// Имя поля [ScheduleRepeatPeriod]
        /// Период повторения
        /// Row
        /// </summary>
        public const string ScheduleRepeatPeriod = "ScheduleRepeatPeriod";

        /// <summary>
        /// Имя поля поиска [ScheduleRepeatPeriod]
        /// Период повторения
        /// Row
        /// </summary>
        public const string ScheduleRepeatPeriod_Filter = "ScheduleRepeatPeriod_ID";
        #endregion //ScheduleRepeatPeriod
        #region Field ScheduleStopDateTime
        /// <summary>
        /// Имя поля [ScheduleStopDateTime]
        /// Дата окончания
        /// Date(Дата,Время,Дата+Время)
        /// DateTime
        /// </summary>
        public const string ScheduleStopDateTime = "ScheduleStopDateTime";

        /// <summary>
        /// Имя поля поиска [ScheduleStopDateTime]
        /// Дата окончания
        /// Date(Дата,Время,Дата+Время)
        /// DateTime
        /// </summary>
        public const string ScheduleStopDateTime_Filter = "ScheduleStopDateTime";
        #endregion //ScheduleStopDateTime
        #region Field ScheduleStopAfter
        /// <summary>
        /// Имя поля [ScheduleStopAfter]
        /// Остановить после
        /// Row
        /// </summary>
        public const string ScheduleStopAfter = "ScheduleStopAfter";

        /// <summary>
        /// Имя поля поиска [ScheduleStopAfter]
        /// Остановить после
        /// Row
        /// </summary>
        public const string ScheduleStopAfter_Filter = "ScheduleStopAfter_ID";
        #endregion //ScheduleStopAfter

        /// <summary>
        /// [STDScheduleMain] Возвращает заголовок формы документа STDScheduleMain
        /// Объект расписаний
        /// </summary>
        public static string STDScheduleMain_Caption(CultureInfo Culture)
        {
            // The caption comes from the Document resource class under the key "Caption", not from
            // STDScheduleMain's own resources. The Culture argument is passed straight to
            // GetString, so a null culture makes ResourceManager use the current UI culture. A
            // missing key gives null.
            System.Resources.ResourceManager rm = Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }


        /// <summary>
        /// [STDScheduleMain][GetDefaultViewColumns] Возвращает набор параметров колонок представления - Встроенное представление
        /// Объект расписаний
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn element = null;
            // The list starts with the system columns from RowViewHelper, and the ten schedule
            // fields are appended after them in the order below. Callers therefore get the system
            // columns first, then ScheduleName through ScheduleStopAfter.
            List<IFDJournalParameterColumn> ret_val = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

            // Captions are looked up in STDScheduleMain_DefView using each field-name constant as
            // the key. If a constant is renamed, the matching key in that .resx must be renamed
            // too, or GetString returns null for that caption.
            System.Resources.ResourceManager rm = Resources.STDScheduleMain_DefView.ResourceManager;

            #region Field ScheduleName
            // The constructor takes the field name, the localized caption, the sort type, the
            // culture name, two flags, the database type and the field class. Every column in this
            // method gets ColumnSortType.AsString and the same flag pair. culture is dereferenced
            // for culture.Name, so it must not be null.
            element = new FDJournalParameterColumn(ScheduleName, rm.GetString(ScheduleName, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, typeof(FieldString));
            ret_val.Add(element);
            #endregion
            #region Field ScheduleDateTime
            // Date columns are given ColumnSortType.AsString while text and reference columns use None.
            // Changing the sort type here changes only this built-in view.
            element = new FDJournalParameterColumn(ScheduleDateTime, rm.GetString(ScheduleDateTime, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.DateTime, typeof(FieldDateTime));
            ret_val.Add(element);
            #endregion
            #region Field ScheduleNote
            element = new FDJournalParameterColumn(ScheduleNote, rm.GetString(ScheduleNote, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, typeof(FieldMemo));
            ret_val.Add(element);
            #endregion
            #region Field ScheduleType
            // Row-reference columns are typed as DbType.String with FieldRow, and they need two
            // custom attributes: the document type that owns the referenced rows and the row type
            // inside it. Both names are used as written here.
            element = new FDJournalParameterColumn(ScheduleType, rm.GetString(ScheduleType, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, typeof(FieldRow));
            element.CustomAttributeSet("DocumentTypeName", @"STDSheduleType");
            element.CustomAttributeSet("RowTypeName", @"STDScheduleTypeMain");
            ret_val.Add(element);
            #endregion
            #region Field ScheduleStart
            element = new FDJournalParameterColumn(ScheduleStart, rm.GetString(ScheduleStart, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.DateTime, typeof(FieldDateTime));
            ret_val.Add(element);
            #endregion
            #region Field ShceduleRepeat
            // The repeat flag is a FieldEnum column whose values come from the enum named by the
            // "EnumName" attribute, which is YesNo here. Without that attribute the column carries
            // no enum name.
            element = new FDJournalParameterColumn(ShceduleRepeat, rm.GetString(ShceduleRepeat, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, typeof(FieldEnum));
            element.CustomAttributeSet("EnumName", @"YesNo");
            ret_val.Add(element);
            #endregion
            #region Field ScheduleRepeatType
            element = new FDJournalParameterColumn(ScheduleRepeatType, rm.GetString(ScheduleRepeatType, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, typeof(FieldRow));
            element.CustomAttributeSet("DocumentTypeName", @"STDScheduleRepeat");
            element.CustomAttributeSet("RowTypeName", @"STDScheduleRepeatMain");
            ret_val.Add(element);
            #endregion
            #region Field ScheduleRepeatPeriod
            element = new FDJournalParameterColumn(ScheduleRepeatPeriod, rm.GetString(ScheduleRepeatPeriod, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, typeof(FieldRow));
            element.CustomAttributeSet("DocumentTypeName", @"STDScheduleRepeatPeriod");
            element.CustomAttributeSet("RowTypeName", @"STDScheduleRepeatPeriodMain");
            ret_val.Add(element);
            #endregion
            #region Field ScheduleStopDateTime
            element = new FDJournalParameterColumn(ScheduleStopDateTime, rm.GetString(ScheduleStopDateTime, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.DateTime, typeof(FieldDateTime));
            ret_val.Add(element);
            #endregion
            #region Field ScheduleStopAfter
            element = new FDJournalParameterColumn(ScheduleStopAfter, rm.GetString(ScheduleStopAfter, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, typeof(FieldRow));
            element.CustomAttributeSet("DocumentTypeName", @"STDScheduleStop");
            element.CustomAttributeSet("RowTypeName", @"STDScheduleStopMain");
            ret_val.Add(element);
            #endregion

            // The returned list is a fresh List built on each call, so a caller may add, remove or
            // reorder entries without affecting later calls.
            return ret_val;
        }

        /// <summary>
        /// This builds the viewSTDScheduleMain view. It uses the same system prefix and column
        /// definitions as the default view but a different caption resource and a different order.
        /// It adds nine fields; ScheduleNote is not included.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetViewColumns_viewSTDScheduleMain(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn element = null;
            List<IFDJournalParameterColumn> ret_val = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

            // Captions for this view are read from the viewSTDScheduleMain resources, so the same
            // field can be captioned differently here than in the default view.
            System.Resources.ResourceManager rm = Resources.viewSTDScheduleMain.ResourceManager;

            #region Field ScheduleRepeatType
            // Columns are appended in this order, starting with ScheduleRepeatType and
            // ScheduleStopAfter. Moving a region changes the position of that column in the
            // returned list.
            element = new FDJournalParameterColumn(ScheduleRepeatType, rm.GetString(ScheduleRepeatType, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, typeof(FieldRow));
            element.CustomAttributeSet("DocumentTypeName", @"STDScheduleRepeat");
            element.CustomAttributeSet("RowTypeName", @"STDScheduleRepeatMain");
            ret_val.Add(element);
            #endregion
            #region Field ScheduleStopAfter
            element = new FDJournalParameterColumn(ScheduleStopAfter, rm.GetString(ScheduleStopAfter, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, typeof(FieldRow));
            element.CustomAttributeSet("DocumentTypeName", @"STDScheduleStop");
            element.CustomAttributeSet("RowTypeName", @"STDScheduleStopMain");
            ret_val.Add(element);
            #endregion
            #region Field ScheduleStart
            element = new FDJournalParameterColumn(ScheduleStart, rm.GetString(ScheduleStart, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.DateTime, typeof(FieldDateTime));
            ret_val.Add(element);
            #endregion
            #region Field ScheduleName
            element = new FDJournalParameterColumn(ScheduleName, rm.GetString(ScheduleName, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, typeof(FieldString));
            ret_val.Add(element);
            #endregion
            #region Field ScheduleType
            element = new FDJournalParameterColumn(ScheduleType, rm.GetString(ScheduleType, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, typeof(FieldRow));
            element.CustomAttributeSet("DocumentTypeName", @"STDSheduleType");
            element.CustomAttributeSet("RowTypeName", @"STDScheduleTypeMain");
            ret_val.Add(element);
            #endregion
            #region Field ScheduleRepeatPeriod
            element = new FDJournalParameterColumn(ScheduleRepeatPeriod, rm.GetString(ScheduleRepeatPeriod, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, typeof(FieldRow));
            element.CustomAttributeSet("DocumentTypeName", @"STDScheduleRepeatPeriod");
            element.CustomAttributeSet("RowTypeName", @"STDScheduleRepeatPeriodMain");
            ret_val.Add(element);
            #endregion
            #region Field ScheduleDateTime
            element = new FDJournalParameterColumn(ScheduleDateTime, rm.GetString(ScheduleDateTime, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.DateTime, typeof(FieldDateTime));
            ret_val.Add(element);
            #endregion
            #region Field ShceduleRepeat
            element = new FDJournalParameterColumn(ShceduleRepeat, rm.GetString(ShceduleRepeat, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, typeof(FieldEnum));
            element.CustomAttributeSet("EnumName", @"YesNo");
            ret_val.Add(element);
            #endregion
            #region Field ScheduleStopDateTime
            element = new FDJournalParameterColumn(ScheduleStopDateTime, rm.GetString(ScheduleStopDateTime, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.DateTime, typeof(FieldDateTime));
            ret_val.Add(element);
            #endregion

            // As in the default view, a new list is returned on every call.
            return ret_val;
        }
    }

    /// <summary>
    /// Класс коллекции строк типа STDScheduleMain
    /// Объект расписаний.
    /// </summary>
    public class STDScheduleMainCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// This flag makes sure the collection subscribes to its document at most once per
        /// instance, even if initRowCollection runs more than once.
        /// </summary>
        private bool registered = false;
        /// <summary>
        /// All eight constructors pass their arguments to the matching RowCollection base
        /// constructor and then call initRowCollection. The document reference is therefore
        /// available by the time registration runs.
        /// </summary>
        public STDScheduleMainCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow)
        {
            initRowCollection();
        }
        public STDScheduleMainCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        public STDScheduleMainCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
        {
            initRowCollection();

        }
        public STDScheduleMainCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        
        public STDScheduleMainCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
        {
            initRowCollection();
        }
        public STDScheduleMainCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        public STDScheduleMainCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
        {
            initRowCollection();

        }
        public STDScheduleMainCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        
        /// <summary>
        /// This is the single hook run by every constructor; at present it only performs the
        /// one-time registration.
        /// </summary>
        private void initRowCollection()
        {
            registerRowCollection();
        }

        private void registerRowCollection()
        {
            if (registered) return;
            // Registration happens only when the owning document implements IObjectSubscriber. In
            // every case the flag is still set afterwards, so no second attempt is made.
            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered = true;
        }
        /// <summary>
        /// This collection reports format version 1.
        /// </summary>
        public override int Version { get { return 1; }}
        /// <summary>
        /// The type caption is produced at runtime by decoding a Base64 literal with
        /// SystemUtils.StringFromBase64String.
        /// </summary>
        protected override string getTypeNameCaption() { return SystemUtils.StringFromBase64String("0KDQsNGB0L/QuNGB0LDQvdC40LU="); }
        /// <summary>
        /// Проверка на возможность удаления строки [STDScheduleMain].
        /// Объект расписаний
        /// </summary>
        public override bool Remove(IRow row)
        {
            // Removal is refused, and false is returned, for a virtual collection, a collection
            // with no document, or a read-only document. Only after all three checks does
            // base.Remove run.
            if (virtual_) return false;
            if (document == null) return false;
            if (document.ReadOnly) return false;
           if (row.IsNew)
           {
           }
            // The base implementation decides the final result of the removal.
            return base.Remove(row);
        }

        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        /// <summary>
        /// A template collection returns null here before any Guid is generated. Otherwise the row
        /// is created under a new random identifier.
        /// </summary>
        public STDScheduleMain NewRow()
        {
            if (isTemplate_) return null;
            return NewRow(Guid.NewGuid());
        }

        /// <summary>
        /// Создать и добавить новую строку  [STDScheduleMain]
        /// Объект расписаний
        /// </summary>
        public STDScheduleMain NewRow(Guid rowID)
        { 
            // The checks run in order: template, virtual, then missing document. Each returns
            // null, so callers must handle a null row rather than expect an exception.
            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document == null) return null;
            // While loading, a read-only document still accepts new rows. In any other mode a
            // read-only document refuses them.
            if (document.DocumentStateMode!=DocumentStateModeResult.loading && this.Document.ReadOnly) { return null; }
            // Events are raised by default and are suppressed only while loading.
            bool isevents = true;
            // While loading, neither the before-event nor the after-events are raised. Handlers
            // therefore cannot cancel or react to rows added in bulk.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                isevents = false;
            }
            // The row is constructed before the before-event is raised. This lets handlers inspect
            // the candidate row, which is not yet in the collection.
            STDScheduleMain row = new STDScheduleMain(this, this.ParentRow, rowID);
            if (isevents)
            {
                // A handler cancels by setting Cancel on the args. The cancel reason is then sent
                // as an error information event, and the row is disposed without being added, so
                // NewRow returns null.
                RowCancelArgs cargs = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, cargs);
                if (cargs.Cancel) { Rise_OnInformation(this, new InfoEventArg(cargs.Reason, InfoEventArg.InfoEventType.error)); row.Dispose(); row=null;  return null; }
            }
            // IsNew is set before Add so that the collection and any listeners see the row as new
            // from the moment it joins.
            row.IsNew = true;
            Add(row);
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{
			}
            if (isevents)
            { 
                // After the row is added, the collection-level event is raised first and then the
                // row's own event, both with the same row.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            // The returned row is the one now stored in the collection, typed as STDScheduleMain.
            return row;
        }

        public override IRow getTemplateRow
        {
            get 
            {
                // Each read of this property builds a new STDScheduleMain from ParentRow and
                // ParentTreeRow, without a row identifier, and never adds it to the collection.
                // Two reads give two different instances.
                STDScheduleMain row = new STDScheduleMain(this, this.ParentRow, this.ParentTreeRow);
	            return row;
            }
        }


        /// <summary>
        /// Возвращает строку [STDScheduleMain]
        /// Объект расписаний
        /// </summary>
        public new STDScheduleMain this[Guid id]
        { 
            get 
            {
                // Template collections return null for every lookup. Otherwise the base result is
                // cast, so a null from the base stays null, while a row of another type would
                // throw InvalidCastException.
                if (isTemplate_) return null;
                 return (STDScheduleMain)base[id];
            }
        }

        /// <summary>
        /// Возвращает строку [STDScheduleMain]
        /// Объект расписаний
        /// </summary>
        public new STDScheduleMain this[Guid id, bool unfiltered]
        { 
            get 
            {
                // Same rule as the single-key indexer. The unfiltered flag is passed to the base
                // lookup unchanged.
                if (isTemplate_) return null;
                return (STDScheduleMain)base[id, unfiltered];
            }
        }

        /// <summary>
        /// Возвращает строку [STDScheduleMain]
        /// Объект расписаний
        /// </summary>
        public new STDScheduleMain this[int index]
        { 
            get 
            {
                // Index lookups go through the base indexer, which handles any out-of-range
                // behaviour; only the template check happens here.
                if (isTemplate_) return null;
                return (STDScheduleMain)base[index];
            }
        }

        /// <summary>
        /// Возвращает строку [STDScheduleMain]
        /// Объект расписаний
        /// </summary>
        public new STDScheduleMain this[int index, bool unfiltered]
        { 
            get 
            {
                if (isTemplate_) return null;
                return (STDScheduleMain)base[index, unfiltered];
            }
        }


        /// <summary>
        /// Возвращает строку [STDScheduleMain] по имени (ключу)
        /// Объект расписаний
        /// </summary>
        public new STDScheduleMain this[string key]
        { 
            get 
            {
                // Lookup by string key follows the same template check and cast as the other
                // indexers.
                if (isTemplate_) return null;
                return (STDScheduleMain)base[key];
            }
        }

        /// <summary>
        /// This collection type is fixed to report false for multiple rows.
        /// </summary>
        public override bool AllowMultiRows
        {
            get { return false; }
        }

        /// <summary>
        /// Child rows are likewise reported as not allowed for this collection type.
        /// </summary>
        public override bool AllowChildRows
        {
            get { return false; }
        }
        

        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            { 
            }
            // Returns true for any row passed in.
            return true;
        }

        /// <summary>
        /// Возвращет коллекцию (IQueryable) содержащую строки типа [STDScheduleMain] для использования во встроенном языке запросов LINQ
        /// </summary>
        public IQueryable<STDScheduleMain> RowsQueryable
        {
            get 
            {
                // Cast is lazy, so an element that is not an STDScheduleMain fails only when the
                // query is enumerated, not when this property is read.
                return Rows.Cast<STDScheduleMain>()?.AsQueryable();
            }
        }

    }

    /// <summary>
    /// An instance holds four dictionaries of action lists: field, row, row-collection and
    /// document. Its IObjectSubscriber methods are called when rows, fields and collections
    /// subscribe or unsubscribe.
    /// </summary>
    public class STDScheduleEvents : IObjectSubscriber, IDisposable
    {
        /// <summary>
        /// Document and Manager are public fields set by Init and cleared by Dispose; they are null
        /// before Init and after Dispose.
        /// </summary>
        public BELLERIA.BLL.Document.IDocument Document = null;
        public IDocumentManager Manager = null;
        /// <summary>
        /// Keys are built by the Get*ActionList helpers: "part_field" for fields, "part_Row" for
        /// rows, "part_RowCollection" for collections, and the raw event name for document actions.
        /// </summary>
        protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
        protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
        protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
        protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

        #region IDisposable

        public void Dispose()
        {
            // References to the document and manager are dropped first. Then each action that
            // implements IDisposable is disposed, and every list and dictionary is cleared.
            Document = null;
            Manager = null;
            if (actions_field != null)
            {
                foreach (KeyValuePair<string, List<IBLLFieldAction>> kvp in actions_field)
                {
                    for (int i = 0; i < kvp.Value.Count; i++)
                    {
                        IBLLFieldAction action = kvp.Value[i];
                        // Actions that do not implement IDisposable are simply removed when the
                        // list is cleared.
                        if (action is IDisposable) (action as IDisposable).Dispose();
                        action = null;
                    }
                    kvp.Value.Clear();
                }
                // The dictionaries are cleared rather than set to null, so a later Init call can
                // register actions into them again.
                actions_field.Clear();
            }
            if (actions_row != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowAction>> kvp in actions_row)
                {
                    for (int i = 0; i < kvp.Value.Count; i++)
                    {
                        IBLLRowAction action = kvp.Value[i];
                        if (action is IDisposable) (action as IDisposable).Dispose();
                        action = null;
                    }
                    kvp.Value.Clear();
                }
                actions_row.Clear();
            }
            if (actions_rowcollection != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowCollectionAction>> kvp in actions_rowcollection)
                {
                    for (int i = 0; i < kvp.Value.Count; i++)
                    {
                        IBLLRowCollectionAction action = kvp.Value[i];
                        if (action is IDisposable) (action as IDisposable).Dispose();
                        action = null;
                    }
                    kvp.Value.Clear();
                }
                actions_rowcollection.Clear();
            }
            if (actions_document != null)
            {
                foreach (KeyValuePair<string, List<IBLLDocumentAction>> kvp in actions_document)
                {
                    for (int i = 0; i < kvp.Value.Count; i++)
                    {
                        IBLLDocumentAction action = kvp.Value[i];
                        if (action is IDisposable) (action as IDisposable).Dispose();
                        action = null;
                    }
                    kvp.Value.Clear();
                }
                actions_document.Clear();
            }
        }

        #endregion IDisposable

        /// <summary>
        /// Manager and Document are assigned before the four registration passes so that any action
        /// registered there can reach them. Registration runs in the order field, row, row
        /// collection, document.
        /// </summary>
        public void Init(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document)
        {
            Manager = manager;
            this.Document = document;
            RegisterFieldBLLActions();
            RegisterRowBLLActions();
            RegisterRowCollectionBLLActions();
            RegisterDocumentBLLActions();
        }

        /// <summary>
        /// This is get-or-create: the first request for a key adds an empty list, and later
        /// requests return that same list. For example, part "STDScheduleMain" with field
        /// "ScheduleName" maps to "STDScheduleMain_ScheduleName".
        /// </summary>
        private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                List<IBLLFieldAction> actions = new List<IBLLFieldAction>();
                actions_field.Add(partname + "_" + fieldname, actions);
                return actions;
            }
        }
        /// <summary>
        /// Row actions are kept under the part name plus "_Row", so "STDScheduleMain" maps to
        /// "STDScheduleMain_Row". A missing key gets a new empty list.
        /// </summary>
        private List<IBLLRowAction> GetRowActionList(string partname)
        {
            if (actions_row.ContainsKey(partname + "_Row"))
            {
                return actions_row[partname + "_Row"];
            }
            else
            {
                List<IBLLRowAction> actions = new List<IBLLRowAction>();
                actions_row.Add(partname + "_Row", actions);
                return actions;
            }
        }
        /// <summary>
        /// Row-collection actions use the part name plus "_RowCollection" as the key, with the same
        /// get-or-create behaviour.
        /// </summary>
        private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
            {
                return actions_rowcollection[partname + "_RowCollection"];
            }
            else
            {
                List<IBLLRowCollectionAction> actions = new List<IBLLRowCollectionAction>();
                actions_rowcollection.Add(partname + "_RowCollection", actions);
                return actions;
            }
        }
        /// <summary>
        /// Document actions are keyed by the event name exactly as given, with no suffix, and are
        /// created on first use.
        /// </summary>
        private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
        {
            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                List<IBLLDocumentAction> actions = new List<IBLLDocumentAction>();
                actions_document.Add(docevent, actions);
                return actions;
            }
        }

        private void RegisterFieldBLLActions()
        {
            IBLLFieldAction action = null;
            {
            }
        }

        private void RegisterRowBLLActions()
        {
            IBLLRowAction action = null;
            {
            }
        }
        
        private void RegisterRowCollectionBLLActions()
        {
            IBLLRowCollectionAction action = null;
            {
            }
        }

        private void RegisterDocumentBLLActions()
        {
            IBLLDocumentAction action = null;
            {
            }
        }

        public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            // Dispatch is by the row's TypeName, using an ordinal, case-sensitive string
            // comparison. row must not be null, because TypeName is read before any check.
            var __swCriteria0 = row.TypeName;
            #region case 'STDScheduleMain'
            // Only rows whose type name is exactly "STDScheduleMain" are forwarded to the
            // type-specific handler; rows of any other type are ignored without error.
            if ("STDScheduleMain".Equals(__swCriteria0))
            {
                SubScribe_STDScheduleMain_Field(row, field);
                return;
            }
            #endregion //case 'STDScheduleMain'
        }

        public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            // Unsubscription is routed the same way as subscription, so only STDScheduleMain rows
            // reach the type-specific unsubscribe handler.
            var __swCriteria0 = row.TypeName;
            #region case 'STDScheduleMain'
            if ("STDScheduleMain".Equals(__swCriteria0))
            {
                UnSubScribe_STDScheduleMain_Field(row, field);
                return;
            }
            #endregion //case 'STDScheduleMain'
        }

        public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
        {
            var __swCriteria0 = row.TypeName;
        }

        public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
        {
            var __swCriteria0 = row.TypeName;
        }

        public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            var __swCriteria0 = rowCollection.TypeName;
        }

        public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            var __swCriteria0 = rowCollection.TypeName;
        }

        private void SubScribe_STDScheduleMain_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            var __swCriteria0 = field.Name;
        }

        private void UnSubScribe_STDScheduleMain_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            var __swCriteria0 = field.Name;
        }

        public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
        {
        }
        public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
        {
        }
    }

}

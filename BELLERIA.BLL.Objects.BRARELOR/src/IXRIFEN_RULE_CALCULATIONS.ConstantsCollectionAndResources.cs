using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Resources;
using System.Linq;
using System.Data;
using System.Linq.Expressions;
using System.Runtime.InteropServices;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using RowFieldIndex = System.Int32;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.BRARELOR
{
    /// <summary>
    /// Typed collection of calculation rule rows. It allows several rows and no child rows. It
    /// numbers new rows through the document manager's numerator and hands back the numbers of
    /// unsaved rows when they are removed or freed. In template mode it creates no rows, and its
    /// indexers return null.
    /// </summary>
    public class IXRIFEN_RULE_CALCULATIONSCollection : RowCollection, IRowCollection
    {
        private bool registered = false;
        public IXRIFEN_RULE_CALCULATIONSCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }
        public IXRIFEN_RULE_CALCULATIONSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        public IXRIFEN_RULE_CALCULATIONSCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }
        public IXRIFEN_RULE_CALCULATIONSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        public IXRIFEN_RULE_CALCULATIONSCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }
        public IXRIFEN_RULE_CALCULATIONSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        public IXRIFEN_RULE_CALCULATIONSCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }
        public IXRIFEN_RULE_CALCULATIONSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        /// <summary>
        /// Every constructor goes through here, so subscription to the document happens exactly
        /// once per instance, whichever overload builds it.
        /// </summary>
        private void initRowCollection()
        {
            registerRowCollection();
        }
        /// <summary>
        /// The registered flag keeps the collection from subscribing to the document more than
        /// once, even if initialization is called again. Documents that are not IObjectSubscriber
        /// are skipped, but they are still marked as registered.
        /// </summary>
        private void registerRowCollection()
        {
            if (registered)
                return;
            if (document is IObjectSubscriber)
            {
                (document as IObjectSubscriber).SubScribe_RowCollection(this);
            }
            registered = true;
        }
        /// <summary>
        /// Fixed version value reported to the base collection for this row type.
        /// </summary>
        public override int Version
        {
            get { return 1; }
        }
        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String(@"0KDQsNGB0YfRkdGC0L3Ri9C1INGE0L7RgNC80YPQu9GL"); // Расчётные формулы
        }
        /// <summary>
        /// Removal is refused (false) for virtual collections, for a missing document and for a
        /// read-only document. In these cases the number is not released either.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_)
                return false;
            if (document == null || document.ReadOnly)
                return false;
            if (row.IsNew)
            {
                long tmpNumerator;
                // A number is handed back only for rows that were never saved (IsNew). Saved rows
                // keep their number. If the field does not parse as Int64, for example when it is
                // empty because the document has no state mode and no number was drawn, nothing is
                // released and the row is still removed.
                if (Int64.TryParse((row as IXRIFEN_RULE_CALCULATIONS).FIELD_Sequence.FieldValue.ToString(), out tmpNumerator))
                    Document.Manager.NumeratorReleaseNumber(row, new Guid(@"8f1f6735-cbfa-4cc2-80cd-06e21c54bd00"), (long)tmpNumerator);
            }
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
        /// Creates the row with a fresh Guid. It returns null in template mode, and otherwise has
        /// the same null cases as NewRow(Guid).
        /// </summary>
        public IXRIFEN_RULE_CALCULATIONS NewRow()
        {
            if (isTemplate_)
                return null;
            return NewRow(Guid.NewGuid());
        }
        /// <summary>
        /// Returns null, not an exception, for template, virtual and document-less collections, and
        /// for read-only documents that keep state. Callers must check for null. When a
        /// state-keeping document is in use, the row gets a sequence number from the numerator and
        /// the before- and after-new-row events are raised.
        /// </summary>
        public IXRIFEN_RULE_CALCULATIONS NewRow(Guid rowID)
        {
            if (isTemplate_)
                return null;
            if (virtual_)
                return null;
            if (document == null)
                return null;
            // The read-only check applies only outside loading. While loading a row is created
            // even if the document is read-only.
            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
                if (Document.ReadOnly)
                    return null;
            }
            // doShowChilds decides both the cancellable before-event and the after-events.
            // Loading documents get neither, and get no sequence number either.
            bool doShowChilds = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
                doShowChilds = false; // Если тип документа не хранит состояния дакумента 
            IXRIFEN_RULE_CALCULATIONS row = new IXRIFEN_RULE_CALCULATIONS(this, ParentRow, rowID);
            if (doShowChilds)
            {
                // Subscribers can veto creation here. The row is disposed before Add and before
                // any number is drawn, so a cancel leaves nothing to release and no row in the
                // collection.
                RowCancelArgs ca = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, ca);
                if (ca.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(ca.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }
            // IsNew must be set before Add and before numbering, because Remove and
            // FreeRowResources release the number only for rows flagged as new.
            row.IsNew = true;
            Add(row);
            if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
            {
                // The number is requested only after Add, so the row is already in the collection
                // when the numerator sees it. The same Guid is passed to NumeratorReleaseNumber in
                // Remove and FreeRowResources; if the three Guids differ, released numbers go back
                // to a different sequence. The result is narrowed to Int32, so numbers above
                // Int32.MaxValue would not fit the field.
                row.FIELD_Sequence.Value = (Int32)document.Manager.NumeratorGetNewNumber(row, new Guid(@"8f1f6735-cbfa-4cc2-80cd-06e21c54bd00"), "%P");
            }
            // The collection-level event goes out before the row-level one. Both are raised after
            // the number is assigned, so handlers can already read Sequence.
            if (doShowChilds)
            {
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }
        /// <summary>
        /// Builds a fresh detached row on each call. It is not added to the collection and does not
        /// draw a sequence number.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                IXRIFEN_RULE_CALCULATIONS row = new IXRIFEN_RULE_CALCULATIONS(this, ParentRow, ParentTreeRow);
                return row;
            }
        }
        /// <summary>
        /// Every typed indexer returns null in template mode instead of reading the base
        /// collection. The cast assumes that the base collection holds only IXRIFEN_RULE_CALCULATIONS
        /// rows.
        /// </summary>
        public new IXRIFEN_RULE_CALCULATIONS this[Guid id]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (IXRIFEN_RULE_CALCULATIONS)base[id];
            }
        }
        public new IXRIFEN_RULE_CALCULATIONS this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (IXRIFEN_RULE_CALCULATIONS)base[id, unfiltered];
            }
        }
        public new IXRIFEN_RULE_CALCULATIONS this[int index]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (IXRIFEN_RULE_CALCULATIONS)base[index];
            }
        }
        public new IXRIFEN_RULE_CALCULATIONS this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (IXRIFEN_RULE_CALCULATIONS)base[index, unfiltered];
            }
        }
        public new IXRIFEN_RULE_CALCULATIONS this[string key]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (IXRIFEN_RULE_CALCULATIONS)base[key];
            }
        }
        /// <summary>
        /// Several rule rows can coexist, and they stay flat. AllowChildRows is false, so no
        /// hierarchy is built under them.
        /// </summary>
        public override bool AllowMultiRows
        { get { return true; } }
        public override bool AllowChildRows
        { get { return false; } }
        /// <summary>
        /// Called by the base collection when it drops a row's resources. Returning true signals
        /// that the release went through, even when no number could be parsed.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
                long tmpNumerator;
                // This mirrors the release in Remove, so a new row that is freed without an
                // explicit Remove also returns its number. The Guid must match the one used in
                // NewRow. A field that does not parse is skipped, and the method still reports
                // success.
                if (Int64.TryParse((row as IXRIFEN_RULE_CALCULATIONS).FIELD_Sequence.FieldValue.ToString(), out tmpNumerator))
                    Document.Manager.NumeratorReleaseNumber(row, new Guid(@"8f1f6735-cbfa-4cc2-80cd-06e21c54bd00"), (long)tmpNumerator);
            }
            return true;
        }
        /// <summary>
        /// The query runs in memory over the current Rows. The Cast throws if a row of another type
        /// is present.
        /// </summary>
        public IQueryable<IXRIFEN_RULE_CALCULATIONS> RowsQueryable
        {
            get
            {
                return Rows.Cast<IXRIFEN_RULE_CALCULATIONS>().AsQueryable();
            }
        }
    }


    /// <summary>
    /// Field names used as row field keys and as resource keys for captions. A *_Filter value names
    /// the column to filter on. Reference and enum fields filter by their _ID column, while plain
    /// values filter by the field itself.
    /// </summary>
    public static class IXRIFEN_RULE_CALCULATIONS_Constants
    {
        public const string IXRIFEN_RULE_CALCULATIONS_TypeName = "IXRIFEN_RULE_CALCULATIONS";
        public const string IsActive = "IsActive";
        public const string IsActive_Filter = "IsActive_ID";
        public const string Sequence = "Sequence";
        public const string Sequence_Filter = "Sequence";
        public const string Name = "Name";
        public const string Name_Filter = "Name";
        public const string TableRef = "TableRef";
        public const string TableRef_Filter = "TableRef_ID";
        public const string HeaderRef = "HeaderRef";
        public const string HeaderRef_Filter = "HeaderRef_ID";
        public const string RowRef = "RowRef";
        public const string RowRef_Filter = "RowRef_ID";
        public const string CalculateType = "CalculateType";
        public const string CalculateType_Filter = "CalculateType_ID";
        public const string DRAROLIORef = "DRAROLIORef";
        public const string DRAROLIORef_Filter = "DRAROLIORef_ID";
        public const string DRAROLIOSetRef = "DRAROLIOSetRef";
        public const string DRAROLIOSetRef_Filter = "DRAROLIOSetRef_ID";
        public const string DRAROLIORefCodes = "DRAROLIORefCodes";
        public const string DRAROLIORefCodes_Filter = "DRAROLIORefCodes";
        public const string PresetCodes = "PresetCodes";
        public const string PresetCodes_Filter = "PresetCodes";

        /// <summary>
        /// The caption comes from the Document resource set, not from the per-field
        /// IXRIFEN_RULE_CALCULATIONS resources. A null culture falls back to the current UI culture.
        /// </summary>
        public static string IXRIFEN_RULE_CALCULATIONS_Caption(System.Globalization.CultureInfo Culture)
        {
            return BELLERIA.BLL.Objects.BRARELOR.Resources.Document.ResourceManager
                .GetString("Caption", Culture);
        }
        #region Определяет настройки колонок отображения по умолчанию.

        /// <summary>
        /// Builds the journal columns. It starts from the system columns and then appends one
        /// column per field in a fixed order. Captions are looked up by field name in the
        /// IXRIFEN_RULE_CALCULATIONS resources, so a field without a resource entry gets a null
        /// caption. A null culture leaves the column culture name null.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            List<IFDJournalParameterColumn> tmpColumns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            System.Resources.ResourceManager resManager = Resources.IXRIFEN_RULE_CALCULATIONS.ResourceManager;

            // IsActive
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(IXRIFEN_RULE_CALCULATIONS_Constants.IsActive
                , resManager.GetString(IXRIFEN_RULE_CALCULATIONS_Constants.IsActive, culture)
                , ColumnSortType.AsString
                , culture != null ? culture.Name : null
                , false
                , true
                , System.Data.DbType.String
                , typeof(BELLERIA.BLL.Fields.FieldEnum));
            // FieldEnum columns need EnumName to resolve their values. IsActive uses the Boolean
            // enum.
            column.CustomAttributeSet("EnumName", @"Boolean");
            tmpColumns.Add(column);

            // Sequence
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(IXRIFEN_RULE_CALCULATIONS_Constants.Sequence
           , resManager.GetString(IXRIFEN_RULE_CALCULATIONS_Constants.Sequence, culture)
           , ColumnSortType.AsNumeric
           , culture != null ? culture.Name : null
           , false
           , true
           , System.Data.DbType.Int64
           , typeof(BELLERIA.BLL.Fields.FieldInt));
            tmpColumns.Add(column);

            // Name
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(IXRIFEN_RULE_CALCULATIONS_Constants.Name
           , resManager.GetString(IXRIFEN_RULE_CALCULATIONS_Constants.Name, culture)
           , ColumnSortType.AsString
           , culture != null ? culture.Name : null
           , false
           , true
           , System.Data.DbType.String
           , typeof(BELLERIA.BLL.Fields.FieldMemo));
            tmpColumns.Add(column);

            // TableRef
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(IXRIFEN_RULE_CALCULATIONS_Constants.TableRef
           , resManager.GetString(IXRIFEN_RULE_CALCULATIONS_Constants.TableRef, culture)
           , ColumnSortType.AsString
           , culture != null ? culture.Name : null
           , false
           , true
           , System.Data.DbType.String
           , typeof(BELLERIA.BLL.Fields.FieldRow));
            // FieldRow columns must name both the owning document type and the row type, so the
            // journal can resolve the reference. The three references point to the table, header
            // and row types of PRIVONEX.
            column.CustomAttributeSet("DocumentTypeName", @"PRIVONEX");
            column.CustomAttributeSet("RowTypeName", @"LORRANIA_REPORT_TABLE");
            tmpColumns.Add(column);

            // HeaderRef
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(IXRIFEN_RULE_CALCULATIONS_Constants.HeaderRef
           , resManager.GetString(IXRIFEN_RULE_CALCULATIONS_Constants.HeaderRef, culture)
           , ColumnSortType.AsString
           , culture != null ? culture.Name : null
           , false
           , true
           , System.Data.DbType.String
           , typeof(BELLERIA.BLL.Fields.FieldRow));
            column.CustomAttributeSet("DocumentTypeName", @"PRIVONEX");
            column.CustomAttributeSet("RowTypeName", @"LORRANIA_REPORT_TABLE_HEADER");
            tmpColumns.Add(column);

            // RowRef
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(IXRIFEN_RULE_CALCULATIONS_Constants.RowRef
           , resManager.GetString(IXRIFEN_RULE_CALCULATIONS_Constants.RowRef, culture)
           , ColumnSortType.AsString
           , culture != null ? culture.Name : null
           , false
           , true
           , System.Data.DbType.String
           , typeof(BELLERIA.BLL.Fields.FieldRow));
            column.CustomAttributeSet("DocumentTypeName", @"PRIVONEX");
            column.CustomAttributeSet("RowTypeName", @"LORRANIA_REPORT_TABLE_ROW");
            tmpColumns.Add(column);

            // CalculateType
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(IXRIFEN_RULE_CALCULATIONS_Constants.CalculateType
           , resManager.GetString(IXRIFEN_RULE_CALCULATIONS_Constants.CalculateType, culture)
           , ColumnSortType.AsString
           , culture != null ? culture.Name : null
           , false
           , true
           , System.Data.DbType.String
           , typeof(BELLERIA.BLL.Fields.FieldEnum));
            // CalculateType values are resolved through the IXRIFEN_CALCULATE_TYPE enum.
            column.CustomAttributeSet("EnumName", @"IXRIFEN_CALCULATE_TYPE");
            tmpColumns.Add(column);

            // DRAROLIORef
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(IXRIFEN_RULE_CALCULATIONS_Constants.DRAROLIORef
           , resManager.GetString(IXRIFEN_RULE_CALCULATIONS_Constants.DRAROLIORef, culture)
           , ColumnSortType.AsString
           , culture != null ? culture.Name : null
           , false
           , true
           , System.Data.DbType.String
           , typeof(BELLERIA.BLL.Fields.GalbeTec));
            // GalbeTec columns name only the document type. DRAROLIORef and DRAROLIOSetRef point to
            // different document types.
            column.CustomAttributeSet("DocumentTypeName", @"QUAVEVIA");
            tmpColumns.Add(column);

            // DRAROLIOSetRef
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(IXRIFEN_RULE_CALCULATIONS_Constants.DRAROLIOSetRef
           , resManager.GetString(IXRIFEN_RULE_CALCULATIONS_Constants.DRAROLIOSetRef, culture)
           , ColumnSortType.AsString
           , culture != null ? culture.Name : null
           , false
           , true
           , System.Data.DbType.String
           , typeof(BELLERIA.BLL.Fields.GalbeTec));
            column.CustomAttributeSet("DocumentTypeName", @"SELTAREN");
            tmpColumns.Add(column);

            // DRAROLIORefCodes
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(IXRIFEN_RULE_CALCULATIONS_Constants.DRAROLIORefCodes
           , resManager.GetString(IXRIFEN_RULE_CALCULATIONS_Constants.DRAROLIORefCodes, culture)
           , ColumnSortType.AsString
           , culture != null ? culture.Name : null
           , false
           , true
           , System.Data.DbType.String
           , typeof(BELLERIA.BLL.Fields.FieldString));
            // The code lists are kept as plain strings and are neither parsed nor validated here.
            tmpColumns.Add(column);

            // PresetCodes
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(IXRIFEN_RULE_CALCULATIONS_Constants.PresetCodes
           , resManager.GetString(IXRIFEN_RULE_CALCULATIONS_Constants.PresetCodes, culture)
           , ColumnSortType.AsString
           , culture != null ? culture.Name : null
           , false
           , true
           , System.Data.DbType.String
           , typeof(BELLERIA.BLL.Fields.FieldString));
            tmpColumns.Add(column);

            return tmpColumns;
        }

        #endregion Определяет настройки колонок отображения по умолчанию.
    }



    #region Resources.Designer


namespace Resources {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс был автоматически создан при помощи StronglyTypedResourceBuilder
    // класс посредством таких средств, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RALDEVIK_CONTROLS {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RALDEVIK_CONTROLS() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, используемого этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created lazily on first access and cached. Without locking, two
                // threads may each build one, which is harmless because the last assignment wins.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name exactly. A mismatch
                    // surfaces only when a string is first looked up, as
                    // MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.BRARELOR.Resources.RALDEVIK_CONTROLS", typeof(RALDEVIK_CONTROLS).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на № п.п..
        /// </summary>
        public static string Sequence {
            get {
                return ResourceManager.GetString("Sequence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя контрола.
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип контрола.
        /// </summary>
        public static string ControleType {
            get {
                return ResourceManager.GetString("ControleType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Активная.
        /// </summary>
        public static string IsActive {
            get {
                return ResourceManager.GetString("IsActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Итоговый контрол.
        /// </summary>
        public static string IsSummary {
            get {
                return ResourceManager.GetString("IsSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код левой части правила.
        /// </summary>
        public static string LeftRuleCode {
            get {
                return ResourceManager.GetString("LeftRuleCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Знак.
        /// </summary>
        public static string ComparsionOp {
            get {
                return ResourceManager.GetString("ComparsionOp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код/формула правой части правила.
        /// </summary>
        public static string RuleCode {
            get {
                return ResourceManager.GetString("RuleCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Множество форм.
        /// </summary>
        public static string IsMutltiForm {
            get {
                return ResourceManager.GetString("IsMutltiForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Источник / Комментарий.
        /// </summary>
        public static string SourceOrComment {
            get {
                return ResourceManager.GetString("SourceOrComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сравнение периодов.
        /// </summary>
        public static string IsMultiPeriod {
            get {
                return ResourceManager.GetString("IsMultiPeriod", resourceCulture);
            }
        }
    }
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс был автоматически создан при помощи StronglyTypedResourceBuilder
    // класс посредством таких средств, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class BRARELOR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BRARELOR() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, используемого этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // Same lazy, unlocked caching as the other resource classes. The base name
                    // ties this class to the BRARELOR resource file.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.BRARELOR.Resources.BRARELOR", typeof(BRARELOR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шаблон отчёта.
        /// </summary>
        public static string ReportTemplate {
            get {
                return ResourceManager.GetString("ReportTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Активное правило.
        /// </summary>
        public static string IsActive {
            get {
                return ResourceManager.GetString("IsActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Accounting login.
        /// </summary>
        public static string CreatedByAcc {
            get {
                return ResourceManager.GetString("CreatedByAcc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат расчёта (JSON по методичке).
        /// </summary>
        public static string PreparedJSONMethodics {
            get {
                return ResourceManager.GetString("PreparedJSONMethodics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат расчёта (JSON контролов).
        /// </summary>
        public static string PreparedJSONControles {
            get {
                return ResourceManager.GetString("PreparedJSONControles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат расчёта.
        /// </summary>
        public static string PreparedJSONRule {
            get {
                return ResourceManager.GetString("PreparedJSONRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расчётное время.
        /// </summary>
        public static string PreparedDT {
            get {
                return ResourceManager.GetString("PreparedDT", resourceCulture);
            }
        }
    }
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс был автоматически создан при помощи StronglyTypedResourceBuilder
    // класс посредством таких средств, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class BRARELOR_ITEM {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BRARELOR_ITEM() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, используемого этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // Base name for the rule item resources. It must stay in step with the
                    // embedded resource name.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.BRARELOR.Resources.BRARELOR_ITEM", typeof(BRARELOR_ITEM).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на № п.п..
        /// </summary>
        public static string Sequence {
            get {
                return ResourceManager.GetString("Sequence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Таблица.
        /// </summary>
        public static string TableRef {
            get {
                return ResourceManager.GetString("TableRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Столбец.
        /// </summary>
        public static string HeaderRef {
            get {
                return ResourceManager.GetString("HeaderRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Строка.
        /// </summary>
        public static string RowRef {
            get {
                return ResourceManager.GetString("RowRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Активная запись.
        /// </summary>
        public static string IsActive {
            get {
                return ResourceManager.GetString("IsActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Формула.
        /// </summary>
        public static string RuleCode {
            get {
                return ResourceManager.GetString("RuleCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Итоговая строка.
        /// </summary>
        public static string IsSummary {
            get {
                return ResourceManager.GetString("IsSummary", resourceCulture);
            }
        }
    }
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс был автоматически создан при помощи StronglyTypedResourceBuilder
    // класс посредством таких средств, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class IXRIFEN_RULE_CALCULATIONS {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal IXRIFEN_RULE_CALCULATIONS() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, используемого этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // GetDefaultViewColumns reads its captions through this manager, so renaming
                    // the resource breaks the column captions.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.BRARELOR.Resources.IXRIFEN_RULE_CALCULATIONS", typeof(IXRIFEN_RULE_CALCULATIONS).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Активная.
        /// </summary>
        public static string IsActive {
            get {
                return ResourceManager.GetString("IsActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на № п.п..
        /// </summary>
        public static string Sequence {
            // The keys here must equal the IXRIFEN_RULE_CALCULATIONS_Constants field names, because
            // column captions are looked up by those constants.
            get {
                return ResourceManager.GetString("Sequence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Таблица.
        /// </summary>
        public static string TableRef {
            get {
                return ResourceManager.GetString("TableRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Столбец.
        /// </summary>
        public static string HeaderRef {
            get {
                return ResourceManager.GetString("HeaderRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Строка.
        /// </summary>
        public static string RowRef {
            get {
                return ResourceManager.GetString("RowRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип калькуляции.
        /// </summary>
        public static string CalculateType {
            get {
                return ResourceManager.GetString("CalculateType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на МЦФР.
        /// </summary>
        public static string DRAROLIORef {
            get {
                return ResourceManager.GetString("DRAROLIORef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на МЦФР для расчётов.
        /// </summary>
        public static string DRAROLIOSetRef {
            get {
                return ResourceManager.GetString("DRAROLIOSetRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Коды МЦФР в строках.
        /// </summary>
        public static string DRAROLIORefCodes {
            get {
                return ResourceManager.GetString("DRAROLIORefCodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Коды предустановок в строках.
        /// </summary>
        public static string PresetCodes {
            get {
                return ResourceManager.GetString("PresetCodes", resourceCulture);
            }
        }
    }
}

    #endregion

}

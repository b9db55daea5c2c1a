namespace BELLERIA.BLL.Objects.FDGenerationPack {
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Document.Events;
    
    // DOCUMENT - FDGenerationPack
    // TABLE - FDGenPackSettings
    
    /// <summary>
    /// коллекция строк FDGenPackSettingsCollection
    /// </summary>
    public class FDGenPackSettingsCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection {

        /// <summary>
        /// The caption is stored in Base64 and decoded on every call. The result is not cached.
        /// </summary>
        protected override string getTypeNameCaption() {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNC+0LnQutC4");
        }
        
        /// <summary>
        /// Версия Коллекции строк 
        /// <remarks> используется при загрузке коллекции строк из формата blob
        /// <para>в большинстве случаев менять не нужно</para> </remarks>
        /// </summary>
        public override int Version {
            // The existing remark says this number is used when the collection is loaded from blob
            // form, so stored collections depend on it.
            get { return 1; }
        }
        
        /// <summary>
        /// переопределено удаление строки коллекции
        /// **** ВСЕГДА ИСПОЛЬЗОВАТЬ ПРИ СОЗДАНИИ и ИЗМЕНЕНИИ ********
        /// <remarks>когда нужно выполнить доп. проверки или действия на добавление
        /// новой строки в дочернюю таблицу</remarks>
        /// </summary>        
        public override bool Remove(IRow row) {
            // Removal is refused when the collection is virtual, has no document, or the document
            // is read-only. A false result means nothing was removed. The IsNew branch is empty,
            // so new and saved rows both reach base.Remove the same way.
            if (this.virtual_) { return false; }
            if ((this.document == null) || (this.document.ReadOnly)) { return false; }
            if (row.IsNew) {
                // строка была новой - занимает место - можно удалить без соблюдения доп. сценариев
            }
            return base.Remove(row);
        }
        
        
        /// <summary>
        /// This flag makes the document subscribe this collection at most once, even if
        /// initRowCollection runs again.
        /// </summary>
        private bool registered = false;
        
        /// <summary>
        /// Конструктор
        /// </summary>
        public FDGenPackSettingsCollection(string name, Document document, IRow parentRow) : 
                base(name, document, parentRow) { 
            // Every constructor ends with initRowCollection, so each instance registers with its
            // document whichever base overload built it.
            initRowCollection();
        }
        
        /// <summary>
        /// Конструктор - Коллекция строк внутри another Grid
        /// </summary>
        public FDGenPackSettingsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : 
                base(name, document, parentRow, parentTreeRow) { 
            initRowCollection();
        }
        
        /// <summary>
        /// Конструктор для сложн. типа строки
        /// </summary>        
        public FDGenPackSettingsCollection(string name, IRow row, IRow parentRow) : 
                base(name, row, parentRow) { 
            initRowCollection();
        }
        
        /// <summary>
        /// Конструктор для сложн. типа строки - Коллекция строк внутри another Grid
        /// </summary>        
        public FDGenPackSettingsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : 
                base(name, row, parentRow, parentTreeRow) { 
            initRowCollection();
        }
        
        public FDGenPackSettingsCollection(string name, Document document, IRow parentRow, bool template) : 
                base(name, document, parentRow, template) { 
            initRowCollection();
        }
        
        public FDGenPackSettingsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : 
                base(name, document, parentRow, parentTreeRow, template) { 
            initRowCollection();
        }
        
        public FDGenPackSettingsCollection(string name, IRow row, IRow parentRow, bool template) : 
                base(name, row, parentRow, template) { 
            initRowCollection();
        }
        
        public FDGenPackSettingsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : 
                base(name, row, parentRow, parentTreeRow, template) { 
            initRowCollection();
        }
        
        /// <summary>
        /// инициализация Коллекции строк
        /// </summary>    
        private void initRowCollection() {
            this.registerRowCollection();
        }
        
        /// <summary>
        /// регистрация Коллекции строк Строки руководителя по REF
        /// </summary>
        private void registerRowCollection() {
            // Registration is marked done even when the document is not an IObjectSubscriber, so a
            // later call does not retry.
            if (this.registered) { return; }
            if (document is IObjectSubscriber) {
                ((IObjectSubscriber)(document)).SubScribe_RowCollection(this);
            }
            this.registered = true;
        }
        
        #region NewRow CreateRow
        
        /// <summary>
        /// создать пустую строку в таблице, но НЕ добавлять её в коллекцию
        /// </summary>
        IRow IRowCollection.NewRow() {
            // The explicit interface member forwards to the typed overload, so callers going
            // through IRowCollection get the same guards.
            return this.NewRow();
        }
        /// <summary>
        /// создать пустую строку в таблице, но НЕ добавлять её в коллекцию
        /// Задать guid из вне
        /// </summary>
        IRow IRowCollection.NewRow(Guid rowID) {
            return this.NewRow(rowID);
        }
        
        /// <summary>
        /// создать пустую строку в таблице, но НЕ добавлять её в коллекцию
        /// </summary>
        public FDGenPackSettings NewRow() {
            // A template collection never produces rows.
            if (this.isTemplate_) { return null; }
            return NewRow(Guid.NewGuid());
        }
        
        /// <summary>
        /// создать пустую строку в таблице, но НЕ добавлять её в коллекцию
        /// Задать guid из вне
        /// </summary>
        public FDGenPackSettings NewRow(Guid rowID) {
            // The guards run in this order: template, virtual, no document, then read-only. While
            // the document is Creating, the read-only flag does not block new rows.
            if (this.isTemplate_) { return null; }
            if (virtual_) { return null; }
            if (document == null) { return null; }
            if ((this.document.DocumentStateMode != DocumentStateModeResult.loading) && (this.document.ReadOnly)) { 
                return null; 
            }
            
            // No events are raised while the document is loading. A handler therefore cannot veto
            // or observe rows added while it loads.
            bool rise_events = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading) {
                // При создании документа - события не генерировать
                rise_events = false;
            }
            // The row is built before the before-event, so handlers receive the actual object in
            // RowCancelArgs.
            FDGenPackSettings row = new FDGenPackSettings(this, this.ParentRow, rowID);
            
            if (rise_events) {
                RowCancelArgs cancel_args = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, cancel_args);
                // On a veto the Reason is reported as Error information, and the row is disposed
                // and never added. The caller gets null.
                if (cancel_args.Cancel) {
                    // вызов запретил добавление новой строки - возвращаем null
                    Rise_OnInformation(this, new InfoEventArg(
                            cancel_args.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose(); row = null;
                    return null;
                }
            }
    
            // IsNew is set before Add. Remove and FreeRowResources branch on IsNew.
            row.IsNew = true;
            this.Add(row);
            
            if (document.DocumentStateMode != DocumentStateModeResult.loading) {
            }
            // The collection-level event fires first, then the row's own event. Both fire only
            // after the row is in the collection.
            if (rise_events) {
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }
        
        #endregion NewRow
        
        
        #region TemplateRow 
        // если необходимо, чтобы Template и ПЕРВАЯ строка различались, 
        //      то нужно переопределить свойство getTemplateRow
        
        public override IRow getTemplateRow {
            get {
                // A new template object is built on each read. It is not cached, so two reads give
                // two distinct rows.
                FDGenPackSettings template = new FDGenPackSettings(this, ParentRow, ParentTreeRow);
                return template;
            }
        }
        
        #endregion TemplateRow 
        #region get[i], this[i], GetByCaption = функции доступа к строке коллекции по элементам
        
        public new FDGenPackSettings this[Guid id] {
            get { 
                // On a template collection every indexer returns null instead of casting.
                if (this.isTemplate_) { return null; }
                // If the base returns a row of another type, the cast throws InvalidCastException.
                // A null result passes through unchanged.
                return (FDGenPackSettings)(base[id]); }
        }
        
        public new FDGenPackSettings this[Guid id, bool unfiltered] {
            get { 
                if (this.isTemplate_) { return null; }
                return (FDGenPackSettings)(base[id, unfiltered]); }
        }
        
        public new FDGenPackSettings this[int index] {
            get { 
                if (this.isTemplate_) { return null; }
                return (FDGenPackSettings)(base[index]); }
        }
        
        public new FDGenPackSettings this[int index, bool unfiltered] {
            get { 
                if (this.isTemplate_) { return null; }
                return (FDGenPackSettings)(base[index, unfiltered]); }
        }
        
        public new FDGenPackSettings this[string key] {
            get { 
                if (this.isTemplate_) { return null; }
                return (FDGenPackSettings)base[key]; }
        }
        
        #endregion get[i], this[i], GetByCaption
        #region AllowMultiRows AllowChildRows
        
        /// <summary>
        /// This collection holds a single settings row, so adding more than one row is not allowed.
        /// </summary>
        public override bool AllowMultiRows { 
            get { return false; }
        }
        
        public override bool AllowChildRows { 
            get { return false; }
        }
        
        #endregion AllowMultiRows AllowChildRows
        #region FreeRowResources CreateRowDeleteHistory ApplyRowDeleteHistoryWhenSave
        
        /// <summary>
        /// Both branches return true, so freeing resources never blocks a removal.
        /// </summary>
        protected override bool FreeRowResources(IRow row) {
            if (row.IsNew) {
                // Строка, которая была создана и удаляется до сохранения - можно удалить сразу
                // какие-то объекты можно удалить
                return true;
            }
            // какие-то объекты можно удалить
            return true;
        }
        
        #endregion FreeRowResources CreateRowDeleteHistory ApplyRowDeleteHistoryWhenSave
        #region RowsQueryable
        /// <summary>
        /// Предоставляет доступ к ленивым запросам к коллекции строк
        /// </summary>
        public IQueryable<FDGenPackSettings> RowsQueryable { 
            get {
                // Cast is lazy, so each enumeration reads the current Rows through LINQ to
                // Objects. A row of another type throws InvalidCastException during enumeration,
                // not here.
                return (IQueryable<FDGenPackSettings>)(this.Rows.Cast<FDGenPackSettings>())?.AsQueryable();
            }
        }
        #endregion RowsQueryable
    }
}

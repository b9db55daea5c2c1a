namespace BELLERIA.BLL.Objects.FDGenerationPack {
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Document.Events;
    
    // DOCUMENT - FDGenerationPack
    // TABLE - FDGenPackWP
    
    /// <summary>
    /// коллекция строк FDGenPackWPCollection
    /// </summary>
    public class FDGenPackWPCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection {

        /// <summary>
        /// The caption is decoded from Base64 on every call and not cached.
        /// </summary>
        protected override string getTypeNameCaption() {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQoNCc");
        }
        
        /// <summary>
        /// Версия Коллекции строк 
        /// <remarks> используется при загрузке коллекции строк из формата blob
        /// <para>в большинстве случаев менять не нужно</para> </remarks>
        /// </summary>
        public override int Version {
            // The existing remark says this number is used when loading from blob form, so stored
            // collections depend on it.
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
            // is read-only. The IsNew branch is empty, so all rows reach base.Remove alike.
            if (this.virtual_) { return false; }
            if ((this.document == null) || (this.document.ReadOnly)) { return false; }
            if (row.IsNew) {
                // строка была новой - занимает место - можно удалить без соблюдения доп. сценариев
            }
            return base.Remove(row);
        }
        
        
        /// <summary>
        /// This flag keeps the document subscription to a single registration per instance.
        /// </summary>
        private bool registered = false;
        
        /// <summary>
        /// Конструктор
        /// </summary>
        public FDGenPackWPCollection(string name, Document document, IRow parentRow) : 
                base(name, document, parentRow) { 
            // Every constructor ends with initRowCollection, so each instance registers whichever
            // base overload built it.
            initRowCollection();
        }
        
        /// <summary>
        /// Конструктор - Коллекция строк внутри another Grid
        /// </summary>
        public FDGenPackWPCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : 
                base(name, document, parentRow, parentTreeRow) { 
            initRowCollection();
        }
        
        /// <summary>
        /// Конструктор для сложн. типа строки
        /// </summary>        
        public FDGenPackWPCollection(string name, IRow row, IRow parentRow) : 
                base(name, row, parentRow) { 
            initRowCollection();
        }
        
        /// <summary>
        /// Конструктор для сложн. типа строки - Коллекция строк внутри another Grid
        /// </summary>        
        public FDGenPackWPCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : 
                base(name, row, parentRow, parentTreeRow) { 
            initRowCollection();
        }
        
        public FDGenPackWPCollection(string name, Document document, IRow parentRow, bool template) : 
                base(name, document, parentRow, template) { 
            initRowCollection();
        }
        
        public FDGenPackWPCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : 
                base(name, document, parentRow, parentTreeRow, template) { 
            initRowCollection();
        }
        
        public FDGenPackWPCollection(string name, IRow row, IRow parentRow, bool template) : 
                base(name, row, parentRow, template) { 
            initRowCollection();
        }
        
        public FDGenPackWPCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : 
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
            // Registration is marked done even when the document does not subscribe, so a later
            // call does not retry.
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
            // This forwards to the typed overload so interface callers pass the same guards.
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
        public FDGenPackWP NewRow() {
            // A template collection never produces rows.
            if (this.isTemplate_) { return null; }
            return NewRow(Guid.NewGuid());
        }
        
        /// <summary>
        /// создать пустую строку в таблице, но НЕ добавлять её в коллекцию
        /// Задать guid из вне
        /// </summary>
        public FDGenPackWP NewRow(Guid rowID) {
            // The guards run in order: template, virtual, no document, then read-only. A Creating
            // document bypasses the read-only check.
            if (this.isTemplate_) { return null; }
            if (virtual_) { return null; }
            if (document == null) { return null; }
            if ((this.document.DocumentStateMode != DocumentStateModeResult.loading) && (this.document.ReadOnly)) { 
                return null; 
            }
            
            // Events are suppressed while the document is loading, so no handler can veto rows
            // added then.
            bool rise_events = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading) {
                // При создании документа - события не генерировать
                rise_events = false;
            }
            // The row exists before the before-event so handlers can inspect it in RowCancelArgs.
            FDGenPackWP row = new FDGenPackWP(this, this.ParentRow, rowID);
            
            if (rise_events) {
                RowCancelArgs cancel_args = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, cancel_args);
                // On a veto the Reason is reported as Error information. The row is disposed,
                // never added, and null is returned.
                if (cancel_args.Cancel) {
                    // вызов запретил добавление новой строки - возвращаем null
                    Rise_OnInformation(this, new InfoEventArg(
                            cancel_args.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose(); row = null;
                    return null;
                }
            }
    
            // IsNew is set before Add. Remove and FreeRowResources read it later.
            row.IsNew = true;
            this.Add(row);
            
            if (document.DocumentStateMode != DocumentStateModeResult.loading) {
            }
            // The collection event fires before the row's own event. Both fire only after Add.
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
                // Each read builds a new template object; nothing is cached.
                FDGenPackWP template = new FDGenPackWP(this, ParentRow, ParentTreeRow);
                return template;
            }
        }
        
        #endregion TemplateRow 
        #region get[i], this[i], GetByCaption = функции доступа к строке коллекции по элементам
        
        public new FDGenPackWP this[Guid id] {
            get { 
                // On a template collection every indexer returns null.
                if (this.isTemplate_) { return null; }
                // If the base returns a row of another type, the cast throws InvalidCastException.
                // A null result passes through.
                return (FDGenPackWP)(base[id]); }
        }
        
        public new FDGenPackWP this[Guid id, bool unfiltered] {
            get { 
                if (this.isTemplate_) { return null; }
                return (FDGenPackWP)(base[id, unfiltered]); }
        }
        
        public new FDGenPackWP this[int index] {
            get { 
                if (this.isTemplate_) { return null; }
                return (FDGenPackWP)(base[index]); }
        }
        
        public new FDGenPackWP this[int index, bool unfiltered] {
            get { 
                if (this.isTemplate_) { return null; }
                return (FDGenPackWP)(base[index, unfiltered]); }
        }
        
        public new FDGenPackWP this[string key] {
            get { 
                if (this.isTemplate_) { return null; }
                return (FDGenPackWP)base[key]; }
        }
        
        #endregion get[i], this[i], GetByCaption
        #region AllowMultiRows AllowChildRows
        
        public override bool AllowMultiRows { 
            // Many workstation rows may exist in this collection, unlike the single settings row.
            get { return true; }
        }
        
        public override bool AllowChildRows { 
            // Rows here cannot have child rows.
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
        public IQueryable<FDGenPackWP> RowsQueryable { 
            get {
                // The query is lazy and reads the current Rows on each enumeration. A row of
                // another type throws InvalidCastException at that point.
                return (IQueryable<FDGenPackWP>)(this.Rows.Cast<FDGenPackWP>())?.AsQueryable();
            }
        }
        #endregion RowsQueryable
    }
}

/*
 * Describes the default journal view for passport registration rows and provides the typed row
 * collection that holds them. STDPersonPassportRegistration_Constants supplies column and filter
 * names, a localized caption, and the default column list. STDPersonPassportRegistrationCollection
 * subscribes itself to its document once, when it is constructed. Its NewRow creates rows, raises
 * the new-row events and takes a sequence number from the document manager's numerator. Remove and
 * FreeRowResources give that number back for rows that are still new.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Resources;
using System.Data;
using BELLERIA.BLL.Common;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;


namespace BELLERIA.BLL.Objects.STDPerson {
    /// <summary>
    /// De: <summary>Класс описвает структуру STDPersonPassportRegistration документа</summary>
    /// Ru: <summary>Класс описвает структуру STDPersonPassportRegistration документа</summary>
    /// </summary>
    public static class STDPersonPassportRegistration_Constants{
        public const string STDPersonPassportRegistration_TypeName = "STDPersonPassportRegistration";
		/// <summary>
		/// Each filter name equals its column name, except IsActive_Filter and
		/// AddressCountry_Filter, which add an "_ID" suffix to the enum and row-reference columns.
		/// </summary>
		public const string Sequence = "Sequence";
		public const string Sequence_Filter = "Sequence";
		public const string IsActive = "IsActive";
		public const string IsActive_Filter = "IsActive_ID";
		public const string PassportRegistrationOficial = "PassportRegistrationOficial";
		public const string PassportRegistrationOficial_Filter = "PassportRegistrationOficial";
		public const string AddressTown = "AddressTown";
		public const string AddressTown_Filter = "AddressTown";
		public const string AddressStreet = "AddressStreet";
		public const string AddressStreet_Filter = "AddressStreet";
		public const string PassportRegistrationHouse = "PassportRegistrationHouse";
		public const string PassportRegistrationHouse_Filter = "PassportRegistrationHouse";
		public const string PassportRegistrationHouse2 = "PassportRegistrationHouse2";
		public const string PassportRegistrationHouse2_Filter = "PassportRegistrationHouse2";
		public const string PassportRegistrationApartament = "PassportRegistrationApartament";
		public const string PassportRegistrationApartament_Filter = "PassportRegistrationApartament";
		public const string PassportRegistrationDateBegin = "PassportRegistrationDateBegin";
		public const string PassportRegistrationDateBegin_Filter = "PassportRegistrationDateBegin";
		public const string PassportRegistrationDateEnd = "PassportRegistrationDateEnd";
		public const string PassportRegistrationDateEnd_Filter = "PassportRegistrationDateEnd";
		public const string Note = "Note";
		public const string Note_Filter = "Note";
		public const string AddressIndex = "AddressIndex";
		public const string AddressIndex_Filter = "AddressIndex";
		public const string AddressCountry = "AddressCountry";
		public const string AddressCountry_Filter = "AddressCountry_ID";

        /// <summary>
        /// De: <summary>Изменяемый заголовок(Caption) документа</summary>
        /// Ru: <summary>Изменяемый заголовок(Caption) документа</summary>
        /// </summary>
        public static string STDPersonPassportRegistration_Caption(System.Globalization.CultureInfo Culture) {
            // The caption is looked up under the key "Caption" in the document resource set for
            // the given culture.
            ResourceManager manager = BELLERIA.BLL.Objects.STDPerson.Resources.Document.ResourceManager;
            return manager.GetString("Caption", Culture);
        }
        /// <summary>
		/// De: <summary>Заготовка стандартного описания колонки для документа STDPersonPassportRegistration. Используется при методе документа GetDefaultParameterViewColumns.</summary>
        /// Ru: <summary>Заготовка стандартного описания колонки для документа STDPersonPassportRegistration. Используется при методе документа GetDefaultParameterViewColumns.</summary>
		/// </summary>
        public static List< IFDJournalParameterColumn > GetDefaultViewColumns(System.Globalization.CultureInfo culture) {
            IFDJournalParameterColumn column = null;
            // The system columns from RowViewHelper come first in the list, and the registration
            // columns below are appended after them in the order they are added.
            List< IFDJournalParameterColumn > columns= RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            // Each column header is looked up in the default-view resource set under the same key
            // as the column name.
            ResourceManager manager = BELLERIA.BLL.Objects.STDPerson.Resources.STDPersonPassportRegistration_DefView.ResourceManager; 
            // Only the Sequence column sorts descending, and only it uses DbType.Int64. A null
            // culture gives a null culture name on this and every following column.
            column = new FDJournalParameterColumn(Sequence, manager.GetString(Sequence, culture), ColumnSortType.Desc, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(FieldInt));
            columns.Add(column);
			column = new FDJournalParameterColumn(IsActive, manager.GetString(IsActive, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldEnum));
			// The Boolean enum name tells consumers which enumeration backs the IsActive values.
			column.CustomAttributeSet( "EnumName", "Boolean" );
			columns.Add(column);
			column = new FDJournalParameterColumn(PassportRegistrationOficial, manager.GetString(PassportRegistrationOficial, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
            columns.Add(column);
			column = new FDJournalParameterColumn(AddressTown, manager.GetString(AddressTown, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldStringLocalized));
            columns.Add(column);
			column = new FDJournalParameterColumn(AddressStreet, manager.GetString(AddressStreet, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldStringLocalized));
            columns.Add(column);
			column = new FDJournalParameterColumn(PassportRegistrationHouse, manager.GetString(PassportRegistrationHouse, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
            columns.Add(column);
			column = new FDJournalParameterColumn(PassportRegistrationHouse2, manager.GetString(PassportRegistrationHouse2, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
            columns.Add(column);
			column = new FDJournalParameterColumn(PassportRegistrationApartament, manager.GetString(PassportRegistrationApartament, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
            columns.Add(column);
			// Both date columns are marked for ascending sort. All other registration columns
			// except Sequence have no sort.
			column = new FDJournalParameterColumn(PassportRegistrationDateBegin, manager.GetString(PassportRegistrationDateBegin, culture), ColumnSortType.Asc, culture == null ? null : culture.Name, false, true, DbType.DateTime, typeof(FieldDate));
            columns.Add(column);
			column = new FDJournalParameterColumn(PassportRegistrationDateEnd, manager.GetString(PassportRegistrationDateEnd, culture), ColumnSortType.Asc, culture == null ? null : culture.Name, false, true, DbType.DateTime, typeof(FieldDate));
            columns.Add(column);
			column = new FDJournalParameterColumn(Note, manager.GetString(Note, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldMemoLocalized));
            columns.Add(column);
			column = new FDJournalParameterColumn(AddressIndex, manager.GetString(AddressIndex, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
            columns.Add(column);
			// The country column is a FieldRow reference, so it is described by attributes rather
			// than a plain value type.
			column = new FDJournalParameterColumn(AddressCountry, manager.GetString( AddressCountry , culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldRow));
			// These two attributes name the document type and row type the reference points to.
			column.CustomAttributeSet( "DocumentTypeName", "STDCountry" );
			column.CustomAttributeSet( "RowTypeName", "Country" );
			columns.Add(column);

            
            return columns;
        }
    }

	/// <summary>
	/// Класс STDPerson.STDPersonPassportRegistration коллекции строк
	/// </summary>
	public class STDPersonPassportRegistrationCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection {
		/// <summary>
		/// Guards registerRowCollection so the collection subscribes to its document at most once.
		/// </summary>
		private bool registered = false;
	
		/// <summary>
		/// Each of the eight constructors hands its arguments to the matching base constructor and
		/// then calls initRowCollection. They differ only in a document or a row source, an
		/// optional parent tree row and an optional template flag.
		/// </summary>
		public STDPersonPassportRegistrationCollection(System.String name,Document document,BELLERIA.BLL.Document.IRow parentRow) :
			base(name, document, parentRow) 
		{
			initRowCollection();
		}	
		public STDPersonPassportRegistrationCollection(System.String name,Document document,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow) :
			base(name, document, parentRow,parentTreeRow) 
		{
			initRowCollection();
		}
		public STDPersonPassportRegistrationCollection(System.String name,BELLERIA.BLL.Document.IRow row,BELLERIA.BLL.Document.IRow parentRow) :
			base(name, row, parentRow) 
		{
			initRowCollection();
		}
		public STDPersonPassportRegistrationCollection(System.String name,BELLERIA.BLL.Document.IRow row,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow) :
			base(name, row, parentRow, parentTreeRow) 
		{
			initRowCollection();
		}
		
		public STDPersonPassportRegistrationCollection(System.String name,Document document,BELLERIA.BLL.Document.IRow parentRow, bool template) :
			base(name, document, parentRow, template) 
		{
			initRowCollection();
		}	
		public STDPersonPassportRegistrationCollection(System.String name,Document document,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow, bool template) :
			base(name, document, parentRow, parentTreeRow, template) 
		{
			initRowCollection();
		}
		public STDPersonPassportRegistrationCollection(System.String name,BELLERIA.BLL.Document.IRow row,BELLERIA.BLL.Document.IRow parentRow, bool template) :
			base(name, row, parentRow, template) 
		{
			initRowCollection();
		}
		public STDPersonPassportRegistrationCollection(System.String name,BELLERIA.BLL.Document.IRow row,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow, bool template) :
			base(name, row, parentRow, parentTreeRow, template) 
		{
			initRowCollection();
		}
		
		private void initRowCollection() {
            registerRowCollection();
		}
        private void registerRowCollection() {
            // A repeated call returns here without subscribing again.
            if (registered) return;

            // Subscription only happens when the document implements IObjectSubscriber. Otherwise
            // the flag is still set, so no later call tries again.
            if (document is IObjectSubscriber) {
                ((IObjectSubscriber) document).SubScribe_RowCollection(this);
            }
            registered = true;
        }
        public override Int32 Version { get { return 1;} }
        /// <summary>
        /// The caption is stored as a Base64 text and decoded on every call.
        /// </summary>
        protected override string getTypeNameCaption() {return SystemUtils.StringFromBase64String( "0KDQtdCz0LjRgdGC0YDQsNGG0LjRjw==" );}
        
        /// <summary>
        /// Returns false without touching the row when the collection is virtual, has no document
        /// or the document is read-only. A row that is not new is passed straight to base.Remove.
        /// </summary>
        public override Boolean Remove(BELLERIA.BLL.Document.IRow row) {
            if (virtual_) return false;
            if (document == null || document.ReadOnly) return false;
            if (row.IsNew) {
            		long num;
            		// The sequence text is parsed as Int64. For example, a value of 7 releases
            		// number 7 back to the numerator under the fixed Guid. If the text does not
            		// parse, nothing is released, but the row is still removed.
            		if (Int64.TryParse( ((STDPersonPassportRegistration)row).FIELD_Sequence.FieldValue.ToString(), out num )) {
	            		Document.Manager.NumeratorReleaseNumber(row, new Guid("cd57176b-3aeb-4418-96b7-4b8833951cc8"), num );
		            }
            }
            return base.Remove(row);
        }
        
        /// <summary>
        /// Both explicit IRowCollection.NewRow members forward to the typed overloads, so interface
        /// callers get the same checks and events.
        /// </summary>
        BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(){
            return NewRow();
        }
        
        BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(System.Guid rowID){
            return NewRow(rowID);
        }
        public STDPersonPassportRegistration NewRow() {
			// Template collections never create rows. Otherwise a fresh random Guid becomes the
			// row ID.
			if (isTemplate_) return null;
            return NewRow( Guid.NewGuid() );
        }
        public STDPersonPassportRegistration NewRow(System.Guid rowID) {
			// Returns null for template or virtual collections, a missing document, or a read-only
			// document outside loading. While loading, a read-only document still accepts new
			// rows.
			if (isTemplate_) return null;
			if( virtual_ ) return null;
            if (document == null) return null;

            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)  {
                return null;
            }
            // onload_ is true outside loading. During loading, the before/after events and
            // numbering are all skipped.
            bool onload_ = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading) {
                onload_ = false;
            }
            STDPersonPassportRegistration row = new STDPersonPassportRegistration(this, ParentRow, rowID);
            if (onload_) {

                RowCancelArgs e = new RowCancelArgs(row);
                // A handler can cancel creation through e.Cancel. Its Reason is then reported as
                // an error information event, and the unused row is disposed.
                Rise_OnBeforeNewRow(this, e);
                if (e.Cancel) {
                    Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }
			// IsNew is set before Add. Remove and FreeRowResources check IsNew to decide whether
			// to release the sequence number.
			row.IsNew = true;
            Add(row);
			if (document.DocumentStateMode != DocumentStateModeResult.loading) {
		// The number is requested only after the row is in the collection. It is stored as an int,
		// while the release paths parse its text back as Int64.
		row.FIELD_Sequence.Value = (int)document.Manager.NumeratorGetNewNumber(row, new Guid("cd57176b-3aeb-4418-96b7-4b8833951cc8"), "");
			}
			if (onload_) {
				// The collection's new-row event fires before the row's own event.
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
						return row;
        }
        /// <summary>
        /// Every read builds a new row with the parent and tree-parent rows, and this getter does
        /// not Add it to the collection.
        /// </summary>
        public override BELLERIA.BLL.Document.IRow getTemplateRow { get { STDPersonPassportRegistration row = new STDPersonPassportRegistration(this, ParentRow, ParentTreeRow); return row; } }
        
		

        public new STDPersonPassportRegistration this[Guid id] { 
			// All typed indexers return null for template collections. Otherwise they cast the
			// base lookup to the row type. The unfiltered overloads pass their flag through to the
			// base indexer.
			get { if (isTemplate_) return null; return (STDPersonPassportRegistration) base[id]; }
        }
        public new STDPersonPassportRegistration this[Guid id, bool unfiltered] { 
			get { if (isTemplate_) return null; return (STDPersonPassportRegistration) base[id, unfiltered]; }
        }
        public new STDPersonPassportRegistration this[int index] { 
			get { if (isTemplate_) return null; return (STDPersonPassportRegistration) base[index]; }
        }
        public new STDPersonPassportRegistration this[int index, bool unfiltered] { 
			get { if (isTemplate_) return null; return (STDPersonPassportRegistration) base[index, unfiltered]; }
        }
        public new STDPersonPassportRegistration this[string key] { 
			get { if (isTemplate_) return null; return (STDPersonPassportRegistration)base[key]; }
        }
		/// <summary>
		/// De: <summary>Флаг, определяющий можно ли в одном документе создавать более одной строки типа STDPersonPassportRegistration</summary>
		/// Ru: <summary>Флаг, определяющий можно ли в одном документе создавать более одной строки типа STDPersonPassportRegistration</summary>
		/// </summary>
		public override bool AllowMultiRows {
			// Several registration rows may exist in one document, while AllowChildRows below
			// forbids nesting rows under them.
			get {
				return true;
			}
		}
		/// <summary>
		/// De: <summary>Флаг, определяющий можно ли в строке типа STDPersonPassportRegistration создавать дочернюю строку</summary>
		/// Ru: <summary>Флаг, определяющий можно ли в строке типа STDPersonPassportRegistration создавать дочернюю строку</summary>
		/// </summary>
		public override bool AllowChildRows {
			get {
				return false;
			}
		}
		protected override bool FreeRowResources( BELLERIA.BLL.Document.IRow row ) {
			// Applies the same number release as Remove for rows that are still new. It returns
			// true whether or not a number was released.
			if( row.IsNew ) {
            	long num;
            	if (Int64.TryParse( ( ( STDPersonPassportRegistration) row ).FIELD_Sequence.FieldValue.ToString(), out num )) {
	            	Document.Manager.NumeratorReleaseNumber(row, new Guid("cd57176b-3aeb-4418-96b7-4b8833951cc8"), num );
		        }
			}
            return true;
		}
		public IQueryable< STDPersonPassportRegistration > RowsQueryable {
			get {
				// Cast and AsQueryable are deferred, so Rows is read when the query is enumerated,
				// not when this property is read.
				return this.Rows.Cast<STDPersonPassportRegistration>().AsQueryable<STDPersonPassportRegistration>();
			}
		}
  }
}

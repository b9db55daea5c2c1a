/*
 * Defines the "STDAcc_Account" row type: a static class of field-name constants and builders of
 * localized journal column lists, plus a typed row collection for these rows. Both column builders
 * start from RowViewHelper's system columns and append one FDJournalParameterColumn per field,
 * with captions read from a resource manager for the given culture. The collection subscribes
 * itself once to its document when that document is an IObjectSubscriber. It casts the base
 * indexers to STDAcc_Account and creates rows through NewRow, which raises before and after events
 * except while the document is loading. Remove and NewRow return false or null, rather than
 * throwing, on virtual, document-less or read-only collections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.Constants;

using BELLERIA.BLL.Objects.STDAccount.Resources;

namespace BELLERIA.BLL.Objects.STDAccount
{
	#region struct STDAcc_Account_Constants
	/// <summary>
	/// Коснтаты для типа "Запись"
	/// </summary>
	public static class STDAcc_Account_Constants
	{
		/// <summary>
		/// The plain constants serve both as column names and as resource keys in
		/// GetDefaultViewColumns. Their _Filter partners equal the field name, except for IsActive,
		/// PersonRef, PersonGender and Login, which take an "_ID" suffix.
		/// </summary>
		public const string STDAcc_Account_TypeName = "STDAcc_Account";
		public const string IsActive = "IsActive";
		public const string IsActive_Filter = "IsActive_ID";

		public const string PersonRef = "PersonRef";
		public const string PersonRef_Filter = "PersonRef_ID";

		public const string PersonSurname = "PersonSurname";
		public const string PersonSurname_Filter = "PersonSurname";
		public const string PersonName = "PersonName";
		public const string PersonName_Filter = "PersonName";
		public const string PersonMiddleName = "PersonMiddleName";
		public const string PersonMiddleName_Filter = "PersonMiddleName";
		public const string PersonEMail = "PersonEMail";
		public const string PersonEMail_Filter = "PersonEMail";
		public const string BirthDate = "BirthDate";
		public const string BirthDate_Filter = "BirthDate";
		public const string PersonGender = "PersonGender";
		public const string PersonGender_Filter = "PersonGender_ID";
		public const string PersonPhoneNumber = "PersonPhoneNumber";
		public const string PersonPhoneNumber_Filter = "PersonPhoneNumber";
		public const string Login = "Login";
		public const string Login_Filter = "Login_ID";
		public const string Note = "Note";
		public const string Note_Filter = "Note";


        /// <summary>
        /// Получить описание(локализованное) для типа "Запись"
        /// </summary>
        /// <param name="Culture">Культура</param>
        /// <returns></returns>
        public static string STDAcc_Account_Caption(System.Globalization.CultureInfo Culture)
        {
            // The caption comes from the "Caption" key of the Document resource class and uses the
            // culture passed in, not any static Culture property. ResourceManager.GetString with a
            // null culture falls back to the current UI culture.
            System.Resources.ResourceManager resourceManager = Resources.Document.ResourceManager;
            return resourceManager.GetString("Caption", Culture);
        }

        /// <summary>
        /// Builds the default view: the system columns, then eleven field columns in the order of
        /// the constants. Each caption is looked up in STDAcc_Account_DefView under the same
        /// constant that names the column, so a constant and its resource key must stay equal.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            // A single variable is reused, but each field assigns a fresh instance before Add, so
            // no list entry is shared.
            IFDJournalParameterColumn column = null;
            // Field columns are appended after whatever system columns this call returns, so they
            // always follow them in the list.
            System.Collections.Generic.List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            System.Resources.ResourceManager resourceManager = STDAcc_Account_DefView.ResourceManager;
            
            // IsActive is stored and sorted as a string, yet its field type is FieldEnum with an
            // EnumName attribute of "Boolean".
            column = new FDJournalParameterColumn(IsActive, resourceManager.GetString(IsActive, culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(FieldEnum));
column.CustomAttributeSet("EnumName", @"Boolean");
columns.Add(column);

// PersonRef carries a DocumentTypeName attribute of "STDPerson". Its field type is GalbeTec as
// written, and the attribute is set before the column is added.
column = new FDJournalParameterColumn(PersonRef, resourceManager.GetString(PersonRef, culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(GalbeTec));
column.CustomAttributeSet("DocumentTypeName", @"STDPerson");
columns.Add(column);

column = new FDJournalParameterColumn(PersonSurname, resourceManager.GetString(PersonSurname, culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(FieldString));
columns.Add(column);

column = new FDJournalParameterColumn(PersonName, resourceManager.GetString(PersonName, culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(FieldString));
columns.Add(column);

column = new FDJournalParameterColumn(PersonMiddleName, resourceManager.GetString(PersonMiddleName, culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(FieldString));
columns.Add(column);

column = new FDJournalParameterColumn(PersonEMail, resourceManager.GetString(PersonEMail, culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(FieldString));
columns.Add(column);

// BirthDate sorts as a date; it is the only column that is not a string.
column = new FDJournalParameterColumn(BirthDate, resourceManager.GetString(BirthDate, culture), ColumnSortType.AsDate, (culture?.Name), false, true, DbType.DateTime, typeof(FieldDate));
columns.Add(column);

column = new FDJournalParameterColumn(PersonGender, resourceManager.GetString(PersonGender, culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(FieldEnum));
columns.Add(column);

column = new FDJournalParameterColumn(PersonPhoneNumber, resourceManager.GetString(PersonPhoneNumber, culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(FieldString));
columns.Add(column);

// Login is a FieldRow column and carries two attributes, DocumentTypeName "FDUsers" and
// RowTypeName "Users".
column = new FDJournalParameterColumn(Login, resourceManager.GetString(Login, culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(FieldRow));
column.CustomAttributeSet("DocumentTypeName", @"FDUsers");
column.CustomAttributeSet("RowTypeName", @"Users");
columns.Add(column);

// Note is the only column typed FieldMemoLocalized.
column = new FDJournalParameterColumn(Note, resourceManager.GetString(Note, culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(FieldMemoLocalized));
columns.Add(column);

            return columns;
        }

		/// <summary>
		/// Builds the same eleven fields for viewSTDAcc_Account, in that resource class's order
		/// (Note first, IsActive last), with captions from its own resource manager. Seven of the
		/// names are string literals equal to the constants, so renaming a constant changes only
		/// PersonRef, Login, PersonGender and IsActive here.
		/// </summary>
		public static System.Collections.Generic.List<IFDJournalParameterColumn> GetViewColumns_viewSTDAcc_Account(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            System.Collections.Generic.List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            System.Resources.ResourceManager resourceManager = viewSTDAcc_Account.ResourceManager;

// The literal "Note" must match the Note constant and the resource key for both views to agree.
column = new FDJournalParameterColumn("Note", resourceManager.GetString("Note", culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(FieldMemoLocalized));
columns.Add(column);

column = new FDJournalParameterColumn(PersonRef, resourceManager.GetString(PersonRef, culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(GalbeTec));
column.CustomAttributeSet("DocumentTypeName", @"STDPerson");
columns.Add(column);

column = new FDJournalParameterColumn("PersonMiddleName", resourceManager.GetString("PersonMiddleName", culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(FieldString));
columns.Add(column);

column = new FDJournalParameterColumn("PersonPhoneNumber", resourceManager.GetString("PersonPhoneNumber", culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(FieldString));
columns.Add(column);

column = new FDJournalParameterColumn("PersonName", resourceManager.GetString("PersonName", culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(FieldString));
columns.Add(column);

// As in the default view, BirthDate is the only date-typed, date-sorted column.
column = new FDJournalParameterColumn("BirthDate", resourceManager.GetString("BirthDate", culture), ColumnSortType.AsDate, (culture?.Name), false, true, DbType.DateTime, typeof(FieldDate));
columns.Add(column);

column = new FDJournalParameterColumn("PersonSurname", resourceManager.GetString("PersonSurname", culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(FieldString));
columns.Add(column);

column = new FDJournalParameterColumn(Login, resourceManager.GetString(Login, culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(FieldRow));
column.CustomAttributeSet("DocumentTypeName", @"FDUsers");
column.CustomAttributeSet("RowTypeName", @"Users");
columns.Add(column);

column = new FDJournalParameterColumn(PersonGender, resourceManager.GetString(PersonGender, culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(FieldEnum));
columns.Add(column);

column = new FDJournalParameterColumn("PersonEMail", resourceManager.GetString("PersonEMail", culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(FieldString));
columns.Add(column);

column = new FDJournalParameterColumn(IsActive, resourceManager.GetString(IsActive, culture), ColumnSortType.AsString, (culture?.Name), false, true, DbType.String, typeof(FieldEnum));
column.CustomAttributeSet("EnumName", @"Boolean");
columns.Add(column);

            // The caller receives a new list on each call, so changing it does not affect later
            // calls.
            return columns;
        }
    } 
#endregion


	#region class STDAcc_AccountCollection
    /// <summary>
    /// Секция: STDAcc_Account (Запись)
    /// </summary>
	public class STDAcc_AccountCollection : RowCollection, IRowCollection
	{
        /// <summary>
        /// Set once registration has run, so repeated initRowCollection calls do not subscribe the
        /// collection to its document twice.
        /// </summary>
        private bool registered = false;


        /// <summary>
        /// Инстанцирование новой коллекции
        /// </summary>
        public STDAcc_AccountCollection(String name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            // Every constructor overload ends here, so subscription happens whichever overload
            // builds the collection.
            initRowCollection();
        }

        /// <summary>
        /// Инстанцирование новой коллекции
        /// </summary>
        public STDAcc_AccountCollection(String name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// Инстанцирование новой коллекции
        /// </summary>
        public STDAcc_AccountCollection(String name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// Инстанцирование новой коллекции
        /// </summary>
        public STDAcc_AccountCollection(String name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// Инстанцирование новой коллекции
        /// </summary>
        public STDAcc_AccountCollection(String name, Document document, IRow parentRow, Boolean template)
            : base(name, document, parentRow, template)
        {
			// Template collections register too. Only row creation and indexing treat templates
			// differently.
			initRowCollection();
        }

        /// <summary>
        /// Инстанцирование новой коллекции
        /// </summary>
        public STDAcc_AccountCollection(String name, Document document, IRow parentRow, IRow parentTreeRow, Boolean template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
			initRowCollection();
        }

        /// <summary>
        /// Инстанцирование новой коллекции
        /// </summary>
        public STDAcc_AccountCollection(String name, IRow row, IRow parentRow, Boolean template)
            : base(name, row, parentRow, template)
        {
			initRowCollection();
        }

        /// <summary>
        /// Инстанцирование новой коллекции
        /// </summary>
        public STDAcc_AccountCollection(String name, IRow row, IRow parentRow, IRow parentTreeRow, Boolean template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
			initRowCollection();
        }

		#region Методы
		private void initRowCollection()
		{
			registerRowCollection();
		}
		private void registerRowCollection()
		{
			if (registered)
				return;
			// registered is set even when the document is not an IObjectSubscriber, so that
			// document is not checked again on later calls.
			if (document is IObjectSubscriber)
			{
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			registered = true;
		}

        /// <summary>
        /// A fixed value of 1 for every instance.
        /// </summary>
        public override int Version
        {
            // Версия вида строки
            get { return 1; }
        }

		protected override String getTypeNameCaption()
		{
			// The caption is produced from a fixed literal through
			// SystemUtils.StringFromBase64String. It takes no culture, unlike the resource-based
			// captions above.
			return SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC6");
		}

        /// <summary>
        /// This returns false without touching the rows for a virtual collection, a missing
        /// document or a read-only document. Unlike NewRow, there is no exception for loading
        /// mode.
        /// </summary>
        public  override bool Remove(IRow row)
        {
            // Проверка во всех операциях добавления, изменения и удаления строк
            if (virtual_)
                return false;

            else if (document == null || document.ReadOnly)
                return false;

            else
            {
                // Reached only for a non-virtual collection with a writable document. The base
                // result decides the return value.
                return base.Remove(row);
            }
        }

        /// <summary>
        /// Создаёт и добавляет строку: STDAcc_Account
        /// </summary>
        #region IRowCollection Members

        IRow IRowCollection.NewRow()
        {
            // Both interface members forward to the typed overloads, so a null from the typed
            // NewRow reaches interface callers unchanged.
            return NewRow();
        }
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }   
        #endregion

        /// <summary>
        /// Checks for a template before generating a Guid, then delegates all other checks to
        /// NewRow(Guid), which repeats the template check.
        /// </summary>
        public STDAcc_Account NewRow()
        {
            // Строка явного не-создается на шаблонной коллекции
            if (isTemplate_)
                return null;

            return NewRow(Guid.NewGuid());
        }

        /// <summary>
        /// This returns null rather than throwing for a template or virtual collection, for a
        /// missing document, and for a read-only document outside loading mode. Callers must
        /// check for null.
        /// </summary>
        public STDAcc_Account NewRow(Guid rowID)
        {
            // Строка явного не-создается на шаблонной коллекции
            if (isTemplate_)
                return null;

            // Проверка во всех операциях добавления, изменения и удаления строк
            if (virtual_)
                return null;

            else if (document == null)
                return null;

            else if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
            {
                // Проверка читающего документа
                return null;
            }

            // Проверка включения вызовов триггера
            Boolean cancel = true;
            
            // The cancel flag means that events are raised. Only loading mode skips the
            // creation events, so rows built while loading never reach subscribers and cannot
            // be vetoed.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                // For example, during loading cancel stays false. Neither OnBeforeNewRow nor the
                // two OnNewRow events fire, and the row is added directly.
                cancel = false;
            }


            // Создание строки 
            STDAcc_Account row = new STDAcc_Account(this, ParentRow, rowID);
            
            if (cancel)
            {
                // Subscribers receive the constructed row and may set Cancel. On veto, Reason is
                // raised as a warning through Rise_OnInformation and nothing is added.
                RowCancelArgs cancelEventArgs = new RowCancelArgs(row);
            	Rise_OnBeforeNewRow(this, cancelEventArgs);
            	
            	// Проверка отмены операции добавления
            	if (cancelEventArgs.Cancel)
                {
                    // Вылет с сообщением....
                    Rise_OnInformation(this, new InfoEventArg(cancelEventArgs.Reason, InfoEventArg.InfoEventType.warning));

                    // The vetoed row was constructed but never added, so it is disposed here and
                    // the caller gets null.
                    row.Dispose();
                    row = null;
                    return null;
                }   
            }
            
            // Set only after the veto check, so cancelled rows never get IsNew, and before Add.
            row.IsNew = true;
            
            // The row joins the collection before any after-event fires, so handlers of OnNewRow
            // can already find it in the collection.
            Add(row);                        

			if (cancel)
			{
				// The collection-level event fires first, then the row's own event, and both only
				// outside loading mode.
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
            return row;
        }

        /// <summary>
        /// Each read constructs a new row with ParentTreeRow as the third argument instead of a row
        /// ID, and the getter never adds it to the collection.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                STDAcc_Account row = new STDAcc_Account(this, ParentRow, ParentTreeRow);                
                return row;
            }
        }

        /// <summary>
        /// On a template collection every indexer returns null. Otherwise the base result is cast,
        /// so a null stays null and a row of another type throws InvalidCastException.
        /// </summary>
        public new STDAcc_Account this[Guid id]
        {
            get { if (isTemplate_) return null; return (STDAcc_Account)base[id]; }
        }

        public new STDAcc_Account this[Guid id, Boolean unfiltered]
        {
            get { if (isTemplate_) return null; return (STDAcc_Account)base[id, unfiltered]; }
        }

        public new STDAcc_Account this[Int32 index]
        {
            get { if (isTemplate_) return null; return (STDAcc_Account)base[index]; }
        }

        public new STDAcc_Account this[Int32 index, Boolean unfiltered]
        {
            get { if (isTemplate_) return null; return (STDAcc_Account)base[index, unfiltered]; }
        }

        public new STDAcc_Account this[String key]
        {
            get { if (isTemplate_) return null; return (STDAcc_Account)base[key]; }
        }
        #endregion Методы


		#region Свойства
		/// <summary>
		/// Many rows are allowed, and no child rows.
		/// </summary>
		public override bool AllowMultiRows
        {
            get { return true;}
        }

        public override bool AllowChildRows
        {
            get { return false;}
        }
		#endregion Свойства

        /// <summary>
        /// Reports success without any per-row cleanup.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            return true;
        }

		#region IQueryable
        /// <summary>
        /// Each read wraps Rows in a LINQ-to-objects query. Cast runs lazily and throws during
        /// enumeration if any row is not an STDAcc_Account.
        /// </summary>
        public IQueryable<STDAcc_Account> RowsQueryable { get { return Rows.Cast<STDAcc_Account>().AsQueryable(); } }
		#endregion IQueryable
	} 
	#endregion class STDAcc_AccountCollection

}

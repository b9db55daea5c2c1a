/*
 * Defines the field identifiers, default journal columns, a typed row collection and an event
 * subscriber for STDDivision rows. Every collection constructor registers the collection once with
 * its document when that document is an IObjectSubscriber. NewRow checks the collection and
 * document state, builds the row, and raises cancelable before-events and after-events unless the
 * document is loading. STDDivisionsEvents keeps per-key action lists: Init stores the manager and
 * document, then runs the registration methods, and Dispose releases every stored action. Its
 * subscription entry points route by row type name and then field name, but every handler has only
 * a default case.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Fields;

using BELLERIA.BLL.Objects.STDDivisions;

namespace BELLERIA.BLL.Objects.STDDivisions
{
	#region STDDivision_Constants
	
	/// <summary>
	/// Набор идентификаторов, используемых при обращениях к методам и полям объекта
	/// </summary>
	public static class STDDivision_Constants
	{
		/// <summary>
		/// Row type name, also used as a case label in SubScribe_Field and UnSubScribe_Field to
		/// route rows of this type.
		/// </summary>
		public const string STDDivision_TypeName = "STDDivision";
		
		/// <summary>
		/// Each field has a pair of constants: the field name and the name used in filters. They
		/// match except for the reference fields PositionRef, Head and ContactPerson, whose filter
		/// names add an "_ID" suffix.
		/// </summary>
		public const string Name = "Name";
		public const string Name_Filter = "Name";
		public const string Code = "Code";
		public const string Code_Filter = "Code";
		public const string PositionRef = "PositionRef";
		public const string PositionRef_Filter = "PositionRef_ID";
		public const string AccountAmount = "AccountAmount";
		public const string AccountAmount_Filter = "AccountAmount";
		public const string AccountMoney = "AccountMoney";
		public const string AccountMoney_Filter = "AccountMoney";
		public const string AccountMonetAdd1 = "AccountMonetAdd1";
		public const string AccountMonetAdd1_Filter = "AccountMonetAdd1";
		public const string AccountMonetAdd2 = "AccountMonetAdd2";
		public const string AccountMonetAdd2_Filter = "AccountMonetAdd2";
		public const string AccountMonetAdd3 = "AccountMonetAdd3";
		public const string AccountMonetAdd3_Filter = "AccountMonetAdd3";
		public const string AccountMoneyAll = "AccountMoneyAll";
		public const string AccountMoneyAll_Filter = "AccountMoneyAll";
		public const string Note = "Note";
		public const string Note_Filter = "Note";
		public const string Head = "Head";
		public const string Head_Filter = "Head_ID";
		public const string ContactPerson = "ContactPerson";
		public const string ContactPerson_Filter = "ContactPerson_ID";
		
		/// <summary>
		/// Получить локализованный заголовок строки
		/// </summary>
		public static string STDDivision_Caption(CultureInfo Culture)
		{
			// The caption is read from the Document resources, not from STDDivision_DefView, which
			// the column list below uses. A null culture makes ResourceManager fall back to the
			// current UI culture.
			ResourceManager rm = Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}
		
		
		
#region DefaultViewConstructor
		/// <summary>
			/// Список колонок представления параметров документа по умолчанию
			/// </summary>
			public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
			{
				IFDJournalParameterColumn column = null;
	
				// The list starts with the standard system columns from RowViewHelper. The
				// object's own columns are appended after them in a fixed order, and that order is
				// the order they appear in.
				List<IFDJournalParameterColumn> res = RowViewHelper.DefaultSystemRowViewColumns(culture, false, true);
	
				ResourceManager rm = Resources.STDDivision_DefView.ResourceManager;
				
				// Name and Code look up their captions with literal keys that equal the constant
				// values, so the resource keys match the other columns that pass the constants.
				column = new FDJournalParameterColumn(Name, rm.GetString("Name", culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldStringLocalized));
				res.Add(column);
	
				column = new FDJournalParameterColumn(Code, rm.GetString("Code", culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString));
				res.Add(column);
				
				// Each reference column (FieldRow) carries DocumentTypeName and RowTypeName custom
				// attributes that name the document and row type the reference points to.
				column = new FDJournalParameterColumn(PositionRef, rm.GetString(PositionRef, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldRow));
				column.CustomAttributeSet("DocumentTypeName", "STDPosition");
				column.CustomAttributeSet("RowTypeName", "FDPosition");
				res.Add(column);
	
				// AccountAmount is the only column typed Int64 with ColumnSortType.AsString. The
				// account money columns that follow are strings with no sorting.
				column = new FDJournalParameterColumn(AccountAmount, rm.GetString(AccountAmount, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
				res.Add(column);
	
				column = new FDJournalParameterColumn(AccountMoney, rm.GetString(AccountMoney, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString));
				res.Add(column);
				
				column = new FDJournalParameterColumn(AccountMonetAdd1, rm.GetString(AccountMonetAdd1, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString));
				res.Add(column);
				
				column = new FDJournalParameterColumn(AccountMonetAdd2, rm.GetString(AccountMonetAdd2, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString));
				res.Add(column);
				
				column = new FDJournalParameterColumn(AccountMonetAdd3, rm.GetString(AccountMonetAdd3, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString));
				res.Add(column);
				
				column = new FDJournalParameterColumn(AccountMoneyAll, rm.GetString(AccountMoneyAll, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString));
				res.Add(column);
				
				column = new FDJournalParameterColumn(Note, rm.GetString(Note, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldMemoLocalized));
				res.Add(column);
				
				column = new FDJournalParameterColumn(Head, rm.GetString(Head, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldRow));
				column.CustomAttributeSet("DocumentTypeName", "STDDivisions");
				column.CustomAttributeSet("RowTypeName", "STDDivisonEmployees");
				res.Add(column);
				
				column = new FDJournalParameterColumn(ContactPerson, rm.GetString(ContactPerson, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldRow));
				column.CustomAttributeSet("DocumentTypeName", "STDAccount");
				column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
				res.Add(column);


				// A new list is built on every call, so callers can change it without affecting
				// later calls.
				return res;
			}
#endregion
	}
	
	#endregion
	
	#region STDDivisionCollection

	/// <summary>
	/// Строковый раздел <br/>
	/// Типизированная коллекция строк STDDivision
	/// </summary>
	public class STDDivisionCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Set after the first registration attempt so that the collection subscribes to its
		/// document at most once.
		/// </summary>
		bool registered = false;
		public STDDivisionCollection(string name, Document document, IRow parentRow) :
			     base(name, document, parentRow)
		{
			// Every constructor overload, including the template ones, ends by calling
			// initRowCollection, so each instance tries to register as soon as it is built.
			initRowCollection();
		}
		
		 public STDDivisionCollection(string name, Document document, IRow parentRow, IRow parentTreeRow): base(name, document, parentRow, parentTreeRow)
		 {
			initRowCollection();
		}
		
		public STDDivisionCollection(string name, IRow row, IRow parentRow) :
			     base(name, row, parentRow)
		{
			initRowCollection();
		}
		
		public STDDivisionCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
	    
		#region template methods init
	    public STDDivisionCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
	    {
		initRowCollection();
	    }
	
	     public STDDivisionCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template): base(name, document, parentRow, parentTreeRow, template)
	     {
		initRowCollection();
	    }
	
	    public STDDivisionCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
	    {
		initRowCollection();
	    }
	
	    public STDDivisionCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
	    {
		initRowCollection();
	    }
		
		#endregion
		
		void initRowCollection()
		{
			registerRowCollection();
		}
		
		void registerRowCollection()
		{
			// Repeat calls return at once, which prevents the document from receiving
			// SubScribe_RowCollection twice for the same collection.
			if (registered) return;
			// A document that is not an IObjectSubscriber gets no subscription, but the flag is
			// still set, so there is no later retry.
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			
			registered = true;
		}
	
		/// <summary>
		/// Fixed structure version reported for this collection type.
		/// </summary>
		public override System.Int32 Version { get { return 1; } }
	
		protected override string getTypeNameCaption()
		{
			// The caption is stored Base64-encoded and decoded through SystemUtils on each call.
			return SystemUtils.StringFromBase64String("0KHRgtGA0YPQutGC0YPRgNC90L7QtSDQv9C+0LTRgNCw0LfQtNC10LvQtdC90LjQtQ==");
		}
	
		public override bool Remove(IRow row)
		{
			// Removal returns false without reaching the base class for a virtual collection, a
			// missing document or a read-only document.
			if (virtual_) return false;
			if (document == null || document.ReadOnly) return false;
	
			return base.Remove(row);
		}
	
		/// <summary>
		/// The explicit IRowCollection members forward to the typed overloads, so callers using the
		/// interface get the same guards and events.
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
	    /// Создает новую строку в коллекции "Структурные подразделения"
	    /// </summary>
	    public STDDivision NewRow()
	    {
		// A template collection never creates rows. Otherwise a fresh Guid is generated and passed
		// to the overload below.
		if (isTemplate_) return null;
		return NewRow(Guid.NewGuid());
	    }
	
	    /// <summary>
	    /// Создает новую строку коллекции "Структурные подразделения" с заданным уникальным идентификатором
	    /// </summary>
	    public STDDivision NewRow(Guid rowID)
	    {
			// The guards run in order: template, virtual, no document, then read-only. The
			// read-only check is skipped while the document is loading, so loading can fill a
			// read-only document.
			if (isTemplate_) return null;
	        if (virtual_) return null;
			if (document == null) return null;
			if (document.DocumentStateMode != DocumentStateModeResult.loading && this.Document.ReadOnly) { return null; }
	
	        bool raiseEvents = true;
	
	        // While loading, no events are raised, so loaded rows bypass the before-new-row
	        // handlers that could cancel them.
	        if (document.DocumentStateMode == DocumentStateModeResult.loading)
	            raiseEvents = false;
	
	        // The row is built before the before-event so that handlers can inspect it. On cancel,
	        // the reason is raised as an error information event, the row is disposed and null is
	        // returned.
	        STDDivision row = new STDDivision(this, ParentRow, ParentTreeRow, rowID);
	
	        if (raiseEvents)
	        {
	            RowCancelArgs e = new RowCancelArgs(row);
	            Rise_OnBeforeNewRow(this, e);
	            if (e.Cancel)
	            {
	                Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.error));
	                row.Dispose();
	                row = null;
	                return null;
	            }
	        }
			 
	        // IsNew is set only after the before-event has passed and before Add, so a canceled
	        // row is never marked new or added.
	        row.IsNew = true;
			
	
	        Add(row);
	
	        if (raiseEvents)
	        {
	            // The collection-level OnNewRow fires first, then the row's own OnNewRow. Both run
	            // after Add, so handlers see the row already in the collection.
	            Rise_OnNewRow(this, new RowArgs(row));
	            row.Rise_OnNewRow(row, new RowArgs(row));
	        }
	
	        return row;
	
	    }
		
		/// <summary>
		/// Each read builds a new STDDivision with no explicit id that is never added to the
		/// collection.
		/// </summary>
		public override IRow getTemplateRow
		{ 
			get 
			{
				STDDivision templateRow = new STDDivision(this, ParentRow, ParentTreeRow);
				return templateRow;
			} 
		}
		
		/// <summary />
		public new STDDivision this[Guid id]
		{ 
			// All indexers return null on a template collection. Otherwise they cast the base
			// result, and a null base result stays null.
			get { if (isTemplate_) return null; else return (STDDivision)base[id]; } 
		}
		
		/// <summary />
		public new STDDivision this[Guid id, bool unfiltered]
		{ 
			get { if (isTemplate_) return null; else return (STDDivision)base[id, unfiltered]; } 
		}
		
		/// <summary />
		public new STDDivision this[int index]
		{ 
			get { if (isTemplate_) return null; else return (STDDivision)base[index]; } 
		}
		/// <summary />
		public new STDDivision this[int index, bool unfiltered]
		{ 
			get { if (isTemplate_) return null; else return (STDDivision)base[index, unfiltered]; } 
		}
		
		/// <summary />
		public new STDDivision this[string key]
		{ 
			get { if (isTemplate_) return null; else return (STDDivision)base[key]; } 
		}

        /// <summary />
        public override bool AllowMultiRows
        {
            get
            {
                // Returns true, so the collection may hold any number of rows.
                return true;
            }
        }
        /// <summary />
        public override bool AllowChildRows
        {
            get
            {
                // Returns true, which allows child rows. The overloads that take parentTreeRow
                // build such nested levels.
                return true;
            }
        }

		/// <summary />
		protected override bool FreeRowResources(IRow row)
		{
			// Reports success without releasing anything, because rows of this type need no extra
			// cleanup here.
			return true;
		}


        /// <summary>
        /// Строки вида STDDivision как IQueryable
        /// </summary>
        public IQueryable<STDDivision> RowsQueryable { get { return Rows.Cast<STDDivision>()?.AsQueryable(); } }
	}
	#endregion
	
	#region STDDivisionsEvents
	/// <summary>
	/// Subscriber for the STDDivisions document. It stores business actions in keyed lists and
	/// routes subscription calls by type name.
	/// </summary>
	public class STDDivisionsEvents : IObjectSubscriber, IDisposable
	{
		public IDocument Document = null;
		public IDocumentManager Manager = null;

		/// <summary>
		/// Action lists by kind and key: field keys are "part_field", row keys are "part_Row",
		/// collection keys are "part_RowCollection", and document keys are the event name itself.
		/// </summary>
		protected Dictionary<String, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
		protected Dictionary<String, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
		protected Dictionary<String, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
		protected Dictionary<String, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

		/// <summary>
		/// Drops the document and manager references, disposes each action that implements
		/// IDisposable, then empties every list and dictionary. The dictionaries stay non-null, so
		/// the Get*List helpers still work afterwards.
		/// </summary>
		public void Dispose()
		{
			Document = null;
			Manager = null;

			// CleanUp
			if (actions_field != null)
			{
				foreach (var act in actions_field)
				{
					List<IBLLFieldAction> vals = act.Value;
					for (int i = 0; i < vals.Count; i++)
					{
						IBLLFieldAction a = vals[i];
						if (a is IDisposable) (a as IDisposable).Dispose();
						a = null;
					}
					vals.Clear();
				}
				actions_field.Clear();
			}

			if (actions_row != null)
			{
				foreach (var act in actions_row)
				{
					List<IBLLRowAction> vals = act.Value;
					for (int i = 0; i < vals.Count; i++)
					{
						IBLLRowAction a = vals[i];
						if (a is IDisposable) (a as IDisposable).Dispose();
						a = null;
					}
					vals.Clear();
				}
				actions_row.Clear();
			}

			if (actions_rowcollection != null)
			{
				foreach (var act in actions_rowcollection)
				{
					List<IBLLRowCollectionAction> vals = act.Value;
					for (int i = 0; i < vals.Count; i++)
					{
						IBLLRowCollectionAction a = vals[i];
						if (a is IDisposable) (a as IDisposable).Dispose();
						a = null;
					}
					vals.Clear();
				}
				actions_rowcollection.Clear();
			}

			if (actions_document != null)
			{
				foreach (var act in actions_document)
				{
					List<IBLLDocumentAction> vals = act.Value;
					for (int i = 0; i < vals.Count; i++)
					{
						IBLLDocumentAction a = vals[i];
						if (a is IDisposable) (a as IDisposable).Dispose();
						a = null;
					}
					vals.Clear();
				}
				actions_document.Clear();
			}


		}


		/// <summary>
		/// Manager and Document are assigned before the Register* calls so that registration code
		/// can reach them. Calling Init again re-runs registration on the existing dictionaries.
		/// </summary>
		public void Init(IDocumentManager manager, IDocument document)
		{
			this.Manager = manager;
			this.Document = document;
			RegisterFieldBLLActions();
			RegisterRowBLLActions();
			RegisterRowCollectionBLLActions();
			RegisterDocumentBLLActions();
		}


		/// <summary>
		/// Get-or-create: for partname "STDDivision" and fieldname "Name" the key is
		/// "STDDivision_Name". A missing key gets a new empty list that is stored, so later calls
		/// return the same list and appends accumulate.
		/// </summary>
		private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
		{

			if (actions_field.ContainsKey($"{partname}_{fieldname}"))
			{
				return actions_field[$"{partname}_{fieldname}"];
			}
			else
			{
				List<IBLLFieldAction> item = new List<IBLLFieldAction>();
				actions_field.Add($"{partname}_{fieldname}", item);
				return item;
			}

		}

		/// <summary>
		/// Same get-or-create pattern, with the key built as partname plus "_Row", for example
		/// "STDDivision_Row".
		/// </summary>
		private List<IBLLRowAction> GetRowActionList(string partname)
		{

			if (actions_row.ContainsKey($"{partname}_Row"))
			{
				return actions_row[$"{partname}_Row"];
			}
			else
			{
				List<IBLLRowAction> item = new List<IBLLRowAction>();
				actions_row.Add($"{partname}_Row", item);
				return item;
			}

		}

		/// <summary>
		/// Same pattern with the suffix "_RowCollection".
		/// </summary>
		private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey($"{partname}_RowCollection"))
			{
				return actions_rowcollection[$"{partname}_RowCollection"];
			}
			else
			{
				List<IBLLRowCollectionAction> item = new List<IBLLRowCollectionAction>();
				actions_rowcollection.Add($"{partname}_RowCollection", item);
				return item;
			}
		}

		/// <summary>
		/// Document actions use the event name directly as the key, with no prefix or suffix.
		/// </summary>
		private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
		{
			if (actions_document.ContainsKey(docevent))
			{
				return actions_document[docevent];
			}
			else
			{
				List<IBLLDocumentAction> item = new List<IBLLDocumentAction>();
				actions_document.Add(docevent, item);
				return item;
			}
		}

		/// <summary>
		/// All four Register* methods have empty bodies, so after Init the action dictionaries stay
		/// empty.
		/// </summary>
		private void RegisterFieldBLLActions()
		{
		}

		private void RegisterRowBLLActions()
		{
		}

		private void RegisterRowCollectionBLLActions()
		{
		}

		private void RegisterDocumentBLLActions()
		{
		}

		#region Object subscriber
		/// <summary>
		/// Routes by row.TypeName to the handler for STDivisionMain, STDDivision or
		/// STDDivisonEmployees. Any other type name is ignored. A null row throws when TypeName is
		/// read.
		/// </summary>
		public void SubScribe_Field(IRow row, IField field)
		{
			string rowtype = row.TypeName;
			switch (rowtype)
			{
				case "STDivisionMain":
					{
						SubScribe_STDivisionMain_Field(row, field);
						break;
					}
				case STDDivision_Constants.STDDivision_TypeName:
					{
						SubScribe_STDDivision_Field(row, field);
						break;
					}
				case "STDDivisonEmployees":
					{
						SubScribe_STDDivisonEmployees_Field(row, field);
						break;
					}
			}
		} // SubScribe_Field

		/// <summary>
		/// Mirror of SubScribe_Field using the same three type names, so each subscription has a
		/// matching unsubscription route.
		/// </summary>
		public void UnSubScribe_Field(IRow row, IField field)
		{
			string rowtype = row.TypeName;
			switch (rowtype)
			{
				case "STDivisionMain":
					{
						UnSubScribe_STDivisionMain_Field(row, field);
						break;
					}
				case STDDivision_Constants.STDDivision_TypeName:
					{
						UnSubScribe_STDDivision_Field(row, field);
						break;
					}
				case "STDDivisonEmployees":
					{
						UnSubScribe_STDDivisonEmployees_Field(row, field);
						break;
					}
			}
		} // UnSubScribe_Field

		/// <summary>
		/// Row and row-collection subscriptions switch on the type name but have only a default
		/// case, so they do nothing for any type.
		/// </summary>
		public void SubScribe_Row(IRow row)
		{
			string rowtype = row.TypeName;
			switch (rowtype)
			{
				default: break;
			}
		} // SubScribe_Row

		public void UnSubScribe_Row(IRow row)
		{
			string rowtype = row.TypeName;
			switch (rowtype)
			{
				default: break;
			}
		} // UnSubScribe_Row

		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			string rowtype = rowCollection.TypeName;
			switch (rowtype)
			{
				default: break;
			}
		} // SubScribe_RowCollection

		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			string rowtype = rowCollection.TypeName;
			switch (rowtype)
			{
				default: break;
			}
		} // UnSubScribe_RowCollection

		#endregion Object subscriber

		#region STDivisionMain
		/// <summary>
		/// Each per-type field handler switches on field.Name with only a default case, so every
		/// field is currently accepted without attaching any action.
		/// </summary>
		private void SubScribe_STDivisionMain_Field(IRow row, IField field)
		{
			string fieldname = field.Name;
			switch (fieldname)
			{
				default: break;
			}
		} // SubScribe_STDivisionMain_Field

		private void UnSubScribe_STDivisionMain_Field(IRow row, IField field)
		{
			string fieldname = field.Name;
			switch (fieldname)
			{
				default: break;
			}
		} // UnSubScribe_STDivisionMain_Field
		#endregion STDivisionMain

		#region STDDivision
		private void SubScribe_STDDivision_Field(IRow row, IField field)
		{
			string fieldname = field.Name;
			switch (fieldname)
			{
				default: break;
			}
		} // SubScribe_STDDivision_Field

		private void UnSubScribe_STDDivision_Field(IRow row, IField field)
		{
			string fieldname = field.Name;
			switch (fieldname)
			{
				default: break;
			}
		} // UnSubScribe_STDDivision_Field
		#endregion STDDivision

		#region STDDivisonEmployees
		private void SubScribe_STDDivisonEmployees_Field(IRow row, IField field)
		{
			string fieldname = field.Name;
			switch (fieldname)
			{
				default: break;
			}
		} // SubScribe_STDDivisonEmployees_Field

		private void UnSubScribe_STDDivisonEmployees_Field(IRow row, IField field)
		{
			string fieldname = field.Name;
			switch (fieldname)
			{
				default: break;
			}
		} // UnSubScribe_STDDivisonEmployees_Field
		#endregion STDDivisonEmployees

		#region Document
		/// <summary>
		/// Document-level subscription and unsubscription are no-ops.
		/// </summary>
		public void SubScribe_Document(IDocument document) { }
		public void UnSubScribe_Document(IDocument document) { }
		#endregion Document

	} // STDDivisionsEvents
	#endregion
}

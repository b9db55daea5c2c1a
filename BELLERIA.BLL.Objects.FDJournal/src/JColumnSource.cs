/*
 * Defines a document row that pairs two references, one to a "JournalSrc" row of the same
 * "FDJournal" document and one to a "ViewColumn" row of "OBJECTTYPE", together with its typed
 * collection and a constants class. Every constructor sets the type names and then calls initRow,
 * which builds both reference fields, registers them under their name constants and subscribes the
 * row with the document when the document is an IObjectSubscriber. JColumnSourceCollection.NewRow
 * is the normal way to create a row: it checks template, virtual, document and read-only state,
 * raises cancellable events outside loading and then adds the row. Save and Summary run hook
 * methods around the base behaviour in a fixed order.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.BLL.Objects.FDJournal;

////////////////////////////////////////////////////////////////////////////////////////////////////
// Class: JColumnSource
// File name: JColumnSource.cs
// Сущность: Источники столбцов (FDJournal/JColumnSource)
////////////////////////////////////////////////////////////////////////////////////////////////////
namespace BELLERIA.BLL.Objects.FDJournal
{
	#region class JColumnSource
	public class JColumnSource : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
	{
		/// <summary>
		/// Assigned only in initRow, and only when a document exists and this row is not a
		/// template, so otherwise it stays null.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate;

		#region Constructors
		/// <summary>
		/// Builds a new row with a known ID; onload is raised again just for the ID assignment, as
		/// initRow does around its own field setup.
		/// </summary>
		public JColumnSource(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			// Set before initRow, which looks up the row template by this same type name.
			typeName_ = "JColumnSource";
			documentTypeName_ = "FDJournal";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		
		public JColumnSource(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "JColumnSource";
			documentTypeName_ = "FDJournal";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public JColumnSource(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "JColumnSource";
			documentTypeName_ = "FDJournal";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public JColumnSource(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "JColumnSource";
			documentTypeName_ = "FDJournal";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public JColumnSource(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "JColumnSource";
			documentTypeName_ = "FDJournal";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// The typeName argument goes to the base constructor, but typeName_ is then reassigned to
		/// "JColumnSource" as in every other constructor.
		/// </summary>
		public JColumnSource(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "JColumnSource";
			documentTypeName_ = "FDJournal";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public JColumnSource(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "JColumnSource";
			documentTypeName_ = "FDJournal";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		#endregion Constructors
		
		/// <summary>
		/// Builds the row's two reference fields and registers them with fieldAdd; loadFieldsBack
		/// later depends on those same name constants to find them again.
		/// </summary>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{
			rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
			// The caption is decoded from Base64 at run time; the collection's getTypeNameCaption
			// returns the same decoded text.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0KHQvtGB0YLQsNCyINC60L7Qu9C+0L3QutC4");

			// Template rows do not look up a template for themselves.
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("JColumnSource");

			onload = true;

			// Empty here, so Summary skips its template step unless this value is changed later.
			summary_template_ = "";

			SrcPartView_ = new BELLERIA.BLL.Fields.FieldRow(F_N_SrcPartView, Guid.Empty, Manager, "JournalSrc", "FDJournal", this);
			// Restricts the choices to rows whose DocumentID equals this row's DocumentID, joined
			// with AND into filter group 0.
			SrcPartView_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal, DocumentID);
			SrcPartView_.CodeName = "RowReference";
			// The reference may not be stored as null, so a saved row is expected to point at a
			// source row.
			SrcPartView_.AllowDBNull = false;
			SrcPartView_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0J/RgNC10LTRgdGC0LDQstC70LXQvdC40LU=");
			SrcPartView_.ParentRow = this;
			fieldAdd(F_N_SrcPartView, SrcPartView_);
			
			// Unlike SrcPartView, this reference gets no default filter.
			ViewField_ = new BELLERIA.BLL.Fields.FieldRow(F_N_ViewField, Guid.Empty, Manager, "ViewColumn", "OBJECTTYPE", this);
			ViewField_.CodeName = "RowReference";
			ViewField_.AllowDBNull = false;
			ViewField_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0J/QvtC70LUg0L/RgNC10LTRgdGC0LDQstC70LXQvdC40Y8=");
			ViewField_.ParentRow = this;
			fieldAdd(F_N_ViewField, ViewField_);

			if (parent != null && !isTemplate_)
			{
			}


			// Guarded because the ParentTreeRowID field may be absent; a row with no tree parent
			// gets Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

			//Notify subscriber of creation of new row!
			if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
			}

			// Cleared only after all field setup and the subscriber call have run.
			onload = false;
		}
		
		#region Virtual Save

		/// <summary>
		/// Template rows never reach base.Save and report true; both hooks run in either case, with
		/// the recursive flag passed to AfterSave_ManualCode.
		/// </summary>
		public override bool Save(bool recursive)
		{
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
			// The parameterless overload passes false to the after-save hook.
			AfterSave_ManualCode(false);
			return result;
		}
		#endregion Virtual Save
		
		#region IRow Members

        /// <summary>
        /// Returns null for template rows, for null or whitespace keys and, with no cases in the
        /// switch, for every other key.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_)
				return null;

			if(String.IsNullOrWhiteSpace(Key))
				return null;
			
			string typeKey = Key.Trim();

            switch (typeKey)
            {
            }
			return null;
		}

		string IRow.Summary { get { return Summary; } }
		
		/// <summary>
		/// Tries in order: the type name for templates, the computed summary_template_, the
		/// ViewField display text, the Name field, then the SrcPartView display text;
		/// GetSummary_ManualCode gets the last word on whatever was chosen.
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_)
				return TypeName;
					
				string result = string.Empty;

				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}

				// A ViewField display text of "Amount" gives "Amount " with a trailing space; an
				// empty field gives an empty string and the fallbacks below are tried.
				result = string.Empty
					+ (this.FIELD_ViewField.IsEmpty ? String.Empty : this.ViewField_Summary + " ")
					+ string.Empty;

				if (string.IsNullOrWhiteSpace(result))
				{
					// The fallbacks are used only when at least one field has been registered.
					if (FieldKeys.Count > 0)
					{
						IField field = FieldByName("Name");
						if (field != null && field.FieldValue != null)
						{
							result = field.FieldValue.ToString();
						}
						else
						{
							// Caps the text at 511 characters: a 600-character or 512-character
							// value becomes its first 511 characters, while a 511-character value
							// is kept whole.
							if (this.SrcPartView_Summary != null)
								if (this.SrcPartView_Summary.Length < 512)
									result = this.SrcPartView_Summary;
								else
									result = this.SrcPartView_Summary.Substring(0, 511);
						}
					}
				}

				result = GetSummary_ManualCode(result);
				return result;
			}
		}

		/// <summary>
		/// The copy is built with the same manager, document, parent and parent rows, as a
		/// non-template row of the current TypeName, and is flagged as a copy before CopyTo moves
		/// the values across.
		/// </summary>
		public override IRow Copy()
		{
			IRow copy = new JColumnSource(manager_, document_, parent_ as IRowCollection, ParentRow, ParentTreeRow, false, TypeName);
			((JColumnSource)copy).isCopy_ = true;
			this.CopyTo(copy);
			return copy;
		}
		
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		#endregion IRow Members
		
		#region Загрузка/Создание дочерних элементов
		/// <summary>
		/// Re-binds the private field references to the entries stored under the name constants, so
		/// the typed accessors and the field collection share the same objects; an entry of another
		/// type makes the cast throw InvalidCastException.
		/// </summary>
		protected override void loadFieldsBack()
		{
			SrcPartView_ = (FieldRow)fieldcollection[F_N_SrcPartView];
			ViewField_ = (FieldRow)fieldcollection[F_N_ViewField];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		#endregion Загрузка/Создание дочерних элементов

		#region Iserializable
		
		#endregion Iserializable
		
		#region ILogable Members
		
		/// <summary>
		/// This row declares no multilanguage data.
		/// </summary>
		public override bool IsHaveMultilanguageData{get {return false;}}
		
		
		/// <summary>
		/// Rows of this type are not logged.
		/// </summary>
		public override bool IsLoggable{get {return false;}}

		
		#endregion ILogable Members

		#region Поля данных

		#endregion Поля данных
	
		#region Поля
		
		#region Поле "Источник колоки для вывода"
		public FieldRow FIELD_SrcPartView
		{
			get {return SrcPartView_;}
		}

		/// <summary>
		/// Display text of the source reference, or an empty string when it has no view value;
		/// Summary uses it as its last fallback.
		/// </summary>
		public string SrcPartView_Summary
		{
			get {return (FIELD_SrcPartView.ViewValue == null) ? String.Empty : FIELD_SrcPartView.ViewValue.ToString();}
		}

		/// <summary>
		/// Reads and writes the referenced row through the FieldRow's Value.
		/// </summary>
		public IRow SrcPartView
		{
			get {return SrcPartView_.Value;}
			set {SrcPartView_.Value = value;}
		}

		#region Поле "Источник колоки для вывода"
		private FieldRow SrcPartView_ = null;
		/// <summary>
		/// Key used both by fieldAdd in initRow and by the lookup in loadFieldsBack.
		/// </summary>
		public const string F_N_SrcPartView = "SrcPartView";
		#endregion Поле "Источник колоки для вывода"
		#endregion Поле "Источник колоки для вывода"
		#region Поле "Поле представления"
		public FieldRow FIELD_ViewField
		{
			get {return ViewField_;}
		}

		public string ViewField_Summary
		{
			// Empty string when the field has no view value; Summary relies on this to decide
			// whether to fall back.
			get {return (FIELD_ViewField.ViewValue == null) ? String.Empty : FIELD_ViewField.ViewValue.ToString();}
		}

		public IRow ViewField
		{
			get {return ViewField_.Value;}
			set {ViewField_.Value = value;}
		}

		#region Поле "Поле представления"
		private FieldRow ViewField_ = null;
		public const string F_N_ViewField = "ViewField";
		#endregion Поле "Поле представления"
		#endregion Поле "Поле представления"

		#endregion Поля
		
		protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

		#region Constructors manual code

        /// <summary>
        /// вызывается в начале конструктора
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
        }

        /// <summary>
        /// Вызывается в конце конструктора
        /// </summary>
        protected void AfterConstructor_ManualCode()
        {
        }

        /// <summary>
        /// Returns its input unchanged and is the last step of Summary.
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }

        #endregion Constructors manual code

		#region ManualCode
		protected void BeforeSave_ManualCode()
		{
		}

		protected void AfterSave_ManualCode(bool result)
		{
		}
		#endregion ManualCode
	}
	#endregion class JColumnSource
	
	#region Constants
	/// <summary>
	/// The field name constants match the F_N_ constants of JColumnSource; each _Filter constant is
	/// the field name with "_ID" appended.
	/// </summary>
	public static class JColumnSource_Constants
	{
		public const string JColumnSource_TypeName = "JColumnSource";

		
		public const string SrcPartView = "SrcPartView";
		public const string SrcPartView_Filter = "SrcPartView_ID";
		public const string ViewField = "ViewField";
		public const string ViewField_Filter = "ViewField_ID";


        #region Captions

        /// <summary>
        /// Reads the "Caption" resource; with a null culture, ResourceManager uses the current UI
        /// culture.
        /// </summary>
        public static string JColumnSource_Caption(System.Globalization.CultureInfo Culture) { var rm = BELLERIA.BLL.Objects.FDJournal.Resources.Document.ResourceManager; return rm.GetString("Caption", Culture); }

		#endregion Captions

		#region Таблица столбцов представления по умолчанию
        /// <summary>
        /// Starts from the system default columns and appends one column per reference field, each
        /// with a localized header, string sorting and attributes naming the same row and document
        /// types that initRow gives the matching FieldRow.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
			IFDJournalParameterColumn column = null;
			List<IFDJournalParameterColumn> view = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true);
			var rmcolBetaDocViewColumn = BELLERIA.BLL.Objects.FDJournal.Resources.JColumnSource_DefView.ResourceManager;

			// A null culture leaves the column's culture name null.
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(SrcPartView, rmcolBetaDocViewColumn.GetString(SrcPartView, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true);
			column.CustomAttributeSet("DocumentTypeName", "FDJournal");
			column.CustomAttributeSet("RowTypeName", "JournalSrc");
			view.Add(column);

			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(ViewField, rmcolBetaDocViewColumn.GetString(ViewField, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true);
			column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			column.CustomAttributeSet("RowTypeName", "ViewColumn");
			view.Add(column);

			return view;
		}
		#endregion Таблица столбцов представления по умолчанию
	}
	#endregion Constants
	
	#region class JColumnSourceCollection
	
	/// <summary>
	/// Typed collection of JColumnSource rows that creates, looks up and removes rows and registers
	/// itself once with the document.
	/// </summary>
	public class JColumnSourceCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
		#region Constructors
		public JColumnSourceCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}
		
		public JColumnSourceCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public JColumnSourceCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}
		
		public JColumnSourceCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public JColumnSourceCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}
		
		public JColumnSourceCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		
		public JColumnSourceCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}
		
		public JColumnSourceCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		#endregion Constructors
		
		/// <summary>
		/// Guards against subscribing the same collection with the document more than once.
		/// </summary>
		private bool registered = false;
		
		private void initRowCollection()
		{
			registerRowCollection();
		}
		
		/// <summary>
		/// Subscribes the collection only when the document is an IObjectSubscriber, and sets the
		/// flag after that so later calls return at once.
		/// </summary>
		private void registerRowCollection()
		{
			if (registered)
				return;
				
			//Notify subscriber of creation of new row collection!
			if (document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
	
			registered = true;
		}
		
		/// <summary>
		/// Fixed version number reported for this collection type.
		/// </summary>
		public override int Version { get { return 1; } }
		
		protected override string getTypeNameCaption()
		{
			return BELLERIA.Common.SystemUtils.StringFromBase64String(@"0KHQvtGB0YLQsNCyINC60L7Qu9C+0L3QutC4");
		}
		
		/// <summary>
		/// Refuses removal from virtual collections, from collections with no document and from
		/// read-only documents; any other row goes to base.Remove.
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
		/// The interface members delegate to the typed overloads, so every creation path goes
		/// through the same checks.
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
		/// Creates a row under a freshly generated ID.
		/// </summary>
		public new JColumnSource NewRow()
		{
			if (isTemplate_)
				return null;
				
			return NewRow(Guid.NewGuid());
			
		}
		
		/// <summary>
		/// Returns null rather than throwing when the collection is a template, virtual or has no
		/// document.
		/// </summary>
		public new JColumnSource NewRow(Guid rowID)
		{
			if (isTemplate_)
				return null;
				
			if (virtual_)
				return null;
				
			if (document == null)
				return null;
			
			// The read-only check is skipped while the document loads, so loading can add rows
			// even to a read-only document.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
			{
				return null;
			}
			
			bool notifyDoc = true;
			// While the document loads no before or after events are raised, so handlers
			// cannot cancel the row and are not told about it.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				notifyDoc = false;
			}
				
			// Built before the cancel check, and its constructor already subscribes it with the
			// document, so a cancelled row has to be disposed.
			JColumnSource row = new JColumnSource(this, base.ParentRow, rowID);
	
			if (notifyDoc)
			{
				BELLERIA.BLL.Document.Events.RowCancelArgs rowCancelArgs = new BELLERIA.BLL.Document.Events.RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, rowCancelArgs);
				//Вызываем событие Rise_OnBeforeNewRow
				//Если подписанные обработчики события отменили добавление строки (rowCancelArgs.Cancel == True),
				//то добавление новой строки отменяется
				if (rowCancelArgs.Cancel)
				{
					// The reason given by the cancelling handler is passed on as a warning.
					Rise_OnInformation(this, new InfoEventArg(rowCancelArgs.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
			}
		
			// Set again before Add, although the constructor with an ID already marks the row as
			// new.
			row.IsNew = true;
		
			Add(row);
			
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{
			}
				
			

			if (notifyDoc)
			{
				// The collection-level event is raised before the row's own event, and only
				// outside loading.
				Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(row));
				row.Rise_OnNewRow(row, new BELLERIA.BLL.Document.Events.RowArgs(row));
			}

			return row;
		}
		
		public override IRow getTemplateRow
		{
			get 
			{
				// Each access builds a new row under the collection's parent rows, without adding
				// it to the collection.
				JColumnSource row =new JColumnSource(this, base.ParentRow, base.ParentTreeRow);
				return row;
			}
		}

		/// <summary>
		/// Template collections return null; a stored row of another type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		public new JColumnSource this[Guid id]
		{
			get 
			{
				if (isTemplate_)
					return null;
				
				return (JColumnSource)base[id];
			}
					
		}
		/// <summary>
		/// Same as the ID indexer, with the unfiltered flag passed on to the base lookup.
		/// </summary>
		public new JColumnSource this[Guid id, bool unfiltered]
		{
			get 
			{
				if (isTemplate_)
					return null;
				
				return (JColumnSource)base[id, unfiltered];
			}
					
		}
		/// <summary>
		/// Same as the ID indexer, looking up by position instead.
		/// </summary>
		public new JColumnSource this[int index]
		{
			get 
			{
				if (isTemplate_)
					return null;
				
				return (JColumnSource)base[index];
			}
					
		}
		/// <summary>
		/// Same as the position indexer, with the unfiltered flag passed on to the base lookup.
		/// </summary>
		public new JColumnSource this[int index, bool unfiltered]
		{
			get 
			{
				if (isTemplate_)
					return null;
				
				return (JColumnSource)base[index, unfiltered];
			}
					
		}
		/// <summary>
		/// Same as the ID indexer, looking up by key instead.
		/// </summary>
		public new JColumnSource this[string key]
		{
			get 
			{
				if (isTemplate_)
					return null;
				
				return (JColumnSource)base[key];
			}
					
		}
		
		/// <summary>
		/// A parent may hold several rows of this type.
		/// </summary>
		public override bool AllowMultiRows{get {return true;}}
		
		/// <summary>
		/// Rows of this type take no child rows.
		/// </summary>
		public override bool AllowChildRows{get {return false;}}

		/// <summary>
		/// Returns true for every row, new or not.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{
			}
			return true;
		}

		#region Queryale Extention
        /// <summary>
        /// Cast is lazy, so a row of another type throws InvalidCastException only when the query
        /// is enumerated.
        /// </summary>
        public IQueryable<JColumnSource> RowsQueryable { get {return this.Rows.Cast<JColumnSource>()?.AsQueryable();} }

        #endregion Queryable Extention
    }
	#endregion class JColumnSourceCollection
}

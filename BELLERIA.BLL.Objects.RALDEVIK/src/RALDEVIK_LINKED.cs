/*
 * Defines the row type for a table part of the RALDEVIK document. Each row holds two document
 * references and an enumerated link type. RALDEVIK_LINKEDCollection creates these rows through the
 * ID constructor, whose initRow builds the three fields and subscribes the row to the document
 * when it implements IObjectSubscriber. The collection raises cancelable before-new events and
 * new-row events, except while the document is loading. RALDEVIK_LINKED_Constants supplies the
 * caption, the default journal columns and the field-name strings, which match the names used when
 * the fields are registered and read back.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Resources;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Constants;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.RALDEVIK
{
   /// <summary>
   /// Every constructor follows the same sequence: the before hook, the type names, initRow, then
   /// the after hook. typeName_ and documentTypeName_ are set before initRow, so anything initRow
   /// reaches already sees this row's type names.
   /// </summary>
   public class RALDEVIK_LINKED:Row, IRow, IRowEvents
   {
      #region Табличная часть
		/// <summary>
		/// Set only for rows that are not templates and that have a document. Otherwise it stays
		/// null.
		/// </summary>
		protected IRow rowtemplate = null;
		#endregion
		#region Поля
		#region Baseline

		/// <summary>
		/// Created in initRow and rebound by loadFieldsBack. The accessors below dereference it
		/// without a check, so they can be used only after initRow has run.
		/// </summary>
		private GalbeTec ReportRef_ = null;
      public const string F_N_ReportRef = "ReportRef";

		public GalbeTec FIELD_ReportRef { get { return ReportRef_;} }
		/// <summary>
		/// Gives an empty string when the field has no view value, otherwise that value's text.
		/// Summary builds its default text from these summary properties.
		/// </summary>
		public string ReportRef_Summary { get { return ReportRef_.ViewValue == null ? String.Empty : (ReportRef_.ViewValue.ToString());} }
		/// <summary>
		/// The getter casts the field's stored Value to IDocument, and the setter writes the
		/// document straight into the field.
		/// </summary>
		public IDocument ReportRef {get { return (IDocument) ReportRef_.Value;} set { ReportRef_.Value = value;}}

		private GalbeTec DRAROLIORef_ = null;
      public const string F_N_DRAROLIORef = "DRAROLIORef";

		public GalbeTec FIELD_DRAROLIORef { get { return DRAROLIORef_;} }
		public string DRAROLIORef_Summary { get { return DRAROLIORef_.ViewValue == null ? String.Empty : (DRAROLIORef_.ViewValue.ToString());} }
		public IDocument DRAROLIORef {get { return (IDocument) DRAROLIORef_.Value;} set { DRAROLIORef_.Value = value;}}

		private FieldEnum IXRIFENSubType_ = null;
      public const string F_N_IXRIFENSubType = "IXRIFENSubType";

		public FieldEnum FIELD_IXRIFENSubType { get { return IXRIFENSubType_;} }
		public string IXRIFENSubType_Summary { get { return IXRIFENSubType_.ViewValue == null ? String.Empty : (IXRIFENSubType_.ViewValue.ToString());} }
		/// <summary>
		/// The field stores the value as an int. The setter converts the enum to int and the getter
		/// converts it back. initRow assigns 0, so a fresh row reads the enum member whose value is
		/// 0.
		/// </summary>
		public enumMRI_LNK_TYPE IXRIFENSubType {get { return (enumMRI_LNK_TYPE) IXRIFENSubType_.Value;} set { IXRIFENSubType_.Value = (int)value;}}
		#endregion
		#endregion

		#region Конструкторы
		#region Табличная часть

		#endregion

		#region Fields
		/// <summary>
		/// NewRow(Guid) uses this constructor. Only this overload marks the row as new and writes a
		/// caller-supplied ID. initRow clears onload at its end, so the ID write sets onload again
		/// and restores it afterwards.
		/// </summary>
		public RALDEVIK_LINKED(IRowCollection parent, IRow parentRow, Guid IDnew):base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
            typeName_="RALDEVIK_LINKED";
			documentTypeName_="RALDEVIK";
			isNew=true;
			// Объявление полей строки таблицы в документе
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		} 

      /// <summary>
      /// Unlike the ID overload, this one leaves isNew and the ID field as the base constructor set
      /// them.
      /// </summary>
      public RALDEVIK_LINKED(IRowCollection parent, IRow parentRow):base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_="RALDEVIK_LINKED";
			documentTypeName_="RALDEVIK";
			// Объявление полей строки таблицы в документе
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public RALDEVIK_LINKED(IRowCollection parent, IRow parentRow, IRow parentTreeRow):base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_="RALDEVIK_LINKED";
			documentTypeName_="RALDEVIK";
			// Объявление полей строки таблицы в документе
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

      public RALDEVIK_LINKED(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template):base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_="RALDEVIK_LINKED";
			documentTypeName_="RALDEVIK";
			// Объявление полей строки таблицы в документе
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

      public RALDEVIK_LINKED(IDocument document, IRowCollection parent, IRow parentRow, bool template):base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_="RALDEVIK_LINKED";
			documentTypeName_="RALDEVIK";
			// Объявление полей строки таблицы в документе
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

      public RALDEVIK_LINKED(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName):base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_="RALDEVIK_LINKED";
			documentTypeName_="RALDEVIK";
			// Объявление полей строки таблицы в документе
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

      public RALDEVIK_LINKED(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName):base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_="RALDEVIK_LINKED";
			documentTypeName_="RALDEVIK";
			// Объявление полей строки таблицы в документе
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// All constructors share this method. It sets the caption, looks up the row template when
		/// there is a document, drops the inherited ParentRowID field, then builds each field while
		/// onload is true. The names passed to fieldAdd must match those loadFieldsBack reads back.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQstGP0LfQsNC90L3Ri9C1INC+0YLRh9GR0YLRiw==");
         if ((! isTemplate_) && (! (document_ == null)))
         	rowtemplate = Document.GetRowTemplate("RALDEVIK_LINKED");
			// After this call the row has no ParentRowID field, so later lookups of that name on
			// this row find nothing.
			fieldRemove("ParentRowID");

			onload = true;
			summary_template_ = "";

      object[] ReportRef_Parameters = new object[] {"RALDEVIK", this, Guid.Empty};
      ReportRef_ = new GalbeTec(F_N_ReportRef, ReportRef_Parameters);
      ReportRef_.CodeName = "DocumentReference";
      // ReportRef is created with AllowDBNull false and a fixed RALDEVIK type name, unlike
      // DRAROLIORef below.
      ReportRef_.AllowDBNull = false;
      ReportRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
      ReportRef_.ParentRow = this;
      fieldAdd(F_N_ReportRef,ReportRef_);

      // An empty type name combined with Document_AllowChangeTypename lets DRAROLIORef point to a
      // document of any type. Unlike ReportRef, which is fixed to RALDEVIK, it may be null.
      object[] DRAROLIORef_Parameters = new object[] {"", this, Guid.Empty};
      DRAROLIORef_ = new GalbeTec(F_N_DRAROLIORef, DRAROLIORef_Parameters);
      DRAROLIORef_.Document_AllowChangeTypename = true;
      DRAROLIORef_.CodeName = "DocumentReference";
      DRAROLIORef_.AllowDBNull = true;
      DRAROLIORef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdC00LjRhtC40L3RgdC60LDRjyDQvtGA0LPQsNC90LjQt9Cw0YbQuNGP");
      DRAROLIORef_.ParentRow = this;
      fieldAdd(F_N_DRAROLIORef,DRAROLIORef_);

      // The parameter array for the enum field holds the single value -1. The field's starting
      // value is assigned separately after fieldAdd.
      object[] IXRIFENSubType_Parameters = new object[] {-1};
      IXRIFENSubType_ = new FieldEnum(F_N_IXRIFENSubType, IXRIFENSubType_Parameters);
      // Without a Manager the enum gets no lookup table, and IXRIFENSubType_Summary depends on that
      // field's ViewValue.
      if (Manager != null)
      	IXRIFENSubType_.DataTable = ((IRow) this).Manager.EnumeratorToDataTable("MRI_LNK_TYPE", false);
      IXRIFENSubType_.CodeName = "MRI_LNK_TYPE";
      IXRIFENSubType_.AllowDBNull = false;
      IXRIFENSubType_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INGB0LLRj9C30Lg=");
      IXRIFENSubType_.ParentRow = this;
      fieldAdd(F_N_IXRIFENSubType,IXRIFENSubType_);
      // Runs after fieldAdd and while onload is still true, giving every newly built row the enum
      // value 0.
      IXRIFENSubType_.AssignValue(0);

		// Both branches of this check are empty, so it has no effect.
		if ((parent != null) && !isTemplate_)
		{
		}
         // The tree link is written only when the row has a ParentTreeRowID field. It takes the
         // tree parent's ID, or Guid.Empty when there is no tree parent.
         if (!(FieldByName("ParentTreeRowID") == null))
		{
			FieldByName("ParentTreeRowID").FieldValue = ((ParentTreeRow == null) ? Guid.Empty : ParentTreeRow.ID);
		}
		// Subscription comes last, so the document receives a row whose fields are all in place.
		if (Document is IObjectSubscriber)
		{
			((IObjectSubscriber)(Document)).SubScribe_Row(this);
		}
		// Clearing onload here ends the loading phase of construction.
		onload = false;
      }


      #endregion
      #endregion

		#region Методы
		#region Методы Row
		/// <summary>
		/// The manual hooks run even for template rows. Templates skip the base save and report
		/// true.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool retVal = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				retVal = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return retVal;
		}

		/// <summary>
		/// Same as Save(recursive), except that the after-save hook always receives false.
		/// </summary>
		public override bool Save()
		{
			bool retVal = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				retVal = base.Save();
			}
			AfterSave_ManualCode(false);
			return retVal;
		}

		/// <summary>
		/// This row type owns no nested table parts, so no key resolves to a collection. Templates,
		/// blank keys and every other key all return null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
         if (isTemplate_)
            return null;
			if (String.IsNullOrWhiteSpace(Key))
				return null;
			string tableKey = Key;
			return null;
		}

		/// <summary>
		/// The explicit interface member forwards to the override, so callers through IRow get the
		/// same text.
		/// </summary>
		string IRow.Summary { get { return Summary;} }

		/// <summary>
		/// The text is resolved in order. A template returns its TypeName. Otherwise a non-blank
		/// calculated template wins. Failing that, the non-empty field summaries are joined. If
		/// that is blank too, the Name field or ReportRef text is used. The result always passes
		/// through GetSummary_ManualCode.
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_)
					return TypeName;
				string result=String.Empty;
				if (!String.IsNullOrWhiteSpace(summary_template_))
				{
					// initRow sets summary_template_ to an empty string, so this branch is skipped
					// unless something assigns a template later.
					result = CalculatedSummary(summary_template_);
					if (!String.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				// Non-empty fields are joined, each followed by a space. For example, report "R1"
				// with no DRAROLIO and type "T" gives "R1 T ".
				result =	(FIELD_ReportRef.IsEmpty ? String.Empty : (ReportRef_Summary + " ")) + 
			(FIELD_DRAROLIORef.IsEmpty ? String.Empty : (DRAROLIORef_Summary + " ")) + 
			(FIELD_IXRIFENSubType.IsEmpty ? String.Empty : (IXRIFENSubType_Summary + " ")) + 
			(String.Empty);			
				// The fallback runs only when the field-based text is blank and the row has at
				// least one key field.
				if (String.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						IField key_field = FieldByName("Name");
						if ((key_field != null) && (key_field.FieldValue != null))
						{
							result = key_field.FieldValue.ToString();
						}
						else
						{
							// The ReportRef text is capped below 512 characters. A 600-character
							// summary keeps its first 511 characters, and a 511-character one is
							// kept whole.
							if (!(ReportRef_Summary == null))
								if (ReportRef_Summary.Length < 512)
									result = ReportRef_Summary;
								else
									result = ReportRef_Summary.Substring(0, 511);
						}
					}
				}
				result = GetSummary_ManualCode(result);
				return result;
			}
		}

		/// <summary>
		/// The copy is built with the same manager, document and parents and with template set to
		/// false. It is marked isCopy_ before CopyTo fills in the field values.
		/// </summary>
		public override IRow Copy()
		{
         IRow retVal = new RALDEVIK_LINKED(manager_,document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			(retVal as RALDEVIK_LINKED).isCopy_ = true;
			this.CopyTo(retVal);
			return retVal;
		}

         	public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// The casts assume each name maps to a field of the expected class. A different field type
		/// under one of these names throws InvalidCastException. The typed fields are rebound
		/// before the base method runs.
		/// </summary>
		protected override void loadFieldsBack()
		{
			ReportRef_ = (GalbeTec) fieldcollection[F_N_ReportRef];
			DRAROLIORef_ = (GalbeTec) fieldcollection[F_N_DRAROLIORef];
			IXRIFENSubType_ = (FieldEnum) fieldcollection[F_N_IXRIFENSubType];
         base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
         base.loadCollectionBack();
		}

		/// <summary>
		/// Fixed answers for this row type: it reports no multilanguage data and no logging.
		/// </summary>
		public override bool IsHaveMultilanguageData { get { return false;} }

		public override bool IsLoggable { get {  return false;}}

      protected override void setCollectionInCopy(Row row_in)
      {
			base.setCollectionInCopy(row_in);
      }
		#endregion
		#region Реализация IRowEvents
		#endregion
		#region Manual
		/// <summary>
		/// These hooks are empty extension points. The constructors and Save calls run them at
		/// fixed moments.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}

		protected void AfterConstructor_ManualCode()
		{
		}
		/// <summary>
		/// Receives the summary already resolved and returns it unchanged.
		/// </summary>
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
		#endregion
	}
	#region RALDEVIK_LINKED_Constants
	/// <summary>
	/// The caption comes from the document's resource set. The column headers come from this row
	/// type's own resource set.
	/// </summary>
	public static class RALDEVIK_LINKED_Constants
	{
		public static string RALDEVIK_LINKED_Caption(System.Globalization.CultureInfo Culture)
		{
         ResourceManager resourceManager = BELLERIA.BLL.Objects.RALDEVIK.Resources.Document.ResourceManager;
				return resourceManager.GetString("Caption", Culture);
		}

		/// <summary>
		/// The three field columns are appended after the system columns. Each field name serves as
		/// both the column key and the resource key. All three sort as strings and use
		/// DbType.String. A null culture passes a null culture name.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
         IFDJournalParameterColumn journalParameterColumn = null;
			List<IFDJournalParameterColumn> retVal = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			ResourceManager resourceManager = BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_LINKED.ResourceManager ;
				journalParameterColumn = new FDJournalParameterColumn(ReportRef, resourceManager.GetString(ReportRef, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(GalbeTec));
				// Only ReportRef is tagged with a document type, because DRAROLIORef may refer to any
				// type.
				journalParameterColumn.CustomAttributeSet("DocumentTypeName", "RALDEVIK");
				retVal.Add(journalParameterColumn);
				journalParameterColumn = new FDJournalParameterColumn(DRAROLIORef, resourceManager.GetString(DRAROLIORef, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(GalbeTec));
				retVal.Add(journalParameterColumn);
				journalParameterColumn = new FDJournalParameterColumn(IXRIFENSubType, resourceManager.GetString(IXRIFENSubType, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldEnum));
				// This enum name matches the CodeName and the lookup table name used for the field
				// in initRow.
				journalParameterColumn.CustomAttributeSet("EnumName", "MRI_LNK_TYPE");
				retVal.Add(journalParameterColumn);
			return retVal;
		}

      /// <summary>
      /// Each filter name is the field name followed by "_ID".
      /// </summary>
      public const string RALDEVIK_LINKED_TypeName = "RALDEVIK_LINKED";
		public const string ReportRef = "ReportRef";
		public const string ReportRef_Filter = "ReportRef_ID";
		public const string DRAROLIORef = "DRAROLIORef";
		public const string DRAROLIORef_Filter = "DRAROLIORef_ID";
		public const string IXRIFENSubType = "IXRIFENSubType";
		public const string IXRIFENSubType_Filter = "IXRIFENSubType_ID";
	}
	#endregion
	#region RALDEVIK_LINKEDCollection
/// <summary>
/// Every constructor ends in initRowCollection, so each collection, template or not, tries to
/// subscribe to its document.
/// </summary>
public class RALDEVIK_LINKEDCollection : RowCollection, IRowCollection
{
    private bool registered = false;
    public RALDEVIK_LINKEDCollection(string name, Document document, IRow parentRow):base(name, document, parentRow)
    {
        initRowCollection();
    }

    public RALDEVIK_LINKEDCollection(string name, Document document, IRow parentRow, IRow parentTreeRow):base(name, document, parentRow, parentTreeRow)
    {
        initRowCollection();
    }

    public RALDEVIK_LINKEDCollection(string name, IRow row, IRow parentRow):base(name, row, parentRow)
    {
        initRowCollection();
    }

    public RALDEVIK_LINKEDCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow):base(name, row, parentRow, parentTreeRow)
    {
        initRowCollection();
    }

    public RALDEVIK_LINKEDCollection(string name, Document document, IRow parentRow, bool template):base(name, document, parentRow, template)
    {
        initRowCollection();
    }

    public RALDEVIK_LINKEDCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template):base(name, document, parentRow, parentTreeRow, template)
    {
        initRowCollection();
    }

    public RALDEVIK_LINKEDCollection(string name, IRow row, IRow parentRow, bool template):base(name, row, parentRow, template)
    {
        initRowCollection();
    }

    public RALDEVIK_LINKEDCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template):base(name, row, parentRow, parentTreeRow, template)
    {
        initRowCollection();
    }

    private void initRowCollection()
    {
		registerRowCollection();
    }

    /// <summary>
    /// The registered flag makes subscription happen at most once per collection instance, even if
    /// this method is called again.
    /// </summary>
    private void registerRowCollection()
    {
        if (registered)
            return;
        if (document is IObjectSubscriber)
        {
            ((IObjectSubscriber)(document)).SubScribe_RowCollection(this);
        }
        registered = true;
    }
		#region Methods
		/// <summary>
		/// Always reports version 1.
		/// </summary>
		public override int Version { get { return 1;}}


		/// <summary>
		/// Returns the same caption that initRow assigns to each row.
		/// </summary>
		protected override string getTypeNameCaption()
		{
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQstGP0LfQsNC90L3Ri9C1INC+0YLRh9GR0YLRiw==");			
		}


		/// <summary>
		/// Removal is refused for virtual collections and for a missing or read-only document.
		/// Otherwise the base collection decides.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if (virtual_)
				return false;
			if ((document == null) || document.ReadOnly)
				return false;
			if (row.IsNew)
			{
			}
			return base.Remove(row);
		}

		IRow IRowCollection.NewRow()
		{
			return this.NewRow();
		}

		IRow IRowCollection.NewRow(Guid rowID)
		{
			return this.NewRow(rowID);
		}

		/// <summary>
		/// Creates a fresh Guid and passes it to NewRow(Guid), which applies all of the checks.
		/// </summary>
		public new RALDEVIK_LINKED NewRow()
		{
         if (isTemplate_)
            return null;
            return this.NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Returns null for templates, for virtual collections, when there is no document, when the
		/// document is read-only outside loading, or when a before-new handler cancels.
		/// </summary>
		public new RALDEVIK_LINKED NewRow(Guid rowID)
		{
         if (isTemplate_)
            return null;
			if (virtual_)
				return null;
			if (document == null)
				return null;
			// While the document loads the ReadOnly check is skipped, so stored rows can still be
			// added.
			if ((document.DocumentStateMode != DocumentStateModeResult.loading) && Document.ReadOnly)
			{
				return null;
			}
			bool enabledEvents = true;
			// Loading also suppresses the before-new and new-row events, so handlers
			// cannot cancel or observe rows created then.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				enabledEvents = false;
			}
			RALDEVIK_LINKED row = new RALDEVIK_LINKED(this, ParentRow, rowID);
			if (enabledEvents)
			{
				// A cancelled row is disposed before it is added, and the handler's reason is
				// reported as an error message.
				RowCancelArgs cancelArgs = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, cancelArgs);
				if (cancelArgs.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(cancelArgs.Reason, InfoEventArg.InfoEventType.error));
					row.Dispose(); 
					row = null;
					return null;
				}
			}
			// The row is flagged new and added before the new-row events fire. The
			// collection-level event is raised before the row's own event.
			row.IsNew = true;
			Add(row);
         if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
			{
			}
			if (enabledEvents)
			{
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// Each access builds a new row with the three-argument constructor. The row is not added
		/// to the collection and does not receive a new ID.
		/// </summary>
		public override IRow getTemplateRow
		{
			get
			{
				RALDEVIK_LINKED result = new RALDEVIK_LINKED(this, ParentRow, ParentTreeRow);
				return result;
			}
		}

		/// <summary>
		/// Every typed indexer returns null on a template collection. Otherwise it casts the base
		/// result, and a row of another class in the base collection throws InvalidCastException.
		/// </summary>
		public new RALDEVIK_LINKED this[Guid id]
		{
			get
			{
                if (isTemplate_)
                    return null;
				return (RALDEVIK_LINKED)base[id];
			}
		}

		public new RALDEVIK_LINKED this[Guid id, bool unfiltered]
		{
			get
			{
                if (isTemplate_)
                    return null;
				return (RALDEVIK_LINKED)base[id, unfiltered];
			}
		}

		public new RALDEVIK_LINKED this[int index]
		{
			get
			{
                if (isTemplate_)
                    return null;
				return (RALDEVIK_LINKED)base[index];
			}
		}

		public new RALDEVIK_LINKED this[int index, bool unfiltered]
		{
			get
			{
                if (isTemplate_)
                    return null;
				return (RALDEVIK_LINKED)base[index, unfiltered];
			}
		}
		public new RALDEVIK_LINKED this[string key]
		{
			get
			{
                if (isTemplate_)
                    return null;
				return (RALDEVIK_LINKED)base[key];
			}
		}

		/// <summary>
		/// Each document can hold many of these rows, and the rows cannot have child rows.
		/// </summary>
		public override bool AllowMultiRows { get{ return true;}}
		public override bool AllowChildRows { get { return false;}}
		#endregion
		#region Handlers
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

		#endregion
		#region Linq

		/// <summary>
		/// Wraps Rows through Cast, so queries run in memory over the current rows. Enumerating
		/// throws if any element is not a RALDEVIK_LINKED.
		/// </summary>
		public System.Linq.IQueryable<RALDEVIK_LINKED> RowsQueryable 
		{get {return Rows.Cast<RALDEVIK_LINKED>().AsQueryable();}}
		#endregion
}
	#endregion
}

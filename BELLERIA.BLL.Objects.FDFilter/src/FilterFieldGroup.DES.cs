/*
 * Defines a row type with four fields (Sequence, Name, Caption, AllowIgnore) and one child
 * collection of FilterField rows stored under the key "FilterField". Each constructor sets the
 * type names and runs initRow. initRow builds and registers the fields, creates the child
 * collection when the row has a parent and is not a template, and subscribes the row with the
 * document. The ID constructor also marks the row new and writes the ID. Save, PieceByKey and
 * Summary skip their work for template rows. loadFieldsBack and loadCollectionBack point the typed
 * references back at the base's stored objects by name, so those names must match the ones initRow
 * registers.
 */
using System;
using System.Data;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System.Data.Common;

namespace BELLERIA.BLL.Objects.FDFilter
{
	public class FilterFieldGroup : Row, IRow, IRowEvents
	{
		#region Internal variables
		/// <summary>
		/// Fetched in initRow only when a document exists and the row is not a template; it stays
		/// null otherwise.
		/// </summary>
		protected IRow rowtemplate;
		#endregion

		#region Constants declare
		public const string F_N_Sequence = "Sequence";
		public const string F_N_Name = "Name";
		public const string F_N_Caption = "Caption";
		public const string F_N_AllowIgnore = "AllowIgnore";
		public const string FilterFieldKey = "FilterField";
		#endregion

		#region Fields declare
		private FieldInt Sequence_ = null;
		private FieldString Name_ = null;
		private FieldStringLocalized Caption_ = null;
		private FieldEnum AllowIgnore_ = null;
		/// <summary>
		/// Decoded once per instance, at construction.
		/// </summary>
		public string FilterFieldCaption = SystemUtils.StringFromBase64String("0J/QvtC70LUg0YTQuNC70YzRgtGA0LA=");
		private FilterFieldCollection FilterFieldCollection_ = null;
		#endregion

		public FieldInt FIELD_Sequence { get { return Sequence_; } }
		/// <summary>
		/// The *_Summary properties return an empty string when the field's ViewValue is null,
		/// otherwise ViewValue.ToString().
		/// </summary>
		public string Sequence_Summary { get { return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); } }
		public int Sequence{ get {return Sequence_.Value; } set {Sequence_.Value = value; } }
		public FieldString FIELD_Name { get { return Name_; } }
		public string Name_Summary { get { return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString(); } }
		public string Name
		{
			get {return Name_.Value; }
			set
			{
				// Null or whitespace values are stored as given; other values are cut to 64
				// characters, matching Name_.MaxLength, so a 70-character name keeps its first 64.
				if (string.IsNullOrWhiteSpace(value))
				{
					Name_.Value = value;
				}
				else
				{
					Name_.Value = value.Length > 64 ? value.Substring(0,64) : value;
				}
			}
		}
		public FieldStringLocalized FIELD_Caption { get { return Caption_; } }
		public string Caption_Summary { get { return FIELD_Caption.ViewValue == null ? string.Empty : FIELD_Caption.ViewValue.ToString(); } }
		public string Caption
		{
			get {return Caption_.Value; }
			set
			{
				if (string.IsNullOrWhiteSpace(value))
				{
					Caption_.Value = value;
				}
				else
				{
					// Non-blank captions are cut to 255 characters, matching Caption_.MaxLength.
					Caption_.Value = value.Length > 255 ? value.Substring(0,255) : value;
				}
			}
		}
		public FieldEnum FIELD_AllowIgnore { get { return AllowIgnore_; } }
		public string AllowIgnore_Summary { get { return FIELD_AllowIgnore.ViewValue == null ? string.Empty : FIELD_AllowIgnore.ViewValue.ToString(); } }
		/// <summary>
		/// The enum is stored as an int; initRow's default of -1 is what the getter casts until a
		/// value is set.
		/// </summary>
		public enumBoolean AllowIgnore{ get { return (enumBoolean)AllowIgnore_.Value; } set { AllowIgnore_.Value = (int)value; } }

		public FilterFieldCollection FilterFieldCollection
		{
			get { return this.FilterFieldCollection_; }
		}

		public FilterFieldGroup (BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew) : base ( parent, parentRow) 
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FilterFieldGroup";
			documentTypeName_ = "FDFilter";
			// The ID is written while onload is raised, the same flag initRow raises around its
			// field setup, and it is lowered right after.
			isNew = true;
			initRow(parent, parentRow);
			this.onload = true;
			this.FieldByName("ID").FieldValue = IDnew;
			this.onload = false;
			AfterConstructor_ManualCode();
		}

		public FilterFieldGroup (BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow) : base ( parent, parentRow) 
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FilterFieldGroup";
			documentTypeName_ = "FDFilter";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public FilterFieldGroup (IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base ( parent, parentRow, parentTreeRow) 
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FilterFieldGroup";
			documentTypeName_ = "FDFilter";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public FilterFieldGroup (IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base ( document, parent, parentRow, parentTreeRow, template) 
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FilterFieldGroup";
			documentTypeName_ = "FDFilter";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public FilterFieldGroup (IDocument document, IRowCollection parent, IRow parentRow, bool template) : base ( document, parent, parentRow, template) 
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FilterFieldGroup";
			documentTypeName_ = "FDFilter";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public FilterFieldGroup(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base (manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FilterFieldGroup";
			documentTypeName_ = "FDFilter";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public FilterFieldGroup(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base (manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FilterFieldGroup";
			documentTypeName_ = "FDFilter";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Must run from every constructor: it creates the field objects that the typed properties
		/// read, and those properties throw NullReferenceException if it has not run.
		/// </summary>
		private void initRow (IRowCollection parent, IRow parentRow) 
		{
			this.rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0JPRgNGD0L/Qv9CwINC/0L7Qu9C10Lkg0YTQuNC70YzRgtGA0LA=");
			if (document_ != null && !isTemplate_ ) rowtemplate = base.Document.GetRowTemplate("FilterFieldGroup");
			/*MLSTART*/
			this.fieldRemove("ParentRowID");

			// onload stays raised for all field creation and is lowered only at the end of the
			// method.
			this.onload = true;

			summary_template_ = "";

			// Default values are passed as constructor params: 0 for Sequence, empty strings for
			// Name and Caption, and -1 for AllowIgnore.
			object[] Sequenceparams = new object[]{0};
			Sequence_ = new FieldInt(F_N_Sequence, Sequenceparams);
			Sequence_.CodeName = "Int"; 
			Sequence_.AllowDBNull = false;
			Sequence_.Caption = SystemUtils.StringFromBase64String("0J/QvtGB0LvQtdC00L7QstCw0YLQtdC70YzQvdC+0YHRgtGM");
			Sequence_.ParentRow = this;
			this.fieldAdd(F_N_Sequence, Sequence_);

			object[] Nameparams = new object[]{string.Empty};
			Name_ = new FieldString(F_N_Name, Nameparams);
			Name_.MaxLength = 64; 
			Name_.CodeName = "String"; 
			Name_.AllowDBNull = false;
			Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			Name_.ParentRow = this;
			this.fieldAdd(F_N_Name, Name_);

			object[] Captionparams = new object[]{string.Empty};
			Caption_ = new FieldStringLocalized(F_N_Caption, Captionparams);
			Caption_.MaxLength = 255; 
			Caption_.CodeName = "MultiLanguageString"; 
			Caption_.AllowDBNull = true;
			Caption_.Caption = SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
			Caption_.ParentRow = this;
			this.fieldAdd(F_N_Caption, Caption_);

			object[] AllowIgnoreparams = new object[]{-1};
			AllowIgnore_ = new FieldEnum(F_N_AllowIgnore, AllowIgnoreparams);
			// The Boolean lookup table is attached only when a manager is available; without one
			// the enum field gets no DataTable.
			if (this.Manager != null)
			{
				AllowIgnore_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", false);
			}

			AllowIgnore_.CodeName = "Boolean"; 
			AllowIgnore_.AllowDBNull = false;
			AllowIgnore_.Caption = SystemUtils.StringFromBase64String("0JzQvtC20L3QviDQvtGC0LrQu9GO0YfQsNGC0Yw=");
			AllowIgnore_.ParentRow = this;
			this.fieldAdd(F_N_AllowIgnore, AllowIgnore_);

			// Without a parent, or for a template, FilterFieldCollection stays null and PieceByKey
			// returns null.
			if (parent != null && !this.isTemplate_)
			{
				FilterFieldCollection_ = new FilterFieldCollection(FilterFieldKey, ((Document)parent.Document), this);
				this.PieceCollectionAdd(FilterFieldKey, FilterFieldCollection_);
			}

			if (this.FieldByName("ParentTreeRowID") != null)
			{
				// A row with no tree parent gets Guid.Empty, not null, in ParentTreeRowID.
				this.FieldByName("ParentTreeRowID").FieldValue = (this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID);
			}

			// The row is subscribed only if the document implements IObjectSubscriber.
			if (this.Document is IObjectSubscriber)
				((IObjectSubscriber)this.Document).SubScribe_Row(this);

			this.onload = false;

			/*MLEND*/
		}

		//Сохраняет объект
		public override bool Save(bool recursive)
		{
			// Template rows skip base.Save and report true; the manual hooks run in both cases.
			bool result = true;

			BeforeSave_ManualCode();

			/*MLSTART*/
			if (!this.isTemplate_)
			{
				result = base.Save(recursive);
			}
			/*MLEND*/

			AfterSave_ManualCode(recursive);

			return result;
		}

		//Сохраняет объект
		public override bool Save()
		{
			bool result = true;

			BeforeSave_ManualCode();

			/*MLSTART*/
			if (!this.isTemplate_)
			{
				// The parameterless Save passes false to AfterSave_ManualCode because no recursive
				// flag exists here.
				result = base.Save();
			}
			/*MLEND*/
			AfterSave_ManualCode(false);

			return result;
		}

		public override IRowCollection PieceByKey(string Key)
		{
			/*MLSTART*/
			if (this.isTemplate_) return null;

			// The switch is case-sensitive: only the exact "FilterField" returns the child
			// collection, and any other key, or a blank one, returns null.
			if (string.IsNullOrWhiteSpace(Key)) return null;

			switch (Key)
			{
				case FilterFieldKey:
					return FilterFieldCollection_;
				default:
					return null;
			}
			/*MLEND*/
		}

		string IRow.Summary 
		{
			get 
			{
				return Summary;
			}
		}

		//Краткая информация о строке
		public override string Summary 
		{
			get 
			{
				/*MLSTART*/
				if (this.isTemplate_) return this.TypeName;
				// Order: a template returns TypeName. Otherwise a non-blank summary_template_ is
				// tried first (initRow sets it to empty), then the field concatenation, then the
				// fallbacks below.
				string result = String.Empty;

				if (!string.IsNullOrWhiteSpace(this.summary_template_))
				{
					result = this.CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}

				// Each non-empty field adds its view text plus a space, so Name "Dates" and
				// Caption "Period" with an empty AllowIgnore give "Dates Period " with a trailing
				// space.
				result = string.Empty
					+ (this.FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ") 
					+ (this.FIELD_Caption.IsEmpty ? string.Empty : Caption_Summary + " ") 
					+ (this.FIELD_AllowIgnore.IsEmpty ? string.Empty : AllowIgnore_Summary + " ") 
					+ string.Empty;

				if (string.IsNullOrWhiteSpace(result))
				{
					// If everything was empty, the raw Name value is used; failing that, the
					// Sequence text, cut to 511 characters when it is 512 or longer.
					if (this.FieldKeys.Count > 0)
					{
						IField fld = this.FieldByName(F_N_Name);
						if (fld != null && fld.FieldValue != null)
						{
							result = fld.FieldValue.ToString();
						}
						else
						{
							if (Sequence_Summary != null)
								if (Sequence_Summary.Length < 512)
									result = Sequence_Summary;
								else
									result = Sequence_Summary.Substring(0,511);
						}
					}
				}

				// The manual hook currently returns the text unchanged.
				result = GetSummary_ManualCode(result);
				return result;
			}
			/*MLEND*/
		}

		/// <summary>
		/// Делает копию строки
		/// </summary>
		public override IRow Copy()
		{
			// The copy is built through the full constructor with template false, so it runs
			// initRow and gets its own fields before isCopy_ is set and CopyTo copies values into
			// it.
			IRow newrow = new FilterFieldGroup(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);

			((FilterFieldGroup)newrow).isCopy_ = true;
			/*MLSTART*/
			this.CopyTo(newrow);
			/*MLEND*/
			
			return newrow;
		}

		/// <summary>
		/// Копирует значения полей строки в другую строку
		/// </summary>
		/// <param name="row">Строка в которую копируются значения полей</param>
		public override void CopyTo(IRow row)
		{
			// Adds nothing to the base copy; the child collection is not copied here.
			base.CopyTo(row);
		}

		//Возвращает ссылки на все поля документа
		protected override void loadFieldsBack() 
		{
			// Each cast throws InvalidCastException if the stored field under that name has a
			// different type.
			Sequence_ = (FieldInt)this.fieldcollection[F_N_Sequence];
			Name_ = (FieldString)this.fieldcollection[F_N_Name];
			Caption_ = (FieldStringLocalized)this.fieldcollection[F_N_Caption];
			AllowIgnore_ = (FieldEnum)this.fieldcollection[F_N_AllowIgnore];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			// Re-reads the child collection from the base's piece storage under the same key that
			// initRow used.
			FilterFieldCollection_ = (FilterFieldCollection)PieceCollection_[FilterFieldKey];
			base.loadCollectionBack();
		}

		/// <summary>
		/// True because Caption is a FieldStringLocalized.
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get
			{
				/*MLSTART*/
				return true;
				/*MLEND*/
			}
		}

		public override bool IsLoggable
		{
			get
			{
				/*MLSTART*/
				return false;
				/*MLEND*/
			}
		}

		/// <summary>
		/// The target then shares this row's collection object rather than a copy; row_in must be a
		/// FilterFieldGroup, otherwise the as-cast yields null and the assignment throws
		/// NullReferenceException.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			(row_in as FilterFieldGroup).FilterFieldCollection_ = this.FilterFieldCollection_;
			base.setCollectionInCopy(row_in);
		}

		#region Manual code region
		/// <summary>
		/// The manual hooks are empty; they are called at fixed points in the constructors, Summary
		/// and Save.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}

		protected void AfterConstructor_ManualCode()
		{
		}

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
	}
}

/*
 * Defines one row of division data with three fields: a localized name, a reference to another
 * document of type "STDLegalEntity", and a localized note. Every constructor runs the before-hook,
 * sets the type names, calls initRow to build and register the field objects, then runs the
 * after-hook; the typed properties read and write through those field objects. Summary builds
 * display text from the fields' view values, and Copy creates a sibling row and lets
 * loadFieldsBack rebind the private field references. STDivisionMain_Constants holds the field and
 * filter name strings and builds localized journal column lists from resource managers.
 */
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using System.Data.SqlTypes;
using System.Globalization;
using BELLERIA.Common;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.STDDivisions
{
	/// <summary>
	/// STDivisionMainCollection.NewRow creates instances through the constructor that takes a Guid,
	/// and its getTemplateRow uses the one that takes a parent tree row.
	/// </summary>
	public class STDivisionMain : Row, IRow, IRowEvents
	{
		#region IRow
		/// <summary>
		/// Set in initRow only when a document is present and the row is not a template; otherwise
		/// it stays null.
		/// </summary>
		protected IRow rowtemplate;
		#endregion



		#region  Имя поля - Наименование (Variant: BELLERIA.Objects.STDDivisions.STDivisionMain.@DivisionName)
		/// <summary>
		/// The same key is used to register the field in initRow and to look it up again in
		/// loadFieldsBack, so both must agree.
		/// </summary>
		public const string F_N_DivisionName = "DivisionName";
		/// <summary>
		/// Null until initRow creates it; loadFieldsBack later replaces it with the instance held
		/// in the field collection.
		/// </summary>
		private FieldStringLocalized DivisionName_ = null;
		public FieldStringLocalized FIELD_DivisionName
		{
			get { return DivisionName_; }
		}

		/// <summary> Наименование (Summary)</summary>
		public string DivisionName_Summary
		{
			// A null view value gives an empty string; otherwise the value is turned into text by
			// concatenating it with an empty string.
			get { return (FIELD_DivisionName.ViewValue==null? string.Empty : ""+FIELD_DivisionName.ViewValue); }
		}


		public string DivisionName
		{
			get { return DivisionName_.Value; }
			set
			{
				// Null, empty or whitespace values are stored unchanged and are never cut; for
				// example, 300 spaces are kept whole.
				if (String.IsNullOrWhiteSpace(value))
				{
					DivisionName_.Value = value;
				}
				else
				{
					// Cuts text to the field's MaxLength of 128 set in initRow: a 200-character
					// name keeps its first 128 characters.
					DivisionName_.Value = (value.Length > 128 ? value.Substring(0,128) : value);
				}
			}
		}
		#endregion


		#region  Имя поля - Юридическое лицо (Variant: BELLERIA.Objects.STDDivisions.STDivisionMain.@DivisionsEntityRef)
		public const string F_N_DivisionsEntityRef = "DivisionsEntityRef";
		private BELLERIA.BLL.Fields.GalbeTec DivisionsEntityRef_ = null;
		public BELLERIA.BLL.Fields.GalbeTec FIELD_DivisionsEntityRef
		{
			get { return DivisionsEntityRef_; }
		}

		/// <summary> Юридическое лицо (Summary)</summary>
		public string DivisionsEntityRef_Summary
		{
			get { return (FIELD_DivisionsEntityRef.ViewValue==null? string.Empty : ""+FIELD_DivisionsEntityRef.ViewValue); }
		}


		public IDocument DivisionsEntityRef
		{
			// The reference is exposed as an IDocument, and reads and writes go straight to the
			// reference field's Value.
			get { return DivisionsEntityRef_.Value; }
			set { DivisionsEntityRef_.Value = value; }
		}
		#endregion


		#region  Имя поля - Примечание (Variant: BELLERIA.Objects.STDDivisions.STDivisionMain.@DivisionNote)
		public const string F_N_DivisionNote = "DivisionNote";
		private FieldMemoLocalized DivisionNote_ = null;
		public FieldMemoLocalized FIELD_DivisionNote
		{
			get { return DivisionNote_; }
		}

		/// <summary> Примечание (Summary)</summary>
		public string DivisionNote_Summary
		{
			get { return (FIELD_DivisionNote.ViewValue==null? string.Empty : ""+FIELD_DivisionNote.ViewValue); }
		}


		public string DivisionNote
		{
			get { return DivisionNote_.Value; }
			set { DivisionNote_.Value = value; }
		}
		#endregion








		#region Конструкторы
		/// <summary>
		/// Only this constructor sets isNew and assigns an ID. The ID is written after initRow so
		/// the field collection already exists.
		/// </summary>
		public STDivisionMain(IRowCollection parent, IRow parentRow , Guid IDnew)
		: base(parent, parentRow)
		{
			#region manual_code_SetConstructor_New
			BeforeConstructor_ManualCode();
			#endregion // manual_code_SetConstructor_New

			typeName_ = "STDivisionMain";
			documentTypeName_ = "STDDivisions";
			isNew = true;

			initRow(parent, parentRow);

			// initRow clears onload when it finishes, so the flag is raised again here just for
			// the ID assignment and then cleared.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;

			#region manual_code_SetConstructor_New
			AfterConstructor_ManualCode();
			#endregion // manual_code_SetConstructor_New
		}

		/// <summary>
		/// Leaves the ID and isNew untouched, unlike the constructor that takes a Guid.
		/// </summary>
		public STDivisionMain(IRowCollection parent, IRow parentRow)
		: base(parent, parentRow)
		{
			#region manual_code_Constructor0
			BeforeConstructor_ManualCode();
			#endregion // manual_code_Constructor0

			typeName_ = "STDivisionMain";
			documentTypeName_ = "STDDivisions";
			initRow(parent, parentRow);

			#region manual_code_Constructor0
			AfterConstructor_ManualCode();
			#endregion // manual_code_Constructor0
		}

		public STDivisionMain(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
		: base(parent, parentRow, parentTreeRow)
		{
			#region manual_code_Constructor1
			BeforeConstructor_ManualCode();
			#endregion // manual_code_Constructor1

			typeName_ = "STDivisionMain";
			documentTypeName_ = "STDDivisions";
			initRow(parent, parentRow);

			#region manual_code_Constructor1
			AfterConstructor_ManualCode();
			#endregion // manual_code_Constructor1
		}

		public STDivisionMain(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
		: base(document, parent, parentRow, parentTreeRow, template)
		{
			#region manual_code_Constructor2
			BeforeConstructor_ManualCode();
			#endregion // manual_code_Constructor2

			typeName_ = "STDivisionMain";
			documentTypeName_ = "STDDivisions";
			initRow(parent, parentRow);

			#region manual_code_Constructor2
			AfterConstructor_ManualCode();
			#endregion // manual_code_Constructor2
		}

		public STDivisionMain(IDocument document, IRowCollection parent, IRow parentRow, bool template)
		: base(document, parent, parentRow, template)
		{
			#region manual_code_Constructor3
			BeforeConstructor_ManualCode();
			#endregion // manual_code_Constructor3

			typeName_ = "STDivisionMain";
			documentTypeName_ = "STDDivisions";
			initRow(parent, parentRow);

			#region manual_code_Constructor3
			AfterConstructor_ManualCode();
			#endregion // manual_code_Constructor3
		}

		/// <summary>
		/// Copy uses this constructor, passing the source row's manager, document, parent rows and
		/// type name with template set to false.
		/// </summary>
		public STDivisionMain(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
		: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			#region manual_code_Constructor4
			BeforeConstructor_ManualCode();
			#endregion // manual_code_Constructor4

			typeName_ = "STDivisionMain";
			documentTypeName_ = "STDDivisions";
			initRow(parent, parentRow);

			#region manual_code_Constructor4
			AfterConstructor_ManualCode();
			#endregion // manual_code_Constructor4
		}

		public STDivisionMain(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
		: base(manager, document, parent, parentRow, template, typeName)
		{
			#region manual_code_Constructor5
			BeforeConstructor_ManualCode();
			#endregion // manual_code_Constructor5

			typeName_ = "STDivisionMain";
			documentTypeName_ = "STDDivisions";
			initRow(parent, parentRow);

			#region manual_code_Constructor5
			AfterConstructor_ManualCode();
			#endregion // manual_code_Constructor5
		}

		#endregion // Конструкторы

		#region init & load
		/// <summary>
		/// Field setup runs with onload set from this point until the last line. The three fields
		/// are created, configured and added in order, then the parent tree link is filled in, and
		/// the document subscription comes last, after every field is registered.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Row;
			current_caption_ = SystemUtils.StringFromBase64String("0J7RgdC90L7QstC90YvQtSDQtNCw0L3QvdGL0LU=");
			if (document_ != null && !isTemplate_) rowtemplate = this.Document.GetRowTemplate("STDivisionMain");
			// Drops the ParentRowID field inherited from the base before this row adds its own
			// fields.
			fieldRemove("ParentRowID");
			onload = true;
			summary_template_ = "";



			#region [RUS] Наименование[ENG] DivisionName
			{
				object[] param = new object[]{
							string.Empty
				};
				DivisionName_ = new FieldStringLocalized(F_N_DivisionName, param);
				DivisionName_.MaxLength = 128;
				DivisionName_.CodeName = "MultiLanguageString";
				// The name is the only one of the three fields that disallows DB null; the entity
				// reference and the note allow it.
				DivisionName_.AllowDBNull = false;
				DivisionName_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
				DivisionName_.ParentRow = this;

				fieldAdd(F_N_DivisionName, DivisionName_);

			}
			#endregion // DivisionName

			#region [RUS] Юридическое лицо[ENG] DivisionsEntityRef
			{
				// The "STDLegalEntity" type name passed here matches the DocumentTypeName
				// attribute set on the journal columns in STDivisionMain_Constants, so the two
				// must change together.
				object[] param = new object[]{
					"STDLegalEntity",
					this,
					Guid.Empty
				};
				DivisionsEntityRef_ = new GalbeTec(F_N_DivisionsEntityRef, param);
				DivisionsEntityRef_.CodeName = "DocumentReference";
				DivisionsEntityRef_.AllowDBNull = true;
				DivisionsEntityRef_.Caption = SystemUtils.StringFromBase64String("0K7RgNC40LTQuNGH0LXRgdC60L7QtSDQu9C40YbQvg==");
				DivisionsEntityRef_.ParentRow = this;

				fieldAdd(F_N_DivisionsEntityRef, DivisionsEntityRef_);

			}
			#endregion // DivisionsEntityRef

			#region [RUS] Примечание[ENG] DivisionNote
			{
				object[] param = new object[]{
							string.Empty
				};
				DivisionNote_ = new FieldMemoLocalized(F_N_DivisionNote, param);
				DivisionNote_.CodeName = "MultiLanguageMemo";
				DivisionNote_.AllowDBNull = true;
				DivisionNote_.Caption = SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40Y8=");
				DivisionNote_.ParentRow = this;

				fieldAdd(F_N_DivisionNote, DivisionNote_);

			}
			#endregion // DivisionNote

			if (parent!=null && !isTemplate_)
			{
			}

			// The field is set only when the base supplies it; with no parent tree row it gets
			// Guid.Empty.
			if (this.FieldByName("ParentTreeRowID") != null)
			{
				this.FieldByName("ParentTreeRowID").FieldValue = (this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID);
			}


			// Subscription happens only when the document implements IObjectSubscriber, and only
			// after all three fields are added.
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}

			onload = false;
		}
		#endregion // init & load

		#region Store methods

		/// <summary>
		/// The manual hooks run even for template rows, but the base save is skipped for them, so a
		/// template row always reports true.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool result = true;

			#region manual_code_Save_Recursive
			BeforeSave_ManualCode();
			#endregion // manual_code_Save_Recursive

			if (!isTemplate_)
			{
				result &= base.Save(recursive);
			}

			#region manual_code_Save_Recursive
			// The recursive flag is handed to the after-save hook, whose parameter is named
			// result.
			AfterSave_ManualCode(recursive);
			#endregion // manual_code_Save_Recursive

			return result;
		}

		/// <summary>
		/// Same sequence as the recursive overload, except that the after-save hook always receives
		/// false.
		/// </summary>
		public override bool Save()
		{
			bool result = true;

			#region manual_code_Save
			BeforeSave_ManualCode();
			#endregion //manual_code_Save

			if (!isTemplate_)
			{
				result &= base.Save();
			}

			#region manual_code_Save
			AfterSave_ManualCode(false);
			#endregion //manual_code_Save

			return result;
		}
		#endregion

		#region piece methods
		public override IRowCollection PieceByKey(string Key)
		{
			#region manual_code_PeaceByKey

			if (isTemplate_)
				return null;

			if (string.IsNullOrWhiteSpace(Key))
				return null;
			else
			{
				string result = Key;
			}

			#endregion // manual_code_PeaceByKey

			return null;
		}
		#endregion // piece methods

		string IRow.Summary
		{
			get { return Summary; }
		}

		/// <summary>
		/// Tries, in order, the type name for templates, then the calculated template text, then
		/// the joined field summaries, then a fallback. The manual hook gets the final say on every
		/// path except the template one.
		/// </summary>
		public override string Summary
		{
			get
			{
				if(isTemplate_)return base.TypeName;

				string result = string.Empty;

				#region Шаблон
				// initRow sets summary_template_ to an empty string, so this branch runs only if
				// the template is assigned later.
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{

				result = CalculatedSummary(summary_template_);
				if (!string.IsNullOrWhiteSpace(result))
				{
							return result;
				}
				}
				#endregion

				// Each non-empty field adds its summary plus a trailing space: a name "Sales", an
				// empty reference and a note "Main" give "Sales Main ".
				result = string.Empty
				+ (FIELD_DivisionName.IsEmpty?string.Empty:DivisionName_Summary + " ")
				+ (FIELD_DivisionsEntityRef.IsEmpty?string.Empty:DivisionsEntityRef_Summary + " ")
				+ (FIELD_DivisionNote.IsEmpty?string.Empty:DivisionNote_Summary + " ")
				+ ""
				;

				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						// Looks up a field literally named "Name", which initRow does not add, so
						// the result depends on what the base row provides.
						IField f = FieldByName("Name");
						if (f != null && f.FieldValue != null)
						{
							result = f.FieldValue.ToString();
						}
						else
						{
							#region DivisionName
							if (DivisionName_Summary != null)
							{
								// Long text is cut to 511 characters: a 600-character summary
								// yields its first 511, while a 511-character summary is kept
								// whole.
								if (DivisionName_Summary.Length < 512) result = DivisionName_Summary;
								else result = DivisionName_Summary.Substring(0, 511);
							}
							#endregion
						}
					}
				}
				result = GetSummary_ManualCode(result);

				return result;
			}
		}

		#region Copy Row
		public override IRow Copy()
		{
			// The copy is marked isCopy_ before CopyTo runs, so the copy logic already sees the
			// flag.
			IRow newRow = new STDivisionMain(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, TypeName) ;
			((STDivisionMain)newRow).isCopy_ = true;
			CopyTo(newRow);

			return newRow;
		}

		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// Points the typed field references at the instances stored in fieldcollection under the
		/// same keys, so the properties use those objects rather than the ones initRow created. A
		/// field of another type under one of these keys makes the cast throw InvalidCastException.
		/// </summary>
		protected override void loadFieldsBack()
		{
			DivisionName_ = (FieldStringLocalized)this.fieldcollection[F_N_DivisionName];
			DivisionsEntityRef_ = (GalbeTec)this.fieldcollection[F_N_DivisionsEntityRef];
			DivisionNote_ = (FieldMemoLocalized)this.fieldcollection[F_N_DivisionNote];

			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		#endregion // Copy Row

		/// <summary>
		/// Fixed values that do not depend on the row's data.
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get
			{
				return true;
			}
		}

		public override bool IsLoggable
		{
			get
			{
				return false;
			}
		}

		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

		#region ServiceMethods

		/// <summary>
		/// Empty hooks that every constructor calls at its start and end, and that the save methods
		/// and Summary call as well; GetSummary_ManualCode returns its input unchanged.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{ }
		protected void AfterConstructor_ManualCode()
		{ }

		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}
		protected void BeforeSave_ManualCode()
		{ }
		protected void AfterSave_ManualCode(bool result)
		{ }

		#endregion
	}
	#region Ссылка на строку
	/// <summary>
	/// Holds the field name strings used for lookups and filters. The entity reference filters on
	/// "DivisionsEntityRef_ID", while the other two fields filter on their own names.
	/// </summary>
	public static class STDivisionMain_Constants
	{
		public const string STDivisionMain_TypeName = "STDivisionMain";
		public const string DivisionName = "DivisionName";
		public const string DivisionName_Filter = "DivisionName";

		public const string DivisionsEntityRef = "DivisionsEntityRef";
		public const string DivisionsEntityRef_Filter = "DivisionsEntityRef_ID";

		public const string DivisionNote = "DivisionNote";
		public const string DivisionNote_Filter = "DivisionNote";

		/// <summary>
		/// Reads "Caption" from the Document resource class; with a null culture, ResourceManager
		/// falls back to the current UI culture.
		/// </summary>
		public static string STDivisionMain_Caption(CultureInfo Culture)
		{
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.STDDivisions.Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}

		/// <summary>
		/// Starts from the system's default columns and appends name, entity reference and note
		/// columns, with headers taken from the STDivisionMain_DefView resources. Each column
		/// carries the culture name, or null when no culture is given.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			List<IFDJournalParameterColumn> result = (BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false));
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.STDDivisions.Resources.STDivisionMain_DefView.ResourceManager;
			column = new FDJournalParameterColumn("DivisionName"
				,rm.GetString("DivisionName", culture)
				,ColumnSortType.None
				,culture != null ? culture.Name : null
				,false
				,true
				, DbType.String
				, typeof(BELLERIA.BLL.Fields.FieldStringLocalized)
				);
			result.Add(column);
			column = new FDJournalParameterColumn("DivisionsEntityRef"
				,rm.GetString("DivisionsEntityRef", culture)
				,ColumnSortType.None
				,culture != null ? culture.Name : null
				,false
				,true
				, DbType.String
				, typeof(BELLERIA.BLL.Fields.GalbeTec)
				);
			// Tags the reference column with the document type it points to, matching the type
			// used when the field is created in initRow.
			column.CustomAttributeSet("DocumentTypeName"
				, "STDLegalEntity");
			result.Add(column);
			column = new FDJournalParameterColumn("DivisionNote"
				,rm.GetString("DivisionNote", culture)
				,ColumnSortType.None
				,culture != null ? culture.Name : null
				,false
				,true
				, DbType.String
				, typeof(BELLERIA.BLL.Fields.FieldMemoLocalized)
				);
			result.Add(column);

			return result;
		}
		/// <summary>
		/// Builds the same kind of list from the viewSTDivisionMain resources but adds only the
		/// name and entity reference columns, without the note.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetViewColumns_viewSTDivisionMain(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			List<IFDJournalParameterColumn> result = (BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false));
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.STDDivisions.Resources.viewSTDivisionMain.ResourceManager;
			column = new FDJournalParameterColumn("DivisionName"
				,rm.GetString("DivisionName", culture)
				,ColumnSortType.None
				,culture != null ? culture.Name : null
				,false
				,true
				, DbType.String
				, typeof(BELLERIA.BLL.Fields.FieldStringLocalized)
				);
			result.Add(column);
			column = new FDJournalParameterColumn("DivisionsEntityRef"
				,rm.GetString("DivisionsEntityRef", culture)
				,ColumnSortType.None
				,culture != null ? culture.Name : null
				,false
				,true
				, DbType.String
				, typeof(BELLERIA.BLL.Fields.GalbeTec)
				);
			column.CustomAttributeSet("DocumentTypeName"
				, "STDLegalEntity");
			result.Add(column);

			return result;
		}
	}
	#endregion Ссылка на строку
}

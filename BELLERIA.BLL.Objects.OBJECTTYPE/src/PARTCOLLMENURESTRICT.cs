/*
 * Defines one row type of the OBJECTTYPE document, holding three fields: an integer Sequence, a
 * required reference to a PARTCOLLMENU row in the same document, and a Boolean-enumerated AllowIt.
 * Every constructor runs the same sequence: the BeforeConstructor hook, setting the type names,
 * initRow to build and register the fields, then the AfterConstructor hook. The reference field's
 * lookup list is narrowed twice. A fixed default filter limits it to the current DocumentID. A
 * filter event adds a condition taken from the parent STRUCTRESTRICTION row. Save, Summary and
 * Copy wrap the base Row behaviour with template checks and overridable hooks.
 */
using System;
using System.Collections.Generic;
using BELLERIA.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    public class PARTCOLLMENURESTRICT : Row, IRow, IRowEvents
    {
		/// <summary>
		/// Filled by initRow only when the row belongs to a document and is not itself a template;
		/// otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;

				/// <summary>
				/// These names are the keys passed to fieldAdd and looked up again in
				/// loadFieldsBack, so renaming one breaks the rebinding of the typed field
				/// references.
				/// </summary>
				public const System.String F_N_Sequence = "Sequence";
				public const System.String F_N_TheCOLLMenu = "TheCOLLMenu";
				public const System.String F_N_AllowIt = "AllowIt";

		public FieldInt FIELD_Sequence
		{
			get
			{
				return this.Sequence_; 
			}
		}

		/// <summary>
		/// Each *_Summary property yields the field's display value as text, or an empty string
		/// when ViewValue is null, so callers never receive null.
		/// </summary>
		public System.String Sequence_Summary
		{
			get
			{
				return FIELD_Sequence.ViewValue == null ? String.Empty : FIELD_Sequence.ViewValue.ToString();
			}
		}

		public System.Int32 Sequence
		{
			get
			{
				return this.Sequence_.Value;
			}
			set
			{
				this.Sequence_.Value = value;
			}
		}

		public FieldRow FIELD_TheCOLLMenu
		{
			get
			{
				return this.TheCOLLMenu_; 
			}
		}

		public System.String TheCOLLMenu_Summary
		{
			get
			{
				return FIELD_TheCOLLMenu.ViewValue == null ? String.Empty : FIELD_TheCOLLMenu.ViewValue.ToString();
			}
		}

		/// <summary>
		/// The setter stores the row object itself in the FieldRow, which was created with
		/// Guid.Empty as its initial value.
		/// </summary>
		public IRow TheCOLLMenu
		{
			get
			{
				return (IRow)this.TheCOLLMenu_.Value;
			}
			set
			{
				this.TheCOLLMenu_.Value = (IRow)value;
			}
		}

		public FieldEnum FIELD_AllowIt
		{
			get
			{
				return this.AllowIt_; 
			}
		}

		public System.String AllowIt_Summary
		{
			get
			{
				return FIELD_AllowIt.ViewValue == null ? String.Empty : FIELD_AllowIt.ViewValue.ToString();
			}
		}

		/// <summary>
		/// The FieldEnum stores an Int32, so the getter casts it to enumBoolean and the setter
		/// casts back. initRow starts the field at -1.
		/// </summary>
		public enumBoolean AllowIt
		{
			get
			{
				return (enumBoolean)this.AllowIt_.Value;
			}
			set
			{
				this.AllowIt_.Value = (System.Int32)value;
			}
		}

		/// <summary>
		/// These stay null until initRow assigns them; the typed properties above dereference them
		/// without a null check.
		/// </summary>
		private FieldInt Sequence_ = null;
		private FieldRow TheCOLLMenu_ = null;
		private FieldEnum AllowIt_ = null;

		/// <summary>
		/// Creates a new row with a caller-chosen ID. The ID is written while onload is true, the
		/// same flag initRow raises while it fills in fields.
		/// </summary>
		public PARTCOLLMENURESTRICT(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PARTCOLLMENURESTRICT";
			documentTypeName_ = "OBJECTTYPE";
			isNew = true;

			initRow(parent, parentRow);
			this.onload = true;
			this.FieldByName("ID").FieldValue = IDnew;
			this.onload = false;
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The remaining constructors differ only in which base overload they call. Unlike the ID
		/// constructor, they do not set isNew or assign an ID.
		/// </summary>
		public PARTCOLLMENURESTRICT(IRowCollection parent, IRow parentRow)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PARTCOLLMENURESTRICT";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public PARTCOLLMENURESTRICT(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PARTCOLLMENURESTRICT";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public PARTCOLLMENURESTRICT(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PARTCOLLMENURESTRICT";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public PARTCOLLMENURESTRICT(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PARTCOLLMENURESTRICT";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public PARTCOLLMENURESTRICT(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PARTCOLLMENURESTRICT";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public PARTCOLLMENURESTRICT(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PARTCOLLMENURESTRICT";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Builds and registers the three fields in a fixed order, with onload raised for the whole
		/// build. Reference and enum setup read Manager and DocumentID, so the base constructor
		/// must already have set them.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;

			current_caption_ = SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQvNC10YLQvtC00L7QsiDRgNCw0LfQtNC10LvQsA==");
			if (document_ != null && !isTemplate_) rowtemplate = base.Document.GetRowTemplate("PARTCOLLMENURESTRICT");
			onload = true;

			summary_template_ = "";

			Sequence_ = new FieldInt(F_N_Sequence, 0);
			Sequence_.CodeName = "Int";
			Sequence_.AllowDBNull = false;
			Sequence_.Caption = SystemUtils.StringFromBase64String("4oSWINC/L9C/");
			Sequence_.ParentRow = this;
			fieldAdd(F_N_Sequence, Sequence_);

			// The initial value is Guid.Empty, meaning no menu is selected yet. AllowDBNull is
			// false, so a value is required.
			TheCOLLMenu_ = new FieldRow(F_N_TheCOLLMenu, Guid.Empty, this.Manager, "PARTCOLLMENU", "OBJECTTYPE", this);
			// Fixed filter: candidate menus must have a DocumentID equal to this row's own
			// DocumentID.
			TheCOLLMenu_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal, this.DocumentID);
			TheCOLLMenu_.CodeName = "RowReference";
			TheCOLLMenu_.AllowDBNull = false;
			TheCOLLMenu_.Caption = SystemUtils.StringFromBase64String("0JzQtdGC0L7QtCDRgNCw0LfQtNC10LvQsA==");
			TheCOLLMenu_.ParentRow = this;
			fieldAdd(F_N_TheCOLLMenu, TheCOLLMenu_);
			// Adds a dynamic restriction each time the field asks for its lookup filter; see
			// TheCOLLMenu_OnFieldFilter.
			TheCOLLMenu_.OnFieldFilter += new FieldFilterEvent(TheCOLLMenu_OnFieldFilter);

			AllowIt_ = new FieldEnum(F_N_AllowIt, -1);
			// The Boolean lookup table is attached only when a Manager exists; otherwise the enum
			// field has no DataTable.
			if (Manager != null) AllowIt_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", false);
			AllowIt_.CodeName = "Boolean";
			AllowIt_.AllowDBNull = false;
			AllowIt_.Caption = SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvQ==");
			AllowIt_.ParentRow = this;
			fieldAdd(F_N_AllowIt, AllowIt_);

			if (parent != null && !isTemplate_)
			{
			}
			// ParentTreeRowID is filled only if the base field set has that field; Guid.Empty
			// stands for a row with no tree parent.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID;
			}
			if (base.Document is IObjectSubscriber)
			{
				((IObjectSubscriber)base.Document).SubScribe_Row((IRow)this);
			}
			onload = false;
		}

		/// <summary>
		/// Adds an AND subgroup requiring Row_ParentRowID to equal the RowID of the parent row's
		/// Struct field. The parent must be a STRUCTRESTRICTION, or the cast throws
		/// InvalidCastException.
		/// </summary>
		private void TheCOLLMenu_OnFieldFilter(object sender, FieldFilterArgs e)
		{
			IFDFilterGroup root = e.GetGroup("78287a9338ec4bd19d38046e542c3335", FDFilterGroup_operand.AND, true);
			IFDFilterGroup fgroup = null;
			System.Object val; Guid tid; IFDFilterGroup fg; 
				{
					fg = root.AddFilterGroup(FDFilterGroup_operand.AND, 1, "", "e6bd5d920281441d9a9a1d63718f4ad9");
					val = ((STRUCTRESTRICTION)this.ParentRow).FIELD_Struct.RowID;
					fg.AddFilter("Row_ParentRowID", FDFilter_operand.equal, val);
				}
		}

		/// <summary>
		/// Template rows skip the base save and report true. The Before and After hooks still run
		/// in both cases.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool res = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				res = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return res;
		}

		public override bool Save()
		{
			bool res = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				res = base.Save();
			}
			// The parameterless overload passes false to the AfterSave hook, as a non-recursive
			// save.
			AfterSave_ManualCode(false);
			return res;
		}

		public override IRowCollection PieceByKey(String Key)
		{
			if (isTemplate_) return null;
			else if (String.IsNullOrWhiteSpace(Key)) return null;
			else
			{
				return null;
			}
		}

		string IRow.Summary
		{
			get
			{
				return Summary;
			}
		}

		/// <summary>
		/// Summary is chosen in order: the type name for templates, then a non-blank calculated
		/// summary_template_, then the referenced menu's summary, then the Name field, and finally
		/// the Sequence text.
		/// </summary>
		public override String Summary
		{
			get
			{
				if (isTemplate_) return TypeName;
				else
				{
					String res = String.Empty;
					if (!String.IsNullOrWhiteSpace(summary_template_))
					{
						res = CalculatedSummary(summary_template_);
						if (!String.IsNullOrWhiteSpace(res))
						{
							return res;
						}
					}
					// A selected menu with summary "Main" gives "Main " with a trailing space. An
					// empty reference gives "", which falls through to the next fallbacks.
					res = String.Empty + (FIELD_TheCOLLMenu.IsEmpty ? String.Empty : this.TheCOLLMenu_Summary + " ") + String.Empty;
					if (String.IsNullOrWhiteSpace(res))
					{
						// The fallbacks apply only when the row has at least one field key.
						// Sequence text of 512 characters or more is cut to its first 511.
						if (FieldKeys.Count > 0)
						{
							var p = this.FieldByName("Name");
							if (p != null && p.FieldValue != null)
							{
								res = p.FieldValue.ToString();
							}
							else
							{if (Sequence_Summary != null)
								if (Sequence_Summary.Length < 512)
									res = Sequence_Summary;
								else
									res = Sequence_Summary.Substring(0, 511);}

						}
					}
					// Every non-template result, including the empty string, passes through the
					// GetSummary hook before it is returned.
					res = GetSummary_ManualCode(res);
					return res;
				}
			}
		}

		/// <summary>
		/// The copy is built through the full constructor, so initRow creates fresh fields. It is
		/// flagged isCopy_ before CopyTo transfers the values.
		/// </summary>
		public override IRow Copy()
		{
			IRow row = new PARTCOLLMENURESTRICT(manager_, document_, parent_, base.ParentRow, base.ParentTreeRow, false, base.TypeName);
			((PARTCOLLMENURESTRICT)row).isCopy_ = true;
			CopyTo(row);
			return row;
		}

		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
			
		/// <summary>
		/// Points the typed references back at the field instances now stored in fieldcollection,
		/// so the properties and the base class work on the same objects.
		/// </summary>
		protected override void loadFieldsBack()
		{
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			TheCOLLMenu_ = (FieldRow)fieldcollection[F_N_TheCOLLMenu];
			AllowIt_ = (FieldEnum)fieldcollection[F_N_AllowIt];
            base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
					  base.loadCollectionBack();
		}

		public override bool IsHaveMultilanguageData
		{
			get
			{
				return false;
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

		#region Дополнительные возможности



		/// <summary>
		/// Hook methods: the constructors call Before and AfterConstructor around field setup, Save
		/// calls Before and AfterSave, and Summary passes its result through GetSummary.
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

		#region IRowEvents members

		#endregion

    }
}

/*
 * Defines a list row of a "SELTAREN" document whose one required field, DRAROLIORef, refers to a
 * "QUAVEVIA" document. Every constructor follows the same sequence: the before hook, then type
 * name and document type name, then initRow, then the after hook. initRow creates the field,
 * attaches its lookup filter, fills the parent tree link and subscribes the row with the document
 * when the document is an IObjectSubscriber. Save, Summary and Copy wrap base behaviour with
 * template checks and hook calls. loadFieldsBack rebinds the typed field reference from the field
 * collection.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using System.Xml.Serialization;

namespace BELLERIA.BLL.Objects.SELTAREN
{
	/// <summary>
	/// Row of the list section; each row holds one required reference to a document of type
	/// "QUAVEVIA".
	/// </summary>
	public class SELTAREN_LIST : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set in initRow only when the row has a document and is not itself a template; otherwise
		/// it stays null.
		/// </summary>
		protected IRow rowtemplate;

		#region FIELD: DRAROLIORef

		public const string F_N_DRAROLIORef = "DRAROLIORef";

		/// <summary>
		/// Assigned in initRow and again in loadFieldsBack from fieldcollection, so this typed
		/// reference and the collection entry point to the same field object.
		/// </summary>
		private GalbeTec DRAROLIORef_ = null;

		public GalbeTec FIELD_DRAROLIORef
		{
			get { return DRAROLIORef_; }
		}

		public string DRAROLIORef_Summary
		{
			// Gives an empty string instead of null when ViewValue is null; Summary relies on this
			// when building its text.
			get { return FIELD_DRAROLIORef.ViewValue == null ? string.Empty : FIELD_DRAROLIORef.ViewValue.ToString(); }
		}

		/// <summary>
		/// Reads and writes the field's Value, a document. The field is created with AllowDBNull
		/// set to false.
		/// </summary>
		public IDocument DRAROLIORef
		{
			get { return DRAROLIORef_.Value; }
			set { DRAROLIORef_.Value = value; }
		}

		#endregion

		/// <summary>
		/// NewRow in the collection uses this constructor. It marks the row as new and writes IDnew
		/// into the "ID" field while onload is true, the same flag initRow raises around field
		/// setup.
		/// </summary>
		public SELTAREN_LIST(IRowCollection parent, IRow parentRow, Guid IDnew)
      : base(parent, parentRow)
    {
			BeforeConstructor_ManualCode();

      typeName_ = SELTAREN_LIST_Constants.SELTAREN_LIST_TypeName;
			documentTypeName_ = "SELTAREN";
			isNew = true;

			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;

			AfterConstructor_ManualCode();
		}

    public SELTAREN_LIST(IRowCollection parent, IRow parentRow)
      : base(parent, parentRow)
    {
			BeforeConstructor_ManualCode();

      typeName_ = SELTAREN_LIST_Constants.SELTAREN_LIST_TypeName;
			documentTypeName_ = "SELTAREN";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The tree parent goes to the base constructor; initRow later copies ParentTreeRow.ID into
		/// "ParentTreeRowID" when that field exists.
		/// </summary>
		public SELTAREN_LIST(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();

      typeName_ = SELTAREN_LIST_Constants.SELTAREN_LIST_TypeName;
			documentTypeName_ = "SELTAREN";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}



		/// <summary>
		/// When the base marks the row as a template (isTemplate_), initRow fetches no row
		/// template, Save skips the base save and Summary returns the type name.
		/// </summary>
		public SELTAREN_LIST(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) 
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();

      typeName_ = SELTAREN_LIST_Constants.SELTAREN_LIST_TypeName;
			documentTypeName_ = "SELTAREN";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}


		public SELTAREN_LIST(IDocument document, IRowCollection parent, IRow parentRow, bool template) 
			: base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();

      typeName_ = SELTAREN_LIST_Constants.SELTAREN_LIST_TypeName;
			documentTypeName_ = "SELTAREN";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

    /// <summary>
    /// Copy uses this constructor. The typeName argument goes to the base, but typeName_ is then
    /// overwritten with the list constant.
    /// </summary>
    public SELTAREN_LIST(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
      : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
    {
			BeforeConstructor_ManualCode();

      typeName_ = SELTAREN_LIST_Constants.SELTAREN_LIST_TypeName;
			documentTypeName_ = "SELTAREN";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

    public SELTAREN_LIST(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
      : base(manager, document, parent, parentRow, template, typeName)
    {
			BeforeConstructor_ManualCode();

      typeName_ = SELTAREN_LIST_Constants.SELTAREN_LIST_TypeName;
			documentTypeName_ = "SELTAREN";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

    /// <summary>
    /// Must run after typeName_ and documentTypeName_ are set, as every constructor does.
    /// </summary>
    private void initRow(IRowCollection parent, IRow parentRow)
    {
      rowDataType_ = RowDataType.Collection;
      // The caption is stored Base64-encoded and decoded here at run time.
      current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQv9C40YHQvtC6INCc0J4=");

      // Template rows do not fetch a template of their own.
      if ((document_ != null) && (isTemplate_ == false)) rowtemplate = (IRow)Document.GetRowTemplate(SELTAREN_LIST_Constants.SELTAREN_LIST_TypeName);

      fieldRemove("ParentRowID");

      // onload stays true from here to the end of initRow, covering field creation, the
      // ParentTreeRowID write and the subscription.
      onload = true;
      // An empty template makes Summary skip CalculatedSummary and build the text from
      // DRAROLIORef.
      summary_template_ = "";

// Поля строки.

#region FIELD

			#region FIELD: DRAROLIORef

			#region Создание поля

			object[] DRAROLIORef_param = { "QUAVEVIA", this, Guid.Empty };
			// The parameters are the referenced document type "QUAVEVIA", the owning row and
			// Guid.Empty.
			DRAROLIORef_ = new GalbeTec(F_N_DRAROLIORef, DRAROLIORef_param);
			DRAROLIORef_.CodeName = "DocumentReference";
			DRAROLIORef_.AllowDBNull = false;
			DRAROLIORef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdC00LjRhtC40L3RgdC60LDRjyDQvtGA0LPQsNC90LjQt9Cw0YbQuNGP");

			DRAROLIORef_.ParentRow = this;

			fieldAdd(F_N_DRAROLIORef, DRAROLIORef_);
			#endregion

			#region subscribe on field events
			DRAROLIORef_.OnFieldFilter += new FieldFilterEvent(DRAROLIORef_OnFieldFilter);
			#endregion

			#endregion


#endregion

      // The value is written only when the base created a ParentTreeRowID field. A row with no
      // tree parent gets Guid.Empty.
      if (FieldByName("ParentTreeRowID") != null)
      {
        FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null) ? Guid.Empty : ParentTreeRow.ID;
      }

      // The subscription comes after the field is added, so a subscriber sees the row with
      // DRAROLIORef already present.
      if (this.Document is IObjectSubscriber)
      {
        ((IObjectSubscriber)this.Document).SubScribe_Row(this);
      }

      onload = false;
    }

		#region FIELD EVENTS

		/// <summary>
		/// Builds the lookup filter for DRAROLIORef: it keeps candidates whose DocumentID is null, or
		/// that match the values listed for this field in rows of this type with the same
		/// DocumentID.
		/// </summary>
		void DRAROLIORef_OnFieldFilter(object sender, FieldFilterArgs e)
		{
			// Фильтр по полю DRAROLIORef
			IFDFilterGroup gr1 = e.GetGroup("64d14ab899034298a30afb24f3c407f6", FDFilterGroup_operand.AND, true);

			#region Filters
			IFDFilterGroup filtgr;


		filtgr = gr1.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "e848f4569fcd4d6c802bc512b8ff1395");
		filtgr.AddFilter("DocumentID", FDFilter_operand.not_in_block, null).AddFilterValuesList(SELTAREN_LIST_Constants.SELTAREN_LIST_TypeName, F_N_DRAROLIORef, "DocumentID", FDFilter_operand.equal, DocumentID);
			#endregion
		}
		#endregion


		#region IRow & IRowEvents Members

		#endregion

		/// <summary>
		/// Template rows skip the base save and report true. Both hooks run in every case, and the
		/// after hook receives the recursive flag.
		/// </summary>
		public override bool Save(bool recursive)
    {
      bool result = true;

			BeforeSave_ManualCode();

      if (isTemplate_ == false)
      {
				result = base.Save(recursive);
      }

			AfterSave_ManualCode(recursive);
			return result;
    }
    /// <summary>
    /// Works like Save(recursive), but the after hook receives false.
    /// </summary>
    public override bool Save()
    {
      bool result = true;

			BeforeSave_ManualCode();

      if (isTemplate_ == false)
      {
				result = base.Save();
      }

			AfterSave_ManualCode(false);
			return result;
			
		}
		#region Методы возвращающие коллекции строк

		/// <summary>
		/// Every path returns null, so no key resolves to a child collection of this row.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
    {
      if (isTemplate_) return null;

      if (string.IsNullOrWhiteSpace(Key)) return null;

			return null;
    }
		#endregion

		#region Методы обработки Summary

		/// <summary>
		/// The explicit IRow member forwards to the override, so callers through the interface get
		/// the same text.
		/// </summary>
		string IRow.Summary
		{
			get
			{
				return Summary;
			}
		}

		/// <summary>
		/// Tries these sources in order: the type name for templates, then a non-blank
		/// CalculatedSummary result, then the DRAROLIORef text plus a space, then the "Name" field,
		/// then DRAROLIORef_Summary. The result always passes through GetSummary_ManualCode at the
		/// end. For example, a ViewValue of "X" gives "X ". An empty field with no Name field falls
		/// back to DRAROLIORef_Summary.
		/// </summary>
		public override string Summary
    {
      get
      {
        if (isTemplate_) return TypeName;

				string result = string.Empty;

				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}

			result=string.Empty+
			(FIELD_DRAROLIORef.IsEmpty ? string.Empty : DRAROLIORef_Summary + " ")+string.Empty;

				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						IField fld = FieldByName("Name");
						if (fld != null && fld.FieldValue != null)
						{
							result = fld.FieldValue.ToString();
						}
						else
						{
							// Texts shorter than 512 characters are kept whole. Longer ones are
							// cut to 511, so a 600-character text keeps its first 511 characters.
							if (DRAROLIORef_Summary != null)
								if (DRAROLIORef_Summary.Length < 512)
									result = DRAROLIORef_Summary;
								else
									result = DRAROLIORef_Summary.Substring(0, 511);
						}
					}
				}
				result = GetSummary_ManualCode(result);

				return result;
      }
    }
		#endregion

		#region Методы копирования строк

		/// <summary>
    /// Скопировать строку
    /// </summary>
    /// <returns>Копия строки</returns>
    public override IRow Copy()
    {
      // The copy is built with template false, so it fetches the row template and subscribes like
      // an ordinary row. It is flagged as a copy before base.CopyTo fills it.
      IRow result = new SELTAREN_LIST(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
      ((SELTAREN_LIST)result).isCopy_ = true;
      base.CopyTo(result);
      return result;
    }

		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		#endregion

		#region Методы создания документа
		protected override void loadFieldsBack()
		{
			#region FIELD

			#region FIELD: DRAROLIORef

			// The cast requires the stored entry to be a GalbeTec; this keeps the typed reference
			// in line with the collection after a load.
			DRAROLIORef_ = (GalbeTec)fieldcollection[F_N_DRAROLIORef];
			#endregion

#endregion

			base.loadFieldsBack();
    }

    protected override void loadCollectionBack()
    {
      base.loadCollectionBack();
    }

		public override bool IsHaveMultilanguageData
		{
			get { return false; }
		}

		public override bool IsLoggable
		{
			get { return false; }
		}

		protected override void setCollectionInCopy(Row row_in)
    {
      base.setCollectionInCopy(row_in);
    }
		#endregion

		#region Partial functions

		protected void BeforeConstructor_ManualCode()
		{
		}
		protected void AfterConstructor_ManualCode()
		{
		}
		/// <summary>
		/// Returns its input unchanged, so Summary's result is whatever the earlier steps produced.
		/// </summary>
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}
		protected void BeforeSave_ManualCode()
		{
		}
		/// <summary>
		/// The argument is the recursive flag passed to Save (false from the parameterless Save),
		/// not the outcome of the save.
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
		}
		#endregion
	}
}

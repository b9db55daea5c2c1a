/*
 * Defines PART_EXTENDER, a collection-type row of the OBJECTTYPE document that holds a Target row
 * reference and three string fields: Name, AssemblyName and ClassName. Every constructor sets the
 * type and document names and then calls initRow, which builds the fields while onload is true.
 * Template rows are never saved and expose no nested collections. After a reload or copy,
 * loadFieldsBack re-binds the typed field references by the same F_N_ names that initRow
 * registered.
 */
using System;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.Common;
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Extension of a part (a row of PART).
	/// </summary>
	public class PART_EXTENDER : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set by initRow only when the row has a document and is not itself a template.
		/// </summary>
		protected IRow rowtemplate;
		public const string F_N_Target = "Target";
		private FieldRow Target_ = null;
		public const string F_N_Name = "Name";
		private FieldString Name_ = null;
		public const string F_N_AssemblyName = "AssemblyName";
		private FieldString AssemblyName_ = null;
		public const string F_N_ClassName = "ClassName";
		private FieldString ClassName_ = null;
		/// <summary>
		/// Only this constructor marks the row new and writes its ID. Like initRow's field setup,
		/// the ID write happens with onload held true.
		/// </summary>
		public PART_EXTENDER(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = "PART_EXTENDER";
			documentTypeName_ = "OBJECTTYPE";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}
		public PART_EXTENDER(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "PART_EXTENDER";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public PART_EXTENDER(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "PART_EXTENDER";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public PART_EXTENDER(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "PART_EXTENDER";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public PART_EXTENDER(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "PART_EXTENDER";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public PART_EXTENDER(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "PART_EXTENDER";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public PART_EXTENDER(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "PART_EXTENDER";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Adds the fields in a fixed order. All four allow DB nulls and have no length limit here.
		/// The string fields start as string.Empty.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			// Captions are kept as Base64 text and decoded by SystemUtils at run time.
			current_caption_ = SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC40Y8g0YDQsNC30LTQtdC70LA=");
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("PART_EXTENDER");
			onload = true;
			summary_template_ = "";
			// Points at a GENERATOR_TARGET row of the GENPACKAGE document. It starts at Guid.Empty
			// and gets no default, so it stays empty until assigned.
			Target_ = new FieldRow(F_N_Target, new object[] { Guid.Empty, Manager, "GENERATOR_TARGET", "GENPACKAGE", this });
			Target_.CodeName = "RowReference";
			Target_.AllowDBNull = true;
			Target_.Caption = SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
			Target_.ParentRow = this;
			fieldAdd(F_N_Target, Target_);
			Name_ = new FieldString(F_N_Name, new object[] { string.Empty });
			Name_.CodeName = "String";
			Name_.AllowDBNull = true;
			Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);
			AssemblyName_ = new FieldString(F_N_AssemblyName, new object[] { string.Empty });
			AssemblyName_.CodeName = "String";
			AssemblyName_.AllowDBNull = true;
			AssemblyName_.Caption = SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
			AssemblyName_.ParentRow = this;
			fieldAdd(F_N_AssemblyName, AssemblyName_);
			ClassName_ = new FieldString(F_N_ClassName, new object[] { string.Empty });
			ClassName_.CodeName = "String";
			ClassName_.AllowDBNull = true;
			ClassName_.Caption = SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
			ClassName_.ParentRow = this;
			fieldAdd(F_N_ClassName, ClassName_);
			// Only schemas that contain a ParentTreeRowID field get it set. Guid.Empty stands for
			// no tree parent.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
			// The row is registered only when the document implements IObjectSubscriber.
			if (Document != null && Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			onload = false;
		}

		/// <summary>
		/// Template rows report success without calling base.Save, and the same holds for the
		/// parameterless overload.
		/// </summary>
		public override bool Save(bool recursive)
		{
			if (isTemplate_) return true;
			return base.Save(recursive);
		}

		public override bool Save()
		{
			if (isTemplate_) return true;
			return base.Save();
		}

		/// <summary>
		/// Returns null for every key: for templates, for blank keys and for all others.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			return null;
		}

		string IRow.Summary { get { return Summary; } }

		/// <summary>
		/// Templates return the base type name. Other rows return the calculated summary_template_
		/// result, or empty. Since initRow sets that template to "", the result is empty unless the
		/// template is replaced.
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_) return base.TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result)) return result;
				}
				return result;
			}
		}

		/// <summary>
		/// The copy shares this row's manager, document, parent and parent rows, and is built with
		/// template false. It is flagged isCopy_ before CopyTo fills in the field values.
		/// </summary>
		public override IRow Copy()
		{
			IRow result = new PART_EXTENDER(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((PART_EXTENDER)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Re-reads each typed reference from fieldcollection before the base runs. Without this,
		/// Target_ and the others would still point at the fields created in initRow.
		/// </summary>
		protected override void loadFieldsBack()
		{
			Target_ = (FieldRow)fieldcollection[F_N_Target];
			Name_ = (FieldString)fieldcollection[F_N_Name];
			AssemblyName_ = (FieldString)fieldcollection[F_N_AssemblyName];
			ClassName_ = (FieldString)fieldcollection[F_N_ClassName];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		/// <summary>
		/// Rows of this type carry no multilanguage data and are not logged.
		/// </summary>
		public override bool IsHaveMultilanguageData { get { return false; } }

		public override bool IsLoggable { get { return false; } }

		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}
	}
}

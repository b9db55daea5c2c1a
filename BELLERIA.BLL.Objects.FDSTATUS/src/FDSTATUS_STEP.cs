/*
 * Defines one transition row of a workflow state, carrying a single required reference to another
 * FDSTATUS row. Every constructor sets the type names and calls initRow. initRow creates the field
 * under onload and subscribes the row to the document when the document is an IObjectSubscriber.
 * The Guid constructor then stamps the new ID. The row has no child collections, is excluded from
 * logging, and its summary is the referenced status text.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.FDSTATUS
{
	/// <summary>
	/// One transition of a workflow state (table "Переходы"): the reference NextStatus to the FDSTATUS
	/// row the state may pass on to. Rows live in the FDSTATUS_STEP collection of an FDSTATUS row.
	/// </summary>
	public class FDSTATUS_STEP : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
	{
		/// <summary>
		/// Row template of this type, fetched from the document only for non-template rows that
		/// have a document.
		/// </summary>
		protected IRow rowtemplate;
		public const string F_N_NextStatus = FDSTATUS_STEP_Constants.NextStatus;

		private FieldRow NextStatus_ = null;

		public FieldRow FIELD_NextStatus
		{
			get { return NextStatus_; }
		}

		public string NextStatus_Summary {
			// Gives an empty string when the referenced row has no view value.
			get { return FIELD_NextStatus.ViewValue == null ? String.Empty : FIELD_NextStatus.ViewValue.ToString(); }
		}

		public IRow NextStatus
		{
			get { return NextStatus_.Value; }
			set { NextStatus_.Value = value; }
		}

		public FDSTATUS_STEP(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = FDSTATUS_STEP_Constants.FDSTATUS_STEP_TypeName;
			documentTypeName_ = "FDSTATUS";
			// Marks the row as new before initRow. The ID is written afterwards under onload, so
			// the assignment counts as loading rather than as a user edit.
			isNew = true;
			initRow(parent, parentRow);

			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		public FDSTATUS_STEP(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = FDSTATUS_STEP_Constants.FDSTATUS_STEP_TypeName;
			documentTypeName_ = "FDSTATUS";
			initRow(parent, parentRow);
		}

		public FDSTATUS_STEP(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = FDSTATUS_STEP_Constants.FDSTATUS_STEP_TypeName;
			documentTypeName_ = "FDSTATUS";
			initRow(parent, parentRow);
		}

		public FDSTATUS_STEP(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = FDSTATUS_STEP_Constants.FDSTATUS_STEP_TypeName;
			documentTypeName_ = "FDSTATUS";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Fields are created with onload set, so their defaults are not taken for user edits.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0J/QtdGA0LXRhdC+0LTRiw==");
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate(FDSTATUS_STEP_Constants.FDSTATUS_STEP_TypeName);

			onload = true;
			summary_template_ = "";

			// The reference starts at Guid.Empty and is marked as not allowing null; its caption
			// comes from FDSTATUS_STEP_DefView under the field name.
			NextStatus_ = new FieldRow(F_N_NextStatus, new object[] { Guid.Empty, Manager, "FDSTATUS", "FDSTATUS", this });
			NextStatus_.CodeName = "RowReference";
			NextStatus_.AllowDBNull = false;
			NextStatus_.Caption = Resources.FDSTATUS_STEP_DefView.ResourceManager.GetString(F_N_NextStatus);
			NextStatus_.ParentRow = this;
			fieldAdd(F_N_NextStatus, NextStatus_);

			// ParentTreeRowID is filled only when the row defines it, and it becomes Guid.Empty
			// when there is no tree parent.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? System.Guid.Empty : ParentTreeRow.ID;
			}
			// Subscribes while onload is still true, after the field exists, so the subscriber
			// sees the complete row.
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			onload = false;
		}

		/// <summary>
		/// Template rows are never saved.
		/// </summary>
		public override bool Save(bool recursive)
		{
			// A template reports success by returning true, without calling the base save.
			if (isTemplate_) return true;
			return base.Save(recursive);
		}

		public override bool Save()
		{
			if (isTemplate_) return true;
			return base.Save();
		}

		public override IRowCollection PieceByKey(string Key)
		{
			// Transitions have no child collections, so every key gives null.
			return null;
		}

		string IRow.Summary
		{
			get { return Summary; }
		}

		/// <summary>
		/// The summary is the text of the referenced next status.
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_) return TypeName;
				string result = NextStatus_Summary;
				// Capped at 511 characters: a 600-character status text and a 512-character one
				// both come back as their first 511 characters.
				if (result.Length >= 512) result = result.Substring(0, 511);
				return result;
			}
		}

		public override IRow Copy()
		{
			// Uses the full constructor with template set to false, so the copy is a live row with
			// the same manager, document, collection, parent and tree parent. isCopy_ is set
			// before CopyTo fills in the values.
			IRow result = new FDSTATUS_STEP(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((FDSTATUS_STEP)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		protected override void loadFieldsBack()
		{
			// Rebinds the typed reference to the field object that fieldcollection holds under its
			// name, before the base class continues.
			NextStatus_ = (FieldRow)fieldcollection[F_N_NextStatus];
			base.loadFieldsBack();
		}

		public override bool IsLoggable
		{
			get { return false; }
		}
	}
}

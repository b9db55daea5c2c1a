/*
 * Builds the in-memory row for one log entry of a SydeVo document. Each of the four constructors
 * sets the row's type keys and then calls initRow, which drops the inherited ParentRowID field and
 * creates the ten typed fields with their defaults, lengths and captions. The FIELD_* properties
 * return those same field objects, and loadFieldsBack reads them again from the field collection
 * so the properties and the collection stay in step. Save skips templates, Summary joins the date,
 * part caption and note, and Copy builds a new row with the same owners before copying the values
 * across.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.SydeVo
{
	/// <summary>
	/// One entry of the change log of a SydeVo document ("Object Log"): who (User, a login of
	/// FDUsers) did what (UserAction, an enumLogAction value) when (Date), to which part, and the
	/// status before and after. The rows are written by the database when the document or its rows
	/// are saved; the client only reads them.
	/// </summary>
	public class SydeVo_LOG : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set only by initRow, from the document's template for SydeVo_LOGKey, and only when the
		/// row has a document and is not a template itself; otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;
		/// <summary>
		/// These names are used both to add the fields in initRow and to look them up again in
		/// loadFieldsBack, so each must match its key in the field collection.
		/// </summary>
		public const string F_N_User = SydeVo_LOG_Constants.User;
		public const string F_N_Date = SydeVo_LOG_Constants.Date;
		public const string F_N_UserAction = SydeVo_LOG_Constants.UserAction;
		public const string F_N_PartName = SydeVo_LOG_Constants.PartName;
		public const string F_N_PartCaption = SydeVo_LOG_Constants.PartCaption;
		public const string F_N_StatusID = SydeVo_LOG_Constants.StatusID;
		public const string F_N_Status = SydeVo_LOG_Constants.Status;
		public const string F_N_WasStatusID = SydeVo_LOG_Constants.WasStatusID;
		public const string F_N_WasStatus = SydeVo_LOG_Constants.WasStatus;
		public const string F_N_Note = SydeVo_LOG_Constants.Note;

		/// <summary>
		/// Typed references into the row's field collection. They are null until initRow runs, and
		/// loadFieldsBack replaces them.
		/// </summary>
		private FieldRow User_ = null;
		private FieldDateTime Date_ = null;
		private FieldEnum UserAction_ = null;
		private FieldString PartName_ = null;
		private FieldString PartCaption_ = null;
		private FieldGuid StatusID_ = null;
		private FieldString Status_ = null;
		private FieldGuid WasStatusID_ = null;
		private FieldString WasStatus_ = null;
		private FieldString Note_ = null;

		public FieldRow FIELD_User { get { return User_; } }
		public FieldDateTime FIELD_Date { get { return Date_; } }
		public FieldEnum FIELD_UserAction { get { return UserAction_; } }
		public FieldString FIELD_PartName { get { return PartName_; } }
		public FieldString FIELD_PartCaption { get { return PartCaption_; } }
		public FieldGuid FIELD_StatusID { get { return StatusID_; } }
		public FieldString FIELD_Status { get { return Status_; } }
		public FieldGuid FIELD_WasStatusID { get { return WasStatusID_; } }
		public FieldString FIELD_WasStatus { get { return WasStatus_; } }
		public FieldString FIELD_Note { get { return Note_; } }

		/// <summary>
		/// Constructor for a new entry. isNew is set before initRow runs, and the given ID is
		/// written afterwards with onload raised, the same way initRow fills its fields.
		/// </summary>
		public SydeVo_LOG(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVo_LOGKey;
			documentTypeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey;
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		/// <summary>
		/// Constructor for a row that is not marked new: isNew keeps the base's value and no ID is
		/// written.
		/// </summary>
		public SydeVo_LOG(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVo_LOGKey;
			documentTypeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey;
			initRow(parent, parentRow);
		}

		public SydeVo_LOG(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVo_LOGKey;
			documentTypeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey;
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Full constructor, also used by Copy. The base receives the manager, document and
		/// template flag before initRow runs, so initRow can already see document_ and isTemplate_.
		/// </summary>
		public SydeVo_LOG(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVo_LOGKey;
			documentTypeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey;
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Fields are created with onload set; the document is notified last, when the fields exist.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			// The caption is decoded from a Base64 string at run time.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JvQvtCz");
			if (document_ != null && !isTemplate_) rowtemplate = base.Document.GetRowTemplate(BELLERIA.BLL.Objects.SydeVo.Document.SydeVo_LOGKey);
			// The inherited ParentRowID field is removed, so a log row carries no such field;
			// ParentTreeRowID is handled further down, and only if the base created it.
			fieldRemove("ParentRowID");
			onload = true;
			summary_template_ = "";

			// The user reference starts at Guid.Empty, with the manager and this row passed to the
			// field along with the Users and FDUsers arguments.
			User_ = new FieldRow(F_N_User, new object[] { Guid.Empty, Manager, "Users", "FDUsers", this });
			User_.CodeName = "RowReference";
			User_.AllowDBNull = true;
			User_.Caption = F_N_User;
			User_.ParentRow = this;
			fieldAdd(F_N_User, User_);

			// Defaults to the local clock at the moment this row object is built.
			Date_ = new FieldDateTime(F_N_Date, new object[] { DateTime.Now });
			Date_.CodeName = "DateTime";
			Date_.AllowDBNull = true;
			Date_.Caption = F_N_Date;
			Date_.ParentRow = this;
			fieldAdd(F_N_Date, Date_);

			// UserAction starts as ChangeRow. Its table of enum values is attached only when a
			// Manager exists, so a row built without one has no value table.
			UserAction_ = new FieldEnum(F_N_UserAction, new object[] { (int)enumLogAction.ChangeRow });
			if (Manager != null) UserAction_.DataTable = Manager.EnumeratorToDataTable("LogAction", false);
			UserAction_.CodeName = "LogAction";
			UserAction_.AllowDBNull = true;
			UserAction_.Caption = F_N_UserAction;
			UserAction_.ParentRow = this;
			fieldAdd(F_N_UserAction, UserAction_);

			// PartName, PartCaption, Status and WasStatus allow 250 characters each; Note allows
			// 3000.
			PartName_ = newString(F_N_PartName, 250);
			PartCaption_ = newString(F_N_PartCaption, 250);

			StatusID_ = new FieldGuid(F_N_StatusID, new object[] { Guid.Empty });
			StatusID_.AllowDBNull = true;
			StatusID_.Caption = F_N_StatusID;
			StatusID_.ParentRow = this;
			fieldAdd(F_N_StatusID, StatusID_);

			Status_ = newString(F_N_Status, 250);

			WasStatusID_ = new FieldGuid(F_N_WasStatusID, new object[] { Guid.Empty });
			WasStatusID_.AllowDBNull = true;
			WasStatusID_.Caption = F_N_WasStatusID;
			WasStatusID_.ParentRow = this;
			fieldAdd(F_N_WasStatusID, WasStatusID_);

			WasStatus_ = newString(F_N_WasStatus, 250);
			Note_ = newString(F_N_Note, 3000);

			if (FieldByName("ParentTreeRowID") != null)
			{
				// Guid.Empty when the row has no tree parent.
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}
			if (Document is IObjectSubscriber) ((IObjectSubscriber)Document).SubScribe_Row(this);
			onload = false;
		}

		/// <summary>
		/// Shared setup for the string fields: an empty default, nullable, a caption equal to the
		/// name, and registration in the row under that name. The field is returned so the caller
		/// keeps a typed reference.
		/// </summary>
		private FieldString newString(string name, int maxLength)
		{
			FieldString field = new FieldString(name, new object[] { string.Empty });
			field.MaxLength = maxLength;
			field.CodeName = "String";
			field.AllowDBNull = true;
			field.Caption = name;
			field.ParentRow = this;
			fieldAdd(name, field);
			return field;
		}

		/// <summary>
		/// Template rows are never saved.
		/// </summary>
		public override bool Save(bool recursive)
		{
			if (isTemplate_) return true;
			return base.Save(recursive);
		}

		/// <summary>
		/// Follows the same template rule as Save(bool): a template reports success without
		/// touching the database.
		/// </summary>
		public override bool Save()
		{
			if (isTemplate_) return true;
			return base.Save();
		}

		/// <summary>
		/// Every key gives null, so no child part can be reached through a log row.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			return null;
		}

		/// <summary>
		/// The explicit IRow member forwards to the override below, so both paths give the same
		/// text.
		/// </summary>
		string IRow.Summary
		{
			get { return Summary; }
		}

		/// <summary>
		/// Date, part caption and note of the entry.
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_) return TypeName;
				// An empty field contributes an empty string, so neighbouring values can be joined
				// by two spaces. For example, date "d", no caption and note "n" give "d  n". Trim
				// only removes spaces at the ends.
				string result = string.Join(" ", new string[] {
					Date_.IsEmpty ? string.Empty : Date_.ViewValue?.ToString(),
					PartCaption_.IsEmpty ? string.Empty : PartCaption_.ViewValue?.ToString(),
					Note_.IsEmpty ? string.Empty : Note_.ViewValue?.ToString() }).Trim();
				// Caps the text: a 600-character join is cut to its first 511 characters.
				if (result.Length >= 512) result = result.Substring(0, 511);
				return result;
			}
		}

		public override IRow Copy()
		{
			// The copy gets the same manager, document and parents and is never a template. It is
			// flagged as a copy before CopyTo moves the values in.
			IRow result = new SydeVo_LOG(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((SydeVo_LOG)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		protected override void loadFieldsBack()
		{
			// Points the typed references at the objects now held in fieldcollection. A field of
			// another type under one of these names makes the cast throw. The base runs last.
			User_ = (FieldRow)fieldcollection[F_N_User];
			Date_ = (FieldDateTime)fieldcollection[F_N_Date];
			UserAction_ = (FieldEnum)fieldcollection[F_N_UserAction];
			PartName_ = (FieldString)fieldcollection[F_N_PartName];
			PartCaption_ = (FieldString)fieldcollection[F_N_PartCaption];
			StatusID_ = (FieldGuid)fieldcollection[F_N_StatusID];
			Status_ = (FieldString)fieldcollection[F_N_Status];
			WasStatusID_ = (FieldGuid)fieldcollection[F_N_WasStatusID];
			WasStatus_ = (FieldString)fieldcollection[F_N_WasStatus];
			Note_ = (FieldString)fieldcollection[F_N_Note];
			base.loadFieldsBack();
		}

		public override bool IsLoggable
		{
			// Every log row reports false here.
			get { return false; }
		}
	}
}

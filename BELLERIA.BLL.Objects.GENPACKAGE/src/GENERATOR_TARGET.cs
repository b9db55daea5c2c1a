/*
 * Defines one row type of the GENPACKAGE document. It holds three text fields capped at 255
 * characters, three enum fields and three child row collections. Every constructor runs the same
 * sequence: the before-hook, setting the type and document names, initRow, then the after-hook.
 * initRow builds each typed field, registers it with the base Row under its F_N_ name, attaches
 * the child collections when there is a parent and the row is not a template, and subscribes the
 * row to its document. loadFieldsBack and loadCollectionBack reconnect the private typed
 * references to the base dictionaries by those same names.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using enumDevelopmentBase = BELLERIA.BLL.Objects.FDCodeSample.enumDevelopmentBase;

namespace BELLERIA.BLL.Objects.GENPACKAGE
{
	/// <summary>
	/// Row GENERATOR_TARGET, Schema GENPACKAGE
	/// </summary>
	public class GENERATOR_TARGET : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Assigned only in initRow, and only when a document exists and this row is not itself a
		/// template; otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;
		public const string F_N_Name = "Name";
		public const string F_N_TargetType = "TargetType";
		public const string F_N_QueueName = "QueueName";
		public const string F_N_GeneratorProgID = "GeneratorProgID";
		public const string F_N_GeneratorStyle = "GeneratorStyle";
		public const string F_N_TheDevelopmentEnv = "TheDevelopmentEnv";
		/// <summary>
		/// These keys register the child collections through PieceCollectionAdd, and PieceByKey and
		/// loadCollectionBack look them up again by the same keys, so all three places must keep
		/// matching values.
		/// </summary>
		public const string GENREFERENCEKey = "GENREFERENCE";
		public const string GENCONTROLSKey = "GENCONTROLS";
		public const string GENMANUALCODEKey = "GENMANUALCODE";

		public BELLERIA.BLL.Fields.FieldString FIELD_Name
		{
			get { return Name_; }
		}

		public string Name_Summary
		{
			// Returns an empty string rather than null when the field has no view value, so
			// Summary can concatenate it without null checks.
			get { return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString(); }
		}

		public string Name
		{
			get { return Name_.Value; }
			set
			{
				// A null or whitespace value is stored unchanged, which also avoids reading Length
				// on null. Any other value is cut to 255 characters to match MaxLength: a
				// 300-character name keeps its first 255 characters.
				if (string.IsNullOrWhiteSpace(value))
				{
					Name_.Value = value;
				}
				else
				{
					Name_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
				}
			}
		}

		public BELLERIA.BLL.Fields.FieldEnum FIELD_TargetType
		{
			get { return TargetType_; }
		}

		public string TargetType_Summary
		{
			get { return FIELD_TargetType.ViewValue == null ? string.Empty : FIELD_TargetType.ViewValue.ToString(); }
		}

		public enumTargetType TargetType
		{
			// Casts the field's stored integer to the enum. A row whose value was never set
			// returns the -1 default from initRow, cast to enumTargetType.
			get { return (enumTargetType)TargetType_.Value; }
			set { TargetType_.Value = (int)value; }
		}

		public BELLERIA.BLL.Fields.FieldString FIELD_QueueName
		{
			get { return QueueName_; }
		}

		public string QueueName_Summary
		{
			get { return FIELD_QueueName.ViewValue == null ? string.Empty : FIELD_QueueName.ViewValue.ToString(); }
		}

		public string QueueName
		{
			get { return QueueName_.Value; }
			set
			{
				if (string.IsNullOrWhiteSpace(value))
				{
					QueueName_.Value = value;
				}
				else
				{
					QueueName_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
				}
			}
		}

		public BELLERIA.BLL.Fields.FieldString FIELD_GeneratorProgID
		{
			get { return GeneratorProgID_; }
		}

		public string GeneratorProgID_Summary
		{
			get { return FIELD_GeneratorProgID.ViewValue == null ? string.Empty : FIELD_GeneratorProgID.ViewValue.ToString(); }
		}

		public string GeneratorProgID
		{
			get { return GeneratorProgID_.Value; }
			set
			{
				if (string.IsNullOrWhiteSpace(value))
				{
					GeneratorProgID_.Value = value;
				}
				else
				{
					GeneratorProgID_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
				}
			}
		}

		public BELLERIA.BLL.Fields.FieldEnum FIELD_GeneratorStyle
		{
			get { return GeneratorStyle_; }
		}

		public string GeneratorStyle_Summary
		{
			get { return FIELD_GeneratorStyle.ViewValue == null ? string.Empty : FIELD_GeneratorStyle.ViewValue.ToString(); }
		}

		public enumGeneratorStyle GeneratorStyle
		{
			get { return (enumGeneratorStyle)GeneratorStyle_.Value; }
			set { GeneratorStyle_.Value = (int)value; }
		}

		public BELLERIA.BLL.Fields.FieldEnum FIELD_TheDevelopmentEnv
		{
			get { return TheDevelopmentEnv_; }
		}

		public string TheDevelopmentEnv_Summary
		{
			get { return FIELD_TheDevelopmentEnv.ViewValue == null ? string.Empty : FIELD_TheDevelopmentEnv.ViewValue.ToString(); }
		}

		public enumDevelopmentBase TheDevelopmentEnv
		{
			// The enum type comes from FDCodeSample through the alias. initRow builds this field's
			// value table and CodeName under "DevelopmentBase" rather than under the field name.
			get { return (enumDevelopmentBase)TheDevelopmentEnv_.Value; }
			set { TheDevelopmentEnv_.Value = (int)value; }
		}

		public GENREFERENCECollection GENREFERENCECollection
		{
			get { return GENREFERENCECollection_; }
		}

		public GENCONTROLSCollection GENCONTROLSCollection
		{
			get { return GENCONTROLSCollection_; }
		}

		public GENMANUALCODECollection GENMANUALCODECollection
		{
			get { return GENMANUALCODECollection_; }
		}

		private BELLERIA.BLL.Fields.FieldString Name_ = null;
		private BELLERIA.BLL.Fields.FieldEnum TargetType_ = null;
		private BELLERIA.BLL.Fields.FieldString QueueName_ = null;
		private BELLERIA.BLL.Fields.FieldString GeneratorProgID_ = null;
		private BELLERIA.BLL.Fields.FieldEnum GeneratorStyle_ = null;
		private BELLERIA.BLL.Fields.FieldEnum TheDevelopmentEnv_ = null;
		/// <summary>
		/// Each caption is decoded from Base64 once per instance, when the field initializers run.
		/// </summary>
		public string GENREFERENCECaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60Lg=");
		private GENREFERENCECollection GENREFERENCECollection_ = null;
		public string GENCONTROLSCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YLRgNC+0LvRjNC90YvQtSDRjdC70LXQvNC10L3RgtGL");
		private GENCONTROLSCollection GENCONTROLSCollection_ = null;
		public string GENMANUALCODECaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDRg9GH0L3QvtC5INC60L7QtA==");
		private GENMANUALCODECollection GENMANUALCODECollection_ = null;

		/// <summary>
		/// Marks the row as new and writes the given ID while onload is raised. initRow has already
		/// reset onload to false, so this constructor raises it again just for the ID assignment.
		/// </summary>
		public GENERATOR_TARGET(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENERATOR_TARGET";
			documentTypeName_ = "GENPACKAGE";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			base.FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// This constructor and the ones that follow leave isNew and the ID to the base
		/// constructor.
		/// </summary>
		public GENERATOR_TARGET(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENERATOR_TARGET";
			documentTypeName_ = "GENPACKAGE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public GENERATOR_TARGET(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENERATOR_TARGET";
			documentTypeName_ = "GENPACKAGE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public GENERATOR_TARGET(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENERATOR_TARGET";
			documentTypeName_ = "GENPACKAGE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public GENERATOR_TARGET(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENERATOR_TARGET";
			documentTypeName_ = "GENPACKAGE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public GENERATOR_TARGET(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENERATOR_TARGET";
			documentTypeName_ = "GENPACKAGE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public GENERATOR_TARGET(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENERATOR_TARGET";
			documentTypeName_ = "GENPACKAGE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Relies on document_, isTemplate_ and Manager already being set by the base constructor,
		/// because it branches on each of them.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Row;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQtdC90LXRgNCw0YLQvtGA0Ys=");
			// Template rows skip the lookup, so building a template never asks the document for
			// another template.
			if (document_ != null && !isTemplate_) rowtemplate = base.Document.GetRowTemplate("GENERATOR_TARGET");
			// Removes the inherited ParentRowID field, so FieldByName("ParentRowID") has no entry
			// for this row type.
			base.fieldRemove("ParentRowID");
			onload = true;
			summary_template_ = "";

			// Each string field defaults to an empty string, allows DB null and gets its caption
			// decoded from Base64. It is added under the same name that loadFieldsBack later reads
			// back.
			object[] nameDefaults = new object[] { string.Empty };
			Name_ = new BELLERIA.BLL.Fields.FieldString(F_N_Name, nameDefaults);
			Name_.MaxLength = 255;
			Name_.CodeName = "String";
			Name_.AllowDBNull = true;
			Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			Name_.ParentRow = this;
			base.fieldAdd(F_N_Name, Name_);

			// Enum fields default to -1. Their value tables are filled only when a Manager is
			// present, so a row built without one has enum fields with no lookup table.
			object[] targetTypeDefaults = new object[] { -1 };
			TargetType_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_TargetType, targetTypeDefaults);
			if (base.Manager != null) TargetType_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable(F_N_TargetType, true);
			TargetType_.CodeName = F_N_TargetType;
			TargetType_.AllowDBNull = true;
			TargetType_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC/0LvQsNGC0YTQvtGA0LzRiw==");
			TargetType_.ParentRow = this;
			base.fieldAdd(F_N_TargetType, TargetType_);

			object[] queueNameDefaults = new object[] { string.Empty };
			QueueName_ = new BELLERIA.BLL.Fields.FieldString(F_N_QueueName, queueNameDefaults);
			QueueName_.MaxLength = 255;
			QueueName_.CodeName = "String";
			QueueName_.AllowDBNull = true;
			QueueName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Rh9C10YDQtdC00Yw=");
			QueueName_.ParentRow = this;
			base.fieldAdd(F_N_QueueName, QueueName_);

			object[] progIdDefaults = new object[] { string.Empty };
			GeneratorProgID_ = new BELLERIA.BLL.Fields.FieldString(F_N_GeneratorProgID, progIdDefaults);
			GeneratorProgID_.MaxLength = 255;
			GeneratorProgID_.CodeName = "String";
			GeneratorProgID_.AllowDBNull = true;
			GeneratorProgID_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("Q09NINC60LvQsNGB0YE=");
			GeneratorProgID_.ParentRow = this;
			base.fieldAdd(F_N_GeneratorProgID, GeneratorProgID_);

			object[] generatorStyleDefaults = new object[] { -1 };
			GeneratorStyle_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_GeneratorStyle, generatorStyleDefaults);
			if (base.Manager != null) GeneratorStyle_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable(F_N_GeneratorStyle, true);
			GeneratorStyle_.CodeName = F_N_GeneratorStyle;
			GeneratorStyle_.AllowDBNull = true;
			GeneratorStyle_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQsNGA0LjQsNC90YI=");
			GeneratorStyle_.ParentRow = this;
			base.fieldAdd(F_N_GeneratorStyle, GeneratorStyle_);

			object[] developmentEnvDefaults = new object[] { -1 };
			TheDevelopmentEnv_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_TheDevelopmentEnv, developmentEnvDefaults);
			// Uses the shared "DevelopmentBase" enumerator rather than the field name, matching
			// the enum type of the TheDevelopmentEnv property.
			if (base.Manager != null) TheDevelopmentEnv_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("DevelopmentBase", true);
			TheDevelopmentEnv_.CodeName = "DevelopmentBase";
			TheDevelopmentEnv_.AllowDBNull = true;
			TheDevelopmentEnv_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgNC10LTQsCDRgNCw0LfRgNCw0LHQvtGC0LrQuA==");
			TheDevelopmentEnv_.ParentRow = this;
			base.fieldAdd(F_N_TheDevelopmentEnv, TheDevelopmentEnv_);

			// Without a parent, or for a template, all three collections stay null, and their
			// public properties return null. The cast requires the parent's document to be a
			// GENPACKAGE Document; any other document type throws InvalidCastException.
			if (parent != null && !isTemplate_)
			{
				GENREFERENCECollection_ = new GENREFERENCECollection(GENREFERENCEKey, (BELLERIA.BLL.Objects.GENPACKAGE.Document)parent.Document, this);
				base.PieceCollectionAdd(GENREFERENCEKey, GENREFERENCECollection_);
				GENCONTROLSCollection_ = new GENCONTROLSCollection(GENCONTROLSKey, (BELLERIA.BLL.Objects.GENPACKAGE.Document)parent.Document, this);
				base.PieceCollectionAdd(GENCONTROLSKey, GENCONTROLSCollection_);
				GENMANUALCODECollection_ = new GENMANUALCODECollection(GENMANUALCODEKey, (BELLERIA.BLL.Objects.GENPACKAGE.Document)parent.Document, this);
				base.PieceCollectionAdd(GENMANUALCODEKey, GENMANUALCODECollection_);
			}
			// Stores the tree parent's ID, or Guid.Empty when there is no tree parent, but only if
			// the base row defines that field.
			if (base.FieldByName("ParentTreeRowID") != null)
			{
				base.FieldByName("ParentTreeRowID").FieldValue = base.ParentTreeRow == null ? Guid.Empty : base.ParentTreeRow.ID;
			}
			// Subscription comes last, once all fields and collections exist.
			if (base.Document is IObjectSubscriber subscriber)
			{
				subscriber.SubScribe_Row(this);
			}
			onload = false;
		}

		/// <summary>
		/// A template row never reaches base.Save, so the result stays true. Both hooks still run,
		/// and AfterSave_ManualCode receives the recursive flag.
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

		/// <summary>
		/// Same sequence as the overload above, passing false to the after-save hook.
		/// </summary>
		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save();
			}
			AfterSave_ManualCode(false);
			return result;
		}

		/// <summary>
		/// Returns null for a template, for a blank key and for any key other than the three
		/// constants. The switch compares keys case-sensitively.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key)
			{
				case GENREFERENCEKey:
					return GENREFERENCECollection_;
				case GENCONTROLSKey:
					return GENCONTROLSCollection_;
				case GENMANUALCODEKey:
					return GENMANUALCODECollection_;
			}
			return null;
		}

		string IRow.Summary
		{
			get { return Summary; }
		}

		public override string Summary
		{
			get
			{
				// summary_template_ is set to an empty string in initRow, so the calculated branch
				// is skipped unless another path assigns a template.
				if (isTemplate_) return base.TypeName;
				string summary = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					summary = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(summary))
					{
						return summary;
					}
				}
				// Non-empty parts are joined with a trailing space each. For example, Name "Main"
				// with a TargetType view value "Web" gives "Main Web ".
				summary = string.Empty + (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ") + (FIELD_TargetType.IsEmpty ? string.Empty : TargetType_Summary + " ") + string.Empty;
				if (string.IsNullOrWhiteSpace(summary))
				{
					// Fallback when both parts are empty. It uses the raw Name field value when
					// one is present; otherwise it uses Name_Summary, which is never null, so the
					// else branch always runs when the name field has no value.
					if (FieldKeys.Count > 0)
					{
						IField nameField = base.FieldByName(F_N_Name);
						if (nameField != null && nameField.FieldValue != null)
						{
							summary = nameField.FieldValue.ToString();
						}
						else if (Name_Summary != null)
						{
							// Caps the summary below 512 characters: a 600-character name gives
							// its first 511 characters.
							if (Name_Summary.Length < 512)
								summary = Name_Summary;
							else
								summary = Name_Summary.Substring(0, 511);
						}
					}
				}
				// Every summary path except the template and calculated-template returns passes
				// through this hook last.
				summary = GetSummary_ManualCode(summary);
				return summary;
			}
		}

		/// <summary>
		/// The copy is built through the manager constructor with template set to false and the
		/// same parents and type name. isCopy_ is set before CopyTo runs.
		/// </summary>
		public override IRow Copy()
		{
			GENERATOR_TARGET copy = new GENERATOR_TARGET(manager_, document_, parent_, base.ParentRow, base.ParentTreeRow, false, base.TypeName);
			copy.isCopy_ = true;
			((IRow)this).CopyTo(copy);
			return copy;
		}

		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// Re-reads the typed field references by the names used in initRow. A stored field of a
		/// different type throws InvalidCastException here.
		/// </summary>
		protected override void loadFieldsBack()
		{
			Name_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Name];
			TargetType_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_TargetType];
			QueueName_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_QueueName];
			GeneratorProgID_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_GeneratorProgID];
			GeneratorStyle_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_GeneratorStyle];
			TheDevelopmentEnv_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_TheDevelopmentEnv];
			base.loadFieldsBack();
		}

		/// <summary>
		/// Same rebinding for the child collections, using the collection keys.
		/// </summary>
		protected override void loadCollectionBack()
		{
			GENREFERENCECollection_ = (GENREFERENCECollection)PieceCollection_[GENREFERENCEKey];
			GENCONTROLSCollection_ = (GENCONTROLSCollection)PieceCollection_[GENCONTROLSKey];
			GENMANUALCODECollection_ = (GENMANUALCODECollection)PieceCollection_[GENMANUALCODEKey];
			base.loadCollectionBack();
		}

		/// <summary>
		/// This row type reports that it has no multilanguage data and, below, that it is not
		/// loggable.
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get { return false; }
		}

		public override bool IsLoggable
		{
			get { return false; }
		}

		/// <summary>
		/// The target must be a GENERATOR_TARGET; otherwise the as-cast yields null and the
		/// assignment throws. The copy receives references to the same collection instances rather
		/// than new collections.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			(row_in as GENERATOR_TARGET).GENREFERENCECollection_ = GENREFERENCECollection_;
			(row_in as GENERATOR_TARGET).GENCONTROLSCollection_ = GENCONTROLSCollection_;
			(row_in as GENERATOR_TARGET).GENMANUALCODECollection_ = GENMANUALCODECollection_;
			base.setCollectionInCopy(row_in);
		}

		/// <summary>
		/// Empty hook, called before the type names are set, so it cannot rely on anything initRow
		/// creates.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}

		/// <summary>
		/// Empty hook, called after initRow, when fields and collections exist.
		/// </summary>
		protected void AfterConstructor_ManualCode()
		{
		}

		/// <summary>
		/// Returns its input unchanged, so Summary's result is exactly what the earlier steps
		/// built.
		/// </summary>
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}

		protected void BeforeSave_ManualCode()
		{
		}

		/// <summary>
		/// Empty hook. Despite its parameter name, it receives the recursive flag, not the save
		/// result.
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
		}
	}
}

/*
 * Lets the user choose a default value for a FIELD object row and stores that choice as a new
 * FLDDEFAULT child row. doRunAction gets the row, prompting for it when the row is loaded locally.
 * It then follows the row's field type through its BasedOnType chain to a root type code and maps
 * that code to a field class name. It creates the field objects and shows FieldDefaultValueForm.
 * On OK it optionally deletes existing FLDDEFAULT rows with the same target, then adds one holding
 * the chosen default's Code.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace BELLERIA.GUI.Win.Actions.DefaultValue
{
	public class GUIRowAction : GUIRowActionBase
	{
		#region Constants

		const string OBJECTTYPENAME = "FIELD";

		#endregion

		#region Constructor
		public GUIRowAction()
		{
		}
		#endregion


		protected override string getName => BELLERIA.Common.ResourceManager.Actions_DefaultValue_ResourceManager.GetString("APP_TITLE");

		protected override System.Drawing.Image getLocalIcon => BELLERIA.Common.IconExManager.DefaultValueScriptBuilder_Image;

		protected override string getCaption => BELLERIA.Common.ResourceManager.Actions_DefaultValue_ResourceManager.GetString("ACTION_CAPTION");

		protected override void doClose()
		{

		}

		protected override void doRunAction()
		{
			// When the row is loaded locally, the user picks a FIELD row in a reference dialog; a
			// cancel or an empty ID leaves row_ null and ends the action.
			if (rowLoadedLocally_)
			{
				row_ = null;
				BELLERIA.BLL.Document.IRowInfo rowInfo = guiManager_.ShowRowReferenceDialog("OBJECTTYPE", OBJECTTYPENAME);
				if (rowInfo != null)
				{
					if (rowInfo.ID != Guid.Empty)
						row_ = documentManager_.GetRow(rowInfo.ID, rowInfo.TypeName, rowInfo.DocumentID, rowInfo.DocumentTypeName);
				}
			}

			if (row_ == null)
				return;

			string fieldTypeName = string.Empty;
			string fieldTypeNamePresent = string.Empty;

			// определяем базовый тип поля
			BLL.Document.IField fieldType = row_.FieldByName("FieldType");
			if (fieldType != null)
			{
				BELLERIA.BLL.Document.IRow rowTmp = (BELLERIA.BLL.Document.IRow)fieldType.TypedValue;
				fieldTypeNamePresent = rowTmp.FieldByName("Code").FieldValue.ToString();

				// Walks BasedOnType until a type has no base row; e.g. declared type A based on B
				// based on C gives present code A and root code C.
				while (rowTmp.FieldByName("BasedOnType") != null && rowTmp.FieldByName("BasedOnType").TypedValue is BELLERIA.BLL.Document.IRow)
				{
					rowTmp = (BELLERIA.BLL.Document.IRow)rowTmp.FieldByName("BasedOnType").TypedValue;
				}

				if (rowTmp != null)
				{
					fieldTypeName = rowTmp.FieldByName("Code").FieldValue.ToString();
				}

				BLL.Objects.FIELDTYPE.FIELDTYPE fieldTypeTyped = (BLL.Objects.FIELDTYPE.FIELDTYPE)rowTmp;

				// External-table types end the action without showing any dialog.
				if (fieldTypeTyped.TypeStyle == BLL.Objects.FIELDTYPE.enumTypeStyle.ExternalTable)
				{
					return;
				}
				// Enum and Int styles are mapped to fixed class names regardless of the root
				// Code.
				if (fieldTypeTyped.TypeStyle == BLL.Objects.FIELDTYPE.enumTypeStyle.Enum)
				{
					fieldTypeName = "Enum";
				}
				else if (fieldTypeTyped.TypeStyle == BLL.Objects.FIELDTYPE.enumTypeStyle.Int)
				{
					fieldTypeName = "Int";
				}
			}

			// Ends when there is no FieldType field or the root Code is blank.
			if (string.IsNullOrWhiteSpace(fieldTypeName))
				return;

			BLL.Fields.FieldBase fbase = null;
			string tableName = string.Empty;

			BELLERIA.BLL.Fields.FieldBase fieldValue = null;

			// A row reference is edited with the "Row" field class. fbase becomes a separate
			// FieldRow named after this field that points at the referenced part's table, which
			// stays empty without RefToPart.
			if (fieldTypeName == "RowReference")
			{
				fieldTypeName = "Row";
				BLL.Fields.FieldRow refToPart = row_.FieldByName("RefToPart") as BLL.Fields.FieldRow;
				if (refToPart != null && !refToPart.IsEmpty)
				{
					var rowPart = refToPart.TypedValue as BELLERIA.BLL.Document.IRow;
					tableName = rowPart.FieldByName("Name").FieldValue.ToString();
				}
				object[] objs = { Guid.Empty, documentManager_, tableName, string.Empty, null };
				fbase = new BLL.Fields.FieldRow(row_.FieldByName("Name").FieldValue.ToString(), objs);
				fieldValue = FieldCreate(fieldTypeName);
			}
			else
			{
				fieldValue = FieldCreate(fieldTypeName);

				if (fieldTypeName == "Enum")
				{
					((BLL.Fields.FieldEnum)fieldValue).DataTable = row_.Manager.EnumeratorToDataTable(fieldTypeNamePresent, false);
				}

				// For non-reference types the same object is both the field and the edited value.
				fbase = fieldValue;
			}

			if (fieldValue != null)
			{
				fieldValue.AllowDBNull = false;

				// The row found under this fixed ID and the type "GENERATOR_TARGET" is the Target
				// that marks the records this action writes and replaces.
				BELLERIA.BLL.Document.IRowInfo uuid = documentManager_.GetRowInfo(new Guid("3951ffde-61bc-49b0-aa29-ef3afbc241a7"), "GENERATOR_TARGET");

				FieldDefaultValueForm fbuilder = new FieldDefaultValueForm();
				// fbase goes in as the edited value, so the form's FieldTypeNameRequired filter
				// applies when it is a FieldRow, as in the row reference case.
				fbuilder.Init(fieldValue, fieldTypeName, guiManager_, row_, fbase, false, documentManager_, false, string.Empty);
				fbuilder.ShowDialog();


				if (fbuilder.DialogResult == System.Windows.Forms.DialogResult.OK && fbuilder.Result != null)
				{
					BELLERIA.BLL.Objects.OBJECTTYPE.FIELD fld = (BELLERIA.BLL.Objects.OBJECTTYPE.FIELD)row_;

					object target = documentManager_.GetRow(uuid.ID, uuid.TypeName);

					if (fbuilder.DeleteOldRecord)
					{
						List<BLL.Document.IRow> lr = new List<BLL.Document.IRow>();
						// Matching rows are collected first and deleted afterwards, so the
						// collection is not changed while it is being enumerated.
						foreach (BELLERIA.BLL.Objects.OBJECTTYPE.FLDDEFAULT fldDef in fld.FLDDEFAULTCollection.Rows)
						{
							if (fldDef.Target.Equals(target))
							{
								lr.Add(fldDef);
							}
						}

						foreach (BLL.Document.IRow r in lr)
						{
							r.Delete();
						}
					}

					// The new row stores the target and the chosen default's Code as EventCode,
					// and is saved at once.
					BELLERIA.BLL.Objects.OBJECTTYPE.FLDDEFAULT fd = fld.FLDDEFAULTCollection.NewRow();
					fd.Target = documentManager_.GetRow(uuid.ID, uuid.TypeName);
					fd.EventCode = fbuilder.Result.Code;
					fd.Save();
				}
			}
		}

		/// <summary>
		/// Returns null when the field class cannot be loaded, and the caller then shows nothing.
		/// </summary>
		private BLL.Fields.FieldBase FieldCreate(string field)
		{
			// Loads the field class by convention, e.g. "Int" gives BELLERIA.BLL.FieldInt.dll and
			// BELLERIA.BLL.Fields.FieldInt; returns null when loading fails.
			object result = BELLERIA.Common.SystemUtils.GetAssembly("BELLERIA.BLL.Field" + field + ".dll",
				"BELLERIA.BLL.Fields.Field" + field);
			if (result != null)
			{
				return (BLL.Fields.FieldBase)result;
			}

			return null;
		}
	}
}

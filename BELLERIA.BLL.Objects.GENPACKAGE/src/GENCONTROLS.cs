/*
 * Defines one row type of a GENPACKAGE document, holding two length-capped strings (ControlProgID,
 * ControlClassID) and two integers (VersionMajor, VersionMinor) as typed field objects. Every
 * constructor sets the type and document names and then calls initRow, which builds the four
 * fields, registers them by name and subscribes the row to its document when the document accepts
 * subscriptions. The public properties read and write through those field objects. Summary, Save
 * and Copy build on the base Row behaviour, and the empty *_ManualCode hooks are the points where
 * extra logic can be added.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;


using BELLERIA.BLL.Fields;
using BELLERIA.BLL;

using BELLERIA.Common;

using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.GENPACKAGE
{
   using System;
   public class GENCONTROLS : Row, IRow, IRowEvents
   {
      #region  GENCONTROLS field input routine
      /// <summary>
      /// Filled in initRow only when the row has a document and is not itself a template; otherwise
      /// it stays null.
      /// </summary>
      protected IRow rowtemplate = null;

      public const string F_N_ControlProgID = "ControlProgID";
      public FieldString FIELD_ControlProgID
      {
         get
         {
            return ControlProgID_;
         }
      }

      public string ControlProgID_Summary
      {
         get
         {
            // Gives the field's display value as text, or an empty string when ViewValue is null.
            return FIELD_ControlProgID.ViewValue == null ? string.Empty : FIELD_ControlProgID.ViewValue.ToString();
         }

      }
      public string ControlProgID
      {
         get
         {
            return ControlProgID_.Value;
         }
         set
         {
            // Null, empty and whitespace-only values are stored as given and are not trimmed or
            // cut.
            if (string.IsNullOrWhiteSpace(value))
            {
               ControlProgID_.Value = value;
            }
            else
            {
               // Other values are cut to the field's MaxLength of 255, so a 300-character value
               // keeps only its first 255 characters.
               ControlProgID_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
            }
         }
      }
      public const string F_N_ControlClassID = "ControlClassID";
      public FieldString FIELD_ControlClassID
      {
         get
         {
            return ControlClassID_;
         }
      }

      public string ControlClassID_Summary
      {
         get
         {
            return FIELD_ControlClassID.ViewValue == null ? string.Empty : FIELD_ControlClassID.ViewValue.ToString();
         }

      }
      public string ControlClassID
      {
         get
         {
            return ControlClassID_.Value;
         }
         set
         {
            if (string.IsNullOrWhiteSpace(value))
            {
               ControlClassID_.Value = value;
            }
            else
            {
               // The same rule with the 40-character limit set in initRow; a 50-character value
               // keeps its first 40.
               ControlClassID_.Value = value.Length > 40 ? value.Substring(0, 40) : value;
            }
         }
      }
      public const string F_N_VersionMajor = "VersionMajor";
      public FieldInt FIELD_VersionMajor
      {
         get
         {
            return VersionMajor_;
         }
      }

      public string VersionMajor_Summary
      {
         get
         {
            return FIELD_VersionMajor.ViewValue == null ? string.Empty : FIELD_VersionMajor.ViewValue.ToString();
         }

      }
      public int VersionMajor
      {
         get
         {
            return VersionMajor_.Value;
         }
         set
         {
            VersionMajor_.Value = value;
         }
      }
      public const string F_N_VersionMinor = "VersionMinor";
      public FieldInt FIELD_VersionMinor
      {
         get
         {
            return VersionMinor_;
         }
      }

      public string VersionMinor_Summary
      {
         get
         {
            return FIELD_VersionMinor.ViewValue == null ? string.Empty : FIELD_VersionMinor.ViewValue.ToString();
         }

      }
      public int VersionMinor
      {
         get
         {
            return VersionMinor_.Value;
         }
         set
         {
            VersionMinor_.Value = value;
         }
      }

      /// <summary>
      /// Created in initRow and re-bound in loadFieldsBack; the accessors above dereference them,
      /// so they must not be used before initRow has run.
      /// </summary>
      private FieldString ControlProgID_ = null;
      private FieldString ControlClassID_ = null;
      private FieldInt VersionMajor_ = null;
      private FieldInt VersionMinor_ = null;
      #endregion

      #region Constructors
      /// <summary>
      /// Used for rows created fresh with a known ID; only this constructor sets isNew itself.
      /// </summary>
      public GENCONTROLS(IRowCollection parent,  IRow parentRow, Guid IDnew) : base(parent, parentRow)
      {
         BeforeConstructor_ManualCode();
         typeName_ = "GENCONTROLS";
         documentTypeName_ = "GENPACKAGE";
         isNew = true;
         // initRow needs the parent only for its template check, so the ID can be assigned only
         // after the fields exist.
         initRow(parent, parentRow);

         // onload is raised around the ID assignment, as initRow does around its own field setup.
         onload = true;
         FieldByName("ID").FieldValue = IDnew;
         onload = false;
         AfterConstructor_ManualCode();
      }

      public GENCONTROLS(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
      {
         BeforeConstructor_ManualCode();
         typeName_ = "GENCONTROLS";
         documentTypeName_ = "GENPACKAGE";
         initRow(parent, parentRow);
         AfterConstructor_ManualCode();
      }

      public GENCONTROLS(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
      {
         BeforeConstructor_ManualCode();
         typeName_ = "GENCONTROLS";
         documentTypeName_ = "GENPACKAGE";
         initRow(parent, parentRow);
         AfterConstructor_ManualCode();
      }

      public GENCONTROLS(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
      {
         BeforeConstructor_ManualCode();
         typeName_ = "GENCONTROLS";
         documentTypeName_ = "GENPACKAGE";
         initRow(parent, parentRow);
         AfterConstructor_ManualCode();
      }

      public GENCONTROLS(IDocument document,IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
      {
         BeforeConstructor_ManualCode();
         typeName_ = "GENCONTROLS";
         documentTypeName_ = "GENPACKAGE";
         initRow(parent, parentRow);
         AfterConstructor_ManualCode();
      }

      public GENCONTROLS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
      {
         BeforeConstructor_ManualCode();
         typeName_ = "GENCONTROLS";
         documentTypeName_ = "GENPACKAGE";
         initRow(parent, parentRow);
         AfterConstructor_ManualCode();
      }

      public GENCONTROLS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
      {
         BeforeConstructor_ManualCode();
         typeName_ = "GENCONTROLS";
         documentTypeName_ = "GENPACKAGE";
         initRow(parent, parentRow);
         AfterConstructor_ManualCode();
      }

      #endregion
      /// <summary>
      /// Builds the field set of the row; it runs inside every constructor, after typeName_ and
      /// documentTypeName_ are set.
      /// </summary>
      private void initRow(IRowCollection parent, IRow parentRow)
      {
         rowDataType_ = RowDataType.Row;
         current_caption_ = SystemUtils.StringFromBase64String("0JrQvtC90YLRgNC+0LvRjNC90YvQtSDRjdC70LXQvNC10L3RgtGL");
         if ((document_ != null) && (!isTemplate_)) { rowtemplate = Document.GetRowTemplate("GENCONTROLS"); }
         onload = true;
         // An empty template makes Summary skip CalculatedSummary and go straight to the
         // field-based text.
         summary_template_ = "";
         // Each field gets its limits, caption and owning row before fieldAdd registers it under
         // the same name used by the F_N_ constants; loadFieldsBack looks fields up by these
         // names.
         ControlProgID_ = new FieldString(F_N_ControlProgID, string.Empty);
         ControlProgID_.MaxLength = 255;
         ControlProgID_.CodeName = "String";
         ControlProgID_.AllowDBNull = true;
         ControlProgID_.Caption = SystemUtils.StringFromBase64String("UHJvZ0lEINC60L7QvdGC0YDQvtC70YzQutC+0L3QviDRjdC70LXQvNC10L3RgtCw");
         ControlProgID_.ParentRow = this;
         fieldAdd(F_N_ControlProgID, ControlProgID_);

         ControlClassID_ = new FieldString(F_N_ControlClassID, string.Empty);
         ControlClassID_.MaxLength = 40;
         ControlClassID_.CodeName = "String";
         ControlClassID_.AllowDBNull = true;
         ControlClassID_.Caption = SystemUtils.StringFromBase64String("0JrQu9Cw0YHRgSDQutC+0L3RgtGA0L7Qu9GM0L3QvtCz0L7RjdC70LXQvNC10L3RgtCw");
         ControlClassID_.ParentRow = this;
         fieldAdd(F_N_ControlClassID, ControlClassID_);

         VersionMajor_ = new FieldInt(F_N_VersionMajor, 0);
         VersionMajor_.CodeName = "Int";
         VersionMajor_.AllowDBNull = true;
         VersionMajor_.Caption = SystemUtils.StringFromBase64String("0JLQtdGA0YHQuNGP");
         VersionMajor_.ParentRow = this;
         fieldAdd(F_N_VersionMajor, VersionMajor_);

         VersionMinor_ = new FieldInt(F_N_VersionMinor, 0);
         VersionMinor_.CodeName = "Int";
         VersionMinor_.AllowDBNull = true;
         VersionMinor_.Caption = SystemUtils.StringFromBase64String("0J/QvtC00LLQtdGA0YHQuNGP");
         VersionMinor_.ParentRow = this;
         fieldAdd(F_N_VersionMinor, VersionMinor_);

         if ((parent != null) && (!isTemplate_))
         {
         }
         // Only rows whose field set contains ParentTreeRowID get it; it holds the tree parent's
         // ID, or Guid.Empty for a row without one.
         if (FieldByName("ParentTreeRowID") != null) { FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null) ? Guid.Empty : ParentTreeRow.ID; }
         // Subscription happens last, after every field is in place.
         if (Document is BELLERIA.BLL.Document.IObjectSubscriber) { ((IObjectSubscriber)Document).SubScribe_Row(this); }
         onload = false;
      }

      #region Save routine
      /// <summary>
      /// Template rows are never written by base.Save and report success, but both save hooks still
      /// run.
      /// </summary>
      public override bool Save(bool recursive)
      {
         bool Result = true;
         BeforeSave_ManualCode();
         if (!isTemplate_)
         {
            Result = base.Save(recursive);
         }
         AfterSave_ManualCode(recursive);
         return Result;
      }

      public override bool Save()
      {
         bool Result = true;
         BeforeSave_ManualCode();
         if (!isTemplate_)
         {
            // The parameterless overload passes false to AfterSave_ManualCode, matching a
            // non-recursive save.
            Result = base.Save();
         }
         AfterSave_ManualCode(false);
         return Result;
      }


      #endregion
      #region PieceByKey

      /// <summary>
      /// Returns null for every key, so this row exposes no child collection through a key.
      /// </summary>
      public override IRowCollection PieceByKey(string Key)
      {
          if (isTemplate_) { return null; }
         

         if (string.IsNullOrWhiteSpace(Key)) return null;


         return null;
      }
      #endregion PieceByKey
      #region Summary

      string IRow.Summary
      {
         get
         {
            return Summary;
         }
      }
      /// <summary>
      /// Chooses text in this order: the type name for a template, then the calculated summary
      /// template if it yields non-blank text, then the ControlProgID text, then fallbacks, and
      /// finally passes the result through GetSummary_ManualCode.
      /// </summary>
      public override string Summary
      {
         get
         {
         if (isTemplate_) { return TypeName; }
            string Result = string.Empty;
            if (!string.IsNullOrWhiteSpace(summary_template_))
            {
               Result = CalculatedSummary(summary_template_);
               if (!string.IsNullOrWhiteSpace(Result))
               {
                  return Result;
               }
            }

            // A non-empty ControlProgID "ABC" gives "ABC " with a trailing space; an empty one
            // gives an empty string.
            Result = string.Empty + ((FIELD_ControlProgID.IsEmpty ? string.Empty: ControlProgID_Summary + " ")) + "";
            
            if (string.IsNullOrWhiteSpace(Result))
            {
               // The fallback is tried only when the row has key fields: a non-null Name field
               // value wins, else the ControlProgID text is cut to 511 characters, so a
               // 600-character value yields its first 511.
               if ((FieldKeys.Count > 0))
               {
                  IField kfl = FieldByName("Name");
                  if ((kfl != null) && (kfl.FieldValue != null))
                  {
                     Result = kfl.FieldValue.ToString();
                  }
                  else
                  {if  ((ControlProgID_Summary != null) ) if (ControlProgID_Summary.Length < 512) Result = ControlProgID_Summary; else Result = ControlProgID_Summary.Substring(0, 511);
                  }
               }
            }
            Result = GetSummary_ManualCode(Result);
            return Result;
         }

      }

      #endregion
      #region Copy
      public override IRow Copy()
      {
         // The copy shares this row's manager, document, parent collection and parent rows, is
         // built as a non-template row and keeps the current type name.
         IRow newRow = new GENCONTROLS(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
         ((GENCONTROLS)newRow).isCopy_ = true;
         ((IRow)this).CopyTo(newRow);
         // isCopy_ is set before CopyTo so the flag is already on the new row while base.CopyTo
         // fills it.
         return newRow;
      }

      public override void CopyTo(IRow row)
      {
         base.CopyTo(row);
      }
      #endregion Copy
      /// <summary>
      /// Re-points the typed field references at the instances now in fieldcollection; the casts
      /// throw if a stored field under one of these names has a different field type.
      /// </summary>
      protected override void loadFieldsBack()
      {
      ControlProgID_ = (FieldString)fieldcollection[F_N_ControlProgID];
      ControlClassID_ = (FieldString)fieldcollection[F_N_ControlClassID];
      VersionMajor_ = (FieldInt)fieldcollection[F_N_VersionMajor];
      VersionMinor_ = (FieldInt)fieldcollection[F_N_VersionMinor];
         base.loadFieldsBack();
      }

      protected override void loadCollectionBack()
      {
         base.loadCollectionBack();
      }

      /// <summary>
      /// Reports no multilanguage data and turns logging off for this row type.
      /// </summary>
      public override bool IsHaveMultilanguageData => false;

   public override bool IsLoggable => false;

   protected override void setCollectionInCopy(Row row_in)
      {
         base.setCollectionInCopy(row_in);
      }
      protected void BeforeConstructor_ManualCode()
      {
      }
      protected void AfterConstructor_ManualCode()
      {
      }
      /// <summary>
      /// Returns the summary unchanged; it is the last step of Summary.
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
   }
}

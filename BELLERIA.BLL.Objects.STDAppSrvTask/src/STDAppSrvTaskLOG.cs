/*
 * Defines a log-entry row of the STDAppSrvTask document with five fields: a start timestamp, an
 * event timestamp, a localized event name, localized event content and a reference to a
 * STDAppSrvTaskLOGType row. Every constructor runs the same sequence: the before hook, fixing the
 * type and document names, initRow to build and register the fields, then the after hook. The Guid
 * constructor also marks the row new and writes its ID. Typed properties read and write through
 * private field objects, and loadFieldsBack points those references back at the entries in
 * fieldcollection so both routes reach the same objects. Summary and Save combine base behaviour
 * with hook methods that leave values unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System.Linq.Expressions;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.BLL.Objects.STDAppSrvTask.Resources;

namespace BELLERIA.BLL.Objects.STDAppSrvTask 
{
   /// <summary>
   /// Template rows (isTemplate_) skip saving and return null or the type name from lookups instead
   /// of real data.
   /// </summary>
   public class STDAppSrvTaskLOG : Row, IRow, IRowEvents
   {
      /// <summary>
      /// Set in initRow only when the row belongs to a document and is not itself a template;
      /// otherwise it stays null.
      /// </summary>
      protected IRow rowtemplate;
      
      #region Fields
      
      /// <summary>
      /// Field objects behind the typed properties; created in initRow and rebound by
      /// loadFieldsBack after the base reloads its field collection.
      /// </summary>
      private FieldDateTime StartDT_ = null;
      private FieldDateTime EventDT_ = null;
      private FieldStringLocalized EventName_ = null;
      private FieldStringLocalized EventContent_ = null;
      private FieldRow LOGTaskTypeRef_ = null;
      
      #endregion // Fields

      #region Field Names

      /// <summary>
      /// Keys used both to register fields with fieldAdd and to look them up again in
      /// fieldcollection, so each name must stay identical in both places.
      /// </summary>
      public const string F_N_StartDT = "StartDT";
      public const string F_N_EventDT = "EventDT";
      public const string F_N_EventName = "EventName";
      public const string F_N_EventContent = "EventContent";
      public const string F_N_LOGTaskTypeRef = "LOGTaskTypeRef";

      #endregion // Field Names

      #region Class Factory

      /// <summary>
      /// Used by the collection's NewRow. It marks the row new and assigns IDnew to the ID field
      /// between onload = true and onload = false, the same bracket initRow uses while it fills in
      /// fields.
      /// </summary>
      public STDAppSrvTaskLOG (IRowCollection parent, IRow parentRow, System.Guid IDnew) : base(parent, parentRow)
      {
         BeforeConstructor_ManualCode();
         
         typeName_ = "STDAppSrvTaskLOG";
         documentTypeName_ = "STDAppSrvTask";
         isNew = true;

         initRow(parent, parentRow);

         onload = true;

         this.FieldByName("ID").FieldValue = IDnew;

         onload = false;

         AfterConstructor_ManualCode();
         }

      /// <summary>
      /// Leaves ID and isNew as the base constructor set them; only the names and fields are set up
      /// here.
      /// </summary>
      public STDAppSrvTaskLOG (IRowCollection parent, IRow parentRow) : base(parent, parentRow)
      {
         BeforeConstructor_ManualCode();
         
         typeName_ = "STDAppSrvTaskLOG";
         documentTypeName_ = "STDAppSrvTask";
         
         initRow(parent, parentRow);

         AfterConstructor_ManualCode();
         }

      /// <summary>
      /// Overload taking a tree parent; the collection's getTemplateRow calls it, and initRow
      /// copies that parent's ID into ParentTreeRowID when that field exists.
      /// </summary>
      public STDAppSrvTaskLOG (IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
      {
         BeforeConstructor_ManualCode();
         
         typeName_ = "STDAppSrvTaskLOG";
         documentTypeName_ = "STDAppSrvTask";
         
         initRow(parent, parentRow);
         
         AfterConstructor_ManualCode();
         }

      /// <summary>
      /// Overloads with a template flag forward it to the base constructor; the rest of the
      /// construction order is unchanged.
      /// </summary>
      public STDAppSrvTaskLOG (IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : 
            base(document, parent, parentRow, parentTreeRow, template)
      {
         BeforeConstructor_ManualCode();
         
         typeName_ = "STDAppSrvTaskLOG";
         documentTypeName_ = "STDAppSrvTask";
         
         initRow(parent, parentRow);

         AfterConstructor_ManualCode();
         }

      public STDAppSrvTaskLOG (IDocument document, IRowCollection parent, IRow parentRow, bool template) : 
            base(document, parent, parentRow, template)
      {
         BeforeConstructor_ManualCode();
         
         typeName_ = "STDAppSrvTaskLOG";
         documentTypeName_ = "STDAppSrvTask";

         initRow(parent, parentRow);

         AfterConstructor_ManualCode();
         }

      /// <summary>
      /// Copy uses this overload, passing the source row's manager, document, parents and TypeName
      /// with template false. typeName_ is still overwritten with the fixed name after the base
      /// call.
      /// </summary>
      public STDAppSrvTaskLOG (IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, 
                      IRow parentTreeRow, bool template, string typeName) : 
            base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
      {
         BeforeConstructor_ManualCode();
         typeName_ = "STDAppSrvTaskLOG";
         documentTypeName_ = "STDAppSrvTask";

         initRow(parent, parentRow);

         AfterConstructor_ManualCode();
         }

      public STDAppSrvTaskLOG (IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, 
                      bool template, string typeName) : 
            base(manager, document, parent, parentRow, template, typeName)
      {
         BeforeConstructor_ManualCode();
         
         typeName_ = "STDAppSrvTaskLOG";
         documentTypeName_ = "STDAppSrvTask";
         
         initRow(parent, parentRow);
         AfterConstructor_ManualCode();
         }

      /// <summary>
      /// Order matters: the row kind, caption and row template are set first, ParentRowID is
      /// removed before the own fields are added, and onload is cleared only after the document has
      /// subscribed to the row.
      /// </summary>
      private void initRow(IRowCollection parent, IRow parentRow)
      {
          rowDataType_ = RowDataType.Row;
          current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7INC30LDQv9GD0YHQutC+0LI=");
          if (document_ != null && !isTemplate_)rowtemplate = Document.GetRowTemplate("STDAppSrvTaskLOG");

      
          // Drops the inherited ParentRowID field from this row's field set before the own fields
          // are registered.
          fieldRemove("ParentRowID");
          
          onload = true;
          
          // An empty summary template makes Summary skip CalculatedSummary and build its text from
          // the fields.
          summary_template_ = "";
          
          
				// Both timestamps default to DateTime.MinValue and do not allow DB nulls.
				StartDT_ = new FieldDateTime(F_N_StartDT, DateTime.MinValue); 
			StartDT_.CodeName = "DateTime";
			StartDT_.AllowDBNull = false ;
			StartDT_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAv0LLRgNC10LzRjyDRgdGC0LDRgNGC0LA=");
			StartDT_.ParentRow = this;
			this.fieldAdd(F_N_StartDT, StartDT_);
			EventDT_ = new FieldDateTime(F_N_EventDT, DateTime.MinValue); 
			EventDT_.CodeName = "DateTime";
			EventDT_.AllowDBNull = false ;
			EventDT_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAv0LLRgNC10LzRjyDRgdC+0LHRi9GC0LjRjw==");
			EventDT_.ParentRow = this;
			this.fieldAdd(F_N_EventDT, EventDT_);
			// MaxLength is 0 on the field itself; the 250-character cut is applied in the
			// EventName and EventContent property setters instead.
			EventName_ = new FieldStringLocalized(F_N_EventName, string.Empty); 
			EventName_.MaxLength = 0;
			EventName_.CodeName = "MultiLanguageString";
			EventName_.AllowDBNull = false ;
			EventName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtSDRgdC+0LHRi9GC0LjRjw==");
			EventName_.ParentRow = this;
			this.fieldAdd(F_N_EventName, EventName_);
			EventContent_ = new FieldStringLocalized(F_N_EventContent, string.Empty); 
			EventContent_.MaxLength = 0;
			EventContent_.CodeName = "MultiLanguageString";
			// EventContent is the only one of the five fields that allows DB null.
			EventContent_.AllowDBNull = true ;
			EventContent_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40LU=");
			EventContent_.ParentRow = this;
			this.fieldAdd(F_N_EventContent, EventContent_);
			// Reference field starting at Guid.Empty, pointing at rows of type
			// STDAppSrvTaskLOGType in the STDAppSrvRef document, with Manager passed in for
			// resolving them.
			LOGTaskTypeRef_ = new FieldRow(F_N_LOGTaskTypeRef, Guid.Empty, Manager, "STDAppSrvTaskLOGType", "STDAppSrvRef", this); 
			LOGTaskTypeRef_.CodeName = "RowReference";
			LOGTaskTypeRef_.AllowDBNull = false ;
			LOGTaskTypeRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/");
			LOGTaskTypeRef_.ParentRow = this;
			this.fieldAdd(F_N_LOGTaskTypeRef, LOGTaskTypeRef_);


        // ParentTreeRowID may be absent; when it exists it gets the tree parent's ID, or
        // Guid.Empty for a row without a tree parent.
        if (FieldByName("ParentTreeRowID") != null)
        {
          FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
        }

        // A document implementing IObjectSubscriber is told about every row built here, template
        // rows included.
        if (Document is IObjectSubscriber)
        {
          ((IObjectSubscriber)Document).SubScribe_Row(this);
        }

        onload = false;

      }

      
      /// <summary>
      /// Template rows are never persisted: the base Save is skipped and true is returned, but both
      /// save hooks still run.
      /// </summary>
      public override bool Save (bool recursive)
      {
         bool returnValue = true;

         BeforeSave_ManualCode();
         
         if(!isTemplate_)
         {
            returnValue = base.Save(recursive);
         }

         AfterSave_ManualCode(recursive);
         
         return returnValue;

      }

      /// <summary>
      /// Same flow as the recursive overload, passing false to the after-save hook.
      /// </summary>
      public override bool Save ()
      {
         bool returnValue = true;

         BeforeSave_ManualCode();
         
         if(!isTemplate_)
         {
            returnValue = base.Save();
         }

         AfterSave_ManualCode(false);
         
         return returnValue;

      }

      /// <summary>
      /// Returns null on every path: these rows expose no child collections, and the collection
      /// reports AllowChildRows as false.
      /// </summary>
      public override IRowCollection PieceByKey(string Key)
      {
         if(isTemplate_)return null;
         if(String.IsNullOrWhiteSpace(Key))return null;

           return null;
      }

      string IRow.Summary
      {
         get { return Summary; }
      }

      /// <summary>
      /// Resolution order: template rows return the type name; a non-blank summary_template_ result
      /// wins; otherwise the non-empty fields are joined; if that is blank, the Name field or the
      /// StartDT text is tried; the hook always has the final say.
      /// </summary>
      public override string Summary 
      {
         get 
         {
            if(isTemplate_)return base.TypeName;

            string str = string.Empty;

            if (!string.IsNullOrWhiteSpace(summary_template_))
            {
               str = CalculatedSummary(summary_template_);
               if (!string.IsNullOrWhiteSpace(str))
               {
                  return str;
               }
            }


            // Each non-empty field adds its view text plus a space, so with only StartDT and
            // EventName set the result is the start text, a space, the name text and a trailing
            // space.
            str = string.Empty + (StartDT_.IsEmpty ? string.Empty : StartDT_Summary + " ")
                + (EventDT_.IsEmpty ? string.Empty : EventDT_Summary + " ")
                + (EventName_.IsEmpty ? string.Empty : EventName_Summary + " ")
                + (EventContent_.IsEmpty ? string.Empty : EventContent_Summary + " ")
                + (LOGTaskTypeRef_.IsEmpty ? string.Empty : LOGTaskTypeRef_Summary + " ")
                + string.Empty;

            // Reached only when every field is empty or renders as blank text.
            if(String.IsNullOrWhiteSpace(str))
            {
               if(FieldKeys.Count > 0 )
               {
                  IField f = FieldByName("Name");
                  if(f != null && f.FieldValue != null)
                  {
                     str = f.FieldValue.ToString();
                  }
                  else
                  {
                     // StartDT_Summary maps a null ViewValue to an empty string; text of 512
                     // characters or more is cut to its first 511, so a 600-character value yields
                     // 511 characters.
                     if(StartDT_Summary != null )str = StartDT_Summary.Length < 512 ? StartDT_Summary : StartDT_Summary.Substring(0, 511);
                  }
               }
            }

            str = GetSummary_ManualCode(str);

            return str;
         }
      }
      
      /// <summary>
      /// Each _Summary property turns the field's ViewValue into text and returns an empty string
      /// when ViewValue is null.
      /// </summary>
      public string StartDT_Summary
      {
        get { return StartDT_.ViewValue == null ? string.Empty : StartDT_.ViewValue.ToString(); }
      }
      public DateTime StartDT
      {
        get { return StartDT_.Value; }
        set { StartDT_.Value = value; }
      }
      /// <summary>
      /// The FIELD_ accessors hand out the field object itself for callers that need more than its
      /// value.
      /// </summary>
      public FieldDateTime FIELD_StartDT
      {
        get { return StartDT_; }
      }
      public string EventDT_Summary
      {
        get { return EventDT_.ViewValue == null ? string.Empty : EventDT_.ViewValue.ToString(); }
      }
      public DateTime EventDT
      {
        get { return EventDT_.Value; }
        set { EventDT_.Value = value; }
      }
      public FieldDateTime FIELD_EventDT
      {
        get { return EventDT_; }
      }
      public string EventName_Summary
      {
        get { return EventName_.ViewValue == null ? string.Empty : EventName_.ViewValue.ToString(); }
      }
      public string EventName
      {
        get { return EventName_.Value; }
        set 
            { 
               // Blank input (null, empty or whitespace) is stored as given; longer text keeps
               // only its first 250 characters, so a 300-character name stores characters 0 to
               // 249.
               if(string.IsNullOrWhiteSpace(value)){ EventName_.Value = value; }
               else{EventName_.Value =  value.Length > (250) ? value.Substring(0, 250) : value;}
            }
      }
      public FieldStringLocalized FIELD_EventName
      {
        get { return EventName_; }
      }
      public string EventContent_Summary
      {
        get { return EventContent_.ViewValue == null ? string.Empty : EventContent_.ViewValue.ToString(); }
      }
      public string EventContent
      {
        get { return EventContent_.Value; }
        set 
            { 
               // Same 250-character cut as EventName; blank input is stored unchanged.
               if(string.IsNullOrWhiteSpace(value)){ EventContent_.Value = value; }
               else{EventContent_.Value =  value.Length > (250) ? value.Substring(0, 250) : value;}
            }
      }
      public FieldStringLocalized FIELD_EventContent
      {
        get { return EventContent_; }
      }
      public string LOGTaskTypeRef_Summary
      {
        get { return LOGTaskTypeRef_.ViewValue == null ? string.Empty : LOGTaskTypeRef_.ViewValue.ToString(); }
      }
      /// <summary>
      /// Reads and writes the referenced STDAppSrvTaskLOGType row through the FieldRow.
      /// </summary>
      public IRow LOGTaskTypeRef
      {
        get { return LOGTaskTypeRef_.Value; }
        set { LOGTaskTypeRef_.Value = value; }
      }
      public FieldRow FIELD_LOGTaskTypeRef
      {
        get { return LOGTaskTypeRef_; }
      }



      

      

      /// <summary>
      /// Builds a non-template row with the same manager, document, parents and type name, flags it
      /// as a copy before CopyTo runs, and lets the base CopyTo transfer the values.
      /// </summary>
      public override IRow Copy ()
      {
         IRow returnValue = new STDAppSrvTaskLOG (manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
		 ((STDAppSrvTaskLOG)returnValue).isCopy_ = true;
         CopyTo(returnValue);
         return returnValue;
      }

      public override void CopyTo(IRow row)
      {
        base.CopyTo(row);
      }

      #endregion // Class Factory
      // -------------------------------------------

      #region IRow Interface Methods
      // -------------------------------------------

      protected override void loadFieldsBack()
      {
			// Rebinds the private references to the entries in fieldcollection so the typed
			// properties do not keep pointing at old field objects; a key holding another field
			// type makes its cast throw.
			StartDT_ = (FieldDateTime)fieldcollection[F_N_StartDT];
			EventDT_ = (FieldDateTime)fieldcollection[F_N_EventDT];
			EventName_ = (FieldStringLocalized)fieldcollection[F_N_EventName];
			EventContent_ = (FieldStringLocalized)fieldcollection[F_N_EventContent];
			LOGTaskTypeRef_ = (FieldRow)fieldcollection[F_N_LOGTaskTypeRef];
      
         base.loadFieldsBack();
      }



      protected override void loadCollectionBack()
      {
         base.loadCollectionBack();
      }
      
      /// <summary>
      /// Always true, because EventName and EventContent are localized strings.
      /// </summary>
      public override bool IsHaveMultilanguageData
         {
            get { return true; }
         }

      /// <summary>
      /// Always false, whatever the row's contents.
      /// </summary>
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

      #endregion // IRow Interface Methods
      // -------------------------------------------

      #region ManualCodeSections
      // -------------------------------------------

      protected void BeforeConstructor_ManualCode()
      {
      }

      /// <summary>
      /// These hooks run at fixed points in construction, Summary and Save; each one is empty or
      /// hands its input back.
      /// </summary>
      protected void AfterConstructor_ManualCode()
      {
      }

      /// <summary>
      /// Returns the computed summary unchanged, so Summary yields exactly what it built.
      /// </summary>
      protected String GetSummary_ManualCode(String result)
      {
         return result;
      }

      protected void BeforeSave_ManualCode()
      {
      }

      /// <summary>
      /// Both Save overloads call this, passing recursive or false.
      /// </summary>
      protected void AfterSave_ManualCode(Boolean result)
      {
      }

      #endregion // ManualCodeSections

   }
}

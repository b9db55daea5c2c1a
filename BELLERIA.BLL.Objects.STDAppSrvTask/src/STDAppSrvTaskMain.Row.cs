/*
 * Builds the in-memory row for an application-server task. Each constructor calls initRow, which
 * creates the twelve typed fields, registers them in the row's field collection under the names
 * from STDAppSrvTaskMain_Constants, and keeps typed references for the FIELD_ accessors. Field
 * setup runs with onload raised and lowers it at the end. Before that, the tree parent ID is
 * filled in and, if the document is an IObjectSubscriber, it subscribes the row. Copy rebuilds a
 * row through the full constructor and CopyTo, and loadFieldsBack re-reads the typed references
 * from the collection so both views of the fields stay in step.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.STDAppSrvTask
{
   /// <summary>
   /// The task of the STDAppSrvTask document: its name, type (an STDAppSrvTaskType row), library
   /// (an FDLIBs row) and class, its schedule (an STDSchedule document), the first and last start,
   /// the active and log flags (YesNo), who created it and when. Written from its callers: the
   /// collection and document of this part, the column list of STDAppSrvTaskMain_Constants and the
   /// row control of the GUI object (its FIELD_ members).
   /// </summary>
   public class STDAppSrvTaskMain : Row, IRow, IRowEvents
   {
      /// <summary>
      /// These are typed references to the fields that initRow registers. loadFieldsBack reassigns
      /// them from the field collection, so each must be the same object as the collection entry
      /// under its name.
      /// </summary>
      private FieldDateTime CreationDT_ = null;
      private FieldRow CreationAccountRef_ = null;
      private FieldEnum IsActive_ = null;
      private FieldRow LIBRef_ = null;
      private FieldString CLASSName_ = null;
      private GalbeTec ScheduleRef_ = null;
      private FieldDateTime FirstStartDT_ = null;
      private FieldDateTime LastStartDT_ = null;
      private FieldStringLocalized Name_ = null;
      private FieldMemoLocalized TheNote_ = null;
      private FieldEnum IsLOG_ = null;
      private FieldRow TaskTypeRef_ = null;

      /// <summary>
      /// Constructor for a brand-new row. isNew is set before initRow, and the given ID is written
      /// afterwards with onload raised again, because initRow leaves onload lowered.
      /// </summary>
      public STDAppSrvTaskMain (IRowCollection parent, IRow parentRow, System.Guid IDnew) : base(parent, parentRow)
      {
         isNew = true;
         initRow();
         onload = true;
         this.FieldByName("ID").FieldValue = IDnew;
         onload = false;
      }

      /// <summary>
      /// This constructor builds the fields only and leaves isNew and the ID untouched.
      /// </summary>
      public STDAppSrvTaskMain (IRowCollection parent, IRow parentRow) : base(parent, parentRow)
      {
         initRow();
      }

      /// <summary>
      /// Passes the tree parent to the base so that initRow can copy its ID into ParentTreeRowID.
      /// </summary>
      public STDAppSrvTaskMain (IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
      {
         initRow();
      }

      /// <summary>
      /// Full constructor taking the manager, document, template flag and type name. Copy uses it,
      /// so the clone shares the source row's manager, document and parents.
      /// </summary>
      public STDAppSrvTaskMain (IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow,
                      IRow parentTreeRow, bool template, string typeName) :
            base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
      {
         initRow();
      }

      private void initRow()
      {
         // typeName_ and documentTypeName_ are set here rather than in the constructors, so every
         // constructor path gets them.
         typeName_ = STDAppSrvTaskMain_Constants.STDAppSrvTaskMain_TypeName;
         documentTypeName_ = "STDAppSrvTask";
         rowDataType_ = RowDataType.Row;
         // The caption is stored as a Base64 string and decoded by SystemUtils on every
         // construction.
         current_caption_ = SystemUtils.StringFromBase64String("0JfQsNC00LDRh9Cw");
         // ParentRowID is removed from the inherited fields, so this row keeps no such field.
         fieldRemove("ParentRowID");
         onload = true;
         summary_template_ = "";

         // Date fields start at DateTime.MinValue and allow DB nulls; FirstStartDT and LastStartDT
         // below follow the same pattern.
         CreationDT_ = new FieldDateTime(STDAppSrvTaskMain_Constants.CreationDT, DateTime.MinValue);
         CreationDT_.CodeName = "DateTime";
         CreationDT_.AllowDBNull = true;
         CreationDT_.Caption = STDAppSrvTaskMain_Constants.CreationDT;
         CreationDT_.ParentRow = this;
         fieldAdd(STDAppSrvTaskMain_Constants.CreationDT, CreationDT_);

         // Row references take this row's Manager, the referenced row type and its document type.
         // Manager is read here, so it holds whatever the base constructor left in it.
         CreationAccountRef_ = new FieldRow(STDAppSrvTaskMain_Constants.CreationAccountRef, Guid.Empty, Manager, "STDAcc_Account", "STDAccount", this);
         CreationAccountRef_.CodeName = "RowReference";
         CreationAccountRef_.AllowDBNull = true;
         CreationAccountRef_.Caption = STDAppSrvTaskMain_Constants.CreationAccountRef;
         CreationAccountRef_.ParentRow = this;
         fieldAdd(STDAppSrvTaskMain_Constants.CreationAccountRef, CreationAccountRef_);

         // Both YesNo flags go through newYesNo, which also registers the field, so no fieldAdd
         // follows here.
         IsActive_ = newYesNo(STDAppSrvTaskMain_Constants.IsActive);

         LIBRef_ = new FieldRow(STDAppSrvTaskMain_Constants.LIBRef, Guid.Empty, Manager, "FDLIBs", "FDLIBs", this);
         LIBRef_.CodeName = "RowReference";
         LIBRef_.AllowDBNull = true;
         LIBRef_.Caption = STDAppSrvTaskMain_Constants.LIBRef;
         LIBRef_.ParentRow = this;
         fieldAdd(STDAppSrvTaskMain_Constants.LIBRef, LIBRef_);

         CLASSName_ = new FieldString(STDAppSrvTaskMain_Constants.CLASSName, string.Empty);
         CLASSName_.CodeName = "String";
         CLASSName_.AllowDBNull = true;
         CLASSName_.Caption = STDAppSrvTaskMain_Constants.CLASSName;
         CLASSName_.ParentRow = this;
         fieldAdd(STDAppSrvTaskMain_Constants.CLASSName, CLASSName_);

         // ScheduleRef is a GalbeTec built from an argument array of the STDSchedule type name,
         // this row and Guid.Empty. Its CodeName is DocumentReference, unlike the RowReference
         // fields.
         ScheduleRef_ = new GalbeTec(STDAppSrvTaskMain_Constants.ScheduleRef, new object[] { "STDSchedule", this, Guid.Empty });
         ScheduleRef_.CodeName = "DocumentReference";
         ScheduleRef_.AllowDBNull = true;
         ScheduleRef_.Caption = STDAppSrvTaskMain_Constants.ScheduleRef;
         ScheduleRef_.ParentRow = this;
         fieldAdd(STDAppSrvTaskMain_Constants.ScheduleRef, ScheduleRef_);

         FirstStartDT_ = new FieldDateTime(STDAppSrvTaskMain_Constants.FirstStartDT, DateTime.MinValue);
         FirstStartDT_.CodeName = "DateTime";
         FirstStartDT_.AllowDBNull = true;
         FirstStartDT_.Caption = STDAppSrvTaskMain_Constants.FirstStartDT;
         FirstStartDT_.ParentRow = this;
         fieldAdd(STDAppSrvTaskMain_Constants.FirstStartDT, FirstStartDT_);

         LastStartDT_ = new FieldDateTime(STDAppSrvTaskMain_Constants.LastStartDT, DateTime.MinValue);
         LastStartDT_.CodeName = "DateTime";
         LastStartDT_.AllowDBNull = true;
         LastStartDT_.Caption = STDAppSrvTaskMain_Constants.LastStartDT;
         LastStartDT_.ParentRow = this;
         fieldAdd(STDAppSrvTaskMain_Constants.LastStartDT, LastStartDT_);

         // Name and TheNote are the localized fields that make IsHaveMultilanguageData true.
         Name_ = new FieldStringLocalized(STDAppSrvTaskMain_Constants.Name, string.Empty);
         Name_.CodeName = "MultiLanguageString";
         Name_.AllowDBNull = true;
         Name_.Caption = STDAppSrvTaskMain_Constants.Name;
         Name_.ParentRow = this;
         fieldAdd(STDAppSrvTaskMain_Constants.Name, Name_);

         TheNote_ = new FieldMemoLocalized(STDAppSrvTaskMain_Constants.TheNote, string.Empty);
         TheNote_.CodeName = "MultiLanguageMemo";
         TheNote_.AllowDBNull = true;
         TheNote_.Caption = STDAppSrvTaskMain_Constants.TheNote;
         TheNote_.ParentRow = this;
         fieldAdd(STDAppSrvTaskMain_Constants.TheNote, TheNote_);

         IsLOG_ = newYesNo(STDAppSrvTaskMain_Constants.IsLOG);

         TaskTypeRef_ = new FieldRow(STDAppSrvTaskMain_Constants.TaskTypeRef, Guid.Empty, Manager, "STDAppSrvTaskType", "STDAppSrvRef", this);
         TaskTypeRef_.CodeName = "RowReference";
         TaskTypeRef_.AllowDBNull = true;
         TaskTypeRef_.Caption = STDAppSrvTaskMain_Constants.TaskTypeRef;
         TaskTypeRef_.ParentRow = this;
         fieldAdd(STDAppSrvTaskMain_Constants.TaskTypeRef, TaskTypeRef_);

         // A row that has a ParentTreeRowID field gets its tree parent's ID there, or Guid.Empty
         // when it was built without a tree parent.
         if (FieldByName("ParentTreeRowID") != null)
            FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;

         // Subscription happens after every field is added, so the document's SubScribe_Row sees
         // the complete field set.
         if (Document is IObjectSubscriber)
            ((IObjectSubscriber)Document).SubScribe_Row(this);

         // Ends the setup bracket opened before the first field; the new-row constructor raises it
         // again to write the ID.
         onload = false;
      }

      /// <summary>A flag of the YesNo enumeration (the column list names it so).</summary>
      private FieldEnum newYesNo(string name)
      {
         // The enum value starts at 0, passed through the object-array argument.
         FieldEnum field = new FieldEnum(name, new object[] { 0 });
         // Without a manager the field gets no YesNo value table, but CodeName, caption and
         // registration still happen.
         if (Manager != null) field.DataTable = Manager.EnumeratorToDataTable("YesNo", false);
         field.CodeName = "YesNo";
         field.AllowDBNull = true;
         field.Caption = name;
         field.ParentRow = this;
         fieldAdd(name, field);
         return field;
      }

      /// <summary>
      /// The accessors expose the cached field objects themselves, so callers change the row's
      /// values through them.
      /// </summary>
      public FieldDateTime FIELD_CreationDT { get { return CreationDT_; } }
      public FieldRow FIELD_CreationAccountRef { get { return CreationAccountRef_; } }
      public FieldEnum FIELD_IsActive { get { return IsActive_; } }
      public FieldRow FIELD_LIBRef { get { return LIBRef_; } }
      public FieldString FIELD_CLASSName { get { return CLASSName_; } }
      public GalbeTec FIELD_ScheduleRef { get { return ScheduleRef_; } }
      public FieldDateTime FIELD_FirstStartDT { get { return FirstStartDT_; } }
      public FieldDateTime FIELD_LastStartDT { get { return LastStartDT_; } }
      public FieldStringLocalized FIELD_Name { get { return Name_; } }
      public FieldMemoLocalized FIELD_TheNote { get { return TheNote_; } }
      public FieldEnum FIELD_IsLOG { get { return IsLOG_; } }
      public FieldRow FIELD_TaskTypeRef { get { return TaskTypeRef_; } }

      /// <summary>
      /// isCopy_ is set before CopyTo runs, so the copy is already marked while values are
      /// transferred.
      /// </summary>
      public override IRow Copy ()
      {
         IRow returnValue = new STDAppSrvTaskMain (manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
         ((STDAppSrvTaskMain)returnValue).isCopy_ = true;
         CopyTo(returnValue);
         return returnValue;
      }

      /// <summary>
      /// Re-reads each typed reference by the same name used in initRow. A field of a different
      /// type under that name makes the cast throw InvalidCastException. The base call comes last.
      /// </summary>
      protected override void loadFieldsBack()
      {
         CreationDT_ = (FieldDateTime)fieldcollection[STDAppSrvTaskMain_Constants.CreationDT];
         CreationAccountRef_ = (FieldRow)fieldcollection[STDAppSrvTaskMain_Constants.CreationAccountRef];
         IsActive_ = (FieldEnum)fieldcollection[STDAppSrvTaskMain_Constants.IsActive];
         LIBRef_ = (FieldRow)fieldcollection[STDAppSrvTaskMain_Constants.LIBRef];
         CLASSName_ = (FieldString)fieldcollection[STDAppSrvTaskMain_Constants.CLASSName];
         ScheduleRef_ = (GalbeTec)fieldcollection[STDAppSrvTaskMain_Constants.ScheduleRef];
         FirstStartDT_ = (FieldDateTime)fieldcollection[STDAppSrvTaskMain_Constants.FirstStartDT];
         LastStartDT_ = (FieldDateTime)fieldcollection[STDAppSrvTaskMain_Constants.LastStartDT];
         Name_ = (FieldStringLocalized)fieldcollection[STDAppSrvTaskMain_Constants.Name];
         TheNote_ = (FieldMemoLocalized)fieldcollection[STDAppSrvTaskMain_Constants.TheNote];
         IsLOG_ = (FieldEnum)fieldcollection[STDAppSrvTaskMain_Constants.IsLOG];
         TaskTypeRef_ = (FieldRow)fieldcollection[STDAppSrvTaskMain_Constants.TaskTypeRef];
         base.loadFieldsBack();
      }

      public override bool IsHaveMultilanguageData
      {
         get { return true; }
      }
   }
}

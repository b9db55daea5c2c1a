/*
 * Represents a field that points at a row in another document: it keeps the row's Guid and a
 * cached copy of descriptive data (row type name, summary, owning document id, document type name
 * and brief), and can also hold a live IRow it has locked. Values come in through the
 * constructors, the FieldValue, Value and RowID setters, the AssignValue overloads, Assign, Read
 * from a DataRowView, and FieldFromXML or FieldFromJSON. They go out through UpdateDRV,
 * FillParameters, PrepareParameter, FieldForXML and RowInfo, using five names built from the field
 * name: the name itself plus _RTN, _Summary, _DocumentID and _DTN. Whenever a live row is taken,
 * rowLock registers the field on the row's FDDisposable, and rowRelease must undo that before the
 * row reference is replaced or cleared. Most setters raise a cancellable before-change event and
 * then a change event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Text.RegularExpressions;

using BELLERIA.BLL.Document;
using BELLERIA.Common.ResourceManager;
using BELLERIA.BLL.Document.Events;
using Events = BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Fields
{
   /// <summary>
   /// Field type for a reference to a row; rowID is its value, and the other fields are cached
   /// details about that row.
   /// </summary>
   public class FieldRow:FieldBase, IDisposable, IField
   {
      /// <summary>
      /// Length cap for the summary. The Summary setter, FillParameters and PrepareParameter cut
      /// longer text to this size, so a 300-character summary is stored or sent as its first 255
      /// characters.
      /// </summary>
      const int DESCRIPTION_MAX_SIZE=255;

      /// <summary>
      /// Most code in this class assigns this backing field directly, so only the Summary setter
      /// and the parameter writers apply the length cap.
      /// </summary>
      string summary=string.Empty;

      public string Summary
      {get{return summary;}
         set
         {
            // A null value passes through unchanged; only strings longer than the cap are cut.
            if( value!=null && value.Length>DESCRIPTION_MAX_SIZE)
               summary=value.Substring( 0, DESCRIPTION_MAX_SIZE);
            else
               summary=value;
         }
      }


      /// <summary>
      /// The field's actual value. Guid.Empty means no reference: IsEmpty, the FieldValue getter
      /// and the storage column all read this field.
      /// </summary>
      Guid rowID = Guid.Empty;
      /// <summary>
      /// Type name of the referenced row, used in manager lookups. Wherever it is read in, the text
      /// "GETPROPERTY returns Null" is replaced by an empty string.
      /// </summary>
      string RefTypeName_;

      /// <summary>
      /// Resolves a Guid into row info (GetRowInfo) or a live row (GetRow). While it is null, the
      /// Guid branches of the FieldValue setter and AssignValue only change the id or do nothing.
      /// </summary>
      IDocumentManager manager=null;
      /// <summary>
      /// Live referenced row. While it is held it should be locked through rowLock. It may be null
      /// while rowID is set, and in that case Value loads it on demand.
      /// </summary>
      IRow row=null;

      /// <summary>
      /// Set by Read and InitFromRow with a row; cleared by InitFromRow(null) and by FieldFromXML
      /// on empty text.
      /// </summary>
      bool   loaded=false;

      public override Type ViewType{get{return typeof(string);}}
      /// <summary>
      /// The view shows the cached summary text, not the Guid.
      /// </summary>
      public override Object ViewValue{get{return Summary;}}

      public string RefTypeName
      {get{return RefTypeName_;}set{RefTypeName_=value;}}
      string documentTypeName=string.Empty;

      public string DocumentTypeName{get{return documentTypeName;} set{ documentTypeName=value;}}
      string documentBrief=String.Empty;
      Guid   documentID=Guid.Empty;

      public System.Guid DocumentID {get{ return documentID;} set { documentID = value;}}

      public string DocumentBrief { get { return documentBrief; } set { documentBrief = value; } }

      /// <summary>
      /// Builds a new snapshot from the cached fields on each call, without touching or loading the
      /// live row.
      /// </summary>
      public IRowInfo RowInfo
      {
         get
         {
            return new BELLERIA.BLL.RowInfo( rowID, RefTypeName_, summary, documentID, documentTypeName, documentBrief);
         }


      }

      /// <summary>
      /// Takes its state from the given row info and the parent row's manager. parent_row must not
      /// be null, since its Manager is read at once. rowID and fieldValue_ both take the info's id.
      /// </summary>
      void Init2(string fname, IRow parent_row, IRowInfo RowInfo, bool isServiceField)
      {
         Name=fname;
         parentRow_=parent_row;
         manager=parent_row.Manager;
         fieldValue_=RowInfo.ID;
         rowID=RowInfo.ID;
         RefTypeName_=RowInfo.TypeName;
         documentBrief      =RowInfo.DocumentBrief;
         documentID         =RowInfo.DocumentID;
         documentTypeName   =RowInfo.DocumentTypeName;
         summary            =RowInfo.Brief;

         // Normalises the placeholder type name, as every other path that reads a type name does.
         if( RefTypeName_=="GETPROPERTY returns Null")
            RefTypeName_=string.Empty;
      }

      /// <summary>
      /// Resource manager that supplies the default settings for this field type.
      /// </summary>
      protected override CommonResourceManager FieldDefaultsResourceManager
      {
         get
         {
            return FieldRowDefaultValue_ResourceManager.Instance();
         }
      }

      /// <summary>
      /// Leaves every field at its default: empty Guid, no manager, no live row.
      /// </summary>
      public FieldRow(): base()
      {
      }

      /// <summary>
      /// Runs the base parameterless constructor, then fills the state from the row info through
      /// Init2.
      /// </summary>
      public FieldRow(string fname, IRow parent_row, IRowInfo RowInfo, bool isServiceField)
      {
         Init2( fname, parent_row, RowInfo, isServiceField);
      }

      public FieldRow(string fname, IRow parent_row, IRowInfo RowInfo)
      {
         Init2( fname, parent_row, RowInfo, false);
      }

      /// <summary>
      /// The same array goes to the base constructor and is then decoded by position in InitRow.
      /// </summary>
      public  FieldRow(string fname, params Object[] fvalue):base( fname, fvalue)
      {
         InitRow(fname, fvalue, false);
      }

      public  FieldRow(string fname, Object[] fvalue, bool isServiceField):base( fname, fvalue, isServiceField)
      {
         InitRow(fname, fvalue, isServiceField);
      }

      /// <summary>
      /// Depends only on rowID, so a field whose id is empty counts as empty even if a summary is
      /// cached.
      /// </summary>
      public override bool IsEmpty
      {
         get
         {
            if( rowID!=Guid.Empty )
               return false;
            else
               return true;
         }
      }

      /// <summary>
      /// Decodes the constructor array by position: [0] row Guid, [1] IDocumentManager, [2] row
      /// type name, [3] document type name, [4] parent IRow, [5] referenced IRow. A slot of the
      /// wrong type is skipped without error. A one-element array is handled only when it holds an
      /// IRow.
      /// </summary>
      void InitRow(string fname, Object[] fvalue, bool isServiceField)
      {
         #region 2 "+"
         // The first three slots are read only when the array has at least two elements, so an
         // array holding just a Guid sets nothing here.
         if( fvalue.GetLength(0)>=2 )
         {
            if(fvalue[0] is Guid)
            {
               rowID=(Guid)fvalue[0];
               // fieldValue_ is kept equal to rowID, as in every other setter in this class.
               fieldValue_=rowID;
            }

            if( fvalue[1] is IDocumentManager )
            {
               manager=(IDocumentManager)fvalue[1];
            }


            // Slot 2 is read only when the array has a third element.
            if( fvalue.GetLength(0)>2 && fvalue[2] is string )
            {
               RefTypeName_=(string)fvalue[2];
               if(RefTypeName_=="GETPROPERTY returns Null")
                  RefTypeName_=string.Empty;

            }

         }

         // Each of slots 3 to 5 is taken only when it is present and of the expected type.
         if( fvalue.GetLength(0)>3)
         {
            if( fvalue[3] is string)
            {
               documentTypeName = (string) fvalue[3];
            }
         }

         if( fvalue.GetLength(0)>4)
         {
            if( fvalue[4] is IRow)
            {
               parentRow_ = (IRow)fvalue[4];
            }

         }

         // The row from slot 5 is only stored here; Copy takes the lock on it afterward.
         if( fvalue.GetLength(0)>5)
         {
            if( fvalue[5] is IRow)
            {
               row = (IRow)fvalue[5];
            }

         }
         #endregion
        
         // A lone IRow supplies the live row, its type name and its manager; rowID and the lock
         // are not set here.
         if( fvalue.GetLength(0)==1 )
        {
         if( fvalue[0] is IRow )
         {
            row = (IRow)fvalue[0];
            RefTypeName_=row.TypeName;
            if(RefTypeName_=="GETPROPERTY returns Null")
               RefTypeName_=string.Empty;

            manager=row.Manager;

         }

        }
      }

      /// <summary>
      /// Turns text into a Guid without throwing. Blank text gives Guid.Empty, and so does text
      /// that cannot be parsed, such as "abc", because the catch handles it. A null argument makes
      /// Trim throw, which the same catch also turns into Guid.Empty.
      /// </summary>
      private Guid SafeGetGuid(string sIn)
      {
         try
         {
            if( string.IsNullOrWhiteSpace(sIn.Trim()) ) return Guid.Empty;
            return new Guid(sIn.Trim());

         }
         catch
         {
            return Guid.Empty;
         }
      }

      /// <summary>
      /// Each column is written only when the table has it. Any exception falls back to
      /// base.UpdateDRV.
      /// </summary>
      public override bool UpdateDRV(DataRowView drv)
      {
         try
         {
            if( drv.Row.Table.Columns.Contains(this.Name) )
            {
               // An empty reference is written as Guid.Empty, not DBNull.
               drv[this.Name] = rowID;
            }

            if( drv.Row.Table.Columns.Contains(this.Name+"_DocumentID") )
            {
               drv[this.Name+"_DocumentID"] = documentID;
            }


            // The type name columns (_RTN and _DTN) are written only while a row id is set.
            if( drv.Row.Table.Columns.Contains(this.Name+"_RTN") && rowID!=Guid.Empty)
            {
               drv[this.Name+"_RTN"]=RefTypeName_;                  
            }


            if( drv.Row.Table.Columns.Contains(this.Name+"_Summary") )
            {
               drv[this.Name+"_Summary"] = summary;
            }

            if( drv.Row.Table.Columns.Contains(this.Name+"_DTN") && rowID!=Guid.Empty)
            {
               drv[this.Name+"_DTN"] = documentTypeName;
            }

            return true;
         }
         catch
         {
            return base.UpdateDRV(drv);
         }
      }
      
      /// <summary>
      /// Mirrors UpdateDRV. Column text is parsed through SafeGetGuid, so DBNull or malformed text
      /// becomes Guid.Empty instead of failing. Any exception falls back to base.Read(drv).
      /// </summary>
      public override bool Read(DataRowView drv, string system_language)
      {
         try
         {
            if( drv.Row.Table.Columns.Contains(this.Name) )
            {
               rowID = SafeGetGuid(drv[this.Name].ToString());
            }
            else
            {
            }

            if( drv.Row.Table.Columns.Contains(this.Name+"_DocumentID") )
            {
               documentID = SafeGetGuid(drv[this.Name+"_DocumentID"].ToString());
            }
            else
            {
            }

            // The type name is read only for a non-empty id; otherwise RefTypeName_ keeps its
            // previous value.
            if( drv.Row.Table.Columns.Contains(this.Name+"_RTN") && rowID!=Guid.Empty)
            {
               RefTypeName_=drv[this.Name+"_RTN"].ToString();
               if(RefTypeName_=="GETPROPERTY returns Null")
                  RefTypeName_=string.Empty;
            }
            else
            {
            }

            string system_language_=system_language;

            // With a parent row, the language is mapped through the first manager available: this
            // field's manager, then the parent row's, then the parent document's. Without a parent
            // row, the language is used as given.
            if(parentRow_!=null)
            {
               if(manager!=null)
                  system_language_ = manager.Language2SystemLanguage( system_language_ );
               else
                  if(parentRow_.Manager!=null)
                  system_language_ = parentRow_.Manager.Language2SystemLanguage( system_language_ );
               else
                   system_language_ = parentRow_.Document.Manager.Language2SystemLanguage( system_language_ );
            }
            
            // The summary is cleared first, so when no summary column exists it ends up empty.
            summary=string.Empty;

            // A localized column is preferred. For field "Client" and language "en",
            // "Client_Summary_en" is read if it exists, otherwise "Client_Summary". With a blank
            // language this block reads nothing.
            if( !string.IsNullOrWhiteSpace(system_language_) )
            {
               if( drv.Row.Table.Columns.Contains(Name+"_Summary_"+system_language_ ) )
               {
                  summary = drv[Name+"_Summary_"+system_language_ ].ToString();
               }
               else 
                  if( drv.Row.Table.Columns.Contains(this.Name+"_Summary") )
               {
                  summary = drv[this.Name+"_Summary"].ToString();
               }
            }

            // Second attempt: if the summary is still blank and an id is set, the plain _Summary
            // column is read. This covers the blank-language case.
            if(string.IsNullOrWhiteSpace(summary))
            {
               if(!rowID.Equals(Guid.Empty) )
                  if( drv.Row.Table.Columns.Contains(this.Name+"_Summary") )
                  {
                     summary = drv[this.Name+"_Summary"].ToString();
                     if(string.IsNullOrWhiteSpace(summary) && rowID.Equals(Guid.Empty))
                     {
                        summary = RefTypeName_;
                     }
                  }
            }


            // The document type name, like the row type name, is read only while an id is set.
            if( drv.Row.Table.Columns.Contains(this.Name+"_DTN") && rowID!=Guid.Empty)
            {
               documentTypeName = drv[this.Name+"_DTN"].ToString();
            }
            else
            {
            }

           if(string.IsNullOrWhiteSpace( documentTypeName ) )
            {
            }

            if( RefTypeName_=="GETPROPERTY returns Null")
               RefTypeName_=string.Empty;

            // Reached only when no exception occurred on the way.
            loaded=true;
            return true;

         }
         catch
         {
            return base.Read(drv);
         }
      }

      /// <summary>
      /// Uses the parent row's language, or an empty language when there is no parent row.
      /// </summary>
      public override bool Read(DataRowView drv)
      {
         if(parentRow_!=null)
            return Read( drv, parentRow_.Language );
         else
            return Read( drv, string.Empty);
      }

      /// <summary>
      /// получить/Сохранить значение поля
      /// </summary>
      public override object FieldValue
      {
         // Returns the Guid, never the live row.
         get
         {
            return rowID;
         }
         // Accepts an IRow or a Guid; any other value goes through the before-change event and
         // then changes nothing. If the change is cancelled and a reason is given, the reason is
         // raised as an error information event.
         set
         {
            FieldValueCancelArgs event_args = new FieldValueCancelArgs( null, this, value);
            // While onLoad_ is set, no events are raised, but the value is still applied.
            if(!onLoad_)
               Rise_OnBeforeChange( this, event_args);
            if(event_args.Cancel)
            {
               if( !string.IsNullOrWhiteSpace( event_args.Reason) )
               {
                  Rise_OnInformation( this, new Events.InfoEventArg( 
                     event_args.Reason, Events.InfoEventArg.InfoEventType.error));
               }
            }
                  
            else
               if(value is IRow)
            {
               // Assigning the row that is already referenced returns early, without a change
               // event.
               if(rowID.Equals(((IRow)value).ID))
                  return;
                  
               // Drops the lock and the handlers on the old row before taking the new one.
               rowRelease();
               

               row =(IRow)value;
               summary     = row.Summary;
               documentID  = row.DocumentID;
               // The row must have a Document, since its type name and summary are read here.
               documentTypeName = row.Document.TypeName;
               documentBrief    = row.Document.Summary;
               rowID     = row.ID;
               fieldValue_=rowID;
               rowLock();

               if(!onLoad_)
                  Rise_OnChange(this, new Events.FieldArgs(null, this) );


            }
            else
               if( value is Guid)
            {
               if( rowID.Equals((Guid)value) )
                  return;

               // For a Guid, the cached details are refreshed only when both a type name and a
               // manager are known. Otherwise only the id changes, and the summary and document
               // data keep their old values.
               if(!string.IsNullOrWhiteSpace(RefTypeName_))
                  if(manager!=null)
               {
                  IRowInfo ri = manager.GetRowInfo((Guid)value, RefTypeName_);
                  if( ri!=null)
                  {
                     summary=ri.Brief;
                     documentID = ri.DocumentID;
                     documentTypeName=ri.DocumentTypeName;
                     documentBrief=ri.DocumentBrief;
                     
                     // A live row that points at a different id is dropped, so that Value reloads
                     // the right one later.
                     if(row!=null )
                     {
                        if(row.ID!=((Guid)value))
                        {
                           rowRelease();
                           row=null;
                        }

                     }
                  }
               }

               // Also covers the case where the lookup was skipped or returned null. rowRelease
               // clears row itself.
               if(row!=null && row.ID!=((Guid)value))
                  rowRelease();

               rowID     = (Guid)value;
               fieldValue_=rowID;
               if(!onLoad_)
                  Rise_OnChange(this, new Events.FieldArgs(null, this) );
            }
         }
      }

      /// <summary>
      /// Registers this field as a holder on the row's FDDisposable and subscribes to its dispose
      /// events. Each call must be paired with one rowRelease, which removes the same handlers and
      /// unlocks.
      /// </summary>
      void rowLock()
      {
         if(row!=null)
         {
            row.FDDisposable.Lock(this);
            row.FDDisposable.OnDispose+=new EventHandler(Row_FDDisposable_OnDispose);
            row.FDDisposable.TryDispose +=new CancelEventHandler(FDDisposable_TryDispose);
         }

      }

      /// <summary>
      /// When the row is about to be disposed, the field lets it go and leaves Cancel unset, so it
      /// does not block disposal.
      /// </summary>
      void FDDisposable_TryDispose(object sender, CancelEventArgs e)
      {
         rowRelease();
      }

      /// <summary>
      /// Does nothing when there is no row; otherwise it undoes rowLock and clears the reference.
      /// </summary>
      void rowRelease()
      {
         if(row!=null)
         {
            row.FDDisposable.OnDispose-=new EventHandler(Row_FDDisposable_OnDispose);
            row.FDDisposable.TryDispose -= new CancelEventHandler(FDDisposable_TryDispose);
            row.FDDisposable.UnLock(this);
            row = null;
         }


      }

      /// <summary>
      /// Releases the row once it reports disposal, so the field does not keep a disposed row.
      /// </summary>
      void Row_FDDisposable_OnDispose(object sender, EventArgs e)
      {
         if(row!=null)
         {
            rowRelease();            
         }

      }

      /// <summary>
      /// For a non-empty id, fetches the row through the manager using the cached type and document
      /// data, so manager must be set. On success, the document data is refreshed from the row; on
      /// failure, the summary becomes the invalid-reference resource text.
      /// </summary>
      protected virtual void loadRow()
      {
         if(!rowID.Equals(Guid.Empty))
         {
            if(row !=null )
               rowRelease();
            row=manager.GetRow(rowID, RefTypeName_, documentID, documentTypeName);
            if(row!=null) 
            {
               documentTypeName=row.Document.TypeName;
               documentID=row.Document.DocumentID;
               fieldValue_=row.ID;
            }
            else
               summary=FieldRow_ResourceManager.GetString(FieldRow_ResourceManager.INVALID_REFERENCE);
         }
      }

      public override object TypedValue{get{return Value;}}
      /// <summary>
      /// Loaded on demand: the property returns the live row and loads it through loadRow when only
      /// the id is known.
      /// </summary>
      public IRow Value
      {
         get
         {
            if(row!=null)
            {
               // A disposed row is discarded so that it is reloaded below.
               if( row.FDDisposable.IsDisposed)
               {
                  row = null;
               }

            }

            if( row==null && rowID!=Guid.Empty )
            {
               loadRow();
               return row;
            }
            else
               return row;
         }
         // Assigning the row already referenced returns early. A null value clears the field
         // through InitFromRow.
         set
         {
            if(value!=null && rowID.Equals(value.ID))
               return;

            FieldValueCancelArgs event_args = new FieldValueCancelArgs( null, this, value);
            if(!onLoad_)
               Rise_OnBeforeChange( this, event_args);
            if(event_args.Cancel)
            {
               if( !string.IsNullOrWhiteSpace( event_args.Reason) )
               {
                  Rise_OnInformation( this, new Events.InfoEventArg( 
                     event_args.Reason, Events.InfoEventArg.InfoEventType.error));
               }
            }

            else
            {
               // The previous row is released and the new one is locked, as in the FieldValue
               // setter.
               rowRelease();
               // Copies the id, summary and document id from the row; the type name fields are not
               // changed here.
               InitFromRow(value);
               rowLock();

               if(!onLoad_)
                  Rise_OnChange(this, new Events.FieldArgs( null, this) );
            }
         }
      }


      /// <summary>
      /// Sets the id directly: no events, no manager lookup, and the cached summary and document
      /// data stay as they were. fieldValue_ becomes null for Guid.Empty.
      /// </summary>
      public Guid RowID
      {
         get
         {
            return rowID;
         }
         set
         {
            if(rowID==value)
               return;


            // A held row that no longer matches the new id is released.
            if(row!=null && rowID!=value)
            {
               rowRelease();
            }

            rowID=value;
            if(rowID!=System.Guid.Empty) fieldValue_=rowID; else fieldValue_=null;
         }
      }
      
      /// <summary>
      /// Copies the core data from a row, or resets the field to empty when given null. It does not
      /// lock or release; callers do that around it.
      /// </summary>
      void InitFromRow(IRow RowIn)
      {
         if(RowIn != null)
         {
            row        = RowIn;
            summary    = row.Summary;
            loaded     = true;
            rowID      = row.ID;

            documentID = RowIn.DocumentID;

            fieldValue_=rowID;
         }
         else
         {
            row=null;
            summary=string.Empty;
            loaded=false;
            fieldValue_=null;
            rowID      = Guid.Empty;

            documentID = Guid.Empty;
        }

      }

      /// <summary>
      /// Declares the five storage columns: Guid for the name and _DocumentID, string for _RTN,
      /// _Summary and _DTN. Reading this property also sets the field's DefaultValue to DBNull and
      /// MaxLength to 0.
      /// </summary>
      public override System.Data.DataColumn[] Container
      {
         get
         {
            DataColumn[] res ={new DataColumn(Name), new DataColumn(Name+"_RTN"), new DataColumn(Name+"_Summary"),
                                 new DataColumn(Name+"_DocumentID"), new DataColumn(Name+"_DTN")};

            res[0].DataType = typeof( Guid );
            res[1].DataType = typeof( string );
            res[2].DataType = typeof( string );

            res[3].DataType = typeof( Guid );
            res[4].DataType = typeof( string );

            DefaultValue    = System.DBNull.Value;
            MaxLength       = 0;

            return res;
         }
      }

      /// <summary>
      /// For each of the five names, updates an existing parameter in place or adds a new one, so
      /// calling it again on the same collection adds no duplicates.
      /// </summary>
      public override void FillParameters(FDParameterCollection parameterCollection)
      {

         FDParameter ppp = parameterCollection.Find(Name);
         if( ppp!=null)
         {
            ppp.ParameterName = Name;
            ppp.DBType=System.Data.DbType.Guid;
            ppp.ParameterDirection = System.Data.ParameterDirection.Input;
            ppp.Value = rowID;

         }
         else
            parameterCollection.Add(new FDParameter( 
               Name, System.Data.DbType.Guid, rowID, System.Data.ParameterDirection.Input));

         ppp = parameterCollection.Find(Name+"_RTN");
         if( ppp!=null)
         {
            ppp.ParameterName = Name+"_RTN";
            ppp.DBType=System.Data.DbType.String;
            ppp.ParameterDirection=System.Data.ParameterDirection.Input;
            ppp.Value=RefTypeName_;
         }
         else
            parameterCollection.Add( new FDParameter(
               Name+"_RTN", System.Data.DbType.String, RefTypeName_, System.Data.ParameterDirection.Input));


         ppp = parameterCollection.Find(Name+"_DocumentID");
         if( ppp!=null)
         {
            ppp.ParameterName=Name+"_DocumentID";
            ppp.DBType=System.Data.DbType.Guid;
            ppp.ParameterDirection=System.Data.ParameterDirection.Input;
            ppp.Value=documentID;
         }
         else
            parameterCollection.Add( new FDParameter(
               Name+"_DocumentID", System.Data.DbType.String, documentID, System.Data.ParameterDirection.Input));


         ppp = parameterCollection.Find(Name+"_DTN");
         if( ppp!=null)
         {
            ppp.ParameterName=Name+"_DTN";
            ppp.DBType=System.Data.DbType.String;
            ppp.ParameterDirection=System.Data.ParameterDirection.Input;
            ppp.Value=documentTypeName;
         }
         else
            parameterCollection.Add( new FDParameter(
               Name+"_DTN", System.Data.DbType.String, documentTypeName, System.Data.ParameterDirection.Input));



         ppp = parameterCollection.Find(Name+"_Summary");
         if( ppp!=null)
         {
            ppp.ParameterName = Name+"_Summary";
            ppp.DBType=System.Data.DbType.String;
            ppp.ParameterDirection=System.Data.ParameterDirection.Input;
            // The summary is cut to the length cap, so 300 characters are sent as 255.
            if( summary!=null && summary.Length>DESCRIPTION_MAX_SIZE)
               ppp.Value = summary.Substring( 0, DESCRIPTION_MAX_SIZE);
            else
               ppp.Value = summary;
         }
         else
         {

            if( summary!=null && summary.Length>DESCRIPTION_MAX_SIZE)
               parameterCollection.Add(new FDParameter(
                  Name+"_Summary", System.Data.DbType.String, summary.Substring(0, DESCRIPTION_MAX_SIZE), 
                  System.Data.ParameterDirection.Input));
            else
               parameterCollection.Add(new FDParameter( 
                 Name+"_Summary", System.Data.DbType.String, summary, System.Data.ParameterDirection.Input));

         }

      }

      /// <summary>
      /// Always adds five new parameters without searching the collection. An empty id sends null
      /// Guids and empty strings whatever details are cached; otherwise the cached values are sent,
      /// with the summary capped.
      /// </summary>
      public override void PrepareParameter(FDParameterCollection parameterCollection)
      {
         if(rowID==Guid.Empty)
         {
            parameterCollection.Add(new FDParameter( 
               Name, System.Data.DbType.Guid, null, System.Data.ParameterDirection.Input));
            parameterCollection.Add( new FDParameter(
               Name+"_RTN", System.Data.DbType.String, "", System.Data.ParameterDirection.Input));


            parameterCollection.Add( new FDParameter(
               Name+"_DocumentID", System.Data.DbType.Guid, null, System.Data.ParameterDirection.Input));

            parameterCollection.Add( new FDParameter(
               Name+"_DTN", System.Data.DbType.String, "", System.Data.ParameterDirection.Input));

            parameterCollection.Add(new FDParameter(
               Name+"_Summary", System.Data.DbType.String, string.Empty, 
               System.Data.ParameterDirection.Input));
         }
         else
         {
            parameterCollection.Add(new FDParameter( 
               Name, System.Data.DbType.Guid, rowID, System.Data.ParameterDirection.Input));

            parameterCollection.Add( new FDParameter(
               Name+"_RTN", System.Data.DbType.String, RefTypeName_, System.Data.ParameterDirection.Input));


            parameterCollection.Add( new FDParameter(
               Name+"_DocumentID", System.Data.DbType.Guid, documentID, System.Data.ParameterDirection.Input));

            parameterCollection.Add( new FDParameter(
               Name+"_DTN", System.Data.DbType.String, documentTypeName, System.Data.ParameterDirection.Input));


            if( summary!=null && summary.Length>DESCRIPTION_MAX_SIZE)
               parameterCollection.Add(new FDParameter(
                  Name+"_Summary", System.Data.DbType.String, summary.Substring(0, DESCRIPTION_MAX_SIZE), 
                  System.Data.ParameterDirection.Input));
            else
               parameterCollection.Add(new FDParameter( 
                  Name+"_Summary", System.Data.DbType.String, summary, System.Data.ParameterDirection.Input));
         }
      }

      /// <summary>
      /// Short type label used for this field type.
      /// </summary>
      public override string ShortTypeName
      {
         get 
         {
            return "Row";
         }
      }


      /// <summary>
      /// Dispatches on the runtime type of the value. null clears the field, IRowInfo and IRow go
      /// to their overloads, a Guid is resolved through the manager, and a string is parsed by
      /// FieldFromXML. Any other type is ignored without events. A ReadOnly field ignores every
      /// call.
      /// </summary>
      public override void AssignValue(object value)
      {
         if( ReadOnly )
            return;

         if(value == null)
         {
            // Unlike the FieldValue setter, this path raises its events whatever onLoad_ is, and
            // it marks the field changed.
            FieldValueCancelArgs event_args = new FieldValueCancelArgs( parentRow_, this, value);
            
            Rise_OnBeforeChange(this, event_args);

            if(event_args.Cancel)
               return;
            
               
            if(row!=null)
               rowRelease();

            // Clearing keeps RefTypeName_ and documentTypeName, while the id, summary, document id
            // and brief are reset.
            fieldValue_=null;
            row = null;
            rowID = Guid.Empty;
            summary=string.Empty;
            documentID = Guid.Empty;
            documentBrief = string.Empty;
            changed_ = true;
            Rise_OnChange(this, new Events.FieldArgs(parentRow_ , this) );
            return;
         }

         if(value is IRowInfo) {AssignValue((IRowInfo)value); return;
         }

         if(value is IRow) {AssignValue((IRow)value); return;
         }

         // A Guid is resolved to row info through the manager. When no type name or manager is
         // known, or the manager finds no info, the value is dropped silently.
         if(value is Guid) //это guid 
         {
            if(!string.IsNullOrWhiteSpace(RefTypeName_))
                  if(manager!=null)
            {
               IRowInfo ri = manager.GetRowInfo((Guid)value, RefTypeName_);
               if(ri!=null)
                  AssignValue(ri);

            }
            
            return;
         }


         // The string may be the tagged FieldForXML form or a bare Guid, since FieldFromXML
         // accepts both.
         if(value is string)
         {

            FieldValueCancelArgs event_args = new FieldValueCancelArgs( parentRow_, this, value);
            
            Rise_OnBeforeChange(this, event_args);

            if(event_args.Cancel)
               return;

            FieldFromXML(value.ToString());
            changed_ = true;
            Rise_OnChange(this, new Events.FieldArgs(parentRow_ , this) );
         
         }
      }

      /// <summary>
      /// Copies a reference from another field. The same-id shortcut applies only when the source
      /// is a FieldRow. A FieldRow source gives its whole cached state and its live row, which this
      /// field then locks on its own; any other source goes to base.Assign.
      /// </summary>
      public override void Assign(IField value)
      {

         if(ReadOnly)
            return;

         if(value is FieldRow)
         {
            if((value as FieldRow).rowID ==rowID)
               return;
         }

         FieldValueCancelArgs event_args = new FieldValueCancelArgs( parentRow_, this, (object)value);
            
         Rise_OnBeforeChange(this, event_args);

         if(event_args.Cancel)
            return;


         // The parent row is saved here and restored below, so the field stays attached to its own
         // parent whatever the copy sets.
         IRow _parentRow = parentRow_;

         if(row!=null)
            rowRelease();



         if(value is FieldRow)
         {
            row=(value as FieldRow).row;
            rowID=(value as FieldRow).rowID;
            RefTypeName_=(value as FieldRow).RefTypeName_;
            fieldValue_=(value as FieldRow).fieldValue_;
            documentBrief = (value as FieldRow).documentBrief;
            documentID = (value as FieldRow).documentID;
            documentTypeName = (value as FieldRow).documentTypeName;
            summary = (value as FieldRow).summary;

            if(row!=null)
               rowLock();
         }
         else
            base.Assign(value);

         parentRow_ = _parentRow;
         changed_ = true;
         Rise_OnChange(this, new Events.FieldArgs(parentRow_ , this) );
      }

      /// <summary>
      /// Returns early only when the field already has a non-empty id equal to the new row's id.
      /// null clears the field, as in AssignValue(object).
      /// </summary>
      public void AssignValue(IRow row_in)
      {

         if(ReadOnly)
            return;

         if(rowID!=Guid.Empty)
            if(row_in!=null && rowID.Equals(row_in.ID))
               return;


         FieldValueCancelArgs event_args = new FieldValueCancelArgs( parentRow_, this, (object)row_in);
            
         Rise_OnBeforeChange(this, event_args);

         if(event_args.Cancel)
            return;

         rowRelease();

         if(row_in==null)
         {
            fieldValue_  = null;
            row        = null;
            rowID        = Guid.Empty;
            summary    = string.Empty;
            documentID = Guid.Empty;
            documentBrief = string.Empty;
            changed_ = true;
            Rise_OnChange(this, new Events.FieldArgs(parentRow_ , this) );
         }
         else
         {
            fieldValue_=row_in.ID;
            if(row!=null)
               rowRelease();
            row=row_in;
            if(row!=null)
               rowLock();
            rowID=row_in.ID;
            RefTypeName_=row_in.TypeName;
            summary=row_in.Summary;
            documentID=row_in.DocumentID;
            documentTypeName = row_in.DocumentTypeName;
            // When the row has no Document, documentBrief keeps its previous value.
            if(row_in.Document!=null)
            {
               documentBrief=row_in.Document.Summary;
            }

            changed_ = true;
            Rise_OnChange(this, new Events.FieldArgs(parentRow_ , this) );

         }
      }

      /// <summary>
      /// row_info must not be null, because its ID is read before anything else.
      /// </summary>
      public void AssignValue(IRowInfo row_info)
      {
         if(ReadOnly)
            return;

         if(rowID.Equals(row_info.ID))
            return;


         FieldValueCancelArgs event_args = new FieldValueCancelArgs( parentRow_, this, (object)row_info);
            
         Rise_OnBeforeChange(this, event_args);

         if(event_args.Cancel)
            return;

         fieldValue_  = row_info.ID;

         // Equal ids returned above, so any live row held at this point belongs to another id and
         // is released.
         if( rowID!=row_info.ID && row!=null)
         {
            rowRelease();
            row = null;
         }

         rowID        = row_info.ID;
         RefTypeName_ = row_info.TypeName;
         summary      = row_info.Brief;
         documentID = row_info.DocumentID;
         documentBrief = row_info.DocumentBrief;
         documentTypeName=row_info.DocumentTypeName;


         changed_ = true;
         Rise_OnChange(this, new Events.FieldArgs(parentRow_ , this) );
      }

      /// <summary>
      /// Builds the copy through the positional constructor array, then sets every cached field
      /// directly. When a live row is shared, the copy takes its own lock, so the original and the
      /// copy each hold one. Base state is copied last.
      /// </summary>
      public override FieldBase Copy()
      {
         FieldRow r = null;

         r = new FieldRow( Name, new object []{ rowID, manager, RefTypeName, DocumentTypeName, parentRow_, row 
                                                           },ServiceField);

         r.summary   = Summary;

         r.fieldValue_   = rowID;

         r.rowID=rowID;
         r.manager=manager;
         r.summary   = Summary;
         r.RefTypeName_=RefTypeName_;
         r.documentTypeName=documentTypeName;
         r. documentID=documentID;
         r. documentBrief=documentBrief;
         r.RefTypeName_ = RefTypeName_;
         r.parentRow_ = parentRow_;
         if(row!=null)
            r.rowLock();

         base.CopyTo(r);
         return r;
      }

        /// <summary>
        /// for copy to "from"
        /// </summary>
        /// <param name="field"></param>
        public override void CopyTo(FieldBase field)
        {
            // A FieldRow target receives base state first, then all cached data and the same live
            // row, on which it takes its own lock. Any other target receives base state only.
            if ((object)field is FieldRow)
            {

                #region copy base
                base.CopyTo(field);
                #endregion

                ((object)field as FieldRow).rowID = rowID;
                ((object)field as FieldRow).manager = manager;
                ((object)field as FieldRow).summary = Summary;
                ((object)field as FieldRow).RefTypeName_ = RefTypeName_;
                ((object)field as FieldRow).documentTypeName = documentTypeName;
                ((object)field as FieldRow).documentID = documentID;
                ((object)field as FieldRow).documentBrief = documentBrief;
                ((object)field as FieldRow).RefTypeName_ = RefTypeName_;
                ((object)field as FieldRow).parentRow_ = parentRow_;

                ((object)field as FieldRow).fieldValue_ = rowID;
                ((object)field as FieldRow).row = row;
                if ((object)row != null)
                    ((object)field as FieldRow).rowLock();

            }
            else
            {
                base.CopyTo(field);
            }
        }

      /// <summary>
      /// Serialises to tagged text in a fixed order that FieldFromXML relies on, for example
      /// "{RowID:}&lt;guid&gt;{RowType:}Client{Summary:}Acme{DocumentID:}&lt;guid&gt;{DocumentType:}Order".
      /// </summary>
      public override string FieldForXML()
      {
         return 
                  "{RowID:}"+rowID.ToString()
                  +"{RowType:}"+RefTypeName
                  +"{Summary:}"+Summary
                  +"{DocumentID:}"+documentID.ToString()
                  +"{DocumentType:}"+documentTypeName;

      }

      /// <summary>
      /// Parses either an empty string, a bare Guid or the tagged form. Empty text resets only the
      /// id, the loaded flag and the document id; the summary and type names are kept.
      /// </summary>
      public override void FieldFromXML(string value)
      {
         if(value==string.Empty || value=="")
         {
            rowID=Guid.Empty;
            loaded=false;
            documentID=Guid.Empty;
            return;
         }


         int n1, n2, summary_st, n3, n4;

         n1=value.IndexOf("{RowID:}");
         n2=value.IndexOf("{RowType:}");
         summary_st  =value.IndexOf("{Summary:}");
         n3=value.IndexOf("{DocumentID:}");
         n4=value.IndexOf("{DocumentType:}");


         // With no RowID tag, the whole string is parsed as a Guid, and anything unparseable gives
         // an empty reference.
         if( n1==-1)
         {
            try
            {
               rowID   =new Guid(value);
            }
            catch
            {
               rowID=Guid.Empty;
               documentID=Guid.Empty;
            }

            if(row!=null && row.ID!=rowID)
               rowRelease();

            if(rowID.Equals(Guid.Empty) )
               fieldValue_=null;
            else
               fieldValue_=rowID;


         }
         else
         {
            string rtn=string.Empty;

            // Assumes "{RowID:}" starts the text and that "{RowType:}" follows it. If RowType is
            // missing the length is negative, and this line throws, as it does for an id that is
            // not a Guid; this method does not catch either case.
            rowID   =new Guid(value.Substring("{RowID:}".Length, n2-"{RowID:}".Length));

            if(!(n2==-1) )
            {
               // The type name lies between the RowType and Summary tags, and an empty value keeps
               // the current type name.
               rtn=value.Substring(n2+"{RowType:}".Length, summary_st-n2-"{RowType:}".Length);
               if(rtn!="" || rtn!=string.Empty)
                  RefTypeName_=rtn;
            }


            // The summary is read only when both the Summary and DocumentID tags exist, since its
            // end is the DocumentID tag.
            if( !(summary_st ==-1 || n3==-1))
            {
               rtn=string.Empty; 
               rtn   =value.Substring(summary_st +"{Summary:}".Length, n3-summary_st -"{Summary:}".Length);
               summary=rtn;
            }


            if( !(n3==-1 || n4==-1) )
            {
               rtn=value.Substring(n3+"{DocumentID:}".Length, n4-n3-"{DocumentID:}".Length);
               // An empty document id text keeps the previous document id.
               if(rtn.Length>0)
                  documentID=new Guid(rtn);
            }

            if(!(n4==-1))
            {
               rtn=string.Empty;
               rtn   =value.Substring(n4+"{DocumentType:}".Length);
               documentTypeName=rtn;
            }

            // A held row that no longer matches the parsed id is released.
            if(row!=null && row.ID!=rowID)
               rowRelease();

            if(rowID.Equals(Guid.Empty) )
            {
               fieldValue_=null;
            }
            else
            {
               fieldValue_=rowID;
            }
         }
      }

      /// <summary>
      /// Returns the cached summary, not the id.
      /// </summary>
      public override string ToString()
      {
         return Summary;
      }


      protected override void InitDefaults()
      {
         base.InitDefaults();
      }

     /// <summary>
     /// Runs the base checks first, then matches ValidateRegexp against the Guid text from
     /// FieldValue. When the pattern is blank, an empty string is matched instead.
     /// </summary>
     public override bool Validate(ref string errorMessage)
      {
         bool result = false;

         result = base.Validate(ref errorMessage);

         if(result)
         {
            string toValidate = string.Empty;

            if(FieldValue != null && !string.IsNullOrWhiteSpace(ValidateRegexp))
            {
               toValidate = FieldValue.ToString();
            }

            // An empty pattern matches any input, so a blank ValidateRegexp does not reject the
            // value.
            Regex re = new Regex(ValidateRegexp) ;
            result = re.IsMatch(toValidate);

            if(!result)
            {
               errorMessage = FieldString_ResourceManager.GetString(FieldString_ResourceManager.VALUE_NOTCORRECT);
            }
         }
         return result;
      }

      /// <summary>
      /// Releases the lock first so that the dispose handlers are detached, then drops the manager
      /// before the base cleanup.
      /// </summary>
      protected override void CleanResources(bool force)
      {
         //no sence to hold
         rowRelease();
         manager=null;
         row=null;

         base.CleanResources(force);
      }
      /// <summary>
      /// Writes the property named after the field as a string in the FieldForXML format, as
      /// FieldFromJSON reads it back.
      /// </summary>
      public override bool FieldForJSON(JSON.IFDJsonableElement parent, bool WithPartial)
      {
         if (parent != null)
            (parent as JSON.IFDJsonableConstructor).AddProperty(Name, DbType.String, typeof(string), FieldForXML());
         return true;
      }

      /// <summary>
      /// Reads the property named after the field and ignores values that are not strings. It
      /// always returns true.
      /// </summary>
      public override bool FieldFromJSON(JSON.IFDJsonableElement parent, bool WithPartial)
      {
         if (parent != null)
         {
            if (parent.PropertiesDictionary.ContainsKey(Name))
            {
               string jsonValue = parent.PropertiesDictionary[Name].Value as string;
               if (jsonValue != null)
                  FieldFromXML(jsonValue);
            }
         }
         return true;

      }

   }
}

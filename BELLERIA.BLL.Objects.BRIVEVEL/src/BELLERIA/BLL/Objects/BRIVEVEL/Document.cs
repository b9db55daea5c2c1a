/*
 * Defines the BRIVEVEL document type on top of the shared document base. At construction it
 * registers row and row-collection templates for four parts, and only QUAVEVIA_RPTCHECK also gets
 * a live collection stored in the piece dictionary. Key lookups map part names to that collection,
 * to data containers, to view names and to column sets, and a static companion class gives the
 * same answers without an instance. Row, field, collection and document events are wired to a
 * shared event processor and relayed as document-level events, and dispose events trigger the
 * matching unsubscribe. CleanResources disposes and clears the processor, after which every
 * unsubscribe call returns at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.BRIVEVEL.Resources;
using BELLERIA.BLL.Document.Events;
using System.Resources;
using BELLERIA.Common;
using BELLERIA.Constants;
using System.Globalization;
using BELLERIA.BLL.Objects.BRIVEVEL;

namespace BELLERIA.BLL.Objects.BRIVEVEL
{
  public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, IDocument, IEventable, IFDCustomObjects
  {
    /// <summary>
    /// Template fields for the four parts, assigned once in initDocument and also handed to the
    /// base through addRowCollectionTemplate and addRowTemplate.
    /// </summary>
    public IRowCollection
      QUAVEVIA_RPTCHECKCollectionTemplate;
      
          public IRow
      QUAVEVIA_RPTCHECKTemplate;

      public IRowCollection
      QUAVEVIA_RPTC_PIECECollectionTemplate;
      
          public IRow
      QUAVEVIA_RPTC_PIECETemplate;

      public IRowCollection
      QUAVEVIA_RPTC_TABLECollectionTemplate;
      
          public IRow
      QUAVEVIA_RPTC_TABLETemplate;

      public IRowCollection
      QUAVEVIA_RPTC_CELLCollectionTemplate;
      
          public IRow
      QUAVEVIA_RPTC_CELLTemplate;


/// <summary>
/// Exact-case part key, used for the piece dictionary and for the case-sensitive switches in the
/// view and column lookups. It must stay equal to the universal key below after lowercasing, or the
/// lowercased lookups stop matching.
/// </summary>
public const string QUAVEVIA_RPTCHECKKey = "QUAVEVIA_RPTCHECK";

public const string QUAVEVIA_RPTCHECKKey_Universal = "quavevia_rptcheck";

/// <summary>
/// The caption is decoded from Base64 through SystemUtils on every read and is not cached.
/// </summary>
public string QUAVEVIA_RPTCHECKCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC+0LLQtdGA0L7Rh9C90YvQtSDQtNCw0L3QvdGL0LUg0L7RgtGH0ZHRgtCw"); } }
    public QUAVEVIA_RPTCHECKCollection QUAVEVIA_RPTCHECKCollection { get { return QUAVEVIA_RPTCHECKCollection_; } }
/// <summary>
/// The live collection, set in initDocument and set again from the piece dictionary in
/// loadCollectionBack; the property above only reads this field.
/// </summary>
public QUAVEVIA_RPTCHECKCollection QUAVEVIA_RPTCHECKCollection_=null;

public override int Version { get { return 1; } }

  /// <summary>
  /// A field initializer, so the processor already exists when the base constructor runs and before
  /// initDocument calls Init on it.
  /// </summary>
  protected BRIVEVELEvents event_processor = new BRIVEVELEvents();
  public Document( IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew )
    : base( manager, sessionKey, typeName, readOnly,isNew )
  {
    initDocument();
  }


  
  /// <summary>
  /// Init must come before any subscribe call, since both use the processor. The document
  /// subscribes itself directly on the processor, so no OnDispose handler from SubScribe_Document
  /// is attached for this instance.
  /// </summary>
  private void initDocument()
  {
    event_processor.Init( manager_, this );
    event_processor.SubScribe_Document( this );

                    // Each part gets a collection template and a row template. The constructors
                    // get true as their fourth argument, while the live collection below is built
                    // without it.
                    QUAVEVIA_RPTCHECKCollectionTemplate = new QUAVEVIA_RPTCHECKCollection(QUAVEVIA_RPTCHECKKey, this, null, true); addRowCollectionTemplate(QUAVEVIA_RPTCHECKCollectionTemplate);
          QUAVEVIA_RPTCHECKTemplate =  new QUAVEVIA_RPTCHECK(manager_,this, null, null, null, true,QUAVEVIA_RPTCHECKKey); addRowTemplate(QUAVEVIA_RPTCHECKTemplate);
          
      
                    QUAVEVIA_RPTC_PIECECollectionTemplate = new QUAVEVIA_RPTC_PIECECollection("QUAVEVIA_RPTC_PIECE", this, null, true); addRowCollectionTemplate(QUAVEVIA_RPTC_PIECECollectionTemplate);
          QUAVEVIA_RPTC_PIECETemplate =  new QUAVEVIA_RPTC_PIECE(manager_,this, null, null, null, true,"QUAVEVIA_RPTC_PIECE"); addRowTemplate(QUAVEVIA_RPTC_PIECETemplate);
          
      
                    QUAVEVIA_RPTC_TABLECollectionTemplate = new QUAVEVIA_RPTC_TABLECollection("QUAVEVIA_RPTC_TABLE", this, null, true); addRowCollectionTemplate(QUAVEVIA_RPTC_TABLECollectionTemplate);
          QUAVEVIA_RPTC_TABLETemplate =  new QUAVEVIA_RPTC_TABLE(manager_,this, null, null, null, true,"QUAVEVIA_RPTC_TABLE"); addRowTemplate(QUAVEVIA_RPTC_TABLETemplate);
          
      
                    QUAVEVIA_RPTC_CELLCollectionTemplate = new QUAVEVIA_RPTC_CELLCollection("QUAVEVIA_RPTC_CELL", this, null, true); addRowCollectionTemplate(QUAVEVIA_RPTC_CELLCollectionTemplate);
          QUAVEVIA_RPTC_CELLTemplate =  new QUAVEVIA_RPTC_CELL(manager_,this, null, null, null, true,"QUAVEVIA_RPTC_CELL"); addRowTemplate(QUAVEVIA_RPTC_CELLTemplate);
          

      

       // Only QUAVEVIA_RPTCHECK gets a real collection, and it is stored under the exact-case key
       // that loadCollectionBack reads back.
       QUAVEVIA_RPTCHECKCollection_ = new QUAVEVIA_RPTCHECKCollection(QUAVEVIA_RPTCHECKKey, this, null);
     PieceCollectionAdd(QUAVEVIA_RPTCHECKKey, QUAVEVIA_RPTCHECKCollection_);
     
           
  }
  
  
  
    public override Dictionary<Guid, string> GetStatusesList( IDocumentManager manager )
    {
// No statuses are added, so this returns an empty dictionary.
var d = new Dictionary<Guid, string>(); 
                   


  return d;
    }
    
    
    public override Dictionary<Guid, string> GetStatusesList( IDocumentManager manager, string Culture )
    {
var d = new Dictionary<Guid, string>(); 
                   


  return d;
    }
    
    
    /// <summary>
    /// The explicit IDocument members forward to the public overrides, so calls through the
    /// interface and through the class give the same result.
    /// </summary>
    Dictionary<Guid, string> IDocument.GetStatusesList( IDocumentManager manager, string Culture )
    {
      return GetStatusesList( manager, Culture );
    }


    Dictionary<Guid, string> IDocument.GetStatusesList( IDocumentManager manager )
    {
      return GetStatusesList( manager );
    }


    public override IRowCollection PieceByKey( string Key )
    {
      if( string.IsNullOrWhiteSpace( Key ) )
        return null;

      // The key is lowercased and matched against the lowercase universal constant, so
      // "QUAVEVIA_RPTCHECK" and "quavevia_rptcheck" both match. ToLower uses the current
      // culture.
      switch( Key.ToLower() )
      {
          
      case QUAVEVIA_RPTCHECKKey_Universal:
      return QUAVEVIA_RPTCHECKCollection_;
      
      }

      return null;
    }

    /// <summary>
    /// Uses the same lowercased match as PieceByKey. The container comes from a throwaway
    /// QUAVEVIA_RPTCHECK bound to the live collection, so no row is added. Any other key, or a
    /// blank one, gives null.
    /// </summary>
    public override DataTable CreateRowContainer( string Key )
    {
        if (string.IsNullOrWhiteSpace(Key))
            return null;

        switch (Key.ToLower())
        {

          case QUAVEVIA_RPTCHECKKey_Universal:
      return new QUAVEVIA_RPTCHECK(QUAVEVIA_RPTCHECKCollection_,null).CreateContainer;

        }

        return null;
    }


    protected override bool LoadDocumentContent()
    {
      // A document whose status is still Guid.Empty is moved to the first entry of
      // GetFirstStatuses before loading, but only when that list is not empty. A status that is
      // already set is left alone.
      if( DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty )
      {
        DocumentStatus.ChangeStatus( DocumentStatus.GetFirstStatuses()[0].StatusID );
      }

      base.LoadDocumentContent();

      // Returns true whatever the base load returned.
      return true;
    }


    public override string TypeName { get { return "BRIVEVEL"; } }

    public override BELLERIA.BLL.Document.IDocument IDocument { get { return this; } }




    /// <summary>
    /// Each read builds a new, writable, new-state Document, so initDocument runs again and a fresh
    /// set of templates is made.
    /// </summary>
    public override BELLERIA.BLL.Document.IDocument Template { get { return new Document(manager_, sessionKey_, TypeName, false, true);}}

    public override bool IsLoggable { get { return false; } }


    protected override void loadCollectionBack()
    {
      // Rebinds the typed field to the object now stored under the exact-case key. The cast throws
      // InvalidCastException if another type is stored there.
      QUAVEVIA_RPTCHECKCollection_ = (QUAVEVIA_RPTCHECKCollection)PieceCollection_[QUAVEVIA_RPTCHECKKey];
      base.loadCollectionBack();
    }


    public void SubScribe_Document( IDocument document )
    {
      event_processor.SubScribe_Document( document );
      (document as IFDDisposable).OnDispose += Document_OnDispose;
    }

    public void SubScribe_Field( IRow row, IField field )
    {
      event_processor.SubScribe_Field( row, field );
      (field as IFDDisposable).OnDispose += Document_Field_OnDispose;
    }

    public void SubScribe_Row( IRow row )
    {
      event_processor.SubScribe_Row( row );

      row.OnInformation += new InfoEvent( Document_OnInformationRow );
      row.OnBeforeDelete += new RowCancelEvent( Document_Row_OnBeforeDelete );
      row.OnDelete += new RowEvent( Document_Row_OnDelete );
      row.OnBeforeSave += new RowCancelEvent( Document_Row_OnBeforeSave );
      row.OnSave += new RowEvent( Document_Row_OnSave );
      (row as IFDDisposable).OnBeforeDispose += new EventHandler( Document_Row_OnDispose );
      
      
      foreach( BELLERIA.BLL.Document.IField field in row.Fields )
      {
        event_processor.SubScribe_Field( row, field );
      }
    }

    public void SubScribe_RowCollection( IRowCollection rowCollection )
    {
      event_processor.SubScribe_RowCollection( rowCollection );
      ((IRowCollectionEvents)rowCollection).OnInformation += new InfoEvent( Document_OnInformationRowCollection );
      (rowCollection as IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
    }

    void Document_OnDispose( object sender, EventArgs e )
    {
      if( sender is IDocument )
      {
        UnSubScribe_Document( sender as IDocument );
      }
    }

    void Document_RowCollection_OnDispose( object sender, EventArgs e )
    {
      if( sender is IRowCollection )
      {
        UnSubScribe_RowCollection( sender as IRowCollection );
      }
    }

    void Document_Row_OnDispose( object sender, EventArgs e )
    {
      if( sender is IRow )
      {
        UnSubScribe_Row( sender as IRow );
      }
    }

    void Document_Field_OnDispose( object sender, EventArgs e )
    {
      if( sender is IField )
      {
        // The parent row is read from the field itself, because the dispose event carries no row.
        UnSubScribe_Field( (sender as IField).ParentRow, sender as IField );
      }
    }

    /// <summary>
    /// These handlers drop the sender and raise the matching document-level event with the same
    /// args, so a handler that cancels a RowCancelArgs acts on the row's own operation.
    /// </summary>
    void Document_Row_OnSave( object sender, RowArgs e )
    {
      base.Rise_OnSaveRow(e);
    }

    void Document_Row_OnBeforeSave( object sender, RowCancelArgs e )
    {
      base.Rise_OnBeforeSaveRow(e);
    }

    void Document_Row_OnDelete( object sender, RowArgs e )
    {
      base.Rise_OnDeleteRow(e);
    }

    void Document_Row_OnBeforeDelete( object sender, RowCancelArgs e )
    {
      base.Rise_OnBeforeDeleteRow(e);
    }

    void Document_OnInformationRow( object sender, InfoEventArg e )
    {
      Rise_OnInformation( e );
    }

    void Document_OnInformationRowCollection( object sender, InfoEventArg e )
    {
      Rise_OnInformation( e );
    }




    public void UnSubScribe_Document( IDocument document )
    {
      // The processor is null after CleanResources, so dispose events that arrive later end here.
      if( event_processor == null )
        return;
      event_processor.UnSubScribe_Document( document );
    }

    public void UnSubScribe_Field( IRow row, IField field )
    {
      if( event_processor == null )
        return;
      event_processor.UnSubScribe_Field( row, field );
    }

    public void UnSubScribe_Row( IRow row )
    {
      if( event_processor == null )
        return;
      event_processor.UnSubScribe_Row( row );

      // Removing with new delegate instances works because C# delegates compare equal when target
      // and method match.
      row.OnInformation -= new InfoEvent( Document_OnInformationRow );
      row.OnBeforeDelete -= new RowCancelEvent( Document_Row_OnBeforeDelete );
      row.OnDelete -= new RowEvent( Document_Row_OnDelete );
      row.OnBeforeSave -= new RowCancelEvent( Document_Row_OnBeforeSave );
      row.OnSave -= new RowEvent( Document_Row_OnSave );

      // When Fields is null the field loop is skipped and only the row-level handlers are removed.
      if( row.Fields != null )
      {
        foreach( IField field in row.Fields )
        {
          event_processor.UnSubScribe_Field( row, field );
        }
      }
    }

    public void UnSubScribe_RowCollection( IRowCollection rowCollection )
    {
      if( event_processor == null )
        return;
      event_processor.UnSubScribe_RowCollection( rowCollection );
      ((IRowCollectionEvents)rowCollection).OnInformation -= new InfoEvent( Document_OnInformationRowCollection );
    }


    protected override void CleanResources(bool force)
    {
      // The base cleanup runs first, while the processor still exists. The processor is then
      // disposed and cleared so the unsubscribe methods become no-ops.
      base.CleanResources(force);
      if (event_processor!=null)
      {
        event_processor.Dispose();
        event_processor=null;
      }
    }
  
  
        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part,CultureInfo culture)
        
        {
            
            
            // Matches exact case, unlike PieceByKey. For example "quavevia_rptcheck" misses every
            // case here and goes to the base, while "QUAVEVIA_RPTCHECK" is answered locally.
            switch (part)
            {
case QUAVEVIA_RPTCHECKKey:
                        return QUAVEVIA_RPTCHECK_Constants.GetDefaultViewColumns(culture);

case "QUAVEVIA_RPTC_PIECE":
                        return QUAVEVIA_RPTC_PIECE_Constants.GetDefaultViewColumns(culture);

case "QUAVEVIA_RPTC_TABLE":
                        return QUAVEVIA_RPTC_TABLE_Constants.GetDefaultViewColumns(culture);

case "QUAVEVIA_RPTC_CELL":
                        return QUAVEVIA_RPTC_CELL_Constants.GetDefaultViewColumns(culture);
}
            
            
            return base.GetDefaultRowViewColumns(part,culture);
        }
        
        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)

        {


            // Only viewQUAVEVIA_RPTCHECK is handled here; any other view name goes to the base
            // implementation.
            switch (view_name)
            {
                case "viewQUAVEVIA_RPTCHECK":
                    return QUAVEVIA_RPTCHECK_Constants.GetViewColumns_viewQUAVEVIA_RPTCHECK(culture);

            }



            return base.GetViewColumns(view_name, culture);
        }
        
        public override string GetPartView(string part)
        {
            switch (part)
            {
case QUAVEVIA_RPTCHECKKey:
                        return "viewQUAVEVIA_RPTCHECK";

// The three child parts return null explicitly, so the base is asked only about part names not
// listed here. For example "QUAVEVIA_RPTC_CELL" gives null at once, while an unknown name gives
// whatever base.GetPartView returns.
case "QUAVEVIA_RPTC_PIECE":
                        return null;

case "QUAVEVIA_RPTC_TABLE":
                        return null;

case "QUAVEVIA_RPTC_CELL":
                        return null;
            }

            return base.GetPartView(part);
        }
        
        
        public override string GetDocumentView()
        {
            return "viewQUAVEVIA_RPTCHECK";
        }

    }

  /// <summary>
  /// Static copies of the instance lookups for use without a document. Unknown keys give null here,
  /// where the instance versions fall back to the base class.
  /// </summary>
  public static class Document_Constants
  {
    public static string PartCaption(string part, CultureInfo culture)
    {
      switch (part)
            {
case "QUAVEVIA_RPTCHECK":
            return QUAVEVIA_RPTCHECK_Constants.QUAVEVIA_RPTCHECK_Caption(culture);
case "QUAVEVIA_RPTC_PIECE":
            return QUAVEVIA_RPTC_PIECE_Constants.QUAVEVIA_RPTC_PIECE_Caption(culture);
case "QUAVEVIA_RPTC_TABLE":
            return QUAVEVIA_RPTC_TABLE_Constants.QUAVEVIA_RPTC_TABLE_Caption(culture);
case "QUAVEVIA_RPTC_CELL":
            return QUAVEVIA_RPTC_CELL_Constants.QUAVEVIA_RPTC_CELL_Caption(culture);
}
      return null;
    }

    public static string Caption(CultureInfo Culture)
    {
        // ResourceManager.GetString returns null when there is no "Caption" entry for the culture
        // or its fallbacks.
        ResourceManager rm = Resources.Document.ResourceManager;
        return rm.GetString("Caption", Culture);
    }
    
    
    
    public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
    {
        // The resource manager is fetched but not read, so the result is always empty.
        var d = new Dictionary<Guid, string>(); 
        ResourceManager rm = Resources.Document.ResourceManager;
                 


        return d;
    }
    
      
      public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            
            // Matches exact case, with the literal part names written out instead of the Document
            // key constants.
            switch (part)
            {
case "QUAVEVIA_RPTCHECK":
                        return QUAVEVIA_RPTCHECK_Constants.GetDefaultViewColumns(culture);

case "QUAVEVIA_RPTC_PIECE":
                        return QUAVEVIA_RPTC_PIECE_Constants.GetDefaultViewColumns(culture);

case "QUAVEVIA_RPTC_TABLE":
                        return QUAVEVIA_RPTC_TABLE_Constants.GetDefaultViewColumns(culture);

case "QUAVEVIA_RPTC_CELL":
                        return QUAVEVIA_RPTC_CELL_Constants.GetDefaultViewColumns(culture);
}
            
            return null;
        }   
             
        public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            
            switch (view_name)
            {
case "viewQUAVEVIA_RPTCHECK":
                        return QUAVEVIA_RPTCHECK_Constants.GetViewColumns_viewQUAVEVIA_RPTCHECK(culture);
            }
            
            
            return null;
        }  
        
        public static string GetPartView(string part)
        {
            switch (part)
            {
case "QUAVEVIA_RPTCHECK":
                        return "viewQUAVEVIA_RPTCHECK";

case "QUAVEVIA_RPTC_PIECE":
                        return null;

case "QUAVEVIA_RPTC_TABLE":
                        return null;

case "QUAVEVIA_RPTC_CELL":
                        return null;
            }
            
            return null;
        }     
        
        public static string GetDocumentView()
        {
            return "viewQUAVEVIA_RPTCHECK";
        }

}


}

/*
 * Defines the FDUserSettings document, which registers a collection template and a row template
 * for each of its five parts but creates live piece collections only for FDUserSettings and
 * FDUSWorkplace. Key lookups resolve just those two parts, ignoring case, while the column and
 * view switches know all five names and match them exactly. The document also subscribes its rows,
 * fields and collections: each subscription goes to event_processor, row save, delete and
 * information events are re-raised through the document's Rise_ methods, and dispose events
 * trigger unsubscription. event_processor must exist before any row is built, and once
 * CleanResources nulls it, unsubscribing does nothing.
 */
namespace BELLERIA.BLL.Objects.FDUserSettings
{
  using System.Data;
  using System.Collections.Generic;
  using BELLERIA.BLL.Document;
  using BELLERIA.BLL.Document.Events;
  using BELLERIA.BLL.Common;
  using System.Linq.Expressions;
  using System;
  
  
  
    /// <summary>
    /// Implementing IObjectSubscriber lets rows built with this document as owner, such as
    /// FDUserSettings, call SubScribe_Row on it from their own initialization.
    /// </summary>
    [Serializable()]
    public class Document : BELLERIA.BLL.Document.Document , BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects
    {
      
    /// <summary>
    /// "Настройки пользователя" part instance of the FDUserSettings document
    /// </summary>
    public IRowCollection FDUserSettingsCollectionTemplate;    
    /// <summary>
    ///  template of "Настройки пользователя" row
    /// </summary>
    public IRow FDUserSettingsTemplate;

    
    /// <summary>
    /// Template collection and row for the FDUSWorkplace part. Like the other four template pairs,
    /// initDocument builds them with the template flag and hands them to the base through
    /// addRowCollectionTemplate and addRowTemplate, separately from the live pieces.
    /// </summary>
    public IRowCollection FDUSWorkplaceCollectionTemplate;    
    public IRow FDUSWorkplaceTemplate;

    
    /// <summary>
    /// "Таблица" part instance of the FDUserSettings document
    /// </summary>
    public IRowCollection FDUSWPSettingsCollectionTemplate;    
    /// <summary>
    ///  template of "Таблица" row
    /// </summary>
    public IRow FDUSWPSettingsTemplate;

    
    /// <summary>
    /// "Собственная группа рабочего пространства" part instance of the FDUserSettings document
    /// </summary>
    public IRowCollection FDUSWPCustomWorkSpaceCollectionTemplate;    
    /// <summary>
    ///  template of "Собственная группа рабочего пространства" row
    /// </summary>
    public IRow FDUSWPCustomWorkSpaceTemplate;

    
    /// <summary>
    /// "Элемент навигатора" part instance of the FDUserSettings document
    /// </summary>
    public IRowCollection FDUSWPNavigatorEntryCollectionTemplate;    
    /// <summary>
    ///  template of "Элемент навигатора" row
    /// </summary>
    public IRow FDUSWPNavigatorEntryTemplate;

    
    /// <summary>
    /// Each part key has a lower-case twin. PieceByKey and CreateRowContainer lower the incoming
    /// key and compare it with the _Universal form, so "FDUSERSETTINGS" finds the part there.
    /// GetDefaultRowViewColumns and GetPartView compare the caller's text with the mixed-case key
    /// exactly.
    /// </summary>
    public const string FDUserSettingsKey = "FDUserSettings";
    public const string FDUserSettingsKey_Universal = "fdusersettings";
    
    public const string FDUSWorkplaceKey = "FDUSWorkplace";
    public const string FDUSWorkplaceKey_Universal = "fdusworkplace";
    
    
    /// <summary>
    /// The caption is decoded from a Base64 literal on every read and is not cached;
    /// FDUSWorkplaceCaption below works the same way.
    /// </summary>
    public string FDUserSettingsCaption
    {
        get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNC+0LnQutC4INC/0L7Qu9GM0LfQvtCy0LDRgtC10LvRjw=="); }
    }
    /// <summary>
    /// "Настройки пользователя" part instance of the FDUserSettings document
    /// </summary>
    public FDUserSettingsCollection FDUserSettingsCollection
    {
        get { return FDUserSettingsCollection_;}
    }
    
    
    public string FDUSWorkplaceCaption
    {
        get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40Y8="); }
    }
    public FDUSWorkplaceCollection FDUSWorkplaceCollection
    {
        get { return FDUSWorkplaceCollection_;}
    }
    
    
    /// <summary>
    /// Live collections for the two top-level parts, returned as they are by the properties above.
    /// initDocument creates and registers them, and loadCollectionBack reassigns them from the base
    /// piece dictionary.
    /// </summary>
    public FDUserSettingsCollection FDUserSettingsCollection_ = null;
    public FDUSWorkplaceCollection FDUSWorkplaceCollection_ = null;
    
    
    
          
    public override int Version
    {
        get
		{
      return 1;
		}
    }
    
     
     
    
    /// <summary>
    /// Target of every subscription and unsubscription passed on by the SubScribe_ and UnSubScribe_
    /// methods. CleanResources disposes it and sets it to null.
    /// </summary>
    protected FDUserSettingsEvents event_processor = new FDUserSettingsEvents();

    /// <summary>
    /// Builds the templates and live collections through initDocument once the base constructor has
    /// run.
    /// </summary>
    public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
    : base(manager, sessionKey, typeName, readOnly, isNew)
    {

      this.initDocument();
    }
    
    /// <summary>
    /// Order matters here. event_processor is initialised and the document subscribed first,
    /// because row constructors such as FDUserSettings.initRow call SubScribe_Row on their owning
    /// document, and that call forwards straight to event_processor.
    /// </summary>
    private void initDocument()
    {

      event_processor.Init(manager_, this);
      event_processor.SubScribe_Document(this);

      // FDUserSettings part initialization in the template
      FDUserSettingsCollectionTemplate = new FDUserSettingsCollection(FDUserSettingsKey,this, null,true);
      this.addRowCollectionTemplate(FDUserSettingsCollectionTemplate);
      // FDUserSettings part's row template initialization
      FDUserSettingsTemplate = new FDUserSettings(manager_,this,null,null,null,true,FDUserSettingsKey);
      this.addRowTemplate(FDUserSettingsTemplate);

      // FDUSWorkplace part initialization in the template
      FDUSWorkplaceCollectionTemplate = new FDUSWorkplaceCollection(FDUSWorkplaceKey,this, null,true);
      this.addRowCollectionTemplate(FDUSWorkplaceCollectionTemplate);
      // FDUSWorkplace part's row template initialization
      FDUSWorkplaceTemplate = new FDUSWorkplace(manager_,this,null,null,null,true,FDUSWorkplaceKey);
      this.addRowTemplate(FDUSWorkplaceTemplate);

      // FDUSWPSettings part initialization in the template
      FDUSWPSettingsCollectionTemplate = new FDUSWPSettingsCollection("FDUSWPSettings",this, null,true);
      this.addRowCollectionTemplate(FDUSWPSettingsCollectionTemplate);
      // FDUSWPSettings part's row template initialization
      FDUSWPSettingsTemplate = new FDUSWPSettings(manager_,this,null,null,null,true,"FDUSWPSettings");
      this.addRowTemplate(FDUSWPSettingsTemplate);

      // FDUSWPCustomWorkSpace part initialization in the template
      FDUSWPCustomWorkSpaceCollectionTemplate = new FDUSWPCustomWorkSpaceCollection("FDUSWPCustomWorkSpace",this, null,true);
      this.addRowCollectionTemplate(FDUSWPCustomWorkSpaceCollectionTemplate);
      // FDUSWPCustomWorkSpace part's row template initialization
      FDUSWPCustomWorkSpaceTemplate = new FDUSWPCustomWorkSpace(manager_,this,null,null,null,true,"FDUSWPCustomWorkSpace");
      this.addRowTemplate(FDUSWPCustomWorkSpaceTemplate);

      // FDUSWPNavigatorEntry part initialization in the template
      FDUSWPNavigatorEntryCollectionTemplate = new FDUSWPNavigatorEntryCollection("FDUSWPNavigatorEntry",this, null,true);
      this.addRowCollectionTemplate(FDUSWPNavigatorEntryCollectionTemplate);
      // FDUSWPNavigatorEntry part's row template initialization
      FDUSWPNavigatorEntryTemplate = new FDUSWPNavigatorEntry(manager_,this,null,null,null,true,"FDUSWPNavigatorEntry");
      this.addRowTemplate(FDUSWPNavigatorEntryTemplate);
    
      // Only these two parts become pieces of the document. The three FDUSWP parts exist only as
      // templates, so PieceByKey and CreateRowContainer return null for their keys.
      FDUserSettingsCollection_ = new FDUserSettingsCollection(FDUserSettingsKey,this, null);
      this.PieceCollectionAdd(FDUserSettingsKey,FDUserSettingsCollection_);
      
      FDUSWorkplaceCollection_ = new FDUSWorkplaceCollection(FDUSWorkplaceKey,this, null);
      this.PieceCollectionAdd(FDUSWorkplaceKey,FDUSWorkplaceCollection_);
      
      
    }
    

    /// <summary>
    /// Both overloads return a fresh empty dictionary on each call, so a caller that fills the
    /// result does not affect later calls.
    /// </summary>
    public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
    {
      Dictionary<Guid, string> result = new Dictionary<System.Guid, string>();
      
      
      return result;
    }

    public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
    {
      Dictionary<Guid, string> result = new Dictionary<System.Guid, string>();
      
      
      return result;
    }
    
    /*	service method for unification of work with collections-in-collections items	*/
	Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager, string Culture)
	{
	  // The explicit IDocument implementations route to the public overrides, so calls through the
	  // interface and calls on the class give the same result.
	  return GetStatusesList(manager, Culture);
	}
	
	Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
	{
	  return GetStatusesList(manager);
	}

    /// <summary>
    /// Null or whitespace keys return null. Any other key is lowered before matching, so
    /// "FDUSWorkplace" becomes "fdusworkplace" and returns FDUSWorkplaceCollection_. Keys of the
    /// template-only parts and unknown keys fall through to null.
    /// </summary>
    public override IRowCollection PieceByKey(string Key)
    {
      if( string.IsNullOrWhiteSpace(Key) ) return null; 
      switch (Key.ToLower())
      {
        case FDUserSettingsKey_Universal:
          return FDUserSettingsCollection_;
          
        case FDUSWorkplaceKey_Universal:
          return FDUSWorkplaceCollection_;
          
      }
      return null;
    }

    /// <summary>
    /// Builds a throwaway row bound to the live collection only to read its CreateContainer table.
    /// Building it runs the row's full initialization, which for FDUserSettings includes
    /// subscribing the new row to this document. Key matching follows PieceByKey.
    /// </summary>
    public override DataTable CreateRowContainer(string Key)
    {
      if( string.IsNullOrWhiteSpace(Key) ) return null; 
      switch (Key.ToLower())
      {
        case FDUserSettingsKey_Universal:
          return new BELLERIA.BLL.Objects.FDUserSettings.FDUserSettings(FDUserSettingsCollection_,null).CreateContainer;
          
        case FDUSWorkplaceKey_Universal:
          return new BELLERIA.BLL.Objects.FDUserSettings.FDUSWorkplace(FDUSWorkplaceCollection_,null).CreateContainer;
          
      }
      return null;
    }

    /// <summary>
    /// A new or unset document is moved to the first start status before content loads. With no
    /// statuses defined, as here, this step never changes anything. The method returns the result
    /// of the base loader.
    /// </summary>
    protected override bool LoadDocumentContent()
    {
      if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
      {
        DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
      }
      
      return base.LoadDocumentContent();
    }

    public override string TypeName
    {
      get {
        return FDUserSettingsKey;
      }
    }

    public override IDocument IDocument
    {
      get { return this; }
    }

    /// <summary>
    /// Each read creates and initializes a new, writable Document with the same manager, session
    /// key and type name; nothing is cached.
    /// </summary>
    public override IDocument Template
    {
      get { return new Document(manager_, sessionKey_, TypeName, false, true); }
    }

    /// <summary>
    /// Logging is off for the document, and the FDUserSettings row reports the same.
    /// </summary>
    public override bool IsLoggable
    {
      get { return false; }
    }

    /// <summary>
    /// Restores the typed references from the base piece dictionary under the keys used in
    /// initDocument, before the base continues its own restore. The casts expect each entry to have
    /// the type stored there originally.
    /// </summary>
    protected override void loadCollectionBack()
    {
      FDUserSettingsCollection_ = (FDUserSettingsCollection)PieceCollection_[FDUserSettingsKey];
      FDUSWorkplaceCollection_ = (FDUSWorkplaceCollection)PieceCollection_[FDUSWorkplaceKey];
      
      base.loadCollectionBack();
    }

    /// <summary>
    /// Forwards the document to event_processor and hooks its OnDispose, so that disposing it later
    /// calls UnSubScribe_Document. The document must implement IFDDisposable or the cast throws.
    /// </summary>
    public void SubScribe_Document(IDocument document)
    {
      event_processor.SubScribe_Document(document);
      ((BELLERIA.IFDDisposable)document).OnDispose += new EventHandler(Document_OnDispose);
    }

    /// <summary>
    /// Same pattern for a single field. The dispose hook later unsubscribes the field using its
    /// ParentRow.
    /// </summary>
    public void SubScribe_Field(IRow row, BELLERIA.BLL.Document.IField field)
    {
      event_processor.SubScribe_Field(row, field);
      ((BELLERIA.IFDDisposable)field).OnDispose += new EventHandler(Document_Field_OnDispose);
    }

    /// <summary>
    /// Relays the row's save, delete and information events to the document and unsubscribes the
    /// row on OnBeforeDispose. Fields are subscribed directly on event_processor here, not through
    /// SubScribe_Field, so they get no dispose hook of their own. The row's fields must already be
    /// added when this runs, as FDUserSettings.initRow ensures.
    /// </summary>
    public void SubScribe_Row(IRow row)
    {
      event_processor.SubScribe_Row(row);

      row.OnInformation += new InfoEvent(Document_OnInformationRow);
      row.OnBeforeDelete += new RowCancelEvent(Document_Row_OnBeforeDelete);
      row.OnDelete += new RowEvent(Document_Row_OnDelete);
      row.OnBeforeSave += new RowCancelEvent(Document_Row_OnBeforeSave);
      row.OnSave += new RowEvent(Document_Row_OnSave);
      ((IFDDisposable)row).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);

      foreach (var field in row.Fields)
      {
        event_processor.SubScribe_Field(row, (BELLERIA.BLL.Document.IField)field);
      }
    }

    /// <summary>
    /// Forwards the collection, relays its information events, and unsubscribes it when it raises
    /// OnDispose.
    /// </summary>
    public void SubScribe_RowCollection(IRowCollection rowCollection)
    {
      event_processor.SubScribe_RowCollection(rowCollection);

      ((IRowCollectionEvents)rowCollection).OnInformation += new InfoEvent(Document_OnInformationRowCollection);
      ((IFDDisposable)rowCollection).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
    }

    /// <summary>
    /// Each dispose handler acts only when the sender has the expected type and ignores anything
    /// else.
    /// </summary>
    void Document_OnDispose(object sender, EventArgs e)
    {
      if (sender is IDocument)
      {
        UnSubScribe_Document(sender as IDocument);
      }
    }

    void Document_RowCollection_OnDispose(object sender, EventArgs e)
    {
      if (sender is IRowCollection)
      {
        UnSubScribe_RowCollection(sender as IRowCollection);
      }
    }

    void Document_Row_OnDispose(object sender, EventArgs e)
    {
      if (sender is IRow)
      {
        UnSubScribe_Row(sender as IRow);
      }
    }
    /// <summary>
    /// Passes the field's ParentRow as the row; FDUserSettings.initRow sets ParentRow on the field
    /// it creates.
    /// </summary>
    void Document_Field_OnDispose(object sender, EventArgs e)
    {
      if (sender is BELLERIA.BLL.Document.IField)
      {
        UnSubScribe_Field((sender as BELLERIA.BLL.Document.IField).ParentRow, sender as BELLERIA.BLL.Document.IField);
      }
    }
    /// <summary>
    /// The relays hand the row's own args object to the document's Rise_ methods, so document-level
    /// handlers of the Before events work on the same RowCancelArgs instance the row raised.
    /// </summary>
    void Document_Row_OnSave(object sender, RowArgs e)
    {
      Rise_OnSaveRow(e);
    }

    void Document_Row_OnBeforeSave(object sender, RowCancelArgs e)
    {
      Rise_OnBeforeSaveRow(e);
    }

    void Document_Row_OnDelete(object sender, RowArgs e)
    {
      Rise_OnDeleteRow(e);
    }

    void Document_Row_OnBeforeDelete(object sender, RowCancelArgs e)
    {
      Rise_OnBeforeDeleteRow(e);
    }

    /// <summary>
    /// Row and collection information events both end in Rise_OnInformation, so the relay itself
    /// does not mark which kind of source raised them.
    /// </summary>
    void Document_OnInformationRow(object sender, InfoEventArg e)
    {
      Rise_OnInformation(e);
    }

    void Document_OnInformationRowCollection(object sender, InfoEventArg e)
    {
      Rise_OnInformation(e);
    }


    /// <summary>
    /// Each unsubscribe method returns at once when event_processor is null, which is the case
    /// after CleanResources.
    /// </summary>
    public void UnSubScribe_Document(IDocument document)
    {
      if (event_processor == null) return;
      event_processor.UnSubScribe_Document(document);
    }

    public void UnSubScribe_Field(IRow row, BELLERIA.BLL.Document.IField field)
    {
      if (event_processor == null) return;
      event_processor.UnSubScribe_Field(row, field);
    }

    /// <summary>
    /// Removes the five relays added in SubScribe_Row. A new delegate to the same method and target
    /// compares equal, so each removal matches the handler added earlier.
    /// </summary>
    public void UnSubScribe_Row(IRow row)
    {
      if (event_processor == null) return;
      event_processor.UnSubScribe_Row(row);

      row.OnInformation -= new InfoEvent(Document_OnInformationRow);
      row.OnBeforeDelete -= new RowCancelEvent(Document_Row_OnBeforeDelete);
      row.OnDelete -= new RowEvent(Document_Row_OnDelete);
      row.OnBeforeSave -= new RowCancelEvent(Document_Row_OnBeforeSave);
      row.OnSave -= new RowEvent(Document_Row_OnSave);

      if (row.Fields != null)
      {
        foreach (var field in row.Fields)
        {
          event_processor.UnSubScribe_Field(row, (BELLERIA.BLL.Document.IField)field);
        }
      }
    }

    public void UnSubScribe_RowCollection(IRowCollection rowCollection)
    {
      if (event_processor == null) return;
      event_processor.UnSubScribe_RowCollection(rowCollection);

      ((IRowCollectionEvents)rowCollection).OnInformation -= new InfoEvent(Document_OnInformationRowCollection);
    }

    /// <summary>
    /// The base cleans up first. event_processor is then disposed and set to null, which turns
    /// later UnSubScribe_ calls, for example from dispose handlers, into no-ops.
    /// </summary>
    protected override void CleanResources(bool force)
    {
      base.CleanResources(force);
      if (event_processor != null)
      {
        event_processor.Dispose(); 
        event_processor = null;
      }
    }
    
    /// <summary>
    /// Matches the part name exactly against all five part names and returns that part's default
    /// columns from its _Constants class. Any other name goes to the base, unlike
    /// Document_Constants.GetDefaultRowViewColumns, which returns null.
    /// </summary>
    public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
    {
        switch(part)               
        {
            case FDUserSettingsKey:
                
                        
                return FDUserSettings_Constants.GetDefaultViewColumns(culture);
                        
              
            case FDUSWorkplaceKey:
                
                        
                return FDUSWorkplace_Constants.GetDefaultViewColumns(culture);
                        
              
            case "FDUSWPSettings":
                
                        
                return FDUSWPSettings_Constants.GetDefaultViewColumns(culture);
                        
              
            case "FDUSWPCustomWorkSpace":
                
                        
                return FDUSWPCustomWorkSpace_Constants.GetDefaultViewColumns(culture);
                        
              
            case "FDUSWPNavigatorEntry":
                
                        
                return FDUSWPNavigatorEntry_Constants.GetDefaultViewColumns(culture);
                        
              
            default: return base.GetDefaultRowViewColumns(part, culture);
        }
    }
    
    /// <summary>
    /// No document-specific views exist, so every name goes to the base.
    /// </summary>
    public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
    {
        return base.GetViewColumns(view_name, culture);
    }
    
    /// <summary>
    /// Each of the five parts returns null, meaning no view; only other names reach the base.
    /// </summary>
    public override string GetPartView(string part)
    {
        switch(part)
        {
            case FDUserSettingsKey:
                
                return null;
                
            case FDUSWorkplaceKey:
                
                return null;
                
            case "FDUSWPSettings":
                
                return null;
                
            case "FDUSWPCustomWorkSpace":
                
                return null;
                
            case "FDUSWPNavigatorEntry":
                
                return null;
                
            default: return base.GetPartView(part);
        }
    }

    }
}

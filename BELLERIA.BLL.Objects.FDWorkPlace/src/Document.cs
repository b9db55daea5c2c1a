/*
 * Defines the FDWorkPlace document type on top of the base document. On construction it sets up an
 * event processor, registers a collection template and a row template with the base for each of
 * twelve part types, and then creates live piece collections for six of them. Key lookups
 * (PieceByKey, CreateRowContainer) lower-case the key and match the _Universal constants, while
 * the journal-view lookups match the exact mixed-case key. The SubScribe_ methods hook rows,
 * collections and fields so that their save, delete and information events are raised again on
 * this document, and their dispose events lead to the matching UnSubScribe_ call.
 * loadCollectionBack re-reads the six typed collection fields from PieceCollection_ so they point
 * at whatever that dictionary holds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.Common;
using BELLERIA.Constants;



namespace BELLERIA.BLL.Objects.FDWorkPlace
{
  public class Document: BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects
  {

    /// <summary>
    /// The twelve Template and CollectionTemplate pairs are set once in initDocument and handed to
    /// the base through addRowTemplate and addRowCollectionTemplate. They are built with null
    /// arguments and a trailing true flag, unlike the live collections created at the end of
    /// initDocument.
    /// </summary>
    public IRowCollection WorkPlace2_2CollectionTemplate = null;
    public IRow WorkPlace2_2Template = null;
    public IRowCollection WP2_2EntryPointsCollectionTemplate = null;
    public IRow WP2_2EntryPointsTemplate = null;
    public IRowCollection WP2_FILTERGROUPCollectionTemplate = null;
    public IRow WP2_FILTERGROUPTemplate = null;
    public IRowCollection WP2_FILTERITEMCollectionTemplate = null;
    public IRow WP2_FILTERITEMTemplate = null;
    public IRowCollection WP2_EXTENDERSCollectionTemplate = null;
    public IRow WP2_EXTENDERSTemplate = null;
    public IRowCollection WP2_2DocTypesCollectionTemplate = null;
    public IRow WP2_2DocTypesTemplate = null;
    public IRowCollection WP2_2DTImplementationCollectionTemplate = null;
    public IRow WP2_2DTImplementationTemplate = null;
    public IRowCollection WP2_ADITIONAL_DOCSCollectionTemplate = null;
    public IRow WP2_ADITIONAL_DOCSTemplate = null;
    public IRowCollection WP2_FDApplicationCollectionTemplate = null;
    public IRow WP2_FDApplicationTemplate = null;
    public IRowCollection WP2_2ImplementationCollectionTemplate = null;
    public IRow WP2_2ImplementationTemplate = null;
    public IRowCollection WP2_2ImplementationValuesCollectionTemplate = null;
    public IRow WP2_2ImplementationValuesTemplate = null;
    public IRowCollection WP2_2LibsCollectionTemplate = null;
    public IRow WP2_2LibsTemplate = null;
    /// <summary>
    /// Each part has a Key and a lower-case _Universal copy. PieceByKey, CreateRowContainer,
    /// PieceCollectionAdd and the view lookups use the Key, while PieceByKey and CreateRowContainer
    /// match the _Universal copy after Key.ToLower(). The two must be the same text apart from
    /// case, or those lookups stop finding the part.
    /// </summary>
    public const string WorkPlace2_2Key = @"WorkPlace2_2";
    public const string WorkPlace2_2Key_Universal = @"workplace2_2";
    /// <summary>
    /// Each read decodes the Base64 literal again through SystemUtils.StringFromBase64String; the
    /// result is not cached. The same pattern repeats in every Caption property below.
    /// </summary>
    public string WorkPlace2_2Caption
    {
      get
      {
        string res = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JDQoNCc");
        return res;
      }
    }
    /// <summary>
    /// Read-only wrapper over the public field below. loadCollectionBack reassigns that field, so a
    /// reference taken earlier may no longer be the document's current collection.
    /// </summary>
    public WorkPlace2_2Collection WorkPlace2_2Collection
    {
      get { return WorkPlace2_2Collection_; }
    }
    public WorkPlace2_2Collection WorkPlace2_2Collection_ = null;

    public const string WP2_2DocTypesKey = @"WP2_2DocTypes";
    public const string WP2_2DocTypesKey_Universal = @"wp2_2doctypes";
    public string WP2_2DocTypesCaption
    {
      get
      {
        string res = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0KLQuNC/0Ysg0LTQvtC60YPQvNC10L3RgtC+0LI=");
        return res;
      }
    }
    public WP2_2DocTypesCollection WP2_2DocTypesCollection
    {
      get { return WP2_2DocTypesCollection_; }
    }
    public WP2_2DocTypesCollection WP2_2DocTypesCollection_ = null;

    public const string WP2_ADITIONAL_DOCSKey = @"WP2_ADITIONAL_DOCS";
    public const string WP2_ADITIONAL_DOCSKey_Universal = @"wp2_aditional_docs";
    public string WP2_ADITIONAL_DOCSCaption
    {
      get
      {
        string res = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JTQvtC/0L7Qu9C90LjRgtC10LvRjNC90YvQtSDQtNC+0LrRg9C80LXQvdGC0Ys=");
        return res;
      }
    }
    public WP2_ADITIONAL_DOCSCollection WP2_ADITIONAL_DOCSCollection
    {
      get { return WP2_ADITIONAL_DOCSCollection_; }
    }
    public WP2_ADITIONAL_DOCSCollection WP2_ADITIONAL_DOCSCollection_ = null;

    public const string WP2_FDApplicationKey = @"WP2_FDApplication";
    public const string WP2_FDApplicationKey_Universal = @"wp2_fdapplication";
    public string WP2_FDApplicationCaption
    {
      get
      {
        string res = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JTQvtC60YPQvNC10L3RgtGLINC/0YDQuNC70L7QttC10L3QuNC5");
        return res;
      }
    }
    public WP2_FDApplicationCollection WP2_FDApplicationCollection
    {
      get { return WP2_FDApplicationCollection_; }
    }
    public WP2_FDApplicationCollection WP2_FDApplicationCollection_ = null;

    public const string WP2_2ImplementationKey = @"WP2_2Implementation";
    public const string WP2_2ImplementationKey_Universal = @"wp2_2implementation";
    public string WP2_2ImplementationCaption
    {
      get
      {
        string res = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0KDQtdCw0LvQuNC30LDRhtC40Y8=");
        return res;
      }
    }
    public WP2_2ImplementationCollection WP2_2ImplementationCollection
    {
      get { return WP2_2ImplementationCollection_; }
    }
    public WP2_2ImplementationCollection WP2_2ImplementationCollection_ = null;

    public const string WP2_2LibsKey = @"WP2_2Libs";
    public const string WP2_2LibsKey_Universal = @"wp2_2libs";
    public string WP2_2LibsCaption
    {
      get
      {
        string res = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JTQvtC/0L7Qu9C90LjRgtC10LvRjNC90YvQtSDQsdC40LHQu9C40L7RgtC10LrQuA==");
        return res;
      }
    }
    public WP2_2LibsCollection WP2_2LibsCollection
    {
      get { return WP2_2LibsCollection_; }
    }
    public WP2_2LibsCollection WP2_2LibsCollection_ = null;

		#region IFDDocument Members

    /// <summary>
    /// The document reports a fixed version of 1.
    /// </summary>
    public override int Version { get { return 1; } }

    #endregion

    /// <summary>
    /// Created by the field initializer, so it exists before initDocument runs. CleanResources
    /// disposes it and sets it to null, which is why every UnSubScribe_ method checks for null
    /// first.
    /// </summary>
    protected FDWorkPlaceEvents event_processor = new FDWorkPlaceEvents();

    /// <summary>
    /// The base constructor runs first. initDocument then uses the inherited manager_ field and
    /// this instance to build the processor subscription, the templates and the pieces.
    /// </summary>
    public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
      : base(manager, sessionKey, typeName, readOnly, isNew)
    {
      initDocument();
    }

    private void initDocument()
    {
      // Init hands the processor the manager and this document before the processor subscribes to
      // this document.
      event_processor.Init(manager_, this);
      event_processor.SubScribe_Document(this);

      // Each part gets a collection template and then a row template under the same part name. Six
      // parts use public Key constants and six use string literals. Those literals must stay
      // identical to the ones in GetDefaultRowViewColumns and GetPartView, or those methods fall
      // through to the base.
      WorkPlace2_2CollectionTemplate = new WorkPlace2_2Collection(WorkPlace2_2Key, this, null, true);
      base.addRowCollectionTemplate(WorkPlace2_2CollectionTemplate);
      WorkPlace2_2Template = new WorkPlace2_2(manager_, this, null, null, null, true, WorkPlace2_2Key);
      base.addRowTemplate(WorkPlace2_2Template);

      WP2_2EntryPointsCollectionTemplate = new WP2_2EntryPointsCollection("WP2_2EntryPoints", this, null, true);
      base.addRowCollectionTemplate(WP2_2EntryPointsCollectionTemplate);
      WP2_2EntryPointsTemplate = new WP2_2EntryPoints(manager_, this, null, null, null, true, "WP2_2EntryPoints");
      base.addRowTemplate(WP2_2EntryPointsTemplate);

      WP2_FILTERGROUPCollectionTemplate = new WP2_FILTERGROUPCollection("WP2_FILTERGROUP", this, null, true);
      base.addRowCollectionTemplate(WP2_FILTERGROUPCollectionTemplate);
      WP2_FILTERGROUPTemplate = new WP2_FILTERGROUP(manager_, this, null, null, null, true, "WP2_FILTERGROUP");
      base.addRowTemplate(WP2_FILTERGROUPTemplate);

      WP2_FILTERITEMCollectionTemplate = new WP2_FILTERITEMCollection("WP2_FILTERITEM", this, null, true);
      base.addRowCollectionTemplate(WP2_FILTERITEMCollectionTemplate);
      WP2_FILTERITEMTemplate = new WP2_FILTERITEM(manager_, this, null, null, null, true, "WP2_FILTERITEM");
      base.addRowTemplate(WP2_FILTERITEMTemplate);

      WP2_EXTENDERSCollectionTemplate = new WP2_EXTENDERSCollection("WP2_EXTENDERS", this, null, true);
      base.addRowCollectionTemplate(WP2_EXTENDERSCollectionTemplate);
      WP2_EXTENDERSTemplate = new WP2_EXTENDERS(manager_, this, null, null, null, true, "WP2_EXTENDERS");
      base.addRowTemplate(WP2_EXTENDERSTemplate);

      WP2_2DocTypesCollectionTemplate = new WP2_2DocTypesCollection(WP2_2DocTypesKey, this, null, true);
      base.addRowCollectionTemplate(WP2_2DocTypesCollectionTemplate);
      WP2_2DocTypesTemplate = new WP2_2DocTypes(manager_, this, null, null, null, true, WP2_2DocTypesKey);
      base.addRowTemplate(WP2_2DocTypesTemplate);

      WP2_2DTImplementationCollectionTemplate = new WP2_2DTImplementationCollection("WP2_2DTImplementation", this, null, true);
      base.addRowCollectionTemplate(WP2_2DTImplementationCollectionTemplate);
      WP2_2DTImplementationTemplate = new WP2_2DTImplementation(manager_, this, null, null, null, true, "WP2_2DTImplementation");
      base.addRowTemplate(WP2_2DTImplementationTemplate);

      WP2_ADITIONAL_DOCSCollectionTemplate = new WP2_ADITIONAL_DOCSCollection(WP2_ADITIONAL_DOCSKey, this, null, true);
      base.addRowCollectionTemplate(WP2_ADITIONAL_DOCSCollectionTemplate);
      WP2_ADITIONAL_DOCSTemplate = new WP2_ADITIONAL_DOCS(manager_, this, null, null, null, true, WP2_ADITIONAL_DOCSKey);
      base.addRowTemplate(WP2_ADITIONAL_DOCSTemplate);

      WP2_FDApplicationCollectionTemplate = new WP2_FDApplicationCollection(WP2_FDApplicationKey, this, null, true);
      base.addRowCollectionTemplate(WP2_FDApplicationCollectionTemplate);
      WP2_FDApplicationTemplate = new WP2_FDApplication(manager_, this, null, null, null, true, WP2_FDApplicationKey);
      base.addRowTemplate(WP2_FDApplicationTemplate);

      WP2_2ImplementationCollectionTemplate = new WP2_2ImplementationCollection(WP2_2ImplementationKey, this, null, true);
      base.addRowCollectionTemplate(WP2_2ImplementationCollectionTemplate);
      WP2_2ImplementationTemplate = new WP2_2Implementation(manager_, this, null, null, null, true, WP2_2ImplementationKey);
      base.addRowTemplate(WP2_2ImplementationTemplate);

      WP2_2ImplementationValuesCollectionTemplate = new WP2_2ImplementationValuesCollection("WP2_2ImplementationValues", this, null, true);
      base.addRowCollectionTemplate(WP2_2ImplementationValuesCollectionTemplate);
      WP2_2ImplementationValuesTemplate = new WP2_2ImplementationValues(manager_, this, null, null, null, true, "WP2_2ImplementationValues");
      base.addRowTemplate(WP2_2ImplementationValuesTemplate);

      WP2_2LibsCollectionTemplate = new WP2_2LibsCollection(WP2_2LibsKey, this, null, true);
      base.addRowCollectionTemplate(WP2_2LibsCollectionTemplate);
      WP2_2LibsTemplate = new WP2_2Libs(manager_, this, null, null, null, true, WP2_2LibsKey);
      base.addRowTemplate(WP2_2LibsTemplate);

      // Создать Piece для всех полей
      WorkPlace2_2Collection_ = new WorkPlace2_2Collection(WorkPlace2_2Key, this, null);
      // Only six parts get live collections, each added under its mixed-case Key. The other six
      // parts (EntryPoints, FILTERGROUP, FILTERITEM, EXTENDERS, DTImplementation,
      // ImplementationValues) exist only as templates, so PieceByKey and CreateRowContainer return
      // null for them.
      PieceCollectionAdd(WorkPlace2_2Key, WorkPlace2_2Collection_);
      WP2_2DocTypesCollection_ = new WP2_2DocTypesCollection(WP2_2DocTypesKey, this, null);
      PieceCollectionAdd(WP2_2DocTypesKey, WP2_2DocTypesCollection_);
      WP2_ADITIONAL_DOCSCollection_ = new WP2_ADITIONAL_DOCSCollection(WP2_ADITIONAL_DOCSKey, this, null);
      PieceCollectionAdd(WP2_ADITIONAL_DOCSKey, WP2_ADITIONAL_DOCSCollection_);
      WP2_FDApplicationCollection_ = new WP2_FDApplicationCollection(WP2_FDApplicationKey, this, null);
      PieceCollectionAdd(WP2_FDApplicationKey, WP2_FDApplicationCollection_);
      WP2_2ImplementationCollection_ = new WP2_2ImplementationCollection(WP2_2ImplementationKey, this, null);
      PieceCollectionAdd(WP2_2ImplementationKey, WP2_2ImplementationCollection_);
      WP2_2LibsCollection_ = new WP2_2LibsCollection(WP2_2LibsKey, this, null);
      PieceCollectionAdd(WP2_2LibsKey, WP2_2LibsCollection_);
    }

    /// <summary>
    /// Returns a new empty dictionary on every call, whatever manager is passed. The Culture
    /// overload below behaves the same way.
    /// </summary>
    public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
    {
      Dictionary<Guid, string> result = new Dictionary<Guid, string>();

      return result;
    }

    public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
    {
      Dictionary<Guid, string> result = new Dictionary<Guid, string>();

      return result;
    }

    #region IDocument implementations
    /// <summary>
    /// The explicit IDocument implementations call the public overrides, so a call made through the
    /// interface runs the same code, including any further override in a subclass.
    /// </summary>
    Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager, string Culture)
    {
      return GetStatusesList(manager, Culture);
    }

    Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager)
    {
      return GetStatusesList(manager);
    }
    #endregion


    /// <summary>
    /// A null, empty or whitespace key returns null. Any other key is lower-cased and matched
    /// against the _Universal constants. For example, "WP2_2LIBS" becomes "wp2_2libs" and returns
    /// WP2_2LibsCollection_, while "WP2_2EntryPoints" hits default and returns null.
    /// </summary>
    public override IRowCollection PieceByKey(string Key)
    {
      if (string.IsNullOrWhiteSpace(Key)) 
        return null;

      else  switch (Key.ToLower())
      {
          case WorkPlace2_2Key_Universal:
            return WorkPlace2_2Collection_;
          case WP2_2DocTypesKey_Universal:
            return WP2_2DocTypesCollection_;
          case WP2_ADITIONAL_DOCSKey_Universal:
            return WP2_ADITIONAL_DOCSCollection_;
          case WP2_FDApplicationKey_Universal:
            return WP2_FDApplicationCollection_;
          case WP2_2ImplementationKey_Universal:
            return WP2_2ImplementationCollection_;
          case WP2_2LibsKey_Universal:
            return WP2_2LibsCollection_;
          default:
            return null;
      }
    }

    /// <summary>
    /// Same key handling as PieceByKey. A matching key builds a new row bound to the current live
    /// collection, with null as the second argument, and returns that row's CreateContainer table.
    /// Each call therefore builds a new row object, and the result depends on the live collection
    /// fields being set.
    /// </summary>
    public override DataTable CreateRowContainer(string Key)
    {
      if (string.IsNullOrWhiteSpace(Key)) 
        return null;

      else  switch (Key.ToLower())
      {
          case WorkPlace2_2Key_Universal:
            return new WorkPlace2_2(WorkPlace2_2Collection_, null).CreateContainer;
          case WP2_2DocTypesKey_Universal:
            return new WP2_2DocTypes(WP2_2DocTypesCollection_, null).CreateContainer;
          case WP2_ADITIONAL_DOCSKey_Universal:
            return new WP2_ADITIONAL_DOCS(WP2_ADITIONAL_DOCSCollection_, null).CreateContainer;
          case WP2_FDApplicationKey_Universal:
            return new WP2_FDApplication(WP2_FDApplicationCollection_, null).CreateContainer;
          case WP2_2ImplementationKey_Universal:
            return new WP2_2Implementation(WP2_2ImplementationCollection_, null).CreateContainer;
          case WP2_2LibsKey_Universal:
            return new WP2_2Libs(WP2_2LibsCollection_, null).CreateContainer;
          default:
            return null;
      }
    }

    /// <summary>
    /// The start status is set only when the status set offers at least one first status and the
    /// current StatusID is Guid.Empty. The first entry of GetFirstStatuses is used; for example, a
    /// list of [A, B] sets the status to A. This happens before base.LoadDocumentContent, and the
    /// method returns true whatever the base call returns.
    /// </summary>
    protected override bool LoadDocumentContent()
    {
      // Если стартовый статус не задан, определить его
      if (DocumentStatus.GetFirstStatuses().Count > 0)
        if (DocumentStatus.StatusID == Guid.Empty) {
          DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);        
        }

      base.LoadDocumentContent();

      return true;
    }  // protected override bool LoadDocumentContent()

    /// <summary>
    /// This type name is also passed to the constructor when Template builds a new document.
    /// </summary>
    public override string TypeName { get { return "FDWorkPlace"; } }
    public override BELLERIA.BLL.Document.IDocument IDocument { get { return this; } }

    /// <summary>
    /// Every read constructs a whole new Document with readOnly false and isNew true. That new
    /// document runs initDocument again, with its own event processor, templates and pieces, so
    /// repeated reads are not cheap and never return the same object.
    /// </summary>
    public override BELLERIA.BLL.Document.IDocument Template
    {
      get { return new Document(manager_, sessionKey_, TypeName, false, true); }
    }

    /// <summary>
    /// Documents of this type report that they are not logged.
    /// </summary>
    public override bool IsLoggable { get { return false; } }

    /// <summary>
    /// The typed fields are refreshed from PieceCollection_ before the base version runs. An
    /// explicit cast throws InvalidCastException if an entry holds an object of another type, and a
    /// null entry leaves the field null.
    /// </summary>
    protected override void loadCollectionBack()
    {
      WorkPlace2_2Collection_ = (WorkPlace2_2Collection) PieceCollection_[WorkPlace2_2Key];
      WP2_2DocTypesCollection_ = (WP2_2DocTypesCollection) PieceCollection_[WP2_2DocTypesKey];
      WP2_ADITIONAL_DOCSCollection_ = (WP2_ADITIONAL_DOCSCollection) PieceCollection_[WP2_ADITIONAL_DOCSKey];
      WP2_FDApplicationCollection_ = (WP2_FDApplicationCollection) PieceCollection_[WP2_FDApplicationKey];
      WP2_2ImplementationCollection_ = (WP2_2ImplementationCollection) PieceCollection_[WP2_2ImplementationKey];
      WP2_2LibsCollection_ = (WP2_2LibsCollection) PieceCollection_[WP2_2LibsKey];
      base.loadCollectionBack();
    }

    #region IObjectSubscriber Members

    /// <summary>
    /// Besides forwarding to the processor, this hooks the document's OnDispose so that disposal
    /// calls UnSubScribe_Document. The document must implement IFDDisposable; otherwise the as-cast
    /// yields null and the += throws NullReferenceException.
    /// </summary>
    public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
    {
      event_processor.SubScribe_Document(document);
      (document as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
 
    }

    /// <summary>
    /// Same pattern for a single field. The field must implement IFDDisposable, and its disposal
    /// leads to UnSubScribe_Field with the field's ParentRow.
    /// </summary>
    public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
    {
      event_processor.SubScribe_Field(row, field);
      (field as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
    }

    /// <summary>
    /// Hooks five row events to handlers that raise them again on this document, and
    /// OnBeforeDispose to UnSubScribe_Row. The direct cast throws InvalidCastException if the row
    /// is not IFDDisposable. The row's fields are then passed only to the processor, without the
    /// dispose hook that SubScribe_Field adds.
    /// </summary>
    public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
    {
      
      event_processor.SubScribe_Row(row);
      row.OnInformation += new InfoEvent(Document_OnInformationRow);
      row.OnBeforeDelete += new RowCancelEvent(Document_Row_OnBeforeDelete);
      row.OnDelete += new RowEvent(Document_Row_OnDelete);
      row.OnBeforeSave += new RowCancelEvent(Document_Row_OnBeforeSave);
      row.OnSave += new RowEvent(Document_Row_OnSave);
      ((BELLERIA.IFDDisposable)row).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);

      // row.Fields is used without a null check here, unlike the loop in UnSubScribe_Row.
      foreach (IField field in row.Fields)
      {
        event_processor.SubScribe_Field(row, field);
      }
    }

    /// <summary>
    /// The collection must implement both IRowCollectionEvents and IFDDisposable. Its information
    /// events are raised again on the document, and its disposal leads to
    /// UnSubScribe_RowCollection.
    /// </summary>
    public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
    {
      
      event_processor.SubScribe_RowCollection(rowCollection);
      ((IRowCollectionEvents)rowCollection).OnInformation += new InfoEvent(Document_OnInformationRowCollection);
      (rowCollection as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
  
    }

    /// <summary>
    /// Each dispose handler checks the sender's type first, so a sender of another type is ignored
    /// rather than passed on as null.
    /// </summary>
    private void Document_OnDispose(object sender, EventArgs e)
    {
      if (sender is BELLERIA.BLL.Document.IDocument)
        UnSubScribe_Document( sender as BELLERIA.BLL.Document.IDocument);
    }

    private void Document_RowCollection_OnDispose(object sender, EventArgs e)
    {
      if (sender is BELLERIA.BLL.Document.IRowCollection)
        UnSubScribe_RowCollection(sender as BELLERIA.BLL.Document.IRowCollection);
    }

    private void Document_Row_OnDispose(object sender, EventArgs e)
    {
      if (sender is BELLERIA.BLL.Document.IRow)
        UnSubScribe_Row(sender as BELLERIA.BLL.Document.IRow);
    }

    private void Document_Field_OnDispose(object sender, EventArgs e)
    {
      // The row argument comes from the field's own ParentRow, because the dispose event carries
      // only the field.
      if (sender is BELLERIA.BLL.Document.IField)
        UnSubScribe_Field((sender as BELLERIA.BLL.Document.IField).ParentRow, sender as BELLERIA.BLL.Document.IField);
    }


    /// <summary>
    /// These forwarders pass the row's event arguments unchanged to the document's Rise_ methods.
    /// Listeners on the document therefore receive the same RowArgs or RowCancelArgs instance that
    /// the row raised.
    /// </summary>
    private void Document_Row_OnSave(object sender, RowArgs e)
    {
      Rise_OnSaveRow(e);
    }

    private void Document_Row_OnBeforeSave(object sender, RowCancelArgs e)
    {
      Rise_OnBeforeSaveRow(e);
    }

    private void Document_Row_OnDelete(object sender, RowArgs e)
    {
      Rise_OnDeleteRow(e);
    }

    private void Document_Row_OnBeforeDelete(object sender, RowCancelArgs e)
    {
      Rise_OnBeforeDeleteRow(e);
    }

    /// <summary>
    /// Information from rows and from row collections both go to the same Rise_OnInformation, so
    /// document listeners cannot tell the two sources apart by the handler alone.
    /// </summary>
    private void Document_OnInformationRow(object sender, InfoEventArg e)
    {
      Rise_OnInformation(e);
    }

    private void Document_OnInformationRowCollection(object sender, InfoEventArg e)
    {
      Rise_OnInformation(e);
    }

    /// <summary>
    /// Does nothing once CleanResources has set event_processor to null. Otherwise only the
    /// processor's subscription is removed.
    /// </summary>
    public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
    {
      if(event_processor == null)
        return;
  
      event_processor.UnSubScribe_Document(document);

    }

    public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
    {
      if (event_processor == null)
        return;
  
      event_processor.UnSubScribe_Field(row, field);
      
    }

    /// <summary>
    /// After CleanResources this returns early. Otherwise the processor's row and field
    /// subscriptions and the five forwarding handlers are removed. Removing with a new delegate
    /// works because delegates compare equal when they have the same target and method.
    /// </summary>
    public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
    {
      if (event_processor == null)
        return;


      
      event_processor.UnSubScribe_Row(row);
      row.OnInformation -= new InfoEvent(Document_OnInformationRow);
      row.OnBeforeDelete -= new RowCancelEvent(Document_Row_OnBeforeDelete);
      row.OnDelete -= new RowEvent(Document_Row_OnDelete);
      row.OnBeforeSave -= new RowCancelEvent(Document_Row_OnBeforeSave);
      row.OnSave -= new RowEvent(Document_Row_OnSave);

      if (row.Fields != null)
        foreach (IField field in row.Fields)
        {
          event_processor.UnSubScribe_Field(row, field);
        }
    }

    /// <summary>
    /// Returns early after CleanResources. Otherwise it removes the processor's subscription and
    /// the information handler added in SubScribe_RowCollection.
    /// </summary>
    public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
    {
      if (event_processor == null)
        return;
      event_processor.UnSubScribe_RowCollection(rowCollection);
      ((IRowCollectionEvents)rowCollection).OnInformation -= new InfoEvent(Document_OnInformationRowCollection);
      
    }

    /// <summary>
    /// base.CleanResources runs before the processor is disposed. Setting event_processor to null
    /// makes a second call skip Dispose, and makes every later UnSubScribe_ call return without
    /// doing anything.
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
    #endregion

    /* Получие списка колонок для представления объекта журнала по умолчанию. */
    public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
    {
      // The part name is compared with exact case, unlike PieceByKey, so "wp2_2libs" falls to the
      // base. All twelve template parts are listed, each mapped to its own _Constants class.
      switch (part)
      {
        case WorkPlace2_2Key:
          return BELLERIA.BLL.Objects.FDWorkPlace.WorkPlace2_2_Constants.GetDefaultViewColumns(culture);
        case "WP2_2EntryPoints":
          return BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints_Constants.GetDefaultViewColumns(culture);
        case "WP2_FILTERGROUP":
          return BELLERIA.BLL.Objects.FDWorkPlace.WP2_FILTERGROUP_Constants.GetDefaultViewColumns(culture);
        case "WP2_FILTERITEM":
          return BELLERIA.BLL.Objects.FDWorkPlace.WP2_FILTERITEM_Constants.GetDefaultViewColumns(culture);
        case "WP2_EXTENDERS":
          return BELLERIA.BLL.Objects.FDWorkPlace.WP2_EXTENDERS_Constants.GetDefaultViewColumns(culture);
        case WP2_2DocTypesKey:
          return BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes_Constants.GetDefaultViewColumns(culture);
        case "WP2_2DTImplementation":
          return BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DTImplementation_Constants.GetDefaultViewColumns(culture);
        case WP2_ADITIONAL_DOCSKey:
          return BELLERIA.BLL.Objects.FDWorkPlace.WP2_ADITIONAL_DOCS_Constants.GetDefaultViewColumns(culture);
        case WP2_FDApplicationKey:
          return BELLERIA.BLL.Objects.FDWorkPlace.WP2_FDApplication_Constants.GetDefaultViewColumns(culture);
        case WP2_2ImplementationKey:
          return BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation_Constants.GetDefaultViewColumns(culture);
        case "WP2_2ImplementationValues":
          return BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues_Constants.GetDefaultViewColumns(culture);
        case WP2_2LibsKey:
          return BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Libs_Constants.GetDefaultViewColumns(culture);
        default:
          return base.GetDefaultRowViewColumns(part, culture);
      }
    }

    /* Получие списка колонок для конкретного представления объекта журнала. */
    public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
    {
      // Only the two view names returned by GetPartView and GetDocumentView are handled here; any
      // other name is left to the base.
      switch (view_name)
      {
        case "viewWorkPlace2_2":
          return BELLERIA.BLL.Objects.FDWorkPlace.WorkPlace2_2_Constants.GetViewColumns_viewWorkPlace2_2(culture);
        case "viewWP2_FDApplication":
          return BELLERIA.BLL.Objects.FDWorkPlace.WP2_FDApplication_Constants.GetViewColumns_viewWP2_FDApplication(culture);
        default:
          return base.GetViewColumns(view_name, culture);
      }
    }

    /* Получие представления объекта журнала для части объекта. */
    public override string GetPartView(string part)
    {
      // Only WorkPlace2_2 and WP2_FDApplication have a view. The other ten known parts return null
      // explicitly, so the base is consulted only for part names not listed here.
      switch (part)
      {
        case WorkPlace2_2Key:
          return @"viewWorkPlace2_2";
        case "WP2_2EntryPoints":
          return null;
        case "WP2_FILTERGROUP":
          return null;
        case "WP2_FILTERITEM":
          return null;
        case "WP2_EXTENDERS":
          return null;
        case WP2_2DocTypesKey:
          return null;
        case "WP2_2DTImplementation":
          return null;
        case WP2_ADITIONAL_DOCSKey:
          return null;
        case WP2_FDApplicationKey:
          return @"viewWP2_FDApplication";
        case WP2_2ImplementationKey:
          return null;
        case "WP2_2ImplementationValues":
          return null;
        case WP2_2LibsKey:
          return null;
        default:
          return base.GetPartView(part);
      }
    }

    /* Получить представление объекта журнала для документа. */
    public override string GetDocumentView()
    {
      // The same view name that GetPartView returns for the WorkPlace2_2 part, and one that
      // GetViewColumns recognises.
      return @"viewWorkPlace2_2";
    }
  }
}

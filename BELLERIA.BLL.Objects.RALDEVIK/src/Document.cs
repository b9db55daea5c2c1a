/*
 * Defines a document type made of eight named row collections, called parts, and a fixed
 * five-status workflow. The constructor runs initDocument, which wires the event processor,
 * registers the statuses, registers one template collection and one template row per part, and
 * then creates the live collections under their keys in the base piece registry. Lookups by key in
 * PieceByKey and CreateRowContainer ignore letter case, while the view lookups match the exact
 * key. Row, field, collection and document events pass through event_processor and the base Rise_
 * methods, and dispose events trigger the matching unsubscribe until CleanResources releases the
 * processor.
 */
namespace BELLERIA.BLL.Objects.RALDEVIK
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Globalization;

	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Document.Events;
	using BELLERIA.Constants;
	using BELLERIA.Common;

/// <summary>
/// Each part is described in four places that must stay in step: the Key and Key_Universal
/// constants, the template fields, the live collection field, and the switch branches in
/// PieceByKey, CreateRowContainer, loadCollectionBack, GetDefaultRowViewColumns and GetPartView.
/// Adding a part without updating all of them leaves it unreachable through some of these lookups.
/// </summary>
public class Document : BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, IFDCustomObjects
	{
		#region // Templates
		/// <summary>
		/// Templates are filled once in initDocument and registered with the base through
		/// addRowCollectionTemplate and addRowTemplate. They stay separate from the live
		/// collections that hold the document's data.
		/// </summary>
		public BELLERIA.BLL.Document.IRowCollection RALDEVIK_INFOCollectionTemplate;
		public BELLERIA.BLL.Document.IRow RALDEVIK_INFOTemplate;
		public BELLERIA.BLL.Document.IRowCollection RALDEVIK_ApproverCollectionTemplate;
		public BELLERIA.BLL.Document.IRow RALDEVIK_ApproverTemplate;
		public BELLERIA.BLL.Document.IRowCollection RALDEVIK_DATACollectionTemplate;
		public BELLERIA.BLL.Document.IRow RALDEVIK_DATATemplate;
		public BELLERIA.BLL.Document.IRowCollection RALDEVIK_COMMENTSCollectionTemplate;
		public BELLERIA.BLL.Document.IRow RALDEVIK_COMMENTSTemplate;
		public BELLERIA.BLL.Document.IRowCollection RALDEVIK_LINKEDCollectionTemplate;
		public BELLERIA.BLL.Document.IRow RALDEVIK_LINKEDTemplate;
		public BELLERIA.BLL.Document.IRowCollection RALDEVIK_COLORSCollectionTemplate;
		public BELLERIA.BLL.Document.IRow RALDEVIK_COLORSTemplate;
		public BELLERIA.BLL.Document.IRowCollection RALDEVIK_SCANCollectionTemplate;
		public BELLERIA.BLL.Document.IRow RALDEVIK_SCANTemplate;
		public BELLERIA.BLL.Document.IRowCollection RALDEVIK_MLOGCollectionTemplate;
		public BELLERIA.BLL.Document.IRow RALDEVIK_MLOGTemplate;
		#endregion // Templates

		#region // KEYS

		/// <summary>
		/// The mixed-case key registers the live collection in PieceCollectionAdd and is matched
		/// exactly by the view switches. The _Universal twin must equal this key lowered, because
		/// PieceByKey and CreateRowContainer compare the lowered input against it.
		/// </summary>
		public const string RALDEVIK_INFOKey = "RALDEVIK_INFO";
		public const string RALDEVIK_INFOKey_Universal = "raldevik_info";
		/// <summary>
		/// Every read decodes the Base64 literal through SystemUtils.StringFromBase64String, so
		/// changing a caption means replacing the encoded text rather than editing readable text.
		/// </summary>
		public string RALDEVIK_INFOCaption
		{
			get { return SystemUtils.StringFromBase64String(@"0JzQtdC00LjQutC+LdGN0LrQvtC90L7QvNC40YfQtdGB0LrQuNC5INC+0YLRh9GR0YI="); }
		}

		/// <summary>
		/// Returns the current value of the public field, which loadCollectionBack reassigns, so
		/// callers should read the property again rather than hold on to an earlier result.
		/// </summary>
		public RALDEVIK_INFOCollection RALDEVIK_INFOCollection
		{
			get
			{
				return RALDEVIK_INFOCollection_;
			}
		}

		public const string RALDEVIK_ApproverKey = "RALDEVIK_Approver";
		public const string RALDEVIK_ApproverKey_Universal = "raldevik_approver";
		public string RALDEVIK_ApproverCaption
		{
			get { return SystemUtils.StringFromBase64String(@"0KHQv9C40YHQvtC6INGD0YLQstC10YDQttC00LDRjtGJ0LjRhSDQu9C40YY="); }
		}

		public RALDEVIK_ApproverCollection RALDEVIK_ApproverCollection
		{
			get
			{
				return RALDEVIK_ApproverCollection_;
			}
		}

		public const string RALDEVIK_DATAKey = "RALDEVIK_DATA";
		public const string RALDEVIK_DATAKey_Universal = "raldevik_data";
		public string RALDEVIK_DATACaption
		{
			get { return SystemUtils.StringFromBase64String(@"0J7RgtGH0ZHRgg=="); }
		}

		public RALDEVIK_DATACollection RALDEVIK_DATACollection
		{
			get
			{
				return RALDEVIK_DATACollection_;
			}
		}

		public const string RALDEVIK_COMMENTSKey = "RALDEVIK_COMMENTS";
		public const string RALDEVIK_COMMENTSKey_Universal = "raldevik_comments";
		public string RALDEVIK_COMMENTSCaption
		{
			get { return SystemUtils.StringFromBase64String(@"0JrQvtC80LzQtdC90YLQsNGA0LjQuC/Qn9C10YDQtdC/0LjRgdC60LA="); }
		}

		public RALDEVIK_COMMENTSCollection RALDEVIK_COMMENTSCollection
		{
			get
			{
				return RALDEVIK_COMMENTSCollection_;
			}
		}

		public const string RALDEVIK_LINKEDKey = "RALDEVIK_LINKED";
		public const string RALDEVIK_LINKEDKey_Universal = "raldevik_linked";
		public string RALDEVIK_LINKEDCaption
		{
			get { return SystemUtils.StringFromBase64String(@"0KHQstGP0LfQsNC90L3Ri9C1INC+0YLRh9GR0YLRiw=="); }
		}

		public RALDEVIK_LINKEDCollection RALDEVIK_LINKEDCollection
		{
			get
			{
				return RALDEVIK_LINKEDCollection_;
			}
		}

		public const string RALDEVIK_COLORSKey = "RALDEVIK_COLORS";
		public const string RALDEVIK_COLORSKey_Universal = "raldevik_colors";
		public string RALDEVIK_COLORSCaption
		{
			get { return SystemUtils.StringFromBase64String(@"0J/QvtC00YHQstC10YLQutCw"); }
		}

		public RALDEVIK_COLORSCollection RALDEVIK_COLORSCollection
		{
			get
			{
				return RALDEVIK_COLORSCollection_;
			}
		}

		public const string RALDEVIK_SCANKey = "RALDEVIK_SCAN";
		public const string RALDEVIK_SCANKey_Universal = "raldevik_scan";
		public string RALDEVIK_SCANCaption
		{
			get { return SystemUtils.StringFromBase64String(@"0KHQutCw0L3RiyDQtNC+0LrRg9C80LXQvdGC0L7Qsg=="); }
		}

		public RALDEVIK_SCANCollection RALDEVIK_SCANCollection
		{
			get
			{
				return RALDEVIK_SCANCollection_;
			}
		}

		public const string RALDEVIK_MLOGKey = "RALDEVIK_MLOG";
		public const string RALDEVIK_MLOGKey_Universal = "raldevik_mlog";
		public string RALDEVIK_MLOGCaption
		{
			get { return SystemUtils.StringFromBase64String(@"0J7QsdGA0LDQsdC+0YLQutCw"); }
		}

		public RALDEVIK_MLOGCollection RALDEVIK_MLOGCollection
		{
			get
			{
				return RALDEVIK_MLOGCollection_;
			}
		}

		/// <summary>
		/// Fixed at 1 for this type, and it does not depend on the document's content.
		/// </summary>
		public override System.Int32 Version
		{
			get { return 1; }
		}
		#endregion // KEYS

		/// <summary>
		/// These fields stay null until initDocument assigns them in the constructor.
		/// loadCollectionBack reassigns them from PieceCollection_ afterwards.
		/// </summary>
		public RALDEVIK_INFOCollection RALDEVIK_INFOCollection_ = null;
		public RALDEVIK_ApproverCollection RALDEVIK_ApproverCollection_ = null;
		public RALDEVIK_DATACollection RALDEVIK_DATACollection_ = null;
		public RALDEVIK_COMMENTSCollection RALDEVIK_COMMENTSCollection_ = null;
		public RALDEVIK_LINKEDCollection RALDEVIK_LINKEDCollection_ = null;
		public RALDEVIK_COLORSCollection RALDEVIK_COLORSCollection_ = null;
		public RALDEVIK_SCANCollection RALDEVIK_SCANCollection_ = null;
		public RALDEVIK_MLOGCollection RALDEVIK_MLOGCollection_ = null;
		/// <summary>
		/// A field initializer runs before the base constructor, so the processor already exists
		/// when the constructor calls initDocument. CleanResources disposes it and sets it to null,
		/// and the UnSubScribe_ methods check for that.
		/// </summary>
		protected RALDEVIKEvents event_processor = new RALDEVIKEvents();

		/// <summary>
		/// The base constructor runs first and supplies manager_, which initDocument passes to the
		/// event processor and to every template row.
		/// </summary>
		public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
			: base(manager, sessionKey, typeName, readOnly, isNew)
		{
			initDocument();
		}

		/// <summary>
		/// The order matters. The processor is initialised before anything can raise events, the
		/// statuses exist before LoadDocumentContent looks for a start status, and the live
		/// collections are registered last under the same keys that loadCollectionBack later reads
		/// back.
		/// </summary>
		private void initDocument()
		{
			event_processor.Init(manager_, this);
			// This subscribes the document only to the processor, not through this class's own
			// SubScribe_Document, so no OnDispose handler is attached to the document itself here.
			event_processor.SubScribe_Document(this);
			// The workflow runs as follows: CHERNOVIK goes only to Utverzhdenie; Utverzhdenie goes
			// to Otkaz, Dorabotka or Utverzhdyon; Dorabotka goes back to Utverzhdenie or to Otkaz;
			// and both Final statuses lead only to Dorabotka. Each NextStatusesID entry must match
			// a StatusID declared in this method.
			StatusItem newStatusItem0 = new StatusItem();
			newStatusItem0.Name = @"Черновик";
			newStatusItem0.Code = @"CHERNOVIK";
			newStatusItem0.Final = false;
			newStatusItem0.Start = true;
			newStatusItem0.StatusID = new Guid(@"5ee359a6-8cc4-496a-a2e3-8eb708260949");
			newStatusItem0.StatusDocumentID = new Guid(@"3f3cf755-9af4-46c9-b1fb-e61e2618252a");
			newStatusItem0.NextStatusesID.Add(new Guid(@"672f159b-8939-4247-99db-bec5f0afa266"));
			// This is the only AddStatus call that passes true, and it is the one for the status
			// marked Start.
			DocumentStatus.AddStatus(newStatusItem0, true);
			StatusItem newStatusItem1 = new StatusItem();
			newStatusItem1.Name = @"Утверждение";
			newStatusItem1.Code = @"Utverzhdenie";
			newStatusItem1.Final = false;
			newStatusItem1.Start = false;
			newStatusItem1.StatusID = new Guid(@"672f159b-8939-4247-99db-bec5f0afa266");
			newStatusItem1.StatusDocumentID = new Guid(@"3f3cf755-9af4-46c9-b1fb-e61e2618252a");
			newStatusItem1.NextStatusesID.Add(new Guid(@"fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e"));
			newStatusItem1.NextStatusesID.Add(new Guid(@"08012f12-e0ca-4caf-a8ba-fd5d93902d17"));
			newStatusItem1.NextStatusesID.Add(new Guid(@"d01e3cc9-fe39-45ad-b454-b29351063e9f"));
			DocumentStatus.AddStatus(newStatusItem1, false);
			StatusItem newStatusItem2 = new StatusItem();
			newStatusItem2.Name = @"Доработка";
			newStatusItem2.Code = @"Dorabotka";
			newStatusItem2.Final = false;
			newStatusItem2.Start = false;
			newStatusItem2.StatusID = new Guid(@"08012f12-e0ca-4caf-a8ba-fd5d93902d17");
			newStatusItem2.StatusDocumentID = new Guid(@"3f3cf755-9af4-46c9-b1fb-e61e2618252a");
			newStatusItem2.NextStatusesID.Add(new Guid(@"672f159b-8939-4247-99db-bec5f0afa266"));
			newStatusItem2.NextStatusesID.Add(new Guid(@"fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e"));
			DocumentStatus.AddStatus(newStatusItem2, false);
			StatusItem newStatusItem3 = new StatusItem();
			newStatusItem3.Name = @"Утверждён";
			newStatusItem3.Code = @"Utverzhdyon";
			// Although this status is marked Final, it still lists Dorabotka as a next status, so
			// a final status here can still be reopened.
			newStatusItem3.Final = true;
			newStatusItem3.Start = false;
			newStatusItem3.StatusID = new Guid(@"d01e3cc9-fe39-45ad-b454-b29351063e9f");
			newStatusItem3.StatusDocumentID = new Guid(@"3f3cf755-9af4-46c9-b1fb-e61e2618252a");
			newStatusItem3.NextStatusesID.Add(new Guid(@"08012f12-e0ca-4caf-a8ba-fd5d93902d17"));
			DocumentStatus.AddStatus(newStatusItem3, false);
			StatusItem newStatusItem4 = new StatusItem();
			newStatusItem4.Name = @"Отказ";
			newStatusItem4.Code = @"Otkaz";
			newStatusItem4.Final = true;
			newStatusItem4.Start = false;
			newStatusItem4.StatusID = new Guid(@"fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e");
			newStatusItem4.StatusDocumentID = new Guid(@"3f3cf755-9af4-46c9-b1fb-e61e2618252a");
			newStatusItem4.NextStatusesID.Add(new Guid(@"08012f12-e0ca-4caf-a8ba-fd5d93902d17"));
			DocumentStatus.AddStatus(newStatusItem4, false);
			#region // Init Templates
			// Template collections take a trailing true argument, and template rows are built with
			// null links and true, which sets them apart from the live objects created below.
			RALDEVIK_INFOCollectionTemplate = new RALDEVIK_INFOCollection(RALDEVIK_INFOKey, this, null, true);
			addRowCollectionTemplate(RALDEVIK_INFOCollectionTemplate);
			RALDEVIK_INFOTemplate = new RALDEVIK_INFO(manager_, this, null, null, null, true, RALDEVIK_INFOKey);
			addRowTemplate(RALDEVIK_INFOTemplate);
			RALDEVIK_ApproverCollectionTemplate = new RALDEVIK_ApproverCollection(RALDEVIK_ApproverKey, this, null, true);
			addRowCollectionTemplate(RALDEVIK_ApproverCollectionTemplate);
			RALDEVIK_ApproverTemplate = new RALDEVIK_Approver(manager_, this, null, null, null, true, RALDEVIK_ApproverKey);
			addRowTemplate(RALDEVIK_ApproverTemplate);
			RALDEVIK_DATACollectionTemplate = new RALDEVIK_DATACollection(RALDEVIK_DATAKey, this, null, true);
			addRowCollectionTemplate(RALDEVIK_DATACollectionTemplate);
			RALDEVIK_DATATemplate = new RALDEVIK_DATA(manager_, this, null, null, null, true, RALDEVIK_DATAKey);
			addRowTemplate(RALDEVIK_DATATemplate);
			RALDEVIK_COMMENTSCollectionTemplate = new RALDEVIK_COMMENTSCollection(RALDEVIK_COMMENTSKey, this, null, true);
			addRowCollectionTemplate(RALDEVIK_COMMENTSCollectionTemplate);
			RALDEVIK_COMMENTSTemplate = new RALDEVIK_COMMENTS(manager_, this, null, null, null, true, RALDEVIK_COMMENTSKey);
			addRowTemplate(RALDEVIK_COMMENTSTemplate);
			RALDEVIK_LINKEDCollectionTemplate = new RALDEVIK_LINKEDCollection(RALDEVIK_LINKEDKey, this, null, true);
			addRowCollectionTemplate(RALDEVIK_LINKEDCollectionTemplate);
			RALDEVIK_LINKEDTemplate = new RALDEVIK_LINKED(manager_, this, null, null, null, true, RALDEVIK_LINKEDKey);
			addRowTemplate(RALDEVIK_LINKEDTemplate);
			RALDEVIK_COLORSCollectionTemplate = new RALDEVIK_COLORSCollection(RALDEVIK_COLORSKey, this, null, true);
			addRowCollectionTemplate(RALDEVIK_COLORSCollectionTemplate);
			RALDEVIK_COLORSTemplate = new RALDEVIK_COLORS(manager_, this, null, null, null, true, RALDEVIK_COLORSKey);
			addRowTemplate(RALDEVIK_COLORSTemplate);
			RALDEVIK_SCANCollectionTemplate = new RALDEVIK_SCANCollection(RALDEVIK_SCANKey, this, null, true);
			addRowCollectionTemplate(RALDEVIK_SCANCollectionTemplate);
			RALDEVIK_SCANTemplate = new RALDEVIK_SCAN(manager_, this, null, null, null, true, RALDEVIK_SCANKey);
			addRowTemplate(RALDEVIK_SCANTemplate);
			RALDEVIK_MLOGCollectionTemplate = new RALDEVIK_MLOGCollection(RALDEVIK_MLOGKey, this, null, true);
			addRowCollectionTemplate(RALDEVIK_MLOGCollectionTemplate);
			RALDEVIK_MLOGTemplate = new RALDEVIK_MLOG(manager_, this, null, null, null, true, RALDEVIK_MLOGKey);
			addRowTemplate(RALDEVIK_MLOGTemplate);
			#endregion // Init Templates
			#region // Init Rows
			// Live collections are created without the template flag and registered under the
			// mixed-case key. loadCollectionBack depends on these exact keys to restore the typed
			// fields.
			RALDEVIK_INFOCollection_ = new RALDEVIK_INFOCollection(RALDEVIK_INFOKey, this, null);
			PieceCollectionAdd(RALDEVIK_INFOKey, RALDEVIK_INFOCollection_);
			RALDEVIK_ApproverCollection_ = new RALDEVIK_ApproverCollection(RALDEVIK_ApproverKey, this, null);
			PieceCollectionAdd(RALDEVIK_ApproverKey, RALDEVIK_ApproverCollection_);
			RALDEVIK_DATACollection_ = new RALDEVIK_DATACollection(RALDEVIK_DATAKey, this, null);
			PieceCollectionAdd(RALDEVIK_DATAKey, RALDEVIK_DATACollection_);
			RALDEVIK_COMMENTSCollection_ = new RALDEVIK_COMMENTSCollection(RALDEVIK_COMMENTSKey, this, null);
			PieceCollectionAdd(RALDEVIK_COMMENTSKey, RALDEVIK_COMMENTSCollection_);
			RALDEVIK_LINKEDCollection_ = new RALDEVIK_LINKEDCollection(RALDEVIK_LINKEDKey, this, null);
			PieceCollectionAdd(RALDEVIK_LINKEDKey, RALDEVIK_LINKEDCollection_);
			RALDEVIK_COLORSCollection_ = new RALDEVIK_COLORSCollection(RALDEVIK_COLORSKey, this, null);
			PieceCollectionAdd(RALDEVIK_COLORSKey, RALDEVIK_COLORSCollection_);
			RALDEVIK_SCANCollection_ = new RALDEVIK_SCANCollection(RALDEVIK_SCANKey, this, null);
			PieceCollectionAdd(RALDEVIK_SCANKey, RALDEVIK_SCANCollection_);
			RALDEVIK_MLOGCollection_ = new RALDEVIK_MLOGCollection(RALDEVIK_MLOGKey, this, null);
			PieceCollectionAdd(RALDEVIK_MLOGKey, RALDEVIK_MLOGCollection_);
			#endregion // Init Rows
		}
		/// <summary>
		/// Returns a new dictionary on each call with the same five GUIDs and names that
		/// initDocument registers. Both lists must be edited together, because nothing derives one
		/// from the other.
		/// </summary>
		public override Dictionary<System.Guid, string> GetStatusesList(IDocumentManager manager)
		{
			Dictionary<System.Guid, string> result = new Dictionary<System.Guid, string>();
			result.Add(new Guid(@"5ee359a6-8cc4-496a-a2e3-8eb708260949"), @"Черновик"); 
			result.Add(new Guid(@"672f159b-8939-4247-99db-bec5f0afa266"), @"Утверждение"); 
			result.Add(new Guid(@"08012f12-e0ca-4caf-a8ba-fd5d93902d17"), @"Доработка"); 
			result.Add(new Guid(@"d01e3cc9-fe39-45ad-b454-b29351063e9f"), @"Утверждён"); 
			result.Add(new Guid(@"fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e"), @"Отказ"); 
			return result;
		}

		/// <summary>
		/// The Culture argument is not used, so every culture gets the same names as the overload
		/// above.
		/// </summary>
		public override Dictionary<System.Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
		{
			Dictionary<System.Guid, string> result = new Dictionary<System.Guid, string>();
			result.Add(new Guid(@"5ee359a6-8cc4-496a-a2e3-8eb708260949"), @"Черновик"); 
			result.Add(new Guid(@"672f159b-8939-4247-99db-bec5f0afa266"), @"Утверждение"); 
			result.Add(new Guid(@"08012f12-e0ca-4caf-a8ba-fd5d93902d17"), @"Доработка"); 
			result.Add(new Guid(@"d01e3cc9-fe39-45ad-b454-b29351063e9f"), @"Утверждён"); 
			result.Add(new Guid(@"fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e"), @"Отказ"); 
			return result;
		}

		/// <summary>
		/// The explicit interface members forward to the public virtual overrides, so callers that
		/// go through IDocument reach the same result as callers of the class.
		/// </summary>
		Dictionary<System.Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager, string Culture)
		{
			return GetStatusesList(manager, Culture);
		}

		Dictionary<System.Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager)
		{
			return GetStatusesList(manager);
		}

		/// <summary>
		/// The lookup ignores letter case, because the key is lowered and compared with the
		/// lower-case universal keys; for example "RaldeVik_Data" and "RALDEVIK_DATA" both
		/// return the data collection. A null, empty, whitespace or unknown key returns null.
		/// </summary>
		public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
		{
			if (String.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{
				case RALDEVIK_INFOKey_Universal: return RALDEVIK_INFOCollection_;
				case RALDEVIK_ApproverKey_Universal: return RALDEVIK_ApproverCollection_;
				case RALDEVIK_DATAKey_Universal: return RALDEVIK_DATACollection_;
				case RALDEVIK_COMMENTSKey_Universal: return RALDEVIK_COMMENTSCollection_;
				case RALDEVIK_LINKEDKey_Universal: return RALDEVIK_LINKEDCollection_;
				case RALDEVIK_COLORSKey_Universal: return RALDEVIK_COLORSCollection_;
				case RALDEVIK_SCANKey_Universal: return RALDEVIK_SCANCollection_;
				case RALDEVIK_MLOGKey_Universal: return RALDEVIK_MLOGCollection_;
			}
			return null;
		}

		/// <summary>
		/// This builds a short-lived row bound to the live collection and returns its
		/// CreateContainer table. For example, "RALDEVIK_SCAN" lowers to "raldevik_scan" and yields
		/// the scan container. A blank or unknown key returns null without building anything.
		/// </summary>
		public override System.Data.DataTable CreateRowContainer(string Key)
		{
			if (String.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{
				case RALDEVIK_INFOKey_Universal: return (new RALDEVIK_INFO(RALDEVIK_INFOCollection_, null)).CreateContainer;
				case RALDEVIK_ApproverKey_Universal: return (new RALDEVIK_Approver(RALDEVIK_ApproverCollection_, null)).CreateContainer;
				case RALDEVIK_DATAKey_Universal: return (new RALDEVIK_DATA(RALDEVIK_DATACollection_, null)).CreateContainer;
				case RALDEVIK_COMMENTSKey_Universal: return (new RALDEVIK_COMMENTS(RALDEVIK_COMMENTSCollection_, null)).CreateContainer;
				case RALDEVIK_LINKEDKey_Universal: return (new RALDEVIK_LINKED(RALDEVIK_LINKEDCollection_, null)).CreateContainer;
				case RALDEVIK_COLORSKey_Universal: return (new RALDEVIK_COLORS(RALDEVIK_COLORSCollection_, null)).CreateContainer;
				case RALDEVIK_SCANKey_Universal: return (new RALDEVIK_SCAN(RALDEVIK_SCANCollection_, null)).CreateContainer;
				case RALDEVIK_MLOGKey_Universal: return (new RALDEVIK_MLOG(RALDEVIK_MLOGCollection_, null)).CreateContainer;
			}
			return null;
		}

		protected override bool LoadDocumentContent()
		{
			// This applies only when start statuses exist and no status is set, such as a new
			// document whose StatusID is Guid.Empty. It moves the document to the first entry of
			// GetFirstStatuses before the base load runs. A document that already has a status
			// keeps it.
			if ((DocumentStatus.GetFirstStatuses().Count > 0) && (DocumentStatus.StatusID == Guid.Empty))
			{
				DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
			}
			// The base result is ignored, so this method returns true whatever the base load
			// reports.
			base.LoadDocumentContent();
			return true;
		}
		public override string TypeName
		{
			get
			{
				return @"RALDEVIK";
			}
		}
		public override BELLERIA.BLL.Document.IDocument IDocument
		{
			get
			{
				return this;
			}
		}

		public override BELLERIA.BLL.Document.IDocument Template
		{
			get
			{
				// Each read builds a whole new writable document marked new, which runs
				// initDocument again with its own event processor, statuses and collections.
				// Callers that need the template more than once should keep the result.
				return new Document(manager_, sessionKey_, TypeName, false, true);
			}
		}
		
		public override bool IsLoggable
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// The typed fields are re-read from PieceCollection_ by their mixed-case keys, so they
		/// point at whatever collections the base now holds. Each cast fails if an entry under a
		/// key is not the expected collection type.
		/// </summary>
		protected override void loadCollectionBack()
		{
		// Restore links
			RALDEVIK_INFOCollection_ = (RALDEVIK_INFOCollection)PieceCollection_[RALDEVIK_INFOKey];
			RALDEVIK_ApproverCollection_ = (RALDEVIK_ApproverCollection)PieceCollection_[RALDEVIK_ApproverKey];
			RALDEVIK_DATACollection_ = (RALDEVIK_DATACollection)PieceCollection_[RALDEVIK_DATAKey];
			RALDEVIK_COMMENTSCollection_ = (RALDEVIK_COMMENTSCollection)PieceCollection_[RALDEVIK_COMMENTSKey];
			RALDEVIK_LINKEDCollection_ = (RALDEVIK_LINKEDCollection)PieceCollection_[RALDEVIK_LINKEDKey];
			RALDEVIK_COLORSCollection_ = (RALDEVIK_COLORSCollection)PieceCollection_[RALDEVIK_COLORSKey];
			RALDEVIK_SCANCollection_ = (RALDEVIK_SCANCollection)PieceCollection_[RALDEVIK_SCANKey];
			RALDEVIK_MLOGCollection_ = (RALDEVIK_MLOGCollection)PieceCollection_[RALDEVIK_MLOGKey];
			// The typed fields are restored before the base continues, so any base logic that
			// reaches back into this class sees the new collections.
			base.loadCollectionBack();
		}

		#region // Subscribes

		/// <summary>
		/// Besides the processor subscription, this attaches a dispose handler that calls
		/// UnSubScribe_Document when the document is disposed.
		/// </summary>
		public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{
			event_processor.SubScribe_Document(document);
			(document as IFDDisposable).OnDispose += Document_OnDispose;
		}

		/// <summary>
		/// The dispose handler looks up the field's ParentRow at dispose time and passes it to
		/// UnSubScribe_Field.
		/// </summary>
		public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			event_processor.SubScribe_Field(row, field);
			(field as IFDDisposable).OnDispose += Document_Field_OnDispose;
		}

		/// <summary>
		/// The five row events are forwarded to the document's Rise_ methods through the private
		/// handlers below. The row's OnBeforeDispose event triggers UnSubScribe_Row.
		/// </summary>
		public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
		{
			event_processor.SubScribe_Row(row);
			row.OnInformation += Document_OnInformationRow;
			row.OnBeforeDelete += Document_Row_OnBeforeDelete;
			row.OnDelete += Document_Row_OnDelete;
			row.OnBeforeSave += Document_Row_OnBeforeSave;
			row.OnSave += Document_Row_OnSave;
			(row as IFDDisposable).OnBeforeDispose += Document_Row_OnDispose;
			// Fields are subscribed only to the processor here. Unlike SubScribe_Field, no field
			// dispose handler is attached.
			foreach (BELLERIA.BLL.Document.IField field in row.Fields)
			{
				event_processor.SubScribe_Field(row, field);
			}
		}
		
		/// <summary>
		/// Information events from the collection are forwarded through Rise_OnInformation, and the
		/// collection's dispose triggers UnSubScribe_RowCollection.
		/// </summary>
		public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			event_processor.SubScribe_RowCollection(rowCollection);
			(rowCollection as IRowCollectionEvents).OnInformation += Document_OnInformationRowCollection;
			(rowCollection as IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
		}
		#endregion // Subscribes

		#region // UnSubscribes

		/// <summary>
		/// The type check skips a sender of another type, so a mismatched event does nothing
		/// instead of passing null on.
		/// </summary>
		private void Document_OnDispose(object sender, EventArgs e)
		{
			if (sender is BELLERIA.BLL.Document.IDocument)
			{
				UnSubScribe_Document(sender as BELLERIA.BLL.Document.IDocument);
			}
		}

		private void Document_RowCollection_OnDispose(object sender, EventArgs e)
		{
			if (sender is BELLERIA.BLL.Document.IRowCollection)
			{
				UnSubScribe_RowCollection(sender as BELLERIA.BLL.Document.IRowCollection);
			}
		}

		/// <summary>
		/// This is attached to OnBeforeDispose rather than OnDispose, so the row is unsubscribed
		/// while its Fields can still be enumerated.
		/// </summary>
		private void Document_Row_OnDispose(object sender, EventArgs e)
		{
			if (sender is BELLERIA.BLL.Document.IRow)
			{
				UnSubScribe_Row(sender as BELLERIA.BLL.Document.IRow);
			}
		}

		private void Document_Field_OnDispose(object sender, EventArgs e)
		{
			if (sender is BELLERIA.BLL.Document.IField)
			{
				UnSubScribe_Field((sender as BELLERIA.BLL.Document.IField).ParentRow, sender as BELLERIA.BLL.Document.IField);
			}
		}
		#endregion // UnSubscribes

		/// <summary>
		/// Each of these handlers passes the row's argument object unchanged to the matching base
		/// Rise_ method. For the Before events, a cancel flag set by document listeners stays on
		/// the same RowCancelArgs that the row raised.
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
		/// Information from rows and from collections is merged into the one document-level
		/// Rise_OnInformation.
		/// </summary>
		private void Document_OnInformationRow(object sender, InfoEventArg e)
		{
			Rise_OnInformation(e);
		}

		private void Document_OnInformationRowCollection(object sender, InfoEventArg e)
		{
			Rise_OnInformation(e);
		}

		#region // UnSubscribes

		public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{
			// This return makes unsubscribing a no-op once CleanResources has disposed and cleared
			// the processor, which can happen when dispose events arrive late.
			if (event_processor == null) return;
			event_processor.UnSubScribe_Document(document);
		}

		public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_Field(row, field);
		}


		#endregion // UnSubscribes
		/// <summary>
		/// This undoes the five handlers that SubScribe_Row attaches, and the processor-level field
		/// subscriptions, in the same way.
		/// </summary>
		public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_Row(row);
			row.OnInformation -= Document_OnInformationRow;
			row.OnBeforeDelete -= Document_Row_OnBeforeDelete;
			row.OnDelete -= Document_Row_OnDelete;
			row.OnBeforeSave -= Document_Row_OnBeforeSave;
			row.OnSave -= Document_Row_OnSave;
			// The null check lets a row whose Fields were already cleared still be unsubscribed
			// without an exception.
			if (row.Fields != null)
			{
				foreach (BELLERIA.BLL.Document.IField field in row.Fields)
				{
					event_processor.UnSubScribe_Field(row, field);
				}
			}
		}

		public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_RowCollection(rowCollection);
			(rowCollection as IRowCollectionEvents).OnInformation -= Document_OnInformationRowCollection;
		}

		/// <summary>
		/// Clearing event_processor after disposing it means a second call skips disposal, and
		/// later UnSubScribe_ calls return at once.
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
		/// The match is case-sensitive on the exact key, unlike PieceByKey. For example,
		/// "raldevik_data" goes to the base here, while PieceByKey maps it to the data collection.
		/// </summary>
		public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(String part, CultureInfo culture)
		{
			switch (part)
			{
				case RALDEVIK_INFOKey: return RALDEVIK_INFO_Constants.GetDefaultViewColumns(culture);
				case RALDEVIK_DATAKey: return RALDEVIK_DATA_Constants.GetDefaultViewColumns(culture);
				case RALDEVIK_SCANKey: return RALDEVIK_SCAN_Constants.GetDefaultViewColumns(culture);
				case RALDEVIK_MLOGKey: return RALDEVIK_MLOG_Constants.GetDefaultViewColumns(culture);
				case RALDEVIK_ApproverKey: return RALDEVIK_Approver_Constants.GetDefaultViewColumns(culture);
				case RALDEVIK_COMMENTSKey: return RALDEVIK_COMMENTS_Constants.GetDefaultViewColumns(culture);
				case RALDEVIK_LINKEDKey: return RALDEVIK_LINKED_Constants.GetDefaultViewColumns(culture);
				case RALDEVIK_COLORSKey: return RALDEVIK_COLORS_Constants.GetDefaultViewColumns(culture);
			}
			return base.GetDefaultRowViewColumns(part, culture);
		}

		/// <summary>
		/// Only the view name returned by GetPartView for the info part and by GetDocumentView is
		/// handled here, and every other name goes to the base.
		/// </summary>
		public override List<IFDJournalParameterColumn> GetViewColumns(String view_name, CultureInfo culture)
		{
			switch (view_name)
			{
				case @"viewRALDEVIK_INFO": return RALDEVIK_INFO_Constants.GetViewColumns_viewRALDEVIK_INFO(culture);
			}
			return base.GetViewColumns(view_name, culture);
		}

		/// <summary>
		/// Only the info part has a view. The other seven known parts return null explicitly rather
		/// than falling through to the base, while unknown or differently cased names go to the
		/// base.
		/// </summary>
		public override String GetPartView(string part)
		{
			switch (part)
			{
				case RALDEVIK_INFOKey: return @"viewRALDEVIK_INFO";
				case RALDEVIK_DATAKey: return null;
				case RALDEVIK_SCANKey: return null;
				case RALDEVIK_MLOGKey: return null;
				case RALDEVIK_ApproverKey: return null;
				case RALDEVIK_COMMENTSKey: return null;
				case RALDEVIK_LINKEDKey: return null;
				case RALDEVIK_COLORSKey: return null;
			}
			return base.GetPartView(part);
		}

		/// <summary>
		/// Returns the same view name that GetPartView gives the info part, so GetViewColumns
		/// resolves it to the info view columns.
		/// </summary>
		public override String GetDocumentView()
		{
			return "viewRALDEVIK_INFO";
		}
	}
}

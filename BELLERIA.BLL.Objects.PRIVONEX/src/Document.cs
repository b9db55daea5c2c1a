/*
 * Defines the document type keyed "PRIVONEX". At construction it builds a template collection and
 * a template row for each of its 21 parts, then creates and registers live row collections for ten
 * top-level parts. PieceByKey and CreateRowContainer resolve only those ten parts and ignore case.
 * The view methods match exact uppercase part names, cover the nested parts too, and pass unknown
 * names to the base class. Row, field, collection and document events are wired through one shared
 * PRIVONEXEvents processor and re-raised on this document, and dispose events unhook them;
 * CleanResources disposes the processor, after which every unsubscribe call does nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Constants;




namespace BELLERIA.BLL.Objects.PRIVONEX
{
	/// <summary>
	/// Besides being the document, the class is its own subscriber: the SubScribe_* methods hand
	/// objects to the event processor and forward selected row and collection events to this
	/// document's Rise_* methods.
	/// </summary>
	public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, IDocument, IEventable, IFDCustomObjects
	{
		/// <summary>
		/// Live collections for the ten top-level parts. Each starts null, is created in
		/// initDocument and is reassigned by loadCollectionBack. The read-only properties below
		/// return whatever the field holds at that moment.
		/// </summary>
		public PRIVONEXCollection PRIVONEXCollection_ = null;
		public RALDEVIK_PIECECollection RALDEVIK_PIECECollection_ = null;
		public PRIVONEX_APPROVERCollection PRIVONEX_APPROVERCollection_ = null;
		public PRIVONEX_DRAROLIOCollection PRIVONEX_DRAROLIOCollection_ = null;
		public IXRIFEN_STATREPORT_MASKCollection IXRIFEN_STATREPORT_MASKCollection_ = null;
		public PRIVONEX_MLOGCollection PRIVONEX_MLOGCollection_ = null;
		public PRIVONEX_JRNLCollection PRIVONEX_JRNLCollection_ = null;
		public PRIVONEX_HISTORYCollection PRIVONEX_HISTORYCollection_ = null;
		public PRIVONEX_REFCollection PRIVONEX_REFCollection_ = null;
		public PRIVONEX_DTABLESCollection PRIVONEX_DTABLESCollection_ = null;
		/// <summary>
		/// Each part has an uppercase key and a lowercase _Universal twin. The uppercase key is
		/// used for registration, dictionary reads and the exact-match view switches. PieceByKey
		/// and CreateRowContainer lower their input and compare it with the twin, so both constants
		/// must be the same word apart from case.
		/// </summary>
		public const string PRIVONEXKey = "PRIVONEX";
		public const string PRIVONEXKey_Universal = "privonex";
		public const string RALDEVIK_PIECEKey = "RALDEVIK_PIECE";
		public const string RALDEVIK_PIECEKey_Universal = "raldevik_piece";
		public const string PRIVONEX_APPROVERKey = "PRIVONEX_APPROVER";
		public const string PRIVONEX_APPROVERKey_Universal = "privonex_approver";
		public const string PRIVONEX_DRAROLIOKey = "PRIVONEX_DRAROLIO";
		public const string PRIVONEX_DRAROLIOKey_Universal = "privonex_drarolio";
		public const string IXRIFEN_STATREPORT_MASKKey = "IXRIFEN_STATREPORT_MASK";
		public const string IXRIFEN_STATREPORT_MASKKey_Universal = "ixrifen_statreport_mask";
		public const string PRIVONEX_MLOGKey = "PRIVONEX_MLOG";
		public const string PRIVONEX_MLOGKey_Universal = "privonex_mlog";
		public const string PRIVONEX_JRNLKey = "PRIVONEX_JRNL";
		public const string PRIVONEX_JRNLKey_Universal = "privonex_jrnl";
		public const string PRIVONEX_HISTORYKey = "PRIVONEX_HISTORY";
		public const string PRIVONEX_HISTORYKey_Universal = "privonex_history";
		public const string PRIVONEX_REFKey = "PRIVONEX_REF";
		public const string PRIVONEX_REFKey_Universal = "privonex_ref";
		public const string PRIVONEX_DTABLESKey = "PRIVONEX_DTABLES";
		public const string PRIVONEX_DTABLESKey_Universal = "privonex_dtables";

		/// <summary>
		/// Each caption getter decodes its stored Base64 text through SystemUtils on every read;
		/// nothing is cached.
		/// </summary>
		public string PRIVONEXCaption => BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDRhNC+0YDQvNGLINC+0YLRh9GR0YLQvdC+0YHRgtC4");
		public PRIVONEXCollection PRIVONEXCollection => PRIVONEXCollection_;
		public string RALDEVIK_PIECECaption => BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7INC+0YLRh9GR0YLQsA==");
		public RALDEVIK_PIECECollection RALDEVIK_PIECECollection => RALDEVIK_PIECECollection_;
		public string PRIVONEX_APPROVERCaption => BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQuNC1INGB0L7RgtGA0YPQtNC90LjQutC4");
		public PRIVONEX_APPROVERCollection PRIVONEX_APPROVERCollection => PRIVONEX_APPROVERCollection_;
		public string PRIVONEX_DRAROLIOCaption => BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdC00LjRhtC40L3RgdC60LjQtSDQvtGA0LPQsNC90LjQt9Cw0YbQuNC4");
		public PRIVONEX_DRAROLIOCollection PRIVONEX_DRAROLIOCollection => PRIVONEX_DRAROLIOCollection_;
		public string IXRIFEN_STATREPORT_MASKCaption => BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQsNGB0LrQuCDQstCy0L7QtNCwINC/0L4g0YPQvNC+0LvRh9Cw0L3QuNGO");
		public IXRIFEN_STATREPORT_MASKCollection IXRIFEN_STATREPORT_MASKCollection => IXRIFEN_STATREPORT_MASKCollection_;
		public string PRIVONEX_MLOGCaption => BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGA0LDQsdC+0YLQutCw");
		public PRIVONEX_MLOGCollection PRIVONEX_MLOGCollection => PRIVONEX_MLOGCollection_;
		public string PRIVONEX_JRNLCaption => BELLERIA.Common.SystemUtils.StringFromBase64String("0K3QutC30LXQvNC/0LvRj9GA0Ys=");
		public PRIVONEX_JRNLCollection PRIVONEX_JRNLCollection => PRIVONEX_JRNLCollection_;
		public string PRIVONEX_HISTORYCaption => BELLERIA.Common.SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNGPINGE0L7RgNC80Ysg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
		public PRIVONEX_HISTORYCollection PRIVONEX_HISTORYCollection => PRIVONEX_HISTORYCollection_;
		public string PRIVONEX_REFCaption => BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCy0LjRgdC40LzRi9C1INC+0YLRh9GR0YLRiw==");
		public PRIVONEX_REFCollection PRIVONEX_REFCollection => PRIVONEX_REFCollection_;
		public string PRIVONEX_DTABLESCaption => BELLERIA.Common.SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y86INCj0LTQsNC70ZHQvdC90YvQtSDRgtCw0LHQu9C40YbRiw==");
		public PRIVONEX_DTABLESCollection PRIVONEX_DTABLESCollection => PRIVONEX_DTABLESCollection_;
		public override int Version => 1;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection PRIVONEXCollectionTemplate;
		/// <summary>
		/// Every template collection and template row is assigned once in initDocument and
		/// registered with the base. None of them is reassigned by loadCollectionBack.
		/// </summary>
		public IRow PRIVONEXTemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection RALDEVIK_PIECECollectionTemplate;
		public IRow RALDEVIK_PIECETemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection LORRANIA_REPORT_TABLECollectionTemplate;
		/// <summary>
		/// The parts from here through RALDEVIK_TABLE_DEPENDED have templates only and no live
		/// collection field, so PieceByKey and CreateRowContainer return null for their names.
		/// </summary>
		public IRow LORRANIA_REPORT_TABLETemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection LORRANIA_REPORT_TABLE_ROWCollectionTemplate;
		public IRow LORRANIA_REPORT_TABLE_ROWTemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection LORRANIA_REPORT_TABLE_HEADERCollectionTemplate;
		public IRow LORRANIA_REPORT_TABLE_HEADERTemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection RALDEVIK_TREEHEADERCollectionTemplate;
		public IRow RALDEVIK_TREEHEADERTemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection RALDEVIK_TREEROWSCollectionTemplate;
		public IRow RALDEVIK_TREEROWSTemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection IXRIFEN_RPORT_EXTRA_CELLSCollectionTemplate;
		public IRow IXRIFEN_RPORT_EXTRA_CELLSTemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection RALDEVIK_CELL_COMMENTCollectionTemplate;
		public IRow RALDEVIK_CELL_COMMENTTemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection RALDEVIK_TABLE_PREVCollectionTemplate;
		public IRow RALDEVIK_TABLE_PREVTemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection RALDEVIK_ROW_PREVCollectionTemplate;
		public IRow RALDEVIK_ROW_PREVTemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection RALDEVIK_HEADER_PREVCollectionTemplate;
		public IRow RALDEVIK_HEADER_PREVTemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection RALDEVIK_TABLE_DEPENDEDCollectionTemplate;
		public IRow RALDEVIK_TABLE_DEPENDEDTemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection PRIVONEX_APPROVERCollectionTemplate;
		public IRow PRIVONEX_APPROVERTemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection PRIVONEX_DRAROLIOCollectionTemplate;
		public IRow PRIVONEX_DRAROLIOTemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection IXRIFEN_STATREPORT_MASKCollectionTemplate;
		public IRow IXRIFEN_STATREPORT_MASKTemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection PRIVONEX_MLOGCollectionTemplate;
		public IRow PRIVONEX_MLOGTemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection PRIVONEX_JRNLCollectionTemplate;
		public IRow PRIVONEX_JRNLTemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection PRIVONEX_HISTORYCollectionTemplate;
		public IRow PRIVONEX_HISTORYTemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection PRIVONEX_REFCollectionTemplate;
		public IRow PRIVONEX_REFTemplate;

		/// <summary>
		/// Collections templates
		/// </summary>
		public IRowCollection PRIVONEX_DTABLESCollectionTemplate;
		public IRow PRIVONEX_DTABLESTemplate;
		/// <summary>
		/// The field initializer creates this before the constructor body runs, so it already
		/// exists when initDocument calls Init. CleanResources disposes it and sets it to null,
		/// which turns every UnSubScribe_* method into a no-op.
		/// </summary>
		protected PRIVONEXEvents event_processor = new PRIVONEXEvents();

		/// <summary>
		/// initDocument runs only after the base constructor has finished, and it reads the
		/// inherited manager_. The typeName argument goes to the base, but the TypeName override
		/// below always reports PRIVONEXKey.
		/// </summary>
		public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
			: base(manager, sessionKey, typeName, readOnly, isNew)
		{
			initDocument();
		}

		private void initDocument()
		{
			// Init runs first and gives the processor the manager and this document before it
			// hooks the document's events. The processor is subscribed directly here, not through
			// this class's SubScribe_Document, so no OnDispose handler is attached to this
			// document on this path.
			event_processor.Init(manager_, this);
			event_processor.SubScribe_Document(this);

			// collections' templates
			PRIVONEXCollectionTemplate = new PRIVONEXCollection(PRIVONEXKey, this, null, true);
			// Template collections pass true as their last argument, and template rows pass true
			// followed by the part key; the live collections created further down omit that flag.
			// There is one collection/row pair per part, 21 pairs in all.
			addRowCollectionTemplate(PRIVONEXCollectionTemplate);

			PRIVONEXTemplate = new PRIVONEX(manager_, this, null, null, null, true, PRIVONEXKey);
			addRowTemplate(PRIVONEXTemplate);

			RALDEVIK_PIECECollectionTemplate = new RALDEVIK_PIECECollection(RALDEVIK_PIECEKey, this, null, true);
			addRowCollectionTemplate(RALDEVIK_PIECECollectionTemplate);

			RALDEVIK_PIECETemplate = new RALDEVIK_PIECE(manager_, this, null, null, null, true, RALDEVIK_PIECEKey);
			addRowTemplate(RALDEVIK_PIECETemplate);

			// The nested parts use string literals rather than constants. The same literals appear
			// again in GetDefaultRowViewColumns and GetPartView, so renaming a part means editing
			// all three places.
			LORRANIA_REPORT_TABLECollectionTemplate = new LORRANIA_REPORT_TABLECollection("LORRANIA_REPORT_TABLE", this, null, true);
			addRowCollectionTemplate(LORRANIA_REPORT_TABLECollectionTemplate);

			LORRANIA_REPORT_TABLETemplate = new LORRANIA_REPORT_TABLE(manager_, this, null, null, null, true, "LORRANIA_REPORT_TABLE");
			addRowTemplate(LORRANIA_REPORT_TABLETemplate);

			LORRANIA_REPORT_TABLE_ROWCollectionTemplate = new LORRANIA_REPORT_TABLE_ROWCollection("LORRANIA_REPORT_TABLE_ROW", this, null, true);
			addRowCollectionTemplate(LORRANIA_REPORT_TABLE_ROWCollectionTemplate);

			LORRANIA_REPORT_TABLE_ROWTemplate = new LORRANIA_REPORT_TABLE_ROW(manager_, this, null, null, null, true, "LORRANIA_REPORT_TABLE_ROW");
			addRowTemplate(LORRANIA_REPORT_TABLE_ROWTemplate);

			LORRANIA_REPORT_TABLE_HEADERCollectionTemplate = new LORRANIA_REPORT_TABLE_HEADERCollection("LORRANIA_REPORT_TABLE_HEADER", this, null, true);
			addRowCollectionTemplate(LORRANIA_REPORT_TABLE_HEADERCollectionTemplate);

			LORRANIA_REPORT_TABLE_HEADERTemplate = new LORRANIA_REPORT_TABLE_HEADER(manager_, this, null, null, null, true, "LORRANIA_REPORT_TABLE_HEADER");
			addRowTemplate(LORRANIA_REPORT_TABLE_HEADERTemplate);

			RALDEVIK_TREEHEADERCollectionTemplate = new RALDEVIK_TREEHEADERCollection("RALDEVIK_TREEHEADER", this, null, true);
			addRowCollectionTemplate(RALDEVIK_TREEHEADERCollectionTemplate);

			RALDEVIK_TREEHEADERTemplate = new RALDEVIK_TREEHEADER(manager_, this, null, null, null, true, "RALDEVIK_TREEHEADER");
			addRowTemplate(RALDEVIK_TREEHEADERTemplate);

			RALDEVIK_TREEROWSCollectionTemplate = new RALDEVIK_TREEROWSCollection("RALDEVIK_TREEROWS", this, null, true);
			addRowCollectionTemplate(RALDEVIK_TREEROWSCollectionTemplate);

			RALDEVIK_TREEROWSTemplate = new RALDEVIK_TREEROWS(manager_, this, null, null, null, true, "RALDEVIK_TREEROWS");
			addRowTemplate(RALDEVIK_TREEROWSTemplate);

			IXRIFEN_RPORT_EXTRA_CELLSCollectionTemplate = new IXRIFEN_RPORT_EXTRA_CELLSCollection("IXRIFEN_RPORT_EXTRA_CELLS", this, null, true);
			addRowCollectionTemplate(IXRIFEN_RPORT_EXTRA_CELLSCollectionTemplate);

			IXRIFEN_RPORT_EXTRA_CELLSTemplate = new IXRIFEN_RPORT_EXTRA_CELLS(manager_, this, null, null, null, true, "IXRIFEN_RPORT_EXTRA_CELLS");
			addRowTemplate(IXRIFEN_RPORT_EXTRA_CELLSTemplate);

			RALDEVIK_CELL_COMMENTCollectionTemplate = new RALDEVIK_CELL_COMMENTCollection("RALDEVIK_CELL_COMMENT", this, null, true);
			addRowCollectionTemplate(RALDEVIK_CELL_COMMENTCollectionTemplate);

			RALDEVIK_CELL_COMMENTTemplate = new RALDEVIK_CELL_COMMENT(manager_, this, null, null, null, true, "RALDEVIK_CELL_COMMENT");
			addRowTemplate(RALDEVIK_CELL_COMMENTTemplate);

			RALDEVIK_TABLE_PREVCollectionTemplate = new RALDEVIK_TABLE_PREVCollection("RALDEVIK_TABLE_PREV", this, null, true);
			addRowCollectionTemplate(RALDEVIK_TABLE_PREVCollectionTemplate);

			RALDEVIK_TABLE_PREVTemplate = new RALDEVIK_TABLE_PREV(manager_, this, null, null, null, true, "RALDEVIK_TABLE_PREV");
			addRowTemplate(RALDEVIK_TABLE_PREVTemplate);

			RALDEVIK_ROW_PREVCollectionTemplate = new RALDEVIK_ROW_PREVCollection("RALDEVIK_ROW_PREV", this, null, true);
			addRowCollectionTemplate(RALDEVIK_ROW_PREVCollectionTemplate);

			RALDEVIK_ROW_PREVTemplate = new RALDEVIK_ROW_PREV(manager_, this, null, null, null, true, "RALDEVIK_ROW_PREV");
			addRowTemplate(RALDEVIK_ROW_PREVTemplate);

			RALDEVIK_HEADER_PREVCollectionTemplate = new RALDEVIK_HEADER_PREVCollection("RALDEVIK_HEADER_PREV", this, null, true);
			addRowCollectionTemplate(RALDEVIK_HEADER_PREVCollectionTemplate);

			RALDEVIK_HEADER_PREVTemplate = new RALDEVIK_HEADER_PREV(manager_, this, null, null, null, true, "RALDEVIK_HEADER_PREV");
			addRowTemplate(RALDEVIK_HEADER_PREVTemplate);

			RALDEVIK_TABLE_DEPENDEDCollectionTemplate = new RALDEVIK_TABLE_DEPENDEDCollection("RALDEVIK_TABLE_DEPENDED", this, null, true);
			addRowCollectionTemplate(RALDEVIK_TABLE_DEPENDEDCollectionTemplate);

			RALDEVIK_TABLE_DEPENDEDTemplate = new RALDEVIK_TABLE_DEPENDED(manager_, this, null, null, null, true, "RALDEVIK_TABLE_DEPENDED");
			addRowTemplate(RALDEVIK_TABLE_DEPENDEDTemplate);

			PRIVONEX_APPROVERCollectionTemplate = new PRIVONEX_APPROVERCollection(PRIVONEX_APPROVERKey, this, null, true);
			addRowCollectionTemplate(PRIVONEX_APPROVERCollectionTemplate);

			PRIVONEX_APPROVERTemplate = new PRIVONEX_APPROVER(manager_, this, null, null, null, true, PRIVONEX_APPROVERKey);
			addRowTemplate(PRIVONEX_APPROVERTemplate);

			PRIVONEX_DRAROLIOCollectionTemplate = new PRIVONEX_DRAROLIOCollection(PRIVONEX_DRAROLIOKey, this, null, true);
			addRowCollectionTemplate(PRIVONEX_DRAROLIOCollectionTemplate);

			PRIVONEX_DRAROLIOTemplate = new PRIVONEX_DRAROLIO(manager_, this, null, null, null, true, PRIVONEX_DRAROLIOKey);
			addRowTemplate(PRIVONEX_DRAROLIOTemplate);

			IXRIFEN_STATREPORT_MASKCollectionTemplate = new IXRIFEN_STATREPORT_MASKCollection(IXRIFEN_STATREPORT_MASKKey, this, null, true);
			addRowCollectionTemplate(IXRIFEN_STATREPORT_MASKCollectionTemplate);

			IXRIFEN_STATREPORT_MASKTemplate = new IXRIFEN_STATREPORT_MASK(manager_, this, null, null, null, true, IXRIFEN_STATREPORT_MASKKey);
			addRowTemplate(IXRIFEN_STATREPORT_MASKTemplate);

			PRIVONEX_MLOGCollectionTemplate = new PRIVONEX_MLOGCollection(PRIVONEX_MLOGKey, this, null, true);
			addRowCollectionTemplate(PRIVONEX_MLOGCollectionTemplate);

			PRIVONEX_MLOGTemplate = new PRIVONEX_MLOG(manager_, this, null, null, null, true, PRIVONEX_MLOGKey);
			addRowTemplate(PRIVONEX_MLOGTemplate);

			PRIVONEX_JRNLCollectionTemplate = new PRIVONEX_JRNLCollection(PRIVONEX_JRNLKey, this, null, true);
			addRowCollectionTemplate(PRIVONEX_JRNLCollectionTemplate);

			PRIVONEX_JRNLTemplate = new PRIVONEX_JRNL(manager_, this, null, null, null, true, PRIVONEX_JRNLKey);
			addRowTemplate(PRIVONEX_JRNLTemplate);

			PRIVONEX_HISTORYCollectionTemplate = new PRIVONEX_HISTORYCollection(PRIVONEX_HISTORYKey, this, null, true);
			addRowCollectionTemplate(PRIVONEX_HISTORYCollectionTemplate);

			PRIVONEX_HISTORYTemplate = new PRIVONEX_HISTORY(manager_, this, null, null, null, true, PRIVONEX_HISTORYKey);
			addRowTemplate(PRIVONEX_HISTORYTemplate);

			PRIVONEX_REFCollectionTemplate = new PRIVONEX_REFCollection(PRIVONEX_REFKey, this, null, true);
			addRowCollectionTemplate(PRIVONEX_REFCollectionTemplate);

			PRIVONEX_REFTemplate = new PRIVONEX_REF(manager_, this, null, null, null, true, PRIVONEX_REFKey);
			addRowTemplate(PRIVONEX_REFTemplate);

			PRIVONEX_DTABLESCollectionTemplate = new PRIVONEX_DTABLESCollection(PRIVONEX_DTABLESKey, this, null, true);
			addRowCollectionTemplate(PRIVONEX_DTABLESCollectionTemplate);

			PRIVONEX_DTABLESTemplate = new PRIVONEX_DTABLES(manager_, this, null, null, null, true, PRIVONEX_DTABLESKey);
			addRowTemplate(PRIVONEX_DTABLESTemplate);



			// collections
			PRIVONEXCollection_ = new PRIVONEXCollection(PRIVONEXKey, this, null);
			// PieceCollectionAdd stores each live collection in the inherited store under its
			// uppercase key. loadCollectionBack reads it back with the same key and casts it to
			// the same type, so the key and type used here must match there.
			PieceCollectionAdd(PRIVONEXKey, PRIVONEXCollection_);

			RALDEVIK_PIECECollection_ = new RALDEVIK_PIECECollection(RALDEVIK_PIECEKey, this, null);
			PieceCollectionAdd(RALDEVIK_PIECEKey, RALDEVIK_PIECECollection_);

			PRIVONEX_APPROVERCollection_ = new PRIVONEX_APPROVERCollection(PRIVONEX_APPROVERKey, this, null);
			PieceCollectionAdd(PRIVONEX_APPROVERKey, PRIVONEX_APPROVERCollection_);

			PRIVONEX_DRAROLIOCollection_ = new PRIVONEX_DRAROLIOCollection(PRIVONEX_DRAROLIOKey, this, null);
			PieceCollectionAdd(PRIVONEX_DRAROLIOKey, PRIVONEX_DRAROLIOCollection_);

			IXRIFEN_STATREPORT_MASKCollection_ = new IXRIFEN_STATREPORT_MASKCollection(IXRIFEN_STATREPORT_MASKKey, this, null);
			PieceCollectionAdd(IXRIFEN_STATREPORT_MASKKey, IXRIFEN_STATREPORT_MASKCollection_);

			PRIVONEX_MLOGCollection_ = new PRIVONEX_MLOGCollection(PRIVONEX_MLOGKey, this, null);
			PieceCollectionAdd(PRIVONEX_MLOGKey, PRIVONEX_MLOGCollection_);

			PRIVONEX_JRNLCollection_ = new PRIVONEX_JRNLCollection(PRIVONEX_JRNLKey, this, null);
			PieceCollectionAdd(PRIVONEX_JRNLKey, PRIVONEX_JRNLCollection_);

			PRIVONEX_HISTORYCollection_ = new PRIVONEX_HISTORYCollection(PRIVONEX_HISTORYKey, this, null);
			PieceCollectionAdd(PRIVONEX_HISTORYKey, PRIVONEX_HISTORYCollection_);

			PRIVONEX_REFCollection_ = new PRIVONEX_REFCollection(PRIVONEX_REFKey, this, null);
			PieceCollectionAdd(PRIVONEX_REFKey, PRIVONEX_REFCollection_);

			PRIVONEX_DTABLESCollection_ = new PRIVONEX_DTABLESCollection(PRIVONEX_DTABLESKey, this, null);
			PieceCollectionAdd(PRIVONEX_DTABLESKey, PRIVONEX_DTABLESCollection_);

		}

		/// <summary>
		/// Both overloads build and return a new, empty dictionary on every call, whatever manager
		/// or culture is passed. LoadDocumentContent reads statuses through DocumentStatus, not
		/// through these methods.
		/// </summary>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
		{
			Dictionary<Guid, string> statuses = new Dictionary<Guid, string>();

			return statuses;
		}

		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
		{
			Dictionary<Guid, string> statuses = new Dictionary<Guid, string>();

			return statuses;
		}

		/// <summary>
		/// Explicit IDocument implementations forward to the public overrides, so callers holding
		/// an IDocument reference get the same empty results.
		/// </summary>
		Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager, string Culture)
		{
			return GetStatusesList(manager, Culture);
		}

		Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
		{
			return GetStatusesList(manager);
		}

		/// <summary>
		/// Lookup is case-insensitive: "PRIVONEX", "privonex" and "PrivoNex"
		/// all return the same collection. Null, empty or whitespace keys return null, and so do
		/// unknown keys, including the nested table parts.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (string.IsNullOrWhiteSpace(Key)) return null;
			// Example: "Privonex_Ref" lowers to "privonex_ref", which matches
			// PRIVONEX_REFKey_Universal, so PRIVONEX_REFCollection_ is returned.
			switch (Key.ToLower())
			{
				case PRIVONEXKey_Universal: return PRIVONEXCollection_;
				case RALDEVIK_PIECEKey_Universal: return RALDEVIK_PIECECollection_;
				case PRIVONEX_APPROVERKey_Universal: return PRIVONEX_APPROVERCollection_;
				case PRIVONEX_DRAROLIOKey_Universal: return PRIVONEX_DRAROLIOCollection_;
				case IXRIFEN_STATREPORT_MASKKey_Universal: return IXRIFEN_STATREPORT_MASKCollection_;
				case PRIVONEX_MLOGKey_Universal: return PRIVONEX_MLOGCollection_;
				case PRIVONEX_JRNLKey_Universal: return PRIVONEX_JRNLCollection_;
				case PRIVONEX_HISTORYKey_Universal: return PRIVONEX_HISTORYCollection_;
				case PRIVONEX_REFKey_Universal: return PRIVONEX_REFCollection_;
				case PRIVONEX_DTABLESKey_Universal: return PRIVONEX_DTABLESCollection_;
			}
			return null;
		}

		/// <summary>
		/// Accepts the same ten keys as PieceByKey, ignoring case, and returns null for anything
		/// else. For example, "LORRANIA_REPORT_TABLE" yields null even though a template exists for
		/// it. Each match builds a throwaway row bound to the live collection, with a null second
		/// argument, returns its CreateContainer table and discards the row.
		/// </summary>
		public override DataTable CreateRowContainer(String Key)
		{
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{
				case PRIVONEXKey_Universal: return new PRIVONEX(PRIVONEXCollection_, null).CreateContainer;
				case RALDEVIK_PIECEKey_Universal: return new RALDEVIK_PIECE(RALDEVIK_PIECECollection_, null).CreateContainer;
				case PRIVONEX_APPROVERKey_Universal: return new PRIVONEX_APPROVER(PRIVONEX_APPROVERCollection_, null).CreateContainer;
				case PRIVONEX_DRAROLIOKey_Universal: return new PRIVONEX_DRAROLIO(PRIVONEX_DRAROLIOCollection_, null).CreateContainer;
				case IXRIFEN_STATREPORT_MASKKey_Universal: return new IXRIFEN_STATREPORT_MASK(IXRIFEN_STATREPORT_MASKCollection_, null).CreateContainer;
				case PRIVONEX_MLOGKey_Universal: return new PRIVONEX_MLOG(PRIVONEX_MLOGCollection_, null).CreateContainer;
				case PRIVONEX_JRNLKey_Universal: return new PRIVONEX_JRNL(PRIVONEX_JRNLCollection_, null).CreateContainer;
				case PRIVONEX_HISTORYKey_Universal: return new PRIVONEX_HISTORY(PRIVONEX_HISTORYCollection_, null).CreateContainer;
				case PRIVONEX_REFKey_Universal: return new PRIVONEX_REF(PRIVONEX_REFCollection_, null).CreateContainer;
				case PRIVONEX_DTABLESKey_Universal: return new PRIVONEX_DTABLES(PRIVONEX_DTABLESCollection_, null).CreateContainer;
			}
			return null;
		}

		/// <summary>
		/// If the status ID is still Guid.Empty and GetFirstStatuses has entries, the document is
		/// moved to the first one before the base load runs. A document that already has a status,
		/// or whose status model has no first statuses, is left unchanged. The base result is not
		/// passed on, so this method reports true once the base call returns.
		/// </summary>
		protected override bool LoadDocumentContent()
		{
			if (DocumentStatus.GetFirstStatuses().Count > 0
				&& DocumentStatus.StatusID == Guid.Empty)
			{
				DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
			}
			base.LoadDocumentContent();
			return true;
		}

		public override string TypeName => PRIVONEXKey;
		public override IDocument IDocument => this;
		/// <summary>
		/// Each read constructs a new writable Document with isNew set, using the same manager and
		/// session key, and runs all of initDocument again; two reads yield two separate documents.
		/// </summary>
		public override IDocument Template => new Document(manager_, sessionKey_, TypeName, false, true);
		public override bool IsLoggable => false;

		/// <summary>
		/// Every live collection field is reassigned from PieceCollection_ by its uppercase key
		/// before base.loadCollectionBack runs. The casts are direct, so a stored object of another
		/// type throws InvalidCastException.
		/// </summary>
		protected override void loadCollectionBack()
		{

			PRIVONEXCollection_ = (PRIVONEXCollection)PieceCollection_[PRIVONEXKey];

			RALDEVIK_PIECECollection_ = (RALDEVIK_PIECECollection)PieceCollection_[RALDEVIK_PIECEKey];

			PRIVONEX_APPROVERCollection_ = (PRIVONEX_APPROVERCollection)PieceCollection_[PRIVONEX_APPROVERKey];

			PRIVONEX_DRAROLIOCollection_ = (PRIVONEX_DRAROLIOCollection)PieceCollection_[PRIVONEX_DRAROLIOKey];

			IXRIFEN_STATREPORT_MASKCollection_ = (IXRIFEN_STATREPORT_MASKCollection)PieceCollection_[IXRIFEN_STATREPORT_MASKKey];

			PRIVONEX_MLOGCollection_ = (PRIVONEX_MLOGCollection)PieceCollection_[PRIVONEX_MLOGKey];

			PRIVONEX_JRNLCollection_ = (PRIVONEX_JRNLCollection)PieceCollection_[PRIVONEX_JRNLKey];

			PRIVONEX_HISTORYCollection_ = (PRIVONEX_HISTORYCollection)PieceCollection_[PRIVONEX_HISTORYKey];

			PRIVONEX_REFCollection_ = (PRIVONEX_REFCollection)PieceCollection_[PRIVONEX_REFKey];

			PRIVONEX_DTABLESCollection_ = (PRIVONEX_DTABLESCollection)PieceCollection_[PRIVONEX_DTABLESKey];

			base.loadCollectionBack();
		}



		/// <summary>
		///     Sucscribes to the document events.
		/// </summary>
		/// <param name="document">Document to subscribe to.</param>
		public void SubScribe_Document(IDocument document)
		{
			// Unlike the call in initDocument, this also hooks the document's OnDispose, so
			// Document_OnDispose unsubscribes it automatically. The document must implement
			// IFDDisposable; otherwise the as-cast yields null and the += throws
			// NullReferenceException.
			event_processor.SubScribe_Document(document);
			(document as IFDDisposable).OnDispose += Document_OnDispose;
		}

		/// <summary>
		///     Subscribes to the field events
		/// </summary>
		/// <param name="row">
		///     <para>Parent row.</para>
		/// </param>
		/// <param name="field">Field to subscribe to.</param>
		public void SubScribe_Field(IRow row, IField field)
		{
			// The field's OnDispose is hooked, so disposing the field calls UnSubScribe_Field with
			// the field's ParentRow. The field must implement IFDDisposable for the += to succeed.
			event_processor.SubScribe_Field(row, field);
			(field as IFDDisposable).OnDispose += Document_Field_OnDispose;
		}

		/// <summary>
		///     Subscribes to the row events.
		/// </summary>
		/// <param name="row">Row to subscribe to.</param>
		public void SubScribe_Row(IRow row)
		{
			// The processor receives the row first. Then five row events are forwarded to the
			// document through the handlers below, OnBeforeDispose is hooked for automatic
			// cleanup, and each current field is subscribed. There is no null check on
			// event_processor here, unlike in the UnSubScribe_* methods, so this must be called
			// before CleanResources.
			event_processor.SubScribe_Row(row);
			row.OnInformation += Document_OnInformationRow;
			row.OnBeforeDelete += Document_Row_OnBeforeDelete;
			row.OnDelete += Document_Row_OnDelete;
			row.OnBeforeSave += Document_Row_OnBeforeSave;
			row.OnSave += Document_Row_OnSave;
			(row as IFDDisposable).OnBeforeDispose += Document_Row_OnDispose;
			// Fields go straight to event_processor rather than through SubScribe_Field, so no
			// field OnDispose handler is attached on this path.
			foreach (IField f in row.Fields)
				event_processor.SubScribe_Field(row, f);
		}

		/// <summary>
		///     Subscribes to the row collection events.
		/// </summary>
		/// <param name="rowCollection">RowCollection to subscribe to.</param>
		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			// rowCollection must implement IRowCollectionEvents, since a direct cast throws
			// InvalidCastException otherwise. It must also implement IFDDisposable, since the
			// as-cast would otherwise yield null and the += would throw.
			event_processor.SubScribe_RowCollection(rowCollection);
			((IRowCollectionEvents)rowCollection).OnInformation += Document_OnInformationRowCollection;
			(rowCollection as IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
		}

		/// <summary>
		/// Each dispose handler checks the sender's type and ignores anything else. The matching
		/// UnSubScribe_* call then returns early if CleanResources has already run.
		/// </summary>
		private void Document_OnDispose(object sender, EventArgs e)
		{
			if (sender is IDocument)
				UnSubScribe_Document(sender as IDocument);
		}

		private void Document_RowCollection_OnDispose(object sender, EventArgs e)
		{
			if (sender is IRowCollection)
				UnSubScribe_RowCollection(sender as IRowCollection);
		}

		/// <summary>
		/// This is attached to OnBeforeDispose rather than OnDispose, so the row is unsubscribed
		/// before its disposal completes.
		/// </summary>
		private void Document_Row_OnDispose(object sender, EventArgs e)
		{
			if (sender is IRow)
				UnSubScribe_Row(sender as IRow);
		}

		private void Document_Field_OnDispose(object sender, EventArgs e)
		{
			if (sender is IField)
				UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
		}

		/// <summary>
		/// The save and delete forwarders pass the row's args object itself to the document-level
		/// Rise_* methods. Whatever a document-level handler sets on a RowCancelArgs is therefore
		/// seen by the row that raised the event.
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
		/// Information events from rows and from row collections both surface through the same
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

		/// <summary>
		///     Unsucscribes from the document events.
		/// </summary>
		/// <param name="document">Document to unsubscribe from.</param>
		public void UnSubScribe_Document(IDocument document)
		{
			// The null check makes each UnSubScribe_* method a no-op once CleanResources has
			// disposed the processor.
			if (event_processor == null) return;
			event_processor.UnSubScribe_Document(document);
		}

		/// <summary>
		///     Unsubscribes from the field events
		/// </summary>
		/// <param name="row">
		///     <para>Parent row.</para>
		/// </param>
		/// <param name="field">Field to unsubscribe from.</param>
		public void UnSubScribe_Field(IRow row, IField field)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_Field(row, field);
		}

		/// <summary>
		///     Unsubscribes from the row events.
		/// </summary>
		/// <param name="row">Row to unsubscribe from.</param>
		public void UnSubScribe_Row(IRow row)
		{
			// Mirrors SubScribe_Row for the processor, the five forwarded row events and the row's
			// fields. After CleanResources it returns early, and the row's handlers stay attached
			// to this document.
			if (event_processor == null) return;
			event_processor.UnSubScribe_Row(row);
			row.OnInformation -= Document_OnInformationRow;
			row.OnBeforeDelete -= Document_Row_OnBeforeDelete;
			row.OnDelete -= Document_Row_OnDelete;
			row.OnBeforeSave -= Document_Row_OnBeforeSave;
			row.OnSave -= Document_Row_OnSave;
			// A null Fields collection is skipped instead of iterated.
			if (row.Fields != null)
				foreach (IField f in row.Fields)
					event_processor.UnSubScribe_Field(row, f);
		}

		/// <summary>
		///     Unsubscribes from the row collection events.
		/// </summary>
		/// <param name="rowCollection">RowCollection to unsubscribe from.</param>
		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_RowCollection(rowCollection);
			((IRowCollectionEvents)rowCollection).OnInformation -= Document_OnInformationRowCollection;
		}

		/// <summary>
		/// Base resources are released first, then the processor is disposed and set to null. A
		/// second call finds null and skips the dispose.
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
		/// Unlike PieceByKey, this switch is case-sensitive and covers all 21 parts, nested ones
		/// included. "RALDEVIK_TREEROWS" gets its own column set, while "raldevik_treerows" falls
		/// through to base.GetDefaultRowViewColumns. A null part matches no case and also falls
		/// through.
		/// </summary>
		public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
		{
			switch (part)
			{
				case PRIVONEXKey: return PRIVONEX_Constants.GetDefaultViewColumns(culture);
				case RALDEVIK_PIECEKey: return RALDEVIK_PIECE_Constants.GetDefaultViewColumns(culture);
				case "LORRANIA_REPORT_TABLE": return LORRANIA_REPORT_TABLE_Constants.GetDefaultViewColumns(culture);
				case "LORRANIA_REPORT_TABLE_ROW": return LORRANIA_REPORT_TABLE_ROW_Constants.GetDefaultViewColumns(culture);
				case "LORRANIA_REPORT_TABLE_HEADER": return LORRANIA_REPORT_TABLE_HEADER_Constants.GetDefaultViewColumns(culture);
				case "RALDEVIK_TREEHEADER": return RALDEVIK_TREEHEADER_Constants.GetDefaultViewColumns(culture);
				case "RALDEVIK_TREEROWS": return RALDEVIK_TREEROWS_Constants.GetDefaultViewColumns(culture);
				case "IXRIFEN_RPORT_EXTRA_CELLS": return IXRIFEN_RPORT_EXTRA_CELLS_Constants.GetDefaultViewColumns(culture);
				case "RALDEVIK_CELL_COMMENT": return RALDEVIK_CELL_COMMENT_Constants.GetDefaultViewColumns(culture);
				case "RALDEVIK_TABLE_PREV": return RALDEVIK_TABLE_PREV_Constants.GetDefaultViewColumns(culture);
				case "RALDEVIK_ROW_PREV": return RALDEVIK_ROW_PREV_Constants.GetDefaultViewColumns(culture);
				case "RALDEVIK_HEADER_PREV": return RALDEVIK_HEADER_PREV_Constants.GetDefaultViewColumns(culture);
				case "RALDEVIK_TABLE_DEPENDED": return RALDEVIK_TABLE_DEPENDED_Constants.GetDefaultViewColumns(culture);
				case PRIVONEX_APPROVERKey: return PRIVONEX_APPROVER_Constants.GetDefaultViewColumns(culture);
				case PRIVONEX_DRAROLIOKey: return PRIVONEX_DRAROLIO_Constants.GetDefaultViewColumns(culture);
				case IXRIFEN_STATREPORT_MASKKey: return IXRIFEN_STATREPORT_MASK_Constants.GetDefaultViewColumns(culture);
				case PRIVONEX_MLOGKey: return PRIVONEX_MLOG_Constants.GetDefaultViewColumns(culture);
				case PRIVONEX_JRNLKey: return PRIVONEX_JRNL_Constants.GetDefaultViewColumns(culture);
				case PRIVONEX_HISTORYKey: return PRIVONEX_HISTORY_Constants.GetDefaultViewColumns(culture);
				case PRIVONEX_REFKey: return PRIVONEX_REF_Constants.GetDefaultViewColumns(culture);
				case PRIVONEX_DTABLESKey: return PRIVONEX_DTABLES_Constants.GetDefaultViewColumns(culture);
			}

			return base.GetDefaultRowViewColumns(part, culture);
		}

		/// <summary>
		/// Only six view names have their own column definitions, the same six that GetPartView
		/// returns. Any other name, or a known name in different case, goes to the base.
		/// </summary>
		public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			switch (view_name)
			{
				case "viewPRIVONEX": return PRIVONEX_Constants.GetViewColumns_viewPRIVONEX(culture);
				case "viewRALDEVIK_PIECE": return RALDEVIK_PIECE_Constants.GetViewColumns_viewRALDEVIK_PIECE(culture);
				case "viewLORRANIA_REPORT_TABLE": return LORRANIA_REPORT_TABLE_Constants.GetViewColumns_viewLORRANIA_REPORT_TABLE(culture);
				case "viewLORRANIA_REPORT_TABLE_ROW": return LORRANIA_REPORT_TABLE_ROW_Constants.GetViewColumns_viewLORRANIA_REPORT_TABLE_ROW(culture);
				case "viewLORRANIA_REPORT_TABLE_HEADER": return LORRANIA_REPORT_TABLE_HEADER_Constants.GetViewColumns_viewLORRANIA_REPORT_TABLE_HEADER(culture);
				case "viewPRIVONEX_HISTORY": return PRIVONEX_HISTORY_Constants.GetViewColumns_viewPRIVONEX_HISTORY(culture);
			}

			return base.GetViewColumns(view_name, culture);
		}

		/// <summary>
		/// Known parts never reach the base: six map to a view name and the other fifteen return
		/// null explicitly, so "PRIVONEX_REF" yields null here. Only names outside the 21 uppercase
		/// keys, including differently cased ones, use base.GetPartView.
		/// </summary>
		public override string GetPartView(string part)
		{
			switch (part)
			{
				case PRIVONEXKey: return "viewPRIVONEX";
				case RALDEVIK_PIECEKey: return "viewRALDEVIK_PIECE";
				case "LORRANIA_REPORT_TABLE": return "viewLORRANIA_REPORT_TABLE";
				case "LORRANIA_REPORT_TABLE_ROW": return "viewLORRANIA_REPORT_TABLE_ROW";
				case "LORRANIA_REPORT_TABLE_HEADER": return "viewLORRANIA_REPORT_TABLE_HEADER";
				case "RALDEVIK_TREEHEADER": return null;
				case "RALDEVIK_TREEROWS": return null;
				case "IXRIFEN_RPORT_EXTRA_CELLS": return null;
				case "RALDEVIK_CELL_COMMENT": return null;
				case "RALDEVIK_TABLE_PREV": return null;
				case "RALDEVIK_ROW_PREV": return null;
				case "RALDEVIK_HEADER_PREV": return null;
				case "RALDEVIK_TABLE_DEPENDED": return null;
				case PRIVONEX_APPROVERKey: return null;
				case PRIVONEX_DRAROLIOKey: return null;
				case IXRIFEN_STATREPORT_MASKKey: return null;
				case PRIVONEX_MLOGKey: return null;
				case PRIVONEX_JRNLKey: return null;
				case PRIVONEX_HISTORYKey: return "viewPRIVONEX_HISTORY";
				case PRIVONEX_REFKey: return null;
				case PRIVONEX_DTABLESKey: return null;
			}

			return base.GetPartView(part);
		}

		/// <summary>
		/// The document as a whole uses the same view as its PRIVONEX part.
		/// </summary>
		public override string GetDocumentView()
		{
			// GetViewColumns resolves this name through
			// PRIVONEX_Constants.GetViewColumns_viewPRIVONEX.
			return "viewPRIVONEX";
		}
	}
}

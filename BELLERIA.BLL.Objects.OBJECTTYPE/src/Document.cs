/*
 * Defines a document type that builds a row template and a collection template for each of its
 * sections, keeps eight top-level sections as live typed collections, and answers key, view and
 * column lookups for them. Construction runs initDocument, which readies the shared event
 * processor before any template or collection is created. Key lookups lower-case their input and
 * match it against the _Universal constants, while view and column lookups match upper-case or
 * literal part names exactly. The subscription methods route row and collection events through the
 * processor and re-raise them as document events. CleanResources disposes the processor, and after
 * that the unsubscribe calls do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.Constants;
using System.Globalization;

using BELLERIA.BLL.Common.Utils;


namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    /// <summary>
    /// Document type whose sections describe business object types. Each section key is registered
    /// twice: as a row template and as a row-collection template. Only the eight keys with named
    /// constants also get a live top-level collection that callers can reach.
    /// </summary>
    public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, IDocument, IEventable, IFDCustomObjects
    {

        /// <summary>
        /// Each section has a key pair. The upper-case key is used for registration, view columns
        /// and part views. The lower-case "_Universal" key must equal the upper-case key after
        /// ToLower, because PieceByKey and CreateRowContainer lower-case their input before
        /// comparing.
        /// </summary>
        public const string OBJECTTYPEKey = "OBJECTTYPE";
        /// <summary>
        /// Example: PieceByKey("ObjectType") lower-cases its input to "objecttype", matches this
        /// constant and returns OBJECTTYPECollection_. CreateRowContainer with the same input
        /// builds an empty OBJECTTYPE container.
        /// </summary>
        public const string OBJECTTYPEKey_Universal = "objecttype";

        /// <summary>
        /// PART is a live top-level piece, but GetPartView maps it to null. It therefore has a
        /// collection and default columns but no named view.
        /// </summary>
        public const string PARTKey = "PART";
        public const string PARTKey_Universal = "part";

        /// <summary>
        /// OBJECTMODE is one of only two parts with a named view. GetPartView maps it to
        /// "viewOBJECTMODE", and GetViewColumns resolves that name.
        /// </summary>
        public const string OBJECTMODEKey = "OBJECTMODE";
        public const string OBJECTMODEKey_Universal = "objectmode";

        /// <summary>
        /// initDocument uses this constant for the template names, the piece map key and the live
        /// collection name. GetDefaultRowViewColumns and GetPartView also use it as a case label,
        /// so changing the value moves all of these together.
        /// </summary>
        public const string INSTANCEVALIDATORKey = "INSTANCEVALIDATOR";
        public const string INSTANCEVALIDATORKey_Universal = "instancevalidator";

        /// <summary>
        /// TYPEMENU has a live piece. TYPEMENURESTRICT has a similar name but is a nested section:
        /// it has templates only and is reached only through its literal string.
        /// </summary>
        public const string TYPEMENUKey = "TYPEMENU";
        public const string TYPEMENUKey_Universal = "typemenu";

        /// <summary>
        /// These are const strings, so they can serve directly as case labels in PieceByKey,
        /// CreateRowContainer and the view methods. A C# switch needs compile-time constants, so a
        /// static readonly field could not be used there.
        /// </summary>
        public const string DOCEVENTSKey = "DOCEVENTS";
        public const string DOCEVENTSKey_Universal = "docevents";

        /// <summary>
        /// The DOCUIEVENTS section uses this key for its templates, its live collection and its
        /// default columns. Its default columns are listed in DOCUIEVENTS_Constants.
        /// </summary>
        public const string DOCUIEVENTSKey = "DOCUIEVENTS";
        public const string DOCUIEVENTSKey_Universal = "docuievents";

        /// <summary>
        /// DOCSTATUS is the last of the eight live pieces. DSSTEPOUT is registered after it in
        /// initDocument but has templates only.
        /// </summary>
        public const string DOCSTATUSKey = "DOCSTATUS";
        public const string DOCSTATUSKey_Universal = "docstatus";


        /// <summary>
        /// One collection template and one row template per section key, nested sections included.
        /// They are filled once in initDocument and are never replaced afterwards.
        /// </summary>
        public IRowCollection OBJECTTYPECollectionTemplate;
        /// <summary>
        /// Each row template is built with three null arguments and the trailing true flag, then
        /// passed to addRowTemplate under the same key string as its collection template.
        /// </summary>
        public IRow OBJECTTYPETemplate;
        public IRowCollection PARTCollectionTemplate;
        public IRow PARTTemplate;
        /// <summary>
        /// The templates from FIELD down to PART_EXTENDER belong to nested sections. They have no
        /// key constant, no live piece and no case in PieceByKey or CreateRowContainer.
        /// </summary>
        public IRowCollection FIELDCollectionTemplate;
        public IRow FIELDTemplate;
        public IRowCollection FIELDMENUCollectionTemplate;
        public IRow FIELDMENUTemplate;
        public IRowCollection FIELDPARAMMAPCollectionTemplate;
        public IRow FIELDPARAMMAPTemplate;
        public IRowCollection FIELDVALIDATORCollectionTemplate;
        public IRow FIELDVALIDATORTemplate;
        public IRowCollection FIELDSRCDEFCollectionTemplate;
        public IRow FIELDSRCDEFTemplate;
        public IRowCollection FldExtendersCollectionTemplate;
        public IRow FldExtendersTemplate;
        public IRowCollection FIELDEVENTSCollectionTemplate;
        public IRow FIELDEVENTSTemplate;
        public IRowCollection FIELDFILTERGROUPCollectionTemplate;
        public IRow FIELDFILTERGROUPTemplate;
        public IRowCollection FIELDFILTERITEMCollectionTemplate;
        public IRow FIELDFILTERITEMTemplate;
        public IRowCollection FIELDUIEVENTSCollectionTemplate;
        public IRow FIELDUIEVENTSTemplate;
        public IRowCollection FLDDEFAULTCollectionTemplate;
        public IRow FLDDEFAULTTemplate;
        public IRowCollection FIELD_BACKREFCollectionTemplate;
        public IRow FIELD_BACKREFTemplate;
        public IRowCollection PARTMENUCollectionTemplate;
        public IRow PARTMENUTemplate;
        public IRowCollection PARTPARAMMAPCollectionTemplate;
        public IRow PARTPARAMMAPTemplate;
        public IRowCollection UNIQUECONSTRAINTCollectionTemplate;
        public IRow UNIQUECONSTRAINTTemplate;
        public IRowCollection CONSTRAINTFIELDCollectionTemplate;
        public IRow CONSTRAINTFIELDTemplate;
        public IRowCollection UCCHECK_INTERVALSCollectionTemplate;
        public IRow UCCHECK_INTERVALSTemplate;
        public IRowCollection PARTVIEWCollectionTemplate;
        public IRow PARTVIEWTemplate;
        public IRowCollection ViewColumnCollectionTemplate;
        public IRow ViewColumnTemplate;
        public IRowCollection PARTVIEW_LNKCollectionTemplate;
        public IRow PARTVIEW_LNKTemplate;
        public IRowCollection ExtenderInterfaceCollectionTemplate;
        public IRow ExtenderInterfaceTemplate;
        public IRowCollection ROWUIEVENTSCollectionTemplate;
        public IRow ROWUIEVENTSTemplate;
        public IRowCollection ROWCOLLUIEVENTSCollectionTemplate;
        public IRow ROWCOLLUIEVENTSTemplate;
        public IRowCollection ROWEVENTSCollectionTemplate;
        public IRow ROWEVENTSTemplate;
        public IRowCollection ROWCOLLEVENTSCollectionTemplate;
        public IRow ROWCOLLEVENTSTemplate;
        public IRowCollection PARTCOLLMENUCollectionTemplate;
        public IRow PARTCOLLMENUTemplate;
        public IRowCollection PART_EXTENDERCollectionTemplate;
        public IRow PART_EXTENDERTemplate;
        /// <summary>
        /// OBJECTMODE sits between groups of nested sections, but unlike its neighbours it is also
        /// backed by a live collection created at the end of initDocument.
        /// </summary>
        public IRowCollection OBJECTMODECollectionTemplate;
        public IRow OBJECTMODETemplate;
        /// <summary>
        /// The restriction sections, from STRUCTRESTRICTION through METHODRESTRICTION, have
        /// templates only, like the FIELD group. They are reached only by their literal names in
        /// the view and column methods.
        /// </summary>
        public IRowCollection STRUCTRESTRICTIONCollectionTemplate;
        public IRow STRUCTRESTRICTIONTemplate;
        public IRowCollection FIELDRESTRICTIONCollectionTemplate;
        public IRow FIELDRESTRICTIONTemplate;
        public IRowCollection FIELDMENURESTRICTCollectionTemplate;
        public IRow FIELDMENURESTRICTTemplate;
        public IRowCollection PARTCOLLMENURESTRICTCollectionTemplate;
        public IRow PARTCOLLMENURESTRICTTemplate;
        public IRowCollection PARTMENURESTRICTCollectionTemplate;
        public IRow PARTMENURESTRICTTemplate;
        public IRowCollection TYPEMENURESTRICTCollectionTemplate;
        public IRow TYPEMENURESTRICTTemplate;
        public IRowCollection METHODRESTRICTIONCollectionTemplate;
        public IRow METHODRESTRICTIONTemplate;
        /// <summary>
        /// From INSTANCEVALIDATOR through DOCSTATUS, each template pair shares its key constant
        /// with a live collection of the same type created later in initDocument.
        /// </summary>
        public IRowCollection INSTANCEVALIDATORCollectionTemplate;
        public IRow INSTANCEVALIDATORTemplate;
        public IRowCollection TYPEMENUCollectionTemplate;
        public IRow TYPEMENUTemplate;
        public IRowCollection DOCEVENTSCollectionTemplate;
        public IRow DOCEVENTSTemplate;
        public IRowCollection DOCUIEVENTSCollectionTemplate;
        public IRow DOCUIEVENTSTemplate;
        public IRowCollection DOCSTATUSCollectionTemplate;
        public IRow DOCSTATUSTemplate;
        /// <summary>
        /// DSSTEPOUT is the last nested section. It gets templates and default columns, and
        /// GetPartView maps it to null, but it is not a live piece.
        /// </summary>
        public IRowCollection DSSTEPOUTCollectionTemplate;
        public IRow DSSTEPOUTTemplate;

        /// <summary>
        /// Each caption getter returns fixed text decoded by SystemUtils on every read. Nothing is
        /// cached, so every access repeats the decoding.
        /// </summary>
        public string OBJECTTYPECaption
        {
            // Unlike DOCUIEVENTS_Caption in the constants class, these captions take no culture
            // and read no resource manager. The text is the same whatever the UI culture.
            get { return SystemUtils.StringFromBase64String("0KLQuNC/INC+0LHRitC10LrRgtCw"); }
        }

        /// <summary>
        /// Typed access to the live top-level collection. It is null only before initDocument runs.
        /// loadCollectionBack may reassign it from the base piece map.
        /// </summary>
        public OBJECTTYPECollection OBJECTTYPECollection
        {
            // The property returns the field directly, so a read after loadCollectionBack sees the
            // collection that was rebound from the piece map.
            get { return OBJECTTYPECollection_; }
        }
        /// <summary>
        /// The field is public and writable. PieceByKey, CreateRowContainer and loadCollectionBack
        /// all read or write the field, not the property. Assigning it changes what those methods
        /// return without updating the base piece map, and the next loadCollectionBack overwrites
        /// it from that map.
        /// </summary>
        public OBJECTTYPECollection OBJECTTYPECollection_ = null;
        public string PARTCaption
        {
            get { return SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7"); }
        }

        /// <summary>
        /// The PART section follows the same pattern as OBJECTTYPE: a getter-only property over a
        /// public field that stays null until initDocument assigns it.
        /// </summary>
        public PARTCollection PARTCollection
        {
            get { return PARTCollection_; }
        }
        public PARTCollection PARTCollection_ = null;
        public string OBJECTMODECaption
        {
            get { return SystemUtils.StringFromBase64String("0KDQtdC20LjQvCDRgNCw0LHQvtGC0Ys="); }
        }

        public OBJECTMODECollection OBJECTMODECollection
        {
            get { return OBJECTMODECollection_; }
        }
        /// <summary>
        /// Seven more sections repeat the caption, property and field pattern. Each field is filled
        /// in initDocument and rebound in loadCollectionBack under its own key constant.
        /// </summary>
        public OBJECTMODECollection OBJECTMODECollection_ = null;
        public string INSTANCEVALIDATORCaption
        {
            get { return SystemUtils.StringFromBase64String("0J/RgNC+0LLQtdGA0LrQsCDQv9GA0LDQstC40LvRjNC90L7RgdGC0Lg="); }
        }

        public INSTANCEVALIDATORCollection INSTANCEVALIDATORCollection
        {
            get { return INSTANCEVALIDATORCollection_; }
        }
        public INSTANCEVALIDATORCollection INSTANCEVALIDATORCollection_ = null;
        public string TYPEMENUCaption
        {
            get { return SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINGC0LjQv9Cw"); }
        }

        public TYPEMENUCollection TYPEMENUCollection
        {
            get { return TYPEMENUCollection_; }
        }
        public TYPEMENUCollection TYPEMENUCollection_ = null;
        public string DOCEVENTSCaption
        {
            get { return SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8g0LTQvtC60YPQvNC10L3RgtCw"); }
        }

        public DOCEVENTSCollection DOCEVENTSCollection
        {
            get { return DOCEVENTSCollection_; }
        }
        public DOCEVENTSCollection DOCEVENTSCollection_ = null;
        public string DOCUIEVENTSCaption
        {
            get { return SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8gVUkg0JTQvtC60YPQvNC10L3RgtCw"); }
        }

        public DOCUIEVENTSCollection DOCUIEVENTSCollection
        {
            get { return DOCUIEVENTSCollection_; }
        }
        /// <summary>
        /// DOCUIEVENTSCollection_ is what PieceByKey returns for "docuievents" in any letter case.
        /// CreateRowContainer also builds its throwaway DOCUIEVENTS row against this collection.
        /// </summary>
        public DOCUIEVENTSCollection DOCUIEVENTSCollection_ = null;
        public string DOCSTATUSCaption
        {
            get { return SystemUtils.StringFromBase64String("0KHQvtGB0YLQvtGP0L3QuNGPINC00L7QutGD0LzQtdC90YLQsA=="); }
        }

        public DOCSTATUSCollection DOCSTATUSCollection
        {
            get { return DOCSTATUSCollection_; }
        }
        public DOCSTATUSCollection DOCSTATUSCollection_ = null;

        /// <summary>
        /// Fixed version number reported for this document type.
        /// </summary>
        public override int Version
        {
            get { return 1; }
        }

        /// <summary>
        /// Created together with the document and shared by every subscription this document makes.
        /// CleanResources disposes it and sets it to null, so the UnSubScribe methods check for
        /// null before using it.
        /// </summary>
        protected OBJECTTYPEEvents event_processor = new OBJECTTYPEEvents();

        /// <summary>
        /// All setup happens in initDocument, after the base constructor has stored the manager and
        /// session key that initDocument reads.
        /// </summary>
        public Document(
            IDocumentManager manager,
            string sessionKey,
            string typeName,
            bool readOnly,
            bool isNew)
            : base(manager, sessionKey, typeName, readOnly, isNew)
        {
            // In C#, instance field initializers run before the base constructor call, so
            // event_processor already exists here. initDocument runs only after the base
            // constructor has finished, so manager_ and sessionKey_ are available to it.
            initDocument();
        }

        /// <summary>
        /// Builds the document structure. The event processor is initialised and subscribed first,
        /// then all templates are registered, then the live top-level collections are created.
        /// Templates are created with the trailing true flag. Live collections omit it.
        /// </summary>
        private void initDocument()
        {
            // Init receives manager_ and this document. It runs before the first subscription on
            // the processor and before any template or collection is created. If a collection
            // constructor subscribes through this document, as GENPACKAGECollection does with its
            // own document, the processor is already set up.
            event_processor.Init(manager_, this);
            // The document subscribes itself through the processor directly, not through this
            // class's SubScribe_Document. So no OnDispose handler of this class is attached to the
            // document itself here.
            event_processor.SubScribe_Document(this);

            // Templates go in as collection/row pairs under the same key string. The nested
            // sections use string literals, which must stay identical to the cases in
            // GetDefaultRowViewColumns and GetPartView.
            OBJECTTYPECollectionTemplate = new OBJECTTYPECollection(OBJECTTYPEKey, this, null, true);
            // The template collection must be constructed with the key as its name and the
            // template flag set. Its indexers and NewRow then behave as template ones, in the way
            // GENPACKAGECollection returns null from them when isTemplate_ is set.
            base.addRowCollectionTemplate(OBJECTTYPECollectionTemplate);
            // Row templates take manager_, this document, three null arguments, the template flag
            // and finally the key. The typed field keeps the instance so code can reach the
            // template without a base lookup.
            OBJECTTYPETemplate = new OBJECTTYPE(manager_, this, null, null, null, true, OBJECTTYPEKey);
            base.addRowTemplate(OBJECTTYPETemplate);
            PARTCollectionTemplate = new PARTCollection(PARTKey, this, null, true);
            base.addRowCollectionTemplate(PARTCollectionTemplate);
            PARTTemplate = new PART(manager_, this, null, null, null, true, PARTKey);
            base.addRowTemplate(PARTTemplate);
            // From FIELD onward, nested sections pass string literals. A literal that differs in
            // any character from the matching case label makes GetDefaultRowViewColumns and
            // GetPartView fall through to the base implementation for that section.
            FIELDCollectionTemplate = new FIELDCollection("FIELD", this, null, true);
            base.addRowCollectionTemplate(FIELDCollectionTemplate);
            FIELDTemplate = new FIELD(manager_, this, null, null, null, true, "FIELD");
            base.addRowTemplate(FIELDTemplate);
            FIELDMENUCollectionTemplate = new FIELDMENUCollection("FIELDMENU", this, null, true);
            base.addRowCollectionTemplate(FIELDMENUCollectionTemplate);
            FIELDMENUTemplate = new FIELDMENU(manager_, this, null, null, null, true, "FIELDMENU");
            base.addRowTemplate(FIELDMENUTemplate);
            FIELDPARAMMAPCollectionTemplate = new FIELDPARAMMAPCollection("FIELDPARAMMAP", this, null, true);
            base.addRowCollectionTemplate(FIELDPARAMMAPCollectionTemplate);
            FIELDPARAMMAPTemplate = new FIELDPARAMMAP(manager_, this, null, null, null, true, "FIELDPARAMMAP");
            base.addRowTemplate(FIELDPARAMMAPTemplate);
            FIELDVALIDATORCollectionTemplate = new FIELDVALIDATORCollection("FIELDVALIDATOR", this, null, true);
            base.addRowCollectionTemplate(FIELDVALIDATORCollectionTemplate);
            FIELDVALIDATORTemplate = new FIELDVALIDATOR(manager_, this, null, null, null, true, "FIELDVALIDATOR");
            base.addRowTemplate(FIELDVALIDATORTemplate);
            FIELDSRCDEFCollectionTemplate = new FIELDSRCDEFCollection("FIELDSRCDEF", this, null, true);
            base.addRowCollectionTemplate(FIELDSRCDEFCollectionTemplate);
            FIELDSRCDEFTemplate = new FIELDSRCDEF(manager_, this, null, null, null, true, "FIELDSRCDEF");
            base.addRowTemplate(FIELDSRCDEFTemplate);
            // FldExtenders is the only nested key in mixed case. Both its template name and its
            // case labels elsewhere use exactly this spelling.
            FldExtendersCollectionTemplate = new FldExtendersCollection("FldExtenders", this, null, true);
            base.addRowCollectionTemplate(FldExtendersCollectionTemplate);
            FldExtendersTemplate = new FldExtenders(manager_, this, null, null, null, true, "FldExtenders");
            base.addRowTemplate(FldExtendersTemplate);
            FIELDEVENTSCollectionTemplate = new FIELDEVENTSCollection("FIELDEVENTS", this, null, true);
            base.addRowCollectionTemplate(FIELDEVENTSCollectionTemplate);
            FIELDEVENTSTemplate = new FIELDEVENTS(manager_, this, null, null, null, true, "FIELDEVENTS");
            base.addRowTemplate(FIELDEVENTSTemplate);
            FIELDFILTERGROUPCollectionTemplate = new FIELDFILTERGROUPCollection("FIELDFILTERGROUP", this, null, true);
            base.addRowCollectionTemplate(FIELDFILTERGROUPCollectionTemplate);
            FIELDFILTERGROUPTemplate = new FIELDFILTERGROUP(manager_, this, null, null, null, true, "FIELDFILTERGROUP");
            base.addRowTemplate(FIELDFILTERGROUPTemplate);
            FIELDFILTERITEMCollectionTemplate = new FIELDFILTERITEMCollection("FIELDFILTERITEM", this, null, true);
            base.addRowCollectionTemplate(FIELDFILTERITEMCollectionTemplate);
            FIELDFILTERITEMTemplate = new FIELDFILTERITEM(manager_, this, null, null, null, true, "FIELDFILTERITEM");
            base.addRowTemplate(FIELDFILTERITEMTemplate);
            FIELDUIEVENTSCollectionTemplate = new FIELDUIEVENTSCollection("FIELDUIEVENTS", this, null, true);
            base.addRowCollectionTemplate(FIELDUIEVENTSCollectionTemplate);
            FIELDUIEVENTSTemplate = new FIELDUIEVENTS(manager_, this, null, null, null, true, "FIELDUIEVENTS");
            base.addRowTemplate(FIELDUIEVENTSTemplate);
            FLDDEFAULTCollectionTemplate = new FLDDEFAULTCollection("FLDDEFAULT", this, null, true);
            base.addRowCollectionTemplate(FLDDEFAULTCollectionTemplate);
            FLDDEFAULTTemplate = new FLDDEFAULT(manager_, this, null, null, null, true, "FLDDEFAULT");
            base.addRowTemplate(FLDDEFAULTTemplate);
            FIELD_BACKREFCollectionTemplate = new FIELD_BACKREFCollection("FIELD_BACKREF", this, null, true);
            base.addRowCollectionTemplate(FIELD_BACKREFCollectionTemplate);
            FIELD_BACKREFTemplate = new FIELD_BACKREF(manager_, this, null, null, null, true, "FIELD_BACKREF");
            base.addRowTemplate(FIELD_BACKREFTemplate);
            PARTMENUCollectionTemplate = new PARTMENUCollection("PARTMENU", this, null, true);
            base.addRowCollectionTemplate(PARTMENUCollectionTemplate);
            PARTMENUTemplate = new PARTMENU(manager_, this, null, null, null, true, "PARTMENU");
            base.addRowTemplate(PARTMENUTemplate);
            PARTPARAMMAPCollectionTemplate = new PARTPARAMMAPCollection("PARTPARAMMAP", this, null, true);
            base.addRowCollectionTemplate(PARTPARAMMAPCollectionTemplate);
            PARTPARAMMAPTemplate = new PARTPARAMMAP(manager_, this, null, null, null, true, "PARTPARAMMAP");
            base.addRowTemplate(PARTPARAMMAPTemplate);
            UNIQUECONSTRAINTCollectionTemplate = new UNIQUECONSTRAINTCollection("UNIQUECONSTRAINT", this, null, true);
            base.addRowCollectionTemplate(UNIQUECONSTRAINTCollectionTemplate);
            UNIQUECONSTRAINTTemplate = new UNIQUECONSTRAINT(manager_, this, null, null, null, true, "UNIQUECONSTRAINT");
            base.addRowTemplate(UNIQUECONSTRAINTTemplate);
            CONSTRAINTFIELDCollectionTemplate = new CONSTRAINTFIELDCollection("CONSTRAINTFIELD", this, null, true);
            base.addRowCollectionTemplate(CONSTRAINTFIELDCollectionTemplate);
            CONSTRAINTFIELDTemplate = new CONSTRAINTFIELD(manager_, this, null, null, null, true, "CONSTRAINTFIELD");
            base.addRowTemplate(CONSTRAINTFIELDTemplate);
            UCCHECK_INTERVALSCollectionTemplate = new UCCHECK_INTERVALSCollection("UCCHECK_INTERVALS", this, null, true);
            base.addRowCollectionTemplate(UCCHECK_INTERVALSCollectionTemplate);
            UCCHECK_INTERVALSTemplate = new UCCHECK_INTERVALS(manager_, this, null, null, null, true, "UCCHECK_INTERVALS");
            base.addRowTemplate(UCCHECK_INTERVALSTemplate);
            PARTVIEWCollectionTemplate = new PARTVIEWCollection("PARTVIEW", this, null, true);
            base.addRowCollectionTemplate(PARTVIEWCollectionTemplate);
            PARTVIEWTemplate = new PARTVIEW(manager_, this, null, null, null, true, "PARTVIEW");
            base.addRowTemplate(PARTVIEWTemplate);
            // ViewColumn is also registered in mixed case. Callers that look up its columns or
            // part view must pass "ViewColumn" with the same casing.
            ViewColumnCollectionTemplate = new ViewColumnCollection("ViewColumn", this, null, true);
            base.addRowCollectionTemplate(ViewColumnCollectionTemplate);
            ViewColumnTemplate = new ViewColumn(manager_, this, null, null, null, true, "ViewColumn");
            base.addRowTemplate(ViewColumnTemplate);
            PARTVIEW_LNKCollectionTemplate = new PARTVIEW_LNKCollection("PARTVIEW_LNK", this, null, true);
            base.addRowCollectionTemplate(PARTVIEW_LNKCollectionTemplate);
            PARTVIEW_LNKTemplate = new PARTVIEW_LNK(manager_, this, null, null, null, true, "PARTVIEW_LNK");
            base.addRowTemplate(PARTVIEW_LNKTemplate);
            ExtenderInterfaceCollectionTemplate = new ExtenderInterfaceCollection("ExtenderInterface", this, null, true);
            base.addRowCollectionTemplate(ExtenderInterfaceCollectionTemplate);
            ExtenderInterfaceTemplate = new ExtenderInterface(manager_, this, null, null, null, true, "ExtenderInterface");
            base.addRowTemplate(ExtenderInterfaceTemplate);
            ROWUIEVENTSCollectionTemplate = new ROWUIEVENTSCollection("ROWUIEVENTS", this, null, true);
            base.addRowCollectionTemplate(ROWUIEVENTSCollectionTemplate);
            ROWUIEVENTSTemplate = new ROWUIEVENTS(manager_, this, null, null, null, true, "ROWUIEVENTS");
            base.addRowTemplate(ROWUIEVENTSTemplate);
            ROWCOLLUIEVENTSCollectionTemplate = new ROWCOLLUIEVENTSCollection("ROWCOLLUIEVENTS", this, null, true);
            base.addRowCollectionTemplate(ROWCOLLUIEVENTSCollectionTemplate);
            ROWCOLLUIEVENTSTemplate = new ROWCOLLUIEVENTS(manager_, this, null, null, null, true, "ROWCOLLUIEVENTS");
            base.addRowTemplate(ROWCOLLUIEVENTSTemplate);
            ROWEVENTSCollectionTemplate = new ROWEVENTSCollection("ROWEVENTS", this, null, true);
            base.addRowCollectionTemplate(ROWEVENTSCollectionTemplate);
            ROWEVENTSTemplate = new ROWEVENTS(manager_, this, null, null, null, true, "ROWEVENTS");
            base.addRowTemplate(ROWEVENTSTemplate);
            ROWCOLLEVENTSCollectionTemplate = new ROWCOLLEVENTSCollection("ROWCOLLEVENTS", this, null, true);
            base.addRowCollectionTemplate(ROWCOLLEVENTSCollectionTemplate);
            ROWCOLLEVENTSTemplate = new ROWCOLLEVENTS(manager_, this, null, null, null, true, "ROWCOLLEVENTS");
            base.addRowTemplate(ROWCOLLEVENTSTemplate);
            PARTCOLLMENUCollectionTemplate = new PARTCOLLMENUCollection("PARTCOLLMENU", this, null, true);
            base.addRowCollectionTemplate(PARTCOLLMENUCollectionTemplate);
            PARTCOLLMENUTemplate = new PARTCOLLMENU(manager_, this, null, null, null, true, "PARTCOLLMENU");
            base.addRowTemplate(PARTCOLLMENUTemplate);
            PART_EXTENDERCollectionTemplate = new PART_EXTENDERCollection("PART_EXTENDER", this, null, true);
            base.addRowCollectionTemplate(PART_EXTENDERCollectionTemplate);
            PART_EXTENDERTemplate = new PART_EXTENDER(manager_, this, null, null, null, true, "PART_EXTENDER");
            base.addRowTemplate(PART_EXTENDERTemplate);
            // OBJECTMODE again uses its key constant, so its template names match the live piece
            // created at the end of this method.
            OBJECTMODECollectionTemplate = new OBJECTMODECollection(OBJECTMODEKey, this, null, true);
            base.addRowCollectionTemplate(OBJECTMODECollectionTemplate);
            OBJECTMODETemplate = new OBJECTMODE(manager_, this, null, null, null, true, OBJECTMODEKey);
            base.addRowTemplate(OBJECTMODETemplate);
            STRUCTRESTRICTIONCollectionTemplate = new STRUCTRESTRICTIONCollection("STRUCTRESTRICTION", this, null, true);
            base.addRowCollectionTemplate(STRUCTRESTRICTIONCollectionTemplate);
            STRUCTRESTRICTIONTemplate = new STRUCTRESTRICTION(manager_, this, null, null, null, true, "STRUCTRESTRICTION");
            base.addRowTemplate(STRUCTRESTRICTIONTemplate);
            FIELDRESTRICTIONCollectionTemplate = new FIELDRESTRICTIONCollection("FIELDRESTRICTION", this, null, true);
            base.addRowCollectionTemplate(FIELDRESTRICTIONCollectionTemplate);
            FIELDRESTRICTIONTemplate = new FIELDRESTRICTION(manager_, this, null, null, null, true, "FIELDRESTRICTION");
            base.addRowTemplate(FIELDRESTRICTIONTemplate);
            FIELDMENURESTRICTCollectionTemplate = new FIELDMENURESTRICTCollection("FIELDMENURESTRICT", this, null, true);
            base.addRowCollectionTemplate(FIELDMENURESTRICTCollectionTemplate);
            FIELDMENURESTRICTTemplate = new FIELDMENURESTRICT(manager_, this, null, null, null, true, "FIELDMENURESTRICT");
            base.addRowTemplate(FIELDMENURESTRICTTemplate);
            PARTCOLLMENURESTRICTCollectionTemplate = new PARTCOLLMENURESTRICTCollection("PARTCOLLMENURESTRICT", this, null, true);
            base.addRowCollectionTemplate(PARTCOLLMENURESTRICTCollectionTemplate);
            PARTCOLLMENURESTRICTTemplate = new PARTCOLLMENURESTRICT(manager_, this, null, null, null, true, "PARTCOLLMENURESTRICT");
            base.addRowTemplate(PARTCOLLMENURESTRICTTemplate);
            PARTMENURESTRICTCollectionTemplate = new PARTMENURESTRICTCollection("PARTMENURESTRICT", this, null, true);
            base.addRowCollectionTemplate(PARTMENURESTRICTCollectionTemplate);
            PARTMENURESTRICTTemplate = new PARTMENURESTRICT(manager_, this, null, null, null, true, "PARTMENURESTRICT");
            base.addRowTemplate(PARTMENURESTRICTTemplate);
            TYPEMENURESTRICTCollectionTemplate = new TYPEMENURESTRICTCollection("TYPEMENURESTRICT", this, null, true);
            base.addRowCollectionTemplate(TYPEMENURESTRICTCollectionTemplate);
            TYPEMENURESTRICTTemplate = new TYPEMENURESTRICT(manager_, this, null, null, null, true, "TYPEMENURESTRICT");
            base.addRowTemplate(TYPEMENURESTRICTTemplate);
            METHODRESTRICTIONCollectionTemplate = new METHODRESTRICTIONCollection("METHODRESTRICTION", this, null, true);
            base.addRowCollectionTemplate(METHODRESTRICTIONCollectionTemplate);
            METHODRESTRICTIONTemplate = new METHODRESTRICTION(manager_, this, null, null, null, true, "METHODRESTRICTION");
            base.addRowTemplate(METHODRESTRICTIONTemplate);
            // The remaining top-level sections follow. Each passes its key constant to both the
            // collection and the row template.
            INSTANCEVALIDATORCollectionTemplate = new INSTANCEVALIDATORCollection(INSTANCEVALIDATORKey, this, null, true);
            base.addRowCollectionTemplate(INSTANCEVALIDATORCollectionTemplate);
            INSTANCEVALIDATORTemplate = new INSTANCEVALIDATOR(manager_, this, null, null, null, true, INSTANCEVALIDATORKey);
            base.addRowTemplate(INSTANCEVALIDATORTemplate);
            TYPEMENUCollectionTemplate = new TYPEMENUCollection(TYPEMENUKey, this, null, true);
            base.addRowCollectionTemplate(TYPEMENUCollectionTemplate);
            TYPEMENUTemplate = new TYPEMENU(manager_, this, null, null, null, true, TYPEMENUKey);
            base.addRowTemplate(TYPEMENUTemplate);
            DOCEVENTSCollectionTemplate = new DOCEVENTSCollection(DOCEVENTSKey, this, null, true);
            base.addRowCollectionTemplate(DOCEVENTSCollectionTemplate);
            DOCEVENTSTemplate = new DOCEVENTS(manager_, this, null, null, null, true, DOCEVENTSKey);
            base.addRowTemplate(DOCEVENTSTemplate);
            DOCUIEVENTSCollectionTemplate = new DOCUIEVENTSCollection(DOCUIEVENTSKey, this, null, true);
            base.addRowCollectionTemplate(DOCUIEVENTSCollectionTemplate);
            DOCUIEVENTSTemplate = new DOCUIEVENTS(manager_, this, null, null, null, true, DOCUIEVENTSKey);
            base.addRowTemplate(DOCUIEVENTSTemplate);
            DOCSTATUSCollectionTemplate = new DOCSTATUSCollection(DOCSTATUSKey, this, null, true);
            base.addRowCollectionTemplate(DOCSTATUSCollectionTemplate);
            DOCSTATUSTemplate = new DOCSTATUS(manager_, this, null, null, null, true, DOCSTATUSKey);
            base.addRowTemplate(DOCSTATUSTemplate);
            // DSSTEPOUT is registered last. No live collection or key constant is created for it.
            DSSTEPOUTCollectionTemplate = new DSSTEPOUTCollection("DSSTEPOUT", this, null, true);
            base.addRowCollectionTemplate(DSSTEPOUTCollectionTemplate);
            DSSTEPOUTTemplate = new DSSTEPOUT(manager_, this, null, null, null, true, "DSSTEPOUT");
            base.addRowTemplate(DSSTEPOUTTemplate);

            // Only these eight sections are live pieces. Each is added to the base piece map under
            // its upper-case key, which loadCollectionBack later uses to read it back.
            OBJECTTYPECollection_ = new OBJECTTYPECollection(OBJECTTYPEKey, this, null);
            // Example: after this call, PieceCollection_["OBJECTTYPE"] holds this very instance,
            // so the cast to OBJECTTYPECollection in loadCollectionBack succeeds.
            base.PieceCollectionAdd(OBJECTTYPEKey, OBJECTTYPECollection_);
            // Live collections use the three-argument constructor with a null parent row. That
            // makes them top-level and not templates, so NewRow and the indexers work on them.
            PARTCollection_ = new PARTCollection(PARTKey, this, null);
            base.PieceCollectionAdd(PARTKey, PARTCollection_);
            OBJECTMODECollection_ = new OBJECTMODECollection(OBJECTMODEKey, this, null);
            base.PieceCollectionAdd(OBJECTMODEKey, OBJECTMODECollection_);
            INSTANCEVALIDATORCollection_ = new INSTANCEVALIDATORCollection(INSTANCEVALIDATORKey, this, null);
            base.PieceCollectionAdd(INSTANCEVALIDATORKey, INSTANCEVALIDATORCollection_);
            TYPEMENUCollection_ = new TYPEMENUCollection(TYPEMENUKey, this, null);
            base.PieceCollectionAdd(TYPEMENUKey, TYPEMENUCollection_);
            DOCEVENTSCollection_ = new DOCEVENTSCollection(DOCEVENTSKey, this, null);
            base.PieceCollectionAdd(DOCEVENTSKey, DOCEVENTSCollection_);
            DOCUIEVENTSCollection_ = new DOCUIEVENTSCollection(DOCUIEVENTSKey, this, null);
            base.PieceCollectionAdd(DOCUIEVENTSKey, DOCUIEVENTSCollection_);
            DOCSTATUSCollection_ = new DOCSTATUSCollection(DOCSTATUSKey, this, null);
            base.PieceCollectionAdd(DOCSTATUSKey, DOCSTATUSCollection_);
        }

        /// <summary>
        /// Always returns a new, empty dictionary; no status names are supplied by this type.
        /// </summary>
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            // A new dictionary on every call means a caller can add entries to the result without
            // affecting later calls.
            Dictionary<Guid, string> ret = new Dictionary<Guid, string>();

            return ret;
        }

        /// <summary>
        /// The culture argument is not used here, because no status names are produced in any
        /// culture.
        /// </summary>
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            Dictionary<Guid, string> ret = new Dictionary<Guid, string>();

            return ret;
        }

        /// <summary>
        /// Explicit interface implementations forward to the overrides, so callers get the same
        /// result through IDocument as through the class.
        /// </summary>
        Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager, string Culture)
        {
            // Each explicit implementation calls the virtual override, so a subclass that
            // overrides GetStatusesList changes the result on both paths.
            return GetStatusesList(manager, Culture);
        }

        Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
        {
            return GetStatusesList(manager);
        }
        /// <summary>
        /// Case-insensitive lookup of a live top-level collection. A null, empty or whitespace key
        /// returns null. Nested section keys such as "FIELD" also return null, because they have no
        /// live piece here. Example: "Part" and "PART" both return PARTCollection_.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            // IsNullOrWhiteSpace is checked first because calling ToLower on a null key would
            // throw a NullReferenceException. Example: "  " returns null here.
            if (string.IsNullOrWhiteSpace(Key))
                return null;

            // The cases compare against the lower-case constants, so lower-casing the key here is
            // what makes the match case-insensitive.
            switch (Key.ToLower())
            {
                // Example: "INSTANCEVALIDATOR" and "InstanceValidator" both lower-case to
                // "instancevalidator" and return INSTANCEVALIDATORCollection_. "FIELD" lower-cases
                // to "field", matches no case and reaches the final return null.
                case OBJECTTYPEKey_Universal:
                    return OBJECTTYPECollection_;
                case PARTKey_Universal:
                    return PARTCollection_;
                case OBJECTMODEKey_Universal:
                    return OBJECTMODECollection_;
                case INSTANCEVALIDATORKey_Universal:
                    return INSTANCEVALIDATORCollection_;
                case TYPEMENUKey_Universal:
                    return TYPEMENUCollection_;
                case DOCEVENTSKey_Universal:
                    return DOCEVENTSCollection_;
                case DOCUIEVENTSKey_Universal:
                    return DOCUIEVENTSCollection_;
                case DOCSTATUSKey_Universal:
                    return DOCSTATUSCollection_;
            }
            // Nested and unknown keys end here. Unlike the view and column methods, this method
            // never falls back to a base implementation.
            return null;
        }

        /// <summary>
        /// Returns a fresh empty DataTable shaped for a top-level section. Same key rules as
        /// PieceByKey: blank or nested keys return null. A throwaway row is built against the live
        /// collection only to read its container.
        /// </summary>
        public override DataTable CreateRowContainer(string Key)
        {
            // The blank-key guard is the same as in PieceByKey and runs before ToLower for the
            // same reason.
            if (string.IsNullOrWhiteSpace(Key))
                return null;

            switch (Key.ToLower())
            {
                case OBJECTTYPEKey_Universal:
                    // The throwaway row is built from the live collection and a null second
                    // argument, and it is not added to the collection. Only its CreateContainer
                    // result is returned, so this case depends on initDocument having set
                    // OBJECTTYPECollection_.
                    return new OBJECTTYPE(OBJECTTYPECollection_, null).CreateContainer;
                case PARTKey_Universal:
                    return new PART(PARTCollection_, null).CreateContainer;
                case OBJECTMODEKey_Universal:
                    return new OBJECTMODE(OBJECTMODECollection_, null).CreateContainer;
                case INSTANCEVALIDATORKey_Universal:
                    return new INSTANCEVALIDATOR(INSTANCEVALIDATORCollection_, null).CreateContainer;
                case TYPEMENUKey_Universal:
                    return new TYPEMENU(TYPEMENUCollection_, null).CreateContainer;
                case DOCEVENTSKey_Universal:
                    return new DOCEVENTS(DOCEVENTSCollection_, null).CreateContainer;
                case DOCUIEVENTSKey_Universal:
                    return new DOCUIEVENTS(DOCUIEVENTSCollection_, null).CreateContainer;
                case DOCSTATUSKey_Universal:
                    return new DOCSTATUS(DOCSTATUSCollection_, null).CreateContainer;
            }
            // Nested and unknown keys return null here, so callers must check for null before
            // using the table.
            return null;
        }

        /// <summary>
        /// A document with no status yet is moved to the first configured initial status before the
        /// base content load runs. When no initial statuses exist, the status stays Guid.Empty.
        /// </summary>
        protected override bool LoadDocumentContent()
        {
            // GetFirstStatuses is called twice. The Count check guards the [0] index on the second
            // call.
            if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
            {
                // Example: with first statuses [A, B] and StatusID equal to Guid.Empty, the
                // document changes to status A. If StatusID is already set, or the list is empty,
                // the status is left alone.
                DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
            }
            // The base result is ignored; this override always reports true.
            base.LoadDocumentContent();

            return true;
        }

        /// <summary>
        /// TypeName returns OBJECTTYPEKey whatever typeName was passed to the constructor. Template
        /// passes this same value when it builds its new document.
        /// </summary>
        public override string TypeName
        { get { return OBJECTTYPEKey; } }

        /// <summary>
        /// The getter returns this instance, so callers holding the IDocument view reach the same
        /// object.
        /// </summary>
        public override IDocument IDocument
        { get { return this; } }

        /// <summary>
        /// Each read creates a new, editable, new-state document on the same manager and session.
        /// It is not cached.
        /// </summary>
        public override IDocument Template
        { get { return new Document(manager_, sessionKey_, TypeName, false, true); } }

        /// <summary>
        /// Documents of this type are excluded from logging.
        /// </summary>
        public override bool IsLoggable
        { get { return false; } }


        /// <summary>
        /// Rebinds the typed fields to whatever collections the base piece map now holds, before
        /// the base logic runs. The cast fails if a key is missing or holds a different collection
        /// type, so the keys must match those used with PieceCollectionAdd.
        /// </summary>
        protected override void loadCollectionBack()
        {
            // The lookups run one by one. If one throws, the method stops before
            // base.loadCollectionBack runs: fields earlier in the list are already rebound and
            // later ones keep their old collections.
            OBJECTTYPECollection_ = (OBJECTTYPECollection)PieceCollection_[OBJECTTYPEKey];
            PARTCollection_ = (PARTCollection)PieceCollection_[PARTKey];
            OBJECTMODECollection_ = (OBJECTMODECollection)PieceCollection_[OBJECTMODEKey];
            INSTANCEVALIDATORCollection_ = (INSTANCEVALIDATORCollection)PieceCollection_[INSTANCEVALIDATORKey];
            TYPEMENUCollection_ = (TYPEMENUCollection)PieceCollection_[TYPEMENUKey];
            DOCEVENTSCollection_ = (DOCEVENTSCollection)PieceCollection_[DOCEVENTSKey];
            DOCUIEVENTSCollection_ = (DOCUIEVENTSCollection)PieceCollection_[DOCUIEVENTSKey];
            DOCSTATUSCollection_ = (DOCSTATUSCollection)PieceCollection_[DOCSTATUSKey];

            // The base step runs last, after every typed field points at the collection that the
            // piece map currently holds.
            base.loadCollectionBack();
        }

        /// <summary>
        /// Subscribes the document to the event processor and hooks its dispose so the subscription
        /// is removed when the document is disposed.
        /// </summary>
        public void SubScribe_Document(IDocument document)
        {
            // The processor subscription runs before the dispose handler is attached. The document
            // must implement IFDDisposable, because the as-cast result is used without a null
            // check. Later, Document_OnDispose passes it to UnSubScribe_Document.
            event_processor.SubScribe_Document(document);
            (document as IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
        }

        /// <summary>
        /// The field's dispose event leads to UnSubScribe_Field through its ParentRow.
        /// </summary>
        public void SubScribe_Field(IRow row, IField field)
        {
            // The field must implement IFDDisposable, since the as-cast result is used directly.
            // When the field is disposed, Document_Field_OnDispose unsubscribes it using its
            // ParentRow at that moment.
            event_processor.SubScribe_Field(row, field);
            (field as IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
        }

        /// <summary>
        /// Forwards row information, save and delete events to this document's own events. Every
        /// field already present on the row is subscribed through the processor only; fields added
        /// later are not covered by this loop.
        /// </summary>
        public void SubScribe_Row(IRow row)
        {
            // The row must implement both IRowEvents and IFDDisposable, because each as-cast
            // result is used without a null check. The dispose hook is attached to
            // OnBeforeDispose, not OnDispose.
            event_processor.SubScribe_Row(row);
            (row as IRowEvents).OnInformation += new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRow);
            (row as IRowEvents).OnBeforeDelete += new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeDelete);
            (row as IRowEvents).OnDelete += new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnDelete);
            (row as IRowEvents).OnBeforeSave += new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeSave);
            (row as IRowEvents).OnSave += new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnSave);
            (row as IFDDisposable).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);
            // Fields found here are subscribed through the processor only. They get no dispose
            // handler of their own, unlike fields passed to SubScribe_Field, and UnSubScribe_Row
            // detaches them together with the row.
            foreach (IField field in row.Fields)
            {
                event_processor.SubScribe_Field(row, field);
            }
        }

        /// <summary>
        /// GENPACKAGECollection calls this from its constructor when its document implements
        /// IObjectSubscriber, as this class does. Its registered flag limits that to one call per
        /// collection.
        /// </summary>
        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            // Forwards information events from the collection and hooks its dispose for
            // unsubscription.
            event_processor.SubScribe_RowCollection(rowCollection);
            (rowCollection as IRowCollectionEvents).OnInformation += new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRowCollection);
            (rowCollection as IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
        }

        /// <summary>
        /// Dispose handlers ignore senders of an unexpected type rather than throwing.
        /// </summary>
        void Document_OnDispose(object sender, EventArgs e)
        {
            // Each dispose handler tests the sender with is before using as. Inside the branch the
            // as-cast result therefore cannot be null.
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

        void Document_Field_OnDispose(object sender, EventArgs e)
        {
            if (sender is IField)
            {
                // The row passed on is the field's ParentRow as it stands when the dispose event
                // fires.
                UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
            }
        }

        /// <summary>
        /// The row handlers below re-raise row events as document-level events, passing the same
        /// args object. Cancel flags set by document listeners on the before-events therefore reach
        /// the row.
        /// </summary>
        private void Document_Row_OnSave(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
        {
            // Only the args object goes on to the document event; the original sender is not
            // passed.
            Rise_OnSaveRow(e);
        }

        void Document_Row_OnBeforeSave(object sender, BELLERIA.BLL.Document.Events.RowCancelArgs e)
        {
            Rise_OnBeforeSaveRow(e);
        }

        void Document_Row_OnDelete(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
        {
            Rise_OnDeleteRow(e);
        }

        void Document_Row_OnBeforeDelete(object sender, BELLERIA.BLL.Document.Events.RowCancelArgs e)
        {
            // Example: if a document listener sets e.Cancel to true during before-delete, the row
            // sees the same flag once this handler returns, because the args object is shared.
            Rise_OnBeforeDeleteRow(e);
        }

        void Document_OnInformationRow(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e)
        {
            // Information from rows and information from collections both end in the same
            // Rise_OnInformation call, with the original args unchanged.
            Rise_OnInformation(e);
        }

        void Document_OnInformationRowCollection(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e)
        {
            Rise_OnInformation(e);
        }

        /// <summary>
        /// After CleanResources the processor is null, and the UnSubScribe methods then do nothing.
        /// </summary>
        public void UnSubScribe_Document(IDocument document)
        {
            // This null check also covers dispose handlers that fire after CleanResources, because
            // they all route to these unsubscribe methods.
            if (event_processor == null) return;
            event_processor.UnSubScribe_Document(document);
        }

        public void UnSubScribe_Field(IRow row, IField field)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Field(row, field);
        }

        /// <summary>
        /// Detaches the same handlers SubScribe_Row attached. Fields are unsubscribed only while
        /// the row still exposes a field list.
        /// </summary>
        public void UnSubScribe_Row(IRow row)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Row(row);
            (row as IRowEvents).OnInformation -= new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRow);
            (row as IRowEvents).OnBeforeDelete -= new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeDelete);
            (row as IRowEvents).OnDelete -= new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnDelete);
            (row as IRowEvents).OnBeforeSave -= new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeSave);
            (row as IRowEvents).OnSave -= new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnSave);
            // The null check guards only the field loop. The five row handlers above are detached
            // whether or not the row still has fields.
            if (row.Fields != null)
            {
                foreach (IField field in row.Fields)
                {
                    event_processor.UnSubScribe_Field(row, field);
                }
            }
        }

        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            if (event_processor == null) return;
            // This method detaches only the information handler, after the processor has been told
            // to unsubscribe the collection.
            event_processor.UnSubScribe_RowCollection(rowCollection);
            (rowCollection as IRowCollectionEvents).OnInformation -= new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRowCollection);
        }

        /// <summary>
        /// The base cleanup runs first and the processor is disposed afterwards. Setting the
        /// processor to null turns later unsubscribe calls into no-ops.
        /// </summary>
        protected override void CleanResources(bool force)
        {
            // The base cleanup runs while the processor still exists. Any unsubscribe call made
            // during base cleanup therefore still reaches a live processor.
            base.CleanResources(force);
            if (event_processor != null)
            {
                event_processor.Dispose();
                // After this assignment, every UnSubScribe method returns at its first line.
                event_processor = null;
            }
        }
        /// <summary>
        /// Part names are matched case-sensitively against the upper-case and literal keys. This
        /// differs from PieceByKey, where matching is case-insensitive. Any unknown part falls
        /// through to the base implementation.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            // Example: "FIELD" returns the FIELD_Constants columns, but "field" matches no case
            // and goes to the base implementation, because a C# string switch compares ordinally.
            switch (part)
            {
                case OBJECTTYPEKey:
                    return OBJECTTYPE_Constants.GetDefaultViewColumns(culture);
                case PARTKey:
                    return PART_Constants.GetDefaultViewColumns(culture);
                case "FIELD":
                    return FIELD_Constants.GetDefaultViewColumns(culture);
                case "FIELDMENU":
                    return FIELDMENU_Constants.GetDefaultViewColumns(culture);
                case "FIELDPARAMMAP":
                    return FIELDPARAMMAP_Constants.GetDefaultViewColumns(culture);
                case "FIELDVALIDATOR":
                    return FIELDVALIDATOR_Constants.GetDefaultViewColumns(culture);
                case "FIELDSRCDEF":
                    return FIELDSRCDEF_Constants.GetDefaultViewColumns(culture);
                case "FldExtenders":
                    return FldExtenders_Constants.GetDefaultViewColumns(culture);
                case "FIELDEVENTS":
                    return FIELDEVENTS_Constants.GetDefaultViewColumns(culture);
                case "FIELDFILTERGROUP":
                    return FIELDFILTERGROUP_Constants.GetDefaultViewColumns(culture);
                case "FIELDFILTERITEM":
                    return FIELDFILTERITEM_Constants.GetDefaultViewColumns(culture);
                case "FIELDUIEVENTS":
                    return FIELDUIEVENTS_Constants.GetDefaultViewColumns(culture);
                case "FLDDEFAULT":
                    return FLDDEFAULT_Constants.GetDefaultViewColumns(culture);
                case "FIELD_BACKREF":
                    return FIELD_BACKREF_Constants.GetDefaultViewColumns(culture);
                case "PARTMENU":
                    return PARTMENU_Constants.GetDefaultViewColumns(culture);
                case "PARTPARAMMAP":
                    return PARTPARAMMAP_Constants.GetDefaultViewColumns(culture);
                case "UNIQUECONSTRAINT":
                    return UNIQUECONSTRAINT_Constants.GetDefaultViewColumns(culture);
                case "CONSTRAINTFIELD":
                    return CONSTRAINTFIELD_Constants.GetDefaultViewColumns(culture);
                case "UCCHECK_INTERVALS":
                    return UCCHECK_INTERVALS_Constants.GetDefaultViewColumns(culture);
                case "PARTVIEW":
                    return PARTVIEW_Constants.GetDefaultViewColumns(culture);
                case "ViewColumn":
                    return ViewColumn_Constants.GetDefaultViewColumns(culture);
                case "PARTVIEW_LNK":
                    return PARTVIEW_LNK_Constants.GetDefaultViewColumns(culture);
                case "ExtenderInterface":
                    return ExtenderInterface_Constants.GetDefaultViewColumns(culture);
                case "ROWUIEVENTS":
                    return ROWUIEVENTS_Constants.GetDefaultViewColumns(culture);
                case "ROWCOLLUIEVENTS":
                    return ROWCOLLUIEVENTS_Constants.GetDefaultViewColumns(culture);
                case "ROWEVENTS":
                    return ROWEVENTS_Constants.GetDefaultViewColumns(culture);
                case "ROWCOLLEVENTS":
                    return ROWCOLLEVENTS_Constants.GetDefaultViewColumns(culture);
                case "PARTCOLLMENU":
                    return PARTCOLLMENU_Constants.GetDefaultViewColumns(culture);
                case "PART_EXTENDER":
                    return PART_EXTENDER_Constants.GetDefaultViewColumns(culture);
                case OBJECTMODEKey:
                    return OBJECTMODE_Constants.GetDefaultViewColumns(culture);
                case "STRUCTRESTRICTION":
                    return STRUCTRESTRICTION_Constants.GetDefaultViewColumns(culture);
                case "FIELDRESTRICTION":
                    return FIELDRESTRICTION_Constants.GetDefaultViewColumns(culture);
                case "FIELDMENURESTRICT":
                    return FIELDMENURESTRICT_Constants.GetDefaultViewColumns(culture);
                case "PARTCOLLMENURESTRICT":
                    return PARTCOLLMENURESTRICT_Constants.GetDefaultViewColumns(culture);
                case "PARTMENURESTRICT":
                    return PARTMENURESTRICT_Constants.GetDefaultViewColumns(culture);
                case "TYPEMENURESTRICT":
                    return TYPEMENURESTRICT_Constants.GetDefaultViewColumns(culture);
                case "METHODRESTRICTION":
                    return METHODRESTRICTION_Constants.GetDefaultViewColumns(culture);
                case INSTANCEVALIDATORKey:
                    return INSTANCEVALIDATOR_Constants.GetDefaultViewColumns(culture);
                case TYPEMENUKey:
                    return TYPEMENU_Constants.GetDefaultViewColumns(culture);
                case DOCEVENTSKey:
                    return DOCEVENTS_Constants.GetDefaultViewColumns(culture);
                // DOCUIEVENTS columns start with the system columns. Then come Target, a row
                // reference to GENPACKAGE/GENERATOR_TARGET; UIEvent, an enum field; and EventCode,
                // AssemblyName, ClassName and ClassConfig as memo and string fields.
                case DOCUIEVENTSKey:
                    return DOCUIEVENTS_Constants.GetDefaultViewColumns(culture);
                case DOCSTATUSKey:
                    return DOCSTATUS_Constants.GetDefaultViewColumns(culture);
                case "DSSTEPOUT":
                    return DSSTEPOUT_Constants.GetDefaultViewColumns(culture);
                default:
                    // Unknown parts, including names of the wrong case, go to the base
                    // implementation, and its result is returned unchanged.
                    return base.GetDefaultRowViewColumns(part, culture);
            }
        }
        /// <summary>
        /// The view names here must match the strings returned by GetPartView and GetDocumentView.
        /// Any other name goes to the base implementation.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetViewColumns (string view_name, CultureInfo culture)
        {
            // Only two view names are handled here. Example:
            // GetViewColumns(GetPartView("OBJECTMODE"), culture) reaches
            // OBJECTMODE_Constants.GetViewColumns_viewOBJECTMODE.
            switch (view_name)
            {
                case "viewOBJECTTYPE":
                    return OBJECTTYPE_Constants.GetViewColumns_viewOBJECTTYPE(culture);
                case "viewOBJECTMODE":
                    return OBJECTMODE_Constants.GetViewColumns_viewOBJECTMODE(culture);
                default:
                    return base.GetViewColumns(view_name, culture);
            }
        }
        /// <summary>
        /// Only the OBJECTTYPE and OBJECTMODE parts have named views. The other known parts return
        /// null explicitly, so the base lookup is reached only for unknown parts.
        /// </summary>
        public override string GetPartView(string part)
        {
            // Example: GetPartView("PART") returns null from its own case without asking the base.
            // GetPartView("Part") matches nothing and returns whatever the base gives.
            switch (part)
            {
                case OBJECTTYPEKey:
                    return "viewOBJECTTYPE";
                case PARTKey:
                    return null;
                case "FIELD":
                    return null;
                case "FIELDMENU":
                    return null;
                case "FIELDPARAMMAP":
                    return null;
                case "FIELDVALIDATOR":
                    return null;
                case "FIELDSRCDEF":
                    return null;
                case "FldExtenders":
                    return null;
                case "FIELDEVENTS":
                    return null;
                case "FIELDFILTERGROUP":
                    return null;
                case "FIELDFILTERITEM":
                    return null;
                case "FIELDUIEVENTS":
                    return null;
                case "FLDDEFAULT":
                    return null;
                case "FIELD_BACKREF":
                    return null;
                case "PARTMENU":
                    return null;
                case "PARTPARAMMAP":
                    return null;
                case "UNIQUECONSTRAINT":
                    return null;
                case "CONSTRAINTFIELD":
                    return null;
                case "UCCHECK_INTERVALS":
                    return null;
                case "PARTVIEW":
                    return null;
                case "ViewColumn":
                    return null;
                case "PARTVIEW_LNK":
                    return null;
                case "ExtenderInterface":
                    return null;
                case "ROWUIEVENTS":
                    return null;
                case "ROWCOLLUIEVENTS":
                    return null;
                case "ROWEVENTS":
                    return null;
                case "ROWCOLLEVENTS":
                    return null;
                case "PARTCOLLMENU":
                    return null;
                case "PART_EXTENDER":
                    return null;
                case OBJECTMODEKey:
                    return "viewOBJECTMODE";
                case "STRUCTRESTRICTION":
                    return null;
                case "FIELDRESTRICTION":
                    return null;
                case "FIELDMENURESTRICT":
                    return null;
                case "PARTCOLLMENURESTRICT":
                    return null;
                case "PARTMENURESTRICT":
                    return null;
                case "TYPEMENURESTRICT":
                    return null;
                case "METHODRESTRICTION":
                    return null;
                case INSTANCEVALIDATORKey:
                    return null;
                case TYPEMENUKey:
                    return null;
                case DOCEVENTSKey:
                    return null;
                case DOCUIEVENTSKey:
                    return null;
                case DOCSTATUSKey:
                    return null;
                case "DSSTEPOUT":
                    return null;
                default:
                    return base.GetPartView(part);
            }
        }
        /// <summary>
        /// The document as a whole uses the same view as its OBJECTTYPE part.
        /// </summary>
        public override string GetDocumentView()
        {
            // Example: GetViewColumns(GetDocumentView(), culture) resolves to
            // OBJECTTYPE_Constants.GetViewColumns_viewOBJECTTYPE.
            return "viewOBJECTTYPE";
        }
    }
}

/*
 * Exports an application definition to XML. Starting from one FDApplication document, App2XML
 * queries manager views to find the object types in its package. It then finds every related
 * document: statuses, numerators, journals, part journals, filters, workplaces, generation packs,
 * field types, and the instances of each object type. Each document is written as TypeName_ID.xml
 * into an output folder. App2XMLSave collects in a fixed order and feeds each query result through
 * add2list, so among the lists it fills a document ID lands only in the first that claims it;
 * later passes read lists built by earlier ones (part journals to journals, workplaces to packs,
 * journals to filters). With WithDialog false it saves everything at once; with true it only fills
 * the lists and stores the path, so a caller can pick type names from GetFullObjectTypeList, get
 * documents from GetFullProcessedList and pass them to SaveIDocumentList2XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using System.Windows.Forms;
using System.IO;
using System.Data;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.FDApplication;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using System.Diagnostics;
using BELLERIA.BLL.Document;

namespace BELLERIA.Utils
{
    /// <summary>
    /// Holds the collected lists as instance state that is only appended to and never cleared, so a
    /// second App2XMLSave call on the same instance adds to what the first gathered.
    /// </summary>
    public class App2XML
    {

        /// <summary>
        /// Supplies every view query, document load and close used here.
        /// </summary>
        protected IDocumentManager manager_;
        /// <summary>
        /// Object type documents of the application's package, filled straight from
        /// OBJECTTYPE_DefView without add2list, so their IDs are not recorded in added_docs_.
        /// </summary>
        protected List<IDocumentInfo> documents_;
        protected Dictionary<Guid, IDocument> documents_cashe;
        protected List<IDocumentInfo> statuses_;
        protected List<IDocumentInfo> numerators_;
        protected List<IDocumentInfo> journals_;
        protected List<IDocumentInfo> filters_;
        protected List<IDocumentInfo> partasjournal_;
        protected List<IDocumentInfo> workplaces_;
        protected List<IDocumentInfo> packages_;
        protected List<IDocumentInfo> fields_;
        /// <summary>
        /// The application document itself plus every document of each type named by an object
        /// type; filled with AddRange, so not deduplicated.
        /// </summary>
        protected List<IDocumentInfo> objects_instances_;
        /// <summary>
        /// "OBJECTTYPE" first, then the application's type name, then one name per object type that
        /// has an OBJECTTYPE row; GetFullObjectTypeList hands out a copy of these.
        /// </summary>
        protected List<string> objects_instances_typenames_;
        /// <summary>
        /// Shared by all add2list calls: each ID already placed in some list, which is what keeps
        /// one document out of two lists.
        /// </summary>
        protected Dictionary<Guid, IDocumentInfo> added_docs_;
        /// <summary>
        /// Empty until App2XMLSave sets it; the one-argument SaveIDocumentList2XML writes here.
        /// </summary>
        protected string outPath_;

        /// <summary>
        /// Raised for progress lines and, through ErrorLog, for errors as well.
        /// </summary>
        public event EventHandler<InfoEvent> InfoEvent;
        /// <summary>
        /// Raised only by ErrorLog, which sends the same message to InfoEvent too.
        /// </summary>
        public event EventHandler<InfoEvent> ErrorEvent;


        public App2XML(BELLERIA.BLL.IDocumentManager manager)
        {
            manager_ = manager;
            documents_ = new List<IDocumentInfo>();
            documents_cashe = new Dictionary<Guid, IDocument>();
            statuses_ = new List<IDocumentInfo>();
            numerators_ = new List<IDocumentInfo>();
            journals_ = new List<IDocumentInfo>();
            filters_ = new List<IDocumentInfo>();
            partasjournal_ = new List<IDocumentInfo>();
            added_docs_ = new Dictionary<Guid, IDocumentInfo>();
            packages_ = new List<IDocumentInfo>();
            workplaces_ = new List<IDocumentInfo>();
            fields_ = new List<IDocumentInfo>();
            objects_instances_ = new List<IDocumentInfo>();
            objects_instances_typenames_ = new List<string>();

            outPath_ = string.Empty;
        }


        /// <summary>
        /// Raises InfoEvent only when a handler is attached; with none the message is dropped.
        /// </summary>
        private void AddLog(string Message)
        {
            if (InfoEvent != null)
                InfoEvent(this, new InfoEvent(Message, false));
        }

        /// <summary>
        /// Sends the message to both events with IsError false in each, so handlers tell errors
        /// apart by which event fired, not by the flag.
        /// </summary>
        private void ErrorLog(string Message)
        {
            if (ErrorEvent != null)
                ErrorEvent(this, new InfoEvent(Message, false));
            if (InfoEvent != null)
                InfoEvent(this, new InfoEvent(Message, false));
        }





        /// <summary>
        /// Opens App2XMLDialog modally in delete mode with an empty path, handing it this instance
        /// and the manager; returns true whatever the dialog did.
        /// </summary>
        public bool AppDeleteInteractive(BELLERIA.BLL.Objects.FDApplication.Document FDApplication)
        {
            App2XMLDialog dial = new App2XMLDialog();
            dial.Manager = manager_;
            dial.Path = String.Empty;
            dial.FDApplication = FDApplication;
            dial.App2XML = this;
            dial.Action = App2XMLDialog.ActionEnum.do_delete;
            dial.ShowDialog();







            return true;
        }




        /// <summary>
        /// Same dialog without setting Action, so it runs with the dialog's default action and the
        /// given path; returns true regardless of outcome.
        /// </summary>
        public bool App2XMLSaveInteractive(BELLERIA.BLL.Objects.FDApplication.Document FDApplication, string outPath)
        {
            App2XMLDialog dial = new App2XMLDialog();
            dial.Manager = manager_;
            dial.Path = outPath;
            dial.FDApplication = FDApplication;
            dial.App2XML = this;

            dial.ShowDialog();
            return true;
        }

        /// <summary>
        /// Collects and saves in one go.
        /// </summary>
        public bool App2XMLSave(BELLERIA.BLL.Objects.FDApplication.Document FDApplication, string outPath)
        {
            return App2XMLSave(FDApplication, outPath, false);

        }

        /// <summary>
        /// Returns false when the application is null or its package has no object types; otherwise
        /// true even if single documents fail to save, since those failures only reach ErrorLog.
        /// </summary>
        public bool App2XMLSave(BELLERIA.BLL.Objects.FDApplication.Document FDApplication, string outPath, bool WithDialog)
        {
            bool ret = true;

            if (FDApplication == null)
                return false;
            // Stored before any check so later one-argument SaveIDocumentList2XML calls after a
            // WithDialog run write to the same folder.
            outPath_ = outPath;
            // Object types are the OBJECTTYPE_DefView rows whose Package_ID equals the
            // application's own DocumentID.
            DataView view = manager_.GetView("OBJECTTYPE_DefView", FilterHelper.CreateSimpleFilter("Package_ID", FDFilter_operand.equal, FDApplication.DocumentID));
            if (view == null || view.Count <= 0)
                return false;    //unable to get documents list.

            foreach (DataRowView row in view)
            {
                //Guid ID, string TypeName, string brief
                DocumentInfo di = new DocumentInfo((Guid)row["DocumentID"], (string)row["Document_TypeName"], (string)row["Document_Description"]);
                documents_.Add((IDocumentInfo)di);
            }
            // Application-level links come first: a workplace or pack found here keeps its place,
            // and the same ID reached later from an object type is skipped by add2list.
            List<IDocumentInfo> subList;
            subList = null;
            subList = FDAppWorklacesList(new DocumentInfo(FDApplication.DocumentID, FDApplication.TypeName, FDApplication.Description));
            add2list(workplaces_, subList, added_docs_);
            subList = FDAppPackagessList(new DocumentInfo(FDApplication.DocumentID, FDApplication.TypeName, FDApplication.Description));
            add2list(packages_, subList, added_docs_);

            subList = FieldTypesList(new DocumentInfo(FDApplication.DocumentID, FDApplication.TypeName, FDApplication.Description));
            add2list(fields_, subList, added_docs_);

            // Per object type: statuses, numerators, journals, part journals, workplaces and packs
            // it references or is referenced by.
            foreach (IDocumentInfo current_doc in documents_)
            {
                subList = StatusesList(current_doc);
                add2list(statuses_, subList, added_docs_);

                subList = NumeratorsList(current_doc);
                add2list(numerators_, subList, added_docs_);

                subList = JournalsList(current_doc);
                add2list(journals_, subList, added_docs_);


                subList = PartJournalList(current_doc);
                add2list(partasjournal_, subList, added_docs_);

                subList = WorklacesList(current_doc);
                add2list(workplaces_, subList, added_docs_);

                subList = PackagessList(current_doc);
                add2list(packages_, subList, added_docs_);
            }
            // Runs after the loop above so partasjournal_ is complete; journals reached only
            // through a part journal are added here.
            foreach (IDocumentInfo current_doc in partasjournal_)
            {
                subList = JornalFromPartJournalList(current_doc);
                add2list(journals_, subList, added_docs_);
            }
            // workplaces_ is complete at this point, so packs attached to any collected workplace
            // can be found.
            foreach (IDocumentInfo current_doc in workplaces_)
            {
                subList = WPPackagessList(current_doc);
                add2list(packages_, subList, added_docs_);
            }
            // Filters come last because they are looked up from the finished journals_ list.
            subList = FiltersList(journals_);
            add2list(filters_, subList, added_docs_);
            // Seeds the type-name list with "OBJECTTYPE" and the application's type name, and the
            // instance list with the application itself, before per-type instances are added.
            objects_instances_typenames_.Add("OBJECTTYPE");
            objects_instances_.Add(new DocumentInfo(FDApplication.DocumentID, FDApplication.TypeName, FDApplication.Description));
            objects_instances_typenames_.Add(FDApplication.TypeName);
            foreach (IDocumentInfo current_doc in documents_)
            {
                // Each object type is loaded to read the name of its first OBJECTTYPE row; all
                // documents of that named type become instances. The document is closed again
                // whether or not it had such a row.
                BELLERIA.BLL.Objects.OBJECTTYPE.Document doc = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)manager_.DocumentById(current_doc.TypeName, current_doc.ID, true);
                if (doc != null && doc.OBJECTTYPECollection.UnfilteredCount > 0)
                {
                    string tn = doc.OBJECTTYPECollection[0].Name;
                    objects_instances_.AddRange(manager_.DocumentsList(tn));

                    objects_instances_typenames_.Add(tn);
                }
                if (doc != null)
                    manager_.DocumentClose(doc);
            }


            // With WithDialog true nothing is written; the lists stay filled for the caller to
            // choose from.
            if (!WithDialog)
            {


                // Each list goes to the same folder; if creating it fails, that one call returns
                // without saving and the next call tries again.
                saveIDocumentList2XML(documents_, outPath);

                saveIDocumentList2XML(statuses_, outPath);

                saveIDocumentList2XML(numerators_, outPath);

                saveIDocumentList2XML(journals_, outPath);

                saveIDocumentList2XML(partasjournal_, outPath);

                saveIDocumentList2XML(filters_, outPath);

                saveIDocumentList2XML(workplaces_, outPath);

                saveIDocumentList2XML(packages_, outPath);

                saveIDocumentList2XML(fields_, outPath);
                saveIDocumentList2XML(objects_instances_, outPath);
            }
            else
            {

            }

            return ret;
        }

        /// <summary>
        /// Object types and instances are kept only if their TypeName is in full_objecttype_list,
        /// while every dependent list is included whole. Example: passing just "OBJECTTYPE" keeps
        /// documents_ entries with that type name, drops every instance of another type, and still
        /// returns all statuses, journals and filters.
        /// </summary>
        public List<IDocumentInfo> GetFullProcessedList(List<string> full_objecttype_list)
        {
            List<IDocumentInfo> ret = new List<IDocumentInfo>();
            foreach (IDocumentInfo docInfo in documents_)
            {
                if (full_objecttype_list.Contains(docInfo.TypeName))
                {
                    ret.Add(docInfo);
                }
            }
            ret.AddRange(statuses_);
            ret.AddRange(numerators_);
            ret.AddRange(journals_);
            ret.AddRange(partasjournal_);
            ret.AddRange(filters_);
            ret.AddRange(workplaces_);
            ret.AddRange(packages_);
            ret.AddRange(fields_);

            foreach (IDocumentInfo docInfo in objects_instances_)
            {
                if (full_objecttype_list.Contains(docInfo.TypeName))
                {
                    ret.Add(docInfo);
                }
            }



            return ret;
        }


        /// <summary>
        /// Returns a copy, so callers can remove unwanted names before passing it to
        /// GetFullProcessedList without altering the stored names.
        /// </summary>
        public List<string> GetFullObjectTypeList()
        {
            List<string> ret = new List<string>();

            ret.AddRange(objects_instances_typenames_);
            return ret;
        }

        /// <summary>
        /// FIELDTYPE documents owning a FIELDTYPE row whose FDAppRef_ID equals the given ID.
        /// </summary>
        public List<IDocumentInfo> FieldTypesList(IDocumentInfo FDWPDocument)
        {
            List<IDocumentInfo> subList = documentInfoFromObjectRefered2Document(FDWPDocument, "FIELDTYPE", "FDAppRef", true, "FIELDTYPE");
            return subList;

        }

        /// <summary>
        /// With outPath_ still empty, Directory.CreateDirectory throws on the empty path, the
        /// message goes only to Debug and nothing is saved.
        /// </summary>
        public void SaveIDocumentList2XML(List<IDocumentInfo> documents_)
        {
            saveIDocumentList2XML(documents_, outPath_);
        }

        public void SaveIDocumentList2XML(List<IDocumentInfo> documents_, string path)
        {
            saveIDocumentList2XML(documents_, path);
        }

        /// <summary>
        /// Creates the folder when missing, then opens each listed document by type and ID, writes
        /// it to folder/TypeName_ID.xml and closes it; a document that cannot be opened is reported
        /// through ErrorLog and the loop continues.
        /// </summary>
        private void saveIDocumentList2XML(List<IDocumentInfo> documents_, string dir_save)
        {

            if (!Directory.Exists(dir_save))
            {
                try
                {
                    Directory.CreateDirectory(dir_save);
                }
                catch (Exception exp)
                {
                    Debug.WriteLine(exp.Message);
                    return;
                }
            }
            foreach (IDocumentInfo di in documents_)
            {
                IDocument document = manager_.DocumentById(di.TypeName, di.ID);
                if (document != null)
                {
                    AddLog("Saving: " + getDocNameForXMLSave(document) + ".xml " + di.Brief + "(" + di.ID.ToString() + ")");

                    document.SaveXML(dir_save + Path.DirectorySeparatorChar.ToString() + getDocNameForXMLSave(document) + ".xml");
                }
                else
                {
                    ErrorLog("Unable to open document:" + di.Brief + "(" + di.ID.ToString() + ")");
                }
                // Runs after both branches, so each opened document is released before the next is
                // loaded.
                manager_.DocumentClose(document, true);
                document = null;
            }
        }

        /// <summary>
        /// File name comes from the loaded document's own ID and type name, not from the list
        /// entry.
        /// </summary>
        private string getDocNameForXMLSave(IDocument document)
        {
            return getDocNameForXMLSave(document.DocumentID, document.TypeName);


        }
        /// <summary>
        /// Joins type name and GUID in the default hyphenated form, e.g. type FDJournal gives
        /// "FDJournal_xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx".
        /// </summary>
        private string getDocNameForXMLSave(Guid ID, string type_name)
        {
            return type_name + "_" + ID.ToString();
        }

        /// <summary>
        /// Appends each entry unless its ID is already a key in added_docs, recording it first, so
        /// duplicates inside test_list are dropped too. Example: a workplace added to workplaces_
        /// from the application is skipped silently when WorklacesList returns it again for an
        /// object type.
        /// </summary>
        private void add2list(List<IDocumentInfo> result_list,
            List<IDocumentInfo> test_list,
            Dictionary<Guid, IDocumentInfo> added_docs
            )
        {
            foreach (IDocumentInfo current_doc in test_list)
            {
                if (!added_docs.ContainsKey(current_doc.ID))
                {
                    added_docs.Add(current_doc.ID, current_doc);
                    result_list.Add(current_doc);
                    AddLog("Added: " + current_doc.Brief + "(" + current_doc.ID.ToString() + ")");
                }

            }
        }

        /// <summary>
        /// Generation packs whose FDGen_FDApp rows have FDAppRef_ID equal to the application's ID.
        /// </summary>
        public List<IDocumentInfo> FDAppPackagessList(IDocumentInfo FDAppInfo)
        {
            return documentInfoFromObjectRefered2Document(FDAppInfo, "FDGen_FDApp", "FDAppRef", true, "FDGenerationPack");
        }

        /// <summary>
        /// Generation packs whose FDGenPackWP rows point at this workplace through WPRef.
        /// </summary>
        public List<IDocumentInfo> WPPackagessList(IDocumentInfo WP)
        {
            return documentInfoFromObjectRefered2Document(WP, "FDGenPackWP", "WPRef", true, "FDGenerationPack");

        }

        /// <summary>
        /// Generation packs whose FDGenPackDoc rows point at this object type through DocumentRef.
        /// </summary>
        public List<IDocumentInfo> PackagessList(IDocumentInfo objectType)
        {
            return documentInfoFromObjectRefered2Document(objectType, "FDGenPackDoc", "DocumentRef", true, "FDGenerationPack");
        }



        /// <summary>
        /// Workplaces whose WP2_FDApplication rows point at the application through
        /// FDApplicationRef.
        /// </summary>
        public List<IDocumentInfo> FDAppWorklacesList(IDocumentInfo FDAppInfo)
        {
            return documentInfoFromObjectRefered2Document(FDAppInfo, "WP2_FDApplication", "FDApplicationRef", true, "FDWorkPlace");
        }

        /// <summary>
        /// Workplaces listing this object type in a WP2_2DocTypes row through WPDTDocumentTypeRef.
        /// </summary>
        public List<IDocumentInfo> WorklacesList(IDocumentInfo objectType)
        {
            return documentInfoFromObjectRefered2Document(objectType, "WP2_2DocTypes", "WPDTDocumentTypeRef", true, "FDWorkPlace");
        }

        /// <summary>
        /// Statuses referenced from the object type's own DOCSTATUS rows via StatusRef.
        /// </summary>
        public List<IDocumentInfo> StatusesList(IDocumentInfo Document)
        {
            return documentInfoFromFieldByDocumentID_fromOTOnly(Document, "DOCSTATUS", "StatusRef", true, "FDSTATUS");
        }

        /// <summary>
        /// Three passes over the object type's FIELD rows: fields with TheNumerator set,
        /// auto-number fields without it, and auto-number fields with it. The first and third can
        /// return the same numerator ID; add2list drops the repeat.
        /// </summary>
        public List<IDocumentInfo> NumeratorsList(IDocumentInfo Document)
        {
            List<IDocumentInfo> ret = documentInfoFromFieldByDocumentID_fromOTOnly(Document, "FIELD", "TheNumerator", true, "STDNumerator");

            string part_name = "FIELD";

            // For auto-number fields without a numerator reference, the field row's own RowID is
            // used as the STDNumerator ID.
            IFDFilter filter = FilterHelper.CreateSimpleFilter("DocumentID", FDFilter_operand.equal, Document.ID);
            filter.AddFilter("IsAutoNumber_ID", FDFilter_operand.not_equal, 0);
            filter.AddFilter("TheNumerator_ID", FDFilter_operand.equal_null, null);

            DataView view = manager_.GetView(part_name + "_DefView", filter);


            if (view != null)
            {
                foreach (DataRowView r in view)
                {
                    DocumentInfo di = new DocumentInfo((Guid)r["RowID"], "STDNumerator", "STDNumerator for field " + (string)r["Row_Description"]);
                    ret.Add(di);
                }

            }


            // Auto-number fields with a numerator reference yield that referenced ID.
            filter = FilterHelper.CreateSimpleFilter("DocumentID", FDFilter_operand.equal, Document.ID);
            filter.AddFilter("IsAutoNumber_ID", FDFilter_operand.not_equal, 0);
            filter.AddFilter("TheNumerator_ID", FDFilter_operand.not_equal, null);

            view = manager_.GetView(part_name + "_DefView", filter);


            if (view != null)
            {
                foreach (DataRowView r in view)
                {
                    DocumentInfo di = new DocumentInfo((Guid)r["TheNumerator_ID"], "STDNumerator", "STDNumerator for field " + (string)r["Row_Description"]);
                    ret.Add(di);
                }

            }
            return ret;
        }

        /// <summary>
        /// Follows a reference backwards: rows of partName_DefView whose fieldName_ID equals the
        /// given ID yield their owning documents, all tagged TypeName4DocumentInfo. A missing or
        /// empty view gives an empty list. Callers here pass isDocumentRef true; with false a
        /// message box is shown per row and nothing is added.
        /// </summary>
        protected List<IDocumentInfo> documentInfoFromObjectRefered2Document(IDocumentInfo Document, string partName, string fieldName, bool isDocumentRef, string TypeName4DocumentInfo)
        {
            List<IDocumentInfo> ret = new List<IDocumentInfo>();
            IFDFilter filter = FilterHelper.CreateSimpleFilter(fieldName + "_ID", FDFilter_operand.equal, Document.ID);
            DataView view = manager_.GetView(partName + "_DefView", filter);

            if (view == null || view.Count <= 0)
                return ret;

            foreach (DataRowView r in view)
            {

                if (r[fieldName] != null)
                {
                    if (isDocumentRef)
                    {
                        DocumentInfo di = new DocumentInfo((Guid)r["DocumentID"], TypeName4DocumentInfo, r["Document_Description"].ToString());
                        ret.Add(di);



                    }
                    else
                    {
                        MessageBox.Show("NO READY!!!");
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// Follows a reference forwards: the given document's rows in partName_DefView with
        /// fieldName_ID set yield the referenced IDs, with the reference's display text as brief.
        /// One entry per row, so two rows pointing at the same target give two entries.
        /// </summary>
        protected List<IDocumentInfo> documentInfoFromFieldByDocumentID_fromOTOnly(IDocumentInfo Document, string partName, string fieldName, bool isDocumentRef, string TypeName4DocumentInfo)
        {

            List<IDocumentInfo> ret = new List<IDocumentInfo>();
            IFDFilter filter = FilterHelper.CreateSimpleFilter("DocumentID", FDFilter_operand.equal, Document.ID);
            filter.AddFilter(fieldName + "_ID", FDFilter_operand.not_null, null);

            DataView view = manager_.GetView(partName + "_DefView", filter);

            if (view == null || view.Count <= 0)
                return ret;

            foreach (DataRowView r in view)
            {

                if (r[fieldName] != null)
                {
                    if (isDocumentRef)
                    {
                        DocumentInfo di = new DocumentInfo((Guid)r[fieldName + "_ID"], TypeName4DocumentInfo, r[fieldName].ToString());
                        ret.Add(di);
                    }
                    else
                    {
                        MessageBox.Show("NO READY!!!");
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The in_block filter on PartView_ID gets a values list drawn from PARTVIEW (ID, where
        /// DocumentID equals this document's ID); each matching JournalSrc row yields its owning
        /// journal, so a journal with several such sources appears several times.
        /// </summary>
        public List<IDocumentInfo> JournalsList(IDocumentInfo Document)
        {
            List<IDocumentInfo> ret = new List<IDocumentInfo>();
            string part_name = "JournalSrc";

            FDFilter filter = new FDFilter(FDFilterGroup_operand.AND);
            filter.AddFilter("PartView_ID", FDFilter_operand.in_block, null).AddFilterValuesList("PARTVIEW", "ID", "DocumentID", FDFilter_operand.equal, Document.ID);

            DataView view = manager_.GetView(part_name + "_DefView", filter);

            if (view == null || view.Count <= 0)
                return ret;

            foreach (DataRowView r in view)
            {

                DocumentInfo di = new DocumentInfo((Guid)r["DocumentID"], "FDJournal", r["Document_Description"].ToString());
                ret.Add(di);

            }
            return ret;
        }

        /// <summary>
        /// Gathers filters per journal from three places: Filters_DefView rows with that Journal_ID
        /// (by RowID), the journal's DefaultFilter, and each source's TheDefaultFilter. A local
        /// dictionary keyed by ID keeps each filter once across all journals.
        /// </summary>
        public List<IDocumentInfo> FiltersList(List<IDocumentInfo> journalsList)
        {
            List<IDocumentInfo> ret = new List<IDocumentInfo>();
            Dictionary<Guid, IDocumentInfo> _filtersList = new Dictionary<Guid, IDocumentInfo>();

            foreach (IDocumentInfo docInfo in journalsList)
            {



                DataView view = manager_.GetView("Filters_DefView", FilterHelper.CreateSimpleFilter("Journal_ID", FDFilter_operand.equal, docInfo.ID));
                if (view != null && view.Count > 0)
                {

                    foreach (DataRowView r in view)
                    {

                        DocumentInfo di = new DocumentInfo((Guid)r["RowID"], "FDFilter", (string)r["Document_Description"]);

                        if (!_filtersList.ContainsKey(di.ID))
                        {

                            _filtersList.Add(di.ID, di);

                        }


                    }

                }


                // When the journal cannot be loaded the error is logged and the next journal is
                // processed, keeping filters already taken from the view.
                BELLERIA.BLL.Objects.FDJournal.Document d = (BELLERIA.BLL.Objects.FDJournal.Document)manager_.DocumentById(docInfo.TypeName, docInfo.ID, true);
                if (d == null)
                {
                    ErrorLog("Failed to load:" + docInfo.ToString());
                    continue;
                }
                // Only the first Journal row is consulted for the default filter.
                BELLERIA.BLL.Objects.FDJournal.Journal j = (BELLERIA.BLL.Objects.FDJournal.Journal)d.JournalCollection[0];
                if (j != null)
                {
                    // An empty GUID means no default filter is set, so the reference is skipped.
                    Guid FID = j.FIELD_DefaultFilter.DocumentID;
                    if (j.FIELD_DefaultFilter.DocumentID != Guid.Empty)
                    {
                        IDocumentInfo di = j.FIELD_DefaultFilter.DocumentInfo;
                        if (!_filtersList.ContainsKey(di.ID))
                        {

                            _filtersList.Add(di.ID, di);

                        }
                    }
                }
                // UnfilteredRows is walked so every source row is examined.
                foreach (BELLERIA.BLL.Objects.FDJournal.JournalSrc jsrc in d.JournalSrcCollection.UnfilteredRows)
                {
                    Guid fid = jsrc.FIELD_TheDefaultFilter.DocumentID;
                    if (jsrc.FIELD_TheDefaultFilter.DocumentID != Guid.Empty)
                    {
                        IDocumentInfo di = jsrc.FIELD_TheDefaultFilter.DocumentInfo;
                        if (!_filtersList.ContainsKey(di.ID))
                        {

                            _filtersList.Add(di.ID, di);

                        }
                    }
                }
            }
            ret.AddRange(_filtersList.Values);
            return ret;
        }

        /// <summary>
        /// PART rows of the object type whose Journal reference is set, returned as the referenced
        /// FDPartJournal entries.
        /// </summary>
        public List<IDocumentInfo> PartJournalList(IDocumentInfo Document)
        {
            return documentInfoFromFieldByDocumentID_fromOTOnly(Document, "PART", "Journal", true, "FDPartJournal");
        }

        /// <summary>
        /// Journals owning an FDPartJournal row whose Journal_ID equals the given part journal's
        /// ID.
        /// </summary>
        public List<IDocumentInfo> JornalFromPartJournalList(IDocumentInfo Document)
        {
            return documentInfoFromObjectRefered2Document(Document, "FDPartJournal", "Journal", true, "FDJournal");
        }

    }





    /// <summary>
    /// Event payload with a message and an error flag; App2XML always passes false for the flag.
    /// </summary>
    public class InfoEvent : EventArgs
    {
        public InfoEvent(string message, bool isError)
        {
            Message = message;
            IsError = isError;

        }

        public string Message { get; set; }
        public bool IsError { get; set; }
    }
}

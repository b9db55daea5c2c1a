/*
 * Provides the row-level lookup API of the document manager: single-row reads, localized re-reads,
 * row info and row path queries, plus forwards for saving, deleting, loading special fields and
 * reading row collections. Most public overloads only fill in defaults (the system language,
 * Guid.Empty, string.Empty, read-only true, a null filter) and drop the ExecutionResult of a
 * fuller overload that has an out parameter. The full readers share one sequence: check that the
 * session exists and is connected, validate the arguments, translate the language through
 * language_system_map, query the session with named parameters, and turn the returned pack into an
 * ExecutionResult. A row object is produced by loading the first returned data row into a row
 * template, a copy unless the caller supplies one, and then LoadSpecialFields runs on it.
 */
using System;
using System.Data;

using System.Linq;
using System.Reflection;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL
{
    public partial class DocumentManager : IDocumentManager, IEventable, BELLERIA.IFDCustomObjects, BELLERIA.BLL.Common.IFDLogger, System.IDisposable
    {
        #region выборка одной     row и её path 

        /// <summary>
        /// Forwards to the overload with an out parameter and drops its ExecutionResult, so callers
        /// see a failure only as a null row; the same pattern holds for every wrapper in this
        /// region.
        /// </summary>
        public Document.IRow GetOneRow(String language, Guid RowID, String TypeName, Guid DocumentID, String DocumentTypeName, bool readOnly)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return GetOneRow(language, RowID, TypeName, DocumentID, DocumentTypeName, readOnly, out execResult);
        }
        /// <summary>
        /// The result status is discarded, so a null return covers both an unknown row and a failed
        /// or refused query.
        /// </summary>
        public Document.IRowInfo GetRowInfo(String language, Guid RowID, String TypeName)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return GetRowInfo(language, RowID, TypeName, out execResult);
        }
        /// <summary>
        /// Passes String.Empty as the language, the same value the out-parameter overload of this
        /// shape passes.
        /// </summary>
        public Document.IRowInfo GetRowInfo(Guid RowID, String TypeName)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return GetRowInfo(String.Empty, RowID, TypeName, out execResult);
        }
        /// <summary>
        /// Returns whatever DataView the session path query gives back, or null when the session
        /// check or validation fails; the status is discarded.
        /// </summary>
        public System.Data.DataView GetRowPath(Guid RowID, String TypeName, Guid DocumentID, String DocumentTypeName)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return GetRowPath(RowID, TypeName, DocumentID, DocumentTypeName, out execResult);
        }
        /// <summary>
        /// readOnly defaults to true here.
        /// </summary>
        public Document.IRow GetRow(String language, Guid RowID, String TypeName, Guid DocumentID, String DocumentTypeName)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return GetRow(language, RowID, TypeName, DocumentID, DocumentTypeName, true, out execResult);
        }
        public Document.IRow GetRow(String language, Guid RowID, String TypeName, Guid DocumentID, String DocumentTypeName, bool readOnly)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return GetRow(language, RowID, TypeName, DocumentID, DocumentTypeName, readOnly, out execResult);
        }
        /// <summary>
        /// Uses the manager's language_system and passes Guid.Empty and string.Empty for the
        /// document, so the target overload receives no document context; readOnly defaults to
        /// true.
        /// </summary>
        public Document.IRow GetRow(Guid RowID, String TypeName)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return GetRow(language_system, RowID, TypeName, Guid.Empty, string.Empty, true, out execResult);
        }
        public Document.IRow GetRow(Guid RowID, String TypeName, bool readOnly)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return GetRow(language_system, RowID, TypeName, Guid.Empty, string.Empty, readOnly, out execResult);
        }
        /// <summary>
        /// Keeps the caller's document context but falls back to language_system and read-only.
        /// </summary>
        public Document.IRow GetRow(Guid RowID, String TypeName, Guid DocumentID, String DocumentTypeName)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return GetRow(language_system, RowID, TypeName, DocumentID, DocumentTypeName, true, out execResult);
        }
        public Document.IRow GetRow(Guid RowID, String TypeName, Guid DocumentID, String DocumentTypeName, bool readOnly)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return GetRow(language_system, RowID, TypeName, DocumentID, DocumentTypeName, readOnly, out execResult);
        }
        /// <summary>
        /// The caller picks the language; the document ID and document type name are left empty.
        /// </summary>
        public Document.IRow GetRow(String language, Guid RowID, String TypeName)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return GetRow(language, RowID, TypeName, Guid.Empty, string.Empty, true, out execResult);
        }
        public Document.IRow GetRow(String language, Guid RowID, String TypeName, bool readOnly)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return GetRow(language, RowID, TypeName, Guid.Empty, string.Empty, readOnly, out execResult);
        }

        #endregion //дополнительные   для работы с row и её path.

        #region выборка коллекции row 

        /// <summary>
        /// Passes a null filter, so the full overload receives no filter condition.
        /// </summary>
        public System.Data.DataView RowCollectionByDocument(string RowsName, BELLERIA.BLL.Document.IDocument Document,
            BELLERIA.BLL.Document.IRow ParentRow, BELLERIA.BLL.Document.IRow ParentTreeRow, bool IsTree)
        {
            return RowCollectionByDocument(RowsName, Document, ParentRow, ParentTreeRow, IsTree, null);
        }
        public System.Data.DataView RowCollectionByDocument(string RowsName, BELLERIA.BLL.Document.IDocument Document,
            BELLERIA.BLL.Document.IRow ParentRow, BELLERIA.BLL.Document.IRow ParentTreeRow, bool IsTree, BELLERIA.IFDFilter Filter)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return RowCollectionByDocument(RowsName, Document, ParentRow, ParentTreeRow, IsTree, Filter, out execResult);
        }
        #endregion //выборка коллекции 

        #region сохранение rows

        /// <summary>
        /// The save wrappers report only the boolean from their out-parameter counterparts; the
        /// details of a failure are lost.
        /// </summary>
        public bool RowCollectionSave(Document.IRowCollection rows)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return RowCollectionSave(rows, out execResult);
        }
        public bool RowSave(Document.IRow row)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return RowSave(row, out execResult);
        }

        public bool RowSave(Document.IRow row, String Lang)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return RowSave(row, Lang, out execResult);
        }
        public bool RowSave(Document.IRow row, String Lang, bool Default)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return RowSave(row, Lang, Default, out execResult);
        }
        #endregion //сохранение rows


        #region специальные дочитки
        public bool LoadSpecialFields(Document.IRow row)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return LoadSpecialFields(row, out execResult);
        }
        /// <summary>
        /// Routes to the private loadPartialField with false as its last argument and discards the
        /// ExecutionResult it produces.
        /// </summary>
        public bool LoadPartialField(Document.IRow row, Document.IField field)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return loadPartialField(row, field, out execResult, false);
        }
        #endregion специальные дочитки

        #region Функции удаления
        public bool RowDelete(Document.IRow row)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return RowDelete(row, out execResult);
        }
        

        #region создание локализованной версии row

        /// <summary>
        /// template may be null; the out-parameter overload then builds the row from the source
        /// document's template.
        /// </summary>
        public Document.IRow RowGetLocalized(String language, Document.IRow source, Document.IRow template)
        {
            BELLERIA.Common.ExecutionResult execResult = null;
            return RowGetLocalized(language, source, template, out execResult);
        }

        #endregion


        #endregion


        #region выборка одной     row

        /// <summary>
        /// Re-reads the stored data of an existing row in the given language and loads it into a
        /// row object: into template itself when one is given, otherwise into a fresh copy of the
        /// row template of source's document. Returns null on a missing session, null source,
        /// missing row or failed query, each time with execResult set.
        /// </summary>
        public Document.IRow RowGetLocalized(string language, Document.IRow source, Document.IRow template, out BELLERIA.Common.ExecutionResult execResult)
        {
            // Checked before anything touches session; a null or disconnected session yields
            // ERROR_SESSION_IS_NULL_CODE and no query is run.
            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                    BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL));
                execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);
                return null;
            }

            if (source == null)
            {
                Error(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                    String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "source==null")));
                execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "source==null"));
                return null;
            }

            // Translates a caller-facing language name to its system name when the map has an
            // entry; unmapped names are sent to the session as given.
            if (this.language_system_map.ContainsKey(language))
            {
                language = this.language_system_map[language];
            }

            // The query keys the row by its ID and its type name (PART) and asks for the values in
            // the mapped language.
            FDParameterCollection pars = new FDParameterCollection();
            pars.Add(new FDParameter("ROWID", System.Data.DbType.Guid, source.ID, ParameterDirection.Input));
            pars.Add(new FDParameter("PART", System.Data.DbType.String, source.TypeName, ParameterDirection.Input));
            pars.Add(new FDParameter("FDLNGSystemName", System.Data.DbType.String, language, ParameterDirection.Input));
            // The cast requires the session's GetOneRow to return an ExecutionResultDataView;
            // pack.Result holds the matching data rows.
            BELLERIA.Common.ExecutionResultDataView pack = (BELLERIA.Common.ExecutionResultDataView)session.GetOneRow(pars);


            // No data rows means the row is not stored; here this is logged as Information,
            // whereas GetOneRow logs it as an Error, and ERROR_ROW_DOES_NOT_PERSISTS_CODE is
            // returned.
            if (pack.Result.Count <= 0)
            {
                Information(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                    BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_ROW_DOES_NOT_PERSISTS));
                execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_ROW_DOES_NOT_PERSISTS_CODE, BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_ROW_DOES_NOT_PERSISTS);
                return null;
            }
            else
            {
                // With rows present, the status of the query itself decides; a failed pack returns
                // null with its status copied into execResult.
                execResult = BELLERIA.Common.ExecutionResult.FromExecutionResult((BELLERIA.Common.ExecutionResult)pack);
                if (execResult.Success)
                {
                    Document.IRow Result_Temp = null;

                    // A supplied template is loaded into directly, not copied, so the caller's
                    // object is changed and is the one returned.
                    Result_Temp = template;

                    // Without a template, the source document's template for the row type is
                    // copied, so the shared template itself never receives row data.
                    if (Result_Temp == null)
                    {
                        Document.IRow row_instance = (source.Document.GetRowTemplate(source.TypeName));
                        // The copy has to be a Document.Row for this cast to succeed.
                        Result_Temp = (Document.Row)(row_instance.Copy());
                    }
                    // Only the first data row is loaded, even if the query returns more than one.
                    Result_Temp.LoadFrom(pack.Result[0], language, true);

                    // LoadSpecialFields overwrites execResult, and the row is returned whatever
                    // that call reports, so callers see the special-field status rather than the
                    // query status.
                    LoadSpecialFields(Result_Temp, out execResult);

                    return Result_Temp;
                }
                else
                    return null;
            }

        }
        /// <summary>
        /// Loads one row of a document after a permission check: validates the session and all four
        /// identifiers, gets the document from the cache or, when the cache has none, builds an
        /// empty document object after an effective-ACL read check, then queries the row data and
        /// loads it into a copy of that document's template for TypeName.
        /// </summary>
        public Document.IRow GetOneRow(String language, Guid RowID, String TypeName, Guid DocumentID, String DocumentTypeName, bool readOnly, out BELLERIA.Common.ExecutionResult execResult)
        {
            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                    BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL));
                execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);
                return null;
            }

            // Guid.Empty counts as a missing ID and blank or whitespace names count as missing;
            // only the first missing argument, in the order TypeName, DocumentTypeName, RowID,
            // DocumentID, is logged and reported, always with the "==null" label.
            if (string.IsNullOrWhiteSpace(TypeName) || string.IsNullOrWhiteSpace(DocumentTypeName)
                || RowID.Equals(Guid.Empty) || DocumentID.Equals(Guid.Empty))
            {
                if (string.IsNullOrWhiteSpace(TypeName))
                {
                    Error(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                        String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName==null")));

                    execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName==null"));
                }
                else if (string.IsNullOrWhiteSpace(DocumentTypeName))
                {
                    Error(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                        String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "DocumentTypeName==null")));
                    execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "DocumentTypeName==null"));
                }
                else if (RowID.Equals(Guid.Empty))
                {
                    Error(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                        String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowID==null")));
                    execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowID==null"));
                }
                else
                {
                    Error(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                        String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "DocumentID==null")));
                    execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "DocumentID==null"));
                }

                return null;
            }



            //Начинаем читать row
            Document.IDocument doc = loadDocumentFromCache(DocumentID, out execResult);

            // The ACL read and the document creation run only when the cache returned no document
            // and reported success; this method does not read the ACL again for a cached document.
            if (doc == null && execResult.Success)
            {
                //Читаем ACL в режиме effective

                IACLItem acl_doc = DocumentACLReadEffective(DocumentID, DocumentTypeName, out execResult);
                // A failed ACL read returns null and leaves the ACL call's own execResult for the
                // caller.
                if (!execResult.Success)
                {
                    return null;
                }

                // Read permission in the effective ACL is required; without it the row data is
                // never queried.
                if (!acl_doc.Read)
                {
                    Error(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                        BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_INSUFFICIENT_PERMISSION));
                    execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_INSUFFICIENT_PERMISSION_CODE, BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_INSUFFICIENT_PERMISSION);
                    return null;

                }

                // Builds an empty document object of DocumentTypeName, which here serves as the
                // source of the row template; all three flags are passed as false.
                doc = createDocumentObject(DocumentTypeName, false, false, false);
                if (doc == null)
                {
                    Error(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                        String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_UNABLECRATE_ASSEMBLY_DESCRIPTION, DocumentTypeName)));
                    execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_UNABLECRATE_ASSEMBLY_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_UNABLECRATE_ASSEMBLY_DESCRIPTION, DocumentTypeName));
                    return null;
                }

                // Attaches the effective ACL read above to the newly built document object.
                doc.SetPermissions(acl_doc);
            }

           


           

            // Same language translation as in RowGetLocalized, done only after the permission
            // check has passed.
            if (this.language_system_map.ContainsKey(language))
            {
                language = this.language_system_map[language];
            }
            FDParameterCollection pars = new FDParameterCollection();
            pars.Add(new FDParameter("ROWID", System.Data.DbType.Guid, RowID, ParameterDirection.Input));
            pars.Add(new FDParameter("PART", System.Data.DbType.String, TypeName, ParameterDirection.Input));
            pars.Add(new FDParameter("FDLNGSystemName", System.Data.DbType.String, language, ParameterDirection.Input));
            BELLERIA.Common.ExecutionResultDataView pack = (BELLERIA.Common.ExecutionResultDataView)session.GetOneRow(pars);

            // Unlike RowGetLocalized, a missing row is logged here as an Error.
            if (pack.Result.Count <= 0)
            {
                Error(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                    BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_ROW_DOES_NOT_PERSISTS));
                execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_ROW_DOES_NOT_PERSISTS_CODE, BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_ROW_DOES_NOT_PERSISTS);
                return null;
            }
            else
            {
                execResult = BELLERIA.Common.ExecutionResult.FromExecutionResult((BELLERIA.Common.ExecutionResult)pack);
                if (execResult.Success)
                {
                    // The template comes from the cached or newly built document and is copied, so
                    // the document's own template keeps no row values.
                    Document.IRow Result_Temp = (doc.GetRowTemplate(TypeName));
                    Document.Row Result = (Document.Row)Result_Temp.Copy();
                    Result.LoadFrom(pack.Result[0], language, true);

                    // The returned row does not depend on LoadSpecialFields succeeding; execResult
                    // ends up holding that call's result.
                    LoadSpecialFields(Result, out execResult);

                    return Result;
                }
                else
                    return null;
            }
        }
        #endregion выборка одной     row


        #region выборка path row и её остальн. атрибутов

        /// <summary>
        /// Looks up brief information about a row by querying the TypeName view with a RowID
        /// filter, with no document or ACL step. Returns null when the session, TypeName or RowID
        /// check fails or when no row matches.
        /// </summary>
        public Document.IRowInfo GetRowInfo(string language, Guid RowID, String TypeName, out BELLERIA.Common.ExecutionResult execResult)
        {
            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                    BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL));
                execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);
                return null;
            }

            // TypeName is checked first, so when both values are missing only the TypeName error
            // is reported.
            if (string.IsNullOrWhiteSpace(TypeName) || RowID.Equals(Guid.Empty))
            {
                if (string.IsNullOrWhiteSpace(TypeName))
                {
                    Error(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                        String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName==null")));

                    execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName==null"));
                }
                else
                {
                    Error(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                        String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowID==null")));
                    execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowID==null"));
                }

                return null;
            }


            // An equality filter on the RowID column; the view named by TypeName is queried with
            // it.
            BELLERIA.IFDFilter filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("RowID", FDFilter_operand.equal, RowID);
            BELLERIA.Common.ExecutionResultDataView pack = session.RowView(TypeName, filter);

            // execResult is set from the query before the row count is checked, so an empty result
            // returns null while execResult can still report success.
            execResult = BELLERIA.Common.ExecutionResult.FromExecutionResult((BELLERIA.Common.ExecutionResult)pack);

            if (pack.Result != null && pack.Result.Count > 0)
            {
                RowInfo result = new RowInfo();

                result.ID = RowID;
                result.TypeName = TypeName;

                // Values are read from the first data row only and converted with ToString, so a
                // DBNull column becomes an empty string.
                result.Brief = pack.Result[0]["Row_Description"].ToString();
                result.DocumentTypeName = pack.Result[0]["Document_TypeName"].ToString();
                // DocumentID arrives as text and goes through safeGetGuid rather than a direct
                // cast to Guid.
                result.DocumentID = safeGetGuid(pack.Result[0]["DocumentID"].ToString());
                result.DocumentBrief = pack.Result[0]["Document_Description"].ToString();

                return result;
            }
            else
                return null;
        }

        /// <summary>
        /// Equivalent to calling the four-argument overload with String.Empty as the language.
        /// </summary>
        public Document.IRowInfo GetRowInfo(Guid RowID, String TypeName, out BELLERIA.Common.ExecutionResult execResult)
        {
            return GetRowInfo(String.Empty, RowID, TypeName, out execResult);
        }

        /// <summary>
        /// Asks the session for the path of a row within its document, using the same four-way
        /// validation as GetOneRow; the DataView from the session is returned as it is.
        /// </summary>
        public System.Data.DataView GetRowPath(Guid RowID, String TypeName, Guid DocumentID, String DocumentTypeName, out BELLERIA.Common.ExecutionResult execResult)
        {
            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                    BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL));
                execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);
                return null;
            }

            if (string.IsNullOrWhiteSpace(TypeName) || string.IsNullOrWhiteSpace(DocumentTypeName)
                || RowID.Equals(Guid.Empty) || DocumentID.Equals(Guid.Empty))
            {
                if (string.IsNullOrWhiteSpace(TypeName))
                {
                    Error(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                        String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName==null")));

                    execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName==null"));
                }
                else if (string.IsNullOrWhiteSpace(DocumentTypeName))
                {
                    Error(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                        String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "DocumentTypeName==null")));
                    execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "DocumentTypeName==null"));
                }
                else if (RowID.Equals(Guid.Empty))
                {
                    Error(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                        String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowID==null")));
                    execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowID==null"));
                }
                else
                {
                    Error(new FDLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name,
                        String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "DocumentID==null")));
                    execResult = new BELLERIA.Common.ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "DocumentID==null"));
                }

                return null;
            }


            // The parameter names differ from the single-row query: ID, RTN, DocumentID and DTN.
            FDParameterCollection pars = new FDParameterCollection();

            pars.Add(new FDParameter("ID", DbType.Guid, RowID, ParameterDirection.Input));
            pars.Add(new FDParameter("RTN", DbType.String, TypeName, ParameterDirection.Input));
            pars.Add(new FDParameter("DocumentID", DbType.Guid, DocumentID, ParameterDirection.Input));
            pars.Add(new FDParameter("DTN", DbType.String, DocumentTypeName, ParameterDirection.Input));

            // No cast is needed here, because GetRowPath is assigned directly to an
            // ExecutionResultDataView.
            BELLERIA.Common.ExecutionResultDataView pack = session.GetRowPath(pars);
            execResult = BELLERIA.Common.ExecutionResult.FromExecutionResult((BELLERIA.Common.ExecutionResult)pack);


            // pack.Result is returned without a row count or success check, so callers should read
            // execResult alongside it.
            return pack.Result;
        }
        #endregion  выборка path row и её остальн. атрибутов

        /// <summary>
        /// Fills in readOnly as true and passes the caller's execResult through.
        /// </summary>
        public Document.IRow GetRow(String language, Guid RowID, String TypeName, Guid DocumentID, String DocumentTypeName, out BELLERIA.Common.ExecutionResult execResult)
        {
            return GetRow(language, RowID, TypeName, DocumentID, DocumentTypeName, true, out execResult);
        }
       
    }

}

/*
 * Loads single rows and row collections for documents through the connected session, and saves
 * rows back. GetRow first tries the row cache of a document that is already cached. Failing that,
 * it asks the session for the path from the owning document down to the row, opens that document
 * and walks the chain of child row collections, briefly clearing any raw filter that hides a row
 * and restoring it afterwards. RowCollectionByDocument and RowByDocument build parameter
 * collections for session queries; before that, placeholder tokens in a filter are replaced by the
 * current user or the server time. The save methods pick a language and a flag for each row and
 * pass them on to RowSave.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA;
using BELLERIA.Resources.FD.BLL.DocumentManager;
using System.Reflection;
using System.Linq;
using BELLERIA.BLL.Common;
using BELLERIA.Common;

namespace BELLERIA.BLL
{
    /// <summary>
    /// Implementation of DocumentManager class
    /// </summary>
    public partial class DocumentManager : IDocumentManager
    {
        #region IDocumentManager Members

        #region IDocumentManager Members


        /// <summary>
        /// Gets the row.
        /// </summary>
        /// <param name="language">The language.</param>
        /// <param name="RowID">The row ID.</param>
        /// <param name="TypeName">Name of the type.</param>
        /// <param name="DocumentID">The document ID.</param>
        /// <param name="DocumentTypeName">Name of the document type.</param>
        /// <param name="readOnly">if set to <c>true</c> [read only].</param>
        /// <param name="execResult">The exec result.</param>
        /// <returns>IRow.</returns>
        public IRow GetRow(string language, Guid RowID, string TypeName, Guid DocumentID, string DocumentTypeName, bool readOnly, out ExecutionResult execResult)
        {
            // The session is checked before any argument, so with a null or disconnected session
            // the caller gets ERROR_SESSION_IS_NULL and a null row even if TypeName or RowID is
            // also missing.
            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
                return null;
            }
            else if (string.IsNullOrWhiteSpace(TypeName) || RowID.Equals(Guid.Empty))
            {
                // TypeName is tested before RowID. For example, TypeName "" with RowID Guid.Empty
                // reports only the "TypeName==null" message.
                if (string.IsNullOrWhiteSpace(TypeName))
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName==null"));
                }
                else
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowID==null")));
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowID==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowID==null"));
                }
                return null;
            }
            else
            {
                #region CACHED??

                // The cache shortcut is tried only when a document ID is supplied. With
                // Guid.Empty, which all the shorter overloads pass, the method goes straight to
                // the server path lookup.
                if (!DocumentID.Equals(Guid.Empty))
                {
                    // loadDocumentFromCache sets execResult. A null document with a successful
                    // result falls through to the path lookup, while a failed result ends the
                    // method at the else branch below.
                    IDocument LoadDoc = loadDocumentFromCache(DocumentID, out execResult);
                    if (LoadDoc != null && execResult.Success)
                    {
                        // Only a cached document that implements IRowCache and has RowCacheEnabled
                        // set can answer from memory. Any other cached document falls through to
                        // the path lookup.
                        if (LoadDoc is IRowCache && (LoadDoc as IRowCache).RowCacheEnabled)
                        {
                            bool vRead = true;
                            // A lock is attempted only when the cached document is read only but
                            // the caller asked for write access. If tryLockReadOnly fails, the
                            // call ends with ERROR_DOCUMENT_READONLY instead of handing out a row
                            // the caller can't edit.
                            if (LoadDoc.ReadOnly && !readOnly)
                            {
                                vRead = tryLockReadOnly(LoadDoc);
                            }
                            else
                            {
                                vRead = true;
                            }
                            if (vRead)
                            {
                                // A cache miss is not an error. Control continues to the server
                                // path lookup, and execResult still holds the successful result
                                // from loadDocumentFromCache.
                                IRow row = (LoadDoc as IRowCache).RowCacheGetRow(TypeName, RowID);
                                if (row != null)
                                {
                                    return row;
                                }
                            }
                            else
                            {
                                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_DOCUMENT_READONLY));
                                execResult = new ExecutionResult(false, ERROR_DOCUMENT_READONLY_CODE, string.Format(Resource.ERROR_DOCUMENT_READONLY));
                                return null;
                            }
                        }
                    }
                    else if (!execResult.Success)
                    {
                        return null;
                    }


                }
                #endregion


                #region If this row is not in this document or it doesn't have a document we need to build a tree


                // The session answers with a row path read by column name. The first entry must
                // describe the owning document, and the entries marked GETROW_RESULTTYPE_ROW
                // describe each row from the top level down to the requested one.
                FDParameterCollection parameters = new FDParameterCollection();
                parameters.Add(new FDParameter("ID", DbType.Guid, RowID, ParameterDirection.Input));
                parameters.Add(new FDParameter("RTN", DbType.String, TypeName, ParameterDirection.Input));
                parameters.Add(new FDParameter("DocumentID", DbType.Guid, DocumentID, ParameterDirection.Input));
                parameters.Add(new FDParameter("DTN", DbType.String, DocumentTypeName, ParameterDirection.Input));
                ExecutionResultDataView getRowPathResult = session.GetRowPath(parameters);

                // A null or empty path skips the whole walk and ends in the generic
                // ERROR_MANAGER_UNKNOWN result at the bottom of the method.
                if (getRowPathResult.Result != null && getRowPathResult.Result.Count > 0)
                {


                    /*
                     * Create load tree by
                     *      LoadDocument
                     *      For each Type
                     *          Load RowCollection by TypeName '
                     * Fill Row by id   as  GETROW_ID
                     * Fill Row by typename   as    GETROW_TYPENAME
                    */


                    // Create Document And Full the chain
                    if (getRowPathResult.Result[0]["GETROW_RESULTTYPE"].ToString() != "GETROW_RESULTTYPE_DOCUMENT"
                        || getRowPathResult.Result[0]["GETROW_ID"].ToString().Length <= 0
                        || getRowPathResult.Result[0]["GETROW_TYPENAME"].ToString().Length <= 0)
                    {
                        // The first path entry must be of document type and carry a non-empty ID
                        // and type name. Without them the owning document can't be opened, so the
                        // method fails here.
                        Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_MANAGER_UNKNOWN));
                        execResult = new ExecutionResult(false, ERROR_MANAGER_UNKNOWN_CODE, Resource.ERROR_MANAGER_UNKNOWN);
                        return null;
                    }



                    // The document ID comes back as text in GETROW_ID and is turned into a Guid
                    // before the document is loaded by type name and ID.
                    Guid DocumentIDguid = safeGetGuid(getRowPathResult.Result[0]["GETROW_ID"].ToString());


                    IDocument doc;
                    // The two branches differ only in the third argument, which carries readOnly
                    // to documentByID. In both, a failed execResult ends the method with null.
                    if (readOnly)
                    {
                        doc = documentByID(getRowPathResult.Result[0]["GETROW_TYPENAME"].ToString(), DocumentIDguid, true, false, false, language, out execResult);
                        if (!execResult.Success) return null;
                    }
                    else
                    {
                        doc = documentByID(getRowPathResult.Result[0]["GETROW_TYPENAME"].ToString(), DocumentIDguid, false, false, false, language, out execResult);
                        if (!execResult.Success) return null;
                    }

                    // documentByID may report success yet return no document. That case is treated
                    // as the generic unknown error.
                    if (doc == null)
                    {
                        Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_MANAGER_UNKNOWN));
                        execResult = new ExecutionResult(false, ERROR_MANAGER_UNKNOWN_CODE, Resource.ERROR_MANAGER_UNKNOWN);
                        return null;
                    }

                    // Start from Document
                    IPieceCollection parent = ((IPieceCollection)doc);

                    // Create each row in chain and load any non existing rows by Filter for provide correct order
                    IRow currentrow = null;


                    // These are parallel lists: index i holds a collection whose RawFilter was
                    // cleared during the walk and the filter text it had, so both can be put back
                    // together later.
                    ArrayList rawfilters = new ArrayList();
                    ArrayList laststoredrows = new ArrayList();
                    // Each ROW entry moves down one level. The collection named GETROW_TYPENAME is
                    // taken from the current parent, the row with GETROW_ID is found in it, and
                    // that row becomes the parent. For example, with document D, row A of "Orders"
                    // and row B of "Lines", the walk goes D, then D's Orders, then A, then A's
                    // Lines, then B.
                    foreach (DataRowView row in getRowPathResult.Result)
                    {
                        // The result type is read here by column position (index 1), not by name.
                        // Entries with any other value, including the leading document entry, are
                        // skipped without changing parent.
                        if (row[1].ToString() == "GETROW_RESULTTYPE_ROW")
                        {
                            IRowCollection childs = parent.PieceByKey(row["GETROW_TYPENAME"].ToString());
                            if (childs == null)
                            {
                                // Filters cleared earlier in the walk are restored before each
                                // early return, so a failure does not leave collections
                                // unfiltered.
                                restoreRawFilters(laststoredrows, rawfilters);
                                Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_MANAGER_UNKNOWN));
                                execResult = new ExecutionResult(false, ERROR_MANAGER_UNKNOWN_CODE, Resource.ERROR_MANAGER_UNKNOWN);
                                return null;
                            }

                            currentrow = null;
                            // The first lookup uses the Guid and a true flag. If it yields
                            // nothing, the row may be hidden by the collection's raw filter, which
                            // the block below handles.
                            currentrow = childs[(Guid)(row["GETROW_ID"]), true];
                            if (currentrow == null)
                            {
                                //Not Loaded
                                string rawfilter = childs.RawFilter;
                                // The filter is cleared and ResetFilter is called only when the
                                // filter is non-empty, so the string-ID lookup can reach rows the
                                // filter was hiding. Only those collections are recorded for
                                // restoring.
                                if (rawfilter.Length > 0)
                                {
                                    childs.RawFilter = string.Empty;

                                    childs.ResetFilter();
                                }
                                currentrow = childs[row["GETROW_ID"].ToString()];
                                if (rawfilter.Length > 0)
                                {
                                    laststoredrows.Add(childs);
                                    rawfilters.Add(rawfilter);
                                }
                            }

                            // The row is still missing even with no filter, so the path can't be
                            // followed. Saved filters are restored before failing.
                            if (currentrow == null)
                            {
                                restoreRawFilters(laststoredrows, rawfilters);
                                Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_MANAGER_UNKNOWN));
                                execResult = new ExecutionResult(false, ERROR_MANAGER_UNKNOWN_CODE, Resource.ERROR_MANAGER_UNKNOWN);
                                return null;
                            }


                            // The found row becomes the parent of the next level. The explicit
                            // cast throws InvalidCastException if the row does not also implement
                            // IPieceCollection.
                            parent = ((IPieceCollection)currentrow);
                        }
                    }

                    // Filters are restored in reverse order of clearing, deepest collection first.
                    // For example, if Orders and then Lines were cleared, Lines (index 1) is
                    // restored before Orders (index 0).
                    if (laststoredrows.Count > 0)
                    {
                        for (int r = laststoredrows.Count; r > 0; r--)
                        {
                            IRowCollection rows = (IRowCollection)laststoredrows[r - 1];
                            //Restore
                            rows.RawFilter = (string)rawfilters[r - 1];
                        }
                        rawfilters.Clear();
                        laststoredrows.Clear();
                        rawfilters = null;
                        laststoredrows = null;
                    }

                    // Success needs the walk to end on a row whose ID equals the requested RowID.
                    // If the path had no ROW entries, currentrow stays null and the method falls
                    // through to the unknown error.
                    if (currentrow != null)
                    {
                        if (currentrow.ID.Equals(RowID))
                        {
                            execResult = new ExecutionResult(true);
                            return currentrow;
                        }
                    }
                }
                #endregion

                // Reached when the path is empty, contains no row entries, or ends on a row with a
                // different ID.
                Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_MANAGER_UNKNOWN));
                execResult = new ExecutionResult(false, ERROR_MANAGER_UNKNOWN_CODE, Resource.ERROR_MANAGER_UNKNOWN);

                return null;
            }
        }


        /// <summary>
        /// The short overloads fill in defaults: language_system for the language, Guid.Empty as
        /// DocumentID (which skips the cache step), "" as DocumentTypeName, and readOnly true
        /// unless given.
        /// </summary>
        public IRow GetRow(Guid RowID, string TypeName, out ExecutionResult execResult)
        {
            return GetRow(this.language_system, RowID, TypeName, Guid.Empty, "", true, out execResult);
        }
        public IRow GetRow(Guid RowID, string TypeName, bool readOnly, out ExecutionResult execResult)
        {
            return GetRow(this.language_system, RowID, TypeName, Guid.Empty, "", readOnly, out execResult);
        }
        public IRow GetRow(Guid RowID, string TypeName, Guid DocumentID, string DocumentTypeName, out ExecutionResult execResult)
        {
            return GetRow(this.language_system, RowID, TypeName, DocumentID, DocumentTypeName, true, out execResult);

        }
        public IRow GetRow(Guid RowID, string TypeName, Guid DocumentID, string DocumentTypeName, bool readOnly, out ExecutionResult execResult)
        {

            return GetRow(this.language_system, RowID, TypeName, DocumentID, DocumentTypeName, readOnly, out execResult);


        }
        /// <summary>
        /// These overloads take the caller's language but still pass Guid.Empty and "", so they too
        /// always go through the server path lookup.
        /// </summary>
        public IRow GetRow(string language, Guid RowID, string TypeName, out ExecutionResult execResult)
        {
            return GetRow(language, RowID, TypeName, Guid.Empty, "", true, out execResult);
        }
        public IRow GetRow(string language, Guid RowID, string TypeName, bool readOnly, out ExecutionResult execResult)
        {
            return GetRow(language, RowID, TypeName, Guid.Empty, "", readOnly, out execResult);
        }

        #endregion

        #region IDocumentManager Members

        /// <summary>
        /// RowCollectionByDocument
        /// </summary>
        /// <param name="RowsName"></param>
        /// <param name="Document"></param>
        /// <param name="ParentRow"></param>
        /// <param name="ParentTreeRow"></param>
        /// <param name="IsTree"></param>
        /// <param name="execResult"></param>
        /// <returns></returns>
        public DataView RowCollectionByDocument(string RowsName, IDocument Document, IRow ParentRow, IRow ParentTreeRow, bool IsTree, out ExecutionResult execResult)
        {
            // A null filter is passed on, and prepareFilter returns at once for null, so only the
            // query parameters restrict the result.
            return RowCollectionByDocument(RowsName, Document, ParentRow, ParentTreeRow, IsTree, null, out execResult);
        }

        /// <summary>
        /// RowCollectionByDocument
        /// </summary>
        /// <param name="RowsName"></param>
        /// <param name="Document"></param>
        /// <param name="ParentRow"></param>
        /// <param name="ParentTreeRow"></param>
        /// <param name="IsTree"></param>
        /// <param name="execResult"></param>
        /// <param name="Filter"></param>
        /// <returns></returns>
        public DataView RowCollectionByDocument(string RowsName, IDocument Document, IRow ParentRow, IRow ParentTreeRow, bool IsTree, IFDFilter Filter, out ExecutionResult execResult)
        {
            // Extra verbose logging runs only when ATTR_LOGDebugExtraData is set. The
            // null-conditional reads keep a null Document or parent row from throwing before
            // validation.
            if (ATTR_LOGDebugExtraData)
            {
                Verbose(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, MethodBase.GetCurrentMethod().DeclaringType.FullName + "." + MethodBase.GetCurrentMethod().Name + " " + RowsName)
                  .AddParameter("RowsName", RowsName)
                  .AddParameter("DocumentID", Document?.DocumentID)
                  .AddParameter("ParentRowID", ParentRow?.ID)
                  .AddParameter("ParentTreeRowID", ParentTreeRow?.ID)
                  .AddParameter("IsTree", IsTree)
                  );
            }

            // As in GetRow, the session check comes first and returns a null view with
            // ERROR_SESSION_IS_NULL.
            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
                return null;
            }
            else if (RowsName == null || string.IsNullOrWhiteSpace(RowsName) || Document == null)
            {
                // RowsName is tested before Document. When both are missing, only the
                // "RowsName==null" message is reported.
                if (string.IsNullOrWhiteSpace(RowsName))
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowsName==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowsName==null"));
                }
                else
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "Document==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "Document==null"));
                }
                return null;
            }
            else
            {
                // prepareFilter changes the caller's filter object in place. Once a token has been
                // replaced it is no longer a matching string, so a later pass over the same filter
                // leaves it unchanged.
                prepareFilter(Filter);
                FDParameterCollection parameters = new FDParameterCollection();



                // The fifth argument gives the parameter size: 38 for this ID, 128 for the type
                // names, 255 for the language name.
                parameters.Add(new FDParameter("DocumentID", DbType.Guid, Document.DocumentID, ParameterDirection.Input, 38));

                Guid ParentRowGUID = Guid.Empty;
                Guid ParentRowTreeGUID = Guid.Empty;

                parameters.Add(new FDParameter("DTN", DbType.String, Document.TypeName, ParameterDirection.Input, 128));
                parameters.Add(new FDParameter("RTN", DbType.String, RowsName, ParameterDirection.Input, 128));
                // ParentRowID is always sent, as null when there is no parent row. The ID is
                // rebuilt from its string form, so ParentRow.ID.ToString() must be GUID text, or
                // the Guid constructor throws FormatException.
                if (ParentRow != null)
                {
                    ParentRowGUID = new Guid(ParentRow.ID.ToString());
                    parameters.Add(new FDParameter("ParentRowID", DbType.Guid, ParentRowGUID, ParameterDirection.Input));
                }
                else
                {
                    parameters.Add(new FDParameter("ParentRowID", DbType.Guid, null, ParameterDirection.Input));
                }
                // ParentTreeRowID is sent only for tree queries. A non-tree call omits the
                // parameter entirely rather than passing null.
                if (IsTree)
                {
                    if (ParentTreeRow != null)
                    {
                        Guid ParentRowTreeGUIDLocal = new Guid(ParentTreeRow.ID.ToString());
                        parameters.Add(new FDParameter("ParentTreeRowID", DbType.Guid, ParentRowTreeGUIDLocal, ParameterDirection.Input));
                    }
                    else
                    {
                        parameters.Add(new FDParameter("ParentTreeRowID", DbType.Guid, null, ParameterDirection.Input));
                    }
                }

                // The language name is added only when the document has a non-blank
                // SystemLanguage. Otherwise no language parameter reaches the session.
                if (!string.IsNullOrWhiteSpace(Document.SystemLanguage))
                {
                    parameters.Add(new FDParameter("FDLNGSystemName", DbType.String, Document.SystemLanguage, ParameterDirection.Input, 255));
                }

                prepareFilter(Filter);

                // The filter is handed to the session separately from the parameter collection,
                // after its placeholders have been replaced.
                ExecutionResultDataView output = session.RowCollectionByDocument(parameters, Filter);
                execResult = ExecutionResult.FromExecutionResult(output);

                if (output.Result != null)
                {
                    // The view is sorted by Changed only when that column exists, so result sets
                    // without it keep the order the session returned.
                    if (output.Result.Table.Columns.Contains("Changed"))
                    {
                        output.Result.Sort = "Changed";
                    }
                }

                // The view may be null, with the failure carried in execResult as copied from the
                // session output.
                return output.Result;
            }
        }

        public DataRowView RowByDocument(string RowsName, IDocument Document, Guid RowID, out ExecutionResult execResult)
        {
            // Debug-only logging, as in RowCollectionByDocument.
            if (ATTR_LOGDebugExtraData)
            {
                Verbose(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, MethodBase.GetCurrentMethod().DeclaringType.FullName + "." + MethodBase.GetCurrentMethod().Name + " " + RowsName)
                .AddParameter("RowsName", RowsName)
                .AddParameter("DocumentID", Document?.DocumentID)
                .AddParameter("RowID", RowID)
                );
            }

            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
                return null;
            }
            else if (string.IsNullOrWhiteSpace(RowsName) || Document == null || RowID.Equals(Guid.Empty))
            {
                // Missing arguments are reported in a fixed order: RowsName, then RowID, then
                // Document, with one message per call.
                if (string.IsNullOrWhiteSpace(RowsName))
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowsName==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowsName==null"));

                }
                else if (RowID.Equals(Guid.Empty))
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowID==Guid.Empty")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowID==Guid.Empty"));

                }
                else
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "Document==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "Document==null"));

                }
                return null;
            }
            else if (Document.Permissions.Deny_Read)
            {
                // A document whose permissions deny reading blocks the fetch. The document
                // description is logged along with ERROR_INSUFFICIENT_PERMISSION.
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_INSUFFICIENT_PERMISSION)
                    .AddParameter("Description", Document.Description)
                    );
                execResult = new ExecutionResult(false, ERROR_INSUFFICIENT_PERMISSION_CODE, Resource.ERROR_INSUFFICIENT_PERMISSION);
                return null;

            }
            else
            {



                FDParameterCollection parameters = new FDParameterCollection();



                // Only the row ID is sent to GetOneRow. RowsName and Document serve only for
                // validation, the permission check and logging.
                parameters.Add(new FDParameter("ID", DbType.Guid, RowID, ParameterDirection.Input, 38));
                ExecutionResultDataView output = session.GetOneRow(parameters);
                execResult = ExecutionResult.FromExecutionResult(output);
                // The first data row is returned only for a successful result with at least one
                // row. A successful but empty result returns null while execResult still reports
                // success.
                if (output.Success && output.Result.Count > 0) return output.Result[0];
            }
            return null;
        }

        /// <summary>
        /// Puts back the raw filters of the collections in reverse order of clearing.
        /// </summary>
        private static void restoreRawFilters(ArrayList laststoredrows, ArrayList rawfilters)
        {
            // Walks the lists from last to first, so collections cleared later are restored first.
            // Both lists must have the same length, and they are not emptied here.
            for (int r = laststoredrows.Count; r > 0; r--)
            {
                ((IRowCollection)laststoredrows[r - 1]).RawFilter = (string)rawfilters[r - 1];
            }
        }

        /// <summary>
        /// Replaces placeholder strings in one filter item. "%currentuser%" or "%now%", bare or
        /// wrapped in double quotes, becomes the current user's ID or activeSession's server time.
        /// For example, "\"%now%\"" becomes the server date and time. Matching is exact and
        /// case-sensitive, and non-string or other values are left as they are.
        /// </summary>
        private void _prepareFilter_checkItem(IFDFilterItem item)
        {
            if (item.Rigth_value is string)
            {

                string right = item.Rigth_value as string;
                switch (right)
                {
                    case "%currentuser%":
                    case "\"%currentuser%\"":
                        item.Rigth_value = currentuser.ID;
                        break;
                    case "%now%":
                    case "\"%now%\"":
                        item.Rigth_value = activeSession.GetServerDateTime().Result;
                        break;
                }
            }
        }

        /// <summary>
        /// Depth-first: the group's own items are rewritten first, then each child group
        /// recursively, so placeholders at any nesting level get replaced.
        /// </summary>
        private void _prepareFilter_checkgroup(IFDFilterGroup group)
        {
            foreach (var item in group.Filters)
            {
                _prepareFilter_checkItem(item);
            }
            foreach (IFDFilterGroup child in group.ChildGroups)
            {
                _prepareFilter_checkgroup(child);
            }

        }
        /// <summary>
        /// The whole filter is treated as the root group. A null filter is allowed and leaves
        /// nothing to do.
        /// </summary>
        private void prepareFilter(IFDFilter Filter)
        {
            if (Filter == null) return;
            _prepareFilter_checkgroup(Filter);
        }
        #endregion

        /// <summary>
        /// RowCollectionSave
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="execResult"></param>
        /// <returns></returns>
        public bool RowCollectionSave(IRowCollection rows, out ExecutionResult execResult)
        {
            // Session and null checks mirror the single-row RowSave, and each returns false with a
            // failed execResult.
            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
                return false;
            }
            else if (rows == null)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "rows==null")));
                execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "rows==null"));
                return false;
            }
            else
            {
                // execResult starts as success, so an empty collection returns true with a
                // successful result without any save being attempted.
                execResult = new ExecutionResult(true);
                bool ret = false;
                // Rows are saved one by one in enumeration order, and the loop stops at the first
                // save whose execResult fails. The method's return value follows only each
                // execResult.Success, not the bool RowSave returns.
                foreach (IRow r in rows)
                {
                    ret = RowSave(r, out execResult) && ret;
                    if (!execResult.Success)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// RowSave
        /// </summary>
        /// <param name="row"></param>
        /// <param name="execResult"></param>
        /// <returns></returns>
        public bool RowSave(IRow row, out ExecutionResult execResult)
        {
            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
                return false;
            }
            else if (row == null)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null")));
                execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null"));
                return false;
            }
            else
            {
                // A row whose language is blank or equals default_DB_Language_system is saved with
                // the flag true, any other with false. The row's language is passed unchanged,
                // without the language_system_map lookup the Lang overload does. For example,
                // Language "" gives Lang "" and flag true.
                if (row.Language == default_DB_Language_system || string.IsNullOrWhiteSpace(row.Language)) return RowSave(row, row.Language, true, out execResult);
                else return RowSave(row, row.Language, false, out execResult);


            }
        }

        /// <summary>
        /// RowSave
        /// </summary>
        /// <param name="row"></param>
        /// <param name="Lang"></param>
        /// <param name="execResult"></param>
        /// <returns></returns>
        public bool RowSave(IRow row, string Lang, out ExecutionResult execResult)
        {
            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
                return false;
            }
            else if (row == null)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null")));
                execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null"));
                return false;
            }
            else
            {
                // A language found in language_system_map is replaced by its mapped value first,
                // and that mapped value is compared with default_DB_Language_system. So an alias
                // that maps to the default is saved with the flag true.
                if (language_system_map.ContainsKey(Lang))
                {
                    Lang = language_system_map[Lang];

                }
                if (Lang == default_DB_Language_system)
                {
                    return RowSave(row, Lang, true, out execResult);
                }
                else return RowSave(row, Lang, false, out execResult);
            }
        }

        #endregion
    }
}

/*
 * Moves the contents of a row's special fields between memory and the database session, and loads
 * a cached table of row-part settings. Big-data fields are written chunk by chunk: a first save
 * call, then one append call for each further chunk of PARTIALDATA_SIZE. They are read back by
 * asking the session for the stored size, then reading each chunk at its offset and appending it
 * to the field. Encoded fields are saved in a single call. Most methods first check that the
 * session exists and is connected, then check their arguments, and log and return a failed
 * ExecutionResult if either check fails. When reading, synthetic rows in a multi-language system
 * use the manager's synthetic-row language instead of the row's own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using System.Reflection;
using System.Collections.Concurrent;

#nullable enable

namespace BELLERIA.BLL
{
    public partial class DocumentManager
    {
        /// <summary>
        /// Writes one partial field to the session in chunks and returns whether every call
        /// succeeded, with execResult holding the last session result. An empty lng_to_save stores
        /// the language-neutral copy, and saveSpecialFields uses this to write a localized field a
        /// second time.
        /// </summary>
        private bool savePartialField(
            IRow row,
            IField field,
            string lng_to_save,
            out ExecutionResult execResult)
        {
            // The session check comes before the argument checks, so a null row with no session
            // returns the session error code, not the missing-parameter code.
            if (session == null || !session.Connected)
            {
                this.Error(
                new FDLoggerMessage(
                    MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name,
                    BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL
                ));
                execResult = new ExecutionResult(
                  false,
                  ERROR_SESSION_IS_NULL_CODE,
                  BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);
                return false;
            }
            // When both row and field are null, only the row error is logged and returned.
            if (row == null || field == null)
            {
                if (row == null)
                {
                    this.Error(
                    new FDLoggerMessage(
                            MethodBase.GetCurrentMethod().DeclaringType.FullName,
                            MethodBase.GetCurrentMethod().Name,
                            string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null")
                        ));
                    execResult = new ExecutionResult(
                        false,
                        ERROR_PARAMETR_MISSING_CODE,
                        string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null"));
                }
                else
                {
                    this.Error(
                    new FDLoggerMessage(
                            MethodBase.GetCurrentMethod().DeclaringType.FullName,
                            MethodBase.GetCurrentMethod().Name,
                            string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "field==null")
                        ));
                    execResult = new ExecutionResult(
                        false,
                        ERROR_PARAMETR_MISSING_CODE,
                        string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "field==null")
                        );
                }
                return false;
            }
            // Non-localized fields are always stored under the empty language, whatever the caller
            // passed, so they keep a single copy.
            if (!field.Localized)
                lng_to_save = string.Empty;
            // Number of chunks the field's content splits into at PARTIALDATA_SIZE per chunk; zero
            // or less means there is nothing to write.
            long count = field.PartialData_Count(PARTIALDATA_SIZE);

            // With no content, the stored value is cleared instead of written, and the clear call
            // is flagged as the last part.
            if (count <= 0)
            {
                FDParameterCollection parameters = new FDParameterCollection();

                parameters.Add(new FDParameter("ROWID", DbType.Guid, row.ID, ParameterDirection.Input));
                parameters.Add(new FDParameter("TABLE", DbType.String, row.TypeName, ParameterDirection.Input, 255));
                parameters.Add(new FDParameter("FIELD", DbType.String, field.Name, ParameterDirection.Input, 255));
                parameters.Add(new FDParameter("FDLNGSystemName", DbType.String, lng_to_save, ParameterDirection.Input, 255));
                // Only UnicodeString counts as text here, so Byte and every other partial type are
                // sent as false.
                parameters.Add(new FDParameter("PARTIALDATA_TYPE_ISSTRING", DbType.Boolean, field.PartialType == PartialTypeEnum.UnicodeString, ParameterDirection.Input, 255));
                parameters.Add(new FDParameter("FIELD", DbType.String, field.Name, ParameterDirection.Input, 255));
                parameters.Add(new FDParameter("FIELD_TYPE_NAME", DbType.String, field.CodeName, ParameterDirection.Input, 255));
                parameters.Add(new FDParameter("PARAM_FDPARTIALDATA_LASTPART", DbType.Boolean, true, ParameterDirection.Input));

                // The clear call's result is returned unchanged as the method's result.
                execResult = session.PartialDataClear(parameters);
                return execResult.Success;
            }
            else
            {
                // Chunk 0 goes through PartialDataSave and chunks 1 to count-1 through
                // PartialDataAdd. For example, count 3 gives Save(0, last=false), Add(1, false),
                // Add(2, true); count 1 gives a single Save with last=true.
                FDParameterCollection parameters = new FDParameterCollection();

                parameters.Add(new FDParameter("ROWID", DbType.Guid, row.ID, ParameterDirection.Input));
                parameters.Add(new FDParameter("TABLE", DbType.String, row.TypeName, ParameterDirection.Input, 255));
                parameters.Add(new FDParameter("FIELD", DbType.String, field.Name, ParameterDirection.Input, 255));
                parameters.Add(new FDParameter("FDLNGSystemName", DbType.String, lng_to_save, ParameterDirection.Input, 255));
                // Byte fields send a binary chunk and UnicodeString fields a text chunk; any other
                // type sends the whole FieldValue text in one piece, sized to its length.
                if (field.PartialType == PartialTypeEnum.Byte)
                    parameters.Add(new FDParameter("DATA", DbType.Binary, field.PartialData_GetByte(0, PARTIALDATA_SIZE), ParameterDirection.Input, (int)field.PartialData_LastLength));
                else if (field.PartialType == PartialTypeEnum.UnicodeString)
                    parameters.Add(new FDParameter("DATA", DbType.String, field.PartialData_GetString(0, PARTIALDATA_SIZE), ParameterDirection.Input, (int)field.PartialData_LastLength));
                else
                    parameters.Add(new FDParameter("DATA", DbType.String, field.FieldValue.ToString(), ParameterDirection.Input, field.FieldValue.ToString().Length));
                parameters.Add(new FDParameter("FIELD_TYPE_NAME", DbType.String, field.CodeName, ParameterDirection.Input, 255));

                // The last-part flag is true on exactly one call of the sequence; here it is set
                // only when the first chunk is also the only one.
                if (count == 1)
                    parameters.Add(new FDParameter("PARAM_FDPARTIALDATA_LASTPART", DbType.Boolean, true, ParameterDirection.Input));
                else
                    parameters.Add(new FDParameter("PARAM_FDPARTIALDATA_LASTPART", DbType.Boolean, false, ParameterDirection.Input));

                execResult = session.PartialDataSave(parameters);
                parameters = null;
                // The sequence stops at the first failed call, so no later chunk is appended, and
                // execResult carries the failing result.
                if (!execResult.Success)
                    return false;

                // The remaining chunks are sent in index order; i is the chunk index passed to the
                // field's chunk accessors.
                for (long i = 1; i < count; i++)
                {
                    parameters = new FDParameterCollection();

                    parameters.Add(new FDParameter("ROWID", DbType.Guid, row.ID, ParameterDirection.Input));
                    parameters.Add(new FDParameter("TABLE", DbType.String, row.TypeName, ParameterDirection.Input, 255));
                    parameters.Add(new FDParameter("FIELD", DbType.String, field.Name, ParameterDirection.Input, 255));
                    if (field.PartialType == PartialTypeEnum.Byte)
                        parameters.Add(new FDParameter("DATA", DbType.Binary, field.PartialData_GetByte(i, PARTIALDATA_SIZE), ParameterDirection.Input, (int)field.PartialData_LastLength));
                    else if (field.PartialType == PartialTypeEnum.UnicodeString)
                        parameters.Add(new FDParameter("DATA", DbType.String, field.PartialData_GetString(i, PARTIALDATA_SIZE), ParameterDirection.Input, (int)field.PartialData_LastLength));
                    else
                        parameters.Add(new FDParameter("DATA", DbType.String, field.FieldValue.ToString(), ParameterDirection.Input, field.FieldValue.ToString().Length));

                    parameters.Add(new FDParameter("FDLNGSystemName", DbType.String, lng_to_save, ParameterDirection.Input, 255));
                    parameters.Add(new FDParameter("FIELD_TYPE_NAME", DbType.String, field.CodeName, ParameterDirection.Input, 255));
                    // Only the final chunk, index count-1, carries the last-part flag.
                    if (i == count - 1)
                        parameters.Add(new FDParameter("PARAM_FDPARTIALDATA_LASTPART", DbType.Boolean, true, ParameterDirection.Input));
                    else
                        parameters.Add(new FDParameter("PARAM_FDPARTIALDATA_LASTPART", DbType.Boolean, false, ParameterDirection.Input));

                    execResult = session.PartialDataAdd(parameters);
                    parameters = null;
                    if (!execResult.Success)
                        return false;
                }

                // Reached only after every call succeeded; execResult then holds the last
                // PartialDataAdd result.
                return true;
            }
        }

        /// <summary>
        /// Saves each special field of the row that needs writing and stops at the first failure.
        /// Default asks that localized big-data fields also be written under the empty language,
        /// besides lng_to_save. Returns true with a successful execResult when no field needed
        /// saving.
        /// </summary>
        private bool saveSpecialFields(IRow row, bool Default, string lng_to_save, out ExecutionResult execResult)
        {

            if (session == null || !session.Connected)
            {
                this.Error(
                new FDLoggerMessage(
                    MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name,
                    BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL
                ));
                execResult = new ExecutionResult(
                false,
                ERROR_SESSION_IS_NULL_CODE,
                BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);
                return false;
            }

            // Only row is checked here; each field is looked up from the row's own keys.
            if (row == null)
            {
                this.Error(
                new FDLoggerMessage(
                    MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name,
                    string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null")
                ));
                execResult = new ExecutionResult(
                    false,
                    ERROR_PARAMETR_MISSING_CODE,
                    string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null"));
                return false;
            }
            // execResult starts as success, so a row without special fields, or with none needing
            // a save, reports success.
            bool success = true;
            execResult = new ExecutionResult(true);
            // FieldKeys order decides the save order. On a failure, fields already saved keep
            // Changed cleared, and later fields keep their flag.
            foreach (string _fieldName in row.FieldKeys)
            {
                IField field = row.FieldByName(_fieldName);
                if (!field.SpecialField)
                    continue;

                // Because of the trailing "|| field.Changed", the test passes for every changed
                // field, empty or not; an unchanged field passes only when the row is new and the
                // field holds a value.
                if ((field.Changed || row.IsNew) && !field.IsEmpty || field.Changed)
                {
                    if (field.SpecialType == SpecialTypeEnum.BIGData)
                    {
                        // A successful write clears Changed, so the field is not saved again until
                        // modified. A failure returns at once with execResult from
                        // savePartialField.
                        success = success && this.savePartialField(row, field, lng_to_save, out execResult);
                        if (execResult.Success)
                            field.Changed = false;
                        else
                            return false;

                        // A localized field saved as the default also gets a language-neutral
                        // copy, written through the same path with an empty language. This is
                        // skipped when lng_to_save is null, empty or whitespace.
                        if (Default && !string.IsNullOrWhiteSpace(lng_to_save) && field.Localized)
                        {
                            success = success && this.savePartialField(row, field, string.Empty, out execResult);
                            if (execResult.Success)
                                field.Changed = false;
                            else
                                return false;
                        }
                    }
                    // Encoded fields take a single-call save. A field has one SpecialType, so at
                    // most one of the two branches runs for it.
                    if (field.SpecialType == SpecialTypeEnum.Encoded)
                    {
                        success = success && this.saveEncodedField(row, field, out execResult);
                        if (execResult.Success)
                            field.Changed = false;
                        else
                            return false;
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Stores an encoded field's value in one session call, keyed by document ID, object type,
        /// row ID, table and field. It has no session or argument checks of its own, so callers
        /// must have a connected session and non-null row and field.
        /// </summary>
        private bool saveEncodedField(
            IRow row,
            IField field,
            out ExecutionResult execResult)
        {
            FDParameterCollection Params = new FDParameterCollection();

            Params.Add(new FDParameter("DocumentID", DbType.Guid, row.DocumentID, ParameterDirection.Input));
            Params.Add(new FDParameter("OBJECTTYPE", DbType.String, row.DocumentTypeName, ParameterDirection.Input, 255));
            Params.Add(new FDParameter("ROWID", DbType.Guid, row.ID, ParameterDirection.Input));
            Params.Add(new FDParameter("TABLE", DbType.String, row.TypeName, ParameterDirection.Input, 255));
            Params.Add(new FDParameter("FIELD", DbType.String, field.Name, ParameterDirection.Input, 255));
            // An Encoded field sends EncodedValue with ENCODED = 0; a field in any other state
            // sends DecodedValue with ENCODED = 1.
            if (field.EncodeState == EncodeStateEnum.Encoded)
            {
                Params.Add(new FDParameter("DATA", DbType.String, field.EncodedValue, ParameterDirection.Input));
                Params.Add(new FDParameter("ENCODED", DbType.Int32, 0, ParameterDirection.Input));
            }
            else
            {
                Params.Add(new FDParameter("DATA", DbType.String, field.DecodedValue, ParameterDirection.Input));
                Params.Add(new FDParameter("ENCODED", DbType.Int32, 1, ParameterDirection.Input));
            }

            execResult = session.EncodedFieldSave(Params);

            return execResult.Success;
        }

        /// <summary>
        /// Получить размер содержимого специального поля
        /// </summary>
        /// <param name="row"></param>
        /// <param name="field"></param>
        /// <returns></returns>
        public long PartialFieldSize(IRow row, IField field)
        {
            // The ExecutionResult is discarded, so callers of this overload see only the size,
            // with -1 for any failure.
            ExecutionResult result = null;
            return this.PartialFieldSize(row, field, out result);
        }

        /// <summary>
        /// Получить размер содержимого специального поля
        /// </summary>
        /// <param name="row">Строка в которой находится специальное поле</param>
        /// <param name="field">Специальное поле</param>
        /// <param name="execResult">Результат выполнения</param>
        /// <returns></returns>
        public long PartialFieldSize(IRow row, IField field, out ExecutionResult execResult)
        {
            // -1 is returned by every early exit and is also the initial value of the SIZE output
            // parameter.
            long result = -1;
            if (this.session == null || !session.Connected)
            {
                this.Error(
                new FDLoggerMessage(
                    MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name,
                    BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL
                 ));
                execResult = new ExecutionResult(
                 false,
                 ERROR_SESSION_IS_NULL_CODE,
                 BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);
                return -1;
            }

            if (row == null || field == null)
            {
                if (row == null)
                {
                    this.Error(
                    new FDLoggerMessage(
                            MethodBase.GetCurrentMethod().DeclaringType.FullName,
                            MethodBase.GetCurrentMethod().Name,
                            string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null")
                        ));
                    execResult = new ExecutionResult(
                        false,
                        ERROR_PARAMETR_MISSING_CODE,
                        string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null"));
                }
                else
                {
                    this.Error(
                    new FDLoggerMessage(
                            MethodBase.GetCurrentMethod().DeclaringType.FullName,
                            MethodBase.GetCurrentMethod().Name,
                            string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "field==null")
                        ));
                    execResult = new ExecutionResult(
                        false,
                        ERROR_PARAMETR_MISSING_CODE,
                        string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "field==null"));
                }
                return -1;
            }

            // Localized fields are measured for the row's current language, other fields for the
            // empty language.
            string lang_to_load = string.Empty;
            if (field.Localized)
                lang_to_load = row.Language;

            FDParameterCollection parameters = new FDParameterCollection();

            parameters.Add(new FDParameter("ROWID", DbType.Guid, row.ID, ParameterDirection.Input));
            parameters.Add(new FDParameter("TABLE", DbType.String, row.TypeName, ParameterDirection.Input, 255));
            parameters.Add(new FDParameter("FIELD", DbType.String, field.Name, ParameterDirection.Input, 255));
            parameters.Add(new FDParameter("SIZE", DbType.Int64, result, ParameterDirection.Output));

            // Synthetic rows in a multi-language system use language_for_synthetic_rows_, but only
            // when the field is localized and the row's language is not blank; otherwise
            // lang_to_load is sent.
            if (row.IsSynthetic && ((IDocumentManager)this).MultiLanguage_System && !string.IsNullOrWhiteSpace(lang_to_load))
            {
                parameters.Add(new FDParameter
                    ("FDLNGSystemName", DbType.String, language_for_synthetic_rows_, ParameterDirection.Input));
            }
            else
            {
                parameters.Add(new FDParameter("FDLNGSystemName", DbType.String, lang_to_load, ParameterDirection.Input));
            }

            // The second argument is false only for Byte fields, so UnicodeString and every other
            // type are measured as text.
            ExecutionResultFDParameterCollection Result = session.PartialDataSize(parameters, field.PartialType == PartialTypeEnum.Byte ? false : true);
            // execResult takes the size query's result whether or not it succeeded; the later
            // returns in this method do not change it.
            execResult = ExecutionResult.FromExecutionResult(Result);
            if (!Result.Success)
            {
                this.Error(new FDLoggerMessage(
                    MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name,
                    Result.Message)
                    .AddParameter("Row", row.TypeName)
                    .AddParameter("Field", field.Name));

                return -1;
            }
            // DBNull in SIZE means nothing is stored and yields 0. A long or int is taken as is.
            // Any other type leaves result at -1 while execResult still reports success.
            if (Result.Result.Find("SIZE").Value == DBNull.Value)
            {
                result = 0;
            }
            else
            {
                if (Result.Result.Find("SIZE").Value is long)
                    result = (long)Result.Result.Find("SIZE").Value;
                else if (Result.Result.Find("SIZE").Value is int)
                    result = (int)Result.Result.Find("SIZE").Value;
            }

            // Extra diagnostic logging with row, field and size, written only when
            // ATTR_LOGDebugExtraData is on.
            if (ATTR_LOGDebugExtraData)
            {
                this.Verbose(new FDLoggerMessage(
                  MethodBase.GetCurrentMethod().DeclaringType.FullName,
                  MethodBase.GetCurrentMethod().Name,
                   MethodBase.GetCurrentMethod().DeclaringType.FullName + "." + MethodBase.GetCurrentMethod().Name
                           + " " + row.TypeName
                           + " " + field.Name)
                  .AddParameter("Row", row.TypeName)
                  .AddParameter("Field", field.Name)
                  .AddParameter("Size", result));
            }

            return result;
        }
        /// <summary>
        /// Reads a partial field into the field's buffer in four steps: query the stored size,
        /// split it into chunks of PARTIALDATA_SIZE, read and append each chunk in order, then
        /// compare the assembled size with the queried one. notTry marks a retry call.
        /// </summary>
        private bool loadPartialField(IRow row, IField field, out ExecutionResult execResult, bool notTry)
        {
            if (session == null || !session.Connected)
            {
                this.Error(
                  new FDLoggerMessage(
                      MethodBase.GetCurrentMethod().DeclaringType.FullName,
                      MethodBase.GetCurrentMethod().Name,
                      BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL
                  ));
                execResult = new ExecutionResult(
                 false,
                 ERROR_SESSION_IS_NULL_CODE,
                 BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);
                return false;
            }

            if (row == null || field == null)
            {
                if (row == null)
                {
                    this.Error(
                    new FDLoggerMessage(
                            MethodBase.GetCurrentMethod().DeclaringType.FullName,
                            MethodBase.GetCurrentMethod().Name,
                            string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null")
                        ));
                    execResult = new ExecutionResult(
                        false,
                        ERROR_PARAMETR_MISSING_CODE,
                        string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null"));
                }
                else
                {
                    this.Error(
                    new FDLoggerMessage(
                            MethodBase.GetCurrentMethod().DeclaringType.FullName,
                            MethodBase.GetCurrentMethod().Name,
                            string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "field==null")
                        ));
                    execResult = new ExecutionResult(
                        false,
                        ERROR_PARAMETR_MISSING_CODE,
                        string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "field==null"));
                }
                return false;
            }


            long count = 0;

            byte[] srcB;
            string srcS;
            long size = 0;
            string lang_to_load = string.Empty;
            if (field.Localized)
                lang_to_load = row.Language;

            // The field is reset before any session call, so after any later failure Byte fields
            // are left null and UnicodeString fields empty; other partial types keep their value.
            if (field.PartialType == PartialTypeEnum.Byte)
            {
                field.FieldValue = null;
            }
            else if (field.PartialType == PartialTypeEnum.UnicodeString)
            {
                field.FieldValue = string.Empty;
            }


            FDParameterCollection parameters = new FDParameterCollection();
            parameters.Add(new FDParameter("ROWID", DbType.Guid, row.ID, ParameterDirection.Input));
            parameters.Add(new FDParameter("TABLE", DbType.String, row.TypeName, ParameterDirection.Input, 255));
            parameters.Add(new FDParameter("FIELD", DbType.String, field.Name, ParameterDirection.Input, 255));
            parameters.Add(new FDParameter("SIZE", DbType.Int64, size, ParameterDirection.Output));
            // The language choice matches PartialFieldSize, so the size query and the chunk reads
            // use the same language.
            if (row.IsSynthetic && ((IDocumentManager)this).MultiLanguage_System && !string.IsNullOrWhiteSpace(lang_to_load))
            {
                parameters.Add(new FDParameter
                    ("FDLNGSystemName", DbType.String, language_for_synthetic_rows_, ParameterDirection.Input));
            }
            else
            {
                parameters.Add(new FDParameter("FDLNGSystemName", DbType.String, lang_to_load, ParameterDirection.Input));
            }

            // Unlike PartialFieldSize, a failed size query returns false without logging, and
            // execResult carries the session's result.
            ExecutionResultFDParameterCollection Result = session.PartialDataSize(parameters, field.PartialType == PartialTypeEnum.Byte ? false : true);
            execResult = ExecutionResult.FromExecutionResult(Result);
            if (!Result.Success)
            {
                return false;
            }
            // SIZE is decoded as in PartialFieldSize, except that an unexpected type leaves size
            // at 0, which the next check treats as an empty field.
            if (Result.Result.Find("SIZE").Value == DBNull.Value)
            {
                size = 0;
            }
            else
            {
                if (Result.Result.Find("SIZE").Value is long)
                    size = (long)Result.Result.Find("SIZE").Value;
                else if (Result.Result.Find("SIZE").Value is int)
                    size = (int)Result.Result.Find("SIZE").Value;
            }


            // Nothing is stored, so the load succeeds with the field left in its reset state.
            if (size <= 0)
                return true;

            // The field is given the total size before any chunk is appended.
            field.PartialData_SetSize(size);

            // The chunk count rounds up. With a chunk size of 1000, a size of 2500 gives 2 full
            // chunks plus 1 for the remaining 500, so 3 reads start at 0, 1000 and 2000.
            count = size / PARTIALDATA_SIZE;
            count = count + ((size % PARTIALDATA_SIZE) > 0 ? 1 : 0);

            parameters = null;

            if (count <= 0)
                return true;

            for (long i = 0; i < count; i++)
            {
                parameters = new FDParameterCollection();
                parameters.Add(new FDParameter("ROWID", DbType.Guid, row.ID, ParameterDirection.Input));
                parameters.Add(new FDParameter("TABLE", DbType.String, row.TypeName, ParameterDirection.Input, 255));
                parameters.Add(new FDParameter("FIELD", DbType.String, field.Name, ParameterDirection.Input, 255));
                // Every read requests a full PARTIALDATA_SIZE, and START is the chunk index times
                // that size.
                parameters.Add(new FDParameter("SIZE", DbType.Int32, PARTIALDATA_SIZE, ParameterDirection.Input));
                parameters.Add(new FDParameter("START", DbType.Int64, i == 0 ? 0 : PARTIALDATA_SIZE * i, ParameterDirection.Input));
                if (row.IsSynthetic && ((IDocumentManager)this).MultiLanguage_System && !string.IsNullOrWhiteSpace(lang_to_load))
                {
                    parameters.Add(new FDParameter
                        ("FDLNGSystemName", DbType.String, language_for_synthetic_rows_, ParameterDirection.Input));
                }
                else
                {
                    parameters.Add(new FDParameter("FDLNGSystemName", DbType.String, lang_to_load, ParameterDirection.Input));
                }
                // The DATA output is sized to one chunk. Byte fields read binary and every other
                // type reads text.
                if (field.PartialType == PartialTypeEnum.Byte)
                {
                    parameters.Add(new FDParameter("DATA", DbType.Binary, null, ParameterDirection.Output, (int)PARTIALDATA_SIZE));
                }
                else if (field.PartialType == PartialTypeEnum.UnicodeString)
                {
                    parameters.Add(new FDParameter("DATA", DbType.String, null, ParameterDirection.Output, (int)PARTIALDATA_SIZE));
                }
                else
                {
                    parameters.Add(new FDParameter("DATA", DbType.String, null, ParameterDirection.Output, (int)PARTIALDATA_SIZE));
                }


                // A failed read stops the load with that read's result; chunks already appended
                // are not removed here.
                ExecutionResultFDParameterCollection Result2 = session.PartialDataRead(parameters);
                if (!Result2.Success)
                {
                    execResult = ExecutionResult.FromExecutionResult(Result2);
                    return false;
                }

                // Chunks are appended in offset order. The casts require DATA to hold a byte[] for
                // Byte fields and a string for all other types.
                if (field.PartialType == PartialTypeEnum.Byte)
                {
                    srcB = (byte[])Result2.Result.Find("DATA").Value;
                    field.PartialData_AddBytes(srcB);
                }
                else
                {
                    srcS = (string)Result2.Result.Find("DATA").Value;
                    field.PartialData_AddString(srcS);
                }
            }

            // A difference between the assembled size and the queried size is logged with the
            // field caption and treated as a failure.
            long ActualSize = field.PartialData_GetActualSize();
            if (size != ActualSize)
            {
                this.Error(string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARTIAL_SIZE_NOT_EQUAL, field.Caption));
                execResult = new ExecutionResult(false);
                if (!notTry)
                {
                    // Up to 10 reloads are made with notTry set to true, so a reload never starts
                    // its own retry loop and the recursion is at most one level deep. The first
                    // successful reload returns true. If every reload fails, the method returns
                    // false, and execResult keeps the last reload's result.
                    for (int tryCount = 0; tryCount < 10; tryCount++)
                    {
                        // Each reload resets the field and queries the size again, so every
                        // attempt starts from an empty buffer.
                        bool load = this.loadPartialField(row, field, out execResult, true);
                        if (load)
                            return load;
                    }
                }
                return false;
            }
            // Sizes match, and execResult still holds the successful size query result.
            return true;
        }


        // Загружает информацию о частях документа
        void rowstypeInfo_load(out BELLERIA.Common.ExecutionResult execResult)
        {
            if (session == null || !session.Connected)
            {
                this.Error(
                  new FDLoggerMessage(
                      MethodBase.GetCurrentMethod().DeclaringType.FullName,
                      MethodBase.GetCurrentMethod().Name,
                      BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL
                  ));

                execResult = new ExecutionResult(
                  false,
                  ERROR_SESSION_IS_NULL_CODE,
                  BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);

                return;
            }

            // rowtype_info works as a cache: once it has any entry, later calls return success
            // without a query, while an existing but empty dictionary is filled again.
            if (rowtype_info != null && rowtype_info.Count > 0)
            {
                execResult = new ExecutionResult(true);
                return;
            }

            // The settings are read from activeSession, one row per part type.
            ExecutionResultDataView execResultDataView = activeSession.GetPartSettings();
            if (!execResultDataView.Success)
            {
                execResult = ExecutionResult.FromExecutionResult(execResultDataView);
                return;
            }

            execResult = new ExecutionResult(true);

            // The dictionary is created only after a successful query, so a failed query leaves
            // rowtype_info unchanged.
            if (rowtype_info == null)
                rowtype_info = new Dictionary<string, RowType_Info>();

            foreach (DataRowView row in execResultDataView.Result)
            {
                RowType_Info rt;

                rt = new RowType_Info();
                // PartType is unboxed directly as int before the enum cast, so the column must
                // hold an int. Name becomes the dictionary key.
                rt.RowStyle = (RowStyle)(int)row["PartType"];
                rt.TypeName = row["Name"].ToString();
                rt.DefView = row["DefView"].ToString();
                rt.ObjectTypeName = row["ObjectType"].ToString();
                // When names repeat, the first row is kept and later ones are ignored, so Add
                // never meets a duplicate key.
                if (!rowtype_info.ContainsKey(rt.TypeName))
                    rowtype_info.Add(rt.TypeName, rt);
            }
        }
    }
}

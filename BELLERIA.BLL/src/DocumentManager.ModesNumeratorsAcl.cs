/*
 * Builds and caches the mode descriptions of each document type, fills numerator zone templates
 * and calls the session's numerator operations, and converts access-control entries to and from
 * parameter collections. Mode data comes from the "FDTypeList" dictionary, which is loaded once,
 * and is walked down its nested pieces: type, mode, mode methods and structures, structure methods
 * and fields, and field methods. The result is kept per type name in document_modes_. Each
 * numerator call first checks the session and the row. It then turns the zone template into a zone
 * name, calls the session, and copies the session's result into execResult. The ACL helpers
 * convert between the flag and Guid layout of an FDParameterCollection and an ACLItem, and the
 * public ACL overloads without execResult forward to overloads that have it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.Common;

namespace BELLERIA.BLL
{
    #region Класс DocumentManager

    /// <summary>
    ///  класс-агрегатор реализации IDocumentManager
    /// </summary>
    public partial class DocumentManager : IDocumentManager 
    {
        #region Талмуд по режимам работы

        /// <summary>
        /// Returns the list of modes for a document type, built once and then served from
        /// document_modes_. Returns null if the type-list dictionary cannot be loaded or has no row
        /// with this name, and null results are not cached, so such names are searched again on
        /// every call. If building the list throws, the exception escapes before the cache entry is
        /// added, and the next call starts the build over.
        /// </summary>
        private List<IModeInfo> documentModes(string TypeName)
        {
            // The cache is created on first use with the default string comparer. Its keys are
            // therefore case-sensitive, even though the row lookup below ignores case.
            if (document_modes_ == null)
                document_modes_ = new Dictionary<string, List<IModeInfo>>();

            // A cache hit returns the same list instance each time, so callers that change it
            // change what every later caller sees.
            if (document_modes_.ContainsKey(TypeName))
                return document_modes_[TypeName];
            else
            {
                // The type-list dictionary is loaded only on the first cache miss and is then kept
                // in type_list_ for all later misses.
                if (type_list_ == null)
                {
                    type_list_ = this.DictionaryByTypeName("FDTypeList",true);
                    // Nothing has been stored yet at this point, so a later call will try the load
                    // again.
                    if (type_list_ == null)
                        return null; // хохохо
                    // Lock is called once, with this manager passed in, right after the first
                    // successful load. Later calls reuse the field and do not call Lock again.
                    type_list_.FDDisposable.Lock(this);
                }
                // ищем конкретный тип
                IRow TYPELIST = null;
                // Linear scan over every TypeList row, comparing "Name" without regard to case.
                // The first match wins, so "Invoice" and "INVOICE" both resolve to the same row
                // but are cached under separate keys.
                foreach( IRow type_list in (type_list_ as IPieceCollection).PieceByKey("TypeList").UnfilteredRows )
                    if (TypeName.Equals(type_list.FieldByName("Name").FieldValue.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The loop stops at the first matching row. Later rows with an equal name
                        // are never read.
                        TYPELIST = type_list;
                        break;
                    }

                // нету его чётака
                if (TYPELIST == null)
                    return null;


                // A type row with no TypeMode children yields an empty list, and that empty list
                // is cached rather than null.
                List<IModeInfo> result = new List<IModeInfo>();

                // вычитываем все режимы
                foreach( IRow TYPEMODE in (TYPELIST as PieceCollection).PieceByKey("TypeMode").UnfilteredRows )
                {
                    // Each TypeMode row becomes one ModeInfo, added to the result in the order
                    // UnfilteredRows yields the rows.
                    ModeInfo mode = new ModeInfo();
                    // Each flag column is unboxed as int, so the stored value must be a boxed
                    // Int32 or an InvalidCastException is thrown. 0 maps to false and any other
                    // value, such as 1 or -1, maps to true.
                    mode.AllowExcel = ((int)TYPEMODE.FieldByName("AllowExcel").FieldValue == 0 ? false : true);
                    mode.AllowReport = ((int)TYPEMODE.FieldByName("AllowReport").FieldValue == 0 ? false : true);
                    mode.AllowWord = ((int)TYPEMODE.FieldByName("AllowWord").FieldValue == 0 ? false : true);
                    mode.AllowXML = ((int)TYPEMODE.FieldByName("AllowXML").FieldValue == 0 ? false : true);
                    mode.DefaultMode = ((int)TYPEMODE.FieldByName("DefaultMode").FieldValue == 0 ? false : true);
                    mode.DefaultCaption = TYPEMODE.FieldByName("Name").ToString();
                    mode.Mode = TYPEMODE.FieldByName("Code").ToString();

                    // вычитываем все доступные методы этого режима
                    IRowCollection modes_methods = (TYPEMODE as IPieceCollection).PieceByKey("TypeModeMethods");
                    // Sort is set on the collection before it is enumerated, so the Sequence
                    // ordering is in place when the loop runs.
                    modes_methods.Sort = "Sequence"; // добавим сортировку 

                    // Each TypeModeMethods row links the mode to a method row through "TheMethod".
                    // The Allow and Sequence values come from the link row, while Code and Caption
                    // come from the linked method row.
                    foreach (IRow method in modes_methods.UnfilteredRows)
                    {
                        IRow ROW_METH = null;
                        // TypedValue resolves the reference to a row. Links whose reference is
                        // null are skipped silently and add nothing to the mode.
                        ROW_METH = (IRow)method.FieldByName("TheMethod").TypedValue;

                        if (ROW_METH != null)
                        {
                            ModeMethodInfo info = new ModeMethodInfo();
                            info.Allow = ((int)method.FieldByName("Allow").FieldValue == 0 ? false : true);
                            // Sequence is unboxed as int as well, so a non-Int32 value throws
                            // here.
                            info.Sequence = (int)method.FieldByName("Sequence").FieldValue;
                            info.Name = ROW_METH.FieldByName("Code").FieldValue.ToString();
                            info.Caption = ROW_METH.FieldByName("Caption").FieldValue.ToString();

                            mode.AvailableMethods.Add(info);
                            // Method codes must be unique within one mode, because Dictionary.Add
                            // throws ArgumentException on a repeated key, and that exception
                            // aborts the whole build.
                            mode.AvailableMethodsDictionary.Add(info.Name, info);
                        }
                    }

                    (TYPEMODE as IPieceCollection).PieceByKey("TypeModeStruct").Sort = "Sequence";
                    // Each TypeModeStruct row describes one part of the document available in this
                    // mode. Its own flags come from the link row, and its name comes from the
                    // referenced "Struct" row.
                    foreach (IRow polei in (TYPEMODE as IPieceCollection).PieceByKey("TypeModeStruct").UnfilteredRows)
                    {
                        IRow ROW_STRUKTURA = null;
                        // Structure links with no referenced row are skipped, together with all
                        // their methods and fields.
                        ROW_STRUKTURA = (IRow)polei.FieldByName("Struct").TypedValue;
                        if ( ROW_STRUKTURA != null )
                        {
                            ModeStructInfo TTT = new ModeStructInfo();
                            TTT.AllowAdd = ((int)polei.FieldByName("AllowAdd").FieldValue == 0 ? false : true);
                            TTT.AllowDelete = ((int)polei.FieldByName("AllowDelete").FieldValue == 0 ? false : true);
                            TTT.AllowEdit = ((int)polei.FieldByName("AllowEdit").FieldValue == 0 ? false : true);
                            TTT.AllowRead = ((int)polei.FieldByName("AllowRead").FieldValue == 0 ? false : true);
                            TTT.Sequence = (int)polei.FieldByName("Sequence").FieldValue;
                            // Part is the structure's Name. It becomes the key in
                            // AvailableStructDictionary, so two structures with the same name in
                            // one mode throw when the entry is added.
                            TTT.Part = ROW_STRUKTURA.FieldByName("Name").FieldValue.ToString();

                            (polei as IPieceCollection).PieceByKey("ModeStructMethods").Sort = "Sequence";
                            // Methods allowed on this structure are read the same way as mode
                            // methods, through "ThePartMethod", and are keyed by Code within the
                            // structure.
                            foreach (IRow row_meth in (polei as IPieceCollection).PieceByKey("ModeStructMethods").UnfilteredRows)
                            {
                                IRow ROW_METHOD = null;
                                ROW_METHOD = (IRow)row_meth.FieldByName("ThePartMethod").TypedValue;
                                if (ROW_METHOD != null)
                                {
                                    ModeMethodInfo info = new ModeMethodInfo();
                                    info.Allow = ((int)row_meth.FieldByName("Allow").FieldValue == 0 ? false : true);
                                    info.Sequence = (int)row_meth.FieldByName("Sequence").FieldValue;
                                    info.Name = ROW_METHOD.FieldByName("Code").FieldValue.ToString();
                                    info.Caption = ROW_METHOD.FieldByName("Caption").FieldValue.ToString();
                                    TTT.AvailableMethods.Add(info);
                                    TTT.AvailableMethodsDictionary.Add(info.Name, info);
                                }
                            }


                            (polei as IPieceCollection).PieceByKey("ModeStructField").Sort = "Sequence";
                            // Each ModeStructField row links to a field row through "TheField".
                            // AllowModify, AllowRead and Sequence come from the link, while Name
                            // and Caption come from the field row.
                            foreach (IRow _type_field in (polei as IPieceCollection).PieceByKey("ModeStructField").UnfilteredRows)
                            {
                                IRow ROW_FIELD = null;
                                ROW_FIELD = (IRow)_type_field.FieldByName("TheField").TypedValue;
                                if (ROW_FIELD != null)
                                {
                                    ModeStructFieldInfo fieldInfo = new ModeStructFieldInfo();
                                    fieldInfo.AllowModify = ((int)_type_field.FieldByName("AllowModify").FieldValue == 0 ? false : true);
                                    fieldInfo.AllowRead = ((int)_type_field.FieldByName("AllowRead").FieldValue == 0 ? false : true);
                                    // Field Sequence is also unboxed as int.
                                    fieldInfo.Sequence = (int)_type_field.FieldByName("Sequence").FieldValue;
                                    fieldInfo.Name = ROW_FIELD.FieldByName("Name").FieldValue.ToString();
                                    fieldInfo.Caption = ROW_FIELD.FieldByName("Caption").FieldValue.ToString();

                                    (_type_field as IPieceCollection).PieceByKey("StructFieldMethods").Sort = "Sequence";
                                    // Methods of one field are read through "TheFieldMethod", and
                                    // their codes must be unique within that field.
                                    foreach (IRow fieMethod in (_type_field as IPieceCollection).PieceByKey("StructFieldMethods").UnfilteredRows)
                                    {
                                        IRow ROW_F_METHOD = null;
                                        ROW_F_METHOD = (IRow)fieMethod.FieldByName("TheFieldMethod").TypedValue;
                                        if (ROW_F_METHOD != null)
                                        {
                                            ModeMethodInfo info = new ModeMethodInfo();
                                            info.Allow = ((int)fieMethod.FieldByName("Allow").FieldValue == 0 ? false : true);
                                            info.Sequence = (int)fieMethod.FieldByName("Sequence").FieldValue;
                                            info.Name = ROW_F_METHOD.FieldByName("Code").FieldValue.ToString();
                                            info.Caption = ROW_F_METHOD.FieldByName("Caption").FieldValue.ToString();

                                            fieldInfo.AvailableMethods.Add(info);
                                            fieldInfo.AvailableMethodsDictionary.Add(info.Name, info);
                                        }
                                    }

                                    // Fields are keyed by Name within the structure, so a repeated
                                    // field name throws ArgumentException here.
                                    TTT.AvailableFields.Add(fieldInfo);
                                    TTT.AvailableFieldsDictionary.Add(fieldInfo.Name, fieldInfo);
                                }
                            }

                            // The dictionary entry is added before the list entry. If the Part is
                            // a duplicate, the throw happens before the list is touched.
                            mode.AvailableStructDictionary.Add(TTT.Part, TTT);
                            mode.AvailableStruct.Add(TTT);
                        }
                    }

                    // The mode is added only after all of its methods and structures have been
                    // read.
                    result.Add(mode);
                }

                // The list is stored only after every mode has been built, so a partly built list
                // is never cached.
                document_modes_.Add(TypeName, result);
                return result;
            }
        }


        #endregion

        #region Номераторы

        // выполняет предварительную обработку шаблона зоны
        // под обработкой понимается подстановка вместо маски
        // нужных данных
        private string numerator_prepareZoneTemplate(IRow row, string ZoneTemplate, DateTime numDate)
        {
            // Strings are immutable, so each Replace below returns a new string and ZoneTemplate
            // stays unchanged for the Contains checks. %P and %A are handled first. The date tags,
            // %T and %F follow, and any other text in the template passes through as is.
            string result = ZoneTemplate; // копируем..
            
            // обрабатываем тэг %Р Родитель
            if (ZoneTemplate.Contains("%P"))
            {
                // у документа может быть несколько родителей"
                if (row.Parent.AllowChildRows)
                {
                    // дерево...
                    if (row.ParentTreeRow != null)
                    {
                        // папа, а если брат..
                        result = result.Replace("%P", row.ParentTreeRowID.ToString().ToUpper());
                    }
                    else
                    {
                        // The %P rules: in a row collection that allows child rows, the tree
                        // parent's ID wins, then the plain parent's ID, then the document ID. In a
                        // flat collection, the parent is used only if it exists and its ID is not
                        // Guid.Empty, and otherwise the document ID is used. Every Guid is
                        // inserted in upper case.
                        if (row.ParentRow != null)
                            result = result.Replace("%P", row.ParentRowID.ToString().ToUpper());    // дерева нет, ищем в чём дело...
                        else
                            result = result.Replace("%P", row.DocumentID.ToString().ToUpper());     // работаем с документом
                    }

                }
                else
                {
                    // линейка
                    if (row.ParentRow != null && row.ParentRowID != Guid.Empty)
                        result = result.Replace("%P", row.ParentRowID.ToString().ToUpper());
                    else
                        result = result.Replace("%P", row.DocumentID.ToString().ToUpper());
                }

            }

            // обрабатываем тэг %A Агрегат
            if (ZoneTemplate.Contains("%A"))
            {
                // %A is replaced with the upper-case document ID only when that ID is not
                // Guid.Empty. Otherwise the literal "%A" stays in the zone name.
                Guid document_id = row.DocumentID;
                if (row.DocumentID != Guid.Empty)
                    result = result.Replace("%A", row.DocumentID.ToString().ToUpper());
            }



            // Day, month and year are written without zero padding. For 5 March 2024, "%D.%M.%Y"
            // becomes "5.3.2024".
            result = result.Replace("%D", numDate.Day.ToString());
            result = result.Replace("%M", numDate.Month.ToString());
            // The quarter tag that follows is 1 + (month - 1) / 3 in integer arithmetic. January
            // gives 0 + 1 = 1, May gives 4 / 3 = 1, so 2, and December gives 11 / 3 = 3, so 4.
            result = result.Replace("%Y", numDate.Year.ToString());

            // заменим, %Q на квартал (квартал считается как целая от деления текущего месяца на 3)
            result = result.Replace("%Q", (1 + ((numDate.Month -1 ) / 3)).ToString());

            // вычитываем тэг %T Тип
            result = result.Replace("%T", row.TypeName);

            // вычитываем тэг %F Фасет - Тип
            result = result.Replace("%F", row.Document.TypeName);


            // %T is filled from the row's own type name and %F from the type name of the row's
            // document. For a top-level row these can be the same.
            return result;
        }


        /// <summary>
        /// Convenience overloads like this one drop the ExecutionResult. Those without a date let
        /// the out overload fetch the server date, while those with a date pass it straight
        /// through. A failure shows up only as DEFAULT_NUMBER_ERROR or false.
        /// </summary>
        public long NumeratorGetNewNumber(IRow row, Guid NumeratorID, string ZoneTemplate)
        {
            ExecutionResult execResult = null;
            return this.NumeratorGetNewNumber(row, NumeratorID, ZoneTemplate, out execResult);
        }

        /// <summary>
        /// The caller's date is used for the date tags instead of the server date.
        /// </summary>
        public long NumeratorGetNewNumber(IRow row, Guid NumeratorID, string ZoneTemplate, DateTime numDate)
        {
            ExecutionResult execResult = null;
            return this.NumeratorGetNewNumber(row, NumeratorID, ZoneTemplate, numDate, out execResult);
        }

        /// <summary>
        /// Same as above, but it asks the session for a free number instead of the next new one.
        /// </summary>
        public long NumeratorGetFreeNumber(IRow row, Guid NumeratorID, string ZoneTemplate, DateTime numDate)
        {
            ExecutionResult execResult = null;
            return this.NumeratorGetFreeNumber(row, NumeratorID, ZoneTemplate, numDate, out execResult);
        }

        /// <summary>
        /// The server date is fetched by the out overload it calls.
        /// </summary>
        public long NumeratorGetFreeNumber(IRow row, Guid NumeratorID, string ZoneTemplate)
        {
            ExecutionResult execResult = null;
            return this.NumeratorGetFreeNumber(row, NumeratorID, ZoneTemplate, out execResult);

        }

        /// <summary>
        /// Returns only the bool from the overload that takes a date. The execResult detail is
        /// discarded.
        /// </summary>
        public bool NumeratorTestNumber(IRow row, Guid NumeratorID, string ZoneTemplate, long Number, DateTime numDate)
        {
            ExecutionResult execResult = null;
            return this.NumeratorTestNumber(row, NumeratorID, ZoneTemplate, Number, numDate, out execResult);
        }

        /// <summary>
        /// Uses the server date for the zone through the out overload.
        /// </summary>
        public bool NumeratorTestNumber(IRow row, Guid NumeratorID, string ZoneTemplate, long Number)
        {
            ExecutionResult execResult = null;
            return this.NumeratorTestNumber(row, NumeratorID, ZoneTemplate, Number, out execResult);
        }

        /// <summary>
        /// Release needs no zone or date, so there is no template argument to forward.
        /// </summary>
        public bool NumeratorReleaseNumber(IRow row, Guid NumeratorID, long Number)
        {
            ExecutionResult execResult = null;
            return this.NumeratorReleaseNumber(row, NumeratorID, Number, out execResult);
        }

        #region 3-арг с резальтом


        /// <summary>
        /// With no date given, the zone's date tags are filled from the session's server date
        /// rather than the local clock. This keeps the zone names the same across clients.
        /// </summary>
        public long NumeratorGetNewNumber(IRow row, Guid NumeratorID, string ZoneTemplate, out ExecutionResult execResult)
        {

            // The session is used here before the connection check in the overload this calls.
            ExecutionResultDateTime DateTimeResult = this.session.GetServerDateTime();
            if (DateTimeResult.Success)
                return this.NumeratorGetNewNumber(row, NumeratorID, ZoneTemplate, DateTimeResult.Result, out execResult);
            else
            {
                // On failure, the date call's own result is handed back as execResult. The caller
                // sees why the date could not be read, and no numerator call is made.
                execResult = DateTimeResult;
                return DEFAULT_NUMBER_ERROR;
            }
        }

        /// <summary>
        /// Checks the session first and the row second, builds the zone name from the template, and
        /// asks the session for the next number in that zone. The session receives the row's ID and
        /// type name together with the numerator and zone.
        /// </summary>
        public long NumeratorGetNewNumber(IRow row, Guid NumeratorID, string ZoneTemplate, DateTime numDate, out ExecutionResult execResult)
        {
            // A null or disconnected session ends the call here. The failure is logged and
            // reported with ERROR_SESSION_IS_NULL_CODE.
            if (this.session == null || !this.session.Connected)
            {
                // The log entry names the declaring type's full name and this method's name, both
                // found through reflection at run time.
                this.Error(new FDLoggerMessage(
                    MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name,
                    BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL));

                // сессии нет, потаму нет исполнения номератора
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE,
                                                                   BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);
                // DEFAULT_NUMBER_ERROR is the value that signals failure to callers of this
                // method.
                return DEFAULT_NUMBER_ERROR;
            }

            // строка пуста, отсутствует параметр...
            if (row == null)
            {
                this.Error(new FDLoggerMessage(
                    MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name,
                    string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null")
                    ));

                // A null row is reported with ERROR_PARAMETR_MISSING_CODE and the text "row==null"
                // placed into the resource message.
                execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE,
                                                                 string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null"));
                return DEFAULT_NUMBER_ERROR;
            }
           

            // вычитываем шаблон зоны, заменяя маски на актуальные значения
            string ZoneName = this.numerator_prepareZoneTemplate(row, ZoneTemplate, numDate);



            // сессия...
            ExecutionResultLong execNumerator = this.session.NumeratorGetNewNumber(NumeratorID, ZoneName, row.ID, row.TypeName);

            // execResult is filled from the session result before the success check, so on failure
            // the caller gets the session's own code and message.
            execResult = ExecutionResult.FromExecutionResult(execNumerator);

            if (!execNumerator.Success)
            {
                return DEFAULT_NUMBER_ERROR;
            }

            // On success the session's number is returned unchanged.
            return execNumerator.Result;


        }


        /// <summary>
        /// Same server-date step as for new numbers, but it leads to the free-number call.
        /// </summary>
        public long NumeratorGetFreeNumber(IRow row, Guid NumeratorID, string ZoneTemplate, out ExecutionResult execResult)
        {
            // The session is dereferenced here before the connection check that comes later.
            ExecutionResultDateTime DateTimeResult = this.session.GetServerDateTime();
            if (DateTimeResult.Success)
                return this.NumeratorGetFreeNumber(row, NumeratorID, ZoneTemplate, DateTimeResult.Result, out execResult);
            else
            {
                // Here the date result is converted with FromExecutionResult rather than passed on
                // as is.
                execResult = ExecutionResult.FromExecutionResult(DateTimeResult); ;
                return DEFAULT_NUMBER_ERROR;
            }
        }

        /// <summary>
        /// Same guards and zone building as for a new number. The session is then asked for a free
        /// number in the zone, using the row's ID and type name.
        /// </summary>
        public long NumeratorGetFreeNumber(IRow row, Guid NumeratorID, string ZoneTemplate, DateTime numDate, out ExecutionResult execResult)
        {
            if (this.session == null || !this.session.Connected)
            {
                this.Error(new FDLoggerMessage(
                    MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name,
                    BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL));

                // сессии нет, потаму нет исполнения номератора
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE,
                                                                   BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);
                return DEFAULT_NUMBER_ERROR;
            }

            // строка пуста, отсутствует параметр...
            if (row == null)
            {
                this.Error(new FDLoggerMessage(
                    MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name,
                     string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null")
                    ));

                execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE,
                                                               string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null"));
                return DEFAULT_NUMBER_ERROR;
            }
           

            // вычитываем шаблон зоны, заменяя маски на актуальные значения
            string ZoneName = this.numerator_prepareZoneTemplate(row, ZoneTemplate, numDate);


            // сессия...
            ExecutionResultLong execNumerator = this.session.NumeratorGetFreeNumber(NumeratorID, ZoneName, row.ID, row.TypeName);

            // The session's outcome is copied to execResult before the success check.
            execResult = ExecutionResult.FromExecutionResult(execNumerator);
            if (!execNumerator.Success)
            {
                return DEFAULT_NUMBER_ERROR;
            }

            // On success the free number is returned, and on failure DEFAULT_NUMBER_ERROR is
            // returned.
            return execNumerator.Result; ;
        }


        /// <summary>
        /// Tests a given number against the zone built with the server date. If the date cannot be
        /// read, it returns false with the date failure as execResult.
        /// </summary>
        public bool NumeratorTestNumber(IRow row, Guid NumeratorID, string ZoneTemplate, long Number, out ExecutionResult execResult)
        {
            ExecutionResultDateTime DateTimeResult = this.session.GetServerDateTime();
            if (DateTimeResult.Success)
                return this.NumeratorTestNumber(row, NumeratorID, ZoneTemplate, Number, DateTimeResult.Result, out execResult);
            else
            {
                // The date failure is converted into an ExecutionResult for the caller.
                execResult = ExecutionResult.FromExecutionResult(DateTimeResult);
                return false;
            }
        }


        /// <summary>
        /// Asks the session whether Number is valid in the zone. Unlike the get methods, only the
        /// numerator ID, the zone name and the number go to the session; the row is used only to
        /// build the zone name.
        /// </summary>
        public bool NumeratorTestNumber(IRow row, Guid NumeratorID, string ZoneTemplate, long Number, DateTime numDate, out ExecutionResult execResult)
        {
            if (this.session == null || !this.session.Connected)
            {
                this.Error(new FDLoggerMessage(
                    MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name,
                    BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL));

                // сессии нет, потаму нет исполнения номератора
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE,
                                                                   BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);
                // With no usable session, the result is false, the same value as a failed test.
                return false;
            }

            // строка пуста, отсутствует параметр...
            if (row == null)
            {
                this.Error(new FDLoggerMessage(
                    MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name,
                    string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null")));

                execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE,
                                                                   string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null"));
                // A null row also gives false, so callers must read execResult to tell a guard
                // failure from a negative answer.
                return false;
            }

           
            // вычитываем шаблон зоны, заменяя маски на актуальные значения
            string ZoneName = this.numerator_prepareZoneTemplate(row, ZoneTemplate, numDate);


            // сессия...
            ExecutionResultBool execNumerator = this.session.NumeratorTestNumber(NumeratorID, ZoneName, Number);


            // The session's outcome is copied so the caller can read its details.
            execResult = ExecutionResult.FromExecutionResult(execNumerator);
            // The bool returned is the session call's Success flag.
            if (execNumerator.Success)
                return true;

            return false;
        }

        /// <summary>
        /// Releases a number through the session using the row's ID and type name. No zone template
        /// or date is involved, so no zone name is built.
        /// </summary>
        public bool NumeratorReleaseNumber(IRow row, Guid NumeratorID, long Number, out ExecutionResult execResult)
        {
            if (this.session == null || !this.session.Connected)
            {
                this.Error(new FDLoggerMessage(
                    MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name,
                    BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL));
                // сессии нет, потаму нет исполнения номератора
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE,
                                                               BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);
                // Guard failures return false, with execResult carrying the code and message.
                return false;
            }

            // строка пуста, отсутствует параметр...
            if (row == null)
            {
                this.Error(new FDLoggerMessage(
                    MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name,
                    string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null"))
                    );

                execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE,
                                                               string.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null"));
                return false;
            }
            


            // сессия...
            ExecutionResultBool execNumerator = this.session.NumeratorReleaseNumber(NumeratorID, row.ID, row.TypeName, Number);

            // execResult holds the session's outcome whether the release worked or not.
            execResult = ExecutionResult.FromExecutionResult(execNumerator);
            // True only when the session reports success.
            if (execNumerator.Success)
                return true;

            return false;
        }

        #endregion

        #endregion

        #region ACL

        /// <summary>
        /// преобразует Collection с параметрами в объект интерфейса
        /// </summary>        
        /// <param name="ObjectID"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        protected IACLItem fdparams2IACLItem(Guid ObjectID, FDParameterCollection parameters)
        {
            // A null or empty collection yields a permissive default entry for the object. AC, R,
            // W, D and SC are true, every deny flag is false, the IDs are Guid.Empty and the names
            // are empty.
            if ( parameters == null || parameters.Count == 0)
            {
                ACLItem item = new ACLItem(
                            ObjectID,               // ACL
                            Guid.Empty,             // PERSONID
                            Guid.Empty,             // ROLEID
                            Guid.Empty,             // GROUPID
                            false,                  // IsDefault
                            true,                   // AC
                            true,                   // R
                            true,                   // W
                            true,                   // D
                            true,                   // SC
                            false,                  // DA
                            false,                   // DR
                            false,                   // DW
                            false,                   // DD
                            false                   // DSC
                );

                // заполняем остальные поля
                item.RoleName = string.Empty;
                // The same empty defaults are used for the name and state fields that the
                // constructor does not take.
                item.GroupName = string.Empty;
                item.UserName = string.Empty;
                item.StateID = Guid.Empty;
                // Changed is false, so a freshly built entry starts out marked as unchanged.
                item.Changed = false;

                return item;
            }

            // данные по доступу
            bool W = true;
            bool R = true;
            bool D = true;
            bool SC = true;
            bool DW = false;
            bool DR = false;
            bool DD = false;
            bool DSC = false;
            bool AC = true;
            bool DAC = false;
            
            

            // хразим тута..
            if (parameters.Find("W").Value is System.Boolean)
            {
                // The type of "W" decides how all ten flags are read. In this branch every flag
                // must be a boxed bool, and Find must return a parameter for each of W, R, D, SC,
                // DW, DR, DD, DSC, AC and DAC.
                W = (bool)parameters.Find("W").Value;
                R = (bool)parameters.Find("R").Value;
                D = (bool)parameters.Find("D").Value;
                SC = (bool)parameters.Find("SC").Value;
                DW = (bool)parameters.Find("DW").Value;
                DR = (bool)parameters.Find("DR").Value;
                DD = (bool)parameters.Find("DD").Value;
                DSC = (bool)parameters.Find("DSC").Value;
                AC = (bool)parameters.Find("AC").Value;
                DAC = (bool)parameters.Find("DAC").Value; ;
                
            }
            else
            {
                // If "W" is not bool but Int16, all ten flags are unboxed as short, and any
                // non-zero value means true.
                if (parameters.Find("W").Value is System.Int16)
                {
                    W = (short)parameters.Find("W").Value != 0;
                    R = (short)parameters.Find("R").Value != 0;
                    D = (short)parameters.Find("D").Value != 0;
                    SC = (short)parameters.Find("SC").Value != 0;
                    DW = (short)parameters.Find("DW").Value != 0;
                    DR = (short)parameters.Find("DR").Value != 0;
                    DD = (short)parameters.Find("DD").Value != 0;
                    DSC = (short)parameters.Find("DSC").Value != 0;
                    AC = (short)parameters.Find("AC").Value != 0;
                    DAC = (short)parameters.Find("DAC").Value != 0;
                }
                else
                {
                    // Any other type of "W" falls through to byte unboxing. A boxed Int32 or any
                    // other type throws InvalidCastException here, because unboxing needs the
                    // exact type.
                    W = (byte)parameters.Find("W").Value != 0;
                    R = (byte)parameters.Find("R").Value != 0;
                    D = (byte)parameters.Find("D").Value != 0;
                    SC = (byte)parameters.Find("SC").Value != 0;
                    DW = (byte)parameters.Find("DW").Value != 0;
                    DR = (byte)parameters.Find("DR").Value != 0;
                    DD = (byte)parameters.Find("DD").Value != 0;
                    DSC = (byte)parameters.Find("DSC").Value != 0;
                    AC = (byte)parameters.Find("AC").Value != 0;
                    DAC = (byte)parameters.Find("DAC").Value != 0;
                }
            }

            // бинды к ИД-шникам
            Guid USERID = Guid.Empty; object tmp_value = parameters.GetValue("USERID"); if (tmp_value != null) USERID = (Guid)tmp_value;
            // Each ID is optional: a null value leaves Guid.Empty, while a non-null value must be
            // a boxed Guid or the cast throws.
            Guid ROLEID = Guid.Empty; tmp_value = parameters.GetValue("ROLEID"); if (tmp_value != null) ROLEID = (Guid)tmp_value;
            Guid GROUPID = Guid.Empty; tmp_value = parameters.GetValue("GROUPID"); if (tmp_value != null) GROUPID = (Guid)tmp_value;
            Guid stateID = Guid.Empty; tmp_value = parameters.GetValue("STATEID"); if (tmp_value != null) stateID = (Guid)tmp_value;

            // бинды имён
            string UserName = string.Empty; tmp_value = parameters.GetValue("UserName"); if (tmp_value != null) UserName = (string)tmp_value;
            // Names follow the same rule. A missing value gives string.Empty, and a present value
            // must be a string.
            string RoleName = string.Empty; tmp_value = parameters.GetValue("RoleName"); if (tmp_value != null) RoleName = (string)tmp_value;
            string GroupName = string.Empty; tmp_value = parameters.GetValue("GroupName"); if (tmp_value != null) GroupName = (string)tmp_value;


            // The constructor takes flags in the order AC, R, W, D, SC and then DAC, DR, DW, DD,
            // DSC. IsDefault is always passed as false.
            ACLItem result = new ACLItem(ObjectID, USERID, ROLEID, GROUPID, false, AC, R, W, D, SC, DAC, DR, DW, DD, DSC);
            result.RoleName = RoleName;
            result.GroupName = GroupName;
            result.UserName = UserName;
            result.StateID = stateID;
            // Changed is cleared after the setters so the entry is reported as unchanged, as in
            // the empty-input case.
            result.Changed = false;

            return result;
        }

        /// <summary>
        /// Builds the parameter set for an ACL entry, with every parameter InputOutput. Role, state
        /// and group are sent as null when they are Guid.Empty, and each flag is sent as Byte 1 or
        /// 0.
        /// </summary>
        protected FDParameterCollection iACLItem2fdparams( IACLItem permissions)
        {
            FDParameterCollection parameters = new FDParameterCollection();

            
            // ACLID, OBJECTID and USERID are sent as they are, including Guid.Empty.
            parameters.Add(new FDParameter("ACLID", DbType.Guid, permissions.ACLID, ParameterDirection.InputOutput));
            parameters.Add(new FDParameter("OBJECTID", DbType.Guid, permissions.SecuredID, ParameterDirection.InputOutput));
            parameters.Add(new FDParameter("USERID", DbType.Guid, permissions.UserID, ParameterDirection.InputOutput));
            // An empty RoleID is sent as null rather than Guid.Empty. The same rule is used for
            // STATEID and GROUPID below.
            if (permissions.RoleID == Guid.Empty)
            {
                parameters.Add(new FDParameter("ROLEID", DbType.Guid, null, ParameterDirection.InputOutput));
            }
            else
            {
                parameters.Add(new FDParameter("ROLEID", DbType.Guid, permissions.RoleID, ParameterDirection.InputOutput));
            }
            if (permissions.StateID == Guid.Empty)
            {
                parameters.Add(new FDParameter("STATEID", DbType.Guid, null, ParameterDirection.InputOutput));
            }
            else
            {
                parameters.Add(new FDParameter("STATEID", DbType.Guid, permissions.StateID, ParameterDirection.InputOutput));
            }

            if (permissions.GroupID == Guid.Empty)
            {
                parameters.Add(new FDParameter("GROUPID", DbType.Guid, null, ParameterDirection.InputOutput));
            }
            else
            {
                parameters.Add(new FDParameter("GROUPID", DbType.Guid, permissions.GroupID, ParameterDirection.InputOutput));
            }
            // Each permission bool becomes 1 when true and 0 when false, and the parameter is
            // typed as DbType.Byte.
            parameters.Add(new FDParameter("W", DbType.Byte, permissions.Write == true ? 1 : 0, ParameterDirection.InputOutput));
            parameters.Add(new FDParameter("R", DbType.Byte, permissions.Read == true ? 1 : 0, ParameterDirection.InputOutput));
            parameters.Add(new FDParameter("D", DbType.Byte, permissions.Delete == true ? 1 : 0, ParameterDirection.InputOutput));
            parameters.Add(new FDParameter("SC", DbType.Byte, permissions.StatusChange == true ? 1 : 0, ParameterDirection.InputOutput));
            
            parameters.Add(new FDParameter("AC", DbType.Byte, permissions.ACL == true ? 1 : 0, ParameterDirection.InputOutput));
            // Deny flags use the same 1 or 0 mapping as the grants above.
            parameters.Add(new FDParameter("DW", DbType.Byte, permissions.Deny_Write == true ? 1 : 0, ParameterDirection.InputOutput));
            parameters.Add(new FDParameter("DR", DbType.Byte, permissions.Deny_Read == true ? 1 : 0, ParameterDirection.InputOutput));
            parameters.Add(new FDParameter("DD", DbType.Byte, permissions.Deny_Delete == true ? 1 : 0, ParameterDirection.InputOutput));
            parameters.Add(new FDParameter("DSC", DbType.Byte, permissions.Deny_StatusChange == true ? 1 : 0, ParameterDirection.InputOutput));
            parameters.Add(new FDParameter("DAC", DbType.Byte, permissions.Deny_ACL == true ? 1 : 0, ParameterDirection.InputOutput));
            // DEFAULT is written from permissions.Default, while fdparams2IACLItem does not read a
            // DEFAULT value and passes false for IsDefault.
            parameters.Add(new FDParameter("DEFAULT", DbType.Byte, permissions.Default == true ? 1 : 0, ParameterDirection.InputOutput));

            // The collection holds 17 parameters in a fixed order, each added once.
            return parameters;
        }

        #region Guid ObjectID, string TypeList

        /// <summary>
        /// Чтение "эффективных" прав доступа текущего пользователя
        /// </summary>
        /// <param name="ObjectID"></param>
        /// <param name="TypeName"></param>
        /// <returns></returns>
        public IACLItem DocumentACLReadEffective(
            Guid ObjectID,
            string TypeName)
        {
            // Forwards to the out overload and discards its execResult, so the caller sees only
            // the returned entry.
            ExecutionResult execResult = null; // результат выполнения
            return DocumentACLReadEffective(ObjectID, TypeName, out execResult); // вызываем метод, который может вернуть execResult
        }

        /// <summary>
        /// Чтение "эффективных" прав доступа пользователя
        /// </summary>        
        /// <param name="ObjectID"></param>
        /// <param name="UserID"></param>
        /// <param name="RoleID"></param>
        /// <param name="TypeName"></param>
        /// <returns></returns>
        public IACLItem DocumentACLReadEffective(Guid ObjectID, Guid UserID, Guid RoleID, string TypeName)
        {
            // Same forwarding for an explicit user and role. Only the returned entry reaches the
            // caller.
            ExecutionResult execResult = null; // результат выполнения
            return this.DocumentACLReadEffective(ObjectID, UserID, RoleID, TypeName, out execResult); // вызываем метод, который может вернуть execResult
        }


        // выдачи  каким-то четаком всех доступов....
        public List<IACLItem> DocumentACLRead(
            Guid ObjectID,
            string TypeName)
        {
            // Forwards to the out overload for the full list of entries on the object and drops
            // execResult.
            ExecutionResult execResult = null; // результат выполнения
            return DocumentACLRead(ObjectID, TypeName, out execResult); // вызываем метод, который может вернуть execResult
        }

        /// <summary>
        /// Запись новых прав доступа
        /// </summary>
        /// <param name="ObjectID"></param>        
        /// <param name="Permissions"></param>
        /// <param name="TypeName"></param>
        /// <returns/>        
        public bool DocumentACLWrite(
            Guid ObjectID,
            IACLItem Permissions,
            string TypeName)
        {
            // Returns only the bool from the write. Any failure detail in execResult is discarded.
            ExecutionResult execResult = null; // результат выполнения
            return DocumentACLWrite(ObjectID, Permissions, TypeName, out execResult); // вызываем метод, который может вернуть execResult
        }


        ///  <summary>
        ///  Очистка всех доступов на документ
        ///  </summary>
        ///  <param name="ObjectID"></param>
        ///  <param name="TypeName"></param>
        ///  <returns/>
        public bool DocumentACLClear(
            Guid ObjectID,
            string TypeName)
        {
            // Clearing forwards the same way. A false result carries no reason.
            ExecutionResult execResult = null; // результат выполнения
            return DocumentACLClear(ObjectID, TypeName, out execResult); // вызываем метод, который может вернуть execResult
        }

        /// <summary>
        /// Удаление доступа
        /// </summary>
        /// <param name="ObjectID"></param>        
        /// <param name="ACLID"></param>
        /// <param name="TypeName"></param>
        /// <returns></returns>
        public bool DocumentACLDelete(
            Guid ObjectID,
            Guid ACLID,
            string TypeName)
        {
            // Deletes one entry by ACLID through the out overload. Only its bool is returned.
            ExecutionResult execResult = null; // результат выполнения
            return DocumentACLDelete(ObjectID, ACLID, TypeName, out execResult); // вызываем метод, который может вернуть execResult
        }

        #endregion
        #endregion
    }

    #endregion

}

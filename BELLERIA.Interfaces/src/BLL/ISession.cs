/*
 * Declares the session through which the client reaches the server: connection and login state,
 * languages, document create, save, delete and locking, ACL reads and writes, partial-data
 * transfer, row and view queries, numerators, roles and registered procedures. Most calls return
 * an ExecutionResult variant rather than a bare value. Most inputs arrive as an
 * FDParameterCollection, the type IField fills through PrepareParameter and FillParameters.
 */
using System;
using System.Collections.Generic;
using GDSQL = BELLERIA.Constants.TableFieldsNames.GetDataSQLHelper;
using RDSQL = BELLERIA.Constants.TableFieldsNames.RowDataSQLHelper;
using static BELLERIA.Constants.TableFieldsNames.View;
using static BELLERIA.Constants.TableFieldsNames.GetLanguages;
using static BELLERIA.Constants.TableFieldsNames.GetPartSettings;
using static BELLERIA.Constants.TableFieldsNames.GetRegisteredProcedures;
using BELLERIA.Common;

namespace BELLERIA.BLL
{
#nullable enable
    public interface ISession
    {
        /// <summary>
        /// Redeclaring ToString adds no requirement, because every object already has one.
        /// </summary>
        string ToString();

        bool Connected { get; }

        /// <summary>
        /// Reported as an int, while IField's PartialData_Count, PartialData_GetByte and
        /// PartialData_GetString take long sizes, so the value widens to them without a cast.
        /// </summary>
        int ProviderPartialDataSize { get; }

        string Key { get; set; }

        string Language { get; set; }

        List<string> Languages { get; }

        Dictionary<string, string> SystemLanguages { get; }

        ExecutionResultDataView GetLanguages();

        ExecutionResultDataView GetLanguages(bool Reload);

        ExecutionResultDataView GetPartSettings();

        ExecutionResultDataView GetRegisteredProcedures();

        string SessionDescription { get; }

        Guid SessionID { get; set; }

        string SiteName { get; set; }

        string TempDirectory { get; set; }

        string ImagePath { get; }

        string LayoutsPath { get; }

        bool UserLogged { get; }

        Guid UserLoggedID { get; set; }

        string UserLoggedName { get; set; }

        string XmlFile { get; set; }

        /// <summary>
        /// Declared as a plain method instead of through IDisposable, so a using statement will not
        /// accept a value typed as ISession; call Dispose explicitly.
        /// </summary>
        void Dispose();

        ExecutionResult DocumentCreate(FDParameterCollection parameters);

        ExecutionResult DocumentDelete(FDParameterCollection Parameters);

        ExecutionResult DocumentSave(FDParameterCollection parameters);

        ExecutionResultDataView DocumentView(string TypeName);

        ExecutionResultDataView DocumentView(string TypeName, IFDFilter Filter);

        ExecutionResultDataView DocumentByID(FDParameterCollection Parameters);

        ExecutionResultFDParameterCollection ACLReadEffective(Guid ObjectID);

        /// <summary>
        /// Names the user and role explicitly, where the one-argument overload takes only the
        /// object ID.
        /// </summary>
        ExecutionResultFDParameterCollection ACLReadEffective(Guid ObjectID, Guid UserID, Guid RoleID);

        ExecutionResultBool AllowACL(Guid ObjectID);

        ExecutionResultBool AllowDelete(Guid ObjectID);

        ExecutionResultBool AllowRead(Guid ObjectID);

        ExecutionResultBool AllowWrite(Guid ObjectID);

        ExecutionResultBool ACLClear(Guid ObjectID);

        ExecutionResultDataView ACLRead(Guid ObjectID);

        ExecutionResultBool ACLWrite(Guid ObjectID, FDParameterCollection Permissions);

        ExecutionResultBool ACLDelete(Guid ObjectID, Guid ACLID);

        /// <summary>
        /// These Document ACL methods mirror the object ACL methods above, adding the document
        /// TypeName after the object ID.
        /// </summary>
        ExecutionResultBool DocumentACLClear(Guid ObjectID, string TypeName);

        ExecutionResultFDParameterCollection DocumentACLReadEffective(Guid ObjectID, Guid UserID, Guid RoleID, string TypeName);

        ExecutionResultFDParameterCollection DocumentACLReadEffective(Guid ObjectID, string TypeName);

        ExecutionResultDataView DocumentACLRead(Guid ObjectID, string TypeName);

        ExecutionResultBool DocumentACLWrite(Guid ObjectID, string TypeName, FDParameterCollection Permissions);

        ExecutionResultBool DocumentACLDelete(Guid ObjectID, string TypeName, Guid ACLID);

        /// <summary>
        /// The argument order flips here to TypeName then ID, the reverse of the DocumentACL and
        /// DocumentLock methods.
        /// </summary>
        ExecutionResultBool DocumentAllowRead(string TypeName, Guid ID);

        ExecutionResultBool DocumentAllowDelete(string TypeName, Guid ID);

        /// <summary>
        /// Returns rows as a DataView, while ExecuteRegisteredProc returns a plain result; in both,
        /// Filter may be null.
        /// </summary>
        ExecutionResultDataView ExecuteRegisteredProcData(string Name, FDParameterCollection parameters, IFDFilter? Filter);

        ExecutionResult ExecuteRegisteredProc(string Name, FDParameterCollection parameters, IFDFilter? Filter);

        ExecutionResultDataView GetRowPath(FDParameterCollection parameters);

        ExecutionResultDataView GetOneRow(FDParameterCollection parameters);

        /// <summary>
        /// Locking uses the same LockType and LockResult types as IDocument.Lock and
        /// IDocument.Locked, addressed by document ID and TypeName.
        /// </summary>
        ExecutionResultLockResult DocumentLock(Guid Id, string TypeName, LockType lockType);

        ExecutionResultLockResult DocumentIsLocked(Guid Id, string TypeName);

        ExecutionResultLockResult DocumentUnLock(Guid Id, string TypeName);

        ExecutionResultBool Login(string UserName, string Password);

        ExecutionResultBool Login(string UserName, string Password, bool Integrated);

        ExecutionResultBool LoginByToken(string UserName, string Token);

        ExecutionResult ChangePassword(string OldPassword, string NewPassword);

        ExecutionResult ActivateAccount(Guid AccountID);

        ExecutionResultGuid GetCurrentAccount();

        ExecutionResultFDParameterCollection GetDBVersion();

        ExecutionResult Reconnect();

        ExecutionResult Logout();

        /// <summary>
        /// Partial-data calls clear, add, read, save and size a value in portions. IField likewise
        /// has byte and string portion methods, and PartialDataSize has a string_based overload.
        /// </summary>
        ExecutionResult PartialDataClear(FDParameterCollection parameters);

        ExecutionResult PartialDataAdd(FDParameterCollection parameters);

        ExecutionResultFDParameterCollection PartialDataRead(FDParameterCollection parameters);

        ExecutionResult PartialDataSave(FDParameterCollection parameters);

        ExecutionResultFDParameterCollection PartialDataSize(FDParameterCollection parameters);

        ExecutionResultFDParameterCollection PartialDataSize(FDParameterCollection parameters, bool string_based);

        ExecutionResult EncodedFieldSave(FDParameterCollection parameters);

        ExecutionResultDataView RowCollectionByDocument(FDParameterCollection parameters, IFDFilter? Filter);

        ExecutionResult RowDelete(FDParameterCollection parameters);

        ExecutionResult RowSave(FDParameterCollection parameters);

        /// <summary>
        /// RowView and RowDefView have four overloads each; language and Filter are both optional,
        /// and a given language always comes before RowsName.
        /// </summary>
        ExecutionResultDataView RowView(string RowsName);

        ExecutionResultDataView RowView(string RowsName, IFDFilter? Filter);

        ExecutionResultDataView RowView(string language, string RowsName);

        ExecutionResultDataView RowView(string language, string RowsName, IFDFilter? Filter);

        ExecutionResultDataView RowDefView(string RowsName);

        ExecutionResultDataView RowDefView(string RowsName, IFDFilter? Filter);

        ExecutionResultDataView RowDefView(string language, string RowsName);

        ExecutionResultDataView RowDefView(string language, string RowsName, IFDFilter? Filter);

        ExecutionResultDataView GetView(string ViewName, BELLERIA.IFDFilter? Filter);

        ExecutionResultDataView GetViewInfo(string ViewName, BELLERIA.IFDFilter? Filter);

        ExecutionResultDataView TypeList();

        /// <summary>
        /// GetNewNumber and GetFreeNumber share one signature and return a long. ReleaseNumber
        /// takes a number with the same numerator, owner and owner type. TestNumber checks a number
        /// against a zone template without an owner.
        /// </summary>
        ExecutionResultLong NumeratorGetNewNumber(Guid NumeratorID, string ZoneTemplate, Guid OwnerID, string OwnerType);

        ExecutionResultLong NumeratorGetFreeNumber(Guid NumeratorID, string ZoneTemplate, Guid OwnerID, string OwnerType);

        ExecutionResultBool NumeratorReleaseNumber(Guid NumeratorID, Guid OwnerID, string OwnerType, long Number);

        ExecutionResultBool NumeratorTestNumber(Guid NumeratorID, string ZoneTemplate, long Number);

        ExecutionResult NumeratorClearAll();

        ExecutionResultDateTime GetServerDateTime();

        ExecutionResultDataView UserRoles(Guid UserID);

        /// <summary>
        /// The overloads add an optional WorkPlaceID and an optional language, in that order.
        /// </summary>
        ExecutionResultDataView UserRoles(Guid UserID, Guid WorkPlaceID);

        ExecutionResultDataView UserRoles(Guid UserID, string language);

        ExecutionResultDataView UserRoles(Guid UserID, Guid WorkPlaceID, string language);

        ExecutionResultDataView RoleDocumentsPermissions(Guid RoleID);

        ExecutionResultDataView RoleJournalsPermissions(Guid RoleID);

        ExecutionResultDataView RoleEntryPointsPermissions(Guid RoleID, Guid WorkPlaceID);

        ExecutionResultDataView EnumValuesByName(FDParameterCollection Parameters);

        /// <summary>
        /// Returns a bare bool rather than an ExecutionResult, so no error detail comes back.
        /// </summary>
        bool SessionTouch();

        /// <summary>
        /// A plain EventHandler, so handlers receive only the sender and an EventArgs.
        /// </summary>
        event EventHandler OnConnectionLost;
    }
}

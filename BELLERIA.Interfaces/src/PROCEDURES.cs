/*
 * Collects the text names of procedures together with their parameter names and result column
 * names, grouped by operation as each constant's own name labels it. Constants carrying PARAMS
 * name inputs, while OUT, OUTCOLUMN and RESULT name columns read back; POSTFIX entries are
 * suffixes that start with an underscore or with ID. Different constants often carry the same
 * text, such as DocumentID, FILTER and OBJECTID, so a lookup by value cannot tell them apart.
 * Being const, every value is compiled into each assembly that uses it, so a changed value takes
 * effect there only after that assembly is rebuilt.
 */
namespace BELLERIA
{
    /// <summary>
    /// Static and made only of constants, so it is never instantiated and keeps no state between
    /// calls.
    /// </summary>
    public static class PROCEDURES
    {
        public const string SESSIONTOUCH = "SessionTouch";

        public const string FDGETLANGUAGES = "FDGetLanguages";
        public const string GETDEFAULTVIEW = "GetDefaultView";
        /// <summary>
        /// Name and value differ here: the value is GetDefaultDocumentView without the FD prefix,
        /// and its inputs are PARAMS_FDGETDEFAULTDOCUMENTVIEW_DOCUMENTYPENAME and
        /// PARAMS_FDGETDEFAULTDOCUMENTVIEW_DEFAULTVIEW further down.
        /// </summary>
        public const string FDGETDEFAULTDOCUMENTVIEW = "GetDefaultDocumentView";
        public const string FDGETROWPATH = "FDGetRowPath";
        public const string GETTYPELIST = "GetTypeList";
        /// <summary>
        /// Its filter input is FDROWCOLLECTIONLOAD_PARAMS_FILTER, whose text FILTER is shared with
        /// the document view, GETVIEW, GETVIEWINFO and FDGETROWSVIEW filter parameters.
        /// </summary>
        public const string FDROWCOLLECTIONLOAD = "FDRowCollectionLoad";
        public const string FDGETPARTSETTINGS = "FDGetPartSettings";

        /// <summary>
        /// Document create, delete, load by ID, save, status and table-create names; their inputs
        /// are in the PARAMS region below, and the row group at FDROWSAVE follows the same pattern
        /// for rows.
        /// </summary>
        public const string FDDOCUMENTCREATE = "FDDocumentCreate";
        public const string FDDOCUMENTDELETE = "FDDocumentDelete";
        public const string FDDOCUMENTBYID = "FDDocumentByID";
        public const string FDDOCUMENTSAVE = "FDDocumentSave";
        public const string FDDOCUMENTSTATUS = "FDDocumentStatus";
        public const string FDDOCUMENTTABLECREATE = "FDDocumentDataTableCreate";

        public const string FDDOCUMENTUNLOCK = "FDDocumentUnlock";
        public const string FDDOCUMENTUNVIEW = "FDDocumentView";
        public const string FDDOCUMENTACLEFFECTIVE = "FDDocumentACLEffective";
        /// <summary>
        /// From here to FDDOCUMENTVIEW the values are written fully in upper case, unlike the
        /// mixed-case names above, so keep the exact case when copying or comparing them.
        /// </summary>
        public const string FDDOCUMENTISLOCKED = "FDDOCUMENTISLOCKED";
        public const string FDDOCUMENTLOCK = "FDDOCUMENTLOCK";
        public const string FDDOCUMENTACLCLEAR = "FDDOCUMENTACLCLEAR";
        public const string FDDOCUMENTACLREAD = "FDDOCUMENTACLREAD";
        public const string FDDOCUMENTACLWRITE = "FDDOCUMENTACLWRITE";
        public const string FDDOCUMENTACLDELETE = "FDDOCUMENTACLDELETE";
        public const string FDDOCUMENTVIEW = "FDDOCUMENTVIEW";

        public const string FDROWCOLLECTIONLOAD_PARAMS_FILTER = "FILTER";

        /// <summary>
        /// Rights operations; their object, user and entry inputs come from the ACL Params region,
        /// for example PARAMS_ACL_OBJECTID and PARAMS_ACL_ACLID.
        /// </summary>
        public const string CHECKRIGHTS = "CheckRights";
        public const string CLEARACL = "ClearACL";
        public const string FDGETRIGHTS = "GetRights";
        public const string FDSETRIGHTSEX = "SetRightsEx";
        public const string ACLDELETEENTRY = "DeleteRightsEntry";

        /// <summary>
        /// Suffixes for the document ACL operations; unlike the lock suffixes they start with ID
        /// instead of an underscore, and each matches by name one of the FDDOCUMENTACL constants
        /// above: CLEAR, WRITE, READ, DELETE and EFFECTIVE.
        /// </summary>
        public const string POSTFIX_DOCUMENT_ACL_CLEAR = "ID_ACLClear";
        public const string POSTFIX_DOCUMENT_ACL_WRITE = "ID_SRE";
        public const string POSTFIX_DOCUMENT_ACL_READ = "ID_GetRights";
        public const string POSTFIX_DOCUMENT_ACL_DELETE = "ID_ACLDelete";
        public const string POSTFIX_DOCUMENT_ACL_EFFECTIVE = "ID_CheckRights";

        public const string FDGETVIEW_CHANGED = "FDGetView_CHANGED";
        public const string FDGETVIEW_CHANGED_PARAM_VIEWNAME = "FDGetView_CHANGED_ParamViewName";

        public const string FDSTRUCTURELOAD = "FDStructureLoad";

        /// <summary>
        /// Two login names, by credentials and by token. The LOGIN_PARAMS entries below are their
        /// input names; PWD for the password is the same text as FDCHANGEPASSWORD_OLDPASSWORD.
        /// </summary>
        public const string LOGIN = "FDLogin";
        public const string LOGINBYTOKEN = "FDLoginByToken";
        public const string LOGIN_PARAMS_USERID = "USERID";
        public const string LOGIN_PARAMS_ACCOUNTID = "USERID";
        public const string LOGIN_PARAMS_PASSWORD = "PWD";
        public const string LOGIN_PARAMS_USER = "USR";
        public const string LOGIN_PARAMS_TOKEN = "Token";
        public const string LOGIN_PARAMS_INTEGRATED = "INTEGRATED";

        public const string LOGOUT = "FDLogout";

        /// <summary>
        /// FDGETCURRENTACCOUNT and FDSETACCOUNT both take their account under the same text,
        /// ACCOUNTID.
        /// </summary>
        public const string FDGETCURRENTACCOUNT = "FDGetCurrentAccount";
        public const string FDGETCURRENTACCOUNT_PARAMS_ACCOUNTID = "ACCOUNTID";

        public const string FDSETACCOUNT = "FDSetAccount";
        public const string FDSETACCOUNT_PARAMS_ACCOUNTID = "ACCOUNTID";

        /// <summary>
        /// The version output is read by the FDDBVERSION_OUTCOLUMN names that follow, so a renamed
        /// column must be changed there.
        /// </summary>
        public const string FDDBVERSION = "GetVersion";

        public const string FDDBVERSION_OUTCOLUMN_VERSION = "Version";
        public const string FDDBVERSION_OUTCOLUMN_SUBVERSION = "Subversion";
        public const string FDDBVERSION_OUTCOLUMN_BUILD = "Build";
        public const string FDDBVERSION_OUTCOLUMN_VERSIONSTRING = "VersionString";
        public const string FDDBVERSION_OUTCOLUMN_COMMENT = "Comment";
        public const string FDDBVERSION_OUTCOLUMN_OWNER = "Owner";
        public const string FDDBVERSION_OUTCOLUMN_ISMULTILANGUAGE = "MLF";

        /// <summary>
        /// Partial data clear, add, read, save and size names; only the clear value drops the FD
        /// prefix, so build no name from the constant name.
        /// </summary>
        public const string FDPARTIALDATACLEAR = "PartialDataClear";
        public const string FDPARTIALDATAADD = "FDPartialDataAdd";
        public const string FDPARTIALDATAREAD = "FDPartialDataRead";
        public const string FDPARTIALDATASAVE = "FDPartialDataSave";
        public const string FDPARTIALDATASIZE = "FDPartialDataSize";
        public const string FDPARTIALDATASIZESTRING = "FDPartialDataSize_String";

        public const string PARAM_FDPARTIALDATA_FIELDTYPE = "FIELD_TYPE_NAME";

        /// <summary>
        /// Its value repeats its own constant name, as several TYPENAME parameters further down
        /// also do.
        /// </summary>
        public const string PARAM_FDPARTIALDATA_LASTPART = "PARAM_FDPARTIALDATA_LASTPART";

        /// <summary>
        /// Row save, delete and table-create names; the row save inputs are the PARAMS_FDROWSAVE
        /// entries and the delete inputs the PARAMS_FDROWDELETE pair.
        /// </summary>
        public const string FDROWSAVE = "FDRowSave";
        public const string FDROWDELETE = "FDRowDelete";
        public const string FDROWTABLECREATE = "FDRowDataTableCreate";

        #region POSTFIX
        /// <summary>
        /// Row and document suffixes share text: POSTFIX_ROW_UNLOCK, POSTFIX_ROW_ISLOCKED and
        /// POSTFIX_ROW_LOCK equal POSTFIX_UNLOCK, POSTFIX_ISLOCKED and POSTFIX_LOCK, so changing
        /// only one of a pair makes row and document names differ.
        /// </summary>
        public const string POSTFIX_UNLOCK = "_UNLOCK";
        public const string POSTFIX_ROW_UNLOCK = "_UNLOCK";
        public const string POSTFIX_LOCK = "_LOCK";
        public const string POSTFIX_ISLOCKED = "_ISLOCKED";
        public const string POSTFIX_ROW_ISLOCKED = "_ISLOCKED";
        public const string POSTFIX_CHECK_LOCK = "_HCL";
        public const string POSTFIX_ROW_LOCK = "_LOCK";

        /// <summary>
        /// Although placed in the POSTFIX region this is a full name rather than a suffix; its
        /// inputs are PARAMS_GETVIEW_VIEWNAME and PARAMS_GETVIEW_FILTER.
        /// </summary>
        public const string GETVIEW = "FDGetView";

        /// <summary>
        /// Its input and output names are PARAMS_DOCUMENT_ALLOWDELETE_OBJECTID and
        /// PARAMS_DOCUMENT_ALLOWDELETE_RESULT in the ACL Params region.
        /// </summary>
        public const string POSTFIX_ALLOWDELETE = "_AllowDelete";

        public const string POSTFIX_GETDOCUMENT = "_GETDOC";
        #endregion

        public const string FDDICTIONARYOBJECTLOADBYTYPENAME = "FDDictionaryObjectLoadByTypeName";

        #region PARAMS
        /// <summary>
        /// Same texts as the create and save DocumentID and DocumentTypeName parameters, so one
        /// value serves all three operations.
        /// </summary>
        public const string PARAMS_FDDOCUMENTDELETE_DOCUMENTID = "DocumentID";
        public const string PARAMS_FDDOCUMENTDELETE_TYPENAME = "DocumentTypeName";

        

        public const string PARAMS_FDDOCUMENTVIEW_VIEWNAME = "FDDOCUMENTVIEW_VIEWNAME";
        public const string PARAMS_FDDOCUMENTVIEW_FILTER = "FILTER";


        /// <summary>
        /// Short input names DTN and DEFVIEW belong to FDGETDEFAULTDOCUMENTVIEW, not to
        /// GETDEFAULTVIEW.
        /// </summary>
        public const string PARAMS_FDGETDEFAULTDOCUMENTVIEW_DOCUMENTYPENAME = "DTN";
        public const string PARAMS_FDGETDEFAULTDOCUMENTVIEW_DEFAULTVIEW = "DEFVIEW";

        /// <summary>
        /// OBJECTID and ACLID here are the same texts as PARAMS_ACL_OBJECTID and PARAMS_ACL_ACLID.
        /// </summary>
        public const string PARAMS_FDDOCUMENTACLDELETE_DOCUMENTID = "OBJECTID";
        public const string PARAMS_FDDOCUMENTACLDELETE_TYPENAME = "PARAMS_FDDOCUMENTACLDELETE_TYPENAME";
        public const string PARAMS_FDDOCUMENTACLDELETE_ACLID = "ACLID";

        /// <summary>
        /// Like the ISLOCKED and ACLEFFECTIVE type-name parameters below, the value is the
        /// constant's own name.
        /// </summary>
        public const string PARAMS_FDDOCUMENTACLWRITE_TYPENAME = "PARAMS_FDDOCUMENTACLWRITE_TYPENAME";

        public const string PARAMS_FDDOCUMENTACLREAD_DOCUMENTID = "OBJECTID";
        public const string PARAMS_FDDOCUMENTACLREAD_TYPENAME = "PARAMS_FDDOCUMENTACLCLEAR_TYPENAME";

        public const string PARAMS_FDDOCUMENTACLCLEAR_DOCUMENTID = "OBJECTID";
        public const string PARAMS_FDDOCUMENTACLCLEAR_TYPENAME = "PARAMS_FDDOCUMENTACLCLEAR_TYPENAME";

        public const string PARAMS_FDDOCUMENTISLOCKED_TYPENAME = "PARAMS_FDDOCUMENTISLOCKED_TYPENAME";

        public const string PARAMS_FDDOCUMENTACLEFFECTIVE_TYPENAME = "PARAMS_FDDOCUMENTACLEFFECTIVE_TYPENAME";

        public const string PARAMS_FDDOCUMENTUNVIEW_VIEWNAME = "FDDOCUMENTUNVIEW_ViewName";


        public const string PARAMS_GETVIEW_VIEWNAME = "ViewName";
        public const string PARAMS_GETVIEW_FILTER = "FILTER";

        /// <summary>
        /// GETVIEWINFO reuses the GETVIEW inputs ViewName and FILTER and adds the suffix _info; its
        /// output columns are Count and Changed.
        /// </summary>
        public const string GETVIEWINFO = "FDGetViewInfo";
        public const string PARAMS_GETVIEWINFO_POSTFIX = "_info";
        public const string PARAMS_GETVIEWINFO_VIEWNAME = "ViewName";
        public const string PARAMS_GETVIEWINFO_FILTER = "FILTER";

        public const string PARAMS_GETVIEWINFO_OUT_COLUMN_COUNT = "Count";
        public const string PARAMS_GETVIEWINFO_OUT_COLUMN_CHANGED = "Changed";

        #region Save/Create Parameters
        /// <summary>
        /// Create inputs; OwnerPartName and OwnerRowID are the same texts as
        /// NUMERATORS_PARAMS_OWNERTYPE and NUMERATORS_PARAMS_OWNERID.
        /// </summary>
        public const string PARAMS_FDDOCUMENTCREATE_DOCUMENTID = "DocumentID";
        public const string PARAMS_FDDOCUMENTCREATE_DOCUMENTTYPENAME = "DocumentTypeName";
        public const string PARAMS_FDDOCUMENTCREATE_CHANGED = "Changed";

        public const string PARAMS_FDDOCUMENTCREATE_NAME = "Name";
        public const string PARAMS_FDDOCUMENTCREATE_DESCRITION = "Description";
        public const string PARAMS_FDDOCUMENTCREATE_OWNDOCTYPE = "OwnerDocumentType";
        public const string PARAMS_FDDOCUMENTCREATE_OWNDOCID = "OwnerDocumentID";
        public const string PARAMS_FDDOCUMENTCREATE_OWNPART = "OwnerPartName";
        public const string PARAMS_FDDOCUMENTCREATE_OWNROWID = "OwnerRowID";
        public const string PARAMS_FDDOCUMENTCREATE_STATUSID = "StatusID";
        public const string PARAMS_FDDOCUMENTCREATE_ARCHIVED = "Archived";
       

        /// <summary>
        /// Every create input text appears here too; save adds Created, StatusName, SaveDefault,
        /// SAVEACTION and LOG_NOTE.
        /// </summary>
        public const string PARAMS_FDDOCUMENTSAVE_DOCUMENTTYPENAME = "DocumentTypeName";
        public const string PARAMS_FDDOCUMENTSAVE_DOCUMENTID = "DocumentID";
        public const string PARAMS_FDDOCUMENTSAVE_CREATED = "Created";
        public const string PARAMS_FDDOCUMENTSAVE_CHANGED = "Changed";
        public const string PARAMS_FDDOCUMENTSAVE_NAME = "Name";
        public const string PARAMS_FDDOCUMENTSAVE_DESCRIPTION = "Description";
        public const string PARAMS_FDDOCUMENTSAVE_OWNERDOCUMENT = "OwnerDocumentType";
        public const string PARAMS_FDDOCUMENTSAVE_OWNERDOCUMENTID = "OwnerDocumentID";
        public const string PARAMS_FDDOCUMENTSAVE_OWNERPIECE = "OwnerPartName";
        public const string PARAMS_FDDOCUMENTSAVE_OWNERROWID = "OwnerRowID";
        public const string PARAMS_FDDOCUMENTSAVE_STATUSID = "StatusID";
        public const string PARAMS_FDDOCUMENTSAVE_STATUSNAME = "StatusName";
        public const string PARAMS_FDDOCUMENTSAVE_ARCHIVED = "Archived";
        public const string PARAMS_FDDOCUMENTSAVE_SAVEASDEFAULT = "SaveDefault";
        public const string PARAMS_FDDOCUMENTSAVE_SAVEACTION = "SAVEACTION";
        public const string PARAMS_FDDOCUMENTSAVE_LOGNOTE = "LOG_NOTE";
        /// <summary>
        /// One of only two int constants in the class, both 3000 and matched by name to a LOG_NOTE
        /// parameter; changing this one leaves the row-save value unchanged.
        /// </summary>
        public const int PARAMS_FDDOCUMENTSAVE_LOGNOTE_LENGTH = 3000;

        /// <summary>
        /// These match the ROW column texts for DocumentID, Created, Changed, Description,
        /// ParentRowID and ParentTreeRowID, but the row key is sent as RowID while ROW.ROW_ID reads
        /// ID.
        /// </summary>
        public const string PARAMS_FDROWSAVE_DOCUMENTID = "DocumentID";
        public const string PARAMS_FDROWSAVE_CREATED = "Created";
        public const string PARAMS_FDROWSAVE_CHANGED = "Changed";
        public const string PARAMS_FDROWSAVE_ROWID = "RowID";
        public const string PARAMS_FDROWSAVE_DESCRIPTION = "Description";
        public const string PARAMS_FDROWSAVE_SAVEACTION = "SAVEACTION";
        public const string PARAMS_FDROWSAVE_LOGNOTE = "LOG_NOTE";
        public const int PARAMS_FDROWSAVE_LOGNOTE_LENGTH = 3000;
        /// <summary>
        /// SAVE_PARTCAPTION has no document-save counterpart; it exists only among the row save
        /// inputs.
        /// </summary>
        public const string PARAMS_FDROWSAVE_PARTCAPTION = "SAVE_PARTCAPTION";
        public const string PARAMS_FDROWSAVE_PARENTROWID = "ParentRowID";
        public const string PARAMS_FDROWSAVE_PARENTTREEROWID = "ParentTreeRowID";

        public const string PARAMS_FDROWDELETE_DOCUMENTID = "DocumentID";
        public const string PARAMS_FDROWDELETE_ROWID = "RowID";

        /// <summary>
        /// IsLocked and LockMode carry document lock state alongside PARAMS_DOCUMENT_DOCUMENTID
        /// below.
        /// </summary>
        public const string PARAMS_DOCUMENT_ISLOCKED = "IsLocked";
        public const string PARAMS_DOCUMENT_LOCKMODE = "LockMode";

        public const string PARAMS_DOCUMENT_DOCUMENTID = "DocumentID";
        #endregion
        #region Document Unlock Params
        /// <summary>
        /// Unlock uses TypeName, not the DocumentTypeName text used by create, save and delete.
        /// </summary>
        public const string PARAMS_FDDOCUMENTUNLOCK_TYPENAME = "TypeName";
        public const string PARAMS_FDDOCUMENTUNLOCK_DOCUMENTID = "DocumentID";
        #endregion
        #region ACL Params
        /// <summary>
        /// Each deny flag prefixes D to its allow counterpart: W becomes DW, R DR, D DD, SC DSC and
        /// AC DAC.
        /// </summary>
        public const string PARAMS_ACL_ACLID = "ACLID";
        public const string PARAMS_ACL_OBJECTID = "OBJECTID";
        public const string PARAMS_ACL_USERID = "USERID";
        public const string PARAMS_ACL_WRITE = "W";
        public const string PARAMS_ACL_READ = "R";
        public const string PARAMS_ACL_DELETE = "D";
        public const string PARAMS_ACL_STATUSCHANGE = "SC";
        public const string PARAMS_ACL_ACLCHANGE = "AC";
        public const string PARAMS_ACL_DENYWRITE = "DW";
        public const string PARAMS_ACL_DENYREAD = "DR";
        public const string PARAMS_ACL_DENYDELETE = "DD";
        public const string PARAMS_ACL_DENYSTATUSCHANGE = "DSC";
        public const string PARAMS_ACL_DENYACLCHANGE = "DAC";
        public const string PARAMS_ACL_ROLEID = "ROLEID";
        public const string PARAMS_ACL_STATEID = "STATEID";
        public const string PARAMS_ACL_GROUPID = "GROUPID";
        public const string PARAMS_ACL_DEFAULT = "DEFAULT";
        public const string PARAMS_ACL_ROLENAME = "RoleName";
        public const string PARAMS_ACL_GROUPNAME = "GroupName";
        public const string PARAMS_ACL_USERNAME = "UserName";

        /// <summary>
        /// OBJECTID is shared with the ACL, rights and document ACL inputs; PERMISSION is the name
        /// of the returned value.
        /// </summary>
        public const string PARAMS_DOCUMENT_ALLOWDELETE_OBJECTID = "OBJECTID";
        public const string PARAMS_DOCUMENT_ALLOWDELETE_RESULT = "PERMISSION";

        public const string PARAMS_FDGETRIGHTS_OBJECTID = "OBJECTID";
        #endregion
        #endregion

        #region NUMERATOR PROCEDURES
        /// <summary>
        /// Numerator names; all of them take their inputs from the Numerators Params region that
        /// follows.
        /// </summary>
        public const string NUMERATORS_GETFREENUMBER = "GetFreeNumber";
        public const string NUMERATORS_GETNEWNUMBER = "GetNewNumber";
        public const string NUMERATORS_TESTNUMBER = "TestNumber";
        public const string NUMERATORS_RELEASENUMBER = "ReleaseNumber";
        public const string NUMERATORS_CLEARNUMERATORS = "ClearNumerators";
        #endregion
        #region Numerators Params
        /// <summary>
        /// TestNumber's answer is read under result, and num carries the number being tested,
        /// issued or released.
        /// </summary>
        public const string NUMERATORS_PARAMS_ZONE = "the_Zone";
        public const string NUMERATORS_PARAMS_NUMERATORID = "NumeratorID";
        public const string NUMERATORS_PARAMS_OWNERID = "OwnerRowID";
        public const string NUMERATORS_PARAMS_OWNERTYPE = "OwnerPartName";
        public const string NUMERATORS_PARAMS_NUMBER = "num";
        public const string NUMERATORS_PARAMS_TESTRESULT = "result";
        #endregion

        /// <summary>
        /// The server time is read back under ServerTime.
        /// </summary>
        public const string GETSERVERDATETIME = "GetServerDateTime";
        public const string GETSERVERDATETIME_PARAMS_RESULT = "ServerTime";

        /// <summary>
        /// SaveDefault is the same text as PARAMS_FDDOCUMENTSAVE_SAVEASDEFAULT.
        /// </summary>
        public const string FDLANGUAGE_PARAMS_SYSTEMNAME = "FDLNGSystemName";
        public const string FDLANGUAGE_PARAMS_SAVEASDEFAULT = "SaveDefault";

        //FDGetRowData

        public const string FDGETROWDATA = "FDGetRowData";
        /// <summary>
        /// ROWID here is upper case, unlike the RowID inputs of row save and delete.
        /// </summary>
        public const string FDGETROWDATA_PARAMS_PART = "PART";
        public const string FDGETROWDATA_PARAMS_ROWID = "ROWID";

        #region T9N
        /// <summary>
        /// The old password goes under PWD, as in login; the new one under PWDNEW.
        /// </summary>
        public const string FDCHANGEPASSWORD = "FDChangePassword";
        public const string FDCHANGEPASSWORD_OLDPASSWORD = "PWD";
        public const string FDCHANGEPASSWORD_NEWPASSWORD = "PWDNEW";
        #endregion

        #region Roles & Permissions

        /// <summary>
        /// Role lists; their inputs are the FDGETUSERROLES_PARAMS entries and their outputs the
        /// FDGETUSERROLES_OUTPARAMS entries, both after the permission regions.
        /// </summary>
        public const string FDGETUSERROLES = "FDGetRoles";
        public const string FDGETUSERROLESEX = "FDGetRolesEx";

        #region Journals Permissions
        /// <summary>
        /// Permissions on Journals for a specifix role.
        /// </summary>
        public const string FDGETROLEJOURNALSPERMISSIONS = "FDGetRoleJournalsPermissions";
        /// <summary>
        /// ROLEID is the same text as PARAMS_ACL_ROLEID and the other role-permission inputs.
        /// </summary>
        public const string FDGETROLEJOURNALSPERMISSIONS_PARAMS_ROLEID = "ROLEID";
        #region Result Dataview
        /// <summary>
        /// Result columns: an ID, one Allow flag per journal action and Journal_ID.
        /// </summary>
        public const string FDGETROLEJOURNALSPERMISSIONS_RESULT_ID = "ID";
        public const string FDGETROLEJOURNALSPERMISSIONS_RESULT_AllowJournal = "AllowJournal";
        public const string FDGETROLEJOURNALSPERMISSIONS_RESULT_AllowAdd = "AllowAdd";
        public const string FDGETROLEJOURNALSPERMISSIONS_RESULT_AllowOpen = "AllowOpen";
        public const string FDGETROLEJOURNALSPERMISSIONS_RESULT_AllowEdit = "AllowEdit";
        public const string FDGETROLEJOURNALSPERMISSIONS_RESULT_AllowDelete = "AllowDelete";
        public const string FDGETROLEJOURNALSPERMISSIONS_RESULT_AllowAction = "AllowAction";
        public const string FDGETROLEJOURNALSPERMISSIONS_RESULT_AllowFilter = "AllowFilter";
        public const string FDGETROLEJOURNALSPERMISSIONS_RESULT_AllowReport = "AllowReport";
        public const string FDGETROLEJOURNALSPERMISSIONS_RESULT_AllowSearch = "AllowSearch";
        public const string FDGETROLEJOURNALSPERMISSIONS_RESULT_AllowSettings = "AllowSettings";
        public const string FDGETROLEJOURNALSPERMISSIONS_RESULT_Journal_ID = "Journal_ID";
        #endregion
        #endregion
        #region Workplaces permissions
        /// <summary>
        /// Permissions on WorkPlaces for a specifix role.
        /// </summary>
        public const string FDGETROLEWORKPLACEPERMISSIONS = "FDGetRoleWorkPlacePermissions";
        /// <summary>
        /// Takes both a role and a workplace; results give one entry point ID with its allow flag.
        /// </summary>
        public const string FDGETROLEWORKPLACEPERMISSIONS_PARAMS_ROLEID = "ROLEID";
        public const string FDGETROLEWORKPLACEPERMISSIONS_PARAMS_WORKPLACEID = "WORKPLACEID";
        #region Result DataView
        public const string FDGETROLEWORKPLACEPERMISSIONS_RESULT_EPID = "EntryPointID";
        public const string FDGETROLEWORKPLACEPERMISSIONS_RESULT_ALLOW = "AllowEntryPoint";
        #endregion
        #endregion
        #region Documents Permissions
        /// <summary>
        /// Permissions on Documents for a specifix role.
        /// </summary>
        public const string FDGETROLEDOCUMENTSPERMISSIONS = "FDGetRoleDocumentsPermissions";
        public const string FDGETROLEDOCUMENTSPERMISSIONS_PARAMS_ROLEID = "ROLEID";
        #region Result DataView
        /// <summary>
        /// Common_ and State_ each hold the same five permission flags, read, write, delete, status
        /// change and permission change; State_ adds Mode, TheState and ID.
        /// </summary>
        public const string FDGETROLEDOCUMENTSPERMISSIONS_RESULT_Common_TypeName = "TypeName";
        public const string FDGETROLEDOCUMENTSPERMISSIONS_RESULT_Common_ID = "ID";
        public const string FDGETROLEDOCUMENTSPERMISSIONS_RESULT_Common_AllowRead = "Common_AllowRead";
        public const string FDGETROLEDOCUMENTSPERMISSIONS_RESULT_Common_AllowWrite = "Common_AllowWrite";
        public const string FDGETROLEDOCUMENTSPERMISSIONS_RESULT_Common_AllowDelete = "Common_AllowDelete";
        public const string FDGETROLEDOCUMENTSPERMISSIONS_RESULT_Common_AllowStatusChange = "Common_AllowStatusChange";
        public const string FDGETROLEDOCUMENTSPERMISSIONS_RESULT_Common_AllowPermissionChange = "Common_AllowPermissionChange";
        public const string FDGETROLEDOCUMENTSPERMISSIONS_RESULT_State_Mode = "State_Mode";
        public const string FDGETROLEDOCUMENTSPERMISSIONS_RESULT_State_TheState = "State_TheState";
        public const string FDGETROLEDOCUMENTSPERMISSIONS_RESULT_State_AllowRead = "State_AllowRead";
        public const string FDGETROLEDOCUMENTSPERMISSIONS_RESULT_State_AllowWrite = "State_AllowWrite";
        public const string FDGETROLEDOCUMENTSPERMISSIONS_RESULT_State_AllowDelete = "State_AllowDelete";
        public const string FDGETROLEDOCUMENTSPERMISSIONS_RESULT_State_AllowStatusChange = "State_AllowStatusChange";
        public const string FDGETROLEDOCUMENTSPERMISSIONS_RESULT_State_AllowPermissionChange = "State_AllowPermissionChange";
        public const string FDGETROLEDOCUMENTSPERMISSIONS_RESULT_State_ID = "State_ID";
        #endregion
        #endregion

        /// <summary>
        /// UserID differs in case from PARAMS_ACL_USERID, which is USERID.
        /// </summary>
        public const string FDGETUSERROLES_PARAMS_USERID = "UserID";
        public const string FDGETUSERROLES_PARAMS_WORKPLACEID = "WPID";
        public const string FDGETUSERROLES_PARAMS_LANGUAGE = "Language";

        #region FDGetUserRoles Outputs
        public const string FDGETUSERROLES_OUTPARAMS_ROLENAME = "ROLE_NAME";
        public const string FDGETUSERROLES_OUTPARAMS_ROLENAME_LOCALIZED = "ROLE_NAME_Localized";
        public const string FDGETUSERROLES_OUTPARAMS_ROLEDOCUMENTID = "DocumentID";
        public const string FDGETUSERROLES_OUTPARAMS_WORKPLACE = "WORKPLACE";
        #endregion
        #endregion

        public const string FDENUMVALUESBYNAME = "FDEnumValuesByName";

        #region GetPartInfo

        /// <summary>
        /// DefView and Name are the same texts as TYPEVIEW_DEFAULTVIEW and TYPEVIEW_NAME.
        /// </summary>
        public const string FDGETPARTINFO_OUT_PARTTYPE = "PartType";
        public const string FDGETPARTINFO_OUT_DEFVIEW = "DefView";
        public const string FDGETPARTINFO_OUT_NAME = "Name";
        public const string FDGETPARTINFO_OUT_OBJECTTYPE = "ObjectType";

        #endregion

        #region Rows

        /// <summary>
        /// Takes ViewName and FILTER like GETVIEW, plus Language.
        /// </summary>
        public const string FDGETROWSVIEW = "FDGetRowsView";
        public const string FDGETROWSVIEW_PARAMS_VIEWNAME = "ViewName";
        public const string FDGETROWSVIEW_PARAMS_FILTER = "FILTER";
        public const string FDGETROWSVIEW_PARAMS_LANGUAGE = "Language";

        #endregion

        /// <summary>
        /// The object key goes under DocumentID despite the OBJECTID constant name; the remaining
        /// inputs name table, row, field, type, an encoded marker and the data.
        /// </summary>
        public const string FDSAVEENCODE_FIELDS = "FDSaveEncodedField";
        public const string FDSAVEENCODE_PARAMS_OBJECTTTYPE = "OBJECTTYPE";
        public const string FDSAVEENCODE_PARAMS_OBJECTID = "DocumentID";
        public const string FDSAVEENCODE_PARAMS_TABLE = "TABLE";
        public const string FDSAVEENCODE_PARAMS_ROWID = "ROWID";
        public const string FDSAVEENCODE_PARAMS_FIELD = "FIELD";
        public const string FDSAVEENCODE_PARAMS_FIELD_TYPENAME = "FIELD_TYPENAME";
        public const string FDSAVEENCODE_PARAMS_ENCODED = "ENCODED";
        public const string FDSAVEENCODE_PARAMS_DATA = "DATA";

        public const string FDDOCUMENTSBYTYPENAME = "FDDocumentsByTypeName";


        public const string FDREGISTERED_PROCEDURE_DV = "FDRegisteredProcedureDataView";

        /// <summary>
        /// Its output is read by Name and IsAllowed below.
        /// </summary>
        public const string FDREGISTERED_PROCEDURES_LIST = "FDGetRegisteredProcs";

        public const string FDREGISTERED_PROCEDURES_LIST_DV_OUT_NAME = "Name";
        public const string FDREGISTERED_PROCEDURES_LIST_DV_OUT_ISALLOWED = "IsAllowed";
    }
}

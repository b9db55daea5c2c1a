-- ZalveVel: core PostgreSQL schema.
-- Tables and stored functions the client calls from login to an open workplace, written from
-- what the PostgreSQL data provider (DBProvider.cs, Npgsql 4.1, CommandType.StoredProcedure)
-- sends:
--  * Npgsql calls  SELECT * FROM <name>("param_x" := $1, ...)  : the function name is folded to
--    lower case, every argument is passed by name, and the provider renames each parameter to
--    "param_" + lower(name) (checkParams, database version > 0). CURSESSION is param_cursession.
--  * Output parameters are read back from the result column of the same name, so OUT
--    parameters are named param_<name> as well.
--  * Errors: the provider splits the message "P0001: <text>:<code>" on ':' and maps <code>
--    (1 session closed, 3 insufficient permission, 4 unknown subject, 9 account not permitted).
--  * A function read through a DataAdapter must not return void (Npgsql hands back a DBNull
--    column the DataTable cannot store), so the "no data" calls return a boolean.
--  * Result columns the callers read by name keep the callers' spelling ("Version",
--    "ROLE_NAME"...). Views that take the client's FILTER text keep lower-case column names,
--    because the filter names columns without quotes (Login_ID = '{...}').
-- Multi-language is off (GetVersion MLF = false), so no "_<language>" variants exist.

CREATE EXTENSION IF NOT EXISTS pgcrypto;

------------------------------------------------------------------------------------------------
-- Documents and rows
------------------------------------------------------------------------------------------------

-- One row per document of any type; the parts of a document are rows of the per-part tables.
CREATE TABLE fd_document (
    documentid    uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    typename      text NOT NULL,
    name          text,
    description   text,
    statusid      uuid,
    created       timestamp NOT NULL DEFAULT localtimestamp,
    changed       timestamp NOT NULL DEFAULT localtimestamp,
    archived      integer NOT NULL DEFAULT 0,
    locksessionid uuid,
    lockuserid    uuid
);
CREATE INDEX ON fd_document (typename);

-- FDLanguages / FDLanguage
CREATE TABLE fdlanguage (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    shortname  text NOT NULL,
    systemname text NOT NULL,
    fullname   text
);

-- FDUsers / Users. Password holds a crypt() hash (pgcrypto, blowfish).
CREATE TABLE users (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    login      text NOT NULL,
    domainname text,
    password   text
);
CREATE UNIQUE INDEX ON users (lower(login));

-- FDDBSettings / DBSettings
CREATE TABLE dbsettings (
    id             uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid     uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created        timestamp NOT NULL DEFAULT localtimestamp,
    changed        timestamp NOT NULL DEFAULT localtimestamp,
    deflanguageref uuid REFERENCES fdlanguage,
    dbversion      text,
    sessionsstore  integer NOT NULL DEFAULT 10,
    logsstore      integer NOT NULL DEFAULT 0,
    multilanguage  integer DEFAULT 0,
    locktype       integer NOT NULL DEFAULT 0
);

-- FDTypeList / TypeList, PartList (child of TypeList), RegisteredProceduresList
CREATE TABLE typelist (
    id               uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid       uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created          timestamp NOT NULL DEFAULT localtimestamp,
    changed          timestamp NOT NULL DEFAULT localtimestamp,
    name             text NOT NULL UNIQUE,
    caption          text,
    defview          text,
    allowreftoobject integer NOT NULL DEFAULT -1,
    isdictionary     integer NOT NULL DEFAULT 0
);

CREATE TABLE partlist (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid NOT NULL REFERENCES typelist ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    name        text NOT NULL,
    caption     text,
    parttype    integer NOT NULL DEFAULT 0,
    defview     text,
    objecttype  text
);

CREATE TABLE registeredprocedureslist (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    name       text NOT NULL,
    isallowed  integer NOT NULL DEFAULT -1,
    comment    text
);

-- STDAccount / STDAcc_Account, STDAccDeputy (child of STDAcc_Account: the account being
-- deputised; AccRef is the deputy's account)
CREATE TABLE stdacc_account (
    id               uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid       uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created          timestamp NOT NULL DEFAULT localtimestamp,
    changed          timestamp NOT NULL DEFAULT localtimestamp,
    login            uuid REFERENCES users,
    personsurname    text,
    personname       text,
    personmiddlename text,
    isactive         integer NOT NULL DEFAULT -1,
    note             text
);

CREATE TABLE stdaccdeputy (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid NOT NULL REFERENCES stdacc_account ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    accref      uuid NOT NULL REFERENCES stdacc_account,
    startat     timestamp,
    endsat      timestamp,
    note        text
);

-- FDRoles: one document per role (fd_document.name is the role name) with its parts.
-- TheUser of a member is an account (STDAcc_Account row) or a login (Users row).
CREATE TABLE fdrolemembers (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    sequence   integer,
    theuser    uuid,
    thegroup   uuid
);

-- Rights of the role on a document type (TheDocument is a TypeList row).
CREATE TABLE fdroledocuments (
    id                     uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid             uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created                timestamp NOT NULL DEFAULT localtimestamp,
    changed                timestamp NOT NULL DEFAULT localtimestamp,
    thedocument            uuid NOT NULL REFERENCES typelist,
    allowread              integer NOT NULL DEFAULT 0,
    allowwrite             integer NOT NULL DEFAULT 0,
    allowdelete            integer NOT NULL DEFAULT 0,
    allowstatuschange      integer NOT NULL DEFAULT 0,
    allowaccesscontrollist integer NOT NULL DEFAULT 0
);

-- Rights and form mode of the role per status of that document type: thestate and themode are the
-- type's TypeStatuses and TypeMode rows in the type list.
CREATE TABLE fdrolesdocumentstate (
    id                     uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid             uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid            uuid NOT NULL REFERENCES fdroledocuments ON DELETE CASCADE,
    created                timestamp NOT NULL DEFAULT localtimestamp,
    changed                timestamp NOT NULL DEFAULT localtimestamp,
    thestate               uuid,
    themode                uuid,
    allowread              integer NOT NULL DEFAULT 0,
    allowwrite             integer NOT NULL DEFAULT 0,
    allowdelete            integer NOT NULL DEFAULT 0,
    allowstatuschange      integer NOT NULL DEFAULT 0,
    allowaccesscontrollist integer NOT NULL DEFAULT 0
);

-- Workplaces of the role (WorkPlaceRef is the workplace id the program asks with) and the
-- entry points (menu items) allowed in each.
CREATE TABLE fdrolesworkplace (
    id           uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid   uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created      timestamp NOT NULL DEFAULT localtimestamp,
    changed      timestamp NOT NULL DEFAULT localtimestamp,
    workplaceref uuid NOT NULL
);

CREATE TABLE fdrolesworkplaceactivity (
    id            uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid    uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid   uuid NOT NULL REFERENCES fdrolesworkplace ON DELETE CASCADE,
    created       timestamp NOT NULL DEFAULT localtimestamp,
    changed       timestamp NOT NULL DEFAULT localtimestamp,
    entrypointref uuid NOT NULL,
    accessibility integer NOT NULL DEFAULT 0
);

CREATE TABLE fdrolejournals (
    id            uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid    uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created       timestamp NOT NULL DEFAULT localtimestamp,
    changed       timestamp NOT NULL DEFAULT localtimestamp,
    journalref    uuid NOT NULL,
    allowjournal  integer NOT NULL DEFAULT 0,
    allowadd      integer NOT NULL DEFAULT 0,
    allowopen     integer NOT NULL DEFAULT 0,
    allowedit     integer NOT NULL DEFAULT 0,
    allowdelete   integer NOT NULL DEFAULT 0,
    allowaction   integer NOT NULL DEFAULT 0,
    allowfilter   integer NOT NULL DEFAULT 0,
    allowreport   integer NOT NULL DEFAULT 0,
    allowsearch   integer NOT NULL DEFAULT 0,
    allowsettings integer NOT NULL DEFAULT 0
);

-- FDDataBaseConfig / FDDBCWorkPlaces: installers of workplaces for the auto-update. A workplace
-- without a row here is never updated.
CREATE TABLE fddbcworkplaces (
    id           uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid   uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created      timestamp NOT NULL DEFAULT localtimestamp,
    changed      timestamp NOT NULL DEFAULT localtimestamp,
    awpid        uuid NOT NULL,
    code         text,
    name         text,
    majorversion integer NOT NULL DEFAULT 0,
    minorversion integer NOT NULL DEFAULT 0,
    buildnumber  integer NOT NULL DEFAULT 0,
    revision     integer NOT NULL DEFAULT 0
);

-- Access control entries of single objects (read by GetRights and the effective-rights check).
CREATE TABLE fd_acl (
    aclid     uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    objectid  uuid NOT NULL,
    userid    uuid,
    roleid    uuid,
    groupid   uuid,
    stateid   uuid,
    isdefault smallint NOT NULL DEFAULT 0,
    ac  smallint NOT NULL DEFAULT 0, r   smallint NOT NULL DEFAULT 0, w  smallint NOT NULL DEFAULT 0,
    d   smallint NOT NULL DEFAULT 0, sc  smallint NOT NULL DEFAULT 0,
    dac smallint NOT NULL DEFAULT 0, dr  smallint NOT NULL DEFAULT 0, dw smallint NOT NULL DEFAULT 0,
    dd  smallint NOT NULL DEFAULT 0, dsc smallint NOT NULL DEFAULT 0
);
CREATE INDEX ON fd_acl (objectid);

-- Sessions: FDLogin opens one, SessionTouch marks it alive, FDLogout closes it.
CREATE TABLE fd_session (
    sessionid uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    userid    uuid NOT NULL REFERENCES users,
    accountid uuid REFERENCES stdacc_account,
    opened    timestamptz NOT NULL DEFAULT now(),
    touched   timestamptz NOT NULL DEFAULT now(),
    closed    timestamptz
);

------------------------------------------------------------------------------------------------
-- Helpers
------------------------------------------------------------------------------------------------

-- The open session, or error code 1 (session closed) for an unknown or closed one.
CREATE FUNCTION fd_session_open(p_session uuid) RETURNS fd_session
LANGUAGE plpgsql AS $$
DECLARE
    s fd_session;
BEGIN
    SELECT * INTO s FROM fd_session WHERE sessionid = p_session AND closed IS NULL;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'Session is closed:1';
    END IF;
    RETURN s;
END $$;

-- The ids a user or account acts as: itself, the accounts of a login, the login of an account.
CREATE FUNCTION fd_principals(p_id uuid) RETURNS SETOF uuid
LANGUAGE sql STABLE AS $$
    SELECT p_id
    UNION SELECT a.id FROM stdacc_account a WHERE a.login = p_id
    UNION SELECT a.login FROM stdacc_account a WHERE a.id = p_id AND a.login IS NOT NULL
$$;

-- Roles (FDRoles document ids) whose members include the user or account.
CREATE FUNCTION fd_roles_of(p_id uuid) RETURNS SETOF uuid
LANGUAGE sql STABLE AS $$
    SELECT DISTINCT m.documentid FROM fdrolemembers m
    WHERE m.theuser IN (SELECT fd_principals(p_id))
$$;

-- Query text over a view plus the FILTER fragment the provider builds on the client
-- (parseFilters): the fragment is the WHERE condition, NULL or blank for none.
CREATE FUNCTION fd_filter_sql(p_source text, p_filter text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$
    SELECT 'SELECT * FROM ' || p_source
        || CASE WHEN coalesce(btrim(p_filter), '') = '' THEN '' ELSE ' WHERE ' || p_filter END
$$;

-- Effective rights of the session on one document: the object's ACL entries that name the
-- session's login, account or one of their roles when the object has entries; otherwise the
-- rights the roles give on the document type. Any logged-in user may read a dictionary.
CREATE FUNCTION fd_rights(p_session uuid, p_objectid uuid, p_typename text,
    OUT r boolean, OUT w boolean, OUT d boolean, OUT sc boolean, OUT ac boolean,
    OUT dr boolean, OUT dw boolean, OUT dd boolean, OUT dsc boolean, OUT dac boolean,
    OUT userid uuid)
LANGUAGE plpgsql AS $$
DECLARE
    s fd_session;
BEGIN
    s := fd_session_open(p_session);
    userid := s.userid;
    IF EXISTS (SELECT 1 FROM fd_acl WHERE objectid = p_objectid) THEN
        SELECT coalesce(bool_or(e.r <> 0), false), coalesce(bool_or(e.w <> 0), false),
               coalesce(bool_or(e.d <> 0), false), coalesce(bool_or(e.sc <> 0), false),
               coalesce(bool_or(e.ac <> 0), false), coalesce(bool_or(e.dr <> 0), false),
               coalesce(bool_or(e.dw <> 0), false), coalesce(bool_or(e.dd <> 0), false),
               coalesce(bool_or(e.dsc <> 0), false), coalesce(bool_or(e.dac <> 0), false)
          INTO r, w, d, sc, ac, dr, dw, dd, dsc, dac
          FROM fd_acl e
         WHERE e.objectid = p_objectid
           AND (e.userid IN (SELECT fd_principals(coalesce(s.accountid, s.userid)))
                OR e.roleid IN (SELECT fd_roles_of(coalesce(s.accountid, s.userid))));
    ELSE
        SELECT coalesce(bool_or(rd.allowread <> 0), false), coalesce(bool_or(rd.allowwrite <> 0), false),
               coalesce(bool_or(rd.allowdelete <> 0), false), coalesce(bool_or(rd.allowstatuschange <> 0), false),
               coalesce(bool_or(rd.allowaccesscontrollist <> 0), false)
          INTO r, w, d, sc, ac
          FROM fdroledocuments rd JOIN typelist t ON t.id = rd.thedocument
         WHERE t.name = p_typename
           AND rd.documentid IN (SELECT fd_roles_of(coalesce(s.accountid, s.userid)));
        dr := false; dw := false; dd := false; dsc := false; dac := false;
    END IF;
    r := r OR EXISTS (SELECT 1 FROM typelist t WHERE t.name = p_typename AND t.isdictionary <> 0);
END $$;

------------------------------------------------------------------------------------------------
-- Connect and login
------------------------------------------------------------------------------------------------

-- Read once on connect (before any login); the account calls need Version >= 6, the view-info
-- and lock-type reads need 7.3.2.
CREATE FUNCTION getversion()
RETURNS TABLE ("Version" integer, "Subversion" integer, "Build" integer, "VersionString" text,
               "Comment" text, "Owner" text, "MLF" boolean)
LANGUAGE sql STABLE AS $$
    SELECT 7, 3, 2, '7.3.2'::text, 'ZalveVel core schema'::text, 'BELLERIA'::text, false
$$;

-- Languages of the database; called before login (no session).
CREATE FUNCTION fdgetlanguages()
RETURNS TABLE ("ShortName" text, "SystemName" text, "FullName" text)
LANGUAGE sql STABLE AS $$
    SELECT l.shortname, l.systemname, l.fullname FROM fdlanguage l ORDER BY l.shortname
$$;

-- Checks the login against FDUsers/Users and opens a session. INTEGRATED logins ("DOMAIN\user",
-- empty password) match DomainName; the others match Login and the password hash.
CREATE FUNCTION fdlogin(param_usr text, param_pwd text, param_integrated boolean DEFAULT false,
    OUT param_userid uuid, OUT param_the_session uuid)
LANGUAGE plpgsql AS $$
BEGIN
    IF coalesce(param_integrated, false) THEN
        SELECT u.id INTO param_userid FROM users u
         WHERE coalesce(u.domainname, '') <> '' AND lower(u.domainname) = lower(param_usr);
    ELSE
        SELECT u.id INTO param_userid FROM users u
         WHERE lower(u.login) = lower(param_usr)
           AND u.password IS NOT NULL
           AND u.password = crypt(coalesce(param_pwd, ''), u.password);
    END IF;
    IF param_userid IS NULL THEN
        RAISE EXCEPTION 'Wrong login or password:4';
    END IF;
    INSERT INTO fd_session (userid) VALUES (param_userid) RETURNING sessionid INTO param_the_session;
END $$;

CREATE FUNCTION fdlogout(param_cursession uuid) RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    UPDATE fd_session SET closed = now() WHERE sessionid = param_cursession;
    UPDATE fd_document SET locksessionid = NULL, lockuserid = NULL
     WHERE locksessionid = param_cursession;
    RETURN true;
END $$;

CREATE FUNCTION sessiontouch(param_cursession uuid) RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    UPDATE fd_session SET touched = now() WHERE sessionid = param_cursession;
    RETURN true;
END $$;

-- PWD is the current password, PWDNEW the new one.
CREATE FUNCTION fdchangepassword(param_cursession uuid, param_pwd text, param_pwdnew text)
RETURNS boolean
LANGUAGE plpgsql AS $$
DECLARE
    s fd_session;
BEGIN
    s := fd_session_open(param_cursession);
    IF NOT EXISTS (SELECT 1 FROM users u WHERE u.id = s.userid AND u.password IS NOT NULL
                   AND u.password = crypt(coalesce(param_pwd, ''), u.password)) THEN
        RAISE EXCEPTION 'Wrong login or password:4';
    END IF;
    UPDATE users SET password = crypt(coalesce(param_pwdnew, ''), gen_salt('bf')), changed = localtimestamp
     WHERE id = s.userid;
    RETURN true;
END $$;

CREATE FUNCTION getserverdatetime(param_cursession uuid, INOUT param_servertime timestamp DEFAULT NULL)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    param_servertime := localtimestamp;
END $$;

------------------------------------------------------------------------------------------------
-- Settings read after login
------------------------------------------------------------------------------------------------

CREATE FUNCTION fdgetregisteredprocs(param_cursession uuid)
RETURNS TABLE ("Name" text, "IsAllowed" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY SELECT p.name, p.isallowed FROM registeredprocedureslist p ORDER BY p.name;
END $$;

-- PartType is a RowStyle (0 row, 1 collection, 2 tree, 3 extender, 4 extender data).
CREATE FUNCTION fdgetpartsettings(param_cursession uuid)
RETURNS TABLE ("PartType" integer, "DefView" text, "Name" text, "ObjectType" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY SELECT p.parttype, p.defview, p.name, coalesce(p.objecttype, t.name)
                   FROM partlist p JOIN typelist t ON t.id = p.parentrowid
                  ORDER BY p.name;
END $$;

CREATE FUNCTION gettypelist(param_cursession uuid)
RETURNS TABLE ("Name" text, "DefView" text, "AllowRefToObject" integer, "IsDictionary" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY SELECT t.name, t.defview, t.allowreftoobject, t.isdictionary
                   FROM typelist t ORDER BY t.name;
END $$;

-- An enumeration is the FIELDTYPE document (73_objecttype.sql) whose field type has that Code and
-- TypeStyle 2 (the style OBJECTTYPE's FIELD.gen__IsEnumHas takes for an enumeration); its values are the
-- document's ENUMITEM rows (Name, NameValue). Seeded through fd_enum_add.
CREATE FUNCTION getenumrows(param_cursession uuid, param_enumname text)
RETURNS TABLE ("Name" text, "Value" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY SELECT e.name, e.namevalue FROM fieldtype t JOIN enumitem e ON e.documentid = t.documentid
                  WHERE t.code = param_enumname AND t.typestyle = 2 ORDER BY e.namevalue;
END $$;

-- The name of one value of an enumeration, as the views show an enumeration column.
CREATE FUNCTION fd_enum_name(p_enumname text, p_value integer)
RETURNS text
LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN (SELECT e.name FROM fieldtype t JOIN enumitem e ON e.documentid = t.documentid
             WHERE t.code = p_enumname AND t.typestyle = 2 AND e.namevalue = p_value);
END $$;

-- ACL entries of one object.
CREATE FUNCTION getrights(param_cursession uuid, param_objectid uuid)
RETURNS TABLE ("ACLID" uuid, "Default" smallint, "AC" smallint, "D" smallint, "R" smallint,
               "W" smallint, "SC" smallint, "DAC" smallint, "DD" smallint, "DR" smallint,
               "DW" smallint, "DSC" smallint, "Group" uuid, "GroupName" text, "User" uuid,
               "UserName" text, "Role" uuid, "RoleName" text, "State" uuid)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY
    SELECT e.aclid, e.isdefault, e.ac, e.d, e.r, e.w, e.sc, e.dac, e.dd, e.dr, e.dw, e.dsc,
           e.groupid, NULL::text, e.userid, coalesce(u.login, ua.login), e.roleid, rd.name, e.stateid
      FROM fd_acl e
      LEFT JOIN users u ON u.id = e.userid
      LEFT JOIN stdacc_account a ON a.id = e.userid
      LEFT JOIN users ua ON ua.id = a.login
      LEFT JOIN fd_document rd ON rd.documentid = e.roleid
     WHERE e.objectid = param_objectid;
END $$;

------------------------------------------------------------------------------------------------
-- Document views and loads (generic parts, used by the <Type>ID_* functions)
------------------------------------------------------------------------------------------------

-- <Type>ID_DefView: the documents of a type (the manager's document list).
CREATE VIEW v_fd_document AS
SELECT d.documentid, d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, d.locksessionid AS document_locksessionid,
       d.lockuserid AS document_lockuserid
  FROM fd_document d;

CREATE FUNCTION fd_document_view(p_session uuid, p_typename text, p_filter text)
RETURNS SETOF v_fd_document
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(p_session);
    RETURN QUERY EXECUTE fd_filter_sql('(SELECT * FROM v_fd_document WHERE document_typename = $1) t', p_filter)
        USING p_typename;
END $$;

-- <Type>ID_GetData: the header of one document, named as FDDocumentSave passes it.
CREATE FUNCTION fd_document_data(p_session uuid, p_typename text, p_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE plpgsql AS $$
DECLARE
    rights record;
BEGIN
    rights := fd_rights(p_session, p_documentid, p_typename);
    IF NOT rights.r OR rights.dr THEN
        RAISE EXCEPTION 'No read permission:3';
    END IF;
    RETURN QUERY SELECT d.documentid, d.typename, d.name, d.description, d.statusid, d.created,
                        d.changed, d.archived, d.locksessionid, d.lockuserid
                   FROM fd_document d
                  WHERE d.documentid = p_documentid AND d.typename = p_typename;
END $$;

------------------------------------------------------------------------------------------------
-- FDDBSettings (read by the manager right after login)
------------------------------------------------------------------------------------------------

CREATE FUNCTION fddbsettingsid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDDBSettings', param_filter)
$$;

CREATE FUNCTION fddbsettingsid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDDBSettings', param_documentid)
$$;

-- Effective rights: OBJECTID in; W, R, D, SC, AC and the deny flags DW, DR, DD, DSC, DAC out,
-- with USERID (and ROLEID) given back.
CREATE FUNCTION fddbsettingsid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDDBSettings') x
$$;

CREATE VIEW v_dbsettings AS
SELECT s.id, s.documentid, NULL::uuid AS parentrowid, s.created, s.changed,
       s.deflanguageref, l.documentid AS deflanguageref_documentid,
       CASE WHEN s.deflanguageref IS NULL THEN NULL ELSE 'FDLanguage' END AS deflanguageref_rtn,
       s.dbversion, s.sessionsstore, s.logsstore, s.multilanguage, s.locktype
  FROM dbsettings s LEFT JOIN fdlanguage l ON l.id = s.deflanguageref;

CREATE FUNCTION dbsettings_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_dbsettings
LANGUAGE plpgsql AS $$
DECLARE
    rights record;
BEGIN
    rights := fd_rights(param_cursession, param_documentid, 'FDDBSettings');
    IF NOT rights.r OR rights.dr THEN
        RAISE EXCEPTION 'No read permission:3';
    END IF;
    RETURN QUERY EXECUTE fd_filter_sql('(SELECT * FROM v_dbsettings WHERE documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

------------------------------------------------------------------------------------------------
-- Row views: the login, the accounts and deputies, the workplace installers
-- (FDGetRowsView <Part>_DefView and FDGetView, both with CURSESSION and FILTER)
------------------------------------------------------------------------------------------------

CREATE VIEW v_users AS
SELECT u.id AS rowid, 'Users'::text AS row_typename, u.login AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       u.created, u.changed, u.login, u.domainname
  FROM users u JOIN fd_document d ON d.documentid = u.documentid;

CREATE VIEW v_stdacc_account AS
SELECT a.id AS rowid, 'STDAcc_Account'::text AS row_typename,
       coalesce(nullif(concat_ws(' ', a.personsurname, a.personname, a.personmiddlename), ''), u.login)
           AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       a.created, a.changed, a.login AS login_id, u.login AS login_brief,
       a.personsurname, a.personname, a.personmiddlename, a.isactive, a.note
  FROM stdacc_account a
  JOIN fd_document d ON d.documentid = a.documentid
  LEFT JOIN users u ON u.id = a.login;

CREATE VIEW v_stdaccdeputy AS
SELECT p.id AS rowid, 'STDAccDeputy'::text AS row_typename, v.row_description,
       p.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       p.created, p.changed, p.accref AS accref_id, v.row_description AS accref_brief,
       p.startat, p.endsat, p.note
  FROM stdaccdeputy p
  JOIN fd_document d ON d.documentid = p.documentid
  JOIN v_stdacc_account v ON v.rowid = p.accref;

CREATE VIEW v_fddbcworkplaces AS
SELECT w.id AS rowid, 'FDDBCWorkPlaces'::text AS row_typename, w.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       w.created, w.changed, w.awpid, w.code, w.name, w.majorversion, w.minorversion,
       w.buildnumber, w.revision
  FROM fddbcworkplaces w JOIN fd_document d ON d.documentid = w.documentid;

CREATE FUNCTION users_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_users
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_users', param_filter);
END $$;

CREATE FUNCTION stdacc_account_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdacc_account
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdacc_account', param_filter);
END $$;

CREATE FUNCTION stdaccdeputy_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdaccdeputy
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdaccdeputy', param_filter);
END $$;

CREATE FUNCTION fddbcworkplaces_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fddbcworkplaces
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fddbcworkplaces', param_filter);
END $$;

------------------------------------------------------------------------------------------------
-- Account of the session
------------------------------------------------------------------------------------------------

-- The account made active by FDSetAccount; the empty uuid when none is.
CREATE FUNCTION fdgetcurrentaccount(param_cursession uuid, INOUT param_accountid uuid DEFAULT NULL)
LANGUAGE plpgsql AS $$
DECLARE
    s fd_session;
BEGIN
    s := fd_session_open(param_cursession);
    param_accountid := coalesce(s.accountid, '00000000-0000-0000-0000-000000000000'::uuid);
END $$;

-- Activates an account of the session's login, or one the login's accounts are deputies of
-- today; any other account gives error code 9.
CREATE FUNCTION fdsetaccount(param_cursession uuid, param_accountid uuid) RETURNS boolean
LANGUAGE plpgsql AS $$
DECLARE
    s fd_session;
BEGIN
    s := fd_session_open(param_cursession);
    IF NOT EXISTS (
        SELECT 1 FROM stdacc_account a
         WHERE a.id = param_accountid AND a.isactive <> 0
           AND (a.login = s.userid
                OR EXISTS (SELECT 1 FROM stdaccdeputy p JOIN stdacc_account own ON own.id = p.accref
                            WHERE p.parentrowid = a.id AND own.login = s.userid
                              AND (p.startat IS NULL OR p.startat <= localtimestamp)
                              AND (p.endsat IS NULL OR p.endsat > localtimestamp)))) THEN
        RAISE EXCEPTION 'Account is not permitted:9';
    END IF;
    UPDATE fd_session SET accountid = param_accountid WHERE sessionid = param_cursession;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- Roles and their permissions
------------------------------------------------------------------------------------------------

-- Roles of a user or account (UserID): all of them (FDGetRoles) or those of one workplace
-- (FDGetRolesEx, WPID). DocumentID is the role.
CREATE FUNCTION fdgetroles(param_cursession uuid, param_userid uuid)
RETURNS TABLE ("DocumentID" uuid, "ROLE_NAME" text, "ROLE_NAME_Localized" text, "WORKPLACE" uuid)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY SELECT d.documentid, d.name, NULL::text, NULL::uuid
                   FROM fd_document d
                  WHERE d.documentid IN (SELECT fd_roles_of(param_userid))
                  ORDER BY d.name;
END $$;

CREATE FUNCTION fdgetrolesex(param_cursession uuid, param_userid uuid, param_wpid uuid)
RETURNS TABLE ("DocumentID" uuid, "ROLE_NAME" text, "ROLE_NAME_Localized" text, "WORKPLACE" uuid)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY SELECT d.documentid, d.name, NULL::text, param_wpid
                   FROM fd_document d
                  WHERE d.documentid IN (SELECT fd_roles_of(param_userid))
                    AND EXISTS (SELECT 1 FROM fdrolesworkplace w
                                 WHERE w.documentid = d.documentid AND w.workplaceref = param_wpid)
                  ORDER BY d.name;
END $$;

-- One row per document type of the role and status of that type (State_* NULL for a type
-- without status rows): the state as its status id, the mode as its code.
CREATE FUNCTION fdgetroledocumentspermissions(param_cursession uuid, param_roleid uuid)
RETURNS TABLE ("ID" uuid, "TypeName" text,
               "Common_AllowRead" integer, "Common_AllowWrite" integer, "Common_AllowDelete" integer,
               "Common_AllowStatusChange" integer, "Common_AllowPermissionChange" integer,
               "State_ID" uuid, "State_TheState" uuid, "State_Mode" text,
               "State_AllowRead" integer, "State_AllowWrite" integer, "State_AllowDelete" integer,
               "State_AllowStatusChange" integer, "State_AllowPermissionChange" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY
    SELECT rd.id, t.name, rd.allowread, rd.allowwrite, rd.allowdelete, rd.allowstatuschange,
           rd.allowaccesscontrollist, st.id, ts.statusid, tm.code, st.allowread, st.allowwrite,
           st.allowdelete, st.allowstatuschange, st.allowaccesscontrollist
      FROM fdroledocuments rd
      JOIN typelist t ON t.id = rd.thedocument
      LEFT JOIN fdrolesdocumentstate st ON st.parentrowid = rd.id
      LEFT JOIN typestatuses ts ON ts.id = st.thestate
      LEFT JOIN typemode tm ON tm.id = st.themode
     WHERE rd.documentid = param_roleid
     ORDER BY t.name, st.thestate;
END $$;

CREATE FUNCTION fdgetrolejournalspermissions(param_cursession uuid, param_roleid uuid)
RETURNS TABLE ("ID" uuid, "Journal_ID" uuid, "AllowJournal" integer, "AllowAdd" integer,
               "AllowOpen" integer, "AllowEdit" integer, "AllowDelete" integer,
               "AllowAction" integer, "AllowFilter" integer, "AllowReport" integer,
               "AllowSearch" integer, "AllowSettings" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY
    SELECT j.id, j.journalref, j.allowjournal, j.allowadd, j.allowopen, j.allowedit, j.allowdelete,
           j.allowaction, j.allowfilter, j.allowreport, j.allowsearch, j.allowsettings
      FROM fdrolejournals j
     WHERE j.documentid = param_roleid;
END $$;

CREATE FUNCTION fdgetroleworkplacepermissions(param_cursession uuid, param_roleid uuid, param_workplaceid uuid)
RETURNS TABLE ("EntryPointID" uuid, "AllowEntryPoint" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY
    SELECT a.entrypointref, a.accessibility
      FROM fdrolesworkplace w
      JOIN fdrolesworkplaceactivity a ON a.parentrowid = w.id
     WHERE w.documentid = param_roleid AND w.workplaceref = param_workplaceid;
END $$;

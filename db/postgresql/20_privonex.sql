-- ZalveVel: the report template (form) document type PRIVONEX
-- (BELLERIA.BLL.Objects.PRIVONEX): its parts and the functions the PostgreSQL data
-- provider (DBProvider.cs) calls for them. Nesting (ParentRowID): RALDEVIK_PIECE >
-- LORRANIA_REPORT_TABLE > the table parts (LORRANIA_REPORT_TABLE_ROW, _HEADER,
-- RALDEVIK_TREEHEADER and RALDEVIK_TREEROWS (trees: ParentTreeRowID), IXRIFEN_RPORT_EXTRA_CELLS,
-- RALDEVIK_CELL_COMMENT, RALDEVIK_TABLE_PREV) > RALDEVIK_ROW_PREV, RALDEVIK_HEADER_PREV,
-- RALDEVIK_TABLE_DEPENDED; the other parts are at the top of the document. PRIVONEX_JRNL is a
-- virtual part (never read from the database) and has no table.
-- Same conventions as 00_core.sql: functions called by lower-case name with every argument by
-- name as param_<lower name> (CURSESSION first), OUT parameters read back by name, errors
-- "<text>:<code>" (3 insufficient permission); the client's FILTER is applied by fd_filter_sql and
-- every value goes in as a parameter.
-- Per type: <Type>ID_DefView, _GetData, _CheckRights, _GetRights, _ISLOCKED, _LOCK, _UNLOCK,
-- _DELETE, _Save (also the create of DocumentNew).
-- Per part (one table each, named as the part): <Part>_GetRows (FDRowCollectionLoad: the rows of
-- one document, under ParentRowID when given; a tree also takes ParentTreeRowID, NULL for its
-- top level, absent for all levels), <Part>_GetData (one row by ROWID: RowByDocument),
-- <Part>_Save (FDRowSave: one row, inserted for a new RowID, else updated), <Part>_DELETE, and
-- <Part>_DefView (FDGetRowsView / RowDefView, which the report helpers query by template,
-- organisation, period...): every row of the part with its document's header, as the row view
-- v_<part>; enumerations and references also as <name>_id, references' summaries as <name>_brief.
-- Columns are the BLL field names in lower case (the rows read them case-insensitively):
--   FieldString text, FieldInt/FieldInterval/FieldEnum integer, FieldDateTime timestamp,
--   FieldDate date; a FieldRow <X> is x (row id), x_rtn, x_documentid, x_dtn, x_summary, as
--   FieldRow.PrepareParameter sends them and FieldRow.Read reads them back; a GalbeTec (document
--   reference) <X> is x (document id), x_dtn, x_summary; FieldFile <X> is x, the file name, sent
--   as <X>_FN, and x_data, its bytes (partial data). FieldMemo and FieldImage send no save parameter: their columns (text, bytea) are
--   read and written by the generic partial-data calls (PartialData*), not by <Part>_Save.
-- Description is the row summary the client sends with each row. LOG_NOTE, SAVEACTION and
-- SAVE_PARTCAPTION are taken and not stored (the change log is the type's own MLOG part).

------------------------------------------------------------------------------------------------
-- Shared parts of the per-type functions of the report types (also used by 21_raldevik.sql and the dictionaries)
------------------------------------------------------------------------------------------------

-- Raises error code 3 unless the session has the right ('r' read, 'w' write, 'd' delete) on the
-- document (effective rights of fd_rights: the document's ACL, else the roles' rights on the type).
CREATE FUNCTION fd_rpt_require(p_session uuid, p_documentid uuid, p_typename text, p_right text)
RETURNS fd_session
LANGUAGE plpgsql AS $$
DECLARE
    rights record;
BEGIN
    rights := fd_rights(p_session, p_documentid, p_typename);
    IF p_right = 'r' AND (NOT rights.r OR rights.dr) THEN
        RAISE EXCEPTION 'No read permission:3';
    ELSIF p_right = 'w' AND (NOT rights.w OR rights.dw) THEN
        RAISE EXCEPTION 'No write permission:3';
    ELSIF p_right = 'd' AND (NOT rights.d OR rights.dd) THEN
        RAISE EXCEPTION 'No delete permission:3';
    END IF;
    RETURN fd_session_open(p_session);
END $$;

-- Lock state of a document for the session (a LockResult: 0 none, 1 this session, 3 other
-- session of this user, 4 other user); a lock of a closed session counts as none.
CREATE FUNCTION fd_rpt_islocked(p_session uuid, p_documentid uuid, p_typename text)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    s fd_session;
    d fd_document;
BEGIN
    s := fd_session_open(p_session);
    SELECT * INTO d FROM fd_document WHERE documentid = p_documentid AND typename = p_typename;
    IF d.locksessionid IS NULL
       OR NOT EXISTS (SELECT 1 FROM fd_session x WHERE x.sessionid = d.locksessionid AND x.closed IS NULL) THEN
        RETURN 0;
    ELSIF d.locksessionid = p_session THEN
        RETURN 1;
    ELSIF d.lockuserid = s.userid THEN
        RETURN 3;
    END IF;
    RETURN 4;
END $$;

-- LockMode is a LockType (0 none, 1 session, 2 user); the lock is taken when nobody else holds
-- it. A document not stored yet has nothing to lock and counts as held.
CREATE FUNCTION fd_rpt_lock(p_session uuid, p_documentid uuid, p_typename text, p_lockmode integer)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    s fd_session;
    state integer;
BEGIN
    s := fd_session_open(p_session);
    state := fd_rpt_islocked(p_session, p_documentid, p_typename);
    IF state IN (0, 1) AND coalesce(p_lockmode, 1) <> 0 THEN
        UPDATE fd_document SET locksessionid = p_session, lockuserid = s.userid
         WHERE documentid = p_documentid AND typename = p_typename;
        state := CASE WHEN p_lockmode = 2 THEN 2 ELSE 1 END;
    END IF;
    RETURN state;
END $$;

CREATE FUNCTION fd_rpt_unlock(p_session uuid, p_documentid uuid, p_typename text)
RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(p_session);
    UPDATE fd_document SET locksessionid = NULL, lockuserid = NULL
     WHERE documentid = p_documentid AND typename = p_typename AND locksessionid = p_session;
    RETURN 0;
END $$;

-- Deletes the document with all its rows (ON DELETE CASCADE); a missing document is no error.
CREATE FUNCTION fd_rpt_document_delete(p_session uuid, p_documentid uuid, p_typename text)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(p_session, p_documentid, p_typename, 'd');
    DELETE FROM fd_document WHERE documentid = p_documentid AND typename = p_typename;
    RETURN true;
END $$;

-- The header: inserted for a new DocumentID, else updated. Created comes only when an archived
-- document is saved.
CREATE FUNCTION fd_rpt_document_save(p_session uuid, p_documentid uuid, p_typename text,
    p_created timestamp, p_changed timestamp, p_name text, p_description text, p_statusid uuid,
    p_archived integer)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(p_session, p_documentid, p_typename, 'w');
    UPDATE fd_document
       SET name = p_name, description = p_description, statusid = p_statusid,
           archived = coalesce(p_archived, 0), changed = coalesce(p_changed, localtimestamp),
           created = coalesce(p_created, created)
     WHERE documentid = p_documentid AND typename = p_typename;
    IF NOT FOUND THEN
        INSERT INTO fd_document (documentid, typename, name, description, statusid, archived, created, changed)
        VALUES (p_documentid, p_typename, p_name, p_description, p_statusid, coalesce(p_archived, 0),
                coalesce(p_created, localtimestamp), coalesce(p_changed, localtimestamp));
    END IF;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- PRIVONEX documents
------------------------------------------------------------------------------------------------

-- The documents with the flags of their template row, which the template pickers filter on
-- (IsActive_ID, IsCalculated_ID: the summary and calculated report creators).
CREATE FUNCTION privonexid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE (documentid uuid, document_typename text, document_name text,
               document_description text, document_statusid uuid, document_created timestamp,
               document_changed timestamp, document_archived integer,
               document_locksessionid uuid, document_lockuserid uuid,
               isactive_id integer, iscalculated_id integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT v.*, p.isactive AS isactive_id, p.iscalculated AS iscalculated_id
            FROM v_fd_document v LEFT JOIN privonex p ON p.documentid = v.documentid
           WHERE v.document_typename = ''PRIVONEX'') t', param_filter);
END $$;

CREATE FUNCTION privonexid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'PRIVONEX', param_documentid)
$$;

CREATE FUNCTION privonexid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'PRIVONEX') x
$$;

CREATE FUNCTION privonexid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS TABLE ("ACLID" uuid, "Default" smallint, "AC" smallint, "D" smallint, "R" smallint,
               "W" smallint, "SC" smallint, "DAC" smallint, "DD" smallint, "DR" smallint,
               "DW" smallint, "DSC" smallint, "Group" uuid, "GroupName" text, "User" uuid,
               "UserName" text, "Role" uuid, "RoleName" text, "State" uuid)
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION privonexid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'PRIVONEX')
$$;

CREATE FUNCTION privonexid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'PRIVONEX', param_lockmode)
$$;

CREATE FUNCTION privonexid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'PRIVONEX')
$$;

CREATE FUNCTION privonexid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'PRIVONEX')
$$;

-- The header (also the create of DocumentNew). Owner*, StatusName, LOG_NOTE and SAVEACTION are
-- taken and not stored: the change log of the type is its own part, written by the client.
CREATE FUNCTION privonexid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_save(param_cursession, param_documentid, 'PRIVONEX', param_created,
                                param_changed, param_name, param_description, param_statusid,
                                param_archived)
$$;

------------------------------------------------------------------------------------------------
-- PRIVONEX parts
------------------------------------------------------------------------------------------------

-- PRIVONEX (top level)
-- The template itself: name, owner, period (TheIntervalStyle), Excel placement, validity.
CREATE TABLE privonex (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    name            text,
    note            text,
    isactive        integer,
    objecttypename  text,
    stdaccowner     uuid,
    stdaccowner_rtn text,
    stdaccowner_documentid uuid,
    stdaccowner_dtn text,
    stdaccowner_summary text,
    theintervalstyle integer,
    dayofweek       integer,
    autocreate      integer,
    reporttyperef   uuid,
    reporttyperef_rtn text,
    reporttyperef_documentid uuid,
    reporttyperef_dtn text,
    reporttyperef_summary text,
    isyearsummary   integer,
    isallowsubreports integer,
    isforcesubreports integer,
    excelpage       integer,
    excelcol        integer,
    excelrow        integer,
    excelfile       text,
    excelfile_data  bytea,
    preparedjsonreport text,
    prepareddt      timestamp,
    preparedjsonstruct text,
    excelpageyear   integer,
    excelcolyear    integer,
    excelrowyear    integer,
    excelpageqarter integer,
    excelcolqarter  integer,
    excelrowquarter integer,
    excelpagemonth  integer,
    excelcolmonth   integer,
    excelrowmonth   integer,
    excelpagedate   integer,
    excelcoldate    integer,
    excelrowdate    integer,
    iscalculated    integer,
    dateproceedfrom timestamp,
    lastparsed      timestamp,
    controlcode     text,
    jsystemsettings text,
    activefrom      date,
    activeto        date,
    previousestatreport uuid,
    previousestatreport_dtn text,
    previousestatreport_summary text,
    nextstatreport  uuid,
    nextstatreport_dtn text,
    nextstatreport_summary text
);
CREATE INDEX ON privonex (documentid);

CREATE FUNCTION privonex_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF privonex
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM privonex r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION privonex_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF privonex
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM privonex r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM privonex r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION privonex_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL, param_isactive integer DEFAULT NULL,
    param_objecttypename text DEFAULT NULL, param_stdaccowner uuid DEFAULT NULL,
    param_stdaccowner_rtn text DEFAULT NULL, param_stdaccowner_documentid uuid DEFAULT NULL,
    param_stdaccowner_dtn text DEFAULT NULL, param_stdaccowner_summary text DEFAULT NULL,
    param_theintervalstyle integer DEFAULT NULL, param_dayofweek integer DEFAULT NULL,
    param_autocreate integer DEFAULT NULL, param_reporttyperef uuid DEFAULT NULL,
    param_reporttyperef_rtn text DEFAULT NULL, param_reporttyperef_documentid uuid DEFAULT NULL,
    param_reporttyperef_dtn text DEFAULT NULL, param_reporttyperef_summary text DEFAULT NULL,
    param_isyearsummary integer DEFAULT NULL, param_isallowsubreports integer DEFAULT NULL,
    param_isforcesubreports integer DEFAULT NULL, param_excelpage integer DEFAULT NULL,
    param_excelcol integer DEFAULT NULL, param_excelrow integer DEFAULT NULL,
    param_excelfile_fn text DEFAULT NULL, param_prepareddt timestamp DEFAULT NULL,
    param_excelpageyear integer DEFAULT NULL, param_excelcolyear integer DEFAULT NULL,
    param_excelrowyear integer DEFAULT NULL, param_excelpageqarter integer DEFAULT NULL,
    param_excelcolqarter integer DEFAULT NULL, param_excelrowquarter integer DEFAULT NULL,
    param_excelpagemonth integer DEFAULT NULL, param_excelcolmonth integer DEFAULT NULL,
    param_excelrowmonth integer DEFAULT NULL, param_excelpagedate integer DEFAULT NULL,
    param_excelcoldate integer DEFAULT NULL, param_excelrowdate integer DEFAULT NULL,
    param_iscalculated integer DEFAULT NULL, param_dateproceedfrom timestamp DEFAULT NULL,
    param_lastparsed timestamp DEFAULT NULL, param_controlcode text DEFAULT NULL,
    param_activefrom date DEFAULT NULL, param_activeto date DEFAULT NULL,
    param_previousestatreport uuid DEFAULT NULL, param_previousestatreport_dtn text DEFAULT NULL,
    param_previousestatreport_summary text DEFAULT NULL, param_nextstatreport uuid DEFAULT NULL,
    param_nextstatreport_dtn text DEFAULT NULL, param_nextstatreport_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE privonex SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           name = param_name,
           isactive = param_isactive,
           objecttypename = param_objecttypename,
           stdaccowner = param_stdaccowner,
           stdaccowner_rtn = param_stdaccowner_rtn,
           stdaccowner_documentid = param_stdaccowner_documentid,
           stdaccowner_dtn = param_stdaccowner_dtn,
           stdaccowner_summary = param_stdaccowner_summary,
           theintervalstyle = param_theintervalstyle,
           dayofweek = param_dayofweek,
           autocreate = param_autocreate,
           reporttyperef = param_reporttyperef,
           reporttyperef_rtn = param_reporttyperef_rtn,
           reporttyperef_documentid = param_reporttyperef_documentid,
           reporttyperef_dtn = param_reporttyperef_dtn,
           reporttyperef_summary = param_reporttyperef_summary,
           isyearsummary = param_isyearsummary,
           isallowsubreports = param_isallowsubreports,
           isforcesubreports = param_isforcesubreports,
           excelpage = param_excelpage,
           excelcol = param_excelcol,
           excelrow = param_excelrow,
           excelfile = param_excelfile_fn,
           prepareddt = param_prepareddt,
           excelpageyear = param_excelpageyear,
           excelcolyear = param_excelcolyear,
           excelrowyear = param_excelrowyear,
           excelpageqarter = param_excelpageqarter,
           excelcolqarter = param_excelcolqarter,
           excelrowquarter = param_excelrowquarter,
           excelpagemonth = param_excelpagemonth,
           excelcolmonth = param_excelcolmonth,
           excelrowmonth = param_excelrowmonth,
           excelpagedate = param_excelpagedate,
           excelcoldate = param_excelcoldate,
           excelrowdate = param_excelrowdate,
           iscalculated = param_iscalculated,
           dateproceedfrom = param_dateproceedfrom,
           lastparsed = param_lastparsed,
           controlcode = param_controlcode,
           activefrom = param_activefrom,
           activeto = param_activeto,
           previousestatreport = param_previousestatreport,
           previousestatreport_dtn = param_previousestatreport_dtn,
           previousestatreport_summary = param_previousestatreport_summary,
           nextstatreport = param_nextstatreport,
           nextstatreport_dtn = param_nextstatreport_dtn,
           nextstatreport_summary = param_nextstatreport_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO privonex (
            id, documentid, created, changed, description, parentrowid, name, isactive,
            objecttypename, stdaccowner, stdaccowner_rtn, stdaccowner_documentid, stdaccowner_dtn,
            stdaccowner_summary, theintervalstyle, dayofweek, autocreate, reporttyperef,
            reporttyperef_rtn, reporttyperef_documentid, reporttyperef_dtn, reporttyperef_summary,
            isyearsummary, isallowsubreports, isforcesubreports, excelpage, excelcol, excelrow,
            excelfile, prepareddt, excelpageyear, excelcolyear, excelrowyear, excelpageqarter,
            excelcolqarter, excelrowquarter, excelpagemonth, excelcolmonth, excelrowmonth,
            excelpagedate, excelcoldate, excelrowdate, iscalculated, dateproceedfrom, lastparsed,
            controlcode, activefrom, activeto, previousestatreport, previousestatreport_dtn,
            previousestatreport_summary, nextstatreport, nextstatreport_dtn, nextstatreport_summary)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_name, param_isactive, param_objecttypename, param_stdaccowner,
            param_stdaccowner_rtn, param_stdaccowner_documentid, param_stdaccowner_dtn,
            param_stdaccowner_summary, param_theintervalstyle, param_dayofweek, param_autocreate,
            param_reporttyperef, param_reporttyperef_rtn, param_reporttyperef_documentid,
            param_reporttyperef_dtn, param_reporttyperef_summary, param_isyearsummary,
            param_isallowsubreports, param_isforcesubreports, param_excelpage, param_excelcol,
            param_excelrow, param_excelfile_fn, param_prepareddt, param_excelpageyear,
            param_excelcolyear, param_excelrowyear, param_excelpageqarter, param_excelcolqarter,
            param_excelrowquarter, param_excelpagemonth, param_excelcolmonth, param_excelrowmonth,
            param_excelpagedate, param_excelcoldate, param_excelrowdate, param_iscalculated,
            param_dateproceedfrom, param_lastparsed, param_controlcode, param_activefrom,
            param_activeto, param_previousestatreport, param_previousestatreport_dtn,
            param_previousestatreport_summary, param_nextstatreport, param_nextstatreport_dtn,
            param_nextstatreport_summary);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_privonex AS
SELECT r.id AS rowid, 'PRIVONEX'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.name, r.isactive, r.isactive AS isactive_id, r.objecttypename, r.stdaccowner,
       r.stdaccowner AS stdaccowner_id, r.stdaccowner_documentid,
       r.stdaccowner_summary AS stdaccowner_brief, r.theintervalstyle,
       r.theintervalstyle AS theintervalstyle_id, r.dayofweek, r.dayofweek AS dayofweek_id,
       r.autocreate, r.autocreate AS autocreate_id, r.reporttyperef,
       r.reporttyperef AS reporttyperef_id, r.reporttyperef_documentid,
       r.reporttyperef_summary AS reporttyperef_brief, r.isyearsummary,
       r.isyearsummary AS isyearsummary_id, r.isallowsubreports,
       r.isallowsubreports AS isallowsubreports_id, r.isforcesubreports,
       r.isforcesubreports AS isforcesubreports_id, r.excelpage, r.excelcol, r.excelrow,
       r.excelfile, r.prepareddt, r.excelpageyear, r.excelcolyear, r.excelrowyear,
       r.excelpageqarter, r.excelcolqarter, r.excelrowquarter, r.excelpagemonth, r.excelcolmonth,
       r.excelrowmonth, r.excelpagedate, r.excelcoldate, r.excelrowdate, r.iscalculated,
       r.iscalculated AS iscalculated_id, r.dateproceedfrom, r.lastparsed, r.controlcode,
       r.activefrom, r.activeto, r.previousestatreport,
       r.previousestatreport AS previousestatreport_id,
       r.previousestatreport_summary AS previousestatreport_brief, r.nextstatreport,
       r.nextstatreport AS nextstatreport_id, r.nextstatreport_summary AS nextstatreport_brief
  FROM privonex r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION privonex_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_privonex
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_privonex', param_filter);
END $$;

CREATE FUNCTION privonex_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM privonex
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- RALDEVIK_PIECE (top level)
-- A section of the report form.
CREATE TABLE raldevik_piece (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    sequence        integer,
    name            text,
    code            text,
    note            text,
    isactive        integer,
    excelsheet      integer,
    jsystemsettings text
);
CREATE INDEX ON raldevik_piece (documentid);

CREATE FUNCTION raldevik_piece_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_piece
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_piece r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION raldevik_piece_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_piece
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_piece r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM raldevik_piece r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_piece_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_name text DEFAULT NULL,
    param_code text DEFAULT NULL, param_isactive integer DEFAULT NULL,
    param_excelsheet integer DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE raldevik_piece SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           sequence = param_sequence,
           name = param_name,
           code = param_code,
           isactive = param_isactive,
           excelsheet = param_excelsheet
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO raldevik_piece (
            id, documentid, created, changed, description, parentrowid, sequence, name, code,
            isactive, excelsheet)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_sequence, param_name, param_code, param_isactive, param_excelsheet);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_raldevik_piece AS
SELECT r.id AS rowid, 'RALDEVIK_PIECE'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.sequence, r.name, r.code, r.isactive, r.isactive AS isactive_id, r.excelsheet
  FROM raldevik_piece r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_piece_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_piece
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_piece', param_filter);
END $$;

CREATE FUNCTION raldevik_piece_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM raldevik_piece
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- LORRANIA_REPORT_TABLE (under RALDEVIK_PIECE)
-- A table of a section.
CREATE TABLE lorrania_report_table (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES raldevik_piece ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    sequence        integer,
    name            text,
    note            text,
    isactive        integer,
    dbcode          text,
    headerexcel     integer,
    rowexcel        integer,
    headerlastexcel integer,
    rowlastexcel    integer,
    isautonit       integer,
    controlcode     text,
    isusedatagraphonly integer,
    nexttablepart   uuid,
    nexttablepart_rtn text,
    nexttablepart_documentid uuid,
    nexttablepart_dtn text,
    nexttablepart_summary text,
    nittablefor     uuid,
    nittablefor_rtn text,
    nittablefor_documentid uuid,
    nittablefor_dtn text,
    nittablefor_summary text,
    jsystemsettings text
);
CREATE INDEX ON lorrania_report_table (documentid);
CREATE INDEX ON lorrania_report_table (parentrowid);

CREATE FUNCTION lorrania_report_table_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF lorrania_report_table
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM lorrania_report_table r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION lorrania_report_table_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF lorrania_report_table
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM lorrania_report_table r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM lorrania_report_table r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION lorrania_report_table_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_name text DEFAULT NULL,
    param_isactive integer DEFAULT NULL, param_dbcode text DEFAULT NULL,
    param_headerexcel integer DEFAULT NULL, param_rowexcel integer DEFAULT NULL,
    param_headerlastexcel integer DEFAULT NULL, param_rowlastexcel integer DEFAULT NULL,
    param_isautonit integer DEFAULT NULL, param_controlcode text DEFAULT NULL,
    param_isusedatagraphonly integer DEFAULT NULL, param_nexttablepart uuid DEFAULT NULL,
    param_nexttablepart_rtn text DEFAULT NULL, param_nexttablepart_documentid uuid DEFAULT NULL,
    param_nexttablepart_dtn text DEFAULT NULL, param_nexttablepart_summary text DEFAULT NULL,
    param_nittablefor uuid DEFAULT NULL, param_nittablefor_rtn text DEFAULT NULL,
    param_nittablefor_documentid uuid DEFAULT NULL, param_nittablefor_dtn text DEFAULT NULL,
    param_nittablefor_summary text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE lorrania_report_table SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           sequence = param_sequence,
           name = param_name,
           isactive = param_isactive,
           dbcode = param_dbcode,
           headerexcel = param_headerexcel,
           rowexcel = param_rowexcel,
           headerlastexcel = param_headerlastexcel,
           rowlastexcel = param_rowlastexcel,
           isautonit = param_isautonit,
           controlcode = param_controlcode,
           isusedatagraphonly = param_isusedatagraphonly,
           nexttablepart = param_nexttablepart,
           nexttablepart_rtn = param_nexttablepart_rtn,
           nexttablepart_documentid = param_nexttablepart_documentid,
           nexttablepart_dtn = param_nexttablepart_dtn,
           nexttablepart_summary = param_nexttablepart_summary,
           nittablefor = param_nittablefor,
           nittablefor_rtn = param_nittablefor_rtn,
           nittablefor_documentid = param_nittablefor_documentid,
           nittablefor_dtn = param_nittablefor_dtn,
           nittablefor_summary = param_nittablefor_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO lorrania_report_table (
            id, documentid, created, changed, description, parentrowid, sequence, name, isactive,
            dbcode, headerexcel, rowexcel, headerlastexcel, rowlastexcel, isautonit, controlcode,
            isusedatagraphonly, nexttablepart, nexttablepart_rtn, nexttablepart_documentid,
            nexttablepart_dtn, nexttablepart_summary, nittablefor, nittablefor_rtn,
            nittablefor_documentid, nittablefor_dtn, nittablefor_summary)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_sequence, param_name, param_isactive, param_dbcode, param_headerexcel,
            param_rowexcel, param_headerlastexcel, param_rowlastexcel, param_isautonit,
            param_controlcode, param_isusedatagraphonly, param_nexttablepart,
            param_nexttablepart_rtn, param_nexttablepart_documentid, param_nexttablepart_dtn,
            param_nexttablepart_summary, param_nittablefor, param_nittablefor_rtn,
            param_nittablefor_documentid, param_nittablefor_dtn, param_nittablefor_summary);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_lorrania_report_table AS
SELECT r.id AS rowid, 'LORRANIA_REPORT_TABLE'::text AS row_typename,
       r.description AS row_description, r.parentrowid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, r.created, r.changed, r.sequence, r.name, r.isactive,
       r.isactive AS isactive_id, r.dbcode, r.headerexcel, r.rowexcel, r.headerlastexcel,
       r.rowlastexcel, r.isautonit, r.isautonit AS isautonit_id, r.controlcode,
       r.isusedatagraphonly, r.isusedatagraphonly AS isusedatagraphonly_id, r.nexttablepart,
       r.nexttablepart AS nexttablepart_id, r.nexttablepart_documentid,
       r.nexttablepart_summary AS nexttablepart_brief, r.nittablefor,
       r.nittablefor AS nittablefor_id, r.nittablefor_documentid,
       r.nittablefor_summary AS nittablefor_brief
  FROM lorrania_report_table r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION lorrania_report_table_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_lorrania_report_table
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_lorrania_report_table', param_filter);
END $$;

CREATE FUNCTION lorrania_report_table_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM lorrania_report_table
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- LORRANIA_REPORT_TABLE_ROW (under LORRANIA_REPORT_TABLE)
-- A row of a table (RowType is an enumIXRIFEN_ROWTYPE).
CREATE TABLE lorrania_report_table_row (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES lorrania_report_table ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    sequence        integer,
    name            text,
    note            text,
    isactive        integer,
    dbcode          text,
    excelindex      integer,
    rowtype         integer,
    controlcode     text,
    controlcodelocal text,
    jsystemsettings text,
    preferedwidths  integer,
    preferedheights integer
);
CREATE INDEX ON lorrania_report_table_row (documentid);
CREATE INDEX ON lorrania_report_table_row (parentrowid);

CREATE FUNCTION lorrania_report_table_row_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF lorrania_report_table_row
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM lorrania_report_table_row r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION lorrania_report_table_row_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF lorrania_report_table_row
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM lorrania_report_table_row r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM lorrania_report_table_row r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION lorrania_report_table_row_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_name text DEFAULT NULL,
    param_isactive integer DEFAULT NULL, param_dbcode text DEFAULT NULL,
    param_excelindex integer DEFAULT NULL, param_rowtype integer DEFAULT NULL,
    param_controlcode text DEFAULT NULL, param_controlcodelocal text DEFAULT NULL,
    param_preferedwidths integer DEFAULT NULL, param_preferedheights integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE lorrania_report_table_row SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           sequence = param_sequence,
           name = param_name,
           isactive = param_isactive,
           dbcode = param_dbcode,
           excelindex = param_excelindex,
           rowtype = param_rowtype,
           controlcode = param_controlcode,
           controlcodelocal = param_controlcodelocal,
           preferedwidths = param_preferedwidths,
           preferedheights = param_preferedheights
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO lorrania_report_table_row (
            id, documentid, created, changed, description, parentrowid, sequence, name, isactive,
            dbcode, excelindex, rowtype, controlcode, controlcodelocal, preferedwidths,
            preferedheights)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_sequence, param_name, param_isactive, param_dbcode, param_excelindex,
            param_rowtype, param_controlcode, param_controlcodelocal, param_preferedwidths,
            param_preferedheights);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_lorrania_report_table_row AS
SELECT r.id AS rowid, 'LORRANIA_REPORT_TABLE_ROW'::text AS row_typename,
       r.description AS row_description, r.parentrowid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, r.created, r.changed, r.sequence, r.name, r.isactive,
       r.isactive AS isactive_id, r.dbcode, r.excelindex, r.rowtype, r.rowtype AS rowtype_id,
       r.controlcode, r.controlcodelocal, r.preferedwidths, r.preferedheights
  FROM lorrania_report_table_row r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION lorrania_report_table_row_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_lorrania_report_table_row
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_lorrania_report_table_row', param_filter);
END $$;

CREATE FUNCTION lorrania_report_table_row_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM lorrania_report_table_row
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- LORRANIA_REPORT_TABLE_HEADER (under LORRANIA_REPORT_TABLE)
-- A column of a table (DataType enumIXRIFEN_RDATATYPE, HeaderType enumIXRIFEN_COLUMN_TYPE).
CREATE TABLE lorrania_report_table_header (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES lorrania_report_table ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    sequence        integer,
    name            text,
    note            text,
    isactive        integer,
    dbcode          text,
    excelindex      integer,
    datatype        integer,
    excelmask       text,
    headertype      integer,
    thdata          integer,
    controlcode     text,
    controlcodelocal text,
    jsystemsettings text,
    preferedwidths  integer,
    preferedheights integer
);
CREATE INDEX ON lorrania_report_table_header (documentid);
CREATE INDEX ON lorrania_report_table_header (parentrowid);

CREATE FUNCTION lorrania_report_table_header_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF lorrania_report_table_header
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM lorrania_report_table_header r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION lorrania_report_table_header_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF lorrania_report_table_header
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM lorrania_report_table_header r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM lorrania_report_table_header r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION lorrania_report_table_header_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_name text DEFAULT NULL,
    param_isactive integer DEFAULT NULL, param_dbcode text DEFAULT NULL,
    param_excelindex integer DEFAULT NULL, param_datatype integer DEFAULT NULL,
    param_excelmask text DEFAULT NULL, param_headertype integer DEFAULT NULL,
    param_thdata integer DEFAULT NULL, param_controlcode text DEFAULT NULL,
    param_controlcodelocal text DEFAULT NULL, param_preferedwidths integer DEFAULT NULL,
    param_preferedheights integer DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE lorrania_report_table_header SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           sequence = param_sequence,
           name = param_name,
           isactive = param_isactive,
           dbcode = param_dbcode,
           excelindex = param_excelindex,
           datatype = param_datatype,
           excelmask = param_excelmask,
           headertype = param_headertype,
           thdata = param_thdata,
           controlcode = param_controlcode,
           controlcodelocal = param_controlcodelocal,
           preferedwidths = param_preferedwidths,
           preferedheights = param_preferedheights
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO lorrania_report_table_header (
            id, documentid, created, changed, description, parentrowid, sequence, name, isactive,
            dbcode, excelindex, datatype, excelmask, headertype, thdata, controlcode,
            controlcodelocal, preferedwidths, preferedheights)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_sequence, param_name, param_isactive, param_dbcode, param_excelindex,
            param_datatype, param_excelmask, param_headertype, param_thdata, param_controlcode,
            param_controlcodelocal, param_preferedwidths, param_preferedheights);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_lorrania_report_table_header AS
SELECT r.id AS rowid, 'LORRANIA_REPORT_TABLE_HEADER'::text AS row_typename,
       r.description AS row_description, r.parentrowid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, r.created, r.changed, r.sequence, r.name, r.isactive,
       r.isactive AS isactive_id, r.dbcode, r.excelindex, r.datatype, r.datatype AS datatype_id,
       r.excelmask, r.headertype, r.headertype AS headertype_id, r.thdata, r.thdata AS thdata_id,
       r.controlcode, r.controlcodelocal, r.preferedwidths, r.preferedheights
  FROM lorrania_report_table_header r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION lorrania_report_table_header_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_lorrania_report_table_header
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_lorrania_report_table_header', param_filter);
END $$;

CREATE FUNCTION lorrania_report_table_header_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM lorrania_report_table_header
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- RALDEVIK_TREEHEADER (under LORRANIA_REPORT_TABLE), a tree
-- The column header tree of a table (HeaderRef: a column of the same table).
CREATE TABLE raldevik_treeheader (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES lorrania_report_table ON DELETE CASCADE,
    parenttreerowid uuid REFERENCES raldevik_treeheader ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    sequence        integer,
    headerref       uuid,
    headerref_rtn   text,
    headerref_documentid uuid,
    headerref_dtn   text,
    headerref_summary text,
    lowlevelcount   integer,
    maxlevels       integer,
    caption         text,
    vmerge          integer,
    rmerge          integer,
    jsystemsettings text,
    preferedwidths  integer,
    preferedheights integer
);
CREATE INDEX ON raldevik_treeheader (documentid);
CREATE INDEX ON raldevik_treeheader (parentrowid);

CREATE FUNCTION raldevik_treeheader_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_treeheader
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_treeheader r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
                  AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION raldevik_treeheader_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_treeheader
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_treeheader r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM raldevik_treeheader r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_treeheader_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL, param_sequence integer DEFAULT NULL,
    param_headerref uuid DEFAULT NULL, param_headerref_rtn text DEFAULT NULL,
    param_headerref_documentid uuid DEFAULT NULL, param_headerref_dtn text DEFAULT NULL,
    param_headerref_summary text DEFAULT NULL, param_lowlevelcount integer DEFAULT NULL,
    param_maxlevels integer DEFAULT NULL, param_caption text DEFAULT NULL,
    param_vmerge integer DEFAULT NULL, param_rmerge integer DEFAULT NULL,
    param_preferedwidths integer DEFAULT NULL, param_preferedheights integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE raldevik_treeheader SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           parenttreerowid = param_parenttreerowid,
           sequence = param_sequence,
           headerref = param_headerref,
           headerref_rtn = param_headerref_rtn,
           headerref_documentid = param_headerref_documentid,
           headerref_dtn = param_headerref_dtn,
           headerref_summary = param_headerref_summary,
           lowlevelcount = param_lowlevelcount,
           maxlevels = param_maxlevels,
           caption = param_caption,
           vmerge = param_vmerge,
           rmerge = param_rmerge,
           preferedwidths = param_preferedwidths,
           preferedheights = param_preferedheights
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO raldevik_treeheader (
            id, documentid, created, changed, description, parentrowid, parenttreerowid, sequence,
            headerref, headerref_rtn, headerref_documentid, headerref_dtn, headerref_summary,
            lowlevelcount, maxlevels, caption, vmerge, rmerge, preferedwidths, preferedheights)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_parenttreerowid, param_sequence, param_headerref, param_headerref_rtn,
            param_headerref_documentid, param_headerref_dtn, param_headerref_summary,
            param_lowlevelcount, param_maxlevels, param_caption, param_vmerge, param_rmerge,
            param_preferedwidths, param_preferedheights);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_raldevik_treeheader AS
SELECT r.id AS rowid, 'RALDEVIK_TREEHEADER'::text AS row_typename,
       r.description AS row_description, r.parentrowid AS row_parentrowid,
       r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.sequence, r.headerref, r.headerref AS headerref_id, r.headerref_documentid,
       r.headerref_summary AS headerref_brief, r.lowlevelcount, r.maxlevels, r.caption, r.vmerge,
       r.rmerge, r.preferedwidths, r.preferedheights
  FROM raldevik_treeheader r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_treeheader_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_treeheader
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_treeheader', param_filter);
END $$;

CREATE FUNCTION raldevik_treeheader_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM raldevik_treeheader
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- RALDEVIK_TREEROWS (under LORRANIA_REPORT_TABLE), a tree
-- The row tree of a table (RowRef: a row of the same table).
CREATE TABLE raldevik_treerows (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES lorrania_report_table ON DELETE CASCADE,
    parenttreerowid uuid REFERENCES raldevik_treerows ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    sequence        integer,
    rowref          uuid,
    rowref_rtn      text,
    rowref_documentid uuid,
    rowref_dtn      text,
    rowref_summary  text,
    lowlevelcount   integer,
    maxlevels       integer,
    caption         text,
    vmerge          integer,
    rmerge          integer
);
CREATE INDEX ON raldevik_treerows (documentid);
CREATE INDEX ON raldevik_treerows (parentrowid);

CREATE FUNCTION raldevik_treerows_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_treerows
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_treerows r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
                  AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION raldevik_treerows_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_treerows
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_treerows r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM raldevik_treerows r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_treerows_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL, param_sequence integer DEFAULT NULL,
    param_rowref uuid DEFAULT NULL, param_rowref_rtn text DEFAULT NULL,
    param_rowref_documentid uuid DEFAULT NULL, param_rowref_dtn text DEFAULT NULL,
    param_rowref_summary text DEFAULT NULL, param_lowlevelcount integer DEFAULT NULL,
    param_maxlevels integer DEFAULT NULL, param_caption text DEFAULT NULL,
    param_vmerge integer DEFAULT NULL, param_rmerge integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE raldevik_treerows SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           parenttreerowid = param_parenttreerowid,
           sequence = param_sequence,
           rowref = param_rowref,
           rowref_rtn = param_rowref_rtn,
           rowref_documentid = param_rowref_documentid,
           rowref_dtn = param_rowref_dtn,
           rowref_summary = param_rowref_summary,
           lowlevelcount = param_lowlevelcount,
           maxlevels = param_maxlevels,
           caption = param_caption,
           vmerge = param_vmerge,
           rmerge = param_rmerge
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO raldevik_treerows (
            id, documentid, created, changed, description, parentrowid, parenttreerowid, sequence,
            rowref, rowref_rtn, rowref_documentid, rowref_dtn, rowref_summary, lowlevelcount,
            maxlevels, caption, vmerge, rmerge)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_parenttreerowid, param_sequence, param_rowref, param_rowref_rtn,
            param_rowref_documentid, param_rowref_dtn, param_rowref_summary, param_lowlevelcount,
            param_maxlevels, param_caption, param_vmerge, param_rmerge);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_raldevik_treerows AS
SELECT r.id AS rowid, 'RALDEVIK_TREEROWS'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, r.created, r.changed, r.sequence, r.rowref,
       r.rowref AS rowref_id, r.rowref_documentid, r.rowref_summary AS rowref_brief,
       r.lowlevelcount, r.maxlevels, r.caption, r.vmerge, r.rmerge
  FROM raldevik_treerows r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_treerows_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_treerows
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_treerows', param_filter);
END $$;

CREATE FUNCTION raldevik_treerows_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM raldevik_treerows
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- IXRIFEN_RPORT_EXTRA_CELLS (under LORRANIA_REPORT_TABLE)
-- Preset cells of a table (one row and column each).
CREATE TABLE ixrifen_rport_extra_cells (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES lorrania_report_table ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    headerref       uuid,
    headerref_rtn   text,
    headerref_documentid uuid,
    headerref_dtn   text,
    headerref_summary text,
    rowref          uuid,
    rowref_rtn      text,
    rowref_documentid uuid,
    rowref_dtn      text,
    rowref_summary  text,
    isactive        integer,
    datatype        integer,
    excelmask       text,
    presetvalue     text,
    presetdraroliodata integer,
    newrowindex     integer,
    newcolumnindex  integer,
    jsystemsettings text
);
CREATE INDEX ON ixrifen_rport_extra_cells (documentid);
CREATE INDEX ON ixrifen_rport_extra_cells (parentrowid);

CREATE FUNCTION ixrifen_rport_extra_cells_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF ixrifen_rport_extra_cells
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM ixrifen_rport_extra_cells r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION ixrifen_rport_extra_cells_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF ixrifen_rport_extra_cells
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM ixrifen_rport_extra_cells r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM ixrifen_rport_extra_cells r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION ixrifen_rport_extra_cells_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_headerref uuid DEFAULT NULL, param_headerref_rtn text DEFAULT NULL,
    param_headerref_documentid uuid DEFAULT NULL, param_headerref_dtn text DEFAULT NULL,
    param_headerref_summary text DEFAULT NULL, param_rowref uuid DEFAULT NULL,
    param_rowref_rtn text DEFAULT NULL, param_rowref_documentid uuid DEFAULT NULL,
    param_rowref_dtn text DEFAULT NULL, param_rowref_summary text DEFAULT NULL,
    param_isactive integer DEFAULT NULL, param_datatype integer DEFAULT NULL,
    param_excelmask text DEFAULT NULL, param_presetvalue text DEFAULT NULL,
    param_presetdraroliodata integer DEFAULT NULL, param_newrowindex integer DEFAULT NULL,
    param_newcolumnindex integer DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE ixrifen_rport_extra_cells SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           headerref = param_headerref,
           headerref_rtn = param_headerref_rtn,
           headerref_documentid = param_headerref_documentid,
           headerref_dtn = param_headerref_dtn,
           headerref_summary = param_headerref_summary,
           rowref = param_rowref,
           rowref_rtn = param_rowref_rtn,
           rowref_documentid = param_rowref_documentid,
           rowref_dtn = param_rowref_dtn,
           rowref_summary = param_rowref_summary,
           isactive = param_isactive,
           datatype = param_datatype,
           excelmask = param_excelmask,
           presetvalue = param_presetvalue,
           presetdraroliodata = param_presetdraroliodata,
           newrowindex = param_newrowindex,
           newcolumnindex = param_newcolumnindex
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO ixrifen_rport_extra_cells (
            id, documentid, created, changed, description, parentrowid, headerref, headerref_rtn,
            headerref_documentid, headerref_dtn, headerref_summary, rowref, rowref_rtn,
            rowref_documentid, rowref_dtn, rowref_summary, isactive, datatype, excelmask,
            presetvalue, presetdraroliodata, newrowindex, newcolumnindex)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_headerref, param_headerref_rtn, param_headerref_documentid, param_headerref_dtn,
            param_headerref_summary, param_rowref, param_rowref_rtn, param_rowref_documentid,
            param_rowref_dtn, param_rowref_summary, param_isactive, param_datatype,
            param_excelmask, param_presetvalue, param_presetdraroliodata, param_newrowindex,
            param_newcolumnindex);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_ixrifen_rport_extra_cells AS
SELECT r.id AS rowid, 'IXRIFEN_RPORT_EXTRA_CELLS'::text AS row_typename,
       r.description AS row_description, r.parentrowid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, r.created, r.changed, r.headerref,
       r.headerref AS headerref_id, r.headerref_documentid, r.headerref_summary AS headerref_brief,
       r.rowref, r.rowref AS rowref_id, r.rowref_documentid, r.rowref_summary AS rowref_brief,
       r.isactive, r.isactive AS isactive_id, r.datatype, r.datatype AS datatype_id, r.excelmask,
       r.presetvalue, r.presetdraroliodata, r.presetdraroliodata AS presetdraroliodata_id,
       r.newrowindex, r.newcolumnindex
  FROM ixrifen_rport_extra_cells r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION ixrifen_rport_extra_cells_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_ixrifen_rport_extra_cells
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_ixrifen_rport_extra_cells', param_filter);
END $$;

CREATE FUNCTION ixrifen_rport_extra_cells_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM ixrifen_rport_extra_cells
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- RALDEVIK_CELL_COMMENT (under LORRANIA_REPORT_TABLE)
-- Comments on cells of a table.
CREATE TABLE raldevik_cell_comment (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES lorrania_report_table ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    headerref       uuid,
    headerref_rtn   text,
    headerref_documentid uuid,
    headerref_dtn   text,
    headerref_summary text,
    rowref          uuid,
    rowref_rtn      text,
    rowref_documentid uuid,
    rowref_dtn      text,
    rowref_summary  text,
    isactive        integer,
    note            text,
    presetvalue     text
);
CREATE INDEX ON raldevik_cell_comment (documentid);
CREATE INDEX ON raldevik_cell_comment (parentrowid);

CREATE FUNCTION raldevik_cell_comment_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_cell_comment
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_cell_comment r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION raldevik_cell_comment_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_cell_comment
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_cell_comment r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM raldevik_cell_comment r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_cell_comment_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_headerref uuid DEFAULT NULL, param_headerref_rtn text DEFAULT NULL,
    param_headerref_documentid uuid DEFAULT NULL, param_headerref_dtn text DEFAULT NULL,
    param_headerref_summary text DEFAULT NULL, param_rowref uuid DEFAULT NULL,
    param_rowref_rtn text DEFAULT NULL, param_rowref_documentid uuid DEFAULT NULL,
    param_rowref_dtn text DEFAULT NULL, param_rowref_summary text DEFAULT NULL,
    param_isactive integer DEFAULT NULL, param_presetvalue text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE raldevik_cell_comment SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           headerref = param_headerref,
           headerref_rtn = param_headerref_rtn,
           headerref_documentid = param_headerref_documentid,
           headerref_dtn = param_headerref_dtn,
           headerref_summary = param_headerref_summary,
           rowref = param_rowref,
           rowref_rtn = param_rowref_rtn,
           rowref_documentid = param_rowref_documentid,
           rowref_dtn = param_rowref_dtn,
           rowref_summary = param_rowref_summary,
           isactive = param_isactive,
           presetvalue = param_presetvalue
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO raldevik_cell_comment (
            id, documentid, created, changed, description, parentrowid, headerref, headerref_rtn,
            headerref_documentid, headerref_dtn, headerref_summary, rowref, rowref_rtn,
            rowref_documentid, rowref_dtn, rowref_summary, isactive, presetvalue)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_headerref, param_headerref_rtn, param_headerref_documentid, param_headerref_dtn,
            param_headerref_summary, param_rowref, param_rowref_rtn, param_rowref_documentid,
            param_rowref_dtn, param_rowref_summary, param_isactive, param_presetvalue);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_raldevik_cell_comment AS
SELECT r.id AS rowid, 'RALDEVIK_CELL_COMMENT'::text AS row_typename,
       r.description AS row_description, r.parentrowid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, r.created, r.changed, r.headerref,
       r.headerref AS headerref_id, r.headerref_documentid, r.headerref_summary AS headerref_brief,
       r.rowref, r.rowref AS rowref_id, r.rowref_documentid, r.rowref_summary AS rowref_brief,
       r.isactive, r.isactive AS isactive_id, r.presetvalue
  FROM raldevik_cell_comment r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_cell_comment_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_cell_comment
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_cell_comment', param_filter);
END $$;

CREATE FUNCTION raldevik_cell_comment_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM raldevik_cell_comment
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- RALDEVIK_TABLE_PREV (under LORRANIA_REPORT_TABLE)
-- Links of a table to the same table of the previous template.
CREATE TABLE raldevik_table_prev (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES lorrania_report_table ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    createdbyref    uuid,
    createdbyref_rtn text,
    createdbyref_documentid uuid,
    createdbyref_dtn text,
    createdbyref_summary text,
    createddt       timestamp,
    previousetable  uuid,
    previousetable_rtn text,
    previousetable_documentid uuid,
    previousetable_dtn text,
    previousetable_summary text,
    newcontrolecode text,
    oldcontrolecode text,
    newpiececode    text,
    oldpiececode    text,
    thecomment      text,
    newcodetable    text,
    oldtablecode    text
);
CREATE INDEX ON raldevik_table_prev (documentid);
CREATE INDEX ON raldevik_table_prev (parentrowid);

CREATE FUNCTION raldevik_table_prev_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_table_prev
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_table_prev r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION raldevik_table_prev_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_table_prev
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_table_prev r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM raldevik_table_prev r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_table_prev_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_createdbyref uuid DEFAULT NULL, param_createdbyref_rtn text DEFAULT NULL,
    param_createdbyref_documentid uuid DEFAULT NULL, param_createdbyref_dtn text DEFAULT NULL,
    param_createdbyref_summary text DEFAULT NULL, param_createddt timestamp DEFAULT NULL,
    param_previousetable uuid DEFAULT NULL, param_previousetable_rtn text DEFAULT NULL,
    param_previousetable_documentid uuid DEFAULT NULL, param_previousetable_dtn text DEFAULT NULL,
    param_previousetable_summary text DEFAULT NULL, param_newcontrolecode text DEFAULT NULL,
    param_oldcontrolecode text DEFAULT NULL, param_newpiececode text DEFAULT NULL,
    param_oldpiececode text DEFAULT NULL, param_newcodetable text DEFAULT NULL,
    param_oldtablecode text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE raldevik_table_prev SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           createdbyref = param_createdbyref,
           createdbyref_rtn = param_createdbyref_rtn,
           createdbyref_documentid = param_createdbyref_documentid,
           createdbyref_dtn = param_createdbyref_dtn,
           createdbyref_summary = param_createdbyref_summary,
           createddt = param_createddt,
           previousetable = param_previousetable,
           previousetable_rtn = param_previousetable_rtn,
           previousetable_documentid = param_previousetable_documentid,
           previousetable_dtn = param_previousetable_dtn,
           previousetable_summary = param_previousetable_summary,
           newcontrolecode = param_newcontrolecode,
           oldcontrolecode = param_oldcontrolecode,
           newpiececode = param_newpiececode,
           oldpiececode = param_oldpiececode,
           newcodetable = param_newcodetable,
           oldtablecode = param_oldtablecode
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO raldevik_table_prev (
            id, documentid, created, changed, description, parentrowid, createdbyref,
            createdbyref_rtn, createdbyref_documentid, createdbyref_dtn, createdbyref_summary,
            createddt, previousetable, previousetable_rtn, previousetable_documentid,
            previousetable_dtn, previousetable_summary, newcontrolecode, oldcontrolecode,
            newpiececode, oldpiececode, newcodetable, oldtablecode)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_createdbyref, param_createdbyref_rtn, param_createdbyref_documentid,
            param_createdbyref_dtn, param_createdbyref_summary, param_createddt,
            param_previousetable, param_previousetable_rtn, param_previousetable_documentid,
            param_previousetable_dtn, param_previousetable_summary, param_newcontrolecode,
            param_oldcontrolecode, param_newpiececode, param_oldpiececode, param_newcodetable,
            param_oldtablecode);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_raldevik_table_prev AS
SELECT r.id AS rowid, 'RALDEVIK_TABLE_PREV'::text AS row_typename,
       r.description AS row_description, r.parentrowid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, r.created, r.changed, r.createdbyref,
       r.createdbyref AS createdbyref_id, r.createdbyref_documentid,
       r.createdbyref_summary AS createdbyref_brief, r.createddt, r.previousetable,
       r.previousetable AS previousetable_id, r.previousetable_documentid,
       r.previousetable_summary AS previousetable_brief, r.newcontrolecode, r.oldcontrolecode,
       r.newpiececode, r.oldpiececode, r.newcodetable, r.oldtablecode
  FROM raldevik_table_prev r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_table_prev_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_table_prev
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_table_prev', param_filter);
END $$;

CREATE FUNCTION raldevik_table_prev_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM raldevik_table_prev
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- RALDEVIK_ROW_PREV (under RALDEVIK_TABLE_PREV)
CREATE TABLE raldevik_row_prev (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES raldevik_table_prev ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    createdbyref    uuid,
    createdbyref_rtn text,
    createdbyref_documentid uuid,
    createdbyref_dtn text,
    createdbyref_summary text,
    createddt       timestamp,
    currentrow      uuid,
    currentrow_rtn  text,
    currentrow_documentid uuid,
    currentrow_dtn  text,
    currentrow_summary text,
    newcontrolecode text,
    oldcontrolecode text,
    newcode         text,
    oldcode         text,
    isprevdeleted   integer,
    oldrow          uuid,
    oldrow_rtn      text,
    oldrow_documentid uuid,
    oldrow_dtn      text,
    oldrow_summary  text
);
CREATE INDEX ON raldevik_row_prev (documentid);
CREATE INDEX ON raldevik_row_prev (parentrowid);

CREATE FUNCTION raldevik_row_prev_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_row_prev
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_row_prev r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION raldevik_row_prev_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_row_prev
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_row_prev r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM raldevik_row_prev r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_row_prev_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_createdbyref uuid DEFAULT NULL, param_createdbyref_rtn text DEFAULT NULL,
    param_createdbyref_documentid uuid DEFAULT NULL, param_createdbyref_dtn text DEFAULT NULL,
    param_createdbyref_summary text DEFAULT NULL, param_createddt timestamp DEFAULT NULL,
    param_currentrow uuid DEFAULT NULL, param_currentrow_rtn text DEFAULT NULL,
    param_currentrow_documentid uuid DEFAULT NULL, param_currentrow_dtn text DEFAULT NULL,
    param_currentrow_summary text DEFAULT NULL, param_newcontrolecode text DEFAULT NULL,
    param_oldcontrolecode text DEFAULT NULL, param_newcode text DEFAULT NULL,
    param_oldcode text DEFAULT NULL, param_isprevdeleted integer DEFAULT NULL,
    param_oldrow uuid DEFAULT NULL, param_oldrow_rtn text DEFAULT NULL,
    param_oldrow_documentid uuid DEFAULT NULL, param_oldrow_dtn text DEFAULT NULL,
    param_oldrow_summary text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE raldevik_row_prev SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           createdbyref = param_createdbyref,
           createdbyref_rtn = param_createdbyref_rtn,
           createdbyref_documentid = param_createdbyref_documentid,
           createdbyref_dtn = param_createdbyref_dtn,
           createdbyref_summary = param_createdbyref_summary,
           createddt = param_createddt,
           currentrow = param_currentrow,
           currentrow_rtn = param_currentrow_rtn,
           currentrow_documentid = param_currentrow_documentid,
           currentrow_dtn = param_currentrow_dtn,
           currentrow_summary = param_currentrow_summary,
           newcontrolecode = param_newcontrolecode,
           oldcontrolecode = param_oldcontrolecode,
           newcode = param_newcode,
           oldcode = param_oldcode,
           isprevdeleted = param_isprevdeleted,
           oldrow = param_oldrow,
           oldrow_rtn = param_oldrow_rtn,
           oldrow_documentid = param_oldrow_documentid,
           oldrow_dtn = param_oldrow_dtn,
           oldrow_summary = param_oldrow_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO raldevik_row_prev (
            id, documentid, created, changed, description, parentrowid, createdbyref,
            createdbyref_rtn, createdbyref_documentid, createdbyref_dtn, createdbyref_summary,
            createddt, currentrow, currentrow_rtn, currentrow_documentid, currentrow_dtn,
            currentrow_summary, newcontrolecode, oldcontrolecode, newcode, oldcode, isprevdeleted,
            oldrow, oldrow_rtn, oldrow_documentid, oldrow_dtn, oldrow_summary)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_createdbyref, param_createdbyref_rtn, param_createdbyref_documentid,
            param_createdbyref_dtn, param_createdbyref_summary, param_createddt, param_currentrow,
            param_currentrow_rtn, param_currentrow_documentid, param_currentrow_dtn,
            param_currentrow_summary, param_newcontrolecode, param_oldcontrolecode, param_newcode,
            param_oldcode, param_isprevdeleted, param_oldrow, param_oldrow_rtn,
            param_oldrow_documentid, param_oldrow_dtn, param_oldrow_summary);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_raldevik_row_prev AS
SELECT r.id AS rowid, 'RALDEVIK_ROW_PREV'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.createdbyref, r.createdbyref AS createdbyref_id, r.createdbyref_documentid,
       r.createdbyref_summary AS createdbyref_brief, r.createddt, r.currentrow,
       r.currentrow AS currentrow_id, r.currentrow_documentid,
       r.currentrow_summary AS currentrow_brief, r.newcontrolecode, r.oldcontrolecode, r.newcode,
       r.oldcode, r.isprevdeleted, r.isprevdeleted AS isprevdeleted_id, r.oldrow,
       r.oldrow AS oldrow_id, r.oldrow_documentid, r.oldrow_summary AS oldrow_brief
  FROM raldevik_row_prev r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_row_prev_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_row_prev
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_row_prev', param_filter);
END $$;

CREATE FUNCTION raldevik_row_prev_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM raldevik_row_prev
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- RALDEVIK_HEADER_PREV (under RALDEVIK_TABLE_PREV)
CREATE TABLE raldevik_header_prev (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES raldevik_table_prev ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    createdbyref    uuid,
    createdbyref_rtn text,
    createdbyref_documentid uuid,
    createdbyref_dtn text,
    createdbyref_summary text,
    createddt       timestamp,
    currentheader   uuid,
    currentheader_rtn text,
    currentheader_documentid uuid,
    currentheader_dtn text,
    currentheader_summary text,
    newcontrolecode text,
    oldcontrolecode text,
    newcode         text,
    oldcode         text,
    isprevdeleted   integer,
    oldheader       uuid,
    oldheader_rtn   text,
    oldheader_documentid uuid,
    oldheader_dtn   text,
    oldheader_summary text
);
CREATE INDEX ON raldevik_header_prev (documentid);
CREATE INDEX ON raldevik_header_prev (parentrowid);

CREATE FUNCTION raldevik_header_prev_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_header_prev
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_header_prev r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION raldevik_header_prev_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_header_prev
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_header_prev r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM raldevik_header_prev r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_header_prev_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_createdbyref uuid DEFAULT NULL, param_createdbyref_rtn text DEFAULT NULL,
    param_createdbyref_documentid uuid DEFAULT NULL, param_createdbyref_dtn text DEFAULT NULL,
    param_createdbyref_summary text DEFAULT NULL, param_createddt timestamp DEFAULT NULL,
    param_currentheader uuid DEFAULT NULL, param_currentheader_rtn text DEFAULT NULL,
    param_currentheader_documentid uuid DEFAULT NULL, param_currentheader_dtn text DEFAULT NULL,
    param_currentheader_summary text DEFAULT NULL, param_newcontrolecode text DEFAULT NULL,
    param_oldcontrolecode text DEFAULT NULL, param_newcode text DEFAULT NULL,
    param_oldcode text DEFAULT NULL, param_isprevdeleted integer DEFAULT NULL,
    param_oldheader uuid DEFAULT NULL, param_oldheader_rtn text DEFAULT NULL,
    param_oldheader_documentid uuid DEFAULT NULL, param_oldheader_dtn text DEFAULT NULL,
    param_oldheader_summary text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE raldevik_header_prev SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           createdbyref = param_createdbyref,
           createdbyref_rtn = param_createdbyref_rtn,
           createdbyref_documentid = param_createdbyref_documentid,
           createdbyref_dtn = param_createdbyref_dtn,
           createdbyref_summary = param_createdbyref_summary,
           createddt = param_createddt,
           currentheader = param_currentheader,
           currentheader_rtn = param_currentheader_rtn,
           currentheader_documentid = param_currentheader_documentid,
           currentheader_dtn = param_currentheader_dtn,
           currentheader_summary = param_currentheader_summary,
           newcontrolecode = param_newcontrolecode,
           oldcontrolecode = param_oldcontrolecode,
           newcode = param_newcode,
           oldcode = param_oldcode,
           isprevdeleted = param_isprevdeleted,
           oldheader = param_oldheader,
           oldheader_rtn = param_oldheader_rtn,
           oldheader_documentid = param_oldheader_documentid,
           oldheader_dtn = param_oldheader_dtn,
           oldheader_summary = param_oldheader_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO raldevik_header_prev (
            id, documentid, created, changed, description, parentrowid, createdbyref,
            createdbyref_rtn, createdbyref_documentid, createdbyref_dtn, createdbyref_summary,
            createddt, currentheader, currentheader_rtn, currentheader_documentid,
            currentheader_dtn, currentheader_summary, newcontrolecode, oldcontrolecode, newcode,
            oldcode, isprevdeleted, oldheader, oldheader_rtn, oldheader_documentid, oldheader_dtn,
            oldheader_summary)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_createdbyref, param_createdbyref_rtn, param_createdbyref_documentid,
            param_createdbyref_dtn, param_createdbyref_summary, param_createddt,
            param_currentheader, param_currentheader_rtn, param_currentheader_documentid,
            param_currentheader_dtn, param_currentheader_summary, param_newcontrolecode,
            param_oldcontrolecode, param_newcode, param_oldcode, param_isprevdeleted,
            param_oldheader, param_oldheader_rtn, param_oldheader_documentid, param_oldheader_dtn,
            param_oldheader_summary);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_raldevik_header_prev AS
SELECT r.id AS rowid, 'RALDEVIK_HEADER_PREV'::text AS row_typename,
       r.description AS row_description, r.parentrowid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, r.created, r.changed, r.createdbyref,
       r.createdbyref AS createdbyref_id, r.createdbyref_documentid,
       r.createdbyref_summary AS createdbyref_brief, r.createddt, r.currentheader,
       r.currentheader AS currentheader_id, r.currentheader_documentid,
       r.currentheader_summary AS currentheader_brief, r.newcontrolecode, r.oldcontrolecode,
       r.newcode, r.oldcode, r.isprevdeleted, r.isprevdeleted AS isprevdeleted_id, r.oldheader,
       r.oldheader AS oldheader_id, r.oldheader_documentid, r.oldheader_summary AS oldheader_brief
  FROM raldevik_header_prev r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_header_prev_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_header_prev
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_header_prev', param_filter);
END $$;

CREATE FUNCTION raldevik_header_prev_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM raldevik_header_prev
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- RALDEVIK_TABLE_DEPENDED (under RALDEVIK_TABLE_PREV)
CREATE TABLE raldevik_table_depended (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES raldevik_table_prev ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    statreportref   uuid,
    statreportref_dtn text,
    statreportref_summary text,
    ishaveprev      integer,
    activefrom      date,
    activeto        date,
    ischangesapplied integer,
    applaiedat      timestamp
);
CREATE INDEX ON raldevik_table_depended (documentid);
CREATE INDEX ON raldevik_table_depended (parentrowid);

CREATE FUNCTION raldevik_table_depended_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_table_depended
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_table_depended r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION raldevik_table_depended_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_table_depended
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_table_depended r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM raldevik_table_depended r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_table_depended_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_statreportref uuid DEFAULT NULL, param_statreportref_dtn text DEFAULT NULL,
    param_statreportref_summary text DEFAULT NULL, param_ishaveprev integer DEFAULT NULL,
    param_activefrom date DEFAULT NULL, param_activeto date DEFAULT NULL,
    param_ischangesapplied integer DEFAULT NULL, param_applaiedat timestamp DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE raldevik_table_depended SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           statreportref = param_statreportref,
           statreportref_dtn = param_statreportref_dtn,
           statreportref_summary = param_statreportref_summary,
           ishaveprev = param_ishaveprev,
           activefrom = param_activefrom,
           activeto = param_activeto,
           ischangesapplied = param_ischangesapplied,
           applaiedat = param_applaiedat
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO raldevik_table_depended (
            id, documentid, created, changed, description, parentrowid, statreportref,
            statreportref_dtn, statreportref_summary, ishaveprev, activefrom, activeto,
            ischangesapplied, applaiedat)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_statreportref, param_statreportref_dtn, param_statreportref_summary,
            param_ishaveprev, param_activefrom, param_activeto, param_ischangesapplied,
            param_applaiedat);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_raldevik_table_depended AS
SELECT r.id AS rowid, 'RALDEVIK_TABLE_DEPENDED'::text AS row_typename,
       r.description AS row_description, r.parentrowid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, r.created, r.changed, r.statreportref,
       r.statreportref AS statreportref_id, r.statreportref_summary AS statreportref_brief,
       r.ishaveprev, r.ishaveprev AS ishaveprev_id, r.activefrom, r.activeto, r.ischangesapplied,
       r.ischangesapplied AS ischangesapplied_id, r.applaiedat
  FROM raldevik_table_depended r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_table_depended_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_table_depended
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_table_depended', param_filter);
END $$;

CREATE FUNCTION raldevik_table_depended_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM raldevik_table_depended
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- PRIVONEX_APPROVER (top level)
CREATE TABLE privonex_approver (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    sequence        integer,
    approverref     uuid,
    approverref_rtn text,
    approverref_documentid uuid,
    approverref_dtn text,
    approverref_summary text,
    isresetapprover integer,
    isbackdrarolio  integer
);
CREATE INDEX ON privonex_approver (documentid);

CREATE FUNCTION privonex_approver_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF privonex_approver
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM privonex_approver r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION privonex_approver_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF privonex_approver
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM privonex_approver r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM privonex_approver r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION privonex_approver_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_approverref uuid DEFAULT NULL,
    param_approverref_rtn text DEFAULT NULL, param_approverref_documentid uuid DEFAULT NULL,
    param_approverref_dtn text DEFAULT NULL, param_approverref_summary text DEFAULT NULL,
    param_isresetapprover integer DEFAULT NULL, param_isbackdrarolio integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE privonex_approver SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           sequence = param_sequence,
           approverref = param_approverref,
           approverref_rtn = param_approverref_rtn,
           approverref_documentid = param_approverref_documentid,
           approverref_dtn = param_approverref_dtn,
           approverref_summary = param_approverref_summary,
           isresetapprover = param_isresetapprover,
           isbackdrarolio = param_isbackdrarolio
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO privonex_approver (
            id, documentid, created, changed, description, parentrowid, sequence, approverref,
            approverref_rtn, approverref_documentid, approverref_dtn, approverref_summary,
            isresetapprover, isbackdrarolio)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_sequence, param_approverref, param_approverref_rtn, param_approverref_documentid,
            param_approverref_dtn, param_approverref_summary, param_isresetapprover,
            param_isbackdrarolio);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_privonex_approver AS
SELECT r.id AS rowid, 'PRIVONEX_APPROVER'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.sequence, r.approverref, r.approverref AS approverref_id, r.approverref_documentid,
       r.approverref_summary AS approverref_brief, r.isresetapprover,
       r.isresetapprover AS isresetapprover_id, r.isbackdrarolio,
       r.isbackdrarolio AS isbackdrarolio_id
  FROM privonex_approver r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION privonex_approver_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_privonex_approver
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_privonex_approver', param_filter);
END $$;

CREATE FUNCTION privonex_approver_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM privonex_approver
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- PRIVONEX_DRAROLIO (top level)
CREATE TABLE privonex_drarolio (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    sequence        integer,
    drarolioref     uuid,
    drarolioref_dtn text,
    drarolioref_summary text
);
CREATE INDEX ON privonex_drarolio (documentid);

CREATE FUNCTION privonex_drarolio_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF privonex_drarolio
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM privonex_drarolio r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION privonex_drarolio_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF privonex_drarolio
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM privonex_drarolio r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM privonex_drarolio r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION privonex_drarolio_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_drarolioref uuid DEFAULT NULL,
    param_drarolioref_dtn text DEFAULT NULL, param_drarolioref_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE privonex_drarolio SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           sequence = param_sequence,
           drarolioref = param_drarolioref,
           drarolioref_dtn = param_drarolioref_dtn,
           drarolioref_summary = param_drarolioref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO privonex_drarolio (
            id, documentid, created, changed, description, parentrowid, sequence, drarolioref,
            drarolioref_dtn, drarolioref_summary)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_sequence, param_drarolioref, param_drarolioref_dtn, param_drarolioref_summary);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_privonex_drarolio AS
SELECT r.id AS rowid, 'PRIVONEX_DRAROLIO'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.sequence, r.drarolioref, r.drarolioref AS drarolioref_id,
       r.drarolioref_summary AS drarolioref_brief
  FROM privonex_drarolio r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION privonex_drarolio_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_privonex_drarolio
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_privonex_drarolio', param_filter);
END $$;

CREATE FUNCTION privonex_drarolio_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM privonex_drarolio
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- IXRIFEN_STATREPORT_MASK (top level)
CREATE TABLE ixrifen_statreport_mask (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    datatype        integer,
    excelmask       text
);
CREATE INDEX ON ixrifen_statreport_mask (documentid);

CREATE FUNCTION ixrifen_statreport_mask_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF ixrifen_statreport_mask
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM ixrifen_statreport_mask r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION ixrifen_statreport_mask_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF ixrifen_statreport_mask
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM ixrifen_statreport_mask r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM ixrifen_statreport_mask r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION ixrifen_statreport_mask_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_datatype integer DEFAULT NULL, param_excelmask text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE ixrifen_statreport_mask SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           datatype = param_datatype,
           excelmask = param_excelmask
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO ixrifen_statreport_mask (
            id, documentid, created, changed, description, parentrowid, datatype, excelmask)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_datatype, param_excelmask);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_ixrifen_statreport_mask AS
SELECT r.id AS rowid, 'IXRIFEN_STATREPORT_MASK'::text AS row_typename,
       r.description AS row_description, r.parentrowid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, r.created, r.changed, r.datatype,
       r.datatype AS datatype_id, r.excelmask
  FROM ixrifen_statreport_mask r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION ixrifen_statreport_mask_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_ixrifen_statreport_mask
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_ixrifen_statreport_mask', param_filter);
END $$;

CREATE FUNCTION ixrifen_statreport_mask_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM ixrifen_statreport_mask
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- PRIVONEX_MLOG (top level)
CREATE TABLE privonex_mlog (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    fldcreateddt    timestamp,
    createdbyrefacc uuid,
    createdbyrefacc_rtn text,
    createdbyrefacc_documentid uuid,
    createdbyrefacc_dtn text,
    createdbyrefacc_summary text,
    log             text
);
CREATE INDEX ON privonex_mlog (documentid);

CREATE FUNCTION privonex_mlog_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF privonex_mlog
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM privonex_mlog r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION privonex_mlog_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF privonex_mlog
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM privonex_mlog r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM privonex_mlog r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION privonex_mlog_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_fldcreateddt timestamp DEFAULT NULL, param_createdbyrefacc uuid DEFAULT NULL,
    param_createdbyrefacc_rtn text DEFAULT NULL,
    param_createdbyrefacc_documentid uuid DEFAULT NULL,
    param_createdbyrefacc_dtn text DEFAULT NULL, param_createdbyrefacc_summary text DEFAULT NULL,
    param_log text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE privonex_mlog SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           fldcreateddt = param_fldcreateddt,
           createdbyrefacc = param_createdbyrefacc,
           createdbyrefacc_rtn = param_createdbyrefacc_rtn,
           createdbyrefacc_documentid = param_createdbyrefacc_documentid,
           createdbyrefacc_dtn = param_createdbyrefacc_dtn,
           createdbyrefacc_summary = param_createdbyrefacc_summary,
           log = param_log
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO privonex_mlog (
            id, documentid, created, changed, description, parentrowid, fldcreateddt,
            createdbyrefacc, createdbyrefacc_rtn, createdbyrefacc_documentid, createdbyrefacc_dtn,
            createdbyrefacc_summary, log)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_fldcreateddt, param_createdbyrefacc, param_createdbyrefacc_rtn,
            param_createdbyrefacc_documentid, param_createdbyrefacc_dtn,
            param_createdbyrefacc_summary, param_log);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_privonex_mlog AS
SELECT r.id AS rowid, 'PRIVONEX_MLOG'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.fldcreateddt, r.createdbyrefacc, r.createdbyrefacc AS createdbyrefacc_id,
       r.createdbyrefacc_documentid, r.createdbyrefacc_summary AS createdbyrefacc_brief, r.log
  FROM privonex_mlog r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION privonex_mlog_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_privonex_mlog
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_privonex_mlog', param_filter);
END $$;

CREATE FUNCTION privonex_mlog_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM privonex_mlog
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- PRIVONEX_HISTORY (top level)
CREATE TABLE privonex_history (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    createdbyref    uuid,
    createdbyref_rtn text,
    createdbyref_documentid uuid,
    createdbyref_dtn text,
    createdbyref_summary text,
    createddt       timestamp,
    datefrom        date,
    dateto          date,
    preparedjsonreport text,
    preparedjsonstruct text,
    preparedjsonrules text,
    preparedjsonmethodics text,
    preparedjsoncontroles text,
    excelfile       text,
    excelfile_data  bytea
);
CREATE INDEX ON privonex_history (documentid);

CREATE FUNCTION privonex_history_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF privonex_history
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM privonex_history r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION privonex_history_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF privonex_history
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM privonex_history r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM privonex_history r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION privonex_history_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_createdbyref uuid DEFAULT NULL, param_createdbyref_rtn text DEFAULT NULL,
    param_createdbyref_documentid uuid DEFAULT NULL, param_createdbyref_dtn text DEFAULT NULL,
    param_createdbyref_summary text DEFAULT NULL, param_createddt timestamp DEFAULT NULL,
    param_datefrom date DEFAULT NULL, param_dateto date DEFAULT NULL,
    param_excelfile_fn text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE privonex_history SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           createdbyref = param_createdbyref,
           createdbyref_rtn = param_createdbyref_rtn,
           createdbyref_documentid = param_createdbyref_documentid,
           createdbyref_dtn = param_createdbyref_dtn,
           createdbyref_summary = param_createdbyref_summary,
           createddt = param_createddt,
           datefrom = param_datefrom,
           dateto = param_dateto,
           excelfile = param_excelfile_fn
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO privonex_history (
            id, documentid, created, changed, description, parentrowid, createdbyref,
            createdbyref_rtn, createdbyref_documentid, createdbyref_dtn, createdbyref_summary,
            createddt, datefrom, dateto, excelfile)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_createdbyref, param_createdbyref_rtn, param_createdbyref_documentid,
            param_createdbyref_dtn, param_createdbyref_summary, param_createddt, param_datefrom,
            param_dateto, param_excelfile_fn);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_privonex_history AS
SELECT r.id AS rowid, 'PRIVONEX_HISTORY'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.createdbyref, r.createdbyref AS createdbyref_id, r.createdbyref_documentid,
       r.createdbyref_summary AS createdbyref_brief, r.createddt, r.datefrom, r.dateto, r.excelfile
  FROM privonex_history r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION privonex_history_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_privonex_history
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_privonex_history', param_filter);
END $$;

CREATE FUNCTION privonex_history_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM privonex_history
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- PRIVONEX_REF (top level)
-- Templates this template depends on.
CREATE TABLE privonex_ref (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    statreportref   uuid,
    statreportref_dtn text,
    statreportref_summary text,
    ishaveprev      integer,
    activefrom      date,
    activeto        date,
    ischangesapplied integer,
    applaiedat      timestamp,
    ishavetochange  integer,
    isformuladepends integer,
    iscontroledepends integer,
    ismethodicdepends integer,
    iscopyprepared  integer,
    newstatreportref uuid,
    newstatreportref_dtn text,
    newstatreportref_summary text,
    copystatreportdate date,
    isforcecreatecopy integer
);
CREATE INDEX ON privonex_ref (documentid);

CREATE FUNCTION privonex_ref_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF privonex_ref
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM privonex_ref r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION privonex_ref_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF privonex_ref
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM privonex_ref r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM privonex_ref r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION privonex_ref_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_statreportref uuid DEFAULT NULL, param_statreportref_dtn text DEFAULT NULL,
    param_statreportref_summary text DEFAULT NULL, param_ishaveprev integer DEFAULT NULL,
    param_activefrom date DEFAULT NULL, param_activeto date DEFAULT NULL,
    param_ischangesapplied integer DEFAULT NULL, param_applaiedat timestamp DEFAULT NULL,
    param_ishavetochange integer DEFAULT NULL, param_isformuladepends integer DEFAULT NULL,
    param_iscontroledepends integer DEFAULT NULL, param_ismethodicdepends integer DEFAULT NULL,
    param_iscopyprepared integer DEFAULT NULL, param_newstatreportref uuid DEFAULT NULL,
    param_newstatreportref_dtn text DEFAULT NULL, param_newstatreportref_summary text DEFAULT NULL,
    param_copystatreportdate date DEFAULT NULL, param_isforcecreatecopy integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE privonex_ref SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           statreportref = param_statreportref,
           statreportref_dtn = param_statreportref_dtn,
           statreportref_summary = param_statreportref_summary,
           ishaveprev = param_ishaveprev,
           activefrom = param_activefrom,
           activeto = param_activeto,
           ischangesapplied = param_ischangesapplied,
           applaiedat = param_applaiedat,
           ishavetochange = param_ishavetochange,
           isformuladepends = param_isformuladepends,
           iscontroledepends = param_iscontroledepends,
           ismethodicdepends = param_ismethodicdepends,
           iscopyprepared = param_iscopyprepared,
           newstatreportref = param_newstatreportref,
           newstatreportref_dtn = param_newstatreportref_dtn,
           newstatreportref_summary = param_newstatreportref_summary,
           copystatreportdate = param_copystatreportdate,
           isforcecreatecopy = param_isforcecreatecopy
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO privonex_ref (
            id, documentid, created, changed, description, parentrowid, statreportref,
            statreportref_dtn, statreportref_summary, ishaveprev, activefrom, activeto,
            ischangesapplied, applaiedat, ishavetochange, isformuladepends, iscontroledepends,
            ismethodicdepends, iscopyprepared, newstatreportref, newstatreportref_dtn,
            newstatreportref_summary, copystatreportdate, isforcecreatecopy)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_statreportref, param_statreportref_dtn, param_statreportref_summary,
            param_ishaveprev, param_activefrom, param_activeto, param_ischangesapplied,
            param_applaiedat, param_ishavetochange, param_isformuladepends,
            param_iscontroledepends, param_ismethodicdepends, param_iscopyprepared,
            param_newstatreportref, param_newstatreportref_dtn, param_newstatreportref_summary,
            param_copystatreportdate, param_isforcecreatecopy);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_privonex_ref AS
SELECT r.id AS rowid, 'PRIVONEX_REF'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.statreportref, r.statreportref AS statreportref_id,
       r.statreportref_summary AS statreportref_brief, r.ishaveprev, r.ishaveprev AS ishaveprev_id,
       r.activefrom, r.activeto, r.ischangesapplied, r.ischangesapplied AS ischangesapplied_id,
       r.applaiedat, r.ishavetochange, r.ishavetochange AS ishavetochange_id, r.isformuladepends,
       r.isformuladepends AS isformuladepends_id, r.iscontroledepends,
       r.iscontroledepends AS iscontroledepends_id, r.ismethodicdepends,
       r.ismethodicdepends AS ismethodicdepends_id, r.iscopyprepared,
       r.iscopyprepared AS iscopyprepared_id, r.newstatreportref,
       r.newstatreportref AS newstatreportref_id,
       r.newstatreportref_summary AS newstatreportref_brief, r.copystatreportdate,
       r.isforcecreatecopy, r.isforcecreatecopy AS isforcecreatecopy_id
  FROM privonex_ref r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION privonex_ref_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_privonex_ref
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_privonex_ref', param_filter);
END $$;

CREATE FUNCTION privonex_ref_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM privonex_ref
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- PRIVONEX_DTABLES (top level)
CREATE TABLE privonex_dtables (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    createdbyref    uuid,
    createdbyref_rtn text,
    createdbyref_documentid uuid,
    createdbyref_dtn text,
    createdbyref_summary text,
    createddt       timestamp,
    controlecode    text,
    previousetable  uuid,
    previousetable_rtn text,
    previousetable_documentid uuid,
    previousetable_dtn text,
    previousetable_summary text,
    thecomment      text,
    oldpiececode    text
);
CREATE INDEX ON privonex_dtables (documentid);

CREATE FUNCTION privonex_dtables_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF privonex_dtables
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM privonex_dtables r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION privonex_dtables_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF privonex_dtables
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM privonex_dtables r WHERE r.id = param_rowid), 'PRIVONEX', 'r');
    RETURN QUERY SELECT * FROM privonex_dtables r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION privonex_dtables_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_createdbyref uuid DEFAULT NULL, param_createdbyref_rtn text DEFAULT NULL,
    param_createdbyref_documentid uuid DEFAULT NULL, param_createdbyref_dtn text DEFAULT NULL,
    param_createdbyref_summary text DEFAULT NULL, param_createddt timestamp DEFAULT NULL,
    param_controlecode text DEFAULT NULL, param_previousetable uuid DEFAULT NULL,
    param_previousetable_rtn text DEFAULT NULL, param_previousetable_documentid uuid DEFAULT NULL,
    param_previousetable_dtn text DEFAULT NULL, param_previousetable_summary text DEFAULT NULL,
    param_oldpiececode text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    UPDATE privonex_dtables SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           createdbyref = param_createdbyref,
           createdbyref_rtn = param_createdbyref_rtn,
           createdbyref_documentid = param_createdbyref_documentid,
           createdbyref_dtn = param_createdbyref_dtn,
           createdbyref_summary = param_createdbyref_summary,
           createddt = param_createddt,
           controlecode = param_controlecode,
           previousetable = param_previousetable,
           previousetable_rtn = param_previousetable_rtn,
           previousetable_documentid = param_previousetable_documentid,
           previousetable_dtn = param_previousetable_dtn,
           previousetable_summary = param_previousetable_summary,
           oldpiececode = param_oldpiececode
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO privonex_dtables (
            id, documentid, created, changed, description, parentrowid, createdbyref,
            createdbyref_rtn, createdbyref_documentid, createdbyref_dtn, createdbyref_summary,
            createddt, controlecode, previousetable, previousetable_rtn, previousetable_documentid,
            previousetable_dtn, previousetable_summary, oldpiececode)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_createdbyref, param_createdbyref_rtn, param_createdbyref_documentid,
            param_createdbyref_dtn, param_createdbyref_summary, param_createddt,
            param_controlecode, param_previousetable, param_previousetable_rtn,
            param_previousetable_documentid, param_previousetable_dtn,
            param_previousetable_summary, param_oldpiececode);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_privonex_dtables AS
SELECT r.id AS rowid, 'PRIVONEX_DTABLES'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.createdbyref, r.createdbyref AS createdbyref_id, r.createdbyref_documentid,
       r.createdbyref_summary AS createdbyref_brief, r.createddt, r.controlecode, r.previousetable,
       r.previousetable AS previousetable_id, r.previousetable_documentid,
       r.previousetable_summary AS previousetable_brief, r.oldpiececode
  FROM privonex_dtables r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION privonex_dtables_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_privonex_dtables
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'PRIVONEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_privonex_dtables', param_filter);
END $$;

CREATE FUNCTION privonex_dtables_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'PRIVONEX', 'w');
    DELETE FROM privonex_dtables
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

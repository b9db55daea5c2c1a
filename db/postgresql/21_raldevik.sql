-- ZalveVel: the medico-economic report document type RALDEVIK
-- (BELLERIA.BLL.Objects.RALDEVIK): its parts (all at the top of the document) and the functions
-- the PostgreSQL data provider (DBProvider.cs) calls for them. The fd_rpt_* helpers are in
-- 20_privonex.sql; the statuses and the role's rights per status are seeded in 90_seed.sql.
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
--   as <X>_FN. FieldMemo and FieldImage send no save parameter: their columns (text, bytea) are
--   read and written by the generic partial-data calls (PartialData*), not by <Part>_Save.
-- Description is the row summary the client sends with each row. LOG_NOTE, SAVEACTION and
-- SAVE_PARTCAPTION are taken and not stored (the change log is the type's own MLOG part).

------------------------------------------------------------------------------------------------
-- RALDEVIK documents
------------------------------------------------------------------------------------------------

CREATE FUNCTION raldevikid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'RALDEVIK', param_filter)
$$;

CREATE FUNCTION raldevikid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'RALDEVIK', param_documentid)
$$;

CREATE FUNCTION raldevikid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'RALDEVIK') x
$$;

CREATE FUNCTION raldevikid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS TABLE ("ACLID" uuid, "Default" smallint, "AC" smallint, "D" smallint, "R" smallint,
               "W" smallint, "SC" smallint, "DAC" smallint, "DD" smallint, "DR" smallint,
               "DW" smallint, "DSC" smallint, "Group" uuid, "GroupName" text, "User" uuid,
               "UserName" text, "Role" uuid, "RoleName" text, "State" uuid)
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION raldevikid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'RALDEVIK')
$$;

CREATE FUNCTION raldevikid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'RALDEVIK', param_lockmode)
$$;

CREATE FUNCTION raldevikid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'RALDEVIK')
$$;

CREATE FUNCTION raldevikid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'RALDEVIK')
$$;

-- The header (also the create of DocumentNew). Owner*, StatusName, LOG_NOTE and SAVEACTION are
-- taken and not stored: the change log of the type is its own part, written by the client.
CREATE FUNCTION raldevikid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_save(param_cursession, param_documentid, 'RALDEVIK', param_created,
                                param_changed, param_name, param_description, param_statusid,
                                param_archived)
$$;

------------------------------------------------------------------------------------------------
-- RALDEVIK parts
------------------------------------------------------------------------------------------------

-- RALDEVIK_INFO (top level)
-- The report header: template (PrivoNexRef), organisation (QUAVEVIA_Ref), period, approver.
CREATE TABLE raldevik_info (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    createddt       timestamp,
    createdby       uuid,
    createdby_rtn   text,
    createdby_documentid uuid,
    createdby_dtn   text,
    createdby_summary text,
    quavevia_ref    uuid,
    quavevia_ref_dtn text,
    quavevia_ref_summary text,
    privonexref     uuid,
    privonexref_dtn text,
    privonexref_summary text,
    finisheddt      timestamp,
    year            integer,
    quarter         integer,
    month           integer,
    dateon          date,
    isyearsummary   integer,
    isdelegated     integer,
    delegateapproverdrarolio uuid,
    delegateapproverdrarolio_dtn text,
    delegateapproverdrarolio_summary text,
    issummary       integer,
    reporttyperef   uuid,
    reporttyperef_rtn text,
    reporttyperef_documentid uuid,
    reporttyperef_dtn text,
    reporttyperef_summary text,
    iscalculated    integer,
    approverref     uuid,
    approverref_rtn text,
    approverref_documentid uuid,
    approverref_dtn text,
    approverref_summary text,
    issigned        integer,
    reporttype      integer,
    tagcomment      text,
    activerules     uuid,
    activerules_dtn text,
    activerules_summary text,
    code            text,
    isallowsubreports integer,
    issubsummary    integer,
    weeknumber      integer
);
CREATE INDEX ON raldevik_info (documentid);

CREATE FUNCTION raldevik_info_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_info
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_info r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION raldevik_info_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_info
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_info r WHERE r.id = param_rowid), 'RALDEVIK', 'r');
    RETURN QUERY SELECT * FROM raldevik_info r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_info_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_createddt timestamp DEFAULT NULL, param_createdby uuid DEFAULT NULL,
    param_createdby_rtn text DEFAULT NULL, param_createdby_documentid uuid DEFAULT NULL,
    param_createdby_dtn text DEFAULT NULL, param_createdby_summary text DEFAULT NULL,
    param_quavevia_ref uuid DEFAULT NULL, param_quavevia_ref_dtn text DEFAULT NULL,
    param_quavevia_ref_summary text DEFAULT NULL, param_privonexref uuid DEFAULT NULL,
    param_privonexref_dtn text DEFAULT NULL, param_privonexref_summary text DEFAULT NULL,
    param_finisheddt timestamp DEFAULT NULL, param_year integer DEFAULT NULL,
    param_quarter integer DEFAULT NULL, param_month integer DEFAULT NULL,
    param_dateon date DEFAULT NULL, param_isyearsummary integer DEFAULT NULL,
    param_isdelegated integer DEFAULT NULL, param_delegateapproverdrarolio uuid DEFAULT NULL,
    param_delegateapproverdrarolio_dtn text DEFAULT NULL,
    param_delegateapproverdrarolio_summary text DEFAULT NULL, param_issummary integer DEFAULT NULL,
    param_reporttyperef uuid DEFAULT NULL, param_reporttyperef_rtn text DEFAULT NULL,
    param_reporttyperef_documentid uuid DEFAULT NULL, param_reporttyperef_dtn text DEFAULT NULL,
    param_reporttyperef_summary text DEFAULT NULL, param_iscalculated integer DEFAULT NULL,
    param_approverref uuid DEFAULT NULL, param_approverref_rtn text DEFAULT NULL,
    param_approverref_documentid uuid DEFAULT NULL, param_approverref_dtn text DEFAULT NULL,
    param_approverref_summary text DEFAULT NULL, param_issigned integer DEFAULT NULL,
    param_reporttype integer DEFAULT NULL, param_tagcomment text DEFAULT NULL,
    param_activerules uuid DEFAULT NULL, param_activerules_dtn text DEFAULT NULL,
    param_activerules_summary text DEFAULT NULL, param_code text DEFAULT NULL,
    param_isallowsubreports integer DEFAULT NULL, param_issubsummary integer DEFAULT NULL,
    param_weeknumber integer DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'w');
    UPDATE raldevik_info SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           createddt = param_createddt,
           createdby = param_createdby,
           createdby_rtn = param_createdby_rtn,
           createdby_documentid = param_createdby_documentid,
           createdby_dtn = param_createdby_dtn,
           createdby_summary = param_createdby_summary,
           quavevia_ref = param_quavevia_ref,
           quavevia_ref_dtn = param_quavevia_ref_dtn,
           quavevia_ref_summary = param_quavevia_ref_summary,
           privonexref = param_privonexref,
           privonexref_dtn = param_privonexref_dtn,
           privonexref_summary = param_privonexref_summary,
           finisheddt = param_finisheddt,
           year = param_year,
           quarter = param_quarter,
           month = param_month,
           dateon = param_dateon,
           isyearsummary = param_isyearsummary,
           isdelegated = param_isdelegated,
           delegateapproverdrarolio = param_delegateapproverdrarolio,
           delegateapproverdrarolio_dtn = param_delegateapproverdrarolio_dtn,
           delegateapproverdrarolio_summary = param_delegateapproverdrarolio_summary,
           issummary = param_issummary,
           reporttyperef = param_reporttyperef,
           reporttyperef_rtn = param_reporttyperef_rtn,
           reporttyperef_documentid = param_reporttyperef_documentid,
           reporttyperef_dtn = param_reporttyperef_dtn,
           reporttyperef_summary = param_reporttyperef_summary,
           iscalculated = param_iscalculated,
           approverref = param_approverref,
           approverref_rtn = param_approverref_rtn,
           approverref_documentid = param_approverref_documentid,
           approverref_dtn = param_approverref_dtn,
           approverref_summary = param_approverref_summary,
           issigned = param_issigned,
           reporttype = param_reporttype,
           tagcomment = param_tagcomment,
           activerules = param_activerules,
           activerules_dtn = param_activerules_dtn,
           activerules_summary = param_activerules_summary,
           code = param_code,
           isallowsubreports = param_isallowsubreports,
           issubsummary = param_issubsummary,
           weeknumber = param_weeknumber
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO raldevik_info (
            id, documentid, created, changed, description, parentrowid, createddt, createdby,
            createdby_rtn, createdby_documentid, createdby_dtn, createdby_summary, quavevia_ref,
            quavevia_ref_dtn, quavevia_ref_summary, privonexref, privonexref_dtn,
            privonexref_summary, finisheddt, year, quarter, month, dateon, isyearsummary,
            isdelegated, delegateapproverdrarolio, delegateapproverdrarolio_dtn,
            delegateapproverdrarolio_summary, issummary, reporttyperef, reporttyperef_rtn,
            reporttyperef_documentid, reporttyperef_dtn, reporttyperef_summary, iscalculated,
            approverref, approverref_rtn, approverref_documentid, approverref_dtn,
            approverref_summary, issigned, reporttype, tagcomment, activerules, activerules_dtn,
            activerules_summary, code, isallowsubreports, issubsummary, weeknumber)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_createddt, param_createdby, param_createdby_rtn, param_createdby_documentid,
            param_createdby_dtn, param_createdby_summary, param_quavevia_ref,
            param_quavevia_ref_dtn, param_quavevia_ref_summary, param_privonexref,
            param_privonexref_dtn, param_privonexref_summary, param_finisheddt, param_year,
            param_quarter, param_month, param_dateon, param_isyearsummary, param_isdelegated,
            param_delegateapproverdrarolio, param_delegateapproverdrarolio_dtn,
            param_delegateapproverdrarolio_summary, param_issummary, param_reporttyperef,
            param_reporttyperef_rtn, param_reporttyperef_documentid, param_reporttyperef_dtn,
            param_reporttyperef_summary, param_iscalculated, param_approverref,
            param_approverref_rtn, param_approverref_documentid, param_approverref_dtn,
            param_approverref_summary, param_issigned, param_reporttype, param_tagcomment,
            param_activerules, param_activerules_dtn, param_activerules_summary, param_code,
            param_isallowsubreports, param_issubsummary, param_weeknumber);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_raldevik_info AS
SELECT r.id AS rowid, 'RALDEVIK_INFO'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.createddt, r.createdby, r.createdby AS createdby_id, r.createdby_documentid,
       r.createdby_summary AS createdby_brief, r.quavevia_ref, r.quavevia_ref AS quavevia_ref_id,
       r.quavevia_ref_summary AS quavevia_ref_brief, r.privonexref,
       r.privonexref AS privonexref_id, r.privonexref_summary AS privonexref_brief, r.finisheddt,
       r.year, r.quarter, r.quarter AS quarter_id, r.month, r.month AS month_id, r.dateon,
       r.isyearsummary, r.isyearsummary AS isyearsummary_id, r.isdelegated,
       r.isdelegated AS isdelegated_id, r.delegateapproverdrarolio,
       r.delegateapproverdrarolio AS delegateapproverdrarolio_id,
       r.delegateapproverdrarolio_summary AS delegateapproverdrarolio_brief, r.issummary,
       r.issummary AS issummary_id, r.reporttyperef, r.reporttyperef AS reporttyperef_id,
       r.reporttyperef_documentid, r.reporttyperef_summary AS reporttyperef_brief, r.iscalculated,
       r.iscalculated AS iscalculated_id, r.approverref, r.approverref AS approverref_id,
       r.approverref_documentid, r.approverref_summary AS approverref_brief, r.issigned,
       r.issigned AS issigned_id, r.reporttype, r.reporttype AS reporttype_id, r.tagcomment,
       r.activerules, r.activerules AS activerules_id, r.activerules_summary AS activerules_brief,
       r.code, r.isallowsubreports, r.isallowsubreports AS isallowsubreports_id, r.issubsummary,
       r.issubsummary AS issubsummary_id, r.weeknumber
  FROM raldevik_info r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_info_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_info
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'RALDEVIK', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_info', param_filter);
END $$;

CREATE FUNCTION raldevik_info_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'w');
    DELETE FROM raldevik_info
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- RALDEVIK_Approver (top level)
-- The approvers of the report in order.
CREATE TABLE raldevik_approver (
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
    lastapprove     timestamp,
    isapproved      integer,
    isresetapprover integer,
    isbackdrarolio  integer
);
CREATE INDEX ON raldevik_approver (documentid);

CREATE FUNCTION raldevik_approver_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_approver
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_approver r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION raldevik_approver_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_approver
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_approver r WHERE r.id = param_rowid), 'RALDEVIK', 'r');
    RETURN QUERY SELECT * FROM raldevik_approver r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_approver_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_approverref uuid DEFAULT NULL,
    param_approverref_rtn text DEFAULT NULL, param_approverref_documentid uuid DEFAULT NULL,
    param_approverref_dtn text DEFAULT NULL, param_approverref_summary text DEFAULT NULL,
    param_lastapprove timestamp DEFAULT NULL, param_isapproved integer DEFAULT NULL,
    param_isresetapprover integer DEFAULT NULL, param_isbackdrarolio integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'w');
    UPDATE raldevik_approver SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           sequence = param_sequence,
           approverref = param_approverref,
           approverref_rtn = param_approverref_rtn,
           approverref_documentid = param_approverref_documentid,
           approverref_dtn = param_approverref_dtn,
           approverref_summary = param_approverref_summary,
           lastapprove = param_lastapprove,
           isapproved = param_isapproved,
           isresetapprover = param_isresetapprover,
           isbackdrarolio = param_isbackdrarolio
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO raldevik_approver (
            id, documentid, created, changed, description, parentrowid, sequence, approverref,
            approverref_rtn, approverref_documentid, approverref_dtn, approverref_summary,
            lastapprove, isapproved, isresetapprover, isbackdrarolio)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_sequence, param_approverref, param_approverref_rtn, param_approverref_documentid,
            param_approverref_dtn, param_approverref_summary, param_lastapprove, param_isapproved,
            param_isresetapprover, param_isbackdrarolio);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_raldevik_approver AS
SELECT r.id AS rowid, 'RALDEVIK_Approver'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.sequence, r.approverref, r.approverref AS approverref_id, r.approverref_documentid,
       r.approverref_summary AS approverref_brief, r.lastapprove, r.isapproved,
       r.isapproved AS isapproved_id, r.isresetapprover, r.isresetapprover AS isresetapprover_id,
       r.isbackdrarolio, r.isbackdrarolio AS isbackdrarolio_id
  FROM raldevik_approver r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_approver_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_approver
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'RALDEVIK', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_approver', param_filter);
END $$;

CREATE FUNCTION raldevik_approver_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'w');
    DELETE FROM raldevik_approver
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- RALDEVIK_DATA (top level)
-- The report data and the template structure, rules, controls and methodics as JSON.
CREATE TABLE raldevik_data (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    reportjsondata  text,
    jsonrules       text,
    jsonstruct      text,
    jsoncontroles   text,
    dtjsonprepared  timestamp,
    jsonmethodics   text
);
CREATE INDEX ON raldevik_data (documentid);

CREATE FUNCTION raldevik_data_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_data
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_data r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION raldevik_data_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_data
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_data r WHERE r.id = param_rowid), 'RALDEVIK', 'r');
    RETURN QUERY SELECT * FROM raldevik_data r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_data_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_dtjsonprepared timestamp DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'w');
    UPDATE raldevik_data SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           dtjsonprepared = param_dtjsonprepared
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO raldevik_data (
            id, documentid, created, changed, description, parentrowid, dtjsonprepared)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_dtjsonprepared);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_raldevik_data AS
SELECT r.id AS rowid, 'RALDEVIK_DATA'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.dtjsonprepared
  FROM raldevik_data r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_data_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_data
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'RALDEVIK', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_data', param_filter);
END $$;

CREATE FUNCTION raldevik_data_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'w');
    DELETE FROM raldevik_data
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- RALDEVIK_COMMENTS (top level)
CREATE TABLE raldevik_comments (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    sequence        integer,
    createddt       timestamp,
    createdby       uuid,
    createdby_rtn   text,
    createdby_documentid uuid,
    createdby_dtn   text,
    createdby_summary text,
    thecomment      text,
    piececode       text,
    tablecode       text,
    headercode      text,
    rowcode         text,
    aditionalnote   text
);
CREATE INDEX ON raldevik_comments (documentid);

CREATE FUNCTION raldevik_comments_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_comments
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_comments r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION raldevik_comments_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_comments
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_comments r WHERE r.id = param_rowid), 'RALDEVIK', 'r');
    RETURN QUERY SELECT * FROM raldevik_comments r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_comments_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_createddt timestamp DEFAULT NULL,
    param_createdby uuid DEFAULT NULL, param_createdby_rtn text DEFAULT NULL,
    param_createdby_documentid uuid DEFAULT NULL, param_createdby_dtn text DEFAULT NULL,
    param_createdby_summary text DEFAULT NULL, param_piececode text DEFAULT NULL,
    param_tablecode text DEFAULT NULL, param_headercode text DEFAULT NULL,
    param_rowcode text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'w');
    UPDATE raldevik_comments SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           sequence = param_sequence,
           createddt = param_createddt,
           createdby = param_createdby,
           createdby_rtn = param_createdby_rtn,
           createdby_documentid = param_createdby_documentid,
           createdby_dtn = param_createdby_dtn,
           createdby_summary = param_createdby_summary,
           piececode = param_piececode,
           tablecode = param_tablecode,
           headercode = param_headercode,
           rowcode = param_rowcode
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO raldevik_comments (
            id, documentid, created, changed, description, parentrowid, sequence, createddt,
            createdby, createdby_rtn, createdby_documentid, createdby_dtn, createdby_summary,
            piececode, tablecode, headercode, rowcode)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_sequence, param_createddt, param_createdby, param_createdby_rtn,
            param_createdby_documentid, param_createdby_dtn, param_createdby_summary,
            param_piececode, param_tablecode, param_headercode, param_rowcode);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_raldevik_comments AS
SELECT r.id AS rowid, 'RALDEVIK_COMMENTS'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.sequence, r.createddt, r.createdby, r.createdby AS createdby_id, r.createdby_documentid,
       r.createdby_summary AS createdby_brief, r.piececode, r.tablecode, r.headercode, r.rowcode
  FROM raldevik_comments r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_comments_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_comments
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'RALDEVIK', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_comments', param_filter);
END $$;

CREATE FUNCTION raldevik_comments_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'w');
    DELETE FROM raldevik_comments
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- RALDEVIK_LINKED (top level)
CREATE TABLE raldevik_linked (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    reportref       uuid,
    reportref_dtn   text,
    reportref_summary text,
    drarolioref     uuid,
    drarolioref_dtn text,
    drarolioref_summary text,
    ixrifensubtype  integer
);
CREATE INDEX ON raldevik_linked (documentid);

CREATE FUNCTION raldevik_linked_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_linked
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_linked r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION raldevik_linked_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_linked
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_linked r WHERE r.id = param_rowid), 'RALDEVIK', 'r');
    RETURN QUERY SELECT * FROM raldevik_linked r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_linked_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_reportref uuid DEFAULT NULL, param_reportref_dtn text DEFAULT NULL,
    param_reportref_summary text DEFAULT NULL, param_drarolioref uuid DEFAULT NULL,
    param_drarolioref_dtn text DEFAULT NULL, param_drarolioref_summary text DEFAULT NULL,
    param_ixrifensubtype integer DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'w');
    UPDATE raldevik_linked SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           reportref = param_reportref,
           reportref_dtn = param_reportref_dtn,
           reportref_summary = param_reportref_summary,
           drarolioref = param_drarolioref,
           drarolioref_dtn = param_drarolioref_dtn,
           drarolioref_summary = param_drarolioref_summary,
           ixrifensubtype = param_ixrifensubtype
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO raldevik_linked (
            id, documentid, created, changed, description, parentrowid, reportref, reportref_dtn,
            reportref_summary, drarolioref, drarolioref_dtn, drarolioref_summary, ixrifensubtype)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_reportref, param_reportref_dtn, param_reportref_summary, param_drarolioref,
            param_drarolioref_dtn, param_drarolioref_summary, param_ixrifensubtype);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_raldevik_linked AS
SELECT r.id AS rowid, 'RALDEVIK_LINKED'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.reportref, r.reportref AS reportref_id, r.reportref_summary AS reportref_brief,
       r.drarolioref, r.drarolioref AS drarolioref_id, r.drarolioref_summary AS drarolioref_brief,
       r.ixrifensubtype, r.ixrifensubtype AS ixrifensubtype_id
  FROM raldevik_linked r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_linked_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_linked
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'RALDEVIK', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_linked', param_filter);
END $$;

CREATE FUNCTION raldevik_linked_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'w');
    DELETE FROM raldevik_linked
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- RALDEVIK_COLORS (top level)
CREATE TABLE raldevik_colors (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    piececode       text,
    tablecode       text,
    headercode      text,
    rowcode         text,
    colorcode       text
);
CREATE INDEX ON raldevik_colors (documentid);

CREATE FUNCTION raldevik_colors_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_colors
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_colors r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION raldevik_colors_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_colors
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_colors r WHERE r.id = param_rowid), 'RALDEVIK', 'r');
    RETURN QUERY SELECT * FROM raldevik_colors r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_colors_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_piececode text DEFAULT NULL, param_tablecode text DEFAULT NULL,
    param_headercode text DEFAULT NULL, param_rowcode text DEFAULT NULL,
    param_colorcode text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'w');
    UPDATE raldevik_colors SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           piececode = param_piececode,
           tablecode = param_tablecode,
           headercode = param_headercode,
           rowcode = param_rowcode,
           colorcode = param_colorcode
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO raldevik_colors (
            id, documentid, created, changed, description, parentrowid, piececode, tablecode,
            headercode, rowcode, colorcode)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_piececode, param_tablecode, param_headercode, param_rowcode, param_colorcode);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_raldevik_colors AS
SELECT r.id AS rowid, 'RALDEVIK_COLORS'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.piececode, r.tablecode, r.headercode, r.rowcode, r.colorcode
  FROM raldevik_colors r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_colors_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_colors
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'RALDEVIK', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_colors', param_filter);
END $$;

CREATE FUNCTION raldevik_colors_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'w');
    DELETE FROM raldevik_colors
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- RALDEVIK_SCAN (top level)
CREATE TABLE raldevik_scan (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    createddt       timestamp,
    createdby       uuid,
    createdby_rtn   text,
    createdby_documentid uuid,
    createdby_dtn   text,
    createdby_summary text,
    theimage        bytea,
    thenote         text
);
CREATE INDEX ON raldevik_scan (documentid);

CREATE FUNCTION raldevik_scan_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_scan
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_scan r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION raldevik_scan_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_scan
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_scan r WHERE r.id = param_rowid), 'RALDEVIK', 'r');
    RETURN QUERY SELECT * FROM raldevik_scan r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_scan_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_createddt timestamp DEFAULT NULL, param_createdby uuid DEFAULT NULL,
    param_createdby_rtn text DEFAULT NULL, param_createdby_documentid uuid DEFAULT NULL,
    param_createdby_dtn text DEFAULT NULL, param_createdby_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'w');
    UPDATE raldevik_scan SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           createddt = param_createddt,
           createdby = param_createdby,
           createdby_rtn = param_createdby_rtn,
           createdby_documentid = param_createdby_documentid,
           createdby_dtn = param_createdby_dtn,
           createdby_summary = param_createdby_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO raldevik_scan (
            id, documentid, created, changed, description, parentrowid, createddt, createdby,
            createdby_rtn, createdby_documentid, createdby_dtn, createdby_summary)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_createddt, param_createdby, param_createdby_rtn, param_createdby_documentid,
            param_createdby_dtn, param_createdby_summary);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_raldevik_scan AS
SELECT r.id AS rowid, 'RALDEVIK_SCAN'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.createddt, r.createdby, r.createdby AS createdby_id, r.createdby_documentid,
       r.createdby_summary AS createdby_brief
  FROM raldevik_scan r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_scan_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_scan
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'RALDEVIK', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_scan', param_filter);
END $$;

CREATE FUNCTION raldevik_scan_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'w');
    DELETE FROM raldevik_scan
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- RALDEVIK_MLOG (top level)
CREATE TABLE raldevik_mlog (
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
CREATE INDEX ON raldevik_mlog (documentid);

CREATE FUNCTION raldevik_mlog_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_mlog
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_mlog r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION raldevik_mlog_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_mlog
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_mlog r WHERE r.id = param_rowid), 'RALDEVIK', 'r');
    RETURN QUERY SELECT * FROM raldevik_mlog r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_mlog_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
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
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'w');
    UPDATE raldevik_mlog SET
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
        INSERT INTO raldevik_mlog (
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

CREATE VIEW v_raldevik_mlog AS
SELECT r.id AS rowid, 'RALDEVIK_MLOG'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.fldcreateddt, r.createdbyrefacc, r.createdbyrefacc AS createdbyrefacc_id,
       r.createdbyrefacc_documentid, r.createdbyrefacc_summary AS createdbyrefacc_brief, r.log
  FROM raldevik_mlog r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_mlog_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_mlog
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'RALDEVIK', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_mlog', param_filter);
END $$;

CREATE FUNCTION raldevik_mlog_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'RALDEVIK', 'w');
    DELETE FROM raldevik_mlog
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- ZalveVel: the report definitions edited in SoldeVo (Описание форм отчётности): the report rules
-- document type BRARELOR (BELLERIA.BLL.Objects.BRARELOR) and the check data document type
-- BRIVEVEL (BELLERIA.BLL.Objects.BRIVEVEL), with the views of their journals and of the
-- report form journal (the PRIVONEX parts are in 20_privonex.sql).
-- Same conventions as 00_core.sql and 20_privonex.sql: functions called by lower-case name with
-- every argument by name as param_<lower name> (CURSESSION first), OUT parameters read back by
-- name, errors "<text>:<code>" (3 insufficient permission); the client's FILTER is applied by
-- fd_filter_sql and every other value goes in as a parameter. The per-type functions
-- (<Type>ID_*) and the per-part functions (<Part>_GetRows, _GetData, _Save, _DefView, _DELETE)
-- are those of 20_privonex.sql, and so are the columns: the BLL field names in lower case,
-- FieldString text, FieldInt/FieldEnum integer, FieldDateTime timestamp, FieldDecimal numeric, a
-- FieldRow <X> as x, x_rtn, x_documentid, x_dtn, x_summary, a GalbeTec <X> as x, x_dtn,
-- x_summary; FieldMemo columns are read and written by the partial-data calls (12_partial_data.sql),
-- a JSON memo (CodeName "JSON") also through its column <x>_text.
-- Nesting (ParentRowID): RALDEVIK_CONTROLS > RALDEVIK_CONTROLS_LNK; QUAVEVIA_RPTCHECK >
-- QUAVEVIA_RPTC_PIECE > QUAVEVIA_RPTC_TABLE > QUAVEVIA_RPTC_CELL.

------------------------------------------------------------------------------------------------
-- BRARELOR documents (report rules)
------------------------------------------------------------------------------------------------

CREATE FUNCTION brarelorid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'BRARELOR', param_filter)
$$;

CREATE FUNCTION brarelorid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'BRARELOR', param_documentid)
$$;

CREATE FUNCTION brarelorid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'BRARELOR') x
$$;

CREATE FUNCTION brarelorid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS TABLE ("ACLID" uuid, "Default" smallint, "AC" smallint, "D" smallint, "R" smallint,
               "W" smallint, "SC" smallint, "DAC" smallint, "DD" smallint, "DR" smallint,
               "DW" smallint, "DSC" smallint, "Group" uuid, "GroupName" text, "User" uuid,
               "UserName" text, "Role" uuid, "RoleName" text, "State" uuid)
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION brarelorid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'BRARELOR')
$$;

CREATE FUNCTION brarelorid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'BRARELOR', param_lockmode)
$$;

CREATE FUNCTION brarelorid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'BRARELOR')
$$;

CREATE FUNCTION brarelorid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'BRARELOR')
$$;

-- The header (also the create of DocumentNew); Owner*, StatusName, LOG_NOTE and SAVEACTION are
-- taken and not stored.
CREATE FUNCTION brarelorid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_save(param_cursession, param_documentid, 'BRARELOR', param_created,
                                param_changed, param_name, param_description, param_statusid,
                                param_archived)
$$;

------------------------------------------------------------------------------------------------
-- BRARELOR parts
------------------------------------------------------------------------------------------------

-- BRARELOR (top level)
-- The rule set of one report template (ReportTemplate, a PRIVONEX document) and the JSON
-- the rules, controls and methodics are prepared into.
CREATE TABLE brarelor (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    reporttemplate  uuid,
    reporttemplate_dtn text,
    reporttemplate_summary text,
    isactive        integer,
    createdbyacc    uuid,
    createdbyacc_rtn text,
    createdbyacc_documentid uuid,
    createdbyacc_dtn text,
    createdbyacc_summary text,
    preparedjsonmethodics text,
    preparedjsoncontroles text,
    preparedjsoncontroles_text text,
    preparedjsonrule text,
    preparedjsonrule_text text,
    prepareddt      timestamp
);
CREATE INDEX ON brarelor (documentid);

CREATE FUNCTION brarelor_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF brarelor
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM brarelor r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION brarelor_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF brarelor
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM brarelor r WHERE r.id = param_rowid), 'BRARELOR', 'r');
    RETURN QUERY SELECT * FROM brarelor r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION brarelor_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_reporttemplate uuid DEFAULT NULL, param_reporttemplate_dtn text DEFAULT NULL,
    param_reporttemplate_summary text DEFAULT NULL, param_isactive integer DEFAULT NULL,
    param_createdbyacc uuid DEFAULT NULL, param_createdbyacc_rtn text DEFAULT NULL,
    param_createdbyacc_documentid uuid DEFAULT NULL, param_createdbyacc_dtn text DEFAULT NULL,
    param_createdbyacc_summary text DEFAULT NULL, param_prepareddt timestamp DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'w');
    UPDATE brarelor SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           reporttemplate = param_reporttemplate,
           reporttemplate_dtn = param_reporttemplate_dtn,
           reporttemplate_summary = param_reporttemplate_summary,
           isactive = param_isactive,
           createdbyacc = param_createdbyacc,
           createdbyacc_rtn = param_createdbyacc_rtn,
           createdbyacc_documentid = param_createdbyacc_documentid,
           createdbyacc_dtn = param_createdbyacc_dtn,
           createdbyacc_summary = param_createdbyacc_summary,
           prepareddt = param_prepareddt
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO brarelor (
            id, documentid, created, changed, description, parentrowid, reporttemplate,
            reporttemplate_dtn, reporttemplate_summary, isactive, createdbyacc, createdbyacc_rtn,
            createdbyacc_documentid, createdbyacc_dtn, createdbyacc_summary, prepareddt)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_reporttemplate, param_reporttemplate_dtn, param_reporttemplate_summary,
            param_isactive, param_createdbyacc, param_createdbyacc_rtn,
            param_createdbyacc_documentid, param_createdbyacc_dtn, param_createdbyacc_summary,
            param_prepareddt);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_brarelor AS
SELECT r.id AS rowid, 'BRARELOR'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.reporttemplate, r.reporttemplate AS reporttemplate_id,
       r.reporttemplate_summary AS reporttemplate_brief, r.isactive, r.isactive AS isactive_id,
       r.createdbyacc, r.createdbyacc AS createdbyacc_id, r.createdbyacc_documentid,
       r.createdbyacc_summary AS createdbyacc_brief, r.preparedjsonmethodics,
       r.preparedjsoncontroles, r.preparedjsonrule, r.prepareddt
  FROM brarelor r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION brarelor_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_brarelor
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'BRARELOR', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_brarelor', param_filter);
END $$;

CREATE FUNCTION brarelor_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'w');
    DELETE FROM brarelor
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- BRARELOR_ITEM (top level)
-- A rule: the formula (RuleCode) that gives the value of one cell of a table of the template.
CREATE TABLE brarelor_item (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    sequence        integer,
    name            text,
    tableref        uuid,
    tableref_rtn    text,
    tableref_documentid uuid,
    tableref_dtn    text,
    tableref_summary text,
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
    rulecode        text,
    issummary       integer
);
CREATE INDEX ON brarelor_item (documentid);

CREATE FUNCTION brarelor_item_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF brarelor_item
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM brarelor_item r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION brarelor_item_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF brarelor_item
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM brarelor_item r WHERE r.id = param_rowid), 'BRARELOR', 'r');
    RETURN QUERY SELECT * FROM brarelor_item r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION brarelor_item_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_name text DEFAULT NULL,
    param_tableref uuid DEFAULT NULL, param_tableref_rtn text DEFAULT NULL,
    param_tableref_documentid uuid DEFAULT NULL, param_tableref_dtn text DEFAULT NULL,
    param_tableref_summary text DEFAULT NULL, param_headerref uuid DEFAULT NULL,
    param_headerref_rtn text DEFAULT NULL, param_headerref_documentid uuid DEFAULT NULL,
    param_headerref_dtn text DEFAULT NULL, param_headerref_summary text DEFAULT NULL,
    param_rowref uuid DEFAULT NULL, param_rowref_rtn text DEFAULT NULL,
    param_rowref_documentid uuid DEFAULT NULL, param_rowref_dtn text DEFAULT NULL,
    param_rowref_summary text DEFAULT NULL, param_isactive integer DEFAULT NULL,
    param_issummary integer DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'w');
    UPDATE brarelor_item SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           sequence = param_sequence,
           name = param_name,
           tableref = param_tableref,
           tableref_rtn = param_tableref_rtn,
           tableref_documentid = param_tableref_documentid,
           tableref_dtn = param_tableref_dtn,
           tableref_summary = param_tableref_summary,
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
           issummary = param_issummary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO brarelor_item (
            id, documentid, created, changed, description, parentrowid, sequence, name, tableref,
            tableref_rtn, tableref_documentid, tableref_dtn, tableref_summary, headerref,
            headerref_rtn, headerref_documentid, headerref_dtn, headerref_summary, rowref,
            rowref_rtn, rowref_documentid, rowref_dtn, rowref_summary, isactive, issummary)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_sequence, param_name, param_tableref, param_tableref_rtn,
            param_tableref_documentid, param_tableref_dtn, param_tableref_summary, param_headerref,
            param_headerref_rtn, param_headerref_documentid, param_headerref_dtn,
            param_headerref_summary, param_rowref, param_rowref_rtn, param_rowref_documentid,
            param_rowref_dtn, param_rowref_summary, param_isactive, param_issummary);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_brarelor_item AS
SELECT r.id AS rowid, 'BRARELOR_ITEM'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.sequence, r.name, r.tableref, r.tableref AS tableref_id, r.tableref_documentid,
       r.tableref_summary AS tableref_brief, r.headerref, r.headerref AS headerref_id,
       r.headerref_documentid, r.headerref_summary AS headerref_brief, r.rowref,
       r.rowref AS rowref_id, r.rowref_documentid, r.rowref_summary AS rowref_brief, r.isactive,
       r.isactive AS isactive_id, r.rulecode, r.issummary, r.issummary AS issummary_id
  FROM brarelor_item r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION brarelor_item_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_brarelor_item
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'BRARELOR', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_brarelor_item', param_filter);
END $$;

CREATE FUNCTION brarelor_item_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'w');
    DELETE FROM brarelor_item
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- BRARELOR_NORM (top level)
-- A norm: the normative value (TheNormaRef) a cell of the template is compared with.
CREATE TABLE brarelor_norm (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    sequence        integer,
    thenormaref     uuid,
    thenormaref_rtn text,
    thenormaref_documentid uuid,
    thenormaref_dtn text,
    thenormaref_summary text,
    tableref        uuid,
    tableref_rtn    text,
    tableref_documentid uuid,
    tableref_dtn    text,
    tableref_summary text,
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
    isactive        integer
);
CREATE INDEX ON brarelor_norm (documentid);

CREATE FUNCTION brarelor_norm_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF brarelor_norm
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM brarelor_norm r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION brarelor_norm_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF brarelor_norm
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM brarelor_norm r WHERE r.id = param_rowid), 'BRARELOR', 'r');
    RETURN QUERY SELECT * FROM brarelor_norm r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION brarelor_norm_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_thenormaref uuid DEFAULT NULL,
    param_thenormaref_rtn text DEFAULT NULL, param_thenormaref_documentid uuid DEFAULT NULL,
    param_thenormaref_dtn text DEFAULT NULL, param_thenormaref_summary text DEFAULT NULL,
    param_tableref uuid DEFAULT NULL, param_tableref_rtn text DEFAULT NULL,
    param_tableref_documentid uuid DEFAULT NULL, param_tableref_dtn text DEFAULT NULL,
    param_tableref_summary text DEFAULT NULL, param_headerref uuid DEFAULT NULL,
    param_headerref_rtn text DEFAULT NULL, param_headerref_documentid uuid DEFAULT NULL,
    param_headerref_dtn text DEFAULT NULL, param_headerref_summary text DEFAULT NULL,
    param_rowref uuid DEFAULT NULL, param_rowref_rtn text DEFAULT NULL,
    param_rowref_documentid uuid DEFAULT NULL, param_rowref_dtn text DEFAULT NULL,
    param_rowref_summary text DEFAULT NULL, param_isactive integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'w');
    UPDATE brarelor_norm SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           sequence = param_sequence,
           thenormaref = param_thenormaref,
           thenormaref_rtn = param_thenormaref_rtn,
           thenormaref_documentid = param_thenormaref_documentid,
           thenormaref_dtn = param_thenormaref_dtn,
           thenormaref_summary = param_thenormaref_summary,
           tableref = param_tableref,
           tableref_rtn = param_tableref_rtn,
           tableref_documentid = param_tableref_documentid,
           tableref_dtn = param_tableref_dtn,
           tableref_summary = param_tableref_summary,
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
           isactive = param_isactive
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO brarelor_norm (
            id, documentid, created, changed, description, parentrowid, sequence, thenormaref,
            thenormaref_rtn, thenormaref_documentid, thenormaref_dtn, thenormaref_summary,
            tableref, tableref_rtn, tableref_documentid, tableref_dtn, tableref_summary, headerref,
            headerref_rtn, headerref_documentid, headerref_dtn, headerref_summary, rowref,
            rowref_rtn, rowref_documentid, rowref_dtn, rowref_summary, isactive)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_sequence, param_thenormaref, param_thenormaref_rtn, param_thenormaref_documentid,
            param_thenormaref_dtn, param_thenormaref_summary, param_tableref, param_tableref_rtn,
            param_tableref_documentid, param_tableref_dtn, param_tableref_summary, param_headerref,
            param_headerref_rtn, param_headerref_documentid, param_headerref_dtn,
            param_headerref_summary, param_rowref, param_rowref_rtn, param_rowref_documentid,
            param_rowref_dtn, param_rowref_summary, param_isactive);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_brarelor_norm AS
SELECT r.id AS rowid, 'BRARELOR_NORM'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.sequence, r.thenormaref, r.thenormaref AS thenormaref_id, r.thenormaref_documentid,
       r.thenormaref_summary AS thenormaref_brief, r.tableref, r.tableref AS tableref_id,
       r.tableref_documentid, r.tableref_summary AS tableref_brief, r.headerref,
       r.headerref AS headerref_id, r.headerref_documentid, r.headerref_summary AS headerref_brief,
       r.rowref, r.rowref AS rowref_id, r.rowref_documentid, r.rowref_summary AS rowref_brief,
       r.isactive, r.isactive AS isactive_id
  FROM brarelor_norm r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION brarelor_norm_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_brarelor_norm
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'BRARELOR', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_brarelor_norm', param_filter);
END $$;

CREATE FUNCTION brarelor_norm_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'w');
    DELETE FROM brarelor_norm
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- RALDEVIK_BLOCK (top level)
-- A blocked cell of the template: one the report does not let the user fill.
CREATE TABLE raldevik_block (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    sequence        integer,
    tableref        uuid,
    tableref_rtn    text,
    tableref_documentid uuid,
    tableref_dtn    text,
    tableref_summary text,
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
    isactive        integer
);
CREATE INDEX ON raldevik_block (documentid);

CREATE FUNCTION raldevik_block_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_block
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_block r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION raldevik_block_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_block
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_block r WHERE r.id = param_rowid), 'BRARELOR', 'r');
    RETURN QUERY SELECT * FROM raldevik_block r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_block_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_tableref uuid DEFAULT NULL,
    param_tableref_rtn text DEFAULT NULL, param_tableref_documentid uuid DEFAULT NULL,
    param_tableref_dtn text DEFAULT NULL, param_tableref_summary text DEFAULT NULL,
    param_headerref uuid DEFAULT NULL, param_headerref_rtn text DEFAULT NULL,
    param_headerref_documentid uuid DEFAULT NULL, param_headerref_dtn text DEFAULT NULL,
    param_headerref_summary text DEFAULT NULL, param_rowref uuid DEFAULT NULL,
    param_rowref_rtn text DEFAULT NULL, param_rowref_documentid uuid DEFAULT NULL,
    param_rowref_dtn text DEFAULT NULL, param_rowref_summary text DEFAULT NULL,
    param_isactive integer DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'w');
    UPDATE raldevik_block SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           sequence = param_sequence,
           tableref = param_tableref,
           tableref_rtn = param_tableref_rtn,
           tableref_documentid = param_tableref_documentid,
           tableref_dtn = param_tableref_dtn,
           tableref_summary = param_tableref_summary,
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
           isactive = param_isactive
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO raldevik_block (
            id, documentid, created, changed, description, parentrowid, sequence, tableref,
            tableref_rtn, tableref_documentid, tableref_dtn, tableref_summary, headerref,
            headerref_rtn, headerref_documentid, headerref_dtn, headerref_summary, rowref,
            rowref_rtn, rowref_documentid, rowref_dtn, rowref_summary, isactive)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_sequence, param_tableref, param_tableref_rtn, param_tableref_documentid,
            param_tableref_dtn, param_tableref_summary, param_headerref, param_headerref_rtn,
            param_headerref_documentid, param_headerref_dtn, param_headerref_summary, param_rowref,
            param_rowref_rtn, param_rowref_documentid, param_rowref_dtn, param_rowref_summary,
            param_isactive);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_raldevik_block AS
SELECT r.id AS rowid, 'RALDEVIK_BLOCK'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.sequence, r.tableref, r.tableref AS tableref_id, r.tableref_documentid,
       r.tableref_summary AS tableref_brief, r.headerref, r.headerref AS headerref_id,
       r.headerref_documentid, r.headerref_summary AS headerref_brief, r.rowref,
       r.rowref AS rowref_id, r.rowref_documentid, r.rowref_summary AS rowref_brief, r.isactive,
       r.isactive AS isactive_id
  FROM raldevik_block r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_block_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_block
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'BRARELOR', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_block', param_filter);
END $$;

CREATE FUNCTION raldevik_block_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'w');
    DELETE FROM raldevik_block
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- RALDEVIK_CONTROLS (top level)
-- A control: a comparison (ComparsionOp) of two formulas over the report.
CREATE TABLE raldevik_controls (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    sequence        integer,
    name            text,
    controletype    integer,
    isactive        integer,
    issummary       integer,
    leftrulecode    text,
    comparsionop    integer,
    rulecode        text,
    ismutltiform    integer,
    sourceorcomment text,
    ismultiperiod   integer
);
CREATE INDEX ON raldevik_controls (documentid);

CREATE FUNCTION raldevik_controls_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_controls
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_controls r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION raldevik_controls_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_controls
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_controls r WHERE r.id = param_rowid), 'BRARELOR', 'r');
    RETURN QUERY SELECT * FROM raldevik_controls r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_controls_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_name text DEFAULT NULL,
    param_controletype integer DEFAULT NULL, param_isactive integer DEFAULT NULL,
    param_issummary integer DEFAULT NULL, param_comparsionop integer DEFAULT NULL,
    param_ismutltiform integer DEFAULT NULL, param_ismultiperiod integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'w');
    UPDATE raldevik_controls SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           sequence = param_sequence,
           name = param_name,
           controletype = param_controletype,
           isactive = param_isactive,
           issummary = param_issummary,
           comparsionop = param_comparsionop,
           ismutltiform = param_ismutltiform,
           ismultiperiod = param_ismultiperiod
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO raldevik_controls (
            id, documentid, created, changed, description, parentrowid, sequence, name,
            controletype, isactive, issummary, comparsionop, ismutltiform, ismultiperiod)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_sequence, param_name, param_controletype, param_isactive, param_issummary,
            param_comparsionop, param_ismutltiform, param_ismultiperiod);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_raldevik_controls AS
SELECT r.id AS rowid, 'RALDEVIK_CONTROLS'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.sequence, r.name, r.controletype, r.controletype AS controletype_id, r.isactive,
       r.isactive AS isactive_id, r.issummary, r.issummary AS issummary_id, r.leftrulecode,
       r.comparsionop, r.comparsionop AS comparsionop_id, r.rulecode, r.ismutltiform,
       r.ismutltiform AS ismutltiform_id, r.sourceorcomment, r.ismultiperiod,
       r.ismultiperiod AS ismultiperiod_id
  FROM raldevik_controls r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_controls_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_controls
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'BRARELOR', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_controls', param_filter);
END $$;

CREATE FUNCTION raldevik_controls_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'w');
    DELETE FROM raldevik_controls
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- RALDEVIK_CONTROLS_LNK (under RALDEVIK_CONTROLS)
-- A report template a multi-form control also reads.
CREATE TABLE raldevik_controls_lnk (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES raldevik_controls ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    reportref       uuid,
    reportref_dtn   text,
    reportref_summary text
);
CREATE INDEX ON raldevik_controls_lnk (documentid);
CREATE INDEX ON raldevik_controls_lnk (parentrowid);

CREATE FUNCTION raldevik_controls_lnk_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF raldevik_controls_lnk
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM raldevik_controls_lnk r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION raldevik_controls_lnk_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF raldevik_controls_lnk
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM raldevik_controls_lnk r WHERE r.id = param_rowid), 'BRARELOR', 'r');
    RETURN QUERY SELECT * FROM raldevik_controls_lnk r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION raldevik_controls_lnk_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_reportref uuid DEFAULT NULL, param_reportref_dtn text DEFAULT NULL,
    param_reportref_summary text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'w');
    UPDATE raldevik_controls_lnk SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           reportref = param_reportref,
           reportref_dtn = param_reportref_dtn,
           reportref_summary = param_reportref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO raldevik_controls_lnk (
            id, documentid, created, changed, description, parentrowid, reportref, reportref_dtn,
            reportref_summary)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_reportref, param_reportref_dtn, param_reportref_summary);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_raldevik_controls_lnk AS
SELECT r.id AS rowid, 'RALDEVIK_CONTROLS_LNK'::text AS row_typename,
       r.description AS row_description, r.parentrowid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, r.created, r.changed, r.reportref,
       r.reportref AS reportref_id, r.reportref_summary AS reportref_brief
  FROM raldevik_controls_lnk r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION raldevik_controls_lnk_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_raldevik_controls_lnk
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'BRARELOR', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_raldevik_controls_lnk', param_filter);
END $$;

CREATE FUNCTION raldevik_controls_lnk_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'w');
    DELETE FROM raldevik_controls_lnk
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- IXRIFEN_RULE_CALCULATIONS (top level)
-- A calculation methodic: how a cell is computed over organisations (CalculateType).
CREATE TABLE ixrifen_rule_calculations (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    isactive        integer,
    sequence        integer,
    name            text,
    tableref        uuid,
    tableref_rtn    text,
    tableref_documentid uuid,
    tableref_dtn    text,
    tableref_summary text,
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
    calculatetype   integer,
    drarolioref     uuid,
    drarolioref_dtn text,
    drarolioref_summary text,
    draroliosetref  uuid,
    draroliosetref_dtn text,
    draroliosetref_summary text,
    draroliorefcodes text,
    presetcodes     text
);
CREATE INDEX ON ixrifen_rule_calculations (documentid);

CREATE FUNCTION ixrifen_rule_calculations_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF ixrifen_rule_calculations
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM ixrifen_rule_calculations r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION ixrifen_rule_calculations_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF ixrifen_rule_calculations
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM ixrifen_rule_calculations r WHERE r.id = param_rowid), 'BRARELOR', 'r');
    RETURN QUERY SELECT * FROM ixrifen_rule_calculations r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION ixrifen_rule_calculations_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_isactive integer DEFAULT NULL, param_sequence integer DEFAULT NULL,
    param_tableref uuid DEFAULT NULL, param_tableref_rtn text DEFAULT NULL,
    param_tableref_documentid uuid DEFAULT NULL, param_tableref_dtn text DEFAULT NULL,
    param_tableref_summary text DEFAULT NULL, param_headerref uuid DEFAULT NULL,
    param_headerref_rtn text DEFAULT NULL, param_headerref_documentid uuid DEFAULT NULL,
    param_headerref_dtn text DEFAULT NULL, param_headerref_summary text DEFAULT NULL,
    param_rowref uuid DEFAULT NULL, param_rowref_rtn text DEFAULT NULL,
    param_rowref_documentid uuid DEFAULT NULL, param_rowref_dtn text DEFAULT NULL,
    param_rowref_summary text DEFAULT NULL, param_calculatetype integer DEFAULT NULL,
    param_drarolioref uuid DEFAULT NULL, param_drarolioref_dtn text DEFAULT NULL,
    param_drarolioref_summary text DEFAULT NULL, param_draroliosetref uuid DEFAULT NULL,
    param_draroliosetref_dtn text DEFAULT NULL, param_draroliosetref_summary text DEFAULT NULL,
    param_draroliorefcodes text DEFAULT NULL, param_presetcodes text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'w');
    UPDATE ixrifen_rule_calculations SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           isactive = param_isactive,
           sequence = param_sequence,
           tableref = param_tableref,
           tableref_rtn = param_tableref_rtn,
           tableref_documentid = param_tableref_documentid,
           tableref_dtn = param_tableref_dtn,
           tableref_summary = param_tableref_summary,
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
           calculatetype = param_calculatetype,
           drarolioref = param_drarolioref,
           drarolioref_dtn = param_drarolioref_dtn,
           drarolioref_summary = param_drarolioref_summary,
           draroliosetref = param_draroliosetref,
           draroliosetref_dtn = param_draroliosetref_dtn,
           draroliosetref_summary = param_draroliosetref_summary,
           draroliorefcodes = param_draroliorefcodes,
           presetcodes = param_presetcodes
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO ixrifen_rule_calculations (
            id, documentid, created, changed, description, parentrowid, isactive, sequence,
            tableref, tableref_rtn, tableref_documentid, tableref_dtn, tableref_summary, headerref,
            headerref_rtn, headerref_documentid, headerref_dtn, headerref_summary, rowref,
            rowref_rtn, rowref_documentid, rowref_dtn, rowref_summary, calculatetype, drarolioref,
            drarolioref_dtn, drarolioref_summary, draroliosetref, draroliosetref_dtn,
            draroliosetref_summary, draroliorefcodes, presetcodes)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_isactive, param_sequence, param_tableref, param_tableref_rtn,
            param_tableref_documentid, param_tableref_dtn, param_tableref_summary, param_headerref,
            param_headerref_rtn, param_headerref_documentid, param_headerref_dtn,
            param_headerref_summary, param_rowref, param_rowref_rtn, param_rowref_documentid,
            param_rowref_dtn, param_rowref_summary, param_calculatetype, param_drarolioref,
            param_drarolioref_dtn, param_drarolioref_summary, param_draroliosetref,
            param_draroliosetref_dtn, param_draroliosetref_summary, param_draroliorefcodes,
            param_presetcodes);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_ixrifen_rule_calculations AS
SELECT r.id AS rowid, 'IXRIFEN_RULE_CALCULATIONS'::text AS row_typename,
       r.description AS row_description, r.parentrowid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, r.created, r.changed, r.isactive,
       r.isactive AS isactive_id, r.sequence, r.name, r.tableref, r.tableref AS tableref_id,
       r.tableref_documentid, r.tableref_summary AS tableref_brief, r.headerref,
       r.headerref AS headerref_id, r.headerref_documentid, r.headerref_summary AS headerref_brief,
       r.rowref, r.rowref AS rowref_id, r.rowref_documentid, r.rowref_summary AS rowref_brief,
       r.calculatetype, r.calculatetype AS calculatetype_id, r.drarolioref,
       r.drarolioref AS drarolioref_id, r.drarolioref_summary AS drarolioref_brief,
       r.draroliosetref, r.draroliosetref AS draroliosetref_id,
       r.draroliosetref_summary AS draroliosetref_brief, r.draroliorefcodes, r.presetcodes
  FROM ixrifen_rule_calculations r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION ixrifen_rule_calculations_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_ixrifen_rule_calculations
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'BRARELOR', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_ixrifen_rule_calculations', param_filter);
END $$;

CREATE FUNCTION ixrifen_rule_calculations_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRARELOR', 'w');
    DELETE FROM ixrifen_rule_calculations
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- BRIVEVEL documents (check data of a report)
------------------------------------------------------------------------------------------------

CREATE FUNCTION brivevelid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'BRIVEVEL', param_filter)
$$;

CREATE FUNCTION brivevelid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'BRIVEVEL', param_documentid)
$$;

CREATE FUNCTION brivevelid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'BRIVEVEL') x
$$;

CREATE FUNCTION brivevelid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS TABLE ("ACLID" uuid, "Default" smallint, "AC" smallint, "D" smallint, "R" smallint,
               "W" smallint, "SC" smallint, "DAC" smallint, "DD" smallint, "DR" smallint,
               "DW" smallint, "DSC" smallint, "Group" uuid, "GroupName" text, "User" uuid,
               "UserName" text, "Role" uuid, "RoleName" text, "State" uuid)
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION brivevelid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'BRIVEVEL')
$$;

CREATE FUNCTION brivevelid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'BRIVEVEL', param_lockmode)
$$;

CREATE FUNCTION brivevelid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'BRIVEVEL')
$$;

CREATE FUNCTION brivevelid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'BRIVEVEL')
$$;

-- The header (also the create of DocumentNew); Owner*, StatusName, LOG_NOTE and SAVEACTION are
-- taken and not stored.
CREATE FUNCTION brivevelid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_save(param_cursession, param_documentid, 'BRIVEVEL', param_created,
                                param_changed, param_name, param_description, param_statusid,
                                param_archived)
$$;

------------------------------------------------------------------------------------------------
-- BRIVEVEL parts
------------------------------------------------------------------------------------------------

-- QUAVEVIA_RPTCHECK (top level)
-- The check data of one report: organisation, template, period.
CREATE TABLE quavevia_rptcheck (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    drarolioref     uuid,
    drarolioref_dtn text,
    drarolioref_summary text,
    reportref       uuid,
    reportref_dtn   text,
    reportref_summary text,
    code            text,
    year            integer,
    quarter         integer,
    month           integer,
    issummary       integer,
    createdby       uuid,
    createdby_rtn   text,
    createdby_documentid uuid,
    createdby_dtn   text,
    createdby_summary text
);
CREATE INDEX ON quavevia_rptcheck (documentid);

CREATE FUNCTION quavevia_rptcheck_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF quavevia_rptcheck
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRIVEVEL', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM quavevia_rptcheck r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION quavevia_rptcheck_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF quavevia_rptcheck
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM quavevia_rptcheck r WHERE r.id = param_rowid), 'BRIVEVEL', 'r');
    RETURN QUERY SELECT * FROM quavevia_rptcheck r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION quavevia_rptcheck_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_drarolioref uuid DEFAULT NULL, param_drarolioref_dtn text DEFAULT NULL,
    param_drarolioref_summary text DEFAULT NULL, param_reportref uuid DEFAULT NULL,
    param_reportref_dtn text DEFAULT NULL, param_reportref_summary text DEFAULT NULL,
    param_code text DEFAULT NULL, param_year integer DEFAULT NULL,
    param_quarter integer DEFAULT NULL, param_month integer DEFAULT NULL,
    param_issummary integer DEFAULT NULL, param_createdby uuid DEFAULT NULL,
    param_createdby_rtn text DEFAULT NULL, param_createdby_documentid uuid DEFAULT NULL,
    param_createdby_dtn text DEFAULT NULL, param_createdby_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRIVEVEL', 'w');
    UPDATE quavevia_rptcheck SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           drarolioref = param_drarolioref,
           drarolioref_dtn = param_drarolioref_dtn,
           drarolioref_summary = param_drarolioref_summary,
           reportref = param_reportref,
           reportref_dtn = param_reportref_dtn,
           reportref_summary = param_reportref_summary,
           code = param_code,
           year = param_year,
           quarter = param_quarter,
           month = param_month,
           issummary = param_issummary,
           createdby = param_createdby,
           createdby_rtn = param_createdby_rtn,
           createdby_documentid = param_createdby_documentid,
           createdby_dtn = param_createdby_dtn,
           createdby_summary = param_createdby_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO quavevia_rptcheck (
            id, documentid, created, changed, description, parentrowid, drarolioref,
            drarolioref_dtn, drarolioref_summary, reportref, reportref_dtn, reportref_summary,
            code, year, quarter, month, issummary, createdby, createdby_rtn, createdby_documentid,
            createdby_dtn, createdby_summary)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_drarolioref, param_drarolioref_dtn, param_drarolioref_summary, param_reportref,
            param_reportref_dtn, param_reportref_summary, param_code, param_year, param_quarter,
            param_month, param_issummary, param_createdby, param_createdby_rtn,
            param_createdby_documentid, param_createdby_dtn, param_createdby_summary);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_quavevia_rptcheck AS
SELECT r.id AS rowid, 'QUAVEVIA_RPTCHECK'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.drarolioref, r.drarolioref AS drarolioref_id, r.drarolioref_summary AS drarolioref_brief,
       r.reportref, r.reportref AS reportref_id, r.reportref_summary AS reportref_brief, r.code,
       r.year, r.quarter, r.quarter AS quarter_id, r.month, r.month AS month_id, r.issummary,
       r.issummary AS issummary_id, r.createdby, r.createdby AS createdby_id,
       r.createdby_documentid, r.createdby_summary AS createdby_brief
  FROM quavevia_rptcheck r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION quavevia_rptcheck_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_quavevia_rptcheck
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'BRIVEVEL', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_quavevia_rptcheck', param_filter);
END $$;

CREATE FUNCTION quavevia_rptcheck_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRIVEVEL', 'w');
    DELETE FROM quavevia_rptcheck
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- QUAVEVIA_RPTC_PIECE (under QUAVEVIA_RPTCHECK)
-- A checked section (PieceRef, a RALDEVIK_PIECE of the template).
CREATE TABLE quavevia_rptc_piece (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES quavevia_rptcheck ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    pieceref        uuid,
    pieceref_rtn    text,
    pieceref_documentid uuid,
    pieceref_dtn    text,
    pieceref_summary text,
    code            text
);
CREATE INDEX ON quavevia_rptc_piece (documentid);
CREATE INDEX ON quavevia_rptc_piece (parentrowid);

CREATE FUNCTION quavevia_rptc_piece_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF quavevia_rptc_piece
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRIVEVEL', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM quavevia_rptc_piece r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION quavevia_rptc_piece_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF quavevia_rptc_piece
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM quavevia_rptc_piece r WHERE r.id = param_rowid), 'BRIVEVEL', 'r');
    RETURN QUERY SELECT * FROM quavevia_rptc_piece r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION quavevia_rptc_piece_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_pieceref uuid DEFAULT NULL, param_pieceref_rtn text DEFAULT NULL,
    param_pieceref_documentid uuid DEFAULT NULL, param_pieceref_dtn text DEFAULT NULL,
    param_pieceref_summary text DEFAULT NULL, param_code text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRIVEVEL', 'w');
    UPDATE quavevia_rptc_piece SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           pieceref = param_pieceref,
           pieceref_rtn = param_pieceref_rtn,
           pieceref_documentid = param_pieceref_documentid,
           pieceref_dtn = param_pieceref_dtn,
           pieceref_summary = param_pieceref_summary,
           code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO quavevia_rptc_piece (
            id, documentid, created, changed, description, parentrowid, pieceref, pieceref_rtn,
            pieceref_documentid, pieceref_dtn, pieceref_summary, code)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_pieceref, param_pieceref_rtn, param_pieceref_documentid, param_pieceref_dtn,
            param_pieceref_summary, param_code);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_quavevia_rptc_piece AS
SELECT r.id AS rowid, 'QUAVEVIA_RPTC_PIECE'::text AS row_typename,
       r.description AS row_description, r.parentrowid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, r.created, r.changed, r.pieceref,
       r.pieceref AS pieceref_id, r.pieceref_documentid, r.pieceref_summary AS pieceref_brief,
       r.code
  FROM quavevia_rptc_piece r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION quavevia_rptc_piece_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_quavevia_rptc_piece
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'BRIVEVEL', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_quavevia_rptc_piece', param_filter);
END $$;

CREATE FUNCTION quavevia_rptc_piece_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRIVEVEL', 'w');
    DELETE FROM quavevia_rptc_piece
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- QUAVEVIA_RPTC_TABLE (under QUAVEVIA_RPTC_PIECE)
-- A checked table (TableRef, a LORRANIA_REPORT_TABLE of the template).
CREATE TABLE quavevia_rptc_table (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES quavevia_rptc_piece ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    tableref        uuid,
    tableref_rtn    text,
    tableref_documentid uuid,
    tableref_dtn    text,
    tableref_summary text,
    code            text
);
CREATE INDEX ON quavevia_rptc_table (documentid);
CREATE INDEX ON quavevia_rptc_table (parentrowid);

CREATE FUNCTION quavevia_rptc_table_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF quavevia_rptc_table
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRIVEVEL', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM quavevia_rptc_table r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION quavevia_rptc_table_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF quavevia_rptc_table
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM quavevia_rptc_table r WHERE r.id = param_rowid), 'BRIVEVEL', 'r');
    RETURN QUERY SELECT * FROM quavevia_rptc_table r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION quavevia_rptc_table_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_tableref uuid DEFAULT NULL, param_tableref_rtn text DEFAULT NULL,
    param_tableref_documentid uuid DEFAULT NULL, param_tableref_dtn text DEFAULT NULL,
    param_tableref_summary text DEFAULT NULL, param_code text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRIVEVEL', 'w');
    UPDATE quavevia_rptc_table SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           tableref = param_tableref,
           tableref_rtn = param_tableref_rtn,
           tableref_documentid = param_tableref_documentid,
           tableref_dtn = param_tableref_dtn,
           tableref_summary = param_tableref_summary,
           code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO quavevia_rptc_table (
            id, documentid, created, changed, description, parentrowid, tableref, tableref_rtn,
            tableref_documentid, tableref_dtn, tableref_summary, code)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_tableref, param_tableref_rtn, param_tableref_documentid, param_tableref_dtn,
            param_tableref_summary, param_code);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_quavevia_rptc_table AS
SELECT r.id AS rowid, 'QUAVEVIA_RPTC_TABLE'::text AS row_typename,
       r.description AS row_description, r.parentrowid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, r.created, r.changed, r.tableref,
       r.tableref AS tableref_id, r.tableref_documentid, r.tableref_summary AS tableref_brief,
       r.code
  FROM quavevia_rptc_table r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION quavevia_rptc_table_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_quavevia_rptc_table
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'BRIVEVEL', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_quavevia_rptc_table', param_filter);
END $$;

CREATE FUNCTION quavevia_rptc_table_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRIVEVEL', 'w');
    DELETE FROM quavevia_rptc_table
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- QUAVEVIA_RPTC_CELL (under QUAVEVIA_RPTC_TABLE)
-- A checked cell: the approved value (ControlData) and how closely the reported one must
-- match it (IXRIFENRound).
CREATE TABLE quavevia_rptc_cell (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES quavevia_rptc_table ON DELETE CASCADE,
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
    headercode      text,
    rowcode         text,
    controldata     numeric,
    ixrifenround    integer
);
CREATE INDEX ON quavevia_rptc_cell (documentid);
CREATE INDEX ON quavevia_rptc_cell (parentrowid);

CREATE FUNCTION quavevia_rptc_cell_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF quavevia_rptc_cell
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRIVEVEL', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM quavevia_rptc_cell r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION quavevia_rptc_cell_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF quavevia_rptc_cell
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM quavevia_rptc_cell r WHERE r.id = param_rowid), 'BRIVEVEL', 'r');
    RETURN QUERY SELECT * FROM quavevia_rptc_cell r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION quavevia_rptc_cell_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_headerref uuid DEFAULT NULL, param_headerref_rtn text DEFAULT NULL,
    param_headerref_documentid uuid DEFAULT NULL, param_headerref_dtn text DEFAULT NULL,
    param_headerref_summary text DEFAULT NULL, param_rowref uuid DEFAULT NULL,
    param_rowref_rtn text DEFAULT NULL, param_rowref_documentid uuid DEFAULT NULL,
    param_rowref_dtn text DEFAULT NULL, param_rowref_summary text DEFAULT NULL,
    param_headercode text DEFAULT NULL, param_rowcode text DEFAULT NULL,
    param_controldata numeric DEFAULT NULL, param_ixrifenround integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRIVEVEL', 'w');
    UPDATE quavevia_rptc_cell SET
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
           headercode = param_headercode,
           rowcode = param_rowcode,
           controldata = param_controldata,
           ixrifenround = param_ixrifenround
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO quavevia_rptc_cell (
            id, documentid, created, changed, description, parentrowid, headerref, headerref_rtn,
            headerref_documentid, headerref_dtn, headerref_summary, rowref, rowref_rtn,
            rowref_documentid, rowref_dtn, rowref_summary, headercode, rowcode, controldata,
            ixrifenround)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_headerref, param_headerref_rtn, param_headerref_documentid, param_headerref_dtn,
            param_headerref_summary, param_rowref, param_rowref_rtn, param_rowref_documentid,
            param_rowref_dtn, param_rowref_summary, param_headercode, param_rowcode,
            param_controldata, param_ixrifenround);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_quavevia_rptc_cell AS
SELECT r.id AS rowid, 'QUAVEVIA_RPTC_CELL'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.headerref, r.headerref AS headerref_id, r.headerref_documentid,
       r.headerref_summary AS headerref_brief, r.rowref, r.rowref AS rowref_id,
       r.rowref_documentid, r.rowref_summary AS rowref_brief, r.headercode, r.rowcode,
       r.controldata, r.ixrifenround, r.ixrifenround AS ixrifenround_id
  FROM quavevia_rptc_cell r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION quavevia_rptc_cell_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_quavevia_rptc_cell
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, NULL, 'BRIVEVEL', 'r');
    RETURN QUERY EXECUTE fd_filter_sql('v_quavevia_rptc_cell', param_filter);
END $$;

CREATE FUNCTION quavevia_rptc_cell_delete(param_cursession uuid, param_documentid uuid,
    param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRIVEVEL', 'w');
    DELETE FROM quavevia_rptc_cell
     WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;
------------------------------------------------------------------------------------------------
-- Journal views
------------------------------------------------------------------------------------------------
-- The BLL journals read one source each; the PostgreSQL data provider calls
--   FDGetView:     <source>(param_cursession, param_filter)       -> the rows
--   FDGetViewInfo: <source>_info(param_cursession, param_filter)  -> "Count", "Changed"
-- as 22_raldevik_journals.sql does: param_filter is the WHERE text the client builds, naming the
-- journal columns without quotes, so each inner view keeps lower-case column names and the
-- functions hand the rows out under the journal's column names. The row and document columns are
-- those of a row view (RowViewHelper.DefaultSystemRowViewColumns); a reference column holds the
-- text shown for the reference (the summary the client saved with the row, else the name of the
-- referenced document, account or login) and its id in <Name>_ID; an enumeration column holds
-- the name of the value (fd_enum_name) and the value in <Name>_ID. None of these types has statuses.
-- Only the documents the session may read are returned (fd_rights).
--   viewPRIVONEX          journal_viewPRIVONEX__GENERATED: the report forms
--   viewBRARELOR          journal_viewIXRIFEN_REPORT_RULE__GENERATED, which the GUI
--                         journals of journal_viewBRARELOR__GENERATED also use: the report rules
--   viewQUAVEVIA_RPTCHECK journal_viewQUAVEVIA_RPTCHECK__GENERATED: the check data of the
--                         reports (BRIVEVEL documents)

-- The row and document columns of a journal row; p is the part row, d its document.
CREATE VIEW v_rptdef_journal_document AS
SELECT d.documentid, d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       NULL::text AS document_statusname, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived,
       d.locksessionid AS document_locksessionid, d.lockuserid AS document_lockuserid,
       lu.login AS document_lockusername
  FROM fd_document d
  LEFT JOIN users lu ON lu.id = d.lockuserid;

-- viewPRIVONEX
CREATE VIEW v_privonex_journal AS
SELECT r.id AS rowid, 'PRIVONEX'::text AS row_typename,
       coalesce(r.description, x.document_description, x.document_name) AS row_description,
       r.created, r.changed, x.*,
       fd_enum_name('Boolean', r.isactive) AS isactive,
       r.isactive AS isactive_id,
       r.dateproceedfrom, r.lastparsed, r.excelrow::bigint AS excelrow,
       fd_enum_name('Boolean', r.isallowsubreports) AS isallowsubreports,
       r.isallowsubreports AS isallowsubreports_id,
       r.excelcolyear::bigint AS excelcolyear, r.name, r.excelrowdate::bigint AS excelrowdate,
       r.excelrowquarter::bigint AS excelrowquarter, r.excelpagedate::bigint AS excelpagedate,
       fd_enum_name('Boolean', r.isyearsummary) AS isyearsummary,
       r.isyearsummary AS isyearsummary_id,
       coalesce(r.stdaccowner_summary, ow.row_description) AS stdaccowner, r.stdaccowner AS stdaccowner_id,
       r.excelrowyear::bigint AS excelrowyear, r.excelpagemonth::bigint AS excelpagemonth,
       r.excelpage::bigint AS excelpage, r.objecttypename, r.excelpageyear::bigint AS excelpageyear,
       r.excelrowmonth::bigint AS excelrowmonth, r.controlcode,
       r.reporttyperef_summary AS reporttyperef, r.reporttyperef AS reporttyperef_id,
       fd_enum_name('Boolean', r.autocreate) AS autocreate,
       r.autocreate AS autocreate_id,
       r.excelcol::bigint AS excelcol, r.excelpageqarter::bigint AS excelpageqarter,
       r.excelcolmonth::bigint AS excelcolmonth, r.excelcolqarter::bigint AS excelcolqarter,
       fd_enum_name('DayInWeek', r.dayofweek) AS dayofweek,
       r.dayofweek AS dayofweek_id,
       r.excelcoldate::bigint AS excelcoldate,
       fd_enum_name('RaldeVikInterval', r.theintervalstyle) AS theintervalstyle,
       r.theintervalstyle AS theintervalstyle_id,
       fd_enum_name('Boolean', r.isforcesubreports) AS isforcesubreports,
       r.isforcesubreports AS isforcesubreports_id,
       fd_enum_name('Boolean', r.iscalculated) AS iscalculated,
       r.iscalculated AS iscalculated_id
  FROM privonex r
  JOIN v_rptdef_journal_document x ON x.documentid = r.documentid
  LEFT JOIN v_stdacc_account ow ON ow.rowid = r.stdaccowner
 WHERE x.document_typename = 'PRIVONEX';

CREATE FUNCTION fd_privonex_journal_sql(p_filter text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$
    SELECT fd_filter_sql(
        '(SELECT v.* FROM v_privonex_journal v, fd_rights($1, v.documentid, ''PRIVONEX'') x
           WHERE x.r AND NOT x.dr) t', p_filter)
$$;

CREATE FUNCTION viewprivonex(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "IsActive" text, "IsActive_ID" integer,
               "DateProceedFrom" timestamp, "LastParsed" timestamp, "ExcelRow" bigint,
               "IsAllowSubReports" text, "IsAllowSubReports_ID" integer,
               "ExcelColYear" bigint, "Name" text, "ExcelRowDate" bigint,
               "ExcelRowQuarter" bigint, "ExcelPageDate" bigint,
               "IsYearSummary" text, "IsYearSummary_ID" integer,
               "STDAccOwner" text, "STDAccOwner_ID" uuid,
               "ExcelRowYear" bigint, "ExcelPageMonth" bigint, "ExcelPage" bigint,
               "ObjectTypeName" text, "ExcelPageYear" bigint, "ExcelRowMonth" bigint,
               "ControlCode" text,
               "ReportTypeRef" text, "ReportTypeRef_ID" uuid,
               "AutoCreate" text, "AutoCreate_ID" integer,
               "ExcelCol" bigint, "ExcelPageQarter" bigint, "ExcelColMonth" bigint,
               "ExcelColQarter" bigint,
               "DayOfWeek" text, "DayOfWeek_ID" integer,
               "ExcelColDate" bigint,
               "TheIntervalStyle" text, "TheIntervalStyle_ID" integer,
               "IsForceSubReports" text, "IsForceSubReports_ID" integer,
               "IsCalculated" text, "IsCalculated_ID" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_privonex_journal_sql(param_filter) || ' ORDER BY t.name'
        USING param_cursession;
END $$;

CREATE FUNCTION viewprivonex_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_privonex_journal_sql(param_filter) || ') q'
        USING param_cursession;
END $$;

-- viewBRARELOR
CREATE VIEW v_brarelor_journal AS
SELECT r.id AS rowid, 'BRARELOR'::text AS row_typename,
       coalesce(r.description, x.document_description, x.document_name) AS row_description,
       r.created, r.changed, x.*,
       coalesce(r.reporttemplate_summary, pt.name) AS reporttemplate, r.reporttemplate AS reporttemplate_id,
       coalesce(r.createdbyacc_summary, cu.login) AS createdbyacc, r.createdbyacc AS createdbyacc_id,
       fd_enum_name('Boolean', r.isactive) AS isactive,
       r.isactive AS isactive_id
  FROM brarelor r
  JOIN v_rptdef_journal_document x ON x.documentid = r.documentid
  LEFT JOIN fd_document pt ON pt.documentid = r.reporttemplate
  LEFT JOIN users cu ON cu.id = r.createdbyacc
 WHERE x.document_typename = 'BRARELOR';

CREATE FUNCTION fd_brarelor_journal_sql(p_filter text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$
    SELECT fd_filter_sql(
        '(SELECT v.* FROM v_brarelor_journal v, fd_rights($1, v.documentid, ''BRARELOR'') x
           WHERE x.r AND NOT x.dr) t', p_filter)
$$;

CREATE FUNCTION viewbrarelor(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "ReportTemplate" text, "ReportTemplate_ID" uuid,
               "CreatedByAcc" text, "CreatedByAcc_ID" uuid,
               "IsActive" text, "IsActive_ID" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_brarelor_journal_sql(param_filter) || ' ORDER BY t.reporttemplate'
        USING param_cursession;
END $$;

CREATE FUNCTION viewbrarelor_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_brarelor_journal_sql(param_filter) || ') q'
        USING param_cursession;
END $$;

-- viewQUAVEVIA_RPTCHECK
CREATE VIEW v_quavevia_rptcheck_journal AS
SELECT r.id AS rowid, 'QUAVEVIA_RPTCHECK'::text AS row_typename,
       coalesce(r.description, x.document_description, x.document_name) AS row_description,
       r.created, r.changed, x.*,
       fd_enum_name('Months', r.month) AS month,
       r.month AS month_id,
       coalesce(r.drarolioref_summary, qv.name) AS drarolioref, r.drarolioref AS drarolioref_id,
       r.code,
       fd_enum_name('Boolean', r.issummary) AS issummary,
       r.issummary AS issummary_id,
       coalesce(r.reportref_summary, pt.name) AS reportref, r.reportref AS reportref_id,
       fd_enum_name('Quarter', r.quarter) AS quarter,
       r.quarter AS quarter_id,
       r.year::bigint AS year,
       coalesce(r.createdby_summary, cb.row_description) AS createdby, r.createdby AS createdby_id
  FROM quavevia_rptcheck r
  JOIN v_rptdef_journal_document x ON x.documentid = r.documentid
  LEFT JOIN fd_document qv ON qv.documentid = r.drarolioref
  LEFT JOIN fd_document pt ON pt.documentid = r.reportref
  LEFT JOIN v_stdacc_account cb ON cb.rowid = r.createdby
 WHERE x.document_typename = 'BRIVEVEL';

CREATE FUNCTION fd_quavevia_rptcheck_journal_sql(p_filter text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$
    SELECT fd_filter_sql(
        '(SELECT v.* FROM v_quavevia_rptcheck_journal v, fd_rights($1, v.documentid, ''BRIVEVEL'') x
           WHERE x.r AND NOT x.dr) t', p_filter)
$$;

CREATE FUNCTION viewquavevia_rptcheck(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "Month" text, "Month_ID" integer,
               "DRAROLIORef" text, "DRAROLIORef_ID" uuid,
               "Code" text,
               "IsSummary" text, "IsSummary_ID" integer,
               "ReportRef" text, "ReportRef_ID" uuid,
               "Quarter" text, "Quarter_ID" integer,
               "Year" bigint,
               "CreatedBy" text, "CreatedBy_ID" uuid)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_quavevia_rptcheck_journal_sql(param_filter)
        || ' ORDER BY t.year DESC NULLS LAST, t.quarter_id DESC NULLS LAST, t.month_id DESC NULLS LAST'
        USING param_cursession;
END $$;

CREATE FUNCTION viewquavevia_rptcheck_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_quavevia_rptcheck_journal_sql(param_filter) || ') q'
        USING param_cursession;
END $$;

-- ZalveVel: the export to MedStat, GALNEVO (BELLERIA.BLL.Objects.GALNEVO, GUI
-- BELLERIA.GUI.Win.Objects.GALNEVO), menu "Экспорт в МедСтат": one document whose parts describe how report values go out.
--   GALNEVO (top): MCode, MFile (the export template file);
--   IXRIFEN_EXPORT_REPORTS (top): MCode, ReportRef (a PRIVONEX report definition);
--     IXRIFEN_EXPORT_TABLES (under a report): Sequence, MCode, TableRef (a LORRANIA_REPORT_TABLE
--       row of PRIVONEX), IsColumnsShifted, IsAllColumns, IsActive, IsRowsAsOnecolumn;
--       IXRIFEN_EXPORT_ROWS (under a table): Sequence, MCode, RowRef (a
--         LORRANIA_REPORT_TABLE_ROW row of PRIVONEX), InternalFullCode, IsActive;
--   IXRIFEN_EXPORT_SET (top): Name;
--     IXRIFEN_EXPORT_SET_REPORTS (under a set): Sequence, ExportReportRef (an
--       IXRIFEN_EXPORT_REPORTS row of GALNEVO).
-- Conventions and shared helpers (fd_dict_*) as in 40_dictionaries.sql; columns as in
-- 21_raldevik.sql: the BLL field names in lower case, FieldInt/FieldEnum integer (enumeration
-- Boolean), FieldString text; a FieldRow <X> is x (row id), x_rtn, x_documentid, x_dtn,
-- x_summary; a GalbeTec (document reference) <X> is x, x_dtn, x_summary; the FieldFile MFile is
-- read back as the file name (column mfile_fn, sent as MFILE_FN) while its bytes are the bytea
-- column mfile of the partial-data calls (12_partial_data.sql). A child part's rows hang under
-- ParentRowID and go with their parent row. The row views (<Part>_DefView, reference pickers and
-- the set's "not yet in this set" filter, which reads the table ixrifen_export_set_reports) give
-- references and enumerations also as <name>_id. Sequences come from the client's numerators.

------------------------------------------------------------------------------------------------
-- GALNEVO documents
------------------------------------------------------------------------------------------------

CREATE FUNCTION galnevoid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'GALNEVO', param_filter)
$$;

CREATE FUNCTION galnevoid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'GALNEVO', param_documentid)
$$;

CREATE FUNCTION galnevoid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'GALNEVO') x
$$;

CREATE FUNCTION galnevoid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION galnevoid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'GALNEVO')
$$;

CREATE FUNCTION galnevoid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'GALNEVO', param_lockmode)
$$;

CREATE FUNCTION galnevoid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'GALNEVO')
$$;

CREATE FUNCTION galnevoid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'GALNEVO')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION galnevoid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'GALNEVO', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- Part GALNEVO
------------------------------------------------------------------------------------------------

CREATE TABLE galnevo (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    mcode      text NOT NULL,
    mfile      bytea,
    mfile_fn   text
);
CREATE INDEX ON galnevo (documentid);

CREATE VIEW v_galnevo AS
SELECT r.id AS rowid, 'GALNEVO'::text AS row_typename, r.mcode AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.mcode, r.mfile_fn AS mfile
  FROM galnevo r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION galnevo_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_galnevo
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_galnevo', param_filter);
END $$;

CREATE FUNCTION galnevo_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp,
               "MCode" text, "MFile" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALNEVO', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.mcode, r.mfile_fn
            FROM galnevo r WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION galnevo_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_mcode text DEFAULT NULL,
    param_mfile_fn text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALNEVO', 'w');
    UPDATE galnevo
       SET changed = coalesce(param_changed, localtimestamp), mcode = param_mcode,
           mfile_fn = param_mfile_fn
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO galnevo (id, documentid, created, changed, mcode, mfile_fn)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_mcode, param_mfile_fn);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION galnevo_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALNEVO', 'w');
    DELETE FROM galnevo WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- Part IXRIFEN_EXPORT_REPORTS
------------------------------------------------------------------------------------------------

CREATE TABLE ixrifen_export_reports (
    id                uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid        uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid       uuid,
    created           timestamp NOT NULL DEFAULT localtimestamp,
    changed           timestamp NOT NULL DEFAULT localtimestamp,
    description       text,
    mcode             text,
    reportref         uuid,
    reportref_dtn     text,
    reportref_summary text
);
CREATE INDEX ON ixrifen_export_reports (documentid);

CREATE VIEW v_ixrifen_export_reports AS
SELECT r.id AS rowid, 'IXRIFEN_EXPORT_REPORTS'::text AS row_typename,
       coalesce(r.description, r.mcode) AS row_description, r.parentrowid AS row_parentrowid,
       d.documentid, d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, r.created, r.changed, r.mcode, r.reportref,
       r.reportref AS reportref_id, r.reportref_summary AS reportref_brief
  FROM ixrifen_export_reports r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION ixrifen_export_reports_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_ixrifen_export_reports
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_ixrifen_export_reports', param_filter);
END $$;

CREATE FUNCTION ixrifen_export_reports_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF ixrifen_export_reports
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALNEVO', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM ixrifen_export_reports r WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION
-- are taken and not stored.
CREATE FUNCTION ixrifen_export_reports_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp, param_changed timestamp,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_mcode text DEFAULT NULL, param_reportref uuid DEFAULT NULL,
    param_reportref_dtn text DEFAULT NULL, param_reportref_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALNEVO', 'w');
    UPDATE ixrifen_export_reports
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, mcode = param_mcode, reportref = param_reportref,
           reportref_dtn = param_reportref_dtn, reportref_summary = param_reportref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO ixrifen_export_reports (id, documentid, created, changed, description,
            parentrowid, mcode, reportref, reportref_dtn, reportref_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_mcode, param_reportref, param_reportref_dtn, param_reportref_summary);
    END IF;
    RETURN true;
END $$;

-- The tables of the report and their rows go with it (ON DELETE CASCADE).
CREATE FUNCTION ixrifen_export_reports_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALNEVO', 'w');
    DELETE FROM ixrifen_export_reports WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- Part IXRIFEN_EXPORT_TABLES (under an IXRIFEN_EXPORT_REPORTS row)
------------------------------------------------------------------------------------------------

CREATE TABLE ixrifen_export_tables (
    id                  uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid          uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid         uuid NOT NULL REFERENCES ixrifen_export_reports ON DELETE CASCADE,
    created             timestamp NOT NULL DEFAULT localtimestamp,
    changed             timestamp NOT NULL DEFAULT localtimestamp,
    description         text,
    sequence            integer,
    mcode               text NOT NULL,
    tableref            uuid,
    tableref_rtn        text,
    tableref_documentid uuid,
    tableref_dtn        text,
    tableref_summary    text,
    iscolumnsshifted    integer NOT NULL DEFAULT 0,
    isallcolumns        integer NOT NULL DEFAULT 0,
    isactive            integer,
    isrowsasonecolumn   integer
);
CREATE INDEX ON ixrifen_export_tables (documentid);
CREATE INDEX ON ixrifen_export_tables (parentrowid);

CREATE VIEW v_ixrifen_export_tables AS
SELECT r.id AS rowid, 'IXRIFEN_EXPORT_TABLES'::text AS row_typename,
       coalesce(r.description, r.mcode) AS row_description, r.parentrowid AS row_parentrowid,
       d.documentid, d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, r.created, r.changed, r.sequence, r.mcode,
       r.tableref, r.tableref AS tableref_id, r.tableref_documentid,
       r.tableref_summary AS tableref_brief, r.iscolumnsshifted,
       r.iscolumnsshifted AS iscolumnsshifted_id, r.isallcolumns, r.isallcolumns AS isallcolumns_id,
       r.isactive, r.isactive AS isactive_id, r.isrowsasonecolumn,
       r.isrowsasonecolumn AS isrowsasonecolumn_id
  FROM ixrifen_export_tables r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION ixrifen_export_tables_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_ixrifen_export_tables
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_ixrifen_export_tables', param_filter);
END $$;

CREATE FUNCTION ixrifen_export_tables_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF ixrifen_export_tables
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALNEVO', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM ixrifen_export_tables r
           WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION ixrifen_export_tables_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp, param_changed timestamp,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_mcode text DEFAULT NULL,
    param_tableref uuid DEFAULT NULL, param_tableref_rtn text DEFAULT NULL,
    param_tableref_documentid uuid DEFAULT NULL, param_tableref_dtn text DEFAULT NULL,
    param_tableref_summary text DEFAULT NULL, param_iscolumnsshifted integer DEFAULT NULL,
    param_isallcolumns integer DEFAULT NULL, param_isactive integer DEFAULT NULL,
    param_isrowsasonecolumn integer DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALNEVO', 'w');
    UPDATE ixrifen_export_tables
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, sequence = param_sequence, mcode = param_mcode,
           tableref = param_tableref, tableref_rtn = param_tableref_rtn,
           tableref_documentid = param_tableref_documentid, tableref_dtn = param_tableref_dtn,
           tableref_summary = param_tableref_summary,
           iscolumnsshifted = coalesce(param_iscolumnsshifted, 0),
           isallcolumns = coalesce(param_isallcolumns, 0), isactive = param_isactive,
           isrowsasonecolumn = param_isrowsasonecolumn
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO ixrifen_export_tables (id, documentid, created, changed, description,
            parentrowid, sequence, mcode, tableref, tableref_rtn, tableref_documentid,
            tableref_dtn, tableref_summary, iscolumnsshifted, isallcolumns, isactive,
            isrowsasonecolumn)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_sequence, param_mcode, param_tableref, param_tableref_rtn,
                param_tableref_documentid, param_tableref_dtn, param_tableref_summary,
                coalesce(param_iscolumnsshifted, 0), coalesce(param_isallcolumns, 0),
                param_isactive, param_isrowsasonecolumn);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION ixrifen_export_tables_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALNEVO', 'w');
    DELETE FROM ixrifen_export_tables WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- Part IXRIFEN_EXPORT_ROWS (under an IXRIFEN_EXPORT_TABLES row)
------------------------------------------------------------------------------------------------

CREATE TABLE ixrifen_export_rows (
    id                uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid        uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid       uuid NOT NULL REFERENCES ixrifen_export_tables ON DELETE CASCADE,
    created           timestamp NOT NULL DEFAULT localtimestamp,
    changed           timestamp NOT NULL DEFAULT localtimestamp,
    description       text,
    sequence          integer NOT NULL DEFAULT 0,
    mcode             text NOT NULL,
    rowref            uuid,
    rowref_rtn        text,
    rowref_documentid uuid,
    rowref_dtn        text,
    rowref_summary    text,
    internalfullcode  text,
    isactive          integer
);
CREATE INDEX ON ixrifen_export_rows (documentid);
CREATE INDEX ON ixrifen_export_rows (parentrowid);

CREATE VIEW v_ixrifen_export_rows AS
SELECT r.id AS rowid, 'IXRIFEN_EXPORT_ROWS'::text AS row_typename,
       coalesce(r.description, r.mcode) AS row_description, r.parentrowid AS row_parentrowid,
       d.documentid, d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, r.created, r.changed, r.sequence, r.mcode,
       r.rowref, r.rowref AS rowref_id, r.rowref_documentid, r.rowref_summary AS rowref_brief,
       r.internalfullcode, r.isactive, r.isactive AS isactive_id
  FROM ixrifen_export_rows r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION ixrifen_export_rows_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_ixrifen_export_rows
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_ixrifen_export_rows', param_filter);
END $$;

CREATE FUNCTION ixrifen_export_rows_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF ixrifen_export_rows
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALNEVO', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM ixrifen_export_rows r
           WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION ixrifen_export_rows_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp, param_changed timestamp,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_mcode text DEFAULT NULL,
    param_rowref uuid DEFAULT NULL, param_rowref_rtn text DEFAULT NULL,
    param_rowref_documentid uuid DEFAULT NULL, param_rowref_dtn text DEFAULT NULL,
    param_rowref_summary text DEFAULT NULL, param_internalfullcode text DEFAULT NULL,
    param_isactive integer DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALNEVO', 'w');
    UPDATE ixrifen_export_rows
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, sequence = coalesce(param_sequence, 0),
           mcode = param_mcode, rowref = param_rowref, rowref_rtn = param_rowref_rtn,
           rowref_documentid = param_rowref_documentid, rowref_dtn = param_rowref_dtn,
           rowref_summary = param_rowref_summary, internalfullcode = param_internalfullcode,
           isactive = param_isactive
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO ixrifen_export_rows (id, documentid, created, changed, description,
            parentrowid, sequence, mcode, rowref, rowref_rtn, rowref_documentid, rowref_dtn,
            rowref_summary, internalfullcode, isactive)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                coalesce(param_sequence, 0), param_mcode, param_rowref, param_rowref_rtn,
                param_rowref_documentid, param_rowref_dtn, param_rowref_summary,
                param_internalfullcode, param_isactive);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION ixrifen_export_rows_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALNEVO', 'w');
    DELETE FROM ixrifen_export_rows WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- Part IXRIFEN_EXPORT_SET
------------------------------------------------------------------------------------------------

CREATE TABLE ixrifen_export_set (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    name        text
);
CREATE INDEX ON ixrifen_export_set (documentid);

CREATE VIEW v_ixrifen_export_set AS
SELECT r.id AS rowid, 'IXRIFEN_EXPORT_SET'::text AS row_typename,
       coalesce(r.description, r.name) AS row_description, r.parentrowid AS row_parentrowid,
       d.documentid, d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, r.created, r.changed, r.name
  FROM ixrifen_export_set r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION ixrifen_export_set_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_ixrifen_export_set
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_ixrifen_export_set', param_filter);
END $$;

CREATE FUNCTION ixrifen_export_set_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF ixrifen_export_set
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALNEVO', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM ixrifen_export_set r WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

CREATE FUNCTION ixrifen_export_set_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp, param_changed timestamp,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALNEVO', 'w');
    UPDATE ixrifen_export_set
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, name = param_name
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO ixrifen_export_set (id, documentid, created, changed, description, parentrowid, name)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_name);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION ixrifen_export_set_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALNEVO', 'w');
    DELETE FROM ixrifen_export_set WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- Part IXRIFEN_EXPORT_SET_REPORTS (under an IXRIFEN_EXPORT_SET row)
------------------------------------------------------------------------------------------------

CREATE TABLE ixrifen_export_set_reports (
    id                         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid                 uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid                uuid NOT NULL REFERENCES ixrifen_export_set ON DELETE CASCADE,
    created                    timestamp NOT NULL DEFAULT localtimestamp,
    changed                    timestamp NOT NULL DEFAULT localtimestamp,
    description                text,
    sequence                   integer,
    exportreportref            uuid,
    exportreportref_rtn        text,
    exportreportref_documentid uuid,
    exportreportref_dtn        text,
    exportreportref_summary    text
);
CREATE INDEX ON ixrifen_export_set_reports (documentid);
CREATE INDEX ON ixrifen_export_set_reports (parentrowid);

CREATE VIEW v_ixrifen_export_set_reports AS
SELECT r.id AS rowid, 'IXRIFEN_EXPORT_SET_REPORTS'::text AS row_typename,
       coalesce(r.description, r.exportreportref_summary) AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed,
       r.sequence, r.exportreportref, r.exportreportref AS exportreportref_id,
       r.exportreportref_documentid, r.exportreportref_summary AS exportreportref_brief
  FROM ixrifen_export_set_reports r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION ixrifen_export_set_reports_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_ixrifen_export_set_reports
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_ixrifen_export_set_reports', param_filter);
END $$;

CREATE FUNCTION ixrifen_export_set_reports_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF ixrifen_export_set_reports
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALNEVO', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM ixrifen_export_set_reports r
           WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION ixrifen_export_set_reports_save(param_cursession uuid, param_documentid uuid,
    param_rowid uuid, param_created timestamp, param_changed timestamp,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_exportreportref uuid DEFAULT NULL,
    param_exportreportref_rtn text DEFAULT NULL, param_exportreportref_documentid uuid DEFAULT NULL,
    param_exportreportref_dtn text DEFAULT NULL, param_exportreportref_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALNEVO', 'w');
    UPDATE ixrifen_export_set_reports
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, sequence = param_sequence,
           exportreportref = param_exportreportref, exportreportref_rtn = param_exportreportref_rtn,
           exportreportref_documentid = param_exportreportref_documentid,
           exportreportref_dtn = param_exportreportref_dtn,
           exportreportref_summary = param_exportreportref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO ixrifen_export_set_reports (id, documentid, created, changed, description,
            parentrowid, sequence, exportreportref, exportreportref_rtn,
            exportreportref_documentid, exportreportref_dtn, exportreportref_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_sequence, param_exportreportref, param_exportreportref_rtn,
                param_exportreportref_documentid, param_exportreportref_dtn,
                param_exportreportref_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION ixrifen_export_set_reports_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALNEVO', 'w');
    DELETE FROM ixrifen_export_set_reports WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- ZalveVel: the selections of medical organisations (document SELTAREN, SoldeVo menu "Сводные
-- отчёты" -> "Выборка медицинских организаций") and the view of their journal.
-- Parts (BELLERIA.BLL.Objects.SELTAREN):
--   SELTAREN       the selection: Name, AuthorRef (row STDAcc_Account of STDAccount), TheShortName,
--                  Note (memo, written as partial data), Code;
--   SELTAREN_LIST  the organisations of the selection: DRAROLIORef (a QUAVEVIA document).
-- The summary report takes only the reports of the organisations of a chosen selection: the client
-- (IXRIFEN.GUI.Helper's FormReportSettings) adds to the filter of viewRALDEVIK_INFO / RALDEVIK_INFO_DefView
--   quavevia_ref_id IN (SELECT DRAROLIORef FROM SELTAREN_LIST WHERE DocumentID = '<selection>')
-- and the reference picker of DRAROLIORef leaves out the organisations already in the list the same
-- way, so the list is the table seltaren_list with the columns drarolioref and documentid.
-- Per type and part the functions of the dictionaries (40_dictionaries.sql, whose fd_dict_* helpers
-- are used): SELTARENID_DefView, _GetData, _CheckRights, _GetRights, _Save, _DELETE, _LOCK,
-- _ISLOCKED, _UNLOCK; <Part>_GetRows, _Save, _DELETE, _DefView. A row reference is stored with its
-- _rtn, _documentid, _dtn and _summary companions, a document reference with _dtn and _summary.
-- The journal (BELLERIA.BLL.Journal.journal_viewSELTAREN__GENERATED) reads the source viewSELTAREN:
--   FDGetView:     viewseltaren(param_cursession, param_filter)       -> the rows
--   FDGetViewInfo: viewseltaren_info(param_cursession, param_filter)  -> "Count", "Changed"

CREATE TABLE seltaren (
    id                   uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid           uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created              timestamp NOT NULL DEFAULT localtimestamp,
    changed              timestamp NOT NULL DEFAULT localtimestamp,
    name                 text,
    authorref            uuid,
    authorref_rtn        text,
    authorref_documentid uuid,
    authorref_dtn        text,
    authorref_summary    text,
    theshortname         text,
    note                 text,
    code                 text
);
CREATE INDEX ON seltaren (documentid);

CREATE TABLE seltaren_list (
    id                   uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid           uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created              timestamp NOT NULL DEFAULT localtimestamp,
    changed              timestamp NOT NULL DEFAULT localtimestamp,
    drarolioref          uuid,
    drarolioref_dtn      text,
    drarolioref_summary  text
);
CREATE INDEX ON seltaren_list (documentid);

------------------------------------------------------------------------------------------------
-- The document
------------------------------------------------------------------------------------------------

CREATE FUNCTION seltarenid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'SELTAREN', param_filter)
$$;

CREATE FUNCTION seltarenid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'SELTAREN', param_documentid)
$$;

CREATE FUNCTION seltarenid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'SELTAREN') x
$$;

CREATE FUNCTION seltarenid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION seltarenid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'SELTAREN')
$$;

CREATE FUNCTION seltarenid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'SELTAREN', param_lockmode)
$$;

CREATE FUNCTION seltarenid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'SELTAREN')
$$;

CREATE FUNCTION seltarenid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'SELTAREN')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION seltarenid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'SELTAREN', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- SELTAREN (the selection)
------------------------------------------------------------------------------------------------

CREATE VIEW v_seltaren AS
SELECT r.id AS rowid, 'SELTAREN'::text AS row_typename, r.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.name, r.authorref, r.authorref AS authorref_id,
       r.authorref_summary AS authorref_brief, r.theshortname, r.code
  FROM seltaren r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION seltaren_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_seltaren
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_seltaren', param_filter);
END $$;

CREATE FUNCTION seltaren_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF seltaren
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SELTAREN', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM seltaren r WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored; Note comes as partial data.
CREATE FUNCTION seltaren_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL, param_authorref uuid DEFAULT NULL,
    param_authorref_rtn text DEFAULT NULL, param_authorref_documentid uuid DEFAULT NULL,
    param_authorref_dtn text DEFAULT NULL, param_authorref_summary text DEFAULT NULL,
    param_theshortname text DEFAULT NULL, param_code text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SELTAREN', 'w');
    UPDATE seltaren
       SET changed = coalesce(param_changed, localtimestamp), name = param_name,
           authorref = param_authorref, authorref_rtn = param_authorref_rtn,
           authorref_documentid = param_authorref_documentid, authorref_dtn = param_authorref_dtn,
           authorref_summary = param_authorref_summary, theshortname = param_theshortname,
           code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO seltaren (id, documentid, created, changed, name, authorref, authorref_rtn,
                              authorref_documentid, authorref_dtn, authorref_summary,
                              theshortname, code)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_authorref,
                param_authorref_rtn, param_authorref_documentid, param_authorref_dtn,
                param_authorref_summary, param_theshortname, param_code);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION seltaren_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SELTAREN', 'w');
    DELETE FROM seltaren WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- SELTAREN_LIST (the organisations of the selection)
------------------------------------------------------------------------------------------------

CREATE VIEW v_seltaren_list AS
SELECT r.id AS rowid, 'SELTAREN_LIST'::text AS row_typename,
       coalesce(r.drarolioref_summary, q.name) AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.drarolioref, r.drarolioref AS drarolioref_id,
       coalesce(r.drarolioref_summary, q.name) AS drarolioref_brief
  FROM seltaren_list r
  JOIN fd_document d ON d.documentid = r.documentid
  LEFT JOIN fd_document q ON q.documentid = r.drarolioref;

CREATE FUNCTION seltaren_list_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_seltaren_list
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_seltaren_list', param_filter);
END $$;

CREATE FUNCTION seltaren_list_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF seltaren_list
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SELTAREN', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM seltaren_list r WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

CREATE FUNCTION seltaren_list_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_drarolioref uuid DEFAULT NULL, param_drarolioref_dtn text DEFAULT NULL,
    param_drarolioref_summary text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SELTAREN', 'w');
    UPDATE seltaren_list
       SET changed = coalesce(param_changed, localtimestamp), drarolioref = param_drarolioref,
           drarolioref_dtn = param_drarolioref_dtn, drarolioref_summary = param_drarolioref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO seltaren_list (id, documentid, created, changed, drarolioref, drarolioref_dtn,
                                   drarolioref_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_drarolioref, param_drarolioref_dtn,
                param_drarolioref_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION seltaren_list_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SELTAREN', 'w');
    DELETE FROM seltaren_list WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- The journal view viewSELTAREN: one line per selection the session may read, under the journal's
-- column names (the client's filter names them without quotes, so the inner query keeps lower-case
-- names). AuthorRef holds the text shown for the account, its id is AuthorRef_ID.
------------------------------------------------------------------------------------------------

CREATE FUNCTION fd_seltaren_journal_sql(p_filter text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$
    SELECT fd_filter_sql(
        '(SELECT v.* FROM (
            SELECT r.id AS rowid, ''SELTAREN''::text AS row_typename,
                   coalesce(r.name, d.name) AS row_description, r.created, r.changed,
                   d.documentid, d.typename AS document_typename, d.name AS document_name,
                   d.description AS document_description, d.statusid AS document_statusid,
                   NULL::text AS document_statusname,
                   d.created AS document_created, d.changed AS document_changed,
                   d.archived AS document_archived, d.locksessionid AS document_locksessionid,
                   d.lockuserid AS document_lockuserid, lu.login AS document_lockusername,
                   r.theshortname, r.name,
                   coalesce(r.authorref_summary, a.row_description) AS authorref,
                   r.authorref AS authorref_id, r.code
              FROM seltaren r
              JOIN fd_document d ON d.documentid = r.documentid
              LEFT JOIN users lu ON lu.id = d.lockuserid
              LEFT JOIN v_stdacc_account a ON a.rowid = r.authorref
             WHERE d.typename = ''SELTAREN'') v,
           fd_rights($1, v.documentid, ''SELTAREN'') x
          WHERE x.r AND NOT x.dr) t', p_filter)
$$;

CREATE FUNCTION viewseltaren(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "TheShortName" text, "Name" text, "AuthorRef" text, "AuthorRef_ID" uuid, "Code" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_seltaren_journal_sql(param_filter) || ' ORDER BY t.name'
        USING param_cursession;
END $$;

CREATE FUNCTION viewseltaren_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_seltaren_journal_sql(param_filter) || ') q'
        USING param_cursession;
END $$;

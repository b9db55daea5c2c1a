-- ZalveVel: the sets of document states FDSTATUS, which a type's «Состояния документа»
-- row (OBJECTTYPE's DOCSTATUS, StatusRef) chooses, in the plainest form of 40_dictionaries.sql: its
-- header functions (its FDSTATUSID_DefView, which that chooser reads, is in 73_objecttype.sql) and
-- its parts FDSTATUS (the states: Sequence, StatusName, IsStartup, IsEnd, CodeName; a state's id is
-- the StatusID that a document in that state carries) and FDSTATUS_STEP (the states a state passes
-- on to, child rows: NextStatus, a row reference to an FDSTATUS row, is nextstatus, _rtn,
-- _documentid, _dtn, _summary, as FieldRow sends and reads it).

------------------------------------------------------------------------------------------------
-- FDSTATUS
------------------------------------------------------------------------------------------------
CREATE FUNCTION fdstatusid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDSTATUS', param_documentid)
$$;

CREATE FUNCTION fdstatusid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDSTATUS') x
$$;

CREATE FUNCTION fdstatusid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fdstatusid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FDSTATUS')
$$;

CREATE FUNCTION fdstatusid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FDSTATUS', param_lockmode)
$$;

CREATE FUNCTION fdstatusid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FDSTATUS')
$$;

CREATE FUNCTION fdstatusid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'FDSTATUS')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fdstatusid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FDSTATUS', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;


CREATE TABLE fdstatus (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    sequence   integer,
    statusname text,
    isstartup  integer,
    isend      integer,
    codename   text
);
CREATE INDEX ON fdstatus (documentid);

CREATE TABLE fdstatus_step (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid NOT NULL REFERENCES fdstatus ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    nextstatus uuid, nextstatus_rtn text, nextstatus_documentid uuid, nextstatus_dtn text, nextstatus_summary text
);
CREATE INDEX ON fdstatus_step (documentid);

-- The states of every set (the NextStatus and DocumentState pickers), as the row views of 40_dictionaries.sql.
CREATE VIEW v_fdstatus AS
SELECT r.id AS rowid, 'FDSTATUS'::text AS row_typename, r.statusname AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.sequence, r.statusname, r.isstartup, r.isend, r.codename
  FROM fdstatus r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fdstatus_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdstatus
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdstatus', param_filter);
END $$;

CREATE FUNCTION fdstatus_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF fdstatus
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDSTATUS', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fdstatus r WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

-- One state by its id (a NextStatus or DocumentState reference read back).
CREATE FUNCTION fdstatus_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fdstatus
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fdstatus r WHERE r.id = param_rowid), 'FDSTATUS', 'r');
    RETURN QUERY SELECT * FROM fdstatus r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION fdstatus_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_isstartup integer DEFAULT NULL, param_isend integer DEFAULT NULL,
    param_codename text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDSTATUS', 'w');
    UPDATE fdstatus
       SET changed = coalesce(param_changed, localtimestamp), sequence = param_sequence,
           statusname = param_statusname, isstartup = param_isstartup, isend = param_isend,
           codename = param_codename
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdstatus (id, documentid, created, changed, sequence, statusname, isstartup, isend, codename)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_statusname,
                param_isstartup, param_isend, param_codename);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdstatus_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDSTATUS', 'w');
    DELETE FROM fdstatus WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- The next states of one state (PARENTROWID), or of the whole document without it.
CREATE FUNCTION fdstatus_step_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF fdstatus_step
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDSTATUS', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fdstatus_step r
           WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fdstatus_step_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_nextstatus uuid DEFAULT NULL,
    param_nextstatus_rtn text DEFAULT NULL, param_nextstatus_documentid uuid DEFAULT NULL,
    param_nextstatus_dtn text DEFAULT NULL, param_nextstatus_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDSTATUS', 'w');
    UPDATE fdstatus_step
       SET changed = coalesce(param_changed, localtimestamp), nextstatus = param_nextstatus,
           nextstatus_rtn = param_nextstatus_rtn, nextstatus_documentid = param_nextstatus_documentid,
           nextstatus_dtn = param_nextstatus_dtn, nextstatus_summary = param_nextstatus_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdstatus_step (id, documentid, parentrowid, created, changed, nextstatus, nextstatus_rtn,
                                   nextstatus_documentid, nextstatus_dtn, nextstatus_summary)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_nextstatus, param_nextstatus_rtn,
                param_nextstatus_documentid, param_nextstatus_dtn, param_nextstatus_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdstatus_step_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDSTATUS', 'w');
    DELETE FROM fdstatus_step WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

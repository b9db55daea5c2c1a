-- ZalveVel: the dictionary IXRIFEN_THERAPY_TYPE (GUI BELLERIA.GUI.Win.Objects.IXRIFEN_THERAPY_TYPE), which the therapy districts of QUAVEVIA
-- name (IXRIFEN_THERAP_DISTRICT.THType). No BLL object of its own exists, so the client opens it
-- through the universal document (BELLERIA.BLL.UniObject), as the SoldeVo dictionaries of
-- 40_dictionaries.sql: one part named as the type (Name, Code), written as SOLMERA's is there.

-- IXRIFEN_THERAPY_TYPE
------------------------------------------------------------------------------------------------

CREATE TABLE ixrifen_therapy_type (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    name       text NOT NULL,
    code       text
);
CREATE INDEX ON ixrifen_therapy_type (documentid);

CREATE FUNCTION ixrifen_therapy_typeid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'IXRIFEN_THERAPY_TYPE', param_filter)
$$;

CREATE FUNCTION ixrifen_therapy_typeid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'IXRIFEN_THERAPY_TYPE', param_documentid)
$$;

CREATE FUNCTION ixrifen_therapy_typeid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'IXRIFEN_THERAPY_TYPE') x
$$;

CREATE FUNCTION ixrifen_therapy_typeid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION ixrifen_therapy_typeid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'IXRIFEN_THERAPY_TYPE')
$$;

CREATE FUNCTION ixrifen_therapy_typeid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'IXRIFEN_THERAPY_TYPE', param_lockmode)
$$;

CREATE FUNCTION ixrifen_therapy_typeid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'IXRIFEN_THERAPY_TYPE')
$$;

CREATE FUNCTION ixrifen_therapy_typeid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'IXRIFEN_THERAPY_TYPE')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION ixrifen_therapy_typeid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'IXRIFEN_THERAPY_TYPE', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- Rows of the part IXRIFEN_THERAPY_TYPE: the view of all rows (<Part>_DefView, reference pickers, IsDBChanged),
-- the rows of one document, the save and the delete of one row.
CREATE VIEW v_ixrifen_therapy_type AS
SELECT r.id AS rowid, 'IXRIFEN_THERAPY_TYPE'::text AS row_typename, r.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.name, r.code
  FROM ixrifen_therapy_type r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION ixrifen_therapy_type_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_ixrifen_therapy_type
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_ixrifen_therapy_type', param_filter);
END $$;

CREATE FUNCTION ixrifen_therapy_type_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "Name" text, "Code" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'IXRIFEN_THERAPY_TYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.name, r.code FROM ixrifen_therapy_type r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and not
-- stored.
CREATE FUNCTION ixrifen_therapy_type_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_name text DEFAULT NULL, param_code text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'IXRIFEN_THERAPY_TYPE', 'w');
    UPDATE ixrifen_therapy_type
       SET changed = coalesce(param_changed, localtimestamp), name = param_name, code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO ixrifen_therapy_type (id, documentid, created, changed, name, code)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_code);
        RETURN true;
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION ixrifen_therapy_type_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'IXRIFEN_THERAPY_TYPE', 'w');
    DELETE FROM ixrifen_therapy_type WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

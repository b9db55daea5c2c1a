-- ZalveVel: the dictionaries of the SoldeVo workplace (menu "Справочники").
-- Document types with a BLL object of their own (BELLERIA.BLL.Objects.<Type>):
--   SydeVo   (part SydeVo: TypeEx; part SydeVo_LOG: the change log, written here on every save),
--   SOLMERA, GALSANIA (one part named as the type: Name, Code);
-- and the types with a GUI part only, which the client opens through the universal document
-- (BELLERIA.BLL.UniObject): IXRIFEN_DISTRICT_DICT, IXRIFEN_OWNING_FORM, SELTARA, BRIVETRO, DRAVOBEX
-- (one part named as the type: Name, Code). The universal document makes its fields from the
-- columns of <Part>_GetRows, so those columns keep the BLL field names ("Name", "Code") and sends
-- back a parameter per column.
-- Per type, as for FDDBSettings (00_core.sql, 30_tools.sql):
--   <Type>ID_DefView, _GetData, _CheckRights, _GetRights, _Save (also the create of DocumentNew),
--   _DELETE, _LOCK, _ISLOCKED, _UNLOCK;
-- per part: <Part>_GetRows (the rows of one document, FDRowCollectionLoad), <Part>_Save (one row,
-- inserted for a new RowID, else updated), <Part>_DELETE, <Part>_DefView (all rows, FDGetRowsView;
-- lower-case columns because the client's FILTER names them without quotes).
-- Same conventions: arguments by name as param_<lower name>, the session checked first, errors
-- "<text>:<code>" (3 insufficient permission). The FILTER fragment is the client's, applied by
-- fd_filter_sql as in 00_core.sql; every value goes in as a parameter.

------------------------------------------------------------------------------------------------
-- Shared parts of the per-type functions
------------------------------------------------------------------------------------------------

-- Rights and locks: fd_rpt_require, fd_rpt_islocked, fd_rpt_lock, fd_rpt_unlock and
-- fd_rpt_document_delete of 20_privonex.sql.

-- The header: inserted for a new DocumentID (true is given back), else updated (false). Created
-- comes only when an archived document is saved.
CREATE FUNCTION fd_dict_document_save(p_session uuid, p_documentid uuid, p_typename text,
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
    IF FOUND THEN
        RETURN false;
    END IF;
    INSERT INTO fd_document (documentid, typename, name, description, statusid, archived, created, changed)
    VALUES (p_documentid, p_typename, p_name, p_description, p_statusid, coalesce(p_archived, 0),
            coalesce(p_created, localtimestamp), coalesce(p_changed, localtimestamp));
    RETURN true;
END $$;

-- One ACL entry, as getrights (00_core.sql) gives it.
CREATE TYPE fd_dict_acl_entry AS (
    "ACLID" uuid, "Default" smallint, "AC" smallint, "D" smallint, "R" smallint, "W" smallint,
    "SC" smallint, "DAC" smallint, "DD" smallint, "DR" smallint, "DW" smallint, "DSC" smallint,
    "Group" uuid, "GroupName" text, "User" uuid, "UserName" text, "Role" uuid, "RoleName" text,
    "State" uuid);

------------------------------------------------------------------------------------------------
-- SydeVo change log (part SydeVo_LOG). UserAction is an enumLogAction of the BLL object
-- (0 CreateDocument, 1 CreateRow, 2 ChangeRow, 6 DeleteRow); User is the login of the session.
------------------------------------------------------------------------------------------------

CREATE TABLE sydevo_log (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    userid      uuid REFERENCES users ON DELETE SET NULL,
    date        timestamp NOT NULL DEFAULT localtimestamp,
    useraction  integer NOT NULL,
    partname    text,
    partcaption text,
    statusid    uuid,
    status      text,
    wasstatusid uuid,
    wasstatus   text,
    note        text
);
CREATE INDEX ON sydevo_log (documentid);

CREATE FUNCTION fd_dict_sydevo_log(p_session uuid, p_documentid uuid, p_action integer,
    p_partname text, p_partcaption text, p_note text)
RETURNS void
LANGUAGE sql AS $$
    INSERT INTO sydevo_log (documentid, userid, useraction, partname, partcaption, note)
    SELECT p_documentid, s.userid, p_action, p_partname, p_partcaption, nullif(p_note, '')
      FROM fd_session s WHERE s.sessionid = p_session
$$;

CREATE FUNCTION sydevo_log_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp,
               "User" uuid, "User_RTN" text, "User_DocumentID" uuid, "User_DTN" text,
               "User_Summary" text, "Date" timestamp, "UserAction" integer, "PartName" text,
               "PartCaption" text, "StatusID" uuid, "Status" text, "WasStatusID" uuid,
               "WasStatus" text, "Note" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SydeVo', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT l.id, l.documentid, l.created, l.changed, l.userid AS "user",
                 CASE WHEN l.userid IS NULL THEN NULL ELSE ''Users'' END AS user_rtn,
                 u.documentid AS user_documentid,
                 CASE WHEN l.userid IS NULL THEN NULL ELSE ''FDUsers'' END AS user_dtn,
                 u.login AS user_summary, l.date, l.useraction, l.partname, l.partcaption,
                 l.statusid, l.status, l.wasstatusid, l.wasstatus, l.note
            FROM sydevo_log l LEFT JOIN users u ON u.id = l.userid
           WHERE l.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

------------------------------------------------------------------------------------------------
-- SydeVo
------------------------------------------------------------------------------------------------

CREATE TABLE sydevo (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    typeex     text NOT NULL
);
CREATE INDEX ON sydevo (documentid);

CREATE FUNCTION sydevoid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'SydeVo', param_filter)
$$;

CREATE FUNCTION sydevoid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'SydeVo', param_documentid)
$$;

CREATE FUNCTION sydevoid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'SydeVo') x
$$;

CREATE FUNCTION sydevoid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION sydevoid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'SydeVo')
$$;

CREATE FUNCTION sydevoid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'SydeVo', param_lockmode)
$$;

CREATE FUNCTION sydevoid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'SydeVo')
$$;

CREATE FUNCTION sydevoid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'SydeVo')
$$;

-- The header; Owner*, StatusName and SAVEACTION are taken and not stored. A new document and a
-- given LOG_NOTE are written to the change log.
CREATE FUNCTION sydevoid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    IF fd_dict_document_save(param_cursession, param_documentid, 'SydeVo', param_created,
                             param_changed, param_name, param_description, param_statusid,
                             param_archived) THEN
        PERFORM fd_dict_sydevo_log(param_cursession, param_documentid, 0, NULL, NULL, param_log_note);
    ELSIF coalesce(param_log_note, '') <> '' THEN
        PERFORM fd_dict_sydevo_log(param_cursession, param_documentid, 5, NULL, NULL, param_log_note);
    END IF;
    RETURN true;
END $$;

-- Rows of the part SydeVo: the view of all rows (<Part>_DefView, reference pickers, IsDBChanged),
-- the rows of one document, the save and the delete of one row.
CREATE VIEW v_sydevo AS
SELECT r.id AS rowid, 'SydeVo'::text AS row_typename, r.typeex AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.typeex
  FROM sydevo r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION sydevo_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_sydevo
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_sydevo', param_filter);
END $$;

CREATE FUNCTION sydevo_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "TypeEx" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SydeVo', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.typeex FROM sydevo r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, SAVEACTION and ParentRowID are taken and not stored; LOG_NOTE and
-- SAVE_PARTCAPTION go to the change log.
CREATE FUNCTION sydevo_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_typeex text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SydeVo', 'w');
    UPDATE sydevo
       SET changed = coalesce(param_changed, localtimestamp), typeex = param_typeex
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO sydevo (id, documentid, created, changed, typeex)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_typeex);
        PERFORM fd_dict_sydevo_log(param_cursession, param_documentid, 1, 'SydeVo', param_save_partcaption, param_log_note);
        RETURN true;
    END IF;
    PERFORM fd_dict_sydevo_log(param_cursession, param_documentid, 2, 'SydeVo', param_save_partcaption, param_log_note);
    RETURN true;
END $$;

CREATE FUNCTION sydevo_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SydeVo', 'w');
    DELETE FROM sydevo WHERE id = param_rowid AND documentid = param_documentid;
    IF FOUND THEN
        PERFORM fd_dict_sydevo_log(param_cursession, param_documentid, 6, 'SydeVo', NULL, NULL);
    END IF;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- SOLMERA
------------------------------------------------------------------------------------------------

CREATE TABLE solmera (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    name       text NOT NULL,
    code       text
);
CREATE INDEX ON solmera (documentid);

CREATE FUNCTION solmeraid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'SOLMERA', param_filter)
$$;

CREATE FUNCTION solmeraid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'SOLMERA', param_documentid)
$$;

CREATE FUNCTION solmeraid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'SOLMERA') x
$$;

CREATE FUNCTION solmeraid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION solmeraid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'SOLMERA')
$$;

CREATE FUNCTION solmeraid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'SOLMERA', param_lockmode)
$$;

CREATE FUNCTION solmeraid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'SOLMERA')
$$;

CREATE FUNCTION solmeraid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'SOLMERA')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION solmeraid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'SOLMERA', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- Rows of the part SOLMERA: the view of all rows (<Part>_DefView, reference pickers, IsDBChanged),
-- the rows of one document, the save and the delete of one row.
CREATE VIEW v_solmera AS
SELECT r.id AS rowid, 'SOLMERA'::text AS row_typename, r.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.name, r.code
  FROM solmera r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION solmera_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_solmera
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_solmera', param_filter);
END $$;

CREATE FUNCTION solmera_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "Name" text, "Code" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SOLMERA', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.name, r.code FROM solmera r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and not
-- stored.
CREATE FUNCTION solmera_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_name text DEFAULT NULL, param_code text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SOLMERA', 'w');
    UPDATE solmera
       SET changed = coalesce(param_changed, localtimestamp), name = param_name, code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO solmera (id, documentid, created, changed, name, code)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_code);
        RETURN true;
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION solmera_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SOLMERA', 'w');
    DELETE FROM solmera WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- GALSANIA
------------------------------------------------------------------------------------------------

CREATE TABLE galsania (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    name       text NOT NULL,
    code       text
);
CREATE INDEX ON galsania (documentid);

CREATE FUNCTION galsaniaid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'GALSANIA', param_filter)
$$;

CREATE FUNCTION galsaniaid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'GALSANIA', param_documentid)
$$;

CREATE FUNCTION galsaniaid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'GALSANIA') x
$$;

CREATE FUNCTION galsaniaid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION galsaniaid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'GALSANIA')
$$;

CREATE FUNCTION galsaniaid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'GALSANIA', param_lockmode)
$$;

CREATE FUNCTION galsaniaid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'GALSANIA')
$$;

CREATE FUNCTION galsaniaid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'GALSANIA')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION galsaniaid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'GALSANIA', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- Rows of the part GALSANIA: the view of all rows (<Part>_DefView, reference pickers, IsDBChanged),
-- the rows of one document, the save and the delete of one row.
CREATE VIEW v_galsania AS
SELECT r.id AS rowid, 'GALSANIA'::text AS row_typename, r.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.name, r.code
  FROM galsania r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION galsania_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_galsania
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_galsania', param_filter);
END $$;

CREATE FUNCTION galsania_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "Name" text, "Code" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALSANIA', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.name, r.code FROM galsania r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and not
-- stored.
CREATE FUNCTION galsania_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_name text DEFAULT NULL, param_code text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALSANIA', 'w');
    UPDATE galsania
       SET changed = coalesce(param_changed, localtimestamp), name = param_name, code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO galsania (id, documentid, created, changed, name, code)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_code);
        RETURN true;
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION galsania_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GALSANIA', 'w');
    DELETE FROM galsania WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- IXRIFEN_DISTRICT_DICT
------------------------------------------------------------------------------------------------

CREATE TABLE ixrifen_district_dict (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    name       text NOT NULL,
    code       text
);
CREATE INDEX ON ixrifen_district_dict (documentid);

CREATE FUNCTION ixrifen_district_dictid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'IXRIFEN_DISTRICT_DICT', param_filter)
$$;

CREATE FUNCTION ixrifen_district_dictid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'IXRIFEN_DISTRICT_DICT', param_documentid)
$$;

CREATE FUNCTION ixrifen_district_dictid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'IXRIFEN_DISTRICT_DICT') x
$$;

CREATE FUNCTION ixrifen_district_dictid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION ixrifen_district_dictid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'IXRIFEN_DISTRICT_DICT')
$$;

CREATE FUNCTION ixrifen_district_dictid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'IXRIFEN_DISTRICT_DICT', param_lockmode)
$$;

CREATE FUNCTION ixrifen_district_dictid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'IXRIFEN_DISTRICT_DICT')
$$;

CREATE FUNCTION ixrifen_district_dictid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'IXRIFEN_DISTRICT_DICT')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION ixrifen_district_dictid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'IXRIFEN_DISTRICT_DICT', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- Rows of the part IXRIFEN_DISTRICT_DICT: the view of all rows (<Part>_DefView, reference pickers, IsDBChanged),
-- the rows of one document, the save and the delete of one row.
CREATE VIEW v_ixrifen_district_dict AS
SELECT r.id AS rowid, 'IXRIFEN_DISTRICT_DICT'::text AS row_typename, r.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.name, r.code
  FROM ixrifen_district_dict r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION ixrifen_district_dict_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_ixrifen_district_dict
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_ixrifen_district_dict', param_filter);
END $$;

CREATE FUNCTION ixrifen_district_dict_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "Name" text, "Code" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'IXRIFEN_DISTRICT_DICT', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.name, r.code FROM ixrifen_district_dict r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and not
-- stored.
CREATE FUNCTION ixrifen_district_dict_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_name text DEFAULT NULL, param_code text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'IXRIFEN_DISTRICT_DICT', 'w');
    UPDATE ixrifen_district_dict
       SET changed = coalesce(param_changed, localtimestamp), name = param_name, code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO ixrifen_district_dict (id, documentid, created, changed, name, code)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_code);
        RETURN true;
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION ixrifen_district_dict_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'IXRIFEN_DISTRICT_DICT', 'w');
    DELETE FROM ixrifen_district_dict WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- IXRIFEN_OWNING_FORM
------------------------------------------------------------------------------------------------

CREATE TABLE ixrifen_owning_form (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    name       text NOT NULL,
    code       text
);
CREATE INDEX ON ixrifen_owning_form (documentid);

CREATE FUNCTION ixrifen_owning_formid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'IXRIFEN_OWNING_FORM', param_filter)
$$;

CREATE FUNCTION ixrifen_owning_formid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'IXRIFEN_OWNING_FORM', param_documentid)
$$;

CREATE FUNCTION ixrifen_owning_formid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'IXRIFEN_OWNING_FORM') x
$$;

CREATE FUNCTION ixrifen_owning_formid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION ixrifen_owning_formid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'IXRIFEN_OWNING_FORM')
$$;

CREATE FUNCTION ixrifen_owning_formid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'IXRIFEN_OWNING_FORM', param_lockmode)
$$;

CREATE FUNCTION ixrifen_owning_formid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'IXRIFEN_OWNING_FORM')
$$;

CREATE FUNCTION ixrifen_owning_formid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'IXRIFEN_OWNING_FORM')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION ixrifen_owning_formid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'IXRIFEN_OWNING_FORM', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- Rows of the part IXRIFEN_OWNING_FORM: the view of all rows (<Part>_DefView, reference pickers, IsDBChanged),
-- the rows of one document, the save and the delete of one row.
CREATE VIEW v_ixrifen_owning_form AS
SELECT r.id AS rowid, 'IXRIFEN_OWNING_FORM'::text AS row_typename, r.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.name, r.code
  FROM ixrifen_owning_form r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION ixrifen_owning_form_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_ixrifen_owning_form
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_ixrifen_owning_form', param_filter);
END $$;

CREATE FUNCTION ixrifen_owning_form_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "Name" text, "Code" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'IXRIFEN_OWNING_FORM', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.name, r.code FROM ixrifen_owning_form r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and not
-- stored.
CREATE FUNCTION ixrifen_owning_form_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_name text DEFAULT NULL, param_code text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'IXRIFEN_OWNING_FORM', 'w');
    UPDATE ixrifen_owning_form
       SET changed = coalesce(param_changed, localtimestamp), name = param_name, code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO ixrifen_owning_form (id, documentid, created, changed, name, code)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_code);
        RETURN true;
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION ixrifen_owning_form_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'IXRIFEN_OWNING_FORM', 'w');
    DELETE FROM ixrifen_owning_form WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- SELTARA
------------------------------------------------------------------------------------------------

CREATE TABLE seltara (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    name       text NOT NULL,
    code       text
);
CREATE INDEX ON seltara (documentid);

CREATE FUNCTION seltaraid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'SELTARA', param_filter)
$$;

CREATE FUNCTION seltaraid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'SELTARA', param_documentid)
$$;

CREATE FUNCTION seltaraid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'SELTARA') x
$$;

CREATE FUNCTION seltaraid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION seltaraid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'SELTARA')
$$;

CREATE FUNCTION seltaraid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'SELTARA', param_lockmode)
$$;

CREATE FUNCTION seltaraid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'SELTARA')
$$;

CREATE FUNCTION seltaraid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'SELTARA')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION seltaraid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'SELTARA', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- Rows of the part SELTARA: the view of all rows (<Part>_DefView, reference pickers, IsDBChanged),
-- the rows of one document, the save and the delete of one row.
CREATE VIEW v_seltara AS
SELECT r.id AS rowid, 'SELTARA'::text AS row_typename, r.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.name, r.code
  FROM seltara r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION seltara_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_seltara
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_seltara', param_filter);
END $$;

CREATE FUNCTION seltara_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "Name" text, "Code" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SELTARA', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.name, r.code FROM seltara r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and not
-- stored.
CREATE FUNCTION seltara_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_name text DEFAULT NULL, param_code text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SELTARA', 'w');
    UPDATE seltara
       SET changed = coalesce(param_changed, localtimestamp), name = param_name, code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO seltara (id, documentid, created, changed, name, code)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_code);
        RETURN true;
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION seltara_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SELTARA', 'w');
    DELETE FROM seltara WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- BRIVETRO
------------------------------------------------------------------------------------------------

CREATE TABLE brivetro (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    name       text NOT NULL,
    code       text
);
CREATE INDEX ON brivetro (documentid);

CREATE FUNCTION brivetroid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'BRIVETRO', param_filter)
$$;

CREATE FUNCTION brivetroid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'BRIVETRO', param_documentid)
$$;

CREATE FUNCTION brivetroid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'BRIVETRO') x
$$;

CREATE FUNCTION brivetroid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION brivetroid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'BRIVETRO')
$$;

CREATE FUNCTION brivetroid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'BRIVETRO', param_lockmode)
$$;

CREATE FUNCTION brivetroid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'BRIVETRO')
$$;

CREATE FUNCTION brivetroid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'BRIVETRO')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION brivetroid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'BRIVETRO', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- Rows of the part BRIVETRO: the view of all rows (<Part>_DefView, reference pickers, IsDBChanged),
-- the rows of one document, the save and the delete of one row.
CREATE VIEW v_brivetro AS
SELECT r.id AS rowid, 'BRIVETRO'::text AS row_typename, r.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.name, r.code
  FROM brivetro r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION brivetro_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_brivetro
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_brivetro', param_filter);
END $$;

CREATE FUNCTION brivetro_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "Name" text, "Code" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRIVETRO', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.name, r.code FROM brivetro r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and not
-- stored.
CREATE FUNCTION brivetro_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_name text DEFAULT NULL, param_code text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRIVETRO', 'w');
    UPDATE brivetro
       SET changed = coalesce(param_changed, localtimestamp), name = param_name, code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO brivetro (id, documentid, created, changed, name, code)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_code);
        RETURN true;
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION brivetro_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'BRIVETRO', 'w');
    DELETE FROM brivetro WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- DRAVOBEX
------------------------------------------------------------------------------------------------

CREATE TABLE dravobex (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    name       text NOT NULL,
    code       text
);
CREATE INDEX ON dravobex (documentid);

CREATE FUNCTION dravobexid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'DRAVOBEX', param_filter)
$$;

CREATE FUNCTION dravobexid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'DRAVOBEX', param_documentid)
$$;

CREATE FUNCTION dravobexid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'DRAVOBEX') x
$$;

CREATE FUNCTION dravobexid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION dravobexid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'DRAVOBEX')
$$;

CREATE FUNCTION dravobexid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'DRAVOBEX', param_lockmode)
$$;

CREATE FUNCTION dravobexid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'DRAVOBEX')
$$;

CREATE FUNCTION dravobexid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'DRAVOBEX')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION dravobexid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'DRAVOBEX', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- Rows of the part DRAVOBEX: the view of all rows (<Part>_DefView, reference pickers, IsDBChanged),
-- the rows of one document, the save and the delete of one row.
CREATE VIEW v_dravobex AS
SELECT r.id AS rowid, 'DRAVOBEX'::text AS row_typename, r.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.name, r.code
  FROM dravobex r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION dravobex_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_dravobex
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_dravobex', param_filter);
END $$;

CREATE FUNCTION dravobex_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "Name" text, "Code" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'DRAVOBEX', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.name, r.code FROM dravobex r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and not
-- stored.
CREATE FUNCTION dravobex_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_name text DEFAULT NULL, param_code text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'DRAVOBEX', 'w');
    UPDATE dravobex
       SET changed = coalesce(param_changed, localtimestamp), name = param_name, code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO dravobex (id, documentid, created, changed, name, code)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_code);
        RETURN true;
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION dravobex_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'DRAVOBEX', 'w');
    DELETE FROM dravobex WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

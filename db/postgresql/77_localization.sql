-- ZalveVel: the localisation FDLocalization in the plainest form of
-- 40_dictionaries.sql: its header functions and its parts FDLocalizationInfo (name, code and the
-- application it localises, a document reference x, x_dtn, x_summary), LocalizeNameSpace (the
-- resource name spaces) and FDLocalizationRow (the entries of a name space, child rows). RowValue
-- (a memo) and TheImage (an image) are read and written by the partial-data calls of
-- 12_partial_data.sql, so their save sends no parameter for them. ResourceType is the
-- enumeration ReourceType (0 text, 1 icon, 2 picture).

------------------------------------------------------------------------------------------------
-- FDLocalization
------------------------------------------------------------------------------------------------
CREATE FUNCTION fdlocalizationid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDLocalization', param_filter)
$$;

CREATE FUNCTION fdlocalizationid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDLocalization', param_documentid)
$$;

CREATE FUNCTION fdlocalizationid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDLocalization') x
$$;

CREATE FUNCTION fdlocalizationid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fdlocalizationid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FDLocalization')
$$;

CREATE FUNCTION fdlocalizationid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FDLocalization', param_lockmode)
$$;

CREATE FUNCTION fdlocalizationid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FDLocalization')
$$;

CREATE FUNCTION fdlocalizationid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'FDLocalization')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fdlocalizationid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FDLocalization', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;


CREATE TABLE fdlocalizationinfo (
    id                    uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid            uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created               timestamp NOT NULL DEFAULT localtimestamp,
    changed               timestamp NOT NULL DEFAULT localtimestamp,
    applicationref        uuid,
    applicationref_dtn    text,
    applicationref_summary text,
    name                  text,
    code                  text
);
CREATE INDEX ON fdlocalizationinfo (documentid);

CREATE TABLE localizenamespace (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    name       text
);
CREATE INDEX ON localizenamespace (documentid);

CREATE TABLE fdlocalizationrow (
    id           uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid   uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid  uuid NOT NULL REFERENCES localizenamespace ON DELETE CASCADE,
    created      timestamp NOT NULL DEFAULT localtimestamp,
    changed      timestamp NOT NULL DEFAULT localtimestamp,
    resourcetype integer NOT NULL DEFAULT 0,
    rowkey       text,
    rowvalue     text,
    theimage     bytea
);
CREATE INDEX ON fdlocalizationrow (documentid);

CREATE FUNCTION fdlocalizationinfo_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp,
               "ApplicationRef" uuid, "ApplicationRef_DTN" text, "ApplicationRef_Summary" text,
               "Name" text, "Code" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDLocalization', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.applicationref, r.applicationref_dtn,
                 r.applicationref_summary, r.name, r.code
            FROM fdlocalizationinfo r WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

CREATE FUNCTION fdlocalizationinfo_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_applicationref uuid DEFAULT NULL,
    param_applicationref_dtn text DEFAULT NULL, param_applicationref_summary text DEFAULT NULL,
    param_name text DEFAULT NULL, param_code text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDLocalization', 'w');
    UPDATE fdlocalizationinfo
       SET changed = coalesce(param_changed, localtimestamp), applicationref = param_applicationref,
           applicationref_dtn = param_applicationref_dtn,
           applicationref_summary = param_applicationref_summary, name = param_name, code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdlocalizationinfo (id, documentid, created, changed, applicationref,
                                        applicationref_dtn, applicationref_summary, name, code)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_applicationref,
                param_applicationref_dtn, param_applicationref_summary, param_name, param_code);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdlocalizationinfo_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDLocalization', 'w');
    DELETE FROM fdlocalizationinfo WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE FUNCTION localizenamespace_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "Name" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDLocalization', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.name
            FROM localizenamespace r WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

CREATE FUNCTION localizenamespace_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_name text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDLocalization', 'w');
    UPDATE localizenamespace SET changed = coalesce(param_changed, localtimestamp), name = param_name
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO localizenamespace (id, documentid, created, changed, name)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION localizenamespace_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDLocalization', 'w');
    DELETE FROM localizenamespace WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- The entries of one name space (PARENTROWID), or of the whole document without it.
CREATE FUNCTION fdlocalizationrow_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "ParentRowID" uuid, "Created" timestamp,
               "Changed" timestamp, "ResourceType" integer, "RowKey" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDLocalization', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.parentrowid, r.created, r.changed, r.resourcetype, r.rowkey
            FROM fdlocalizationrow r
           WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fdlocalizationrow_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_resourcetype integer DEFAULT 0,
    param_rowkey text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDLocalization', 'w');
    UPDATE fdlocalizationrow
       SET changed = coalesce(param_changed, localtimestamp),
           resourcetype = coalesce(param_resourcetype, 0), rowkey = param_rowkey
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdlocalizationrow (id, documentid, parentrowid, created, changed, resourcetype, rowkey)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), coalesce(param_resourcetype, 0), param_rowkey);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdlocalizationrow_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDLocalization', 'w');
    DELETE FROM fdlocalizationrow WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

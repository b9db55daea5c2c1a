-- ZalveVel: the administration document types FDLanguages and FDDBSettings, in the plainest form of
-- 40_dictionaries.sql (same conventions: arguments by name as param_<lower name>, the session
-- checked first, errors "<text>:<code>", the FILTER fragment applied by fd_filter_sql):
--   FDLanguages (part FDLanguage): the languages that the login lists (fdgetlanguages, 00_core.sql)
--     are the rows of the FDLanguages document; its header functions and its row functions;
--   FDDBSettings (part DBSettings): the header and row functions that 00_core.sql and 30_tools.sql
--     do not hold yet.

------------------------------------------------------------------------------------------------
-- FDLanguages
------------------------------------------------------------------------------------------------
CREATE FUNCTION fdlanguagesid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDLanguages', param_filter)
$$;

CREATE FUNCTION fdlanguagesid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDLanguages', param_documentid)
$$;

CREATE FUNCTION fdlanguagesid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDLanguages') x
$$;

CREATE FUNCTION fdlanguagesid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fdlanguagesid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FDLanguages')
$$;

CREATE FUNCTION fdlanguagesid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FDLanguages', param_lockmode)
$$;

CREATE FUNCTION fdlanguagesid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FDLanguages')
$$;

CREATE FUNCTION fdlanguagesid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'FDLanguages')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fdlanguagesid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FDLanguages', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;


-- Rows of the part FDLanguage (table fdlanguage of 00_core.sql).
CREATE VIEW v_fdlanguage AS
SELECT r.id AS rowid, 'FDLanguage'::text AS row_typename, r.fullname AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.shortname, r.fullname, r.systemname
  FROM fdlanguage r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fdlanguage_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdlanguage
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdlanguage', param_filter);
END $$;

CREATE FUNCTION fdlanguage_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp,
               "ShortName" text, "FullName" text, "SystemName" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDLanguages', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.shortname, r.fullname, r.systemname
            FROM fdlanguage r WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION fdlanguage_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_shortname text DEFAULT NULL,
    param_fullname text DEFAULT NULL, param_systemname text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDLanguages', 'w');
    UPDATE fdlanguage
       SET changed = coalesce(param_changed, localtimestamp), shortname = param_shortname,
           fullname = param_fullname, systemname = param_systemname
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdlanguage (id, documentid, created, changed, shortname, fullname, systemname)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_shortname, param_fullname,
                param_systemname);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdlanguage_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDLanguages', 'w');
    DELETE FROM fdlanguage WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDDBSettings
------------------------------------------------------------------------------------------------

CREATE FUNCTION fddbsettingsid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION dbsettings_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDDBSettings', 'w');
    DELETE FROM dbsettings WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- ZalveVel: the generation pack FDGenerationPack in the plainest form of
-- 73_objecttype.sql: its header functions and per part (one table each, named as the part; a
-- sub-part under the row of its parent part in ParentRowID: FDGenGenerators under FDGenPackSettings,
-- FDGPARMList under FDGenInstallers) <Part>_GetRows, _GetData, _Save, _DELETE.
-- Columns: the BLL field names in lower case; FieldString text, FieldEnum integer; a FieldRow <X>
-- is x, x_rtn, x_documentid, x_dtn, x_summary; a GalbeTec <X> is x, x_dtn, x_summary.
-- FDGenPackLibs.Target names a GENERATOR_TARGET row of a GENPACKAGE document by its row id.

------------------------------------------------------------------------------------------------
-- FDGenerationPack
------------------------------------------------------------------------------------------------
CREATE FUNCTION fdgenerationpackid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDGenerationPack', param_filter)
$$;

CREATE FUNCTION fdgenerationpackid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDGenerationPack', param_documentid)
$$;

CREATE FUNCTION fdgenerationpackid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDGenerationPack') x
$$;

CREATE FUNCTION fdgenerationpackid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fdgenerationpackid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FDGenerationPack')
$$;

CREATE FUNCTION fdgenerationpackid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FDGenerationPack', param_lockmode)
$$;

CREATE FUNCTION fdgenerationpackid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FDGenerationPack')
$$;

CREATE FUNCTION fdgenerationpackid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'FDGenerationPack')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fdgenerationpackid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FDGenerationPack', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;


------------------------------------------------------------------------------------------------
-- FDGenPackSettings
------------------------------------------------------------------------------------------------
CREATE TABLE fdgenpacksettings (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid ,
    parenttreerowid uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    name text,
    iscompile integer,
    islocal integer,
    generatetopath text
);
CREATE INDEX ON fdgenpacksettings (documentid);

CREATE FUNCTION fdgenpacksettings_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fdgenpacksettings
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fdgenpacksettings r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fdgenpacksettings_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fdgenpacksettings
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fdgenpacksettings r WHERE r.id = param_rowid), 'FDGenerationPack', 'r');
    RETURN QUERY SELECT * FROM fdgenpacksettings r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION fdgenpacksettings_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_iscompile integer DEFAULT NULL,
    param_islocal integer DEFAULT NULL,
    param_generatetopath text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    UPDATE fdgenpacksettings
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, name = param_name, iscompile = param_iscompile, islocal = param_islocal, generatetopath = param_generatetopath
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdgenpacksettings (id, documentid, parentrowid, parenttreerowid, created, changed, description, name, iscompile, islocal, generatetopath)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_name, param_iscompile, param_islocal, param_generatetopath);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdgenpacksettings_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    DELETE FROM fdgenpacksettings WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDGenGenerators (under FDGenPackSettings)
------------------------------------------------------------------------------------------------
CREATE TABLE fdgengenerators (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES fdgenpacksettings ON DELETE CASCADE,
    parenttreerowid uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    generator integer,
    fullgeneration integer
);
CREATE INDEX ON fdgengenerators (documentid);

CREATE FUNCTION fdgengenerators_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fdgengenerators
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fdgengenerators r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fdgengenerators_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fdgengenerators
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fdgengenerators r WHERE r.id = param_rowid), 'FDGenerationPack', 'r');
    RETURN QUERY SELECT * FROM fdgengenerators r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION fdgengenerators_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_generator integer DEFAULT NULL,
    param_fullgeneration integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    UPDATE fdgengenerators
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, generator = param_generator, fullgeneration = param_fullgeneration
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdgengenerators (id, documentid, parentrowid, parenttreerowid, created, changed, description, generator, fullgeneration)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_generator, param_fullgeneration);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdgengenerators_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    DELETE FROM fdgengenerators WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDGenPackWP
------------------------------------------------------------------------------------------------
CREATE TABLE fdgenpackwp (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid ,
    parenttreerowid uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    wpref uuid,
    wpref_dtn text,
    wpref_summary text
);
CREATE INDEX ON fdgenpackwp (documentid);

CREATE FUNCTION fdgenpackwp_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fdgenpackwp
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fdgenpackwp r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fdgenpackwp_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fdgenpackwp
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fdgenpackwp r WHERE r.id = param_rowid), 'FDGenerationPack', 'r');
    RETURN QUERY SELECT * FROM fdgenpackwp r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION fdgenpackwp_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_wpref uuid DEFAULT NULL,
    param_wpref_dtn text DEFAULT NULL,
    param_wpref_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    UPDATE fdgenpackwp
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, wpref = param_wpref, wpref_dtn = param_wpref_dtn, wpref_summary = param_wpref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdgenpackwp (id, documentid, parentrowid, parenttreerowid, created, changed, description, wpref, wpref_dtn, wpref_summary)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_wpref, param_wpref_dtn, param_wpref_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdgenpackwp_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    DELETE FROM fdgenpackwp WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDGenPackDoc
------------------------------------------------------------------------------------------------
CREATE TABLE fdgenpackdoc (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid ,
    parenttreerowid uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    documentref uuid,
    documentref_dtn text,
    documentref_summary text
);
CREATE INDEX ON fdgenpackdoc (documentid);

CREATE FUNCTION fdgenpackdoc_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fdgenpackdoc
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fdgenpackdoc r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fdgenpackdoc_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fdgenpackdoc
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fdgenpackdoc r WHERE r.id = param_rowid), 'FDGenerationPack', 'r');
    RETURN QUERY SELECT * FROM fdgenpackdoc r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION fdgenpackdoc_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_documentref uuid DEFAULT NULL,
    param_documentref_dtn text DEFAULT NULL,
    param_documentref_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    UPDATE fdgenpackdoc
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, documentref = param_documentref, documentref_dtn = param_documentref_dtn, documentref_summary = param_documentref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdgenpackdoc (id, documentid, parentrowid, parenttreerowid, created, changed, description, documentref, documentref_dtn, documentref_summary)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_documentref, param_documentref_dtn, param_documentref_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdgenpackdoc_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    DELETE FROM fdgenpackdoc WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDGen_FDApp
------------------------------------------------------------------------------------------------
CREATE TABLE fdgen_fdapp (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid ,
    parenttreerowid uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    fdappref uuid,
    fdappref_dtn text,
    fdappref_summary text
);
CREATE INDEX ON fdgen_fdapp (documentid);

CREATE FUNCTION fdgen_fdapp_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fdgen_fdapp
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fdgen_fdapp r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fdgen_fdapp_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fdgen_fdapp
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fdgen_fdapp r WHERE r.id = param_rowid), 'FDGenerationPack', 'r');
    RETURN QUERY SELECT * FROM fdgen_fdapp r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION fdgen_fdapp_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_fdappref uuid DEFAULT NULL,
    param_fdappref_dtn text DEFAULT NULL,
    param_fdappref_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    UPDATE fdgen_fdapp
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, fdappref = param_fdappref, fdappref_dtn = param_fdappref_dtn, fdappref_summary = param_fdappref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdgen_fdapp (id, documentid, parentrowid, parenttreerowid, created, changed, description, fdappref, fdappref_dtn, fdappref_summary)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_fdappref, param_fdappref_dtn, param_fdappref_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdgen_fdapp_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    DELETE FROM fdgen_fdapp WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDGenInstallers
------------------------------------------------------------------------------------------------
CREATE TABLE fdgeninstallers (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid ,
    parenttreerowid uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    name text,
    installercode text,
    installdb text,
    appversion text,
    publisher text,
    url text
);
CREATE INDEX ON fdgeninstallers (documentid);

CREATE FUNCTION fdgeninstallers_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fdgeninstallers
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fdgeninstallers r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fdgeninstallers_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fdgeninstallers
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fdgeninstallers r WHERE r.id = param_rowid), 'FDGenerationPack', 'r');
    RETURN QUERY SELECT * FROM fdgeninstallers r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION fdgeninstallers_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_installercode text DEFAULT NULL,
    param_installdb text DEFAULT NULL,
    param_appversion text DEFAULT NULL,
    param_publisher text DEFAULT NULL,
    param_url text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    UPDATE fdgeninstallers
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, name = param_name, installercode = param_installercode, installdb = param_installdb, appversion = param_appversion, publisher = param_publisher, url = param_url
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdgeninstallers (id, documentid, parentrowid, parenttreerowid, created, changed, description, name, installercode, installdb, appversion, publisher, url)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_name, param_installercode, param_installdb, param_appversion, param_publisher, param_url);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdgeninstallers_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    DELETE FROM fdgeninstallers WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDGPARMList (under FDGenInstallers)
------------------------------------------------------------------------------------------------
CREATE TABLE fdgparmlist (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES fdgeninstallers ON DELETE CASCADE,
    parenttreerowid uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    wpref uuid,
    wpref_dtn text,
    wpref_summary text,
    iscrateshortcut integer
);
CREATE INDEX ON fdgparmlist (documentid);

CREATE FUNCTION fdgparmlist_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fdgparmlist
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fdgparmlist r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fdgparmlist_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fdgparmlist
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fdgparmlist r WHERE r.id = param_rowid), 'FDGenerationPack', 'r');
    RETURN QUERY SELECT * FROM fdgparmlist r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION fdgparmlist_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_wpref uuid DEFAULT NULL,
    param_wpref_dtn text DEFAULT NULL,
    param_wpref_summary text DEFAULT NULL,
    param_iscrateshortcut integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    UPDATE fdgparmlist
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, wpref = param_wpref, wpref_dtn = param_wpref_dtn, wpref_summary = param_wpref_summary, iscrateshortcut = param_iscrateshortcut
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdgparmlist (id, documentid, parentrowid, parenttreerowid, created, changed, description, wpref, wpref_dtn, wpref_summary, iscrateshortcut)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_wpref, param_wpref_dtn, param_wpref_summary, param_iscrateshortcut);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdgparmlist_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    DELETE FROM fdgparmlist WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDGenPackLibs
------------------------------------------------------------------------------------------------
CREATE TABLE fdgenpacklibs (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid ,
    parenttreerowid uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    target uuid,
    target_rtn text,
    target_documentid uuid,
    target_dtn text,
    target_summary text,
    assemblyname text
);
CREATE INDEX ON fdgenpacklibs (documentid);

CREATE FUNCTION fdgenpacklibs_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fdgenpacklibs
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fdgenpacklibs r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fdgenpacklibs_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fdgenpacklibs
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fdgenpacklibs r WHERE r.id = param_rowid), 'FDGenerationPack', 'r');
    RETURN QUERY SELECT * FROM fdgenpacklibs r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION fdgenpacklibs_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_target uuid DEFAULT NULL,
    param_target_rtn text DEFAULT NULL,
    param_target_documentid uuid DEFAULT NULL,
    param_target_dtn text DEFAULT NULL,
    param_target_summary text DEFAULT NULL,
    param_assemblyname text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    UPDATE fdgenpacklibs
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, target = param_target, target_rtn = param_target_rtn, target_documentid = param_target_documentid, target_dtn = param_target_dtn, target_summary = param_target_summary, assemblyname = param_assemblyname
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdgenpacklibs (id, documentid, parentrowid, parenttreerowid, created, changed, description, target, target_rtn, target_documentid, target_dtn, target_summary, assemblyname)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_target, param_target_rtn, param_target_documentid, param_target_dtn, param_target_summary, param_assemblyname);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdgenpacklibs_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    DELETE FROM fdgenpacklibs WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDGenDocToDB
------------------------------------------------------------------------------------------------
CREATE TABLE fdgendoctodb (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid ,
    parenttreerowid uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    documentref uuid,
    documentref_dtn text,
    documentref_summary text
);
CREATE INDEX ON fdgendoctodb (documentid);

CREATE FUNCTION fdgendoctodb_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fdgendoctodb
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fdgendoctodb r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fdgendoctodb_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fdgendoctodb
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fdgendoctodb r WHERE r.id = param_rowid), 'FDGenerationPack', 'r');
    RETURN QUERY SELECT * FROM fdgendoctodb r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION fdgendoctodb_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_documentref uuid DEFAULT NULL,
    param_documentref_dtn text DEFAULT NULL,
    param_documentref_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    UPDATE fdgendoctodb
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, documentref = param_documentref, documentref_dtn = param_documentref_dtn, documentref_summary = param_documentref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdgendoctodb (id, documentid, parentrowid, parenttreerowid, created, changed, description, documentref, documentref_dtn, documentref_summary)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_documentref, param_documentref_dtn, param_documentref_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdgendoctodb_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    DELETE FROM fdgendoctodb WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDGenPackAPP
------------------------------------------------------------------------------------------------
CREATE TABLE fdgenpackapp (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid ,
    parenttreerowid uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    fdappref uuid,
    fdappref_dtn text,
    fdappref_summary text
);
CREATE INDEX ON fdgenpackapp (documentid);

CREATE FUNCTION fdgenpackapp_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fdgenpackapp
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fdgenpackapp r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fdgenpackapp_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fdgenpackapp
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fdgenpackapp r WHERE r.id = param_rowid), 'FDGenerationPack', 'r');
    RETURN QUERY SELECT * FROM fdgenpackapp r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION fdgenpackapp_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_fdappref uuid DEFAULT NULL,
    param_fdappref_dtn text DEFAULT NULL,
    param_fdappref_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    UPDATE fdgenpackapp
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, fdappref = param_fdappref, fdappref_dtn = param_fdappref_dtn, fdappref_summary = param_fdappref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdgenpackapp (id, documentid, parentrowid, parenttreerowid, created, changed, description, fdappref, fdappref_dtn, fdappref_summary)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_fdappref, param_fdappref_dtn, param_fdappref_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdgenpackapp_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDGenerationPack', 'w');
    DELETE FROM fdgenpackapp WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

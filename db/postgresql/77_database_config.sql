-- ZalveVel: the database configuration FDDataBaseConfig in the plainest form of
-- 40_dictionaries.sql: its header functions; its parts FDDataBaseConfig (the configuration's name
-- and note), FDDBCWorkPlaces (the workplaces' installers, table of 00_core.sql) and FDDBCHostedTypes
-- (the types a workplace hosts, child rows of a workplace). The installer file of a workplace
-- (FieldFile InstallFile, which the action DBSFileAdd reads) keeps its name in installfile, sent as
-- INSTALLFILE_FN, and its bytes in installfile_data, written and read by the partial-data calls of
-- 12_partial_data.sql; the memo Sign is read and written by those calls too. CryptoRef is a
-- document reference (x, x_dtn, x_summary).

------------------------------------------------------------------------------------------------
-- FDDataBaseConfig
------------------------------------------------------------------------------------------------
CREATE FUNCTION fddatabaseconfigid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDDataBaseConfig', param_filter)
$$;

CREATE FUNCTION fddatabaseconfigid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDDataBaseConfig', param_documentid)
$$;

CREATE FUNCTION fddatabaseconfigid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDDataBaseConfig') x
$$;

CREATE FUNCTION fddatabaseconfigid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fddatabaseconfigid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FDDataBaseConfig')
$$;

CREATE FUNCTION fddatabaseconfigid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FDDataBaseConfig', param_lockmode)
$$;

CREATE FUNCTION fddatabaseconfigid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FDDataBaseConfig')
$$;

CREATE FUNCTION fddatabaseconfigid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'FDDataBaseConfig')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fddatabaseconfigid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FDDataBaseConfig', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;


CREATE TABLE fddatabaseconfig (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    name       text,
    naote      text
);
CREATE INDEX ON fddatabaseconfig (documentid);

ALTER TABLE fddbcworkplaces
    ADD COLUMN installfile       text,
    ADD COLUMN installfile_data  bytea,
    ADD COLUMN sign              text,
    ADD COLUMN cryptoref         uuid,
    ADD COLUMN cryptoref_dtn     text,
    ADD COLUMN cryptoref_summary text;

CREATE TABLE fddbchostedtypes (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid NOT NULL REFERENCES fddbcworkplaces ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    name        text,
    code        text,
    otid        uuid
);
CREATE INDEX ON fddbchostedtypes (documentid);

CREATE FUNCTION fddatabaseconfig_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp,
               "Name" text, "Naote" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDDataBaseConfig', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.name, r.naote
            FROM fddatabaseconfig r WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

CREATE FUNCTION fddatabaseconfig_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_name text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDDataBaseConfig', 'w');
    UPDATE fddatabaseconfig SET changed = coalesce(param_changed, localtimestamp), name = param_name
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fddatabaseconfig (id, documentid, created, changed, name)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fddatabaseconfig_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDDataBaseConfig', 'w');
    DELETE FROM fddatabaseconfig WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE FUNCTION fddbcworkplaces_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp,
               "Name" text, "Code" text, "AWPID" uuid, "MajorVersion" integer,
               "MinorVersion" integer, "BuildNumber" integer, "Revision" integer,
               "InstallFile" text, "Sign" text, "CryptoRef" uuid, "CryptoRef_DTN" text,
               "CryptoRef_Summary" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDDataBaseConfig', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.name, r.code, r.awpid, r.majorversion,
                 r.minorversion, r.buildnumber, r.revision, r.installfile, r.sign, r.cryptoref,
                 r.cryptoref_dtn, r.cryptoref_summary
            FROM fddbcworkplaces r WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

-- One workplace, inserted for a new RowID, else updated; the file name comes as INSTALLFILE_FN.
CREATE FUNCTION fddbcworkplaces_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_name text DEFAULT NULL, param_code text DEFAULT NULL,
    param_awpid uuid DEFAULT NULL, param_majorversion integer DEFAULT 0,
    param_minorversion integer DEFAULT 0, param_buildnumber integer DEFAULT 0,
    param_revision integer DEFAULT 0, param_installfile_fn text DEFAULT NULL,
    param_cryptoref uuid DEFAULT NULL, param_cryptoref_dtn text DEFAULT NULL,
    param_cryptoref_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDDataBaseConfig', 'w');
    UPDATE fddbcworkplaces
       SET changed = coalesce(param_changed, localtimestamp), name = param_name, code = param_code,
           awpid = coalesce(param_awpid, '00000000-0000-0000-0000-000000000000'),
           majorversion = coalesce(param_majorversion, 0), minorversion = coalesce(param_minorversion, 0),
           buildnumber = coalesce(param_buildnumber, 0), revision = coalesce(param_revision, 0),
           installfile = param_installfile_fn, cryptoref = param_cryptoref,
           cryptoref_dtn = param_cryptoref_dtn, cryptoref_summary = param_cryptoref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fddbcworkplaces (id, documentid, created, changed, name, code, awpid,
                                     majorversion, minorversion, buildnumber, revision,
                                     installfile, cryptoref, cryptoref_dtn, cryptoref_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_code,
                coalesce(param_awpid, '00000000-0000-0000-0000-000000000000'),
                coalesce(param_majorversion, 0), coalesce(param_minorversion, 0),
                coalesce(param_buildnumber, 0), coalesce(param_revision, 0), param_installfile_fn,
                param_cryptoref, param_cryptoref_dtn, param_cryptoref_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fddbcworkplaces_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDDataBaseConfig', 'w');
    DELETE FROM fddbcworkplaces WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- The hosted types of one workplace (PARENTROWID), or of the whole document without it.
CREATE FUNCTION fddbchostedtypes_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "ParentRowID" uuid, "Created" timestamp,
               "Changed" timestamp, "Name" text, "Code" text, "OTID" uuid)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDDataBaseConfig', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.parentrowid, r.created, r.changed, r.name, r.code, r.otid
            FROM fddbchostedtypes r
           WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fddbchostedtypes_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_name text DEFAULT NULL, param_code text DEFAULT NULL,
    param_otid uuid DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDDataBaseConfig', 'w');
    UPDATE fddbchostedtypes
       SET changed = coalesce(param_changed, localtimestamp), name = param_name, code = param_code,
           otid = param_otid
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fddbchostedtypes (id, documentid, parentrowid, created, changed, name, code, otid)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_code, param_otid);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fddbchostedtypes_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDDataBaseConfig', 'w');
    DELETE FROM fddbchostedtypes WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- ZalveVel: the generation package GENPACKAGE in the plainest form of 40_dictionaries.sql:
-- its header functions and its parts GENPACKAGE (the header row, no fields of its own),
-- GENERATOR_TARGET (the generator targets; TargetType, GeneratorStyle and TheDevelopmentEnv are
-- enumerations) and the rows of a target: GENREFERENCE, GENCONTROLS and GENMANUALCODE (its Code
-- a memo, read and written by the partial-data calls of 12_partial_data.sql).

------------------------------------------------------------------------------------------------
-- GENPACKAGE
------------------------------------------------------------------------------------------------
CREATE FUNCTION genpackageid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'GENPACKAGE', param_filter)
$$;

CREATE FUNCTION genpackageid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'GENPACKAGE', param_documentid)
$$;

CREATE FUNCTION genpackageid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'GENPACKAGE') x
$$;

CREATE FUNCTION genpackageid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION genpackageid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'GENPACKAGE')
$$;

CREATE FUNCTION genpackageid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'GENPACKAGE', param_lockmode)
$$;

CREATE FUNCTION genpackageid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'GENPACKAGE')
$$;

CREATE FUNCTION genpackageid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'GENPACKAGE')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION genpackageid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'GENPACKAGE', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

CREATE TABLE genpackage (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp
);
CREATE INDEX ON genpackage (documentid);

CREATE FUNCTION genpackage_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL,
    param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GENPACKAGE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed
            FROM genpackage r
           WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

CREATE FUNCTION genpackage_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GENPACKAGE', 'w');
    UPDATE genpackage
       SET changed = coalesce(param_changed, localtimestamp)
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO genpackage (id, documentid, created, changed)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp));
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION genpackage_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GENPACKAGE', 'w');
    DELETE FROM genpackage WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE TABLE generator_target (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    name            text,
    targettype      integer,
    queuename       text,
    generatorprogid text,
    generatorstyle  integer,
    thedevelopmentenv integer
);
CREATE INDEX ON generator_target (documentid);

CREATE FUNCTION generator_target_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL,
    param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "Name" text, "TargetType" integer, "QueueName" text, "GeneratorProgID" text, "GeneratorStyle" integer, "TheDevelopmentEnv" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GENPACKAGE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.name, r.targettype, r.queuename, r.generatorprogid, r.generatorstyle, r.thedevelopmentenv
            FROM generator_target r
           WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

CREATE FUNCTION generator_target_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL, param_name text DEFAULT NULL, param_targettype integer DEFAULT NULL, param_queuename text DEFAULT NULL, param_generatorprogid text DEFAULT NULL, param_generatorstyle integer DEFAULT NULL, param_thedevelopmentenv integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GENPACKAGE', 'w');
    UPDATE generator_target
       SET changed = coalesce(param_changed, localtimestamp), name = param_name, targettype = param_targettype, queuename = param_queuename, generatorprogid = param_generatorprogid, generatorstyle = param_generatorstyle, thedevelopmentenv = param_thedevelopmentenv
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO generator_target (id, documentid, created, changed, name, targettype, queuename, generatorprogid, generatorstyle, thedevelopmentenv)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_targettype, param_queuename, param_generatorprogid, param_generatorstyle, param_thedevelopmentenv);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION generator_target_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GENPACKAGE', 'w');
    DELETE FROM generator_target WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- The targets as the platform choosers list them (a part menu's or UI event's «Целевая платформа»).
CREATE VIEW v_generator_target AS
SELECT r.id AS rowid, 'GENERATOR_TARGET'::text AS row_typename, r.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.name, r.targettype, r.queuename, r.generatorprogid,
       r.generatorstyle, r.thedevelopmentenv
  FROM generator_target r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION generator_target_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_generator_target
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_generator_target', param_filter);
END $$;

CREATE TABLE genreference (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid NOT NULL REFERENCES generator_target ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    name            text,
    refclassid      text,
    versionmajor    integer,
    versionminor    integer
);
CREATE INDEX ON genreference (documentid);

CREATE FUNCTION genreference_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL,
    param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "ParentRowID" uuid, "Created" timestamp, "Changed" timestamp, "Name" text, "RefClassID" text, "VersionMajor" integer, "VersionMinor" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GENPACKAGE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.parentrowid, r.created, r.changed, r.name, r.refclassid, r.versionmajor, r.versionminor
            FROM genreference r
           WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION genreference_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL, param_name text DEFAULT NULL, param_refclassid text DEFAULT NULL, param_versionmajor integer DEFAULT NULL, param_versionminor integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GENPACKAGE', 'w');
    UPDATE genreference
       SET changed = coalesce(param_changed, localtimestamp), name = param_name, refclassid = param_refclassid, versionmajor = param_versionmajor, versionminor = param_versionminor
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO genreference (id, documentid, parentrowid, created, changed, name, refclassid, versionmajor, versionminor)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_refclassid, param_versionmajor, param_versionminor);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION genreference_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GENPACKAGE', 'w');
    DELETE FROM genreference WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE TABLE gencontrols (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid NOT NULL REFERENCES generator_target ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    controlprogid   text,
    controlclassid  text,
    versionmajor    integer,
    versionminor    integer
);
CREATE INDEX ON gencontrols (documentid);

CREATE FUNCTION gencontrols_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL,
    param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "ParentRowID" uuid, "Created" timestamp, "Changed" timestamp, "ControlProgID" text, "ControlClassID" text, "VersionMajor" integer, "VersionMinor" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GENPACKAGE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.parentrowid, r.created, r.changed, r.controlprogid, r.controlclassid, r.versionmajor, r.versionminor
            FROM gencontrols r
           WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION gencontrols_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL, param_controlprogid text DEFAULT NULL, param_controlclassid text DEFAULT NULL, param_versionmajor integer DEFAULT NULL, param_versionminor integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GENPACKAGE', 'w');
    UPDATE gencontrols
       SET changed = coalesce(param_changed, localtimestamp), controlprogid = param_controlprogid, controlclassid = param_controlclassid, versionmajor = param_versionmajor, versionminor = param_versionminor
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO gencontrols (id, documentid, parentrowid, created, changed, controlprogid, controlclassid, versionmajor, versionminor)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_controlprogid, param_controlclassid, param_versionmajor, param_versionminor);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION gencontrols_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GENPACKAGE', 'w');
    DELETE FROM gencontrols WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE TABLE genmanualcode (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid NOT NULL REFERENCES generator_target ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    name            text,
    the_alias       text,
    code            text
);
CREATE INDEX ON genmanualcode (documentid);

CREATE FUNCTION genmanualcode_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL,
    param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "ParentRowID" uuid, "Created" timestamp, "Changed" timestamp, "Name" text, "the_Alias" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GENPACKAGE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.parentrowid, r.created, r.changed, r.name, r.the_alias
            FROM genmanualcode r
           WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION genmanualcode_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL, param_name text DEFAULT NULL, param_the_alias text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GENPACKAGE', 'w');
    UPDATE genmanualcode
       SET changed = coalesce(param_changed, localtimestamp), name = param_name, the_alias = param_the_alias
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO genmanualcode (id, documentid, parentrowid, created, changed, name, the_alias)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_the_alias);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION genmanualcode_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'GENPACKAGE', 'w');
    DELETE FROM genmanualcode WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

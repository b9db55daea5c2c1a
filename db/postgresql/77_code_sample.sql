-- ZalveVel: the code samples FDCodeSample in the plainest form of 40_dictionaries.sql:
-- its header functions and its parts FDCodeSampleTree (a tree of topics: ParentTreeRowID is the
-- parent topic), FDCodeSampleCode (the samples of a topic, child rows) and FDCodeSampleCodeComment
-- (the comments of a sample, child rows). The localised fields are read and written by the
-- partial-data calls of 12_partial_data.sql: the memos TheDescription, TheCode and CodeComment by
-- the text calls, the names by the binary calls in name_data beside the plain name that the save
-- sends.

------------------------------------------------------------------------------------------------
-- FDCodeSample
------------------------------------------------------------------------------------------------
CREATE FUNCTION fdcodesampleid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDCodeSample', param_filter)
$$;

CREATE FUNCTION fdcodesampleid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDCodeSample', param_documentid)
$$;

CREATE FUNCTION fdcodesampleid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDCodeSample') x
$$;

CREATE FUNCTION fdcodesampleid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fdcodesampleid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FDCodeSample')
$$;

CREATE FUNCTION fdcodesampleid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FDCodeSample', param_lockmode)
$$;

CREATE FUNCTION fdcodesampleid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FDCodeSample')
$$;

CREATE FUNCTION fdcodesampleid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'FDCodeSample')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fdcodesampleid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FDCodeSample', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;


CREATE TABLE fdcodesampletree (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parenttreerowid uuid,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    sequence        integer,
    name            text,
    name_data       bytea,
    platform        integer,
    thedescription  text
);
CREATE INDEX ON fdcodesampletree (documentid);

CREATE TABLE fdcodesamplecode (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid NOT NULL REFERENCES fdcodesampletree ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    sequence    integer,
    name        text,
    name_data   bytea,
    thecode     text
);
CREATE INDEX ON fdcodesamplecode (documentid);

CREATE TABLE fdcodesamplecodecomment (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid NOT NULL REFERENCES fdcodesamplecode ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    codecomment text
);
CREATE INDEX ON fdcodesamplecodecomment (documentid);

-- The topics under one topic (PARENTTREEROWID), the top ones for none.
CREATE FUNCTION fdcodesampletree_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL,
    param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "ParentTreeRowID" uuid, "Created" timestamp,
               "Changed" timestamp, "Sequence" integer, "Name" text, "Platform" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDCodeSample', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.parenttreerowid, r.created, r.changed, r.sequence, r.name, r.platform
            FROM fdcodesampletree r
           WHERE r.documentid = $1
             AND coalesce(r.parenttreerowid, ''00000000-0000-0000-0000-000000000000'')
                 = coalesce($2, ''00000000-0000-0000-0000-000000000000'')) t', param_filter)
        USING param_documentid, param_parenttreerowid;
END $$;

CREATE FUNCTION fdcodesampletree_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_name text DEFAULT NULL,
    param_platform integer DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDCodeSample', 'w');
    UPDATE fdcodesampletree
       SET changed = coalesce(param_changed, localtimestamp),
           parenttreerowid = nullif(param_parenttreerowid, '00000000-0000-0000-0000-000000000000'),
           sequence = param_sequence, name = param_name, platform = param_platform
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdcodesampletree (id, documentid, parenttreerowid, created, changed, sequence, name, platform)
        VALUES (param_rowid, param_documentid,
                nullif(param_parenttreerowid, '00000000-0000-0000-0000-000000000000'),
                coalesce(param_created, localtimestamp), coalesce(param_changed, localtimestamp),
                param_sequence, param_name, param_platform);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdcodesampletree_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDCodeSample', 'w');
    DELETE FROM fdcodesampletree WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- The samples of one topic (PARENTROWID), or of the whole document without it.
CREATE FUNCTION fdcodesamplecode_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL,
    param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "ParentRowID" uuid, "Created" timestamp,
               "Changed" timestamp, "Sequence" integer, "Name" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDCodeSample', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.parentrowid, r.created, r.changed, r.sequence, r.name
            FROM fdcodesamplecode r
           WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fdcodesamplecode_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_name text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDCodeSample', 'w');
    UPDATE fdcodesamplecode
       SET changed = coalesce(param_changed, localtimestamp), sequence = param_sequence, name = param_name
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdcodesamplecode (id, documentid, parentrowid, created, changed, sequence, name)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_name);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdcodesamplecode_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDCodeSample', 'w');
    DELETE FROM fdcodesamplecode WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- The comments of one sample (PARENTROWID), or of the whole document without it.
CREATE FUNCTION fdcodesamplecodecomment_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL,
    param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "ParentRowID" uuid, "Created" timestamp,
               "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDCodeSample', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.parentrowid, r.created, r.changed
            FROM fdcodesamplecodecomment r
           WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fdcodesamplecodecomment_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDCodeSample', 'w');
    UPDATE fdcodesamplecodecomment SET changed = coalesce(param_changed, localtimestamp)
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdcodesamplecodecomment (id, documentid, parentrowid, created, changed)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp));
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdcodesamplecodecomment_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDCodeSample', 'w');
    DELETE FROM fdcodesamplecodecomment WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- ZalveVel: the libraries FDLIBs in the plainest form of 40_dictionaries.sql:
-- its header functions and its parts FDLIBs (the libraries: a sequence, a system name, a localised
-- caption, the assembly and class, the type LIBTypeRef, a row of STDAppSrvRef) and FDLIBs_Platforms
-- (the platforms of a library, child rows: the target Target, a row of GENPACKAGE, the assembly and
-- class, the library file's name HashName). The memos ClassConfig and HashData (the library file's
-- content) are read and written by the text calls of 12_partial_data.sql, the caption by the binary
-- calls in caption_data beside the plain caption that the save sends.

------------------------------------------------------------------------------------------------
-- FDLIBs
------------------------------------------------------------------------------------------------
CREATE FUNCTION fdlibsid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDLIBs', param_filter)
$$;

CREATE FUNCTION fdlibsid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDLIBs', param_documentid)
$$;

CREATE FUNCTION fdlibsid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDLIBs') x
$$;

CREATE FUNCTION fdlibsid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fdlibsid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FDLIBs')
$$;

CREATE FUNCTION fdlibsid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FDLIBs', param_lockmode)
$$;

CREATE FUNCTION fdlibsid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FDLIBs')
$$;

CREATE FUNCTION fdlibsid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'FDLIBs')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fdlibsid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FDLIBs', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

CREATE TABLE fdlibs (
    id                   uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid           uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created              timestamp NOT NULL DEFAULT localtimestamp,
    changed              timestamp NOT NULL DEFAULT localtimestamp,
    sequence             integer,
    name                 text,
    caption              text,
    caption_data         bytea,
    assemblyname         text,
    classname            text,
    classconfig          text,
    libtyperef           uuid,
    libtyperef_rtn       text,
    libtyperef_documentid uuid,
    libtyperef_dtn       text,
    libtyperef_summary   text
);
CREATE INDEX ON fdlibs (documentid);

CREATE TABLE fdlibs_platforms (
    id                uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid        uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid       uuid NOT NULL REFERENCES fdlibs ON DELETE CASCADE,
    created           timestamp NOT NULL DEFAULT localtimestamp,
    changed           timestamp NOT NULL DEFAULT localtimestamp,
    target            uuid,
    target_rtn        text,
    target_documentid uuid,
    target_dtn        text,
    target_summary    text,
    assemblyname      text,
    classname         text,
    classconfig       text,
    hashname          text,
    hashdata          text
);
CREATE INDEX ON fdlibs_platforms (documentid);

CREATE FUNCTION fdlibs_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp,
               "Sequence" integer, "Name" text, "Caption" text, "AssemblyName" text, "ClassName" text,
               "LIBTypeRef" uuid, "LIBTypeRef_RTN" text, "LIBTypeRef_DocumentID" uuid,
               "LIBTypeRef_DTN" text, "LIBTypeRef_Summary" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDLIBs', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.sequence, r.name, r.caption, r.assemblyname,
                 r.classname, r.libtyperef, r.libtyperef_rtn, r.libtyperef_documentid, r.libtyperef_dtn,
                 r.libtyperef_summary
            FROM fdlibs r WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

CREATE FUNCTION fdlibs_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_name text DEFAULT NULL, param_caption text DEFAULT NULL,
    param_assemblyname text DEFAULT NULL, param_classname text DEFAULT NULL,
    param_libtyperef uuid DEFAULT NULL, param_libtyperef_rtn text DEFAULT NULL,
    param_libtyperef_documentid uuid DEFAULT NULL, param_libtyperef_dtn text DEFAULT NULL,
    param_libtyperef_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDLIBs', 'w');
    UPDATE fdlibs
       SET changed = coalesce(param_changed, localtimestamp), sequence = param_sequence,
           name = param_name, caption = param_caption, assemblyname = param_assemblyname,
           classname = param_classname, libtyperef = param_libtyperef,
           libtyperef_rtn = param_libtyperef_rtn, libtyperef_documentid = param_libtyperef_documentid,
           libtyperef_dtn = param_libtyperef_dtn, libtyperef_summary = param_libtyperef_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdlibs (id, documentid, created, changed, sequence, name, caption, assemblyname,
                            classname, libtyperef, libtyperef_rtn, libtyperef_documentid,
                            libtyperef_dtn, libtyperef_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_name, param_caption,
                param_assemblyname, param_classname, param_libtyperef, param_libtyperef_rtn,
                param_libtyperef_documentid, param_libtyperef_dtn, param_libtyperef_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdlibs_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDLIBs', 'w');
    DELETE FROM fdlibs WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- The platforms of one library (PARENTROWID), or of the whole document without it.
CREATE FUNCTION fdlibs_platforms_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "ParentRowID" uuid, "Created" timestamp,
               "Changed" timestamp, "Target" uuid, "Target_RTN" text, "Target_DocumentID" uuid,
               "Target_DTN" text, "Target_Summary" text, "AssemblyName" text, "ClassName" text,
               "HashName" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDLIBs', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.parentrowid, r.created, r.changed, r.target, r.target_rtn,
                 r.target_documentid, r.target_dtn, r.target_summary, r.assemblyname, r.classname,
                 r.hashname
            FROM fdlibs_platforms r
           WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fdlibs_platforms_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_target uuid DEFAULT NULL,
    param_target_rtn text DEFAULT NULL, param_target_documentid uuid DEFAULT NULL,
    param_target_dtn text DEFAULT NULL, param_target_summary text DEFAULT NULL,
    param_assemblyname text DEFAULT NULL, param_classname text DEFAULT NULL,
    param_hashname text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDLIBs', 'w');
    UPDATE fdlibs_platforms
       SET changed = coalesce(param_changed, localtimestamp), target = param_target,
           target_rtn = param_target_rtn, target_documentid = param_target_documentid,
           target_dtn = param_target_dtn, target_summary = param_target_summary,
           assemblyname = param_assemblyname, classname = param_classname, hashname = param_hashname
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdlibs_platforms (id, documentid, parentrowid, created, changed, target, target_rtn,
                                      target_documentid, target_dtn, target_summary, assemblyname,
                                      classname, hashname)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_target, param_target_rtn,
                param_target_documentid, param_target_dtn, param_target_summary, param_assemblyname,
                param_classname, param_hashname);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdlibs_platforms_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDLIBs', 'w');
    DELETE FROM fdlibs_platforms WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

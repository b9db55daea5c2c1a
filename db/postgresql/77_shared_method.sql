-- ZalveVel: the shared method SHAREDMETHOD in the plainest form of 40_dictionaries.sql:
-- its header functions and its parts SCRIPT (a script, Target a row reference to a generator
-- target of GENPACKAGE; Code a memo, read and written by the partial-data calls of
-- 12_partial_data.sql) and PARAMETERS (the parameters of a script, child rows). A row reference
-- <X> is x (row id), x_rtn, x_documentid, x_dtn, x_summary, as FieldRow sends and reads it.

------------------------------------------------------------------------------------------------
-- SHAREDMETHOD
------------------------------------------------------------------------------------------------
CREATE FUNCTION sharedmethodid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'SHAREDMETHOD', param_filter)
$$;

CREATE FUNCTION sharedmethodid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'SHAREDMETHOD', param_documentid)
$$;

CREATE FUNCTION sharedmethodid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'SHAREDMETHOD') x
$$;

CREATE FUNCTION sharedmethodid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION sharedmethodid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'SHAREDMETHOD')
$$;

CREATE FUNCTION sharedmethodid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'SHAREDMETHOD', param_lockmode)
$$;

CREATE FUNCTION sharedmethodid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'SHAREDMETHOD')
$$;

CREATE FUNCTION sharedmethodid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'SHAREDMETHOD')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION sharedmethodid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'SHAREDMETHOD', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;


CREATE TABLE script (
    id                 uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid         uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created            timestamp NOT NULL DEFAULT localtimestamp,
    changed            timestamp NOT NULL DEFAULT localtimestamp,
    target uuid, target_rtn text, target_documentid uuid, target_dtn text, target_summary text,
    code               text
);
CREATE INDEX ON script (documentid);

CREATE TABLE parameters (
    id            uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid    uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid   uuid NOT NULL REFERENCES script ON DELETE CASCADE,
    created       timestamp NOT NULL DEFAULT localtimestamp,
    changed       timestamp NOT NULL DEFAULT localtimestamp,
    sequence      integer,
    name          text,
    caption       text,
    typeofparm uuid, typeofparm_rtn text, typeofparm_documentid uuid, typeofparm_dtn text, typeofparm_summary text,
    datasize      integer,
    allownull     integer,
    outparam      integer,
    referencetype integer,
    reftotype uuid, reftotype_rtn text, reftotype_documentid uuid, reftotype_dtn text, reftotype_summary text,
    reftopart uuid, reftopart_rtn text, reftopart_documentid uuid, reftopart_dtn text, reftopart_summary text
);
CREATE INDEX ON parameters (documentid);

CREATE FUNCTION script_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp,
               "Target" uuid, "Target_RTN" text, "Target_DocumentID" uuid, "Target_DTN" text,
               "Target_Summary" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SHAREDMETHOD', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.target, r.target_rtn,
                 r.target_documentid, r.target_dtn, r.target_summary
            FROM script r WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

CREATE FUNCTION script_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_target uuid DEFAULT NULL,
    param_target_rtn text DEFAULT NULL, param_target_documentid uuid DEFAULT NULL,
    param_target_dtn text DEFAULT NULL, param_target_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SHAREDMETHOD', 'w');
    UPDATE script
       SET changed = coalesce(param_changed, localtimestamp), target = param_target,
           target_rtn = param_target_rtn, target_documentid = param_target_documentid,
           target_dtn = param_target_dtn, target_summary = param_target_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO script (id, documentid, created, changed, target, target_rtn, target_documentid,
                            target_dtn, target_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_target, param_target_rtn,
                param_target_documentid, param_target_dtn, param_target_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION script_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SHAREDMETHOD', 'w');
    DELETE FROM script WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- The parameters of one script (PARENTROWID), or of the whole document without it.
CREATE FUNCTION parameters_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "ParentRowID" uuid, "Created" timestamp,
               "Changed" timestamp, "sequence" integer, "Name" text, "Caption" text,
               "TypeOfParm" uuid, "TypeOfParm_RTN" text, "TypeOfParm_DocumentID" uuid,
               "TypeOfParm_DTN" text, "TypeOfParm_Summary" text, "DataSize" integer,
               "AllowNull" integer, "OutParam" integer, "ReferenceType" integer,
               "RefToType" uuid, "RefToType_RTN" text, "RefToType_DocumentID" uuid,
               "RefToType_DTN" text, "RefToType_Summary" text,
               "RefToPart" uuid, "RefToPart_RTN" text, "RefToPart_DocumentID" uuid,
               "RefToPart_DTN" text, "RefToPart_Summary" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SHAREDMETHOD', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.parentrowid, r.created, r.changed, r.sequence, r.name,
                 r.caption, r.typeofparm, r.typeofparm_rtn, r.typeofparm_documentid,
                 r.typeofparm_dtn, r.typeofparm_summary, r.datasize, r.allownull, r.outparam,
                 r.referencetype, r.reftotype, r.reftotype_rtn, r.reftotype_documentid,
                 r.reftotype_dtn, r.reftotype_summary, r.reftopart, r.reftopart_rtn,
                 r.reftopart_documentid, r.reftopart_dtn, r.reftopart_summary
            FROM parameters r
           WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION parameters_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_sequence integer DEFAULT NULL,
    param_name text DEFAULT NULL, param_caption text DEFAULT NULL,
    param_typeofparm uuid DEFAULT NULL, param_typeofparm_rtn text DEFAULT NULL,
    param_typeofparm_documentid uuid DEFAULT NULL, param_typeofparm_dtn text DEFAULT NULL,
    param_typeofparm_summary text DEFAULT NULL, param_datasize integer DEFAULT NULL,
    param_allownull integer DEFAULT NULL, param_outparam integer DEFAULT NULL,
    param_referencetype integer DEFAULT NULL,
    param_reftotype uuid DEFAULT NULL, param_reftotype_rtn text DEFAULT NULL,
    param_reftotype_documentid uuid DEFAULT NULL, param_reftotype_dtn text DEFAULT NULL,
    param_reftotype_summary text DEFAULT NULL,
    param_reftopart uuid DEFAULT NULL, param_reftopart_rtn text DEFAULT NULL,
    param_reftopart_documentid uuid DEFAULT NULL, param_reftopart_dtn text DEFAULT NULL,
    param_reftopart_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SHAREDMETHOD', 'w');
    DELETE FROM parameters WHERE id = param_rowid AND documentid = param_documentid;
    INSERT INTO parameters (id, documentid, parentrowid, created, changed, sequence, name, caption,
        typeofparm, typeofparm_rtn, typeofparm_documentid, typeofparm_dtn, typeofparm_summary,
        datasize, allownull, outparam, referencetype,
        reftotype, reftotype_rtn, reftotype_documentid, reftotype_dtn, reftotype_summary,
        reftopart, reftopart_rtn, reftopart_documentid, reftopart_dtn, reftopart_summary)
    VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
        coalesce(param_changed, localtimestamp), param_sequence, param_name, param_caption,
        param_typeofparm, param_typeofparm_rtn, param_typeofparm_documentid, param_typeofparm_dtn,
        param_typeofparm_summary, param_datasize, param_allownull, param_outparam,
        param_referencetype, param_reftotype, param_reftotype_rtn, param_reftotype_documentid,
        param_reftotype_dtn, param_reftotype_summary, param_reftopart, param_reftopart_rtn,
        param_reftopart_documentid, param_reftopart_dtn, param_reftopart_summary);
    RETURN true;
END $$;

CREATE FUNCTION parameters_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SHAREDMETHOD', 'w');
    DELETE FROM parameters WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

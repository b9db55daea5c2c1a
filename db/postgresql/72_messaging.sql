-- ZalveVel: the messaging and scheduling document types (mail, messages, SMTP servers, schedules,
-- application-server tasks, crypto providers), in the shape of 40_dictionaries.sql and with its
-- shared helpers (fd_dict_document_save, fd_dict_acl_entry; fd_rpt_* of 20_privonex.sql):
--   <Type>ID_DefView, _GetData, _CheckRights, _GetRights, _Save, _DELETE, _LOCK, _ISLOCKED, _UNLOCK;
-- per part: <Part>_GetRows, <Part>_Save, <Part>_DELETE, <Part>_DefView.
-- STDSMTPServer: its table, its read functions and its row view are in 23_approval.sql (the approval
-- mail reads them); here come the rest, which its BLL object and GUI call to edit and delete it.
-- Enumerations (Boolean) are -1 yes, 0 no.

------------------------------------------------------------------------------------------------
-- STDSMTPServer
------------------------------------------------------------------------------------------------

CREATE FUNCTION stdsmtpserverid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdsmtpserverid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDSMTPServer')
$$;

CREATE FUNCTION stdsmtpserverid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDSMTPServer', param_lockmode)
$$;

CREATE FUNCTION stdsmtpserverid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDSMTPServer')
$$;

CREATE FUNCTION stdsmtpserverid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDSMTPServer')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdsmtpserverid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDSMTPServer', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION std_smtpservermain_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_isactive integer DEFAULT NULL,
    param_smtpserver text DEFAULT NULL,
    param_smtpserverlogin text DEFAULT NULL,
    param_smtpserverpassword text DEFAULT NULL,
    param_smtpservermailfrom text DEFAULT NULL,
    param_smtpport integer DEFAULT NULL,
    param_isssl integer DEFAULT NULL,
    param_email text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDSMTPServer', 'w');
    UPDATE std_smtpservermain
       SET changed = coalesce(param_changed, localtimestamp),
           isactive = param_isactive,
           smtpserver = param_smtpserver,
           smtpserverlogin = param_smtpserverlogin,
           smtpserverpassword = param_smtpserverpassword,
           smtpservermailfrom = param_smtpservermailfrom,
           smtpport = param_smtpport,
           isssl = param_isssl,
           email = param_email
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO std_smtpservermain (id, documentid, created, changed, isactive, smtpserver, smtpserverlogin, smtpserverpassword, smtpservermailfrom, smtpport, isssl, email)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_isactive, param_smtpserver, param_smtpserverlogin, param_smtpserverpassword, param_smtpservermailfrom, param_smtpport, param_isssl, param_email);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION std_smtpservermain_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDSMTPServer', 'w');
    DELETE FROM std_smtpservermain WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- STDSheduleType
------------------------------------------------------------------------------------------------

CREATE TABLE stdscheduletypemain (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    scheduletypename text,
    scheduletypecode text,
    scheduletypenote text
);
CREATE INDEX ON stdscheduletypemain (documentid);

CREATE FUNCTION stdsheduletypeid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDSheduleType', param_filter)
$$;

CREATE FUNCTION stdsheduletypeid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDSheduleType', param_documentid)
$$;

CREATE FUNCTION stdsheduletypeid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDSheduleType') x
$$;

CREATE FUNCTION stdsheduletypeid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdsheduletypeid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDSheduleType')
$$;

CREATE FUNCTION stdsheduletypeid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDSheduleType', param_lockmode)
$$;

CREATE FUNCTION stdsheduletypeid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDSheduleType')
$$;

CREATE FUNCTION stdsheduletypeid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDSheduleType')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdsheduletypeid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDSheduleType', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- Rows of the part STDScheduleTypeMain: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdscheduletypemain AS
SELECT r.id AS rowid, 'STDScheduleTypeMain'::text AS row_typename, r.scheduletypename AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.scheduletypename, r.scheduletypecode, r.scheduletypenote
  FROM stdscheduletypemain r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdscheduletypemain_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdscheduletypemain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdscheduletypemain', param_filter);
END $$;

CREATE FUNCTION stdscheduletypemain_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "ScheduleTypeName" text, "ScheduleTypeCode" text, "ScheduleTypeNote" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDSheduleType', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.scheduletypename, r.scheduletypecode, r.scheduletypenote FROM stdscheduletypemain r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdscheduletypemain_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_scheduletypename text DEFAULT NULL,
    param_scheduletypecode text DEFAULT NULL,
    param_scheduletypenote text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDSheduleType', 'w');
    UPDATE stdscheduletypemain
       SET changed = coalesce(param_changed, localtimestamp),
           scheduletypename = param_scheduletypename,
           scheduletypecode = param_scheduletypecode,
           scheduletypenote = param_scheduletypenote
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdscheduletypemain (id, documentid, created, changed, scheduletypename, scheduletypecode, scheduletypenote)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_scheduletypename, param_scheduletypecode, param_scheduletypenote);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdscheduletypemain_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDSheduleType', 'w');
    DELETE FROM stdscheduletypemain WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


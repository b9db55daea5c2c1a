-- ZalveVel: the messaging and scheduling document types, in the shape of 40_dictionaries.sql and
-- with its shared helpers (fd_dict_document_save, fd_dict_acl_entry; fd_rpt_* of 20_privonex.sql):
--   <Type>ID_DefView, _GetData, _CheckRights, _GetRights, _Save, _DELETE, _LOCK, _ISLOCKED, _UNLOCK;
-- per part: a table, <Part>_GetRows (the columns named as the BLL fields), <Part>_Save, <Part>_DELETE,
-- <Part>_DefView (lower-case columns, as the client's FILTER names them).
-- Types: STDSMTPServer (its table, read functions and row view are in 23_approval.sql, which the
-- approval mail reads; here come the rest), STDMail (STDMail_Info, STDMail_Attach, STDMail_To),
-- STDSheduleType, STDScheduleStop, STDScheduleRepeatPeriod, STDScheduleRepeat, STDSchedule,
-- STDMessage (STDMessageMain, STDMessageDocs, STDMessageFiles, STDMessageAccRec, STDMessageDivisionRec),
-- STDAppSrvRef (STDAppSrvTaskType, STDAppSrvTaskLOGType, STDAppSrvLIBType).
-- A row reference is stored as <name>, _rtn, _documentid, _dtn, _summary, a document reference as
-- <name>, _dtn, _summary, a file as its name (sent as <name>_FN), as the BLL fields send and read them.
-- Enumerations: Boolean -1 yes, 0 no; YesNo 1 yes, 0 no.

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
-- STDMail
------------------------------------------------------------------------------------------------

CREATE TABLE stdmail_info (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    subject    text,
    thebody    text,
    thefromname text,
    sended     integer,
    isdelete   integer,
    createddt  timestamp,
    sentdt     timestamp,
    ishtml     integer,
    smtpserver uuid,
    smtpserver_dtn text,
    smtpserver_summary text
);
CREATE INDEX ON stdmail_info (documentid);

CREATE TABLE stdmail_attach (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    thename    text,
    thefile    text
);
CREATE INDEX ON stdmail_attach (documentid);

CREATE TABLE stdmail_to (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    theto      text,
    thetype    integer
);
CREATE INDEX ON stdmail_to (documentid);

CREATE FUNCTION stdmailid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDMail', param_filter)
$$;

CREATE FUNCTION stdmailid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDMail', param_documentid)
$$;

CREATE FUNCTION stdmailid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDMail') x
$$;

CREATE FUNCTION stdmailid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdmailid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDMail')
$$;

CREATE FUNCTION stdmailid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDMail', param_lockmode)
$$;

CREATE FUNCTION stdmailid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDMail')
$$;

CREATE FUNCTION stdmailid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDMail')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdmailid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDMail', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- Rows of the part STDMail_Info: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdmail_info AS
SELECT r.id AS rowid, 'STDMail_Info'::text AS row_typename, r.subject AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.subject, r.thebody, r.thefromname, r.sended, r.isdelete, r.createddt, r.sentdt, r.ishtml, r.smtpserver, r.smtpserver_dtn, r.smtpserver_summary
  FROM stdmail_info r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdmail_info_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdmail_info
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdmail_info', param_filter);
END $$;

CREATE FUNCTION stdmail_info_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "Subject" text, "TheBody" text, "TheFromName" text, "Sended" integer, "IsDelete" integer, "CreatedDT" timestamp, "SentDT" timestamp, "IsHTML" integer, "SMTPServer" uuid, "SMTPServer_DTN" text, "SMTPServer_Summary" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMail', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.subject, r.thebody, r.thefromname, r.sended, r.isdelete, r.createddt, r.sentdt, r.ishtml, r.smtpserver, r.smtpserver_dtn, r.smtpserver_summary FROM stdmail_info r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdmail_info_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_subject text DEFAULT NULL,
    param_thebody text DEFAULT NULL,
    param_thefromname text DEFAULT NULL,
    param_sended integer DEFAULT NULL,
    param_isdelete integer DEFAULT NULL,
    param_createddt timestamp DEFAULT NULL,
    param_sentdt timestamp DEFAULT NULL,
    param_ishtml integer DEFAULT NULL,
    param_smtpserver uuid DEFAULT NULL,
    param_smtpserver_dtn text DEFAULT NULL,
    param_smtpserver_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMail', 'w');
    UPDATE stdmail_info
       SET changed = coalesce(param_changed, localtimestamp),
           subject = param_subject,
           thebody = param_thebody,
           thefromname = param_thefromname,
           sended = param_sended,
           isdelete = param_isdelete,
           createddt = param_createddt,
           sentdt = param_sentdt,
           ishtml = param_ishtml,
           smtpserver = param_smtpserver,
           smtpserver_dtn = param_smtpserver_dtn,
           smtpserver_summary = param_smtpserver_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdmail_info (id, documentid, created, changed, subject, thebody, thefromname, sended, isdelete, createddt, sentdt, ishtml, smtpserver, smtpserver_dtn, smtpserver_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_subject, param_thebody, param_thefromname, param_sended, param_isdelete, param_createddt, param_sentdt, param_ishtml, param_smtpserver, param_smtpserver_dtn, param_smtpserver_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdmail_info_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMail', 'w');
    DELETE FROM stdmail_info WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- Rows of the part STDMail_Attach: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdmail_attach AS
SELECT r.id AS rowid, 'STDMail_Attach'::text AS row_typename, r.thename AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.thename, r.thefile
  FROM stdmail_attach r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdmail_attach_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdmail_attach
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdmail_attach', param_filter);
END $$;

CREATE FUNCTION stdmail_attach_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "TheName" text, "TheFile" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMail', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.thename, r.thefile FROM stdmail_attach r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdmail_attach_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_thename text DEFAULT NULL,
    param_thefile_fn text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMail', 'w');
    UPDATE stdmail_attach
       SET changed = coalesce(param_changed, localtimestamp),
           thename = param_thename,
           thefile = param_thefile_fn
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdmail_attach (id, documentid, created, changed, thename, thefile)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_thename, param_thefile_fn);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdmail_attach_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMail', 'w');
    DELETE FROM stdmail_attach WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- Rows of the part STDMail_To: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdmail_to AS
SELECT r.id AS rowid, 'STDMail_To'::text AS row_typename, r.theto AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.theto, r.thetype
  FROM stdmail_to r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdmail_to_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdmail_to
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdmail_to', param_filter);
END $$;

CREATE FUNCTION stdmail_to_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "TheTo" text, "TheType" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMail', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.theto, r.thetype FROM stdmail_to r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdmail_to_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_theto text DEFAULT NULL,
    param_thetype integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMail', 'w');
    UPDATE stdmail_to
       SET changed = coalesce(param_changed, localtimestamp),
           theto = param_theto,
           thetype = param_thetype
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdmail_to (id, documentid, created, changed, theto, thetype)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_theto, param_thetype);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdmail_to_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMail', 'w');
    DELETE FROM stdmail_to WHERE id = param_rowid AND documentid = param_documentid;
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

------------------------------------------------------------------------------------------------
-- STDScheduleStop
------------------------------------------------------------------------------------------------

CREATE TABLE stdschedulestopmain (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    stopname   text,
    stopseconds integer
);
CREATE INDEX ON stdschedulestopmain (documentid);

CREATE FUNCTION stdschedulestopid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDScheduleStop', param_filter)
$$;

CREATE FUNCTION stdschedulestopid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDScheduleStop', param_documentid)
$$;

CREATE FUNCTION stdschedulestopid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDScheduleStop') x
$$;

CREATE FUNCTION stdschedulestopid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdschedulestopid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDScheduleStop')
$$;

CREATE FUNCTION stdschedulestopid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDScheduleStop', param_lockmode)
$$;

CREATE FUNCTION stdschedulestopid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDScheduleStop')
$$;

CREATE FUNCTION stdschedulestopid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDScheduleStop')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdschedulestopid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDScheduleStop', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- Rows of the part STDScheduleStopMain: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdschedulestopmain AS
SELECT r.id AS rowid, 'STDScheduleStopMain'::text AS row_typename, r.stopname AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.stopname, r.stopseconds
  FROM stdschedulestopmain r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdschedulestopmain_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdschedulestopmain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdschedulestopmain', param_filter);
END $$;

CREATE FUNCTION stdschedulestopmain_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "StopName" text, "StopSeconds" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDScheduleStop', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.stopname, r.stopseconds FROM stdschedulestopmain r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdschedulestopmain_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_stopname text DEFAULT NULL,
    param_stopseconds integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDScheduleStop', 'w');
    UPDATE stdschedulestopmain
       SET changed = coalesce(param_changed, localtimestamp),
           stopname = param_stopname,
           stopseconds = param_stopseconds
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdschedulestopmain (id, documentid, created, changed, stopname, stopseconds)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_stopname, param_stopseconds);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdschedulestopmain_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDScheduleStop', 'w');
    DELETE FROM stdschedulestopmain WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- STDScheduleRepeatPeriod
------------------------------------------------------------------------------------------------

CREATE TABLE stdschedulerepeatperiodmain (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    periodname text,
    periodseconds integer
);
CREATE INDEX ON stdschedulerepeatperiodmain (documentid);

CREATE FUNCTION stdschedulerepeatperiodid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDScheduleRepeatPeriod', param_filter)
$$;

CREATE FUNCTION stdschedulerepeatperiodid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDScheduleRepeatPeriod', param_documentid)
$$;

CREATE FUNCTION stdschedulerepeatperiodid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDScheduleRepeatPeriod') x
$$;

CREATE FUNCTION stdschedulerepeatperiodid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdschedulerepeatperiodid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDScheduleRepeatPeriod')
$$;

CREATE FUNCTION stdschedulerepeatperiodid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDScheduleRepeatPeriod', param_lockmode)
$$;

CREATE FUNCTION stdschedulerepeatperiodid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDScheduleRepeatPeriod')
$$;

CREATE FUNCTION stdschedulerepeatperiodid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDScheduleRepeatPeriod')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdschedulerepeatperiodid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDScheduleRepeatPeriod', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- Rows of the part STDScheduleRepeatPeriodMain: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdschedulerepeatperiodmain AS
SELECT r.id AS rowid, 'STDScheduleRepeatPeriodMain'::text AS row_typename, r.periodname AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.periodname, r.periodseconds
  FROM stdschedulerepeatperiodmain r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdschedulerepeatperiodmain_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdschedulerepeatperiodmain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdschedulerepeatperiodmain', param_filter);
END $$;

CREATE FUNCTION stdschedulerepeatperiodmain_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "PeriodName" text, "PeriodSeconds" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDScheduleRepeatPeriod', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.periodname, r.periodseconds FROM stdschedulerepeatperiodmain r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdschedulerepeatperiodmain_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_periodname text DEFAULT NULL,
    param_periodseconds integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDScheduleRepeatPeriod', 'w');
    UPDATE stdschedulerepeatperiodmain
       SET changed = coalesce(param_changed, localtimestamp),
           periodname = param_periodname,
           periodseconds = param_periodseconds
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdschedulerepeatperiodmain (id, documentid, created, changed, periodname, periodseconds)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_periodname, param_periodseconds);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdschedulerepeatperiodmain_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDScheduleRepeatPeriod', 'w');
    DELETE FROM stdschedulerepeatperiodmain WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- STDScheduleRepeat
------------------------------------------------------------------------------------------------

CREATE TABLE stdschedulerepeatmain (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    repeatname text,
    repeatseconds integer
);
CREATE INDEX ON stdschedulerepeatmain (documentid);

CREATE FUNCTION stdschedulerepeatid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDScheduleRepeat', param_filter)
$$;

CREATE FUNCTION stdschedulerepeatid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDScheduleRepeat', param_documentid)
$$;

CREATE FUNCTION stdschedulerepeatid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDScheduleRepeat') x
$$;

CREATE FUNCTION stdschedulerepeatid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdschedulerepeatid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDScheduleRepeat')
$$;

CREATE FUNCTION stdschedulerepeatid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDScheduleRepeat', param_lockmode)
$$;

CREATE FUNCTION stdschedulerepeatid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDScheduleRepeat')
$$;

CREATE FUNCTION stdschedulerepeatid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDScheduleRepeat')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdschedulerepeatid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDScheduleRepeat', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- Rows of the part STDScheduleRepeatMain: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdschedulerepeatmain AS
SELECT r.id AS rowid, 'STDScheduleRepeatMain'::text AS row_typename, r.repeatname AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.repeatname, r.repeatseconds
  FROM stdschedulerepeatmain r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdschedulerepeatmain_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdschedulerepeatmain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdschedulerepeatmain', param_filter);
END $$;

CREATE FUNCTION stdschedulerepeatmain_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "RepeatName" text, "RepeatSeconds" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDScheduleRepeat', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.repeatname, r.repeatseconds FROM stdschedulerepeatmain r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdschedulerepeatmain_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_repeatname text DEFAULT NULL,
    param_repeatseconds integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDScheduleRepeat', 'w');
    UPDATE stdschedulerepeatmain
       SET changed = coalesce(param_changed, localtimestamp),
           repeatname = param_repeatname,
           repeatseconds = param_repeatseconds
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdschedulerepeatmain (id, documentid, created, changed, repeatname, repeatseconds)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_repeatname, param_repeatseconds);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdschedulerepeatmain_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDScheduleRepeat', 'w');
    DELETE FROM stdschedulerepeatmain WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- STDSchedule
------------------------------------------------------------------------------------------------

CREATE TABLE stdschedulemain (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    schedulename text,
    scheduledatetime timestamp,
    schedulenote text,
    scheduletype uuid,
    scheduletype_rtn text,
    scheduletype_documentid uuid,
    scheduletype_dtn text,
    scheduletype_summary text,
    schedulestart timestamp,
    shcedulerepeat integer,
    schedulerepeattype uuid,
    schedulerepeattype_rtn text,
    schedulerepeattype_documentid uuid,
    schedulerepeattype_dtn text,
    schedulerepeattype_summary text,
    schedulerepeatperiod uuid,
    schedulerepeatperiod_rtn text,
    schedulerepeatperiod_documentid uuid,
    schedulerepeatperiod_dtn text,
    schedulerepeatperiod_summary text,
    schedulestopdatetime timestamp,
    schedulestopafter uuid,
    schedulestopafter_rtn text,
    schedulestopafter_documentid uuid,
    schedulestopafter_dtn text,
    schedulestopafter_summary text
);
CREATE INDEX ON stdschedulemain (documentid);

CREATE FUNCTION stdscheduleid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDSchedule', param_filter)
$$;

CREATE FUNCTION stdscheduleid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDSchedule', param_documentid)
$$;

CREATE FUNCTION stdscheduleid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDSchedule') x
$$;

CREATE FUNCTION stdscheduleid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdscheduleid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDSchedule')
$$;

CREATE FUNCTION stdscheduleid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDSchedule', param_lockmode)
$$;

CREATE FUNCTION stdscheduleid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDSchedule')
$$;

CREATE FUNCTION stdscheduleid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDSchedule')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdscheduleid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDSchedule', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- Rows of the part STDScheduleMain: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdschedulemain AS
SELECT r.id AS rowid, 'STDScheduleMain'::text AS row_typename, r.schedulename AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.schedulename, r.scheduledatetime, r.schedulenote, r.scheduletype, r.scheduletype_rtn, r.scheduletype_documentid, r.scheduletype_dtn, r.scheduletype_summary, r.schedulestart, r.shcedulerepeat, r.schedulerepeattype, r.schedulerepeattype_rtn, r.schedulerepeattype_documentid, r.schedulerepeattype_dtn, r.schedulerepeattype_summary, r.schedulerepeatperiod, r.schedulerepeatperiod_rtn, r.schedulerepeatperiod_documentid, r.schedulerepeatperiod_dtn, r.schedulerepeatperiod_summary, r.schedulestopdatetime, r.schedulestopafter, r.schedulestopafter_rtn, r.schedulestopafter_documentid, r.schedulestopafter_dtn, r.schedulestopafter_summary
  FROM stdschedulemain r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdschedulemain_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdschedulemain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdschedulemain', param_filter);
END $$;

CREATE FUNCTION stdschedulemain_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "ScheduleName" text, "ScheduleDateTime" timestamp, "ScheduleNote" text, "ScheduleType" uuid, "ScheduleType_RTN" text, "ScheduleType_DocumentID" uuid, "ScheduleType_DTN" text, "ScheduleType_Summary" text, "ScheduleStart" timestamp, "ShceduleRepeat" integer, "ScheduleRepeatType" uuid, "ScheduleRepeatType_RTN" text, "ScheduleRepeatType_DocumentID" uuid, "ScheduleRepeatType_DTN" text, "ScheduleRepeatType_Summary" text, "ScheduleRepeatPeriod" uuid, "ScheduleRepeatPeriod_RTN" text, "ScheduleRepeatPeriod_DocumentID" uuid, "ScheduleRepeatPeriod_DTN" text, "ScheduleRepeatPeriod_Summary" text, "ScheduleStopDateTime" timestamp, "ScheduleStopAfter" uuid, "ScheduleStopAfter_RTN" text, "ScheduleStopAfter_DocumentID" uuid, "ScheduleStopAfter_DTN" text, "ScheduleStopAfter_Summary" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDSchedule', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.schedulename, r.scheduledatetime, r.schedulenote, r.scheduletype, r.scheduletype_rtn, r.scheduletype_documentid, r.scheduletype_dtn, r.scheduletype_summary, r.schedulestart, r.shcedulerepeat, r.schedulerepeattype, r.schedulerepeattype_rtn, r.schedulerepeattype_documentid, r.schedulerepeattype_dtn, r.schedulerepeattype_summary, r.schedulerepeatperiod, r.schedulerepeatperiod_rtn, r.schedulerepeatperiod_documentid, r.schedulerepeatperiod_dtn, r.schedulerepeatperiod_summary, r.schedulestopdatetime, r.schedulestopafter, r.schedulestopafter_rtn, r.schedulestopafter_documentid, r.schedulestopafter_dtn, r.schedulestopafter_summary FROM stdschedulemain r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdschedulemain_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_schedulename text DEFAULT NULL,
    param_scheduledatetime timestamp DEFAULT NULL,
    param_schedulenote text DEFAULT NULL,
    param_scheduletype uuid DEFAULT NULL,
    param_scheduletype_rtn text DEFAULT NULL,
    param_scheduletype_documentid uuid DEFAULT NULL,
    param_scheduletype_dtn text DEFAULT NULL,
    param_scheduletype_summary text DEFAULT NULL,
    param_schedulestart timestamp DEFAULT NULL,
    param_shcedulerepeat integer DEFAULT NULL,
    param_schedulerepeattype uuid DEFAULT NULL,
    param_schedulerepeattype_rtn text DEFAULT NULL,
    param_schedulerepeattype_documentid uuid DEFAULT NULL,
    param_schedulerepeattype_dtn text DEFAULT NULL,
    param_schedulerepeattype_summary text DEFAULT NULL,
    param_schedulerepeatperiod uuid DEFAULT NULL,
    param_schedulerepeatperiod_rtn text DEFAULT NULL,
    param_schedulerepeatperiod_documentid uuid DEFAULT NULL,
    param_schedulerepeatperiod_dtn text DEFAULT NULL,
    param_schedulerepeatperiod_summary text DEFAULT NULL,
    param_schedulestopdatetime timestamp DEFAULT NULL,
    param_schedulestopafter uuid DEFAULT NULL,
    param_schedulestopafter_rtn text DEFAULT NULL,
    param_schedulestopafter_documentid uuid DEFAULT NULL,
    param_schedulestopafter_dtn text DEFAULT NULL,
    param_schedulestopafter_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDSchedule', 'w');
    UPDATE stdschedulemain
       SET changed = coalesce(param_changed, localtimestamp),
           schedulename = param_schedulename,
           scheduledatetime = param_scheduledatetime,
           schedulenote = param_schedulenote,
           scheduletype = param_scheduletype,
           scheduletype_rtn = param_scheduletype_rtn,
           scheduletype_documentid = param_scheduletype_documentid,
           scheduletype_dtn = param_scheduletype_dtn,
           scheduletype_summary = param_scheduletype_summary,
           schedulestart = param_schedulestart,
           shcedulerepeat = param_shcedulerepeat,
           schedulerepeattype = param_schedulerepeattype,
           schedulerepeattype_rtn = param_schedulerepeattype_rtn,
           schedulerepeattype_documentid = param_schedulerepeattype_documentid,
           schedulerepeattype_dtn = param_schedulerepeattype_dtn,
           schedulerepeattype_summary = param_schedulerepeattype_summary,
           schedulerepeatperiod = param_schedulerepeatperiod,
           schedulerepeatperiod_rtn = param_schedulerepeatperiod_rtn,
           schedulerepeatperiod_documentid = param_schedulerepeatperiod_documentid,
           schedulerepeatperiod_dtn = param_schedulerepeatperiod_dtn,
           schedulerepeatperiod_summary = param_schedulerepeatperiod_summary,
           schedulestopdatetime = param_schedulestopdatetime,
           schedulestopafter = param_schedulestopafter,
           schedulestopafter_rtn = param_schedulestopafter_rtn,
           schedulestopafter_documentid = param_schedulestopafter_documentid,
           schedulestopafter_dtn = param_schedulestopafter_dtn,
           schedulestopafter_summary = param_schedulestopafter_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdschedulemain (id, documentid, created, changed, schedulename, scheduledatetime, schedulenote, scheduletype, scheduletype_rtn, scheduletype_documentid, scheduletype_dtn, scheduletype_summary, schedulestart, shcedulerepeat, schedulerepeattype, schedulerepeattype_rtn, schedulerepeattype_documentid, schedulerepeattype_dtn, schedulerepeattype_summary, schedulerepeatperiod, schedulerepeatperiod_rtn, schedulerepeatperiod_documentid, schedulerepeatperiod_dtn, schedulerepeatperiod_summary, schedulestopdatetime, schedulestopafter, schedulestopafter_rtn, schedulestopafter_documentid, schedulestopafter_dtn, schedulestopafter_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_schedulename, param_scheduledatetime, param_schedulenote, param_scheduletype, param_scheduletype_rtn, param_scheduletype_documentid, param_scheduletype_dtn, param_scheduletype_summary, param_schedulestart, param_shcedulerepeat, param_schedulerepeattype, param_schedulerepeattype_rtn, param_schedulerepeattype_documentid, param_schedulerepeattype_dtn, param_schedulerepeattype_summary, param_schedulerepeatperiod, param_schedulerepeatperiod_rtn, param_schedulerepeatperiod_documentid, param_schedulerepeatperiod_dtn, param_schedulerepeatperiod_summary, param_schedulestopdatetime, param_schedulestopafter, param_schedulestopafter_rtn, param_schedulestopafter_documentid, param_schedulestopafter_dtn, param_schedulestopafter_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdschedulemain_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDSchedule', 'w');
    DELETE FROM stdschedulemain WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- STDMessage
------------------------------------------------------------------------------------------------

CREATE TABLE stdmessagemain (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    messagedatetime timestamp,
    messageauthor uuid,
    messageauthor_rtn text,
    messageauthor_documentid uuid,
    messageauthor_dtn text,
    messageauthor_summary text,
    messagetext text,
    messagemaindoc uuid,
    messagemaindoc_dtn text,
    messagemaindoc_summary text,
    messagepicture bytea,
    messageachtung integer,
    messageid  uuid
);
CREATE INDEX ON stdmessagemain (documentid);

CREATE TABLE stdmessagedocs (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    sequence   integer,
    name       text,
    documentref uuid,
    documentref_dtn text,
    documentref_summary text
);
CREATE INDEX ON stdmessagedocs (documentid);

CREATE TABLE stdmessagefiles (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    sequence   integer,
    name       text,
    thefile    text
);
CREATE INDEX ON stdmessagefiles (documentid);

CREATE TABLE stdmessageaccrec (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    accountrecieverref uuid,
    accountrecieverref_rtn text,
    accountrecieverref_documentid uuid,
    accountrecieverref_dtn text,
    accountrecieverref_summary text
);
CREATE INDEX ON stdmessageaccrec (documentid);

CREATE TABLE stdmessagedivisionrec (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    divreceiver uuid,
    divreceiver_rtn text,
    divreceiver_documentid uuid,
    divreceiver_dtn text,
    divreceiver_summary text
);
CREATE INDEX ON stdmessagedivisionrec (documentid);

CREATE FUNCTION stdmessageid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDMessage', param_filter)
$$;

CREATE FUNCTION stdmessageid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDMessage', param_documentid)
$$;

CREATE FUNCTION stdmessageid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDMessage') x
$$;

CREATE FUNCTION stdmessageid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdmessageid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDMessage')
$$;

CREATE FUNCTION stdmessageid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDMessage', param_lockmode)
$$;

CREATE FUNCTION stdmessageid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDMessage')
$$;

CREATE FUNCTION stdmessageid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDMessage')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdmessageid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDMessage', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- Rows of the part STDMessageMain: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdmessagemain AS
SELECT r.id AS rowid, 'STDMessageMain'::text AS row_typename, r.messagetext AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.messagedatetime, r.messageauthor, r.messageauthor_rtn, r.messageauthor_documentid, r.messageauthor_dtn, r.messageauthor_summary, r.messagetext, r.messagemaindoc, r.messagemaindoc_dtn, r.messagemaindoc_summary, r.messagepicture, r.messageachtung, r.messageid
  FROM stdmessagemain r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdmessagemain_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdmessagemain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdmessagemain', param_filter);
END $$;

CREATE FUNCTION stdmessagemain_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "MessageDateTime" timestamp, "MessageAuthor" uuid, "MessageAuthor_RTN" text, "MessageAuthor_DocumentID" uuid, "MessageAuthor_DTN" text, "MessageAuthor_Summary" text, "MessageText" text, "MessageMainDoc" uuid, "MessageMainDoc_DTN" text, "MessageMainDoc_Summary" text, "MessagePicture" bytea, "MessageAchtung" integer, "MessageID" uuid)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMessage', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.messagedatetime, r.messageauthor, r.messageauthor_rtn, r.messageauthor_documentid, r.messageauthor_dtn, r.messageauthor_summary, r.messagetext, r.messagemaindoc, r.messagemaindoc_dtn, r.messagemaindoc_summary, r.messagepicture, r.messageachtung, r.messageid FROM stdmessagemain r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdmessagemain_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_messagedatetime timestamp DEFAULT NULL,
    param_messageauthor uuid DEFAULT NULL,
    param_messageauthor_rtn text DEFAULT NULL,
    param_messageauthor_documentid uuid DEFAULT NULL,
    param_messageauthor_dtn text DEFAULT NULL,
    param_messageauthor_summary text DEFAULT NULL,
    param_messagetext text DEFAULT NULL,
    param_messagemaindoc uuid DEFAULT NULL,
    param_messagemaindoc_dtn text DEFAULT NULL,
    param_messagemaindoc_summary text DEFAULT NULL,
    param_messageachtung integer DEFAULT NULL,
    param_messageid uuid DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMessage', 'w');
    UPDATE stdmessagemain
       SET changed = coalesce(param_changed, localtimestamp),
           messagedatetime = param_messagedatetime,
           messageauthor = param_messageauthor,
           messageauthor_rtn = param_messageauthor_rtn,
           messageauthor_documentid = param_messageauthor_documentid,
           messageauthor_dtn = param_messageauthor_dtn,
           messageauthor_summary = param_messageauthor_summary,
           messagetext = param_messagetext,
           messagemaindoc = param_messagemaindoc,
           messagemaindoc_dtn = param_messagemaindoc_dtn,
           messagemaindoc_summary = param_messagemaindoc_summary,
           messageachtung = param_messageachtung,
           messageid = param_messageid
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdmessagemain (id, documentid, created, changed, messagedatetime, messageauthor, messageauthor_rtn, messageauthor_documentid, messageauthor_dtn, messageauthor_summary, messagetext, messagemaindoc, messagemaindoc_dtn, messagemaindoc_summary, messageachtung, messageid)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_messagedatetime, param_messageauthor, param_messageauthor_rtn, param_messageauthor_documentid, param_messageauthor_dtn, param_messageauthor_summary, param_messagetext, param_messagemaindoc, param_messagemaindoc_dtn, param_messagemaindoc_summary, param_messageachtung, param_messageid);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdmessagemain_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMessage', 'w');
    DELETE FROM stdmessagemain WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- Rows of the part STDMessageDocs: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdmessagedocs AS
SELECT r.id AS rowid, 'STDMessageDocs'::text AS row_typename, r.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.sequence, r.name, r.documentref, r.documentref_dtn, r.documentref_summary
  FROM stdmessagedocs r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdmessagedocs_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdmessagedocs
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdmessagedocs', param_filter);
END $$;

CREATE FUNCTION stdmessagedocs_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "Sequence" integer, "Name" text, "DocumentRef" uuid, "DocumentRef_DTN" text, "DocumentRef_Summary" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMessage', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.sequence, r.name, r.documentref, r.documentref_dtn, r.documentref_summary FROM stdmessagedocs r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdmessagedocs_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_documentref uuid DEFAULT NULL,
    param_documentref_dtn text DEFAULT NULL,
    param_documentref_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMessage', 'w');
    UPDATE stdmessagedocs
       SET changed = coalesce(param_changed, localtimestamp),
           sequence = param_sequence,
           name = param_name,
           documentref = param_documentref,
           documentref_dtn = param_documentref_dtn,
           documentref_summary = param_documentref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdmessagedocs (id, documentid, created, changed, sequence, name, documentref, documentref_dtn, documentref_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_name, param_documentref, param_documentref_dtn, param_documentref_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdmessagedocs_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMessage', 'w');
    DELETE FROM stdmessagedocs WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- Rows of the part STDMessageFiles: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdmessagefiles AS
SELECT r.id AS rowid, 'STDMessageFiles'::text AS row_typename, r.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.sequence, r.name, r.thefile
  FROM stdmessagefiles r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdmessagefiles_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdmessagefiles
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdmessagefiles', param_filter);
END $$;

CREATE FUNCTION stdmessagefiles_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "Sequence" integer, "Name" text, "TheFile" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMessage', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.sequence, r.name, r.thefile FROM stdmessagefiles r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdmessagefiles_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_thefile_fn text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMessage', 'w');
    UPDATE stdmessagefiles
       SET changed = coalesce(param_changed, localtimestamp),
           sequence = param_sequence,
           name = param_name,
           thefile = param_thefile_fn
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdmessagefiles (id, documentid, created, changed, sequence, name, thefile)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_name, param_thefile_fn);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdmessagefiles_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMessage', 'w');
    DELETE FROM stdmessagefiles WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- Rows of the part STDMessageAccRec: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdmessageaccrec AS
SELECT r.id AS rowid, 'STDMessageAccRec'::text AS row_typename, r.accountrecieverref_summary AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.accountrecieverref, r.accountrecieverref_rtn, r.accountrecieverref_documentid, r.accountrecieverref_dtn, r.accountrecieverref_summary
  FROM stdmessageaccrec r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdmessageaccrec_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdmessageaccrec
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdmessageaccrec', param_filter);
END $$;

CREATE FUNCTION stdmessageaccrec_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "AccountRecieverRef" uuid, "AccountRecieverRef_RTN" text, "AccountRecieverRef_DocumentID" uuid, "AccountRecieverRef_DTN" text, "AccountRecieverRef_Summary" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMessage', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.accountrecieverref, r.accountrecieverref_rtn, r.accountrecieverref_documentid, r.accountrecieverref_dtn, r.accountrecieverref_summary FROM stdmessageaccrec r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdmessageaccrec_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_accountrecieverref uuid DEFAULT NULL,
    param_accountrecieverref_rtn text DEFAULT NULL,
    param_accountrecieverref_documentid uuid DEFAULT NULL,
    param_accountrecieverref_dtn text DEFAULT NULL,
    param_accountrecieverref_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMessage', 'w');
    UPDATE stdmessageaccrec
       SET changed = coalesce(param_changed, localtimestamp),
           accountrecieverref = param_accountrecieverref,
           accountrecieverref_rtn = param_accountrecieverref_rtn,
           accountrecieverref_documentid = param_accountrecieverref_documentid,
           accountrecieverref_dtn = param_accountrecieverref_dtn,
           accountrecieverref_summary = param_accountrecieverref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdmessageaccrec (id, documentid, created, changed, accountrecieverref, accountrecieverref_rtn, accountrecieverref_documentid, accountrecieverref_dtn, accountrecieverref_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_accountrecieverref, param_accountrecieverref_rtn, param_accountrecieverref_documentid, param_accountrecieverref_dtn, param_accountrecieverref_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdmessageaccrec_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMessage', 'w');
    DELETE FROM stdmessageaccrec WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- Rows of the part STDMessageDivisionRec: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdmessagedivisionrec AS
SELECT r.id AS rowid, 'STDMessageDivisionRec'::text AS row_typename, r.divreceiver_summary AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.divreceiver, r.divreceiver_rtn, r.divreceiver_documentid, r.divreceiver_dtn, r.divreceiver_summary
  FROM stdmessagedivisionrec r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdmessagedivisionrec_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdmessagedivisionrec
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdmessagedivisionrec', param_filter);
END $$;

CREATE FUNCTION stdmessagedivisionrec_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "DivReceiver" uuid, "DivReceiver_RTN" text, "DivReceiver_DocumentID" uuid, "DivReceiver_DTN" text, "DivReceiver_Summary" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMessage', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.divreceiver, r.divreceiver_rtn, r.divreceiver_documentid, r.divreceiver_dtn, r.divreceiver_summary FROM stdmessagedivisionrec r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdmessagedivisionrec_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_divreceiver uuid DEFAULT NULL,
    param_divreceiver_rtn text DEFAULT NULL,
    param_divreceiver_documentid uuid DEFAULT NULL,
    param_divreceiver_dtn text DEFAULT NULL,
    param_divreceiver_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMessage', 'w');
    UPDATE stdmessagedivisionrec
       SET changed = coalesce(param_changed, localtimestamp),
           divreceiver = param_divreceiver,
           divreceiver_rtn = param_divreceiver_rtn,
           divreceiver_documentid = param_divreceiver_documentid,
           divreceiver_dtn = param_divreceiver_dtn,
           divreceiver_summary = param_divreceiver_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdmessagedivisionrec (id, documentid, created, changed, divreceiver, divreceiver_rtn, divreceiver_documentid, divreceiver_dtn, divreceiver_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_divreceiver, param_divreceiver_rtn, param_divreceiver_documentid, param_divreceiver_dtn, param_divreceiver_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdmessagedivisionrec_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMessage', 'w');
    DELETE FROM stdmessagedivisionrec WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- STDAppSrvRef
------------------------------------------------------------------------------------------------

CREATE TABLE stdappsrvtasktype (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    name       text,
    thecode    text,
    thenote    text
);
CREATE INDEX ON stdappsrvtasktype (documentid);

CREATE TABLE stdappsrvtasklogtype (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    logcode    text,
    thenote    text
);
CREATE INDEX ON stdappsrvtasklogtype (documentid);

CREATE TABLE stdappsrvlibtype (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    code       text,
    name       text
);
CREATE INDEX ON stdappsrvlibtype (documentid);

CREATE FUNCTION stdappsrvrefid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDAppSrvRef', param_filter)
$$;

CREATE FUNCTION stdappsrvrefid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDAppSrvRef', param_documentid)
$$;

CREATE FUNCTION stdappsrvrefid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDAppSrvRef') x
$$;

CREATE FUNCTION stdappsrvrefid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdappsrvrefid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDAppSrvRef')
$$;

CREATE FUNCTION stdappsrvrefid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDAppSrvRef', param_lockmode)
$$;

CREATE FUNCTION stdappsrvrefid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDAppSrvRef')
$$;

CREATE FUNCTION stdappsrvrefid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDAppSrvRef')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdappsrvrefid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDAppSrvRef', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- Rows of the part STDAppSrvTaskType: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdappsrvtasktype AS
SELECT r.id AS rowid, 'STDAppSrvTaskType'::text AS row_typename, r.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.name, r.thecode, r.thenote
  FROM stdappsrvtasktype r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdappsrvtasktype_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdappsrvtasktype
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdappsrvtasktype', param_filter);
END $$;

CREATE FUNCTION stdappsrvtasktype_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "Name" text, "TheCode" text, "TheNote" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAppSrvRef', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.name, r.thecode, r.thenote FROM stdappsrvtasktype r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdappsrvtasktype_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_thecode text DEFAULT NULL,
    param_thenote text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAppSrvRef', 'w');
    UPDATE stdappsrvtasktype
       SET changed = coalesce(param_changed, localtimestamp),
           name = param_name,
           thecode = param_thecode,
           thenote = param_thenote
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdappsrvtasktype (id, documentid, created, changed, name, thecode, thenote)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_thecode, param_thenote);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdappsrvtasktype_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAppSrvRef', 'w');
    DELETE FROM stdappsrvtasktype WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- Rows of the part STDAppSrvTaskLOGType: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdappsrvtasklogtype AS
SELECT r.id AS rowid, 'STDAppSrvTaskLOGType'::text AS row_typename, r.logcode AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.logcode, r.thenote
  FROM stdappsrvtasklogtype r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdappsrvtasklogtype_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdappsrvtasklogtype
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdappsrvtasklogtype', param_filter);
END $$;

CREATE FUNCTION stdappsrvtasklogtype_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "LOGCode" text, "TheNote" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAppSrvRef', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.logcode, r.thenote FROM stdappsrvtasklogtype r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdappsrvtasklogtype_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_logcode text DEFAULT NULL,
    param_thenote text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAppSrvRef', 'w');
    UPDATE stdappsrvtasklogtype
       SET changed = coalesce(param_changed, localtimestamp),
           logcode = param_logcode,
           thenote = param_thenote
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdappsrvtasklogtype (id, documentid, created, changed, logcode, thenote)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_logcode, param_thenote);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdappsrvtasklogtype_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAppSrvRef', 'w');
    DELETE FROM stdappsrvtasklogtype WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- Rows of the part STDAppSrvLIBType: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdappsrvlibtype AS
SELECT r.id AS rowid, 'STDAppSrvLIBType'::text AS row_typename, r.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.code, r.name
  FROM stdappsrvlibtype r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdappsrvlibtype_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdappsrvlibtype
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdappsrvlibtype', param_filter);
END $$;

CREATE FUNCTION stdappsrvlibtype_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "Code" text, "Name" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAppSrvRef', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.code, r.name FROM stdappsrvlibtype r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdappsrvlibtype_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_code text DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAppSrvRef', 'w');
    UPDATE stdappsrvlibtype
       SET changed = coalesce(param_changed, localtimestamp),
           code = param_code,
           name = param_name
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdappsrvlibtype (id, documentid, created, changed, code, name)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_code, param_name);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdappsrvlibtype_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAppSrvRef', 'w');
    DELETE FROM stdappsrvlibtype WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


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


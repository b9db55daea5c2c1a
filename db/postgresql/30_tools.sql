-- ZalveVel: what the console tools DocumentLoader and DocumentSaver need for the
-- document type FDDBSettings (part DBSettings), beside the reads in 00_core.sql:
--  * FDDBSettingsID_DELETE  : the loader replaces a stored document (DocumentDelete) before saving
--                             the one read from XML;
--  * FDDBSettingsID_Save    : the document header (FDDocumentSave);
--  * DBSettings_Save        : one DBSettings row (FDRowSave), inserted or updated by its RowID;
--  * FDDBSettingsID_LOCK / _ISLOCKED / _UNLOCK : the document lock (IsLocked is a LockResult:
--                             0 none, 1 this session, 2 this user, 3 other session, 4 other user).
-- Same conventions as 00_core.sql: arguments by name as param_<lower name>, OUT parameters read
-- back by name, errors "<text>:<code>" (3 insufficient permission).

-- Lock state of a document for the session: a lock of a closed session counts as none.
CREATE FUNCTION fddbsettingsid_islocked(param_cursession uuid, param_documentid uuid,
    OUT param_islocked integer)
LANGUAGE plpgsql AS $$
DECLARE
    s fd_session;
    d fd_document;
BEGIN
    s := fd_session_open(param_cursession);
    SELECT * INTO d FROM fd_document WHERE documentid = param_documentid AND typename = 'FDDBSettings';
    IF d.locksessionid IS NULL
       OR NOT EXISTS (SELECT 1 FROM fd_session x WHERE x.sessionid = d.locksessionid AND x.closed IS NULL) THEN
        param_islocked := 0;
    ELSIF d.locksessionid = param_cursession THEN
        param_islocked := 1;
    ELSIF d.lockuserid = s.userid THEN
        param_islocked := 3;
    ELSE
        param_islocked := 4;
    END IF;
END $$;

-- LockMode is a LockType (0 none, 1 session, 2 user); the lock is taken when nobody else holds it.
CREATE FUNCTION fddbsettingsid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE plpgsql AS $$
DECLARE
    s fd_session;
BEGIN
    s := fd_session_open(param_cursession);
    param_islocked := fddbsettingsid_islocked(param_cursession, param_documentid);
    IF param_islocked IN (0, 1) AND coalesce(param_lockmode, 1) <> 0 THEN
        UPDATE fd_document SET locksessionid = param_cursession, lockuserid = s.userid
         WHERE documentid = param_documentid AND typename = 'FDDBSettings';
        param_islocked := CASE WHEN param_lockmode = 2 THEN 2 ELSE 1 END;
    END IF;
END $$;

CREATE FUNCTION fddbsettingsid_unlock(param_cursession uuid, param_documentid uuid,
    OUT param_islocked integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    UPDATE fd_document SET locksessionid = NULL, lockuserid = NULL
     WHERE documentid = param_documentid AND typename = 'FDDBSettings'
       AND locksessionid = param_cursession;
    param_islocked := 0;
END $$;

-- Deletes the document with its rows; a missing document is no error.
CREATE FUNCTION fddbsettingsid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
DECLARE
    rights record;
BEGIN
    rights := fd_rights(param_cursession, param_documentid, 'FDDBSettings');
    IF NOT rights.d OR rights.dd THEN
        RAISE EXCEPTION 'No delete permission:3';
    END IF;
    DELETE FROM fd_document WHERE documentid = param_documentid AND typename = 'FDDBSettings';
    RETURN true;
END $$;

-- The header: inserted for a new DocumentID, else updated. Created comes only when an archived
-- document is saved; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored
-- (FDDBSettings has no owner, no status names and no change log).
CREATE FUNCTION fddbsettingsid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
DECLARE
    rights record;
BEGIN
    rights := fd_rights(param_cursession, param_documentid, 'FDDBSettings');
    IF NOT rights.w OR rights.dw THEN
        RAISE EXCEPTION 'No write permission:3';
    END IF;
    UPDATE fd_document
       SET name = param_name, description = param_description, statusid = param_statusid,
           archived = coalesce(param_archived, 0), changed = coalesce(param_changed, localtimestamp),
           created = coalesce(param_created, created)
     WHERE documentid = param_documentid AND typename = 'FDDBSettings';
    IF NOT FOUND THEN
        INSERT INTO fd_document (documentid, typename, name, description, statusid, archived, created, changed)
        VALUES (param_documentid, 'FDDBSettings', param_name, param_description, param_statusid,
                coalesce(param_archived, 0), coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp));
    END IF;
    RETURN true;
END $$;

-- One DBSettings row, inserted for a new RowID, else updated. The reference DefLanguageRef is
-- stored by its row id (an FDLanguage row); its _RTN/_DocumentID/_DTN/_Summary companions, the
-- row Description, LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION dbsettings_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_deflanguageref uuid DEFAULT NULL, param_deflanguageref_rtn text DEFAULT NULL,
    param_deflanguageref_documentid uuid DEFAULT NULL, param_deflanguageref_dtn text DEFAULT NULL,
    param_deflanguageref_summary text DEFAULT NULL, param_dbversion text DEFAULT NULL,
    param_sessionsstore integer DEFAULT 10, param_logsstore integer DEFAULT 0,
    param_multilanguage integer DEFAULT 0, param_locktype integer DEFAULT 0,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
DECLARE
    rights record;
BEGIN
    rights := fd_rights(param_cursession, param_documentid, 'FDDBSettings');
    IF NOT rights.w OR rights.dw THEN
        RAISE EXCEPTION 'No write permission:3';
    END IF;
    UPDATE dbsettings
       SET changed = coalesce(param_changed, localtimestamp), deflanguageref = param_deflanguageref,
           dbversion = param_dbversion, sessionsstore = coalesce(param_sessionsstore, 10),
           logsstore = coalesce(param_logsstore, 0), multilanguage = param_multilanguage,
           locktype = coalesce(param_locktype, 0)
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO dbsettings (id, documentid, created, changed, deflanguageref, dbversion,
                                sessionsstore, logsstore, multilanguage, locktype)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_deflanguageref, param_dbversion,
                coalesce(param_sessionsstore, 10), coalesce(param_logsstore, 0),
                param_multilanguage, coalesce(param_locktype, 0));
    END IF;
    RETURN true;
END $$;

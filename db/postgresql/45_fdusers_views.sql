-- ZalveVel: the users dictionary FDUsers as the client reads it. DocumentManager.CurrentUser
-- loads the first FDUsers document (FDUsersID_DefView) and takes the login's Users row from it;
-- a row reference to a user (BRARELOR.CreatedByAcc, the author of a rule set) is that row.
-- These are the read calls of that load, the save of one login (the users' document control,
-- BELLERIA.GUI.Win.Objects.FDUsers) and the document's save and delete (a saved document loaded back), with the
-- conventions of 40_dictionaries.sql; the logins themselves are the table users of 00_core.sql.
-- The password hash is not handed out (the column is sent empty): it is written
-- only through FDSaveEncodedField (12_partial_data.sql) and checked only by fdlogin.

CREATE FUNCTION fdusersid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDUsers', param_filter)
$$;

CREATE FUNCTION fdusersid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDUsers', param_documentid)
$$;

CREATE FUNCTION fdusersid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDUsers') x
$$;

CREATE FUNCTION fdusersid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fdusersid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FDUsers')
$$;

CREATE FUNCTION fdusersid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FDUsers', param_lockmode)
$$;

CREATE FUNCTION fdusersid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FDUsers')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fdusersid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FDUsers', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- The logins outlive the delete: sessions and accounts refer to them, and their passwords are kept
-- only here (a saved document leaves them out). So the delete, the first step of a load in replace
-- mode (DocumentLoader, FDXMLLoader), asks the write right and keeps the document; the save that
-- follows writes the header and the logins over by their IDs.
CREATE FUNCTION fdusersid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDUsers', 'w');
    RETURN true;
END $$;

-- The logins of one document (Users, top level)
CREATE FUNCTION users_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, created timestamp, changed timestamp, login text,
               password text, domainname text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDUsers', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT u.id, u.documentid, u.created, u.changed, u.login, NULL::text AS password, u.domainname
            FROM users u WHERE u.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

-- FDGetRowPath (DocumentManager.GetRow of a Users row) asks Users_GETDOC for the row's document
-- and walks Users_PARENT up to it, as for the accounts (12_partial_data.sql).
CREATE FUNCTION users_getdoc(param_cursession uuid, param_rowid uuid,
    OUT param_documentid uuid, OUT param_documenttype text)
LANGUAGE plpgsql AS $$
DECLARE
    rights record;
BEGIN
    SELECT d.documentid, d.typename INTO param_documentid, param_documenttype
      FROM users u JOIN fd_document d ON d.documentid = u.documentid
     WHERE u.id = param_rowid;
    rights := fd_rights(param_cursession, param_documentid, coalesce(param_documenttype, 'FDUsers'));
    IF NOT rights.r OR rights.dr THEN
        RAISE EXCEPTION 'No read permission:3';
    ELSIF param_documentid IS NULL THEN
        RAISE EXCEPTION 'Login % is not stored:2', param_rowid;
    END IF;
END $$;

-- Users is a top-level part: its parent is the document.
CREATE FUNCTION users_parent(param_cursession uuid, param_rowid uuid,
    OUT param_parentid uuid, OUT param_parenttable text)
LANGUAGE plpgsql AS $$
BEGIN
    SELECT g.param_documentid, g.param_documenttype || 'ID' INTO param_parentid, param_parenttable
      FROM users_getdoc(param_cursession, param_rowid) g;
END $$;

-- One login, inserted for a new RowID, else updated (the users' document control saves a row as it
-- is edited). The row Description, ParentRowID, LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken
-- and not stored; so is Password, which comes as its mask or as typed: FDSaveEncodedField stores it
-- next, when it was changed.
CREATE FUNCTION users_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_login text DEFAULT NULL, param_password text DEFAULT NULL,
    param_domainname text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDUsers', 'w');
    UPDATE users
       SET changed = coalesce(param_changed, localtimestamp), login = param_login, domainname = param_domainname
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO users (id, documentid, created, changed, login, domainname)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_login, param_domainname);
    END IF;
    RETURN true;
END $$;

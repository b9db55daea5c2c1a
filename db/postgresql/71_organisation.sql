-- ZalveVel: the organisation dictionaries, each a document type with a BLL object of
-- its own (BELLERIA.BLL.Objects.<Type>) and a GUI object (BELLERIA.GUI.Win.Objects.<Type>), opened
-- through the program's loader (MainMDI.ShowDocument, GUIManager.DocumentTypedControl).
-- Per type, with the conventions and shared helpers of 40_dictionaries.sql:
--   <Type>ID_DefView, _GetData, _CheckRights, _GetRights, _Save, _DELETE, _LOCK, _ISLOCKED, _UNLOCK;
-- per part: a table with a column per BLL field (a reference field keeps its row, part, document
-- and type names and its summary beside it, as the client sends them), <Part>_GetRows, _Save,
-- _DELETE and _DefView (all rows, for the reference pickers).
------------------------------------------------------------------------------------------------
-- STDCountry: countries
------------------------------------------------------------------------------------------------

CREATE FUNCTION stdcountryid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDCountry', param_filter)
$$;

CREATE FUNCTION stdcountryid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDCountry', param_documentid)
$$;

CREATE FUNCTION stdcountryid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDCountry') x
$$;

CREATE FUNCTION stdcountryid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdcountryid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDCountry')
$$;

CREATE FUNCTION stdcountryid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDCountry', param_lockmode)
$$;

CREATE FUNCTION stdcountryid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDCountry')
$$;

CREATE FUNCTION stdcountryid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDCountry')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdcountryid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDCountry', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;


-- Part Country: its rows, the view of all rows (<Part>_DefView, reference pickers), the rows of one
-- document, the save (inserted for a new RowID, else updated; Description, LOG_NOTE, SAVEACTION and
-- SAVE_PARTCAPTION taken and not stored) and the delete of one row.
CREATE TABLE country (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    name        text,
    flag        bytea,
    countrycode integer
);
CREATE INDEX ON country (documentid);

CREATE VIEW v_country AS
SELECT r.id AS rowid, 'Country'::text AS row_typename, r.name AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM country r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION country_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_country
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_country', param_filter);
END $$;

CREATE FUNCTION country_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_country
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDCountry', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_country r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION country_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_flag bytea DEFAULT NULL,
    param_countrycode integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDCountry', 'w');
    UPDATE country
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, name = param_name, flag = param_flag, countrycode = param_countrycode
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO country (id, documentid, parentrowid, created, changed, name, flag, countrycode)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_flag, param_countrycode);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION country_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDCountry', 'w');
    DELETE FROM country WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- STDPosition: positions
------------------------------------------------------------------------------------------------

CREATE FUNCTION stdpositionid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDPosition', param_filter)
$$;

CREATE FUNCTION stdpositionid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDPosition', param_documentid)
$$;

CREATE FUNCTION stdpositionid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDPosition') x
$$;

CREATE FUNCTION stdpositionid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdpositionid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDPosition')
$$;

CREATE FUNCTION stdpositionid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDPosition', param_lockmode)
$$;

CREATE FUNCTION stdpositionid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDPosition')
$$;

CREATE FUNCTION stdpositionid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDPosition')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdpositionid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDPosition', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;


-- Part FDPosition: its rows, the view of all rows (<Part>_DefView, reference pickers), the rows of one
-- document, the save (inserted for a new RowID, else updated; Description, LOG_NOTE, SAVEACTION and
-- SAVE_PARTCAPTION taken and not stored) and the delete of one row.
CREATE TABLE fdposition (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    name        text,
    note        text,
    positioncode text
);
CREATE INDEX ON fdposition (documentid);

CREATE VIEW v_fdposition AS
SELECT r.id AS rowid, 'FDPosition'::text AS row_typename, r.name AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM fdposition r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fdposition_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdposition
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdposition', param_filter);
END $$;

CREATE FUNCTION fdposition_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdposition
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPosition', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_fdposition r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fdposition_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_note text DEFAULT NULL,
    param_positioncode text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPosition', 'w');
    UPDATE fdposition
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, name = param_name, note = param_note, positioncode = param_positioncode
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdposition (id, documentid, parentrowid, created, changed, name, note, positioncode)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_note, param_positioncode);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdposition_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPosition', 'w');
    DELETE FROM fdposition WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- STDAccountGroup: groups of accounts
------------------------------------------------------------------------------------------------

CREATE FUNCTION stdaccountgroupid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDAccountGroup', param_filter)
$$;

CREATE FUNCTION stdaccountgroupid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDAccountGroup', param_documentid)
$$;

CREATE FUNCTION stdaccountgroupid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDAccountGroup') x
$$;

CREATE FUNCTION stdaccountgroupid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdaccountgroupid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDAccountGroup')
$$;

CREATE FUNCTION stdaccountgroupid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDAccountGroup', param_lockmode)
$$;

CREATE FUNCTION stdaccountgroupid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDAccountGroup')
$$;

CREATE FUNCTION stdaccountgroupid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDAccountGroup')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdaccountgroupid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDAccountGroup', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;


-- Part STDAccountGroup: its rows, the view of all rows (<Part>_DefView, reference pickers), the rows of one
-- document, the save (inserted for a new RowID, else updated; Description, LOG_NOTE, SAVEACTION and
-- SAVE_PARTCAPTION taken and not stored) and the delete of one row.
CREATE TABLE stdaccountgroup (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    name        text,
    groupcode   text,
    stdaccountref uuid,
    stdaccountref_rtn text,
    stdaccountref_documentid uuid,
    stdaccountref_dtn text,
    stdaccountref_summary text,
    note        text
);
CREATE INDEX ON stdaccountgroup (documentid);

CREATE VIEW v_stdaccountgroup AS
SELECT r.id AS rowid, 'STDAccountGroup'::text AS row_typename, r.name AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdaccountgroup r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdaccountgroup_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdaccountgroup
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdaccountgroup', param_filter);
END $$;

CREATE FUNCTION stdaccountgroup_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdaccountgroup
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAccountGroup', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdaccountgroup r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdaccountgroup_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_groupcode text DEFAULT NULL,
    param_stdaccountref uuid DEFAULT NULL,
    param_stdaccountref_rtn text DEFAULT NULL,
    param_stdaccountref_documentid uuid DEFAULT NULL,
    param_stdaccountref_dtn text DEFAULT NULL,
    param_stdaccountref_summary text DEFAULT NULL,
    param_note text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAccountGroup', 'w');
    UPDATE stdaccountgroup
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, name = param_name, groupcode = param_groupcode, stdaccountref = param_stdaccountref, stdaccountref_rtn = param_stdaccountref_rtn, stdaccountref_documentid = param_stdaccountref_documentid, stdaccountref_dtn = param_stdaccountref_dtn, stdaccountref_summary = param_stdaccountref_summary, note = param_note
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdaccountgroup (id, documentid, parentrowid, created, changed, name, groupcode, stdaccountref, stdaccountref_rtn, stdaccountref_documentid, stdaccountref_dtn, stdaccountref_summary, note)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_groupcode, param_stdaccountref, param_stdaccountref_rtn, param_stdaccountref_documentid, param_stdaccountref_dtn, param_stdaccountref_summary, param_note);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdaccountgroup_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAccountGroup', 'w');
    DELETE FROM stdaccountgroup WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


-- Part STDAccountGroupItems: its rows, the view of all rows (<Part>_DefView, reference pickers), the rows of one
-- document, the save (inserted for a new RowID, else updated; Description, LOG_NOTE, SAVEACTION and
-- SAVE_PARTCAPTION taken and not stored) and the delete of one row.
CREATE TABLE stdaccountgroupitems (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    stdaccountref uuid,
    stdaccountref_rtn text,
    stdaccountref_documentid uuid,
    stdaccountref_dtn text,
    stdaccountref_summary text,
    isactive    integer,
    note        text
);
CREATE INDEX ON stdaccountgroupitems (documentid);

CREATE VIEW v_stdaccountgroupitems AS
SELECT r.id AS rowid, 'STDAccountGroupItems'::text AS row_typename, r.stdaccountref_summary AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdaccountgroupitems r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdaccountgroupitems_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdaccountgroupitems
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdaccountgroupitems', param_filter);
END $$;

CREATE FUNCTION stdaccountgroupitems_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdaccountgroupitems
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAccountGroup', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdaccountgroupitems r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdaccountgroupitems_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_stdaccountref uuid DEFAULT NULL,
    param_stdaccountref_rtn text DEFAULT NULL,
    param_stdaccountref_documentid uuid DEFAULT NULL,
    param_stdaccountref_dtn text DEFAULT NULL,
    param_stdaccountref_summary text DEFAULT NULL,
    param_isactive integer DEFAULT NULL,
    param_note text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAccountGroup', 'w');
    UPDATE stdaccountgroupitems
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, stdaccountref = param_stdaccountref, stdaccountref_rtn = param_stdaccountref_rtn, stdaccountref_documentid = param_stdaccountref_documentid, stdaccountref_dtn = param_stdaccountref_dtn, stdaccountref_summary = param_stdaccountref_summary, isactive = param_isactive, note = param_note
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdaccountgroupitems (id, documentid, parentrowid, created, changed, stdaccountref, stdaccountref_rtn, stdaccountref_documentid, stdaccountref_dtn, stdaccountref_summary, isactive, note)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_stdaccountref, param_stdaccountref_rtn, param_stdaccountref_documentid, param_stdaccountref_dtn, param_stdaccountref_summary, param_isactive, param_note);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdaccountgroupitems_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAccountGroup', 'w');
    DELETE FROM stdaccountgroupitems WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


------------------------------------------------------------------------------------------------
-- STDAccount: the accounts (00_core.sql keeps their table and 43_stdaccount_read.sql their read
-- calls); what its GUI object saves and deletes. The fields the BLL row has beyond the core
-- columns get their columns here.
------------------------------------------------------------------------------------------------

ALTER TABLE stdacc_account
    ADD COLUMN personref          uuid,
    ADD COLUMN personref_dtn      text,
    ADD COLUMN personref_summary  text,
    ADD COLUMN personemail        text,
    ADD COLUMN birthdate          timestamp,
    ADD COLUMN persongender       integer,
    ADD COLUMN personphonenumber  text;

CREATE FUNCTION stdaccountid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDAccount', param_filter)
$$;

CREATE FUNCTION stdaccountid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDAccount')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdaccountid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDAccount', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- One account, inserted for a new RowID, else updated; Login is the Users row of the login (its
-- part, document and type names and summary are taken and not stored).
CREATE FUNCTION stdacc_account_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_isactive integer DEFAULT NULL, param_personref uuid DEFAULT NULL,
    param_personref_dtn text DEFAULT NULL, param_personref_summary text DEFAULT NULL,
    param_personsurname text DEFAULT NULL, param_personname text DEFAULT NULL,
    param_personmiddlename text DEFAULT NULL, param_personemail text DEFAULT NULL,
    param_birthdate timestamp DEFAULT NULL, param_persongender integer DEFAULT NULL,
    param_personphonenumber text DEFAULT NULL, param_login uuid DEFAULT NULL,
    param_login_rtn text DEFAULT NULL, param_login_documentid uuid DEFAULT NULL,
    param_login_dtn text DEFAULT NULL, param_login_summary text DEFAULT NULL,
    param_note text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAccount', 'w');
    UPDATE stdacc_account
       SET changed = coalesce(param_changed, localtimestamp), isactive = coalesce(param_isactive, -1),
           personref = param_personref, personref_dtn = param_personref_dtn,
           personref_summary = param_personref_summary, personsurname = param_personsurname,
           personname = param_personname, personmiddlename = param_personmiddlename,
           personemail = param_personemail, birthdate = param_birthdate,
           persongender = param_persongender, personphonenumber = param_personphonenumber,
           login = param_login, note = param_note
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdacc_account (id, documentid, created, changed, isactive, personref, personref_dtn,
                                    personref_summary, personsurname, personname, personmiddlename,
                                    personemail, birthdate, persongender, personphonenumber, login, note)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), coalesce(param_isactive, -1), param_personref,
                param_personref_dtn, param_personref_summary, param_personsurname, param_personname,
                param_personmiddlename, param_personemail, param_birthdate, param_persongender,
                param_personphonenumber, param_login, param_note);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdacc_account_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAccount', 'w');
    DELETE FROM stdacc_account WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- One deputy of an account (parent row), AccRef another account row.
CREATE FUNCTION stdaccdeputy_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_accref uuid DEFAULT NULL, param_accref_rtn text DEFAULT NULL,
    param_accref_documentid uuid DEFAULT NULL, param_accref_dtn text DEFAULT NULL,
    param_accref_summary text DEFAULT NULL, param_startat timestamp DEFAULT NULL,
    param_endsat timestamp DEFAULT NULL, param_note text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAccount', 'w');
    UPDATE stdaccdeputy
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid,
           accref = param_accref, startat = param_startat, endsat = param_endsat, note = param_note
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdaccdeputy (id, documentid, parentrowid, created, changed, accref, startat, endsat, note)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_accref, param_startat, param_endsat, param_note);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdaccdeputy_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAccount', 'w');
    DELETE FROM stdaccdeputy WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

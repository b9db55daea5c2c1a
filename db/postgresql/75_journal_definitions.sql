-- ZalveVel: the document types that define journals and their filters: FDTypeList (its parts beside
-- the tables typelist, partlist and registeredprocedureslist of 00_core.sql), FDJournal (a journal: Journal, its
-- sources JournalSrc, its columns JournalColumn with their sources JColumnSource), FDFilter (Filters, the field
-- groups FilterFieldGroup with their fields FilterField) and FDJournalsAccess (the journal FDJournalAccessMain,
-- the accesses FDJournalAccessData).
-- Per type, as in 40_dictionaries.sql: <Type>ID_DefView, _GetData, _CheckRights, _GetRights, _Save, _DELETE,
-- _LOCK, _ISLOCKED, _UNLOCK (the rights and locks of 20_privonex.sql, the header of 40_dictionaries.sql);
-- per part, as in 20_privonex.sql: <Part>_GetRows (the rows of one document, of one parent row where the part
-- is a child), <Part>_GetData (one row), <Part>_Save (one row, inserted for a new RowID, else updated),
-- <Part>_DELETE and <Part>_DefView (all rows; lower-case columns, which the client's FILTER names).
-- A row reference (FieldRow) is sent as <Name>, <Name>_RTN, <Name>_DocumentID, <Name>_DTN, <Name>_Summary, a
-- document reference (GalbeTec) as <Name>, <Name>_DTN, <Name>_Summary; both are stored with their summary.
------------------------------------------------------------------------------------------------
-- FDTypeList
------------------------------------------------------------------------------------------------
CREATE FUNCTION fdtypelistid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDTypeList', param_filter)
$$;

CREATE FUNCTION fdtypelistid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDTypeList', param_documentid)
$$;

CREATE FUNCTION fdtypelistid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDTypeList') x
$$;

CREATE FUNCTION fdtypelistid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fdtypelistid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FDTypeList')
$$;

CREATE FUNCTION fdtypelistid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FDTypeList', param_lockmode)
$$;

CREATE FUNCTION fdtypelistid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FDTypeList')
$$;

CREATE FUNCTION fdtypelistid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'FDTypeList')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fdtypelistid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FDTypeList', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;
ALTER TABLE typelist ADD COLUMN description text;
ALTER TABLE typelist ADD COLUMN parentrowid uuid;

CREATE FUNCTION typelist_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF typelist
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM typelist r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION typelist_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF typelist
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM typelist r WHERE r.id = param_rowid), 'FDTypeList', 'r');
    RETURN QUERY SELECT * FROM typelist r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION typelist_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_defview text DEFAULT NULL,
    param_allowreftoobject integer DEFAULT NULL,
    param_isdictionary integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    UPDATE typelist SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           caption = param_caption,
           name = param_name,
           defview = param_defview,
           allowreftoobject = param_allowreftoobject,
           isdictionary = param_isdictionary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO typelist (id, documentid, created, changed, description, parentrowid, caption, name, defview, allowreftoobject, isdictionary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_caption, param_name, param_defview, param_allowreftoobject, param_isdictionary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION typelist_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    DELETE FROM typelist WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_typelist AS
SELECT r.id AS rowid, 'TypeList'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.caption, r.name, r.defview, r.allowreftoobject, r.isdictionary
  FROM typelist r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION typelist_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_typelist
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_typelist', param_filter);
END $$;

ALTER TABLE partlist ADD COLUMN description text;

CREATE FUNCTION partlist_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF partlist
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM partlist r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION partlist_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF partlist
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM partlist r WHERE r.id = param_rowid), 'FDTypeList', 'r');
    RETURN QUERY SELECT * FROM partlist r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION partlist_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_defview text DEFAULT NULL,
    param_parttype integer DEFAULT NULL,
    param_objecttype text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    UPDATE partlist SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           caption = param_caption,
           name = param_name,
           defview = param_defview,
           parttype = param_parttype,
           objecttype = param_objecttype
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO partlist (id, documentid, created, changed, description, parentrowid, caption, name, defview, parttype, objecttype)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_caption, param_name, param_defview, param_parttype, param_objecttype);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION partlist_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    DELETE FROM partlist WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_partlist AS
SELECT r.id AS rowid, 'PartList'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.caption, r.name, r.defview, r.parttype, r.objecttype
  FROM partlist r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION partlist_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_partlist
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_partlist', param_filter);
END $$;

CREATE TABLE partlistfield (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES partlist ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    caption text,
    name text
);
CREATE INDEX ON partlistfield (documentid);
CREATE INDEX ON partlistfield (parentrowid);

CREATE FUNCTION partlistfield_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF partlistfield
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM partlistfield r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION partlistfield_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF partlistfield
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM partlistfield r WHERE r.id = param_rowid), 'FDTypeList', 'r');
    RETURN QUERY SELECT * FROM partlistfield r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION partlistfield_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    UPDATE partlistfield SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           caption = param_caption,
           name = param_name
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO partlistfield (id, documentid, created, changed, description, parentrowid, caption, name)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_caption, param_name);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION partlistfield_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    DELETE FROM partlistfield WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_partlistfield AS
SELECT r.id AS rowid, 'PartListField'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.caption, r.name
  FROM partlistfield r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION partlistfield_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_partlistfield
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_partlistfield', param_filter);
END $$;

CREATE TABLE partmethods (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES partlist ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    caption text,
    code text
);
CREATE INDEX ON partmethods (documentid);
CREATE INDEX ON partmethods (parentrowid);

CREATE FUNCTION partmethods_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF partmethods
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM partmethods r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION partmethods_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF partmethods
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM partmethods r WHERE r.id = param_rowid), 'FDTypeList', 'r');
    RETURN QUERY SELECT * FROM partmethods r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION partmethods_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_code text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    UPDATE partmethods SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           caption = param_caption,
           code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO partmethods (id, documentid, created, changed, description, parentrowid, caption, code)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_caption, param_code);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION partmethods_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    DELETE FROM partmethods WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_partmethods AS
SELECT r.id AS rowid, 'PartMethods'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.caption, r.code
  FROM partmethods r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION partmethods_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_partmethods
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_partmethods', param_filter);
END $$;

CREATE TABLE fieldmethods (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES partlistfield ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    caption text,
    code text
);
CREATE INDEX ON fieldmethods (documentid);
CREATE INDEX ON fieldmethods (parentrowid);

CREATE FUNCTION fieldmethods_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF fieldmethods
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fieldmethods r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fieldmethods_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fieldmethods
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM fieldmethods r WHERE r.id = param_rowid), 'FDTypeList', 'r');
    RETURN QUERY SELECT * FROM fieldmethods r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION fieldmethods_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_code text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    UPDATE fieldmethods SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           caption = param_caption,
           code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fieldmethods (id, documentid, created, changed, description, parentrowid, caption, code)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_caption, param_code);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fieldmethods_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    DELETE FROM fieldmethods WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_fieldmethods AS
SELECT r.id AS rowid, 'FieldMethods'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.caption, r.code
  FROM fieldmethods r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fieldmethods_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fieldmethods
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fieldmethods', param_filter);
END $$;

CREATE TABLE typestatuses (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES typelist ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    statusid uuid,
    name text,
    code text
);
CREATE INDEX ON typestatuses (documentid);
CREATE INDEX ON typestatuses (parentrowid);

CREATE FUNCTION typestatuses_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF typestatuses
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM typestatuses r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION typestatuses_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF typestatuses
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM typestatuses r WHERE r.id = param_rowid), 'FDTypeList', 'r');
    RETURN QUERY SELECT * FROM typestatuses r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION typestatuses_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_code text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    UPDATE typestatuses SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           statusid = param_statusid,
           name = param_name,
           code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO typestatuses (id, documentid, created, changed, description, parentrowid, statusid, name, code)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_statusid, param_name, param_code);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION typestatuses_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    DELETE FROM typestatuses WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_typestatuses AS
SELECT r.id AS rowid, 'TypeStatuses'::text AS row_typename, r.name AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.statusid, r.name, r.code
  FROM typestatuses r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION typestatuses_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_typestatuses
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_typestatuses', param_filter);
END $$;

CREATE TABLE typemode (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES typelist ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    name text,
    code text,
    isdynamic integer,
    defaultmode integer,
    allowexcel integer,
    allowword integer,
    allowxml integer,
    allowreport integer
);
CREATE INDEX ON typemode (documentid);
CREATE INDEX ON typemode (parentrowid);

CREATE FUNCTION typemode_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF typemode
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM typemode r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION typemode_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF typemode
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM typemode r WHERE r.id = param_rowid), 'FDTypeList', 'r');
    RETURN QUERY SELECT * FROM typemode r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION typemode_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_code text DEFAULT NULL,
    param_isdynamic integer DEFAULT NULL,
    param_defaultmode integer DEFAULT NULL,
    param_allowexcel integer DEFAULT NULL,
    param_allowword integer DEFAULT NULL,
    param_allowxml integer DEFAULT NULL,
    param_allowreport integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    UPDATE typemode SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           name = param_name,
           code = param_code,
           isdynamic = param_isdynamic,
           defaultmode = param_defaultmode,
           allowexcel = param_allowexcel,
           allowword = param_allowword,
           allowxml = param_allowxml,
           allowreport = param_allowreport
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO typemode (id, documentid, created, changed, description, parentrowid, name, code, isdynamic, defaultmode, allowexcel, allowword, allowxml, allowreport)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_name, param_code, param_isdynamic, param_defaultmode, param_allowexcel, param_allowword, param_allowxml, param_allowreport);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION typemode_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    DELETE FROM typemode WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_typemode AS
SELECT r.id AS rowid, 'TypeMode'::text AS row_typename, r.name AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.name, r.code, r.isdynamic, r.defaultmode, r.allowexcel, r.allowword, r.allowxml, r.allowreport
  FROM typemode r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION typemode_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_typemode
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_typemode', param_filter);
END $$;

CREATE TABLE typemodestruct (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES typemode ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    struct uuid,
    struct_rtn text,
    struct_documentid uuid,
    struct_dtn text,
    struct_summary text,
    allowread integer,
    allowadd integer,
    allowedit integer,
    allowdelete integer
);
CREATE INDEX ON typemodestruct (documentid);
CREATE INDEX ON typemodestruct (parentrowid);

CREATE FUNCTION typemodestruct_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF typemodestruct
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM typemodestruct r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION typemodestruct_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF typemodestruct
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM typemodestruct r WHERE r.id = param_rowid), 'FDTypeList', 'r');
    RETURN QUERY SELECT * FROM typemodestruct r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION typemodestruct_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_struct uuid DEFAULT NULL,
    param_struct_rtn text DEFAULT NULL,
    param_struct_documentid uuid DEFAULT NULL,
    param_struct_dtn text DEFAULT NULL,
    param_struct_summary text DEFAULT NULL,
    param_allowread integer DEFAULT NULL,
    param_allowadd integer DEFAULT NULL,
    param_allowedit integer DEFAULT NULL,
    param_allowdelete integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    UPDATE typemodestruct SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           sequence = param_sequence,
           struct = param_struct,
           struct_rtn = param_struct_rtn,
           struct_documentid = param_struct_documentid,
           struct_dtn = param_struct_dtn,
           struct_summary = param_struct_summary,
           allowread = param_allowread,
           allowadd = param_allowadd,
           allowedit = param_allowedit,
           allowdelete = param_allowdelete
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO typemodestruct (id, documentid, created, changed, description, parentrowid, sequence, struct, struct_rtn, struct_documentid, struct_dtn, struct_summary, allowread, allowadd, allowedit, allowdelete)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_sequence, param_struct, param_struct_rtn, param_struct_documentid, param_struct_dtn, param_struct_summary, param_allowread, param_allowadd, param_allowedit, param_allowdelete);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION typemodestruct_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    DELETE FROM typemodestruct WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_typemodestruct AS
SELECT r.id AS rowid, 'TypeModeStruct'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.sequence, r.struct, r.struct_rtn, r.struct_documentid, r.struct_dtn, r.struct_summary, r.allowread, r.allowadd, r.allowedit, r.allowdelete
  FROM typemodestruct r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION typemodestruct_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_typemodestruct
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_typemodestruct', param_filter);
END $$;

CREATE TABLE modestructfield (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES typemodestruct ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    thefield uuid,
    thefield_rtn text,
    thefield_documentid uuid,
    thefield_dtn text,
    thefield_summary text,
    allowread integer,
    allowmodify integer
);
CREATE INDEX ON modestructfield (documentid);
CREATE INDEX ON modestructfield (parentrowid);

CREATE FUNCTION modestructfield_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF modestructfield
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM modestructfield r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION modestructfield_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF modestructfield
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM modestructfield r WHERE r.id = param_rowid), 'FDTypeList', 'r');
    RETURN QUERY SELECT * FROM modestructfield r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION modestructfield_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_thefield uuid DEFAULT NULL,
    param_thefield_rtn text DEFAULT NULL,
    param_thefield_documentid uuid DEFAULT NULL,
    param_thefield_dtn text DEFAULT NULL,
    param_thefield_summary text DEFAULT NULL,
    param_allowread integer DEFAULT NULL,
    param_allowmodify integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    UPDATE modestructfield SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           sequence = param_sequence,
           thefield = param_thefield,
           thefield_rtn = param_thefield_rtn,
           thefield_documentid = param_thefield_documentid,
           thefield_dtn = param_thefield_dtn,
           thefield_summary = param_thefield_summary,
           allowread = param_allowread,
           allowmodify = param_allowmodify
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO modestructfield (id, documentid, created, changed, description, parentrowid, sequence, thefield, thefield_rtn, thefield_documentid, thefield_dtn, thefield_summary, allowread, allowmodify)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_sequence, param_thefield, param_thefield_rtn, param_thefield_documentid, param_thefield_dtn, param_thefield_summary, param_allowread, param_allowmodify);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION modestructfield_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    DELETE FROM modestructfield WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_modestructfield AS
SELECT r.id AS rowid, 'ModeStructField'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.sequence, r.thefield, r.thefield_rtn, r.thefield_documentid, r.thefield_dtn, r.thefield_summary, r.allowread, r.allowmodify
  FROM modestructfield r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION modestructfield_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_modestructfield
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_modestructfield', param_filter);
END $$;

CREATE TABLE structfieldmethods (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES modestructfield ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    thefieldmethod uuid,
    thefieldmethod_rtn text,
    thefieldmethod_documentid uuid,
    thefieldmethod_dtn text,
    thefieldmethod_summary text,
    allowit integer
);
CREATE INDEX ON structfieldmethods (documentid);
CREATE INDEX ON structfieldmethods (parentrowid);

CREATE FUNCTION structfieldmethods_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF structfieldmethods
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM structfieldmethods r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION structfieldmethods_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF structfieldmethods
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM structfieldmethods r WHERE r.id = param_rowid), 'FDTypeList', 'r');
    RETURN QUERY SELECT * FROM structfieldmethods r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION structfieldmethods_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_thefieldmethod uuid DEFAULT NULL,
    param_thefieldmethod_rtn text DEFAULT NULL,
    param_thefieldmethod_documentid uuid DEFAULT NULL,
    param_thefieldmethod_dtn text DEFAULT NULL,
    param_thefieldmethod_summary text DEFAULT NULL,
    param_allowit integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    UPDATE structfieldmethods SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           sequence = param_sequence,
           thefieldmethod = param_thefieldmethod,
           thefieldmethod_rtn = param_thefieldmethod_rtn,
           thefieldmethod_documentid = param_thefieldmethod_documentid,
           thefieldmethod_dtn = param_thefieldmethod_dtn,
           thefieldmethod_summary = param_thefieldmethod_summary,
           allowit = param_allowit
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO structfieldmethods (id, documentid, created, changed, description, parentrowid, sequence, thefieldmethod, thefieldmethod_rtn, thefieldmethod_documentid, thefieldmethod_dtn, thefieldmethod_summary, allowit)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_sequence, param_thefieldmethod, param_thefieldmethod_rtn, param_thefieldmethod_documentid, param_thefieldmethod_dtn, param_thefieldmethod_summary, param_allowit);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION structfieldmethods_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    DELETE FROM structfieldmethods WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_structfieldmethods AS
SELECT r.id AS rowid, 'StructFieldMethods'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.sequence, r.thefieldmethod, r.thefieldmethod_rtn, r.thefieldmethod_documentid, r.thefieldmethod_dtn, r.thefieldmethod_summary, r.allowit
  FROM structfieldmethods r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION structfieldmethods_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_structfieldmethods
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_structfieldmethods', param_filter);
END $$;

CREATE TABLE modestructmethods (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES typemodestruct ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    thepartmethod uuid,
    thepartmethod_rtn text,
    thepartmethod_documentid uuid,
    thepartmethod_dtn text,
    thepartmethod_summary text,
    allowit integer
);
CREATE INDEX ON modestructmethods (documentid);
CREATE INDEX ON modestructmethods (parentrowid);

CREATE FUNCTION modestructmethods_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF modestructmethods
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM modestructmethods r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION modestructmethods_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF modestructmethods
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM modestructmethods r WHERE r.id = param_rowid), 'FDTypeList', 'r');
    RETURN QUERY SELECT * FROM modestructmethods r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION modestructmethods_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_thepartmethod uuid DEFAULT NULL,
    param_thepartmethod_rtn text DEFAULT NULL,
    param_thepartmethod_documentid uuid DEFAULT NULL,
    param_thepartmethod_dtn text DEFAULT NULL,
    param_thepartmethod_summary text DEFAULT NULL,
    param_allowit integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    UPDATE modestructmethods SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           sequence = param_sequence,
           thepartmethod = param_thepartmethod,
           thepartmethod_rtn = param_thepartmethod_rtn,
           thepartmethod_documentid = param_thepartmethod_documentid,
           thepartmethod_dtn = param_thepartmethod_dtn,
           thepartmethod_summary = param_thepartmethod_summary,
           allowit = param_allowit
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO modestructmethods (id, documentid, created, changed, description, parentrowid, sequence, thepartmethod, thepartmethod_rtn, thepartmethod_documentid, thepartmethod_dtn, thepartmethod_summary, allowit)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_sequence, param_thepartmethod, param_thepartmethod_rtn, param_thepartmethod_documentid, param_thepartmethod_dtn, param_thepartmethod_summary, param_allowit);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION modestructmethods_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    DELETE FROM modestructmethods WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_modestructmethods AS
SELECT r.id AS rowid, 'ModeStructMethods'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.sequence, r.thepartmethod, r.thepartmethod_rtn, r.thepartmethod_documentid, r.thepartmethod_dtn, r.thepartmethod_summary, r.allowit
  FROM modestructmethods r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION modestructmethods_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_modestructmethods
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_modestructmethods', param_filter);
END $$;

CREATE TABLE typemodemethods (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES typemode ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    themethod uuid,
    themethod_rtn text,
    themethod_documentid uuid,
    themethod_dtn text,
    themethod_summary text,
    allowit integer
);
CREATE INDEX ON typemodemethods (documentid);
CREATE INDEX ON typemodemethods (parentrowid);

CREATE FUNCTION typemodemethods_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF typemodemethods
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM typemodemethods r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION typemodemethods_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF typemodemethods
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM typemodemethods r WHERE r.id = param_rowid), 'FDTypeList', 'r');
    RETURN QUERY SELECT * FROM typemodemethods r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION typemodemethods_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_themethod uuid DEFAULT NULL,
    param_themethod_rtn text DEFAULT NULL,
    param_themethod_documentid uuid DEFAULT NULL,
    param_themethod_dtn text DEFAULT NULL,
    param_themethod_summary text DEFAULT NULL,
    param_allowit integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    UPDATE typemodemethods SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           sequence = param_sequence,
           themethod = param_themethod,
           themethod_rtn = param_themethod_rtn,
           themethod_documentid = param_themethod_documentid,
           themethod_dtn = param_themethod_dtn,
           themethod_summary = param_themethod_summary,
           allowit = param_allowit
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO typemodemethods (id, documentid, created, changed, description, parentrowid, sequence, themethod, themethod_rtn, themethod_documentid, themethod_dtn, themethod_summary, allowit)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_sequence, param_themethod, param_themethod_rtn, param_themethod_documentid, param_themethod_dtn, param_themethod_summary, param_allowit);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION typemodemethods_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    DELETE FROM typemodemethods WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_typemodemethods AS
SELECT r.id AS rowid, 'TypeModeMethods'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.sequence, r.themethod, r.themethod_rtn, r.themethod_documentid, r.themethod_dtn, r.themethod_summary, r.allowit
  FROM typemodemethods r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION typemodemethods_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_typemodemethods
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_typemodemethods', param_filter);
END $$;

CREATE TABLE typemethods (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES typelist ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    caption text,
    code text
);
CREATE INDEX ON typemethods (documentid);
CREATE INDEX ON typemethods (parentrowid);

CREATE FUNCTION typemethods_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF typemethods
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM typemethods r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION typemethods_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF typemethods
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM typemethods r WHERE r.id = param_rowid), 'FDTypeList', 'r');
    RETURN QUERY SELECT * FROM typemethods r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION typemethods_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_code text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    UPDATE typemethods SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           caption = param_caption,
           code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO typemethods (id, documentid, created, changed, description, parentrowid, caption, code)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_caption, param_code);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION typemethods_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    DELETE FROM typemethods WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_typemethods AS
SELECT r.id AS rowid, 'TypeMethods'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.caption, r.code
  FROM typemethods r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION typemethods_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_typemethods
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_typemethods', param_filter);
END $$;

CREATE TABLE journallist (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    name text,
    code text
);
CREATE INDEX ON journallist (documentid);

CREATE FUNCTION journallist_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF journallist
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM journallist r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION journallist_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF journallist
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM journallist r WHERE r.id = param_rowid), 'FDTypeList', 'r');
    RETURN QUERY SELECT * FROM journallist r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION journallist_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_code text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    UPDATE journallist SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           name = param_name,
           code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO journallist (id, documentid, created, changed, description, parentrowid, name, code)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_name, param_code);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION journallist_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    DELETE FROM journallist WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_journallist AS
SELECT r.id AS rowid, 'JournalList'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.name, r.code
  FROM journallist r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION journallist_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_journallist
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_journallist', param_filter);
END $$;

ALTER TABLE registeredprocedureslist ADD COLUMN description text;
ALTER TABLE registeredprocedureslist ADD COLUMN parentrowid uuid;

CREATE FUNCTION registeredprocedureslist_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF registeredprocedureslist
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM registeredprocedureslist r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION registeredprocedureslist_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF registeredprocedureslist
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM registeredprocedureslist r WHERE r.id = param_rowid), 'FDTypeList', 'r');
    RETURN QUERY SELECT * FROM registeredprocedureslist r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION registeredprocedureslist_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_comment text DEFAULT NULL,
    param_isallowed integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    UPDATE registeredprocedureslist SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           name = param_name,
           comment = param_comment,
           isallowed = param_isallowed
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO registeredprocedureslist (id, documentid, created, changed, description, parentrowid, name, comment, isallowed)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_name, param_comment, param_isallowed);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION registeredprocedureslist_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDTypeList', 'w');
    DELETE FROM registeredprocedureslist WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_registeredprocedureslist AS
SELECT r.id AS rowid, 'RegisteredProceduresList'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.name, r.comment, r.isallowed
  FROM registeredprocedureslist r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION registeredprocedureslist_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_registeredprocedureslist
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_registeredprocedureslist', param_filter);
END $$;

------------------------------------------------------------------------------------------------
-- FDJournal
------------------------------------------------------------------------------------------------
CREATE FUNCTION fdjournalid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDJournal', param_filter)
$$;

CREATE FUNCTION fdjournalid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDJournal', param_documentid)
$$;

CREATE FUNCTION fdjournalid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDJournal') x
$$;

CREATE FUNCTION fdjournalid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fdjournalid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FDJournal')
$$;

CREATE FUNCTION fdjournalid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FDJournal', param_lockmode)
$$;

CREATE FUNCTION fdjournalid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FDJournal')
$$;

CREATE FUNCTION fdjournalid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'FDJournal')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fdjournalid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FDJournal', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;
CREATE TABLE journal (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    name text,
    the_alias text,
    thecomment text,
    defaultfilter uuid,
    defaultfilter_dtn text,
    defaultfilter_summary text,
    thetype integer
);
CREATE INDEX ON journal (documentid);

CREATE FUNCTION journal_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF journal
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDJournal', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM journal r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION journal_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF journal
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM journal r WHERE r.id = param_rowid), 'FDJournal', 'r');
    RETURN QUERY SELECT * FROM journal r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION journal_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_the_alias text DEFAULT NULL,
    param_thecomment text DEFAULT NULL,
    param_defaultfilter uuid DEFAULT NULL,
    param_defaultfilter_dtn text DEFAULT NULL,
    param_defaultfilter_summary text DEFAULT NULL,
    param_thetype integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDJournal', 'w');
    UPDATE journal SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           name = param_name,
           the_alias = param_the_alias,
           thecomment = param_thecomment,
           defaultfilter = param_defaultfilter,
           defaultfilter_dtn = param_defaultfilter_dtn,
           defaultfilter_summary = param_defaultfilter_summary,
           thetype = param_thetype
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO journal (id, documentid, created, changed, description, parentrowid, name, the_alias, thecomment, defaultfilter, defaultfilter_dtn, defaultfilter_summary, thetype)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_name, param_the_alias, param_thecomment, param_defaultfilter, param_defaultfilter_dtn, param_defaultfilter_summary, param_thetype);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION journal_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDJournal', 'w');
    DELETE FROM journal WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_journal AS
SELECT r.id AS rowid, 'Journal'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.name, r.the_alias, r.thecomment, r.defaultfilter, r.defaultfilter_dtn, r.defaultfilter_summary, r.thetype
  FROM journal r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION journal_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_journal
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_journal', param_filter);
END $$;

CREATE TABLE journalsrc (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    partview uuid,
    partview_rtn text,
    partview_documentid uuid,
    partview_dtn text,
    partview_summary text,
    onrun integer,
    openmode text,
    viewalias text,
    thedefaultfilter uuid,
    thedefaultfilter_dtn text,
    thedefaultfilter_summary text,
    documentstate uuid,
    documentstate_rtn text,
    documentstate_documentid uuid,
    documentstate_dtn text,
    documentstate_summary text
);
CREATE INDEX ON journalsrc (documentid);

CREATE FUNCTION journalsrc_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF journalsrc
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDJournal', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM journalsrc r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION journalsrc_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF journalsrc
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM journalsrc r WHERE r.id = param_rowid), 'FDJournal', 'r');
    RETURN QUERY SELECT * FROM journalsrc r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION journalsrc_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_partview uuid DEFAULT NULL,
    param_partview_rtn text DEFAULT NULL,
    param_partview_documentid uuid DEFAULT NULL,
    param_partview_dtn text DEFAULT NULL,
    param_partview_summary text DEFAULT NULL,
    param_onrun integer DEFAULT NULL,
    param_openmode text DEFAULT NULL,
    param_viewalias text DEFAULT NULL,
    param_thedefaultfilter uuid DEFAULT NULL,
    param_thedefaultfilter_dtn text DEFAULT NULL,
    param_thedefaultfilter_summary text DEFAULT NULL,
    param_documentstate uuid DEFAULT NULL,
    param_documentstate_rtn text DEFAULT NULL,
    param_documentstate_documentid uuid DEFAULT NULL,
    param_documentstate_dtn text DEFAULT NULL,
    param_documentstate_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDJournal', 'w');
    UPDATE journalsrc SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           partview = param_partview,
           partview_rtn = param_partview_rtn,
           partview_documentid = param_partview_documentid,
           partview_dtn = param_partview_dtn,
           partview_summary = param_partview_summary,
           onrun = param_onrun,
           openmode = param_openmode,
           viewalias = param_viewalias,
           thedefaultfilter = param_thedefaultfilter,
           thedefaultfilter_dtn = param_thedefaultfilter_dtn,
           thedefaultfilter_summary = param_thedefaultfilter_summary,
           documentstate = param_documentstate,
           documentstate_rtn = param_documentstate_rtn,
           documentstate_documentid = param_documentstate_documentid,
           documentstate_dtn = param_documentstate_dtn,
           documentstate_summary = param_documentstate_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO journalsrc (id, documentid, created, changed, description, parentrowid, partview, partview_rtn, partview_documentid, partview_dtn, partview_summary, onrun, openmode, viewalias, thedefaultfilter, thedefaultfilter_dtn, thedefaultfilter_summary, documentstate, documentstate_rtn, documentstate_documentid, documentstate_dtn, documentstate_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_partview, param_partview_rtn, param_partview_documentid, param_partview_dtn, param_partview_summary, param_onrun, param_openmode, param_viewalias, param_thedefaultfilter, param_thedefaultfilter_dtn, param_thedefaultfilter_summary, param_documentstate, param_documentstate_rtn, param_documentstate_documentid, param_documentstate_dtn, param_documentstate_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION journalsrc_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDJournal', 'w');
    DELETE FROM journalsrc WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_journalsrc AS
SELECT r.id AS rowid, 'JournalSrc'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.partview, r.partview_rtn, r.partview_documentid, r.partview_dtn, r.partview_summary, r.onrun, r.openmode, r.viewalias, r.thedefaultfilter, r.thedefaultfilter_dtn, r.thedefaultfilter_summary, r.documentstate, r.documentstate_rtn, r.documentstate_documentid, r.documentstate_dtn, r.documentstate_summary
  FROM journalsrc r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION journalsrc_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_journalsrc
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_journalsrc', param_filter);
END $$;

CREATE TABLE journalcolumn (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    name text,
    caption text,
    columnalignment integer,
    colsort integer,
    groupaggregation integer,
    srcpartview uuid,
    srcpartview_rtn text,
    srcpartview_documentid uuid,
    srcpartview_dtn text,
    srcpartview_summary text,
    viewfield uuid,
    viewfield_rtn text,
    viewfield_documentid uuid,
    viewfield_dtn text,
    viewfield_summary text
);
CREATE INDEX ON journalcolumn (documentid);

CREATE FUNCTION journalcolumn_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF journalcolumn
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDJournal', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM journalcolumn r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION journalcolumn_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF journalcolumn
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM journalcolumn r WHERE r.id = param_rowid), 'FDJournal', 'r');
    RETURN QUERY SELECT * FROM journalcolumn r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION journalcolumn_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_columnalignment integer DEFAULT NULL,
    param_colsort integer DEFAULT NULL,
    param_groupaggregation integer DEFAULT NULL,
    param_srcpartview uuid DEFAULT NULL,
    param_srcpartview_rtn text DEFAULT NULL,
    param_srcpartview_documentid uuid DEFAULT NULL,
    param_srcpartview_dtn text DEFAULT NULL,
    param_srcpartview_summary text DEFAULT NULL,
    param_viewfield uuid DEFAULT NULL,
    param_viewfield_rtn text DEFAULT NULL,
    param_viewfield_documentid uuid DEFAULT NULL,
    param_viewfield_dtn text DEFAULT NULL,
    param_viewfield_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDJournal', 'w');
    UPDATE journalcolumn SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           sequence = param_sequence,
           name = param_name,
           caption = param_caption,
           columnalignment = param_columnalignment,
           colsort = param_colsort,
           groupaggregation = param_groupaggregation,
           srcpartview = param_srcpartview,
           srcpartview_rtn = param_srcpartview_rtn,
           srcpartview_documentid = param_srcpartview_documentid,
           srcpartview_dtn = param_srcpartview_dtn,
           srcpartview_summary = param_srcpartview_summary,
           viewfield = param_viewfield,
           viewfield_rtn = param_viewfield_rtn,
           viewfield_documentid = param_viewfield_documentid,
           viewfield_dtn = param_viewfield_dtn,
           viewfield_summary = param_viewfield_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO journalcolumn (id, documentid, created, changed, description, parentrowid, sequence, name, caption, columnalignment, colsort, groupaggregation, srcpartview, srcpartview_rtn, srcpartview_documentid, srcpartview_dtn, srcpartview_summary, viewfield, viewfield_rtn, viewfield_documentid, viewfield_dtn, viewfield_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_sequence, param_name, param_caption, param_columnalignment, param_colsort, param_groupaggregation, param_srcpartview, param_srcpartview_rtn, param_srcpartview_documentid, param_srcpartview_dtn, param_srcpartview_summary, param_viewfield, param_viewfield_rtn, param_viewfield_documentid, param_viewfield_dtn, param_viewfield_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION journalcolumn_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDJournal', 'w');
    DELETE FROM journalcolumn WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_journalcolumn AS
SELECT r.id AS rowid, 'JournalColumn'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.sequence, r.name, r.caption, r.columnalignment, r.colsort, r.groupaggregation, r.srcpartview, r.srcpartview_rtn, r.srcpartview_documentid, r.srcpartview_dtn, r.srcpartview_summary, r.viewfield, r.viewfield_rtn, r.viewfield_documentid, r.viewfield_dtn, r.viewfield_summary
  FROM journalcolumn r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION journalcolumn_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_journalcolumn
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_journalcolumn', param_filter);
END $$;

CREATE TABLE jcolumnsource (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES journalcolumn ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    srcpartview uuid,
    srcpartview_rtn text,
    srcpartview_documentid uuid,
    srcpartview_dtn text,
    srcpartview_summary text,
    viewfield uuid,
    viewfield_rtn text,
    viewfield_documentid uuid,
    viewfield_dtn text,
    viewfield_summary text
);
CREATE INDEX ON jcolumnsource (documentid);
CREATE INDEX ON jcolumnsource (parentrowid);

CREATE FUNCTION jcolumnsource_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF jcolumnsource
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDJournal', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM jcolumnsource r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION jcolumnsource_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF jcolumnsource
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM jcolumnsource r WHERE r.id = param_rowid), 'FDJournal', 'r');
    RETURN QUERY SELECT * FROM jcolumnsource r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION jcolumnsource_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_srcpartview uuid DEFAULT NULL,
    param_srcpartview_rtn text DEFAULT NULL,
    param_srcpartview_documentid uuid DEFAULT NULL,
    param_srcpartview_dtn text DEFAULT NULL,
    param_srcpartview_summary text DEFAULT NULL,
    param_viewfield uuid DEFAULT NULL,
    param_viewfield_rtn text DEFAULT NULL,
    param_viewfield_documentid uuid DEFAULT NULL,
    param_viewfield_dtn text DEFAULT NULL,
    param_viewfield_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDJournal', 'w');
    UPDATE jcolumnsource SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           srcpartview = param_srcpartview,
           srcpartview_rtn = param_srcpartview_rtn,
           srcpartview_documentid = param_srcpartview_documentid,
           srcpartview_dtn = param_srcpartview_dtn,
           srcpartview_summary = param_srcpartview_summary,
           viewfield = param_viewfield,
           viewfield_rtn = param_viewfield_rtn,
           viewfield_documentid = param_viewfield_documentid,
           viewfield_dtn = param_viewfield_dtn,
           viewfield_summary = param_viewfield_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO jcolumnsource (id, documentid, created, changed, description, parentrowid, srcpartview, srcpartview_rtn, srcpartview_documentid, srcpartview_dtn, srcpartview_summary, viewfield, viewfield_rtn, viewfield_documentid, viewfield_dtn, viewfield_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_srcpartview, param_srcpartview_rtn, param_srcpartview_documentid, param_srcpartview_dtn, param_srcpartview_summary, param_viewfield, param_viewfield_rtn, param_viewfield_documentid, param_viewfield_dtn, param_viewfield_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION jcolumnsource_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDJournal', 'w');
    DELETE FROM jcolumnsource WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_jcolumnsource AS
SELECT r.id AS rowid, 'JColumnSource'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.srcpartview, r.srcpartview_rtn, r.srcpartview_documentid, r.srcpartview_dtn, r.srcpartview_summary, r.viewfield, r.viewfield_rtn, r.viewfield_documentid, r.viewfield_dtn, r.viewfield_summary
  FROM jcolumnsource r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION jcolumnsource_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_jcolumnsource
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_jcolumnsource', param_filter);
END $$;

------------------------------------------------------------------------------------------------
-- FDFilter
------------------------------------------------------------------------------------------------
CREATE FUNCTION fdfilterid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDFilter', param_filter)
$$;

CREATE FUNCTION fdfilterid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDFilter', param_documentid)
$$;

CREATE FUNCTION fdfilterid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDFilter') x
$$;

CREATE FUNCTION fdfilterid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fdfilterid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FDFilter')
$$;

CREATE FUNCTION fdfilterid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FDFilter', param_lockmode)
$$;

CREATE FUNCTION fdfilterid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FDFilter')
$$;

CREATE FUNCTION fdfilterid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'FDFilter')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fdfilterid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FDFilter', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;
CREATE TABLE filters (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    name text,
    thecaption text,
    thecomment text,
    journal uuid,
    journal_dtn text,
    journal_summary text
);
CREATE INDEX ON filters (documentid);

CREATE FUNCTION filters_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF filters
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDFilter', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM filters r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION filters_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF filters
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM filters r WHERE r.id = param_rowid), 'FDFilter', 'r');
    RETURN QUERY SELECT * FROM filters r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION filters_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_thecaption text DEFAULT NULL,
    param_thecomment text DEFAULT NULL,
    param_journal uuid DEFAULT NULL,
    param_journal_dtn text DEFAULT NULL,
    param_journal_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDFilter', 'w');
    UPDATE filters SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           name = param_name,
           thecaption = param_thecaption,
           thecomment = param_thecomment,
           journal = param_journal,
           journal_dtn = param_journal_dtn,
           journal_summary = param_journal_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO filters (id, documentid, created, changed, description, parentrowid, name, thecaption, thecomment, journal, journal_dtn, journal_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_name, param_thecaption, param_thecomment, param_journal, param_journal_dtn, param_journal_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION filters_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDFilter', 'w');
    DELETE FROM filters WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_filters AS
SELECT r.id AS rowid, 'Filters'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.name, r.thecaption, r.thecomment, r.journal, r.journal_dtn, r.journal_summary
  FROM filters r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION filters_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_filters
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_filters', param_filter);
END $$;

CREATE TABLE filterfieldgroup (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    name text,
    caption text,
    allowignore integer
);
CREATE INDEX ON filterfieldgroup (documentid);

CREATE FUNCTION filterfieldgroup_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF filterfieldgroup
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDFilter', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM filterfieldgroup r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION filterfieldgroup_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF filterfieldgroup
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM filterfieldgroup r WHERE r.id = param_rowid), 'FDFilter', 'r');
    RETURN QUERY SELECT * FROM filterfieldgroup r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION filterfieldgroup_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_allowignore integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDFilter', 'w');
    UPDATE filterfieldgroup SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           sequence = param_sequence,
           name = param_name,
           caption = param_caption,
           allowignore = param_allowignore
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO filterfieldgroup (id, documentid, created, changed, description, parentrowid, sequence, name, caption, allowignore)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_sequence, param_name, param_caption, param_allowignore);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION filterfieldgroup_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDFilter', 'w');
    DELETE FROM filterfieldgroup WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_filterfieldgroup AS
SELECT r.id AS rowid, 'FilterFieldGroup'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.sequence, r.name, r.caption, r.allowignore
  FROM filterfieldgroup r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION filterfieldgroup_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_filterfieldgroup
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_filterfieldgroup', param_filter);
END $$;

CREATE TABLE filterfield (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid REFERENCES filterfieldgroup ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    name text,
    caption text,
    fieldtype uuid,
    fieldtype_dtn text,
    fieldtype_summary text,
    fieldsize integer,
    reftype integer,
    reftotype uuid,
    reftotype_rtn text,
    reftotype_documentid uuid,
    reftotype_dtn text,
    reftotype_summary text,
    reftopart uuid,
    reftopart_rtn text,
    reftopart_documentid uuid,
    reftopart_dtn text,
    reftopart_summary text,
    theintervalstyle integer,
    valuearray integer,
    standardviewfields integer
);
CREATE INDEX ON filterfield (documentid);
CREATE INDEX ON filterfield (parentrowid);

CREATE FUNCTION filterfield_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF filterfield
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDFilter', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM filterfield r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION filterfield_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF filterfield
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM filterfield r WHERE r.id = param_rowid), 'FDFilter', 'r');
    RETURN QUERY SELECT * FROM filterfield r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION filterfield_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_fieldtype uuid DEFAULT NULL,
    param_fieldtype_dtn text DEFAULT NULL,
    param_fieldtype_summary text DEFAULT NULL,
    param_fieldsize integer DEFAULT NULL,
    param_reftype integer DEFAULT NULL,
    param_reftotype uuid DEFAULT NULL,
    param_reftotype_rtn text DEFAULT NULL,
    param_reftotype_documentid uuid DEFAULT NULL,
    param_reftotype_dtn text DEFAULT NULL,
    param_reftotype_summary text DEFAULT NULL,
    param_reftopart uuid DEFAULT NULL,
    param_reftopart_rtn text DEFAULT NULL,
    param_reftopart_documentid uuid DEFAULT NULL,
    param_reftopart_dtn text DEFAULT NULL,
    param_reftopart_summary text DEFAULT NULL,
    param_theintervalstyle integer DEFAULT NULL,
    param_valuearray integer DEFAULT NULL,
    param_standardviewfields integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDFilter', 'w');
    UPDATE filterfield SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           sequence = param_sequence,
           name = param_name,
           caption = param_caption,
           fieldtype = param_fieldtype,
           fieldtype_dtn = param_fieldtype_dtn,
           fieldtype_summary = param_fieldtype_summary,
           fieldsize = param_fieldsize,
           reftype = param_reftype,
           reftotype = param_reftotype,
           reftotype_rtn = param_reftotype_rtn,
           reftotype_documentid = param_reftotype_documentid,
           reftotype_dtn = param_reftotype_dtn,
           reftotype_summary = param_reftotype_summary,
           reftopart = param_reftopart,
           reftopart_rtn = param_reftopart_rtn,
           reftopart_documentid = param_reftopart_documentid,
           reftopart_dtn = param_reftopart_dtn,
           reftopart_summary = param_reftopart_summary,
           theintervalstyle = param_theintervalstyle,
           valuearray = param_valuearray,
           standardviewfields = param_standardviewfields
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO filterfield (id, documentid, created, changed, description, parentrowid, sequence, name, caption, fieldtype, fieldtype_dtn, fieldtype_summary, fieldsize, reftype, reftotype, reftotype_rtn, reftotype_documentid, reftotype_dtn, reftotype_summary, reftopart, reftopart_rtn, reftopart_documentid, reftopart_dtn, reftopart_summary, theintervalstyle, valuearray, standardviewfields)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_sequence, param_name, param_caption, param_fieldtype, param_fieldtype_dtn, param_fieldtype_summary, param_fieldsize, param_reftype, param_reftotype, param_reftotype_rtn, param_reftotype_documentid, param_reftotype_dtn, param_reftotype_summary, param_reftopart, param_reftopart_rtn, param_reftopart_documentid, param_reftopart_dtn, param_reftopart_summary, param_theintervalstyle, param_valuearray, param_standardviewfields);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION filterfield_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDFilter', 'w');
    DELETE FROM filterfield WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_filterfield AS
SELECT r.id AS rowid, 'FilterField'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.sequence, r.name, r.caption, r.fieldtype, r.fieldtype_dtn, r.fieldtype_summary, r.fieldsize, r.reftype, r.reftotype, r.reftotype_rtn, r.reftotype_documentid, r.reftotype_dtn, r.reftotype_summary, r.reftopart, r.reftopart_rtn, r.reftopart_documentid, r.reftopart_dtn, r.reftopart_summary, r.theintervalstyle, r.valuearray, r.standardviewfields
  FROM filterfield r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION filterfield_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_filterfield
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_filterfield', param_filter);
END $$;

------------------------------------------------------------------------------------------------
-- FDJournalsAccess
------------------------------------------------------------------------------------------------
CREATE FUNCTION fdjournalsaccessid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDJournalsAccess', param_filter)
$$;

CREATE FUNCTION fdjournalsaccessid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDJournalsAccess', param_documentid)
$$;

CREATE FUNCTION fdjournalsaccessid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDJournalsAccess') x
$$;

CREATE FUNCTION fdjournalsaccessid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fdjournalsaccessid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FDJournalsAccess')
$$;

CREATE FUNCTION fdjournalsaccessid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FDJournalsAccess', param_lockmode)
$$;

CREATE FUNCTION fdjournalsaccessid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FDJournalsAccess')
$$;

CREATE FUNCTION fdjournalsaccessid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'FDJournalsAccess')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fdjournalsaccessid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FDJournalsAccess', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;
CREATE TABLE fdjournalaccessmain (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    journalref uuid,
    journalref_dtn text,
    journalref_summary text
);
CREATE INDEX ON fdjournalaccessmain (documentid);

CREATE FUNCTION fdjournalaccessmain_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF fdjournalaccessmain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDJournalsAccess', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fdjournalaccessmain r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fdjournalaccessmain_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fdjournalaccessmain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM fdjournalaccessmain r WHERE r.id = param_rowid), 'FDJournalsAccess', 'r');
    RETURN QUERY SELECT * FROM fdjournalaccessmain r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION fdjournalaccessmain_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_journalref uuid DEFAULT NULL,
    param_journalref_dtn text DEFAULT NULL,
    param_journalref_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDJournalsAccess', 'w');
    UPDATE fdjournalaccessmain SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           journalref = param_journalref,
           journalref_dtn = param_journalref_dtn,
           journalref_summary = param_journalref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdjournalaccessmain (id, documentid, created, changed, description, parentrowid, journalref, journalref_dtn, journalref_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_journalref, param_journalref_dtn, param_journalref_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdjournalaccessmain_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDJournalsAccess', 'w');
    DELETE FROM fdjournalaccessmain WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_fdjournalaccessmain AS
SELECT r.id AS rowid, 'FDJournalAccessMain'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.journalref, r.journalref_dtn, r.journalref_summary
  FROM fdjournalaccessmain r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fdjournalaccessmain_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdjournalaccessmain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdjournalaccessmain', param_filter);
END $$;

CREATE TABLE fdjournalaccessdata (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    accessdt timestamp,
    accessrowid uuid,
    accessaccount uuid,
    accessaccount_rtn text,
    accessaccount_documentid uuid,
    accessaccount_dtn text,
    accessaccount_summary text
);
CREATE INDEX ON fdjournalaccessdata (documentid);

CREATE FUNCTION fdjournalaccessdata_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF fdjournalaccessdata
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDJournalsAccess', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fdjournalaccessdata r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fdjournalaccessdata_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fdjournalaccessdata
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM fdjournalaccessdata r WHERE r.id = param_rowid), 'FDJournalsAccess', 'r');
    RETURN QUERY SELECT * FROM fdjournalaccessdata r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and
-- not stored.
CREATE FUNCTION fdjournalaccessdata_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_accessdt timestamp DEFAULT NULL,
    param_accessrowid uuid DEFAULT NULL,
    param_accessaccount uuid DEFAULT NULL,
    param_accessaccount_rtn text DEFAULT NULL,
    param_accessaccount_documentid uuid DEFAULT NULL,
    param_accessaccount_dtn text DEFAULT NULL,
    param_accessaccount_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDJournalsAccess', 'w');
    UPDATE fdjournalaccessdata SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = coalesce(param_parentrowid, parentrowid),
           accessdt = param_accessdt,
           accessrowid = param_accessrowid,
           accessaccount = param_accessaccount,
           accessaccount_rtn = param_accessaccount_rtn,
           accessaccount_documentid = param_accessaccount_documentid,
           accessaccount_dtn = param_accessaccount_dtn,
           accessaccount_summary = param_accessaccount_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdjournalaccessdata (id, documentid, created, changed, description, parentrowid, accessdt, accessrowid, accessaccount, accessaccount_rtn, accessaccount_documentid, accessaccount_dtn, accessaccount_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
                param_accessdt, param_accessrowid, param_accessaccount, param_accessaccount_rtn, param_accessaccount_documentid, param_accessaccount_dtn, param_accessaccount_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdjournalaccessdata_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDJournalsAccess', 'w');
    DELETE FROM fdjournalaccessdata WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE VIEW v_fdjournalaccessdata AS
SELECT r.id AS rowid, 'FDJournalAccessData'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.accessdt, r.accessrowid, r.accessaccount, r.accessaccount_rtn, r.accessaccount_documentid, r.accessaccount_dtn, r.accessaccount_summary
  FROM fdjournalaccessdata r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fdjournalaccessdata_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdjournalaccessdata
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdjournalaccessdata', param_filter);
END $$;


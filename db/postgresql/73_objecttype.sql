-- ZalveVel: the platform's type designer: the document types OBJECTTYPE (the description of a
-- document type: its parts, fields, views, statuses, modes, methods and events;
-- BELLERIA.BLL.Objects.OBJECTTYPE), FIELDTYPE (field types and the items of their
-- enumerations; BELLERIA.BLL.Objects.FIELDTYPE) and FDPartJournal (the journal that shows a part's rows; BELLERIA.BLL.Objects.FDPartJournal), and the view
-- of the OBJECTTYPE journal (BELLERIA.BLL.Journal.journal_viewOBJECTTYPE).
-- As 40_dictionaries.sql, reusing its fd_dict_document_save and fd_dict_acl_entry and the rights
-- and lock functions of 20_privonex.sql:
--   per type <Type>ID_DefView, _GetData, _CheckRights, _GetRights, _Save, _DELETE, _LOCK,
--   _ISLOCKED, _UNLOCK;
--   per part (one table each, named as the part, every part of the type, at the top of the
--   document or under the row of its parent part in ParentRowID): <Part>_GetRows, _GetData,
--   _Save, _DELETE, _DefView (the row view v_<part>).
-- Columns as in 21_raldevik.sql: the BLL field names in lower case; FieldString(Localized) and
-- FieldMemo(Localized) text, FieldInt and FieldEnum integer; a FieldRow <X> is x, x_rtn,
-- x_documentid, x_dtn, x_summary; a GalbeTec <X> is x, x_dtn, x_summary. Memo fields send no save
-- parameter: the partial-data calls of 12_partial_data.sql read and write their columns.
-- Same conventions: arguments by name as param_<lower name>, the session checked first, errors
-- "<text>:<code>" (3 insufficient permission), the client's FILTER applied by fd_filter_sql, every
-- value as a parameter.

------------------------------------------------------------------------------------------------
-- OBJECTTYPE
------------------------------------------------------------------------------------------------

CREATE FUNCTION objecttypeid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'OBJECTTYPE', param_filter)
$$;

CREATE FUNCTION objecttypeid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'OBJECTTYPE', param_documentid)
$$;

CREATE FUNCTION objecttypeid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'OBJECTTYPE') x
$$;

CREATE FUNCTION objecttypeid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION objecttypeid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'OBJECTTYPE')
$$;

CREATE FUNCTION objecttypeid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'OBJECTTYPE', param_lockmode)
$$;

CREATE FUNCTION objecttypeid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'OBJECTTYPE')
$$;

CREATE FUNCTION objecttypeid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'OBJECTTYPE')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION objecttypeid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'OBJECTTYPE', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- OBJECTTYPE (Package GalbeTec, Caption FieldStringLocalized, Name FieldString, IsSingleInstance FieldEnum, ChooseView FieldRow, AllowRefToObject FieldEnum, AllowSearch FieldEnum, ReplicaType FieldEnum, TheComment FieldMemoLocalized, shablonBrief FieldStringLocalized, IsJournalChange FieldEnum)

CREATE TABLE objecttype (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    package uuid,
    package_dtn text,
    package_summary text,
    caption text,
    name text,
    issingleinstance integer,
    chooseview uuid,
    chooseview_rtn text,
    chooseview_documentid uuid,
    chooseview_dtn text,
    chooseview_summary text,
    allowreftoobject integer,
    allowsearch integer,
    replicatype integer,
    thecomment text,
    shablonbrief text,
    isjournalchange integer
);

CREATE INDEX ON objecttype (documentid);

CREATE VIEW v_objecttype AS
SELECT r.id AS rowid, 'OBJECTTYPE'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.package, r.package_dtn, r.package_summary, r.caption, r.name, r.issingleinstance, r.chooseview, r.chooseview_rtn, r.chooseview_documentid, r.chooseview_dtn, r.chooseview_summary, r.allowreftoobject, r.allowsearch, r.replicatype, r.thecomment, r.shablonbrief, r.isjournalchange
  FROM objecttype r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION objecttype_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_objecttype
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_objecttype', param_filter);
END $$;

CREATE FUNCTION objecttype_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF objecttype
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM objecttype r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION objecttype_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF objecttype
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM objecttype r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM objecttype r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION objecttype_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_package uuid DEFAULT NULL,
    param_package_dtn text DEFAULT NULL,
    param_package_summary text DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_issingleinstance integer DEFAULT NULL,
    param_chooseview uuid DEFAULT NULL,
    param_chooseview_rtn text DEFAULT NULL,
    param_chooseview_documentid uuid DEFAULT NULL,
    param_chooseview_dtn text DEFAULT NULL,
    param_chooseview_summary text DEFAULT NULL,
    param_allowreftoobject integer DEFAULT NULL,
    param_allowsearch integer DEFAULT NULL,
    param_replicatype integer DEFAULT NULL,
    param_shablonbrief text DEFAULT NULL,
    param_isjournalchange integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE objecttype
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, package = param_package, package_dtn = param_package_dtn, package_summary = param_package_summary, caption = param_caption, name = param_name, issingleinstance = param_issingleinstance, chooseview = param_chooseview, chooseview_rtn = param_chooseview_rtn, chooseview_documentid = param_chooseview_documentid, chooseview_dtn = param_chooseview_dtn, chooseview_summary = param_chooseview_summary, allowreftoobject = param_allowreftoobject, allowsearch = param_allowsearch, replicatype = param_replicatype, shablonbrief = param_shablonbrief, isjournalchange = param_isjournalchange
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO objecttype (id, documentid, parentrowid, parenttreerowid, created, changed, description, package, package_dtn, package_summary, caption, name, issingleinstance, chooseview, chooseview_rtn, chooseview_documentid, chooseview_dtn, chooseview_summary, allowreftoobject, allowsearch, replicatype, shablonbrief, isjournalchange)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_package, param_package_dtn, param_package_summary, param_caption, param_name, param_issingleinstance, param_chooseview, param_chooseview_rtn, param_chooseview_documentid, param_chooseview_dtn, param_chooseview_summary, param_allowreftoobject, param_allowsearch, param_replicatype, param_shablonbrief, param_isjournalchange);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION objecttype_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM objecttype WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- PART (Sequence FieldInt, PartType FieldEnum, Caption FieldStringLocalized, Name FieldString, the_Comment FieldMemoLocalized, ManualRegister FieldEnum, OnCreateAction FieldRow, OnSaveAction FieldRow, OnRunAction FieldRow, OnDeleteAction FieldRow, AddBehaivor FieldEnum, ExtenderObject GalbeTec, shablonBrief FieldStringLocalized, IsJournalChange FieldEnum, ChooseView FieldRow, IsObjectName FieldEnum, Journal GalbeTec)

CREATE TABLE part (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    parttype integer,
    caption text,
    name text,
    the_comment text,
    manualregister integer,
    oncreateaction uuid,
    oncreateaction_rtn text,
    oncreateaction_documentid uuid,
    oncreateaction_dtn text,
    oncreateaction_summary text,
    onsaveaction uuid,
    onsaveaction_rtn text,
    onsaveaction_documentid uuid,
    onsaveaction_dtn text,
    onsaveaction_summary text,
    onrunaction uuid,
    onrunaction_rtn text,
    onrunaction_documentid uuid,
    onrunaction_dtn text,
    onrunaction_summary text,
    ondeleteaction uuid,
    ondeleteaction_rtn text,
    ondeleteaction_documentid uuid,
    ondeleteaction_dtn text,
    ondeleteaction_summary text,
    addbehaivor integer,
    extenderobject uuid,
    extenderobject_dtn text,
    extenderobject_summary text,
    shablonbrief text,
    isjournalchange integer,
    chooseview uuid,
    chooseview_rtn text,
    chooseview_documentid uuid,
    chooseview_dtn text,
    chooseview_summary text,
    isobjectname integer,
    journal uuid,
    journal_dtn text,
    journal_summary text
);

CREATE INDEX ON part (documentid);

CREATE VIEW v_part AS
SELECT r.id AS rowid, 'PART'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.parttype, r.caption, r.name, r.the_comment, r.manualregister, r.oncreateaction, r.oncreateaction_rtn, r.oncreateaction_documentid, r.oncreateaction_dtn, r.oncreateaction_summary, r.onsaveaction, r.onsaveaction_rtn, r.onsaveaction_documentid, r.onsaveaction_dtn, r.onsaveaction_summary, r.onrunaction, r.onrunaction_rtn, r.onrunaction_documentid, r.onrunaction_dtn, r.onrunaction_summary, r.ondeleteaction, r.ondeleteaction_rtn, r.ondeleteaction_documentid, r.ondeleteaction_dtn, r.ondeleteaction_summary, r.addbehaivor, r.extenderobject, r.extenderobject_dtn, r.extenderobject_summary, r.shablonbrief, r.isjournalchange, r.chooseview, r.chooseview_rtn, r.chooseview_documentid, r.chooseview_dtn, r.chooseview_summary, r.isobjectname, r.journal, r.journal_dtn, r.journal_summary
  FROM part r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION part_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_part
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_part', param_filter);
END $$;

CREATE FUNCTION part_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF part
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM part r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION part_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF part
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM part r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM part r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION part_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_parttype integer DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_manualregister integer DEFAULT NULL,
    param_oncreateaction uuid DEFAULT NULL,
    param_oncreateaction_rtn text DEFAULT NULL,
    param_oncreateaction_documentid uuid DEFAULT NULL,
    param_oncreateaction_dtn text DEFAULT NULL,
    param_oncreateaction_summary text DEFAULT NULL,
    param_onsaveaction uuid DEFAULT NULL,
    param_onsaveaction_rtn text DEFAULT NULL,
    param_onsaveaction_documentid uuid DEFAULT NULL,
    param_onsaveaction_dtn text DEFAULT NULL,
    param_onsaveaction_summary text DEFAULT NULL,
    param_onrunaction uuid DEFAULT NULL,
    param_onrunaction_rtn text DEFAULT NULL,
    param_onrunaction_documentid uuid DEFAULT NULL,
    param_onrunaction_dtn text DEFAULT NULL,
    param_onrunaction_summary text DEFAULT NULL,
    param_ondeleteaction uuid DEFAULT NULL,
    param_ondeleteaction_rtn text DEFAULT NULL,
    param_ondeleteaction_documentid uuid DEFAULT NULL,
    param_ondeleteaction_dtn text DEFAULT NULL,
    param_ondeleteaction_summary text DEFAULT NULL,
    param_addbehaivor integer DEFAULT NULL,
    param_extenderobject uuid DEFAULT NULL,
    param_extenderobject_dtn text DEFAULT NULL,
    param_extenderobject_summary text DEFAULT NULL,
    param_shablonbrief text DEFAULT NULL,
    param_isjournalchange integer DEFAULT NULL,
    param_chooseview uuid DEFAULT NULL,
    param_chooseview_rtn text DEFAULT NULL,
    param_chooseview_documentid uuid DEFAULT NULL,
    param_chooseview_dtn text DEFAULT NULL,
    param_chooseview_summary text DEFAULT NULL,
    param_isobjectname integer DEFAULT NULL,
    param_journal uuid DEFAULT NULL,
    param_journal_dtn text DEFAULT NULL,
    param_journal_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE part
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, parttype = param_parttype, caption = param_caption, name = param_name, manualregister = param_manualregister, oncreateaction = param_oncreateaction, oncreateaction_rtn = param_oncreateaction_rtn, oncreateaction_documentid = param_oncreateaction_documentid, oncreateaction_dtn = param_oncreateaction_dtn, oncreateaction_summary = param_oncreateaction_summary, onsaveaction = param_onsaveaction, onsaveaction_rtn = param_onsaveaction_rtn, onsaveaction_documentid = param_onsaveaction_documentid, onsaveaction_dtn = param_onsaveaction_dtn, onsaveaction_summary = param_onsaveaction_summary, onrunaction = param_onrunaction, onrunaction_rtn = param_onrunaction_rtn, onrunaction_documentid = param_onrunaction_documentid, onrunaction_dtn = param_onrunaction_dtn, onrunaction_summary = param_onrunaction_summary, ondeleteaction = param_ondeleteaction, ondeleteaction_rtn = param_ondeleteaction_rtn, ondeleteaction_documentid = param_ondeleteaction_documentid, ondeleteaction_dtn = param_ondeleteaction_dtn, ondeleteaction_summary = param_ondeleteaction_summary, addbehaivor = param_addbehaivor, extenderobject = param_extenderobject, extenderobject_dtn = param_extenderobject_dtn, extenderobject_summary = param_extenderobject_summary, shablonbrief = param_shablonbrief, isjournalchange = param_isjournalchange, chooseview = param_chooseview, chooseview_rtn = param_chooseview_rtn, chooseview_documentid = param_chooseview_documentid, chooseview_dtn = param_chooseview_dtn, chooseview_summary = param_chooseview_summary, isobjectname = param_isobjectname, journal = param_journal, journal_dtn = param_journal_dtn, journal_summary = param_journal_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO part (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, parttype, caption, name, manualregister, oncreateaction, oncreateaction_rtn, oncreateaction_documentid, oncreateaction_dtn, oncreateaction_summary, onsaveaction, onsaveaction_rtn, onsaveaction_documentid, onsaveaction_dtn, onsaveaction_summary, onrunaction, onrunaction_rtn, onrunaction_documentid, onrunaction_dtn, onrunaction_summary, ondeleteaction, ondeleteaction_rtn, ondeleteaction_documentid, ondeleteaction_dtn, ondeleteaction_summary, addbehaivor, extenderobject, extenderobject_dtn, extenderobject_summary, shablonbrief, isjournalchange, chooseview, chooseview_rtn, chooseview_documentid, chooseview_dtn, chooseview_summary, isobjectname, journal, journal_dtn, journal_summary)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_parttype, param_caption, param_name, param_manualregister, param_oncreateaction, param_oncreateaction_rtn, param_oncreateaction_documentid, param_oncreateaction_dtn, param_oncreateaction_summary, param_onsaveaction, param_onsaveaction_rtn, param_onsaveaction_documentid, param_onsaveaction_dtn, param_onsaveaction_summary, param_onrunaction, param_onrunaction_rtn, param_onrunaction_documentid, param_onrunaction_dtn, param_onrunaction_summary, param_ondeleteaction, param_ondeleteaction_rtn, param_ondeleteaction_documentid, param_ondeleteaction_dtn, param_ondeleteaction_summary, param_addbehaivor, param_extenderobject, param_extenderobject_dtn, param_extenderobject_summary, param_shablonbrief, param_isjournalchange, param_chooseview, param_chooseview_rtn, param_chooseview_documentid, param_chooseview_dtn, param_chooseview_summary, param_isobjectname, param_journal, param_journal_dtn, param_journal_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION part_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM part WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- FIELD (Sequence FieldInt, Caption FieldStringLocalized, Name FieldString, FieldType FieldRow, IsBrief FieldEnum, AllowNull FieldEnum, DataSize FieldInt, RefToType FieldRow, RefToPart FieldRow, InternalReference FieldEnum, CreateRefOnly FieldEnum, IsAutoNumber FieldEnum, TheNumerator GalbeTec, ZoneTemplate FieldString, NumberDateField FieldRow, TheComment FieldMemoLocalized, shablonBrief FieldString, UIReadOnly FieldEnum, IsHidden FieldEnum, XMLConfig FieldMemoLocalized)

CREATE TABLE field (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    caption text,
    name text,
    fieldtype uuid,
    fieldtype_rtn text,
    fieldtype_documentid uuid,
    fieldtype_dtn text,
    fieldtype_summary text,
    isbrief integer,
    allownull integer,
    datasize integer,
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
    internalreference integer,
    createrefonly integer,
    isautonumber integer,
    thenumerator uuid,
    thenumerator_dtn text,
    thenumerator_summary text,
    zonetemplate text,
    numberdatefield uuid,
    numberdatefield_rtn text,
    numberdatefield_documentid uuid,
    numberdatefield_dtn text,
    numberdatefield_summary text,
    thecomment text,
    shablonbrief text,
    uireadonly integer,
    ishidden integer,
    xmlconfig text
);

CREATE INDEX ON field (documentid);

CREATE VIEW v_field AS
SELECT r.id AS rowid, 'FIELD'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.caption, r.name, r.fieldtype, r.fieldtype_rtn, r.fieldtype_documentid, r.fieldtype_dtn, r.fieldtype_summary, r.isbrief, r.allownull, r.datasize, r.reftotype, r.reftotype_rtn, r.reftotype_documentid, r.reftotype_dtn, r.reftotype_summary, r.reftopart, r.reftopart_rtn, r.reftopart_documentid, r.reftopart_dtn, r.reftopart_summary, r.internalreference, r.createrefonly, r.isautonumber, r.thenumerator, r.thenumerator_dtn, r.thenumerator_summary, r.zonetemplate, r.numberdatefield, r.numberdatefield_rtn, r.numberdatefield_documentid, r.numberdatefield_dtn, r.numberdatefield_summary, r.thecomment, r.shablonbrief, r.uireadonly, r.ishidden, r.xmlconfig
  FROM field r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION field_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_field
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_field', param_filter);
END $$;

CREATE FUNCTION field_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF field
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM field r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION field_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF field
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM field r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM field r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION field_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_fieldtype uuid DEFAULT NULL,
    param_fieldtype_rtn text DEFAULT NULL,
    param_fieldtype_documentid uuid DEFAULT NULL,
    param_fieldtype_dtn text DEFAULT NULL,
    param_fieldtype_summary text DEFAULT NULL,
    param_isbrief integer DEFAULT NULL,
    param_allownull integer DEFAULT NULL,
    param_datasize integer DEFAULT NULL,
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
    param_internalreference integer DEFAULT NULL,
    param_createrefonly integer DEFAULT NULL,
    param_isautonumber integer DEFAULT NULL,
    param_thenumerator uuid DEFAULT NULL,
    param_thenumerator_dtn text DEFAULT NULL,
    param_thenumerator_summary text DEFAULT NULL,
    param_zonetemplate text DEFAULT NULL,
    param_numberdatefield uuid DEFAULT NULL,
    param_numberdatefield_rtn text DEFAULT NULL,
    param_numberdatefield_documentid uuid DEFAULT NULL,
    param_numberdatefield_dtn text DEFAULT NULL,
    param_numberdatefield_summary text DEFAULT NULL,
    param_shablonbrief text DEFAULT NULL,
    param_uireadonly integer DEFAULT NULL,
    param_ishidden integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE field
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, caption = param_caption, name = param_name, fieldtype = param_fieldtype, fieldtype_rtn = param_fieldtype_rtn, fieldtype_documentid = param_fieldtype_documentid, fieldtype_dtn = param_fieldtype_dtn, fieldtype_summary = param_fieldtype_summary, isbrief = param_isbrief, allownull = param_allownull, datasize = param_datasize, reftotype = param_reftotype, reftotype_rtn = param_reftotype_rtn, reftotype_documentid = param_reftotype_documentid, reftotype_dtn = param_reftotype_dtn, reftotype_summary = param_reftotype_summary, reftopart = param_reftopart, reftopart_rtn = param_reftopart_rtn, reftopart_documentid = param_reftopart_documentid, reftopart_dtn = param_reftopart_dtn, reftopart_summary = param_reftopart_summary, internalreference = param_internalreference, createrefonly = param_createrefonly, isautonumber = param_isautonumber, thenumerator = param_thenumerator, thenumerator_dtn = param_thenumerator_dtn, thenumerator_summary = param_thenumerator_summary, zonetemplate = param_zonetemplate, numberdatefield = param_numberdatefield, numberdatefield_rtn = param_numberdatefield_rtn, numberdatefield_documentid = param_numberdatefield_documentid, numberdatefield_dtn = param_numberdatefield_dtn, numberdatefield_summary = param_numberdatefield_summary, shablonbrief = param_shablonbrief, uireadonly = param_uireadonly, ishidden = param_ishidden
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO field (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, caption, name, fieldtype, fieldtype_rtn, fieldtype_documentid, fieldtype_dtn, fieldtype_summary, isbrief, allownull, datasize, reftotype, reftotype_rtn, reftotype_documentid, reftotype_dtn, reftotype_summary, reftopart, reftopart_rtn, reftopart_documentid, reftopart_dtn, reftopart_summary, internalreference, createrefonly, isautonumber, thenumerator, thenumerator_dtn, thenumerator_summary, zonetemplate, numberdatefield, numberdatefield_rtn, numberdatefield_documentid, numberdatefield_dtn, numberdatefield_summary, shablonbrief, uireadonly, ishidden)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_caption, param_name, param_fieldtype, param_fieldtype_rtn, param_fieldtype_documentid, param_fieldtype_dtn, param_fieldtype_summary, param_isbrief, param_allownull, param_datasize, param_reftotype, param_reftotype_rtn, param_reftotype_documentid, param_reftotype_dtn, param_reftotype_summary, param_reftopart, param_reftopart_rtn, param_reftopart_documentid, param_reftopart_dtn, param_reftopart_summary, param_internalreference, param_createrefonly, param_isautonumber, param_thenumerator, param_thenumerator_dtn, param_thenumerator_summary, param_zonetemplate, param_numberdatefield, param_numberdatefield_rtn, param_numberdatefield_documentid, param_numberdatefield_dtn, param_numberdatefield_summary, param_shablonbrief, param_uireadonly, param_ishidden);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION field_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM field WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- PART_EXTENDER (Target FieldRow, Name FieldString, AssemblyName FieldString, ClassName FieldString)

CREATE TABLE part_extender (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    target uuid,
    target_rtn text,
    target_documentid uuid,
    target_dtn text,
    target_summary text,
    name text,
    assemblyname text,
    classname text
);

CREATE INDEX ON part_extender (documentid);

CREATE VIEW v_part_extender AS
SELECT r.id AS rowid, 'PART_EXTENDER'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.target, r.target_rtn, r.target_documentid, r.target_dtn, r.target_summary, r.name, r.assemblyname, r.classname
  FROM part_extender r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION part_extender_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_part_extender
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_part_extender', param_filter);
END $$;

CREATE FUNCTION part_extender_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF part_extender
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM part_extender r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION part_extender_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF part_extender
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM part_extender r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM part_extender r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION part_extender_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_target uuid DEFAULT NULL,
    param_target_rtn text DEFAULT NULL,
    param_target_documentid uuid DEFAULT NULL,
    param_target_dtn text DEFAULT NULL,
    param_target_summary text DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_assemblyname text DEFAULT NULL,
    param_classname text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE part_extender
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, target = param_target, target_rtn = param_target_rtn, target_documentid = param_target_documentid, target_dtn = param_target_dtn, target_summary = param_target_summary, name = param_name, assemblyname = param_assemblyname, classname = param_classname
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO part_extender (id, documentid, parentrowid, parenttreerowid, created, changed, description, target, target_rtn, target_documentid, target_dtn, target_summary, name, assemblyname, classname)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_target, param_target_rtn, param_target_documentid, param_target_dtn, param_target_summary, param_name, param_assemblyname, param_classname);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION part_extender_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM part_extender WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- CONSTRAINTFIELD (TheField FieldRow, TheCondition FieldEnum)

CREATE TABLE constraintfield (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    thefield uuid,
    thefield_rtn text,
    thefield_documentid uuid,
    thefield_dtn text,
    thefield_summary text,
    thecondition integer
);

CREATE INDEX ON constraintfield (documentid);

CREATE VIEW v_constraintfield AS
SELECT r.id AS rowid, 'CONSTRAINTFIELD'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.thefield, r.thefield_rtn, r.thefield_documentid, r.thefield_dtn, r.thefield_summary, r.thecondition
  FROM constraintfield r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION constraintfield_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_constraintfield
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_constraintfield', param_filter);
END $$;

CREATE FUNCTION constraintfield_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF constraintfield
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM constraintfield r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION constraintfield_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF constraintfield
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM constraintfield r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM constraintfield r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION constraintfield_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_thefield uuid DEFAULT NULL,
    param_thefield_rtn text DEFAULT NULL,
    param_thefield_documentid uuid DEFAULT NULL,
    param_thefield_dtn text DEFAULT NULL,
    param_thefield_summary text DEFAULT NULL,
    param_thecondition integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE constraintfield
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, thefield = param_thefield, thefield_rtn = param_thefield_rtn, thefield_documentid = param_thefield_documentid, thefield_dtn = param_thefield_dtn, thefield_summary = param_thefield_summary, thecondition = param_thecondition
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO constraintfield (id, documentid, parentrowid, parenttreerowid, created, changed, description, thefield, thefield_rtn, thefield_documentid, thefield_dtn, thefield_summary, thecondition)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_thefield, param_thefield_rtn, param_thefield_documentid, param_thefield_dtn, param_thefield_summary, param_thecondition);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION constraintfield_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM constraintfield WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- DOCEVENTS (Target FieldRow, BllEvent FieldEnum, EventCode FieldMemo, AssemblyName FieldString, ClassName FieldString, ClassConfig FieldMemo)

CREATE TABLE docevents (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    target uuid,
    target_rtn text,
    target_documentid uuid,
    target_dtn text,
    target_summary text,
    bllevent integer,
    eventcode text,
    assemblyname text,
    classname text,
    classconfig text
);

CREATE INDEX ON docevents (documentid);

CREATE VIEW v_docevents AS
SELECT r.id AS rowid, 'DOCEVENTS'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.target, r.target_rtn, r.target_documentid, r.target_dtn, r.target_summary, r.bllevent, r.eventcode, r.assemblyname, r.classname, r.classconfig
  FROM docevents r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION docevents_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_docevents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_docevents', param_filter);
END $$;

CREATE FUNCTION docevents_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF docevents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM docevents r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION docevents_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF docevents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM docevents r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM docevents r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION docevents_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_target uuid DEFAULT NULL,
    param_target_rtn text DEFAULT NULL,
    param_target_documentid uuid DEFAULT NULL,
    param_target_dtn text DEFAULT NULL,
    param_target_summary text DEFAULT NULL,
    param_bllevent integer DEFAULT NULL,
    param_assemblyname text DEFAULT NULL,
    param_classname text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE docevents
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, target = param_target, target_rtn = param_target_rtn, target_documentid = param_target_documentid, target_dtn = param_target_dtn, target_summary = param_target_summary, bllevent = param_bllevent, assemblyname = param_assemblyname, classname = param_classname
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO docevents (id, documentid, parentrowid, parenttreerowid, created, changed, description, target, target_rtn, target_documentid, target_dtn, target_summary, bllevent, assemblyname, classname)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_target, param_target_rtn, param_target_documentid, param_target_dtn, param_target_summary, param_bllevent, param_assemblyname, param_classname);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION docevents_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM docevents WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- DOCSTATUS (StatusRef GalbeTec, IsStartUp FieldEnum)

CREATE TABLE docstatus (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    statusref uuid,
    statusref_dtn text,
    statusref_summary text,
    isstartup integer
);

CREATE INDEX ON docstatus (documentid);

CREATE VIEW v_docstatus AS
SELECT r.id AS rowid, 'DOCSTATUS'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.statusref, r.statusref_dtn, r.statusref_summary, r.isstartup
  FROM docstatus r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION docstatus_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_docstatus
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_docstatus', param_filter);
END $$;

CREATE FUNCTION docstatus_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF docstatus
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM docstatus r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION docstatus_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF docstatus
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM docstatus r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM docstatus r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION docstatus_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_statusref uuid DEFAULT NULL,
    param_statusref_dtn text DEFAULT NULL,
    param_statusref_summary text DEFAULT NULL,
    param_isstartup integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE docstatus
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, statusref = param_statusref, statusref_dtn = param_statusref_dtn, statusref_summary = param_statusref_summary, isstartup = param_isstartup
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO docstatus (id, documentid, parentrowid, parenttreerowid, created, changed, description, statusref, statusref_dtn, statusref_summary, isstartup)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_statusref, param_statusref_dtn, param_statusref_summary, param_isstartup);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION docstatus_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM docstatus WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- The documents that a DOCSTATUS row's StatusRef chooses from (FDSTATUS).
CREATE FUNCTION fdstatusid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDSTATUS', param_filter)
$$;

-- DOCUIEVENTS (Target FieldRow, UIEvent FieldEnum, EventCode FieldMemo, AssemblyName FieldString, ClassName FieldString, ClassConfig FieldMemo)

CREATE TABLE docuievents (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    target uuid,
    target_rtn text,
    target_documentid uuid,
    target_dtn text,
    target_summary text,
    uievent integer,
    eventcode text,
    assemblyname text,
    classname text,
    classconfig text
);

CREATE INDEX ON docuievents (documentid);

CREATE VIEW v_docuievents AS
SELECT r.id AS rowid, 'DOCUIEVENTS'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.target, r.target_rtn, r.target_documentid, r.target_dtn, r.target_summary, r.uievent, r.eventcode, r.assemblyname, r.classname, r.classconfig
  FROM docuievents r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION docuievents_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_docuievents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_docuievents', param_filter);
END $$;

CREATE FUNCTION docuievents_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF docuievents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM docuievents r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION docuievents_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF docuievents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM docuievents r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM docuievents r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION docuievents_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_target uuid DEFAULT NULL,
    param_target_rtn text DEFAULT NULL,
    param_target_documentid uuid DEFAULT NULL,
    param_target_dtn text DEFAULT NULL,
    param_target_summary text DEFAULT NULL,
    param_uievent integer DEFAULT NULL,
    param_assemblyname text DEFAULT NULL,
    param_classname text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE docuievents
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, target = param_target, target_rtn = param_target_rtn, target_documentid = param_target_documentid, target_dtn = param_target_dtn, target_summary = param_target_summary, uievent = param_uievent, assemblyname = param_assemblyname, classname = param_classname
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO docuievents (id, documentid, parentrowid, parenttreerowid, created, changed, description, target, target_rtn, target_documentid, target_dtn, target_summary, uievent, assemblyname, classname)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_target, param_target_rtn, param_target_documentid, param_target_dtn, param_target_summary, param_uievent, param_assemblyname, param_classname);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION docuievents_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM docuievents WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- DSSTEPOUT (InStatus FieldRow, StatusToRef GalbeTec, IsOnlyIt FieldEnum)

CREATE TABLE dsstepout (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    instatus uuid,
    instatus_rtn text,
    instatus_documentid uuid,
    instatus_dtn text,
    instatus_summary text,
    statustoref uuid,
    statustoref_dtn text,
    statustoref_summary text,
    isonlyit integer
);

CREATE INDEX ON dsstepout (documentid);

CREATE VIEW v_dsstepout AS
SELECT r.id AS rowid, 'DSSTEPOUT'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.instatus, r.instatus_rtn, r.instatus_documentid, r.instatus_dtn, r.instatus_summary, r.statustoref, r.statustoref_dtn, r.statustoref_summary, r.isonlyit
  FROM dsstepout r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION dsstepout_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_dsstepout
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_dsstepout', param_filter);
END $$;

CREATE FUNCTION dsstepout_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF dsstepout
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM dsstepout r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION dsstepout_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF dsstepout
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM dsstepout r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM dsstepout r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION dsstepout_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_instatus uuid DEFAULT NULL,
    param_instatus_rtn text DEFAULT NULL,
    param_instatus_documentid uuid DEFAULT NULL,
    param_instatus_dtn text DEFAULT NULL,
    param_instatus_summary text DEFAULT NULL,
    param_statustoref uuid DEFAULT NULL,
    param_statustoref_dtn text DEFAULT NULL,
    param_statustoref_summary text DEFAULT NULL,
    param_isonlyit integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE dsstepout
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, instatus = param_instatus, instatus_rtn = param_instatus_rtn, instatus_documentid = param_instatus_documentid, instatus_dtn = param_instatus_dtn, instatus_summary = param_instatus_summary, statustoref = param_statustoref, statustoref_dtn = param_statustoref_dtn, statustoref_summary = param_statustoref_summary, isonlyit = param_isonlyit
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO dsstepout (id, documentid, parentrowid, parenttreerowid, created, changed, description, instatus, instatus_rtn, instatus_documentid, instatus_dtn, instatus_summary, statustoref, statustoref_dtn, statustoref_summary, isonlyit)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_instatus, param_instatus_rtn, param_instatus_documentid, param_instatus_dtn, param_instatus_summary, param_statustoref, param_statustoref_dtn, param_statustoref_summary, param_isonlyit);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION dsstepout_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM dsstepout WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- ExtenderInterface (TheName FieldString, TargetPlatform FieldRow, TheObject FieldString, TheConfig FieldString)

CREATE TABLE extenderinterface (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    thename text,
    targetplatform uuid,
    targetplatform_rtn text,
    targetplatform_documentid uuid,
    targetplatform_dtn text,
    targetplatform_summary text,
    theobject text,
    theconfig text
);

CREATE INDEX ON extenderinterface (documentid);

CREATE VIEW v_extenderinterface AS
SELECT r.id AS rowid, 'ExtenderInterface'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.thename, r.targetplatform, r.targetplatform_rtn, r.targetplatform_documentid, r.targetplatform_dtn, r.targetplatform_summary, r.theobject, r.theconfig
  FROM extenderinterface r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION extenderinterface_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_extenderinterface
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_extenderinterface', param_filter);
END $$;

CREATE FUNCTION extenderinterface_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF extenderinterface
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM extenderinterface r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION extenderinterface_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF extenderinterface
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM extenderinterface r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM extenderinterface r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION extenderinterface_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_thename text DEFAULT NULL,
    param_targetplatform uuid DEFAULT NULL,
    param_targetplatform_rtn text DEFAULT NULL,
    param_targetplatform_documentid uuid DEFAULT NULL,
    param_targetplatform_dtn text DEFAULT NULL,
    param_targetplatform_summary text DEFAULT NULL,
    param_theobject text DEFAULT NULL,
    param_theconfig text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE extenderinterface
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, thename = param_thename, targetplatform = param_targetplatform, targetplatform_rtn = param_targetplatform_rtn, targetplatform_documentid = param_targetplatform_documentid, targetplatform_dtn = param_targetplatform_dtn, targetplatform_summary = param_targetplatform_summary, theobject = param_theobject, theconfig = param_theconfig
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO extenderinterface (id, documentid, parentrowid, parenttreerowid, created, changed, description, thename, targetplatform, targetplatform_rtn, targetplatform_documentid, targetplatform_dtn, targetplatform_summary, theobject, theconfig)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_thename, param_targetplatform, param_targetplatform_rtn, param_targetplatform_documentid, param_targetplatform_dtn, param_targetplatform_summary, param_theobject, param_theconfig);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION extenderinterface_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM extenderinterface WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- FIELDEVENTS (Target FieldRow, BllEvent FieldEnum, EventCode FieldMemo, AssemblyName FieldString, ClassName FieldString, ClassConfig FieldMemo)

CREATE TABLE fieldevents (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    target uuid,
    target_rtn text,
    target_documentid uuid,
    target_dtn text,
    target_summary text,
    bllevent integer,
    eventcode text,
    assemblyname text,
    classname text,
    classconfig text
);

CREATE INDEX ON fieldevents (documentid);

CREATE VIEW v_fieldevents AS
SELECT r.id AS rowid, 'FIELDEVENTS'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.target, r.target_rtn, r.target_documentid, r.target_dtn, r.target_summary, r.bllevent, r.eventcode, r.assemblyname, r.classname, r.classconfig
  FROM fieldevents r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fieldevents_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fieldevents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fieldevents', param_filter);
END $$;

CREATE FUNCTION fieldevents_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fieldevents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fieldevents r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION fieldevents_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fieldevents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fieldevents r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM fieldevents r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION fieldevents_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_target uuid DEFAULT NULL,
    param_target_rtn text DEFAULT NULL,
    param_target_documentid uuid DEFAULT NULL,
    param_target_dtn text DEFAULT NULL,
    param_target_summary text DEFAULT NULL,
    param_bllevent integer DEFAULT NULL,
    param_assemblyname text DEFAULT NULL,
    param_classname text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE fieldevents
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, target = param_target, target_rtn = param_target_rtn, target_documentid = param_target_documentid, target_dtn = param_target_dtn, target_summary = param_target_summary, bllevent = param_bllevent, assemblyname = param_assemblyname, classname = param_classname
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fieldevents (id, documentid, parentrowid, parenttreerowid, created, changed, description, target, target_rtn, target_documentid, target_dtn, target_summary, bllevent, assemblyname, classname)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_target, param_target_rtn, param_target_documentid, param_target_dtn, param_target_summary, param_bllevent, param_assemblyname, param_classname);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fieldevents_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM fieldevents WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- FIELDFILTERGROUP (Sequence FieldInt, GroupConcat FieldEnum, Comment FieldMemo)

CREATE TABLE fieldfiltergroup (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    groupconcat integer,
    comment text
);

CREATE INDEX ON fieldfiltergroup (documentid);

CREATE VIEW v_fieldfiltergroup AS
SELECT r.id AS rowid, 'FIELDFILTERGROUP'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.groupconcat, r.comment
  FROM fieldfiltergroup r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fieldfiltergroup_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fieldfiltergroup
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fieldfiltergroup', param_filter);
END $$;

CREATE FUNCTION fieldfiltergroup_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fieldfiltergroup
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fieldfiltergroup r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION fieldfiltergroup_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fieldfiltergroup
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fieldfiltergroup r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM fieldfiltergroup r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION fieldfiltergroup_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_groupconcat integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE fieldfiltergroup
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, groupconcat = param_groupconcat
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fieldfiltergroup (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, groupconcat)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_groupconcat);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fieldfiltergroup_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM fieldfiltergroup WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- FIELDFILTERITEM (Sequence FieldInt, StdLinkFields FieldEnum, ViewColumn FieldRow, DestinationField FieldRow, Condition FieldEnum, PartRef FieldRow, FieldRef FieldRow, STDPartFieldRef FieldEnum, STDDocumentField FieldEnum, EnvVariable FieldEnum, TheStatus FieldRow, TXTValue FieldString, IsByDocument FieldEnum, IsByParent FieldEnum, IsByParentTree FieldEnum, OtherXML FieldMemo, Comment FieldMemo)

CREATE TABLE fieldfilteritem (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    stdlinkfields integer,
    viewcolumn uuid,
    viewcolumn_rtn text,
    viewcolumn_documentid uuid,
    viewcolumn_dtn text,
    viewcolumn_summary text,
    destinationfield uuid,
    destinationfield_rtn text,
    destinationfield_documentid uuid,
    destinationfield_dtn text,
    destinationfield_summary text,
    condition integer,
    partref uuid,
    partref_rtn text,
    partref_documentid uuid,
    partref_dtn text,
    partref_summary text,
    fieldref uuid,
    fieldref_rtn text,
    fieldref_documentid uuid,
    fieldref_dtn text,
    fieldref_summary text,
    stdpartfieldref integer,
    stddocumentfield integer,
    envvariable integer,
    thestatus uuid,
    thestatus_rtn text,
    thestatus_documentid uuid,
    thestatus_dtn text,
    thestatus_summary text,
    txtvalue text,
    isbydocument integer,
    isbyparent integer,
    isbyparenttree integer,
    otherxml text,
    comment text
);

CREATE INDEX ON fieldfilteritem (documentid);

CREATE VIEW v_fieldfilteritem AS
SELECT r.id AS rowid, 'FIELDFILTERITEM'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.stdlinkfields, r.viewcolumn, r.viewcolumn_rtn, r.viewcolumn_documentid, r.viewcolumn_dtn, r.viewcolumn_summary, r.destinationfield, r.destinationfield_rtn, r.destinationfield_documentid, r.destinationfield_dtn, r.destinationfield_summary, r.condition, r.partref, r.partref_rtn, r.partref_documentid, r.partref_dtn, r.partref_summary, r.fieldref, r.fieldref_rtn, r.fieldref_documentid, r.fieldref_dtn, r.fieldref_summary, r.stdpartfieldref, r.stddocumentfield, r.envvariable, r.thestatus, r.thestatus_rtn, r.thestatus_documentid, r.thestatus_dtn, r.thestatus_summary, r.txtvalue, r.isbydocument, r.isbyparent, r.isbyparenttree, r.otherxml, r.comment
  FROM fieldfilteritem r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fieldfilteritem_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fieldfilteritem
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fieldfilteritem', param_filter);
END $$;

CREATE FUNCTION fieldfilteritem_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fieldfilteritem
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fieldfilteritem r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION fieldfilteritem_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fieldfilteritem
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fieldfilteritem r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM fieldfilteritem r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION fieldfilteritem_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_stdlinkfields integer DEFAULT NULL,
    param_viewcolumn uuid DEFAULT NULL,
    param_viewcolumn_rtn text DEFAULT NULL,
    param_viewcolumn_documentid uuid DEFAULT NULL,
    param_viewcolumn_dtn text DEFAULT NULL,
    param_viewcolumn_summary text DEFAULT NULL,
    param_destinationfield uuid DEFAULT NULL,
    param_destinationfield_rtn text DEFAULT NULL,
    param_destinationfield_documentid uuid DEFAULT NULL,
    param_destinationfield_dtn text DEFAULT NULL,
    param_destinationfield_summary text DEFAULT NULL,
    param_condition integer DEFAULT NULL,
    param_partref uuid DEFAULT NULL,
    param_partref_rtn text DEFAULT NULL,
    param_partref_documentid uuid DEFAULT NULL,
    param_partref_dtn text DEFAULT NULL,
    param_partref_summary text DEFAULT NULL,
    param_fieldref uuid DEFAULT NULL,
    param_fieldref_rtn text DEFAULT NULL,
    param_fieldref_documentid uuid DEFAULT NULL,
    param_fieldref_dtn text DEFAULT NULL,
    param_fieldref_summary text DEFAULT NULL,
    param_stdpartfieldref integer DEFAULT NULL,
    param_stddocumentfield integer DEFAULT NULL,
    param_envvariable integer DEFAULT NULL,
    param_thestatus uuid DEFAULT NULL,
    param_thestatus_rtn text DEFAULT NULL,
    param_thestatus_documentid uuid DEFAULT NULL,
    param_thestatus_dtn text DEFAULT NULL,
    param_thestatus_summary text DEFAULT NULL,
    param_txtvalue text DEFAULT NULL,
    param_isbydocument integer DEFAULT NULL,
    param_isbyparent integer DEFAULT NULL,
    param_isbyparenttree integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE fieldfilteritem
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, stdlinkfields = param_stdlinkfields, viewcolumn = param_viewcolumn, viewcolumn_rtn = param_viewcolumn_rtn, viewcolumn_documentid = param_viewcolumn_documentid, viewcolumn_dtn = param_viewcolumn_dtn, viewcolumn_summary = param_viewcolumn_summary, destinationfield = param_destinationfield, destinationfield_rtn = param_destinationfield_rtn, destinationfield_documentid = param_destinationfield_documentid, destinationfield_dtn = param_destinationfield_dtn, destinationfield_summary = param_destinationfield_summary, condition = param_condition, partref = param_partref, partref_rtn = param_partref_rtn, partref_documentid = param_partref_documentid, partref_dtn = param_partref_dtn, partref_summary = param_partref_summary, fieldref = param_fieldref, fieldref_rtn = param_fieldref_rtn, fieldref_documentid = param_fieldref_documentid, fieldref_dtn = param_fieldref_dtn, fieldref_summary = param_fieldref_summary, stdpartfieldref = param_stdpartfieldref, stddocumentfield = param_stddocumentfield, envvariable = param_envvariable, thestatus = param_thestatus, thestatus_rtn = param_thestatus_rtn, thestatus_documentid = param_thestatus_documentid, thestatus_dtn = param_thestatus_dtn, thestatus_summary = param_thestatus_summary, txtvalue = param_txtvalue, isbydocument = param_isbydocument, isbyparent = param_isbyparent, isbyparenttree = param_isbyparenttree
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fieldfilteritem (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, stdlinkfields, viewcolumn, viewcolumn_rtn, viewcolumn_documentid, viewcolumn_dtn, viewcolumn_summary, destinationfield, destinationfield_rtn, destinationfield_documentid, destinationfield_dtn, destinationfield_summary, condition, partref, partref_rtn, partref_documentid, partref_dtn, partref_summary, fieldref, fieldref_rtn, fieldref_documentid, fieldref_dtn, fieldref_summary, stdpartfieldref, stddocumentfield, envvariable, thestatus, thestatus_rtn, thestatus_documentid, thestatus_dtn, thestatus_summary, txtvalue, isbydocument, isbyparent, isbyparenttree)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_stdlinkfields, param_viewcolumn, param_viewcolumn_rtn, param_viewcolumn_documentid, param_viewcolumn_dtn, param_viewcolumn_summary, param_destinationfield, param_destinationfield_rtn, param_destinationfield_documentid, param_destinationfield_dtn, param_destinationfield_summary, param_condition, param_partref, param_partref_rtn, param_partref_documentid, param_partref_dtn, param_partref_summary, param_fieldref, param_fieldref_rtn, param_fieldref_documentid, param_fieldref_dtn, param_fieldref_summary, param_stdpartfieldref, param_stddocumentfield, param_envvariable, param_thestatus, param_thestatus_rtn, param_thestatus_documentid, param_thestatus_dtn, param_thestatus_summary, param_txtvalue, param_isbydocument, param_isbyparent, param_isbyparenttree);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fieldfilteritem_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM fieldfilteritem WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- FIELDMENU (Name FieldString, Caption FieldStringLocalized, ToolTip FieldStringLocalized, IsMenuItem FieldEnum, IsToolBarButton FieldEnum, HotKey FieldString, AssemblyName FieldString, ClassName FieldString, ClassConfig FieldMemo, Code FieldMemo)

CREATE TABLE fieldmenu (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    name text,
    caption text,
    tooltip text,
    ismenuitem integer,
    istoolbarbutton integer,
    hotkey text,
    assemblyname text,
    classname text,
    classconfig text,
    code text
);

CREATE INDEX ON fieldmenu (documentid);

CREATE VIEW v_fieldmenu AS
SELECT r.id AS rowid, 'FIELDMENU'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.name, r.caption, r.tooltip, r.ismenuitem, r.istoolbarbutton, r.hotkey, r.assemblyname, r.classname, r.classconfig, r.code
  FROM fieldmenu r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fieldmenu_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fieldmenu
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fieldmenu', param_filter);
END $$;

CREATE FUNCTION fieldmenu_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fieldmenu
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fieldmenu r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION fieldmenu_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fieldmenu
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fieldmenu r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM fieldmenu r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION fieldmenu_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_tooltip text DEFAULT NULL,
    param_ismenuitem integer DEFAULT NULL,
    param_istoolbarbutton integer DEFAULT NULL,
    param_hotkey text DEFAULT NULL,
    param_assemblyname text DEFAULT NULL,
    param_classname text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE fieldmenu
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, name = param_name, caption = param_caption, tooltip = param_tooltip, ismenuitem = param_ismenuitem, istoolbarbutton = param_istoolbarbutton, hotkey = param_hotkey, assemblyname = param_assemblyname, classname = param_classname
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fieldmenu (id, documentid, parentrowid, parenttreerowid, created, changed, description, name, caption, tooltip, ismenuitem, istoolbarbutton, hotkey, assemblyname, classname)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_name, param_caption, param_tooltip, param_ismenuitem, param_istoolbarbutton, param_hotkey, param_assemblyname, param_classname);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fieldmenu_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM fieldmenu WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- FIELDMENURESTRICT (Sequence FieldInt, TheFieldMethod FieldRow, AllowIt FieldEnum)

CREATE TABLE fieldmenurestrict (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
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

CREATE INDEX ON fieldmenurestrict (documentid);

CREATE VIEW v_fieldmenurestrict AS
SELECT r.id AS rowid, 'FIELDMENURESTRICT'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.thefieldmethod, r.thefieldmethod_rtn, r.thefieldmethod_documentid, r.thefieldmethod_dtn, r.thefieldmethod_summary, r.allowit
  FROM fieldmenurestrict r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fieldmenurestrict_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fieldmenurestrict
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fieldmenurestrict', param_filter);
END $$;

CREATE FUNCTION fieldmenurestrict_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fieldmenurestrict
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fieldmenurestrict r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION fieldmenurestrict_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fieldmenurestrict
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fieldmenurestrict r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM fieldmenurestrict r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION fieldmenurestrict_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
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
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE fieldmenurestrict
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, thefieldmethod = param_thefieldmethod, thefieldmethod_rtn = param_thefieldmethod_rtn, thefieldmethod_documentid = param_thefieldmethod_documentid, thefieldmethod_dtn = param_thefieldmethod_dtn, thefieldmethod_summary = param_thefieldmethod_summary, allowit = param_allowit
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fieldmenurestrict (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, thefieldmethod, thefieldmethod_rtn, thefieldmethod_documentid, thefieldmethod_dtn, thefieldmethod_summary, allowit)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_thefieldmethod, param_thefieldmethod_rtn, param_thefieldmethod_documentid, param_thefieldmethod_dtn, param_thefieldmethod_summary, param_allowit);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fieldmenurestrict_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM fieldmenurestrict WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- FIELDPARAMMAP (FieldName FieldString, ParamName FieldString, NoEdit FieldEnum)

CREATE TABLE fieldparammap (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    fieldname text,
    paramname text,
    noedit integer
);

CREATE INDEX ON fieldparammap (documentid);

CREATE VIEW v_fieldparammap AS
SELECT r.id AS rowid, 'FIELDPARAMMAP'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.fieldname, r.paramname, r.noedit
  FROM fieldparammap r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fieldparammap_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fieldparammap
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fieldparammap', param_filter);
END $$;

CREATE FUNCTION fieldparammap_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fieldparammap
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fieldparammap r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION fieldparammap_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fieldparammap
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fieldparammap r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM fieldparammap r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION fieldparammap_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_fieldname text DEFAULT NULL,
    param_paramname text DEFAULT NULL,
    param_noedit integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE fieldparammap
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, fieldname = param_fieldname, paramname = param_paramname, noedit = param_noedit
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fieldparammap (id, documentid, parentrowid, parenttreerowid, created, changed, description, fieldname, paramname, noedit)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_fieldname, param_paramname, param_noedit);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fieldparammap_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM fieldparammap WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- FIELDRESTRICTION (Sequence FieldInt, TheField FieldRow, AllowRead FieldEnum, AllowModify FieldEnum)

CREATE TABLE fieldrestriction (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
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

CREATE INDEX ON fieldrestriction (documentid);

CREATE VIEW v_fieldrestriction AS
SELECT r.id AS rowid, 'FIELDRESTRICTION'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.thefield, r.thefield_rtn, r.thefield_documentid, r.thefield_dtn, r.thefield_summary, r.allowread, r.allowmodify
  FROM fieldrestriction r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fieldrestriction_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fieldrestriction
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fieldrestriction', param_filter);
END $$;

CREATE FUNCTION fieldrestriction_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fieldrestriction
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fieldrestriction r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION fieldrestriction_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fieldrestriction
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fieldrestriction r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM fieldrestriction r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION fieldrestriction_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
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
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE fieldrestriction
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, thefield = param_thefield, thefield_rtn = param_thefield_rtn, thefield_documentid = param_thefield_documentid, thefield_dtn = param_thefield_dtn, thefield_summary = param_thefield_summary, allowread = param_allowread, allowmodify = param_allowmodify
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fieldrestriction (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, thefield, thefield_rtn, thefield_documentid, thefield_dtn, thefield_summary, allowread, allowmodify)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_thefield, param_thefield_rtn, param_thefield_documentid, param_thefield_dtn, param_thefield_summary, param_allowread, param_allowmodify);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fieldrestriction_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM fieldrestriction WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- FIELDSRCDEF (Provider FieldString, ConnectionString FieldString, DataSource FieldString, IDField FieldString, BriefString FieldString, FilterString FieldString, SortField FieldString, DescriptionString FieldMemo, DontShowDialog FieldEnum)

CREATE TABLE fieldsrcdef (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    provider text,
    connectionstring text,
    datasource text,
    idfield text,
    briefstring text,
    filterstring text,
    sortfield text,
    descriptionstring text,
    dontshowdialog integer
);

CREATE INDEX ON fieldsrcdef (documentid);

CREATE VIEW v_fieldsrcdef AS
SELECT r.id AS rowid, 'FIELDSRCDEF'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.provider, r.connectionstring, r.datasource, r.idfield, r.briefstring, r.filterstring, r.sortfield, r.descriptionstring, r.dontshowdialog
  FROM fieldsrcdef r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fieldsrcdef_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fieldsrcdef
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fieldsrcdef', param_filter);
END $$;

CREATE FUNCTION fieldsrcdef_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fieldsrcdef
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fieldsrcdef r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION fieldsrcdef_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fieldsrcdef
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fieldsrcdef r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM fieldsrcdef r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION fieldsrcdef_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_provider text DEFAULT NULL,
    param_connectionstring text DEFAULT NULL,
    param_datasource text DEFAULT NULL,
    param_idfield text DEFAULT NULL,
    param_briefstring text DEFAULT NULL,
    param_filterstring text DEFAULT NULL,
    param_sortfield text DEFAULT NULL,
    param_dontshowdialog integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE fieldsrcdef
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, provider = param_provider, connectionstring = param_connectionstring, datasource = param_datasource, idfield = param_idfield, briefstring = param_briefstring, filterstring = param_filterstring, sortfield = param_sortfield, dontshowdialog = param_dontshowdialog
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fieldsrcdef (id, documentid, parentrowid, parenttreerowid, created, changed, description, provider, connectionstring, datasource, idfield, briefstring, filterstring, sortfield, dontshowdialog)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_provider, param_connectionstring, param_datasource, param_idfield, param_briefstring, param_filterstring, param_sortfield, param_dontshowdialog);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fieldsrcdef_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM fieldsrcdef WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- FIELDUIEVENTS (UIEvent FieldEnum, Target FieldRow, EventCode FieldMemo, AssemblyName FieldString, ClassName FieldString, ClassConfig FieldMemo)

CREATE TABLE fielduievents (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    uievent integer,
    target uuid,
    target_rtn text,
    target_documentid uuid,
    target_dtn text,
    target_summary text,
    eventcode text,
    assemblyname text,
    classname text,
    classconfig text
);

CREATE INDEX ON fielduievents (documentid);

CREATE VIEW v_fielduievents AS
SELECT r.id AS rowid, 'FIELDUIEVENTS'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.uievent, r.target, r.target_rtn, r.target_documentid, r.target_dtn, r.target_summary, r.eventcode, r.assemblyname, r.classname, r.classconfig
  FROM fielduievents r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fielduievents_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fielduievents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fielduievents', param_filter);
END $$;

CREATE FUNCTION fielduievents_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fielduievents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fielduievents r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION fielduievents_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fielduievents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fielduievents r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM fielduievents r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION fielduievents_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_uievent integer DEFAULT NULL,
    param_target uuid DEFAULT NULL,
    param_target_rtn text DEFAULT NULL,
    param_target_documentid uuid DEFAULT NULL,
    param_target_dtn text DEFAULT NULL,
    param_target_summary text DEFAULT NULL,
    param_assemblyname text DEFAULT NULL,
    param_classname text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE fielduievents
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, uievent = param_uievent, target = param_target, target_rtn = param_target_rtn, target_documentid = param_target_documentid, target_dtn = param_target_dtn, target_summary = param_target_summary, assemblyname = param_assemblyname, classname = param_classname
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fielduievents (id, documentid, parentrowid, parenttreerowid, created, changed, description, uievent, target, target_rtn, target_documentid, target_dtn, target_summary, assemblyname, classname)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_uievent, param_target, param_target_rtn, param_target_documentid, param_target_dtn, param_target_summary, param_assemblyname, param_classname);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fielduievents_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM fielduievents WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- FIELDVALIDATOR (Target FieldRow, Code FieldMemo)

CREATE TABLE fieldvalidator (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    target uuid,
    target_rtn text,
    target_documentid uuid,
    target_dtn text,
    target_summary text,
    code text
);

CREATE INDEX ON fieldvalidator (documentid);

CREATE VIEW v_fieldvalidator AS
SELECT r.id AS rowid, 'FIELDVALIDATOR'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.target, r.target_rtn, r.target_documentid, r.target_dtn, r.target_summary, r.code
  FROM fieldvalidator r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fieldvalidator_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fieldvalidator
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fieldvalidator', param_filter);
END $$;

CREATE FUNCTION fieldvalidator_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fieldvalidator
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fieldvalidator r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION fieldvalidator_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fieldvalidator
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fieldvalidator r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM fieldvalidator r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION fieldvalidator_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_target uuid DEFAULT NULL,
    param_target_rtn text DEFAULT NULL,
    param_target_documentid uuid DEFAULT NULL,
    param_target_dtn text DEFAULT NULL,
    param_target_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE fieldvalidator
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, target = param_target, target_rtn = param_target_rtn, target_documentid = param_target_documentid, target_dtn = param_target_dtn, target_summary = param_target_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fieldvalidator (id, documentid, parentrowid, parenttreerowid, created, changed, description, target, target_rtn, target_documentid, target_dtn, target_summary)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_target, param_target_rtn, param_target_documentid, param_target_dtn, param_target_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fieldvalidator_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM fieldvalidator WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- FIELD_BACKREF (PartRef FieldRow, FieldRef FieldRow, IsDocumentRef FieldEnum, IsAddNewRow FieldEnum)

CREATE TABLE field_backref (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    partref uuid,
    partref_rtn text,
    partref_documentid uuid,
    partref_dtn text,
    partref_summary text,
    fieldref uuid,
    fieldref_rtn text,
    fieldref_documentid uuid,
    fieldref_dtn text,
    fieldref_summary text,
    isdocumentref integer,
    isaddnewrow integer
);

CREATE INDEX ON field_backref (documentid);

CREATE VIEW v_field_backref AS
SELECT r.id AS rowid, 'FIELD_BACKREF'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.partref, r.partref_rtn, r.partref_documentid, r.partref_dtn, r.partref_summary, r.fieldref, r.fieldref_rtn, r.fieldref_documentid, r.fieldref_dtn, r.fieldref_summary, r.isdocumentref, r.isaddnewrow
  FROM field_backref r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION field_backref_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_field_backref
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_field_backref', param_filter);
END $$;

CREATE FUNCTION field_backref_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF field_backref
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM field_backref r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION field_backref_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF field_backref
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM field_backref r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM field_backref r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION field_backref_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_partref uuid DEFAULT NULL,
    param_partref_rtn text DEFAULT NULL,
    param_partref_documentid uuid DEFAULT NULL,
    param_partref_dtn text DEFAULT NULL,
    param_partref_summary text DEFAULT NULL,
    param_fieldref uuid DEFAULT NULL,
    param_fieldref_rtn text DEFAULT NULL,
    param_fieldref_documentid uuid DEFAULT NULL,
    param_fieldref_dtn text DEFAULT NULL,
    param_fieldref_summary text DEFAULT NULL,
    param_isdocumentref integer DEFAULT NULL,
    param_isaddnewrow integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE field_backref
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, partref = param_partref, partref_rtn = param_partref_rtn, partref_documentid = param_partref_documentid, partref_dtn = param_partref_dtn, partref_summary = param_partref_summary, fieldref = param_fieldref, fieldref_rtn = param_fieldref_rtn, fieldref_documentid = param_fieldref_documentid, fieldref_dtn = param_fieldref_dtn, fieldref_summary = param_fieldref_summary, isdocumentref = param_isdocumentref, isaddnewrow = param_isaddnewrow
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO field_backref (id, documentid, parentrowid, parenttreerowid, created, changed, description, partref, partref_rtn, partref_documentid, partref_dtn, partref_summary, fieldref, fieldref_rtn, fieldref_documentid, fieldref_dtn, fieldref_summary, isdocumentref, isaddnewrow)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_partref, param_partref_rtn, param_partref_documentid, param_partref_dtn, param_partref_summary, param_fieldref, param_fieldref_rtn, param_fieldref_documentid, param_fieldref_dtn, param_fieldref_summary, param_isdocumentref, param_isaddnewrow);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION field_backref_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM field_backref WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- FLDDEFAULT (Target FieldRow, EventCode FieldMemo)

CREATE TABLE flddefault (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    target uuid,
    target_rtn text,
    target_documentid uuid,
    target_dtn text,
    target_summary text,
    eventcode text
);

CREATE INDEX ON flddefault (documentid);

CREATE VIEW v_flddefault AS
SELECT r.id AS rowid, 'FLDDEFAULT'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.target, r.target_rtn, r.target_documentid, r.target_dtn, r.target_summary, r.eventcode
  FROM flddefault r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION flddefault_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_flddefault
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_flddefault', param_filter);
END $$;

CREATE FUNCTION flddefault_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF flddefault
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM flddefault r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION flddefault_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF flddefault
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM flddefault r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM flddefault r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION flddefault_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_target uuid DEFAULT NULL,
    param_target_rtn text DEFAULT NULL,
    param_target_documentid uuid DEFAULT NULL,
    param_target_dtn text DEFAULT NULL,
    param_target_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE flddefault
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, target = param_target, target_rtn = param_target_rtn, target_documentid = param_target_documentid, target_dtn = param_target_dtn, target_summary = param_target_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO flddefault (id, documentid, parentrowid, parenttreerowid, created, changed, description, target, target_rtn, target_documentid, target_dtn, target_summary)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_target, param_target_rtn, param_target_documentid, param_target_dtn, param_target_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION flddefault_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM flddefault WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- FldExtenders (TheName FieldString, TargetPlatform FieldRow, TheObject FieldString, TheConfig FieldString)

CREATE TABLE fldextenders (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    thename text,
    targetplatform uuid,
    targetplatform_rtn text,
    targetplatform_documentid uuid,
    targetplatform_dtn text,
    targetplatform_summary text,
    theobject text,
    theconfig text
);

CREATE INDEX ON fldextenders (documentid);

CREATE VIEW v_fldextenders AS
SELECT r.id AS rowid, 'FldExtenders'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.thename, r.targetplatform, r.targetplatform_rtn, r.targetplatform_documentid, r.targetplatform_dtn, r.targetplatform_summary, r.theobject, r.theconfig
  FROM fldextenders r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fldextenders_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fldextenders
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fldextenders', param_filter);
END $$;

CREATE FUNCTION fldextenders_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fldextenders
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fldextenders r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION fldextenders_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fldextenders
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fldextenders r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM fldextenders r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION fldextenders_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_thename text DEFAULT NULL,
    param_targetplatform uuid DEFAULT NULL,
    param_targetplatform_rtn text DEFAULT NULL,
    param_targetplatform_documentid uuid DEFAULT NULL,
    param_targetplatform_dtn text DEFAULT NULL,
    param_targetplatform_summary text DEFAULT NULL,
    param_theobject text DEFAULT NULL,
    param_theconfig text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE fldextenders
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, thename = param_thename, targetplatform = param_targetplatform, targetplatform_rtn = param_targetplatform_rtn, targetplatform_documentid = param_targetplatform_documentid, targetplatform_dtn = param_targetplatform_dtn, targetplatform_summary = param_targetplatform_summary, theobject = param_theobject, theconfig = param_theconfig
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fldextenders (id, documentid, parentrowid, parenttreerowid, created, changed, description, thename, targetplatform, targetplatform_rtn, targetplatform_documentid, targetplatform_dtn, targetplatform_summary, theobject, theconfig)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_thename, param_targetplatform, param_targetplatform_rtn, param_targetplatform_documentid, param_targetplatform_dtn, param_targetplatform_summary, param_theobject, param_theconfig);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fldextenders_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM fldextenders WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- INSTANCEVALIDATOR (Target FieldRow, Code FieldMemo, AssemblyName FieldString, ClassName FieldString, ClassConfig FieldMemo)

CREATE TABLE instancevalidator (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    target uuid,
    target_rtn text,
    target_documentid uuid,
    target_dtn text,
    target_summary text,
    code text,
    assemblyname text,
    classname text,
    classconfig text
);

CREATE INDEX ON instancevalidator (documentid);

CREATE VIEW v_instancevalidator AS
SELECT r.id AS rowid, 'INSTANCEVALIDATOR'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.target, r.target_rtn, r.target_documentid, r.target_dtn, r.target_summary, r.code, r.assemblyname, r.classname, r.classconfig
  FROM instancevalidator r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION instancevalidator_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_instancevalidator
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_instancevalidator', param_filter);
END $$;

CREATE FUNCTION instancevalidator_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF instancevalidator
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM instancevalidator r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION instancevalidator_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF instancevalidator
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM instancevalidator r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM instancevalidator r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION instancevalidator_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_target uuid DEFAULT NULL,
    param_target_rtn text DEFAULT NULL,
    param_target_documentid uuid DEFAULT NULL,
    param_target_dtn text DEFAULT NULL,
    param_target_summary text DEFAULT NULL,
    param_assemblyname text DEFAULT NULL,
    param_classname text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE instancevalidator
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, target = param_target, target_rtn = param_target_rtn, target_documentid = param_target_documentid, target_dtn = param_target_dtn, target_summary = param_target_summary, assemblyname = param_assemblyname, classname = param_classname
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO instancevalidator (id, documentid, parentrowid, parenttreerowid, created, changed, description, target, target_rtn, target_documentid, target_dtn, target_summary, assemblyname, classname)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_target, param_target_rtn, param_target_documentid, param_target_dtn, param_target_summary, param_assemblyname, param_classname);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION instancevalidator_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM instancevalidator WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- METHODRESTRICTION (Part FieldRow, Method FieldRow, IsRestricted FieldEnum)

CREATE TABLE methodrestriction (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    part uuid,
    part_rtn text,
    part_documentid uuid,
    part_dtn text,
    part_summary text,
    method uuid,
    method_rtn text,
    method_documentid uuid,
    method_dtn text,
    method_summary text,
    isrestricted integer
);

CREATE INDEX ON methodrestriction (documentid);

CREATE VIEW v_methodrestriction AS
SELECT r.id AS rowid, 'METHODRESTRICTION'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.part, r.part_rtn, r.part_documentid, r.part_dtn, r.part_summary, r.method, r.method_rtn, r.method_documentid, r.method_dtn, r.method_summary, r.isrestricted
  FROM methodrestriction r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION methodrestriction_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_methodrestriction
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_methodrestriction', param_filter);
END $$;

CREATE FUNCTION methodrestriction_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF methodrestriction
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM methodrestriction r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION methodrestriction_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF methodrestriction
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM methodrestriction r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM methodrestriction r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION methodrestriction_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_part uuid DEFAULT NULL,
    param_part_rtn text DEFAULT NULL,
    param_part_documentid uuid DEFAULT NULL,
    param_part_dtn text DEFAULT NULL,
    param_part_summary text DEFAULT NULL,
    param_method uuid DEFAULT NULL,
    param_method_rtn text DEFAULT NULL,
    param_method_documentid uuid DEFAULT NULL,
    param_method_dtn text DEFAULT NULL,
    param_method_summary text DEFAULT NULL,
    param_isrestricted integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE methodrestriction
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, part = param_part, part_rtn = param_part_rtn, part_documentid = param_part_documentid, part_dtn = param_part_dtn, part_summary = param_part_summary, method = param_method, method_rtn = param_method_rtn, method_documentid = param_method_documentid, method_dtn = param_method_dtn, method_summary = param_method_summary, isrestricted = param_isrestricted
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO methodrestriction (id, documentid, parentrowid, parenttreerowid, created, changed, description, part, part_rtn, part_documentid, part_dtn, part_summary, method, method_rtn, method_documentid, method_dtn, method_summary, isrestricted)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_part, param_part_rtn, param_part_documentid, param_part_dtn, param_part_summary, param_method, param_method_rtn, param_method_documentid, param_method_dtn, param_method_summary, param_isrestricted);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION methodrestriction_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM methodrestriction WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- OBJECTMODE (Sequence FieldInt, Name FieldString, Caption FieldStringLocalized, DefaultMode FieldEnum, TheComment FieldMemoLocalized, AllowExcel FieldEnum, AllowWord FieldEnum, AllowXML FieldEnum, AllowReport FieldEnum)

CREATE TABLE objectmode (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    name text,
    caption text,
    defaultmode integer,
    thecomment text,
    allowexcel integer,
    allowword integer,
    allowxml integer,
    allowreport integer
);

CREATE INDEX ON objectmode (documentid);

CREATE VIEW v_objectmode AS
SELECT r.id AS rowid, 'OBJECTMODE'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.name, r.caption, r.defaultmode, r.thecomment, r.allowexcel, r.allowword, r.allowxml, r.allowreport
  FROM objectmode r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION objectmode_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_objectmode
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_objectmode', param_filter);
END $$;

CREATE FUNCTION objectmode_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF objectmode
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM objectmode r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION objectmode_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF objectmode
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM objectmode r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM objectmode r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION objectmode_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_caption text DEFAULT NULL,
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
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE objectmode
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, name = param_name, caption = param_caption, defaultmode = param_defaultmode, allowexcel = param_allowexcel, allowword = param_allowword, allowxml = param_allowxml, allowreport = param_allowreport
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO objectmode (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, name, caption, defaultmode, allowexcel, allowword, allowxml, allowreport)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_name, param_caption, param_defaultmode, param_allowexcel, param_allowword, param_allowxml, param_allowreport);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION objectmode_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM objectmode WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- PARTCOLLMENU (Target FieldRow, Name FieldString, Caption FieldStringLocalized, ToolTip FieldStringLocalized, IsMenuItem FieldEnum, IsToolBarButton FieldEnum, HotKey FieldString, AssemblyName FieldString, ClassName FieldString, ClassConfig FieldMemo, Code FieldMemo)

CREATE TABLE partcollmenu (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    target uuid,
    target_rtn text,
    target_documentid uuid,
    target_dtn text,
    target_summary text,
    name text,
    caption text,
    tooltip text,
    ismenuitem integer,
    istoolbarbutton integer,
    hotkey text,
    assemblyname text,
    classname text,
    classconfig text,
    code text
);

CREATE INDEX ON partcollmenu (documentid);

CREATE VIEW v_partcollmenu AS
SELECT r.id AS rowid, 'PARTCOLLMENU'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.target, r.target_rtn, r.target_documentid, r.target_dtn, r.target_summary, r.name, r.caption, r.tooltip, r.ismenuitem, r.istoolbarbutton, r.hotkey, r.assemblyname, r.classname, r.classconfig, r.code
  FROM partcollmenu r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION partcollmenu_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_partcollmenu
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_partcollmenu', param_filter);
END $$;

CREATE FUNCTION partcollmenu_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF partcollmenu
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM partcollmenu r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION partcollmenu_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF partcollmenu
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM partcollmenu r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM partcollmenu r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION partcollmenu_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_target uuid DEFAULT NULL,
    param_target_rtn text DEFAULT NULL,
    param_target_documentid uuid DEFAULT NULL,
    param_target_dtn text DEFAULT NULL,
    param_target_summary text DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_tooltip text DEFAULT NULL,
    param_ismenuitem integer DEFAULT NULL,
    param_istoolbarbutton integer DEFAULT NULL,
    param_hotkey text DEFAULT NULL,
    param_assemblyname text DEFAULT NULL,
    param_classname text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE partcollmenu
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, target = param_target, target_rtn = param_target_rtn, target_documentid = param_target_documentid, target_dtn = param_target_dtn, target_summary = param_target_summary, name = param_name, caption = param_caption, tooltip = param_tooltip, ismenuitem = param_ismenuitem, istoolbarbutton = param_istoolbarbutton, hotkey = param_hotkey, assemblyname = param_assemblyname, classname = param_classname
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO partcollmenu (id, documentid, parentrowid, parenttreerowid, created, changed, description, target, target_rtn, target_documentid, target_dtn, target_summary, name, caption, tooltip, ismenuitem, istoolbarbutton, hotkey, assemblyname, classname)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_target, param_target_rtn, param_target_documentid, param_target_dtn, param_target_summary, param_name, param_caption, param_tooltip, param_ismenuitem, param_istoolbarbutton, param_hotkey, param_assemblyname, param_classname);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION partcollmenu_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM partcollmenu WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- PARTCOLLMENURESTRICT (Sequence FieldInt, TheCOLLMenu FieldRow, AllowIt FieldEnum)

CREATE TABLE partcollmenurestrict (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    thecollmenu uuid,
    thecollmenu_rtn text,
    thecollmenu_documentid uuid,
    thecollmenu_dtn text,
    thecollmenu_summary text,
    allowit integer
);

CREATE INDEX ON partcollmenurestrict (documentid);

CREATE VIEW v_partcollmenurestrict AS
SELECT r.id AS rowid, 'PARTCOLLMENURESTRICT'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.thecollmenu, r.thecollmenu_rtn, r.thecollmenu_documentid, r.thecollmenu_dtn, r.thecollmenu_summary, r.allowit
  FROM partcollmenurestrict r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION partcollmenurestrict_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_partcollmenurestrict
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_partcollmenurestrict', param_filter);
END $$;

CREATE FUNCTION partcollmenurestrict_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF partcollmenurestrict
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM partcollmenurestrict r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION partcollmenurestrict_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF partcollmenurestrict
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM partcollmenurestrict r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM partcollmenurestrict r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION partcollmenurestrict_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_thecollmenu uuid DEFAULT NULL,
    param_thecollmenu_rtn text DEFAULT NULL,
    param_thecollmenu_documentid uuid DEFAULT NULL,
    param_thecollmenu_dtn text DEFAULT NULL,
    param_thecollmenu_summary text DEFAULT NULL,
    param_allowit integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE partcollmenurestrict
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, thecollmenu = param_thecollmenu, thecollmenu_rtn = param_thecollmenu_rtn, thecollmenu_documentid = param_thecollmenu_documentid, thecollmenu_dtn = param_thecollmenu_dtn, thecollmenu_summary = param_thecollmenu_summary, allowit = param_allowit
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO partcollmenurestrict (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, thecollmenu, thecollmenu_rtn, thecollmenu_documentid, thecollmenu_dtn, thecollmenu_summary, allowit)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_thecollmenu, param_thecollmenu_rtn, param_thecollmenu_documentid, param_thecollmenu_dtn, param_thecollmenu_summary, param_allowit);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION partcollmenurestrict_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM partcollmenurestrict WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- PARTMENU (Target FieldRow, Name FieldString, Caption FieldStringLocalized, ToolTip FieldStringLocalized, IsMenuItem FieldEnum, IsToolBarButton FieldEnum, HotKey FieldString, AssemblyName FieldString, ClassName FieldString, ClassConfig FieldMemo, Code FieldMemo)

CREATE TABLE partmenu (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    target uuid,
    target_rtn text,
    target_documentid uuid,
    target_dtn text,
    target_summary text,
    name text,
    caption text,
    tooltip text,
    ismenuitem integer,
    istoolbarbutton integer,
    hotkey text,
    assemblyname text,
    classname text,
    classconfig text,
    code text
);

CREATE INDEX ON partmenu (documentid);

CREATE VIEW v_partmenu AS
SELECT r.id AS rowid, 'PARTMENU'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.target, r.target_rtn, r.target_documentid, r.target_dtn, r.target_summary, r.name, r.caption, r.tooltip, r.ismenuitem, r.istoolbarbutton, r.hotkey, r.assemblyname, r.classname, r.classconfig, r.code
  FROM partmenu r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION partmenu_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_partmenu
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_partmenu', param_filter);
END $$;

CREATE FUNCTION partmenu_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF partmenu
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM partmenu r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION partmenu_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF partmenu
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM partmenu r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM partmenu r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION partmenu_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_target uuid DEFAULT NULL,
    param_target_rtn text DEFAULT NULL,
    param_target_documentid uuid DEFAULT NULL,
    param_target_dtn text DEFAULT NULL,
    param_target_summary text DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_tooltip text DEFAULT NULL,
    param_ismenuitem integer DEFAULT NULL,
    param_istoolbarbutton integer DEFAULT NULL,
    param_hotkey text DEFAULT NULL,
    param_assemblyname text DEFAULT NULL,
    param_classname text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE partmenu
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, target = param_target, target_rtn = param_target_rtn, target_documentid = param_target_documentid, target_dtn = param_target_dtn, target_summary = param_target_summary, name = param_name, caption = param_caption, tooltip = param_tooltip, ismenuitem = param_ismenuitem, istoolbarbutton = param_istoolbarbutton, hotkey = param_hotkey, assemblyname = param_assemblyname, classname = param_classname
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO partmenu (id, documentid, parentrowid, parenttreerowid, created, changed, description, target, target_rtn, target_documentid, target_dtn, target_summary, name, caption, tooltip, ismenuitem, istoolbarbutton, hotkey, assemblyname, classname)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_target, param_target_rtn, param_target_documentid, param_target_dtn, param_target_summary, param_name, param_caption, param_tooltip, param_ismenuitem, param_istoolbarbutton, param_hotkey, param_assemblyname, param_classname);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION partmenu_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM partmenu WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- PARTMENURESTRICT (Sequence FieldInt, ThePartMenu FieldRow, AllowIt FieldEnum)

CREATE TABLE partmenurestrict (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    thepartmenu uuid,
    thepartmenu_rtn text,
    thepartmenu_documentid uuid,
    thepartmenu_dtn text,
    thepartmenu_summary text,
    allowit integer
);

CREATE INDEX ON partmenurestrict (documentid);

CREATE VIEW v_partmenurestrict AS
SELECT r.id AS rowid, 'PARTMENURESTRICT'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.thepartmenu, r.thepartmenu_rtn, r.thepartmenu_documentid, r.thepartmenu_dtn, r.thepartmenu_summary, r.allowit
  FROM partmenurestrict r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION partmenurestrict_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_partmenurestrict
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_partmenurestrict', param_filter);
END $$;

CREATE FUNCTION partmenurestrict_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF partmenurestrict
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM partmenurestrict r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION partmenurestrict_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF partmenurestrict
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM partmenurestrict r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM partmenurestrict r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION partmenurestrict_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_thepartmenu uuid DEFAULT NULL,
    param_thepartmenu_rtn text DEFAULT NULL,
    param_thepartmenu_documentid uuid DEFAULT NULL,
    param_thepartmenu_dtn text DEFAULT NULL,
    param_thepartmenu_summary text DEFAULT NULL,
    param_allowit integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE partmenurestrict
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, thepartmenu = param_thepartmenu, thepartmenu_rtn = param_thepartmenu_rtn, thepartmenu_documentid = param_thepartmenu_documentid, thepartmenu_dtn = param_thepartmenu_dtn, thepartmenu_summary = param_thepartmenu_summary, allowit = param_allowit
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO partmenurestrict (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, thepartmenu, thepartmenu_rtn, thepartmenu_documentid, thepartmenu_dtn, thepartmenu_summary, allowit)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_thepartmenu, param_thepartmenu_rtn, param_thepartmenu_documentid, param_thepartmenu_dtn, param_thepartmenu_summary, param_allowit);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION partmenurestrict_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM partmenurestrict WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- PARTPARAMMAP (FieldName FieldString, ParamName FieldString, NoEdit FieldEnum)

CREATE TABLE partparammap (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    fieldname text,
    paramname text,
    noedit integer
);

CREATE INDEX ON partparammap (documentid);

CREATE VIEW v_partparammap AS
SELECT r.id AS rowid, 'PARTPARAMMAP'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.fieldname, r.paramname, r.noedit
  FROM partparammap r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION partparammap_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_partparammap
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_partparammap', param_filter);
END $$;

CREATE FUNCTION partparammap_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF partparammap
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM partparammap r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION partparammap_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF partparammap
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM partparammap r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM partparammap r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION partparammap_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_fieldname text DEFAULT NULL,
    param_paramname text DEFAULT NULL,
    param_noedit integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE partparammap
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, fieldname = param_fieldname, paramname = param_paramname, noedit = param_noedit
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO partparammap (id, documentid, parentrowid, parenttreerowid, created, changed, description, fieldname, paramname, noedit)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_fieldname, param_paramname, param_noedit);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION partparammap_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM partparammap WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- PARTVIEW (Name FieldStringLocalized, the_Alias FieldString, ForChoose FieldEnum, FilterField0 FieldString, FilterField1 FieldString, FilterField2 FieldString, FilterField3 FieldString)

CREATE TABLE partview (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    name text,
    the_alias text,
    forchoose integer,
    filterfield0 text,
    filterfield1 text,
    filterfield2 text,
    filterfield3 text
);

CREATE INDEX ON partview (documentid);

CREATE VIEW v_partview AS
SELECT r.id AS rowid, 'PARTVIEW'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.name, r.the_alias, r.forchoose, r.filterfield0, r.filterfield1, r.filterfield2, r.filterfield3
  FROM partview r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION partview_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_partview
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_partview', param_filter);
END $$;

CREATE FUNCTION partview_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF partview
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM partview r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION partview_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF partview
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM partview r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM partview r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION partview_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_the_alias text DEFAULT NULL,
    param_forchoose integer DEFAULT NULL,
    param_filterfield0 text DEFAULT NULL,
    param_filterfield1 text DEFAULT NULL,
    param_filterfield2 text DEFAULT NULL,
    param_filterfield3 text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE partview
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, name = param_name, the_alias = param_the_alias, forchoose = param_forchoose, filterfield0 = param_filterfield0, filterfield1 = param_filterfield1, filterfield2 = param_filterfield2, filterfield3 = param_filterfield3
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO partview (id, documentid, parentrowid, parenttreerowid, created, changed, description, name, the_alias, forchoose, filterfield0, filterfield1, filterfield2, filterfield3)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_name, param_the_alias, param_forchoose, param_filterfield0, param_filterfield1, param_filterfield2, param_filterfield3);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION partview_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM partview WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- PARTVIEW_LNK (TheView FieldRow, TheJoinSource FieldRow, RefType FieldEnum, TheJoinDestination FieldRow, HandJoin FieldString, SEQ FieldInt)

CREATE TABLE partview_lnk (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    theview uuid,
    theview_rtn text,
    theview_documentid uuid,
    theview_dtn text,
    theview_summary text,
    thejoinsource uuid,
    thejoinsource_rtn text,
    thejoinsource_documentid uuid,
    thejoinsource_dtn text,
    thejoinsource_summary text,
    reftype integer,
    thejoindestination uuid,
    thejoindestination_rtn text,
    thejoindestination_documentid uuid,
    thejoindestination_dtn text,
    thejoindestination_summary text,
    handjoin text,
    seq integer
);

CREATE INDEX ON partview_lnk (documentid);

CREATE VIEW v_partview_lnk AS
SELECT r.id AS rowid, 'PARTVIEW_LNK'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.theview, r.theview_rtn, r.theview_documentid, r.theview_dtn, r.theview_summary, r.thejoinsource, r.thejoinsource_rtn, r.thejoinsource_documentid, r.thejoinsource_dtn, r.thejoinsource_summary, r.reftype, r.thejoindestination, r.thejoindestination_rtn, r.thejoindestination_documentid, r.thejoindestination_dtn, r.thejoindestination_summary, r.handjoin, r.seq
  FROM partview_lnk r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION partview_lnk_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_partview_lnk
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_partview_lnk', param_filter);
END $$;

CREATE FUNCTION partview_lnk_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF partview_lnk
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM partview_lnk r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION partview_lnk_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF partview_lnk
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM partview_lnk r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM partview_lnk r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION partview_lnk_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_theview uuid DEFAULT NULL,
    param_theview_rtn text DEFAULT NULL,
    param_theview_documentid uuid DEFAULT NULL,
    param_theview_dtn text DEFAULT NULL,
    param_theview_summary text DEFAULT NULL,
    param_thejoinsource uuid DEFAULT NULL,
    param_thejoinsource_rtn text DEFAULT NULL,
    param_thejoinsource_documentid uuid DEFAULT NULL,
    param_thejoinsource_dtn text DEFAULT NULL,
    param_thejoinsource_summary text DEFAULT NULL,
    param_reftype integer DEFAULT NULL,
    param_thejoindestination uuid DEFAULT NULL,
    param_thejoindestination_rtn text DEFAULT NULL,
    param_thejoindestination_documentid uuid DEFAULT NULL,
    param_thejoindestination_dtn text DEFAULT NULL,
    param_thejoindestination_summary text DEFAULT NULL,
    param_handjoin text DEFAULT NULL,
    param_seq integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE partview_lnk
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, theview = param_theview, theview_rtn = param_theview_rtn, theview_documentid = param_theview_documentid, theview_dtn = param_theview_dtn, theview_summary = param_theview_summary, thejoinsource = param_thejoinsource, thejoinsource_rtn = param_thejoinsource_rtn, thejoinsource_documentid = param_thejoinsource_documentid, thejoinsource_dtn = param_thejoinsource_dtn, thejoinsource_summary = param_thejoinsource_summary, reftype = param_reftype, thejoindestination = param_thejoindestination, thejoindestination_rtn = param_thejoindestination_rtn, thejoindestination_documentid = param_thejoindestination_documentid, thejoindestination_dtn = param_thejoindestination_dtn, thejoindestination_summary = param_thejoindestination_summary, handjoin = param_handjoin, seq = param_seq
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO partview_lnk (id, documentid, parentrowid, parenttreerowid, created, changed, description, theview, theview_rtn, theview_documentid, theview_dtn, theview_summary, thejoinsource, thejoinsource_rtn, thejoinsource_documentid, thejoinsource_dtn, thejoinsource_summary, reftype, thejoindestination, thejoindestination_rtn, thejoindestination_documentid, thejoindestination_dtn, thejoindestination_summary, handjoin, seq)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_theview, param_theview_rtn, param_theview_documentid, param_theview_dtn, param_theview_summary, param_thejoinsource, param_thejoinsource_rtn, param_thejoinsource_documentid, param_thejoinsource_dtn, param_thejoinsource_summary, param_reftype, param_thejoindestination, param_thejoindestination_rtn, param_thejoindestination_documentid, param_thejoindestination_dtn, param_thejoindestination_summary, param_handjoin, param_seq);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION partview_lnk_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM partview_lnk WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- ROWCOLLEVENTS (Target FieldRow, BllEvent FieldEnum, EventCode FieldMemo, AssemblyName FieldString, ClassName FieldString, ClassConfig FieldMemo)

CREATE TABLE rowcollevents (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    target uuid,
    target_rtn text,
    target_documentid uuid,
    target_dtn text,
    target_summary text,
    bllevent integer,
    eventcode text,
    assemblyname text,
    classname text,
    classconfig text
);

CREATE INDEX ON rowcollevents (documentid);

CREATE VIEW v_rowcollevents AS
SELECT r.id AS rowid, 'ROWCOLLEVENTS'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.target, r.target_rtn, r.target_documentid, r.target_dtn, r.target_summary, r.bllevent, r.eventcode, r.assemblyname, r.classname, r.classconfig
  FROM rowcollevents r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION rowcollevents_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_rowcollevents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_rowcollevents', param_filter);
END $$;

CREATE FUNCTION rowcollevents_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF rowcollevents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM rowcollevents r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION rowcollevents_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF rowcollevents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM rowcollevents r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM rowcollevents r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION rowcollevents_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_target uuid DEFAULT NULL,
    param_target_rtn text DEFAULT NULL,
    param_target_documentid uuid DEFAULT NULL,
    param_target_dtn text DEFAULT NULL,
    param_target_summary text DEFAULT NULL,
    param_bllevent integer DEFAULT NULL,
    param_assemblyname text DEFAULT NULL,
    param_classname text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE rowcollevents
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, target = param_target, target_rtn = param_target_rtn, target_documentid = param_target_documentid, target_dtn = param_target_dtn, target_summary = param_target_summary, bllevent = param_bllevent, assemblyname = param_assemblyname, classname = param_classname
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO rowcollevents (id, documentid, parentrowid, parenttreerowid, created, changed, description, target, target_rtn, target_documentid, target_dtn, target_summary, bllevent, assemblyname, classname)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_target, param_target_rtn, param_target_documentid, param_target_dtn, param_target_summary, param_bllevent, param_assemblyname, param_classname);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION rowcollevents_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM rowcollevents WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- ROWCOLLUIEVENTS (Target FieldRow, UIEvent FieldEnum, EventCode FieldMemo, AssemblyName FieldString, ClassName FieldString, ClassConfig FieldMemo)

CREATE TABLE rowcolluievents (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    target uuid,
    target_rtn text,
    target_documentid uuid,
    target_dtn text,
    target_summary text,
    uievent integer,
    eventcode text,
    assemblyname text,
    classname text,
    classconfig text
);

CREATE INDEX ON rowcolluievents (documentid);

CREATE VIEW v_rowcolluievents AS
SELECT r.id AS rowid, 'ROWCOLLUIEVENTS'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.target, r.target_rtn, r.target_documentid, r.target_dtn, r.target_summary, r.uievent, r.eventcode, r.assemblyname, r.classname, r.classconfig
  FROM rowcolluievents r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION rowcolluievents_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_rowcolluievents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_rowcolluievents', param_filter);
END $$;

CREATE FUNCTION rowcolluievents_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF rowcolluievents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM rowcolluievents r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION rowcolluievents_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF rowcolluievents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM rowcolluievents r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM rowcolluievents r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION rowcolluievents_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_target uuid DEFAULT NULL,
    param_target_rtn text DEFAULT NULL,
    param_target_documentid uuid DEFAULT NULL,
    param_target_dtn text DEFAULT NULL,
    param_target_summary text DEFAULT NULL,
    param_uievent integer DEFAULT NULL,
    param_assemblyname text DEFAULT NULL,
    param_classname text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE rowcolluievents
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, target = param_target, target_rtn = param_target_rtn, target_documentid = param_target_documentid, target_dtn = param_target_dtn, target_summary = param_target_summary, uievent = param_uievent, assemblyname = param_assemblyname, classname = param_classname
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO rowcolluievents (id, documentid, parentrowid, parenttreerowid, created, changed, description, target, target_rtn, target_documentid, target_dtn, target_summary, uievent, assemblyname, classname)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_target, param_target_rtn, param_target_documentid, param_target_dtn, param_target_summary, param_uievent, param_assemblyname, param_classname);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION rowcolluievents_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM rowcolluievents WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- ROWEVENTS (Target FieldRow, BllEvent FieldEnum, EventCode FieldMemo, AssemblyName FieldString, ClassName FieldString, ClassConfig FieldMemo)

CREATE TABLE rowevents (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    target uuid,
    target_rtn text,
    target_documentid uuid,
    target_dtn text,
    target_summary text,
    bllevent integer,
    eventcode text,
    assemblyname text,
    classname text,
    classconfig text
);

CREATE INDEX ON rowevents (documentid);

CREATE VIEW v_rowevents AS
SELECT r.id AS rowid, 'ROWEVENTS'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.target, r.target_rtn, r.target_documentid, r.target_dtn, r.target_summary, r.bllevent, r.eventcode, r.assemblyname, r.classname, r.classconfig
  FROM rowevents r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION rowevents_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_rowevents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_rowevents', param_filter);
END $$;

CREATE FUNCTION rowevents_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF rowevents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM rowevents r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION rowevents_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF rowevents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM rowevents r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM rowevents r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION rowevents_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_target uuid DEFAULT NULL,
    param_target_rtn text DEFAULT NULL,
    param_target_documentid uuid DEFAULT NULL,
    param_target_dtn text DEFAULT NULL,
    param_target_summary text DEFAULT NULL,
    param_bllevent integer DEFAULT NULL,
    param_assemblyname text DEFAULT NULL,
    param_classname text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE rowevents
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, target = param_target, target_rtn = param_target_rtn, target_documentid = param_target_documentid, target_dtn = param_target_dtn, target_summary = param_target_summary, bllevent = param_bllevent, assemblyname = param_assemblyname, classname = param_classname
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO rowevents (id, documentid, parentrowid, parenttreerowid, created, changed, description, target, target_rtn, target_documentid, target_dtn, target_summary, bllevent, assemblyname, classname)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_target, param_target_rtn, param_target_documentid, param_target_dtn, param_target_summary, param_bllevent, param_assemblyname, param_classname);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION rowevents_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM rowevents WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- ROWUIEVENTS (Target FieldRow, UIEvent FieldEnum, EventCode FieldMemo, AssemblyName FieldString, ClassName FieldString, ClassConfig FieldMemo)

CREATE TABLE rowuievents (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    target uuid,
    target_rtn text,
    target_documentid uuid,
    target_dtn text,
    target_summary text,
    uievent integer,
    eventcode text,
    assemblyname text,
    classname text,
    classconfig text
);

CREATE INDEX ON rowuievents (documentid);

CREATE VIEW v_rowuievents AS
SELECT r.id AS rowid, 'ROWUIEVENTS'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.target, r.target_rtn, r.target_documentid, r.target_dtn, r.target_summary, r.uievent, r.eventcode, r.assemblyname, r.classname, r.classconfig
  FROM rowuievents r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION rowuievents_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_rowuievents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_rowuievents', param_filter);
END $$;

CREATE FUNCTION rowuievents_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF rowuievents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM rowuievents r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION rowuievents_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF rowuievents
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM rowuievents r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM rowuievents r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION rowuievents_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_target uuid DEFAULT NULL,
    param_target_rtn text DEFAULT NULL,
    param_target_documentid uuid DEFAULT NULL,
    param_target_dtn text DEFAULT NULL,
    param_target_summary text DEFAULT NULL,
    param_uievent integer DEFAULT NULL,
    param_assemblyname text DEFAULT NULL,
    param_classname text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE rowuievents
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, target = param_target, target_rtn = param_target_rtn, target_documentid = param_target_documentid, target_dtn = param_target_dtn, target_summary = param_target_summary, uievent = param_uievent, assemblyname = param_assemblyname, classname = param_classname
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO rowuievents (id, documentid, parentrowid, parenttreerowid, created, changed, description, target, target_rtn, target_documentid, target_dtn, target_summary, uievent, assemblyname, classname)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_target, param_target_rtn, param_target_documentid, param_target_dtn, param_target_summary, param_uievent, param_assemblyname, param_classname);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION rowuievents_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM rowuievents WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- STRUCTRESTRICTION (Sequence FieldInt, Struct FieldRow, AllowRead FieldEnum, AllowAdd FieldEnum, AllowEdit FieldEnum, AllowDelete FieldEnum)

CREATE TABLE structrestriction (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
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

CREATE INDEX ON structrestriction (documentid);

CREATE VIEW v_structrestriction AS
SELECT r.id AS rowid, 'STRUCTRESTRICTION'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.struct, r.struct_rtn, r.struct_documentid, r.struct_dtn, r.struct_summary, r.allowread, r.allowadd, r.allowedit, r.allowdelete
  FROM structrestriction r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION structrestriction_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_structrestriction
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_structrestriction', param_filter);
END $$;

CREATE FUNCTION structrestriction_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF structrestriction
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM structrestriction r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION structrestriction_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF structrestriction
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM structrestriction r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM structrestriction r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION structrestriction_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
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
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE structrestriction
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, struct = param_struct, struct_rtn = param_struct_rtn, struct_documentid = param_struct_documentid, struct_dtn = param_struct_dtn, struct_summary = param_struct_summary, allowread = param_allowread, allowadd = param_allowadd, allowedit = param_allowedit, allowdelete = param_allowdelete
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO structrestriction (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, struct, struct_rtn, struct_documentid, struct_dtn, struct_summary, allowread, allowadd, allowedit, allowdelete)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_struct, param_struct_rtn, param_struct_documentid, param_struct_dtn, param_struct_summary, param_allowread, param_allowadd, param_allowedit, param_allowdelete);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION structrestriction_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM structrestriction WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- TYPEMENU (Target FieldRow, Name FieldString, Caption FieldStringLocalized, ToolTip FieldStringLocalized, IsMenuItem FieldEnum, IsToolBarButton FieldEnum, HotKey FieldString, AssemblyName FieldString, ClassName FieldString, ClassConfig FieldMemo, Code FieldMemo)

CREATE TABLE typemenu (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    target uuid,
    target_rtn text,
    target_documentid uuid,
    target_dtn text,
    target_summary text,
    name text,
    caption text,
    tooltip text,
    ismenuitem integer,
    istoolbarbutton integer,
    hotkey text,
    assemblyname text,
    classname text,
    classconfig text,
    code text
);

CREATE INDEX ON typemenu (documentid);

CREATE VIEW v_typemenu AS
SELECT r.id AS rowid, 'TYPEMENU'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.target, r.target_rtn, r.target_documentid, r.target_dtn, r.target_summary, r.name, r.caption, r.tooltip, r.ismenuitem, r.istoolbarbutton, r.hotkey, r.assemblyname, r.classname, r.classconfig, r.code
  FROM typemenu r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION typemenu_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_typemenu
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_typemenu', param_filter);
END $$;

CREATE FUNCTION typemenu_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF typemenu
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM typemenu r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION typemenu_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF typemenu
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM typemenu r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM typemenu r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION typemenu_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_target uuid DEFAULT NULL,
    param_target_rtn text DEFAULT NULL,
    param_target_documentid uuid DEFAULT NULL,
    param_target_dtn text DEFAULT NULL,
    param_target_summary text DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_tooltip text DEFAULT NULL,
    param_ismenuitem integer DEFAULT NULL,
    param_istoolbarbutton integer DEFAULT NULL,
    param_hotkey text DEFAULT NULL,
    param_assemblyname text DEFAULT NULL,
    param_classname text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE typemenu
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, target = param_target, target_rtn = param_target_rtn, target_documentid = param_target_documentid, target_dtn = param_target_dtn, target_summary = param_target_summary, name = param_name, caption = param_caption, tooltip = param_tooltip, ismenuitem = param_ismenuitem, istoolbarbutton = param_istoolbarbutton, hotkey = param_hotkey, assemblyname = param_assemblyname, classname = param_classname
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO typemenu (id, documentid, parentrowid, parenttreerowid, created, changed, description, target, target_rtn, target_documentid, target_dtn, target_summary, name, caption, tooltip, ismenuitem, istoolbarbutton, hotkey, assemblyname, classname)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_target, param_target_rtn, param_target_documentid, param_target_dtn, param_target_summary, param_name, param_caption, param_tooltip, param_ismenuitem, param_istoolbarbutton, param_hotkey, param_assemblyname, param_classname);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION typemenu_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM typemenu WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- TYPEMENURESTRICT (Sequence FieldInt, TheTypeMenu FieldRow, AllowIt FieldEnum)

CREATE TABLE typemenurestrict (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    thetypemenu uuid,
    thetypemenu_rtn text,
    thetypemenu_documentid uuid,
    thetypemenu_dtn text,
    thetypemenu_summary text,
    allowit integer
);

CREATE INDEX ON typemenurestrict (documentid);

CREATE VIEW v_typemenurestrict AS
SELECT r.id AS rowid, 'TYPEMENURESTRICT'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.thetypemenu, r.thetypemenu_rtn, r.thetypemenu_documentid, r.thetypemenu_dtn, r.thetypemenu_summary, r.allowit
  FROM typemenurestrict r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION typemenurestrict_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_typemenurestrict
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_typemenurestrict', param_filter);
END $$;

CREATE FUNCTION typemenurestrict_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF typemenurestrict
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM typemenurestrict r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION typemenurestrict_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF typemenurestrict
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM typemenurestrict r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM typemenurestrict r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION typemenurestrict_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_thetypemenu uuid DEFAULT NULL,
    param_thetypemenu_rtn text DEFAULT NULL,
    param_thetypemenu_documentid uuid DEFAULT NULL,
    param_thetypemenu_dtn text DEFAULT NULL,
    param_thetypemenu_summary text DEFAULT NULL,
    param_allowit integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE typemenurestrict
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, thetypemenu = param_thetypemenu, thetypemenu_rtn = param_thetypemenu_rtn, thetypemenu_documentid = param_thetypemenu_documentid, thetypemenu_dtn = param_thetypemenu_dtn, thetypemenu_summary = param_thetypemenu_summary, allowit = param_allowit
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO typemenurestrict (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, thetypemenu, thetypemenu_rtn, thetypemenu_documentid, thetypemenu_dtn, thetypemenu_summary, allowit)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_thetypemenu, param_thetypemenu_rtn, param_thetypemenu_documentid, param_thetypemenu_dtn, param_thetypemenu_summary, param_allowit);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION typemenurestrict_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM typemenurestrict WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- UCCHECK_INTERVALS (CheckField FieldRow, StrongCondition FieldEnum, MinimumField FieldRow, MaximumField FieldRow)

CREATE TABLE uccheck_intervals (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    checkfield uuid,
    checkfield_rtn text,
    checkfield_documentid uuid,
    checkfield_dtn text,
    checkfield_summary text,
    strongcondition integer,
    minimumfield uuid,
    minimumfield_rtn text,
    minimumfield_documentid uuid,
    minimumfield_dtn text,
    minimumfield_summary text,
    maximumfield uuid,
    maximumfield_rtn text,
    maximumfield_documentid uuid,
    maximumfield_dtn text,
    maximumfield_summary text
);

CREATE INDEX ON uccheck_intervals (documentid);

CREATE VIEW v_uccheck_intervals AS
SELECT r.id AS rowid, 'UCCHECK_INTERVALS'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.checkfield, r.checkfield_rtn, r.checkfield_documentid, r.checkfield_dtn, r.checkfield_summary, r.strongcondition, r.minimumfield, r.minimumfield_rtn, r.minimumfield_documentid, r.minimumfield_dtn, r.minimumfield_summary, r.maximumfield, r.maximumfield_rtn, r.maximumfield_documentid, r.maximumfield_dtn, r.maximumfield_summary
  FROM uccheck_intervals r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION uccheck_intervals_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_uccheck_intervals
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_uccheck_intervals', param_filter);
END $$;

CREATE FUNCTION uccheck_intervals_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF uccheck_intervals
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM uccheck_intervals r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION uccheck_intervals_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF uccheck_intervals
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM uccheck_intervals r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM uccheck_intervals r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION uccheck_intervals_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_checkfield uuid DEFAULT NULL,
    param_checkfield_rtn text DEFAULT NULL,
    param_checkfield_documentid uuid DEFAULT NULL,
    param_checkfield_dtn text DEFAULT NULL,
    param_checkfield_summary text DEFAULT NULL,
    param_strongcondition integer DEFAULT NULL,
    param_minimumfield uuid DEFAULT NULL,
    param_minimumfield_rtn text DEFAULT NULL,
    param_minimumfield_documentid uuid DEFAULT NULL,
    param_minimumfield_dtn text DEFAULT NULL,
    param_minimumfield_summary text DEFAULT NULL,
    param_maximumfield uuid DEFAULT NULL,
    param_maximumfield_rtn text DEFAULT NULL,
    param_maximumfield_documentid uuid DEFAULT NULL,
    param_maximumfield_dtn text DEFAULT NULL,
    param_maximumfield_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE uccheck_intervals
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, checkfield = param_checkfield, checkfield_rtn = param_checkfield_rtn, checkfield_documentid = param_checkfield_documentid, checkfield_dtn = param_checkfield_dtn, checkfield_summary = param_checkfield_summary, strongcondition = param_strongcondition, minimumfield = param_minimumfield, minimumfield_rtn = param_minimumfield_rtn, minimumfield_documentid = param_minimumfield_documentid, minimumfield_dtn = param_minimumfield_dtn, minimumfield_summary = param_minimumfield_summary, maximumfield = param_maximumfield, maximumfield_rtn = param_maximumfield_rtn, maximumfield_documentid = param_maximumfield_documentid, maximumfield_dtn = param_maximumfield_dtn, maximumfield_summary = param_maximumfield_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO uccheck_intervals (id, documentid, parentrowid, parenttreerowid, created, changed, description, checkfield, checkfield_rtn, checkfield_documentid, checkfield_dtn, checkfield_summary, strongcondition, minimumfield, minimumfield_rtn, minimumfield_documentid, minimumfield_dtn, minimumfield_summary, maximumfield, maximumfield_rtn, maximumfield_documentid, maximumfield_dtn, maximumfield_summary)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_checkfield, param_checkfield_rtn, param_checkfield_documentid, param_checkfield_dtn, param_checkfield_summary, param_strongcondition, param_minimumfield, param_minimumfield_rtn, param_minimumfield_documentid, param_minimumfield_dtn, param_minimumfield_summary, param_maximumfield, param_maximumfield_rtn, param_maximumfield_documentid, param_maximumfield_dtn, param_maximumfield_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION uccheck_intervals_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM uccheck_intervals WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- UNIQUECONSTRAINT (Name FieldString, PerParent FieldEnum, TheComment FieldMemo)

CREATE TABLE uniqueconstraint (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    name text,
    perparent integer,
    thecomment text
);

CREATE INDEX ON uniqueconstraint (documentid);

CREATE VIEW v_uniqueconstraint AS
SELECT r.id AS rowid, 'UNIQUECONSTRAINT'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.name, r.perparent, r.thecomment
  FROM uniqueconstraint r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION uniqueconstraint_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_uniqueconstraint
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_uniqueconstraint', param_filter);
END $$;

CREATE FUNCTION uniqueconstraint_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF uniqueconstraint
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM uniqueconstraint r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION uniqueconstraint_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF uniqueconstraint
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM uniqueconstraint r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM uniqueconstraint r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION uniqueconstraint_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_perparent integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE uniqueconstraint
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, name = param_name, perparent = param_perparent
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO uniqueconstraint (id, documentid, parentrowid, parenttreerowid, created, changed, description, name, perparent)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_name, param_perparent);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION uniqueconstraint_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM uniqueconstraint WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- ViewColumn (sequence FieldInt, Name FieldStringLocalized, the_Alias FieldString, FromPart FieldRow, Field FieldRow, Aggregation FieldEnum, Expression FieldMemo, ForCombo FieldEnum)

CREATE TABLE viewcolumn (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    name text,
    the_alias text,
    frompart uuid,
    frompart_rtn text,
    frompart_documentid uuid,
    frompart_dtn text,
    frompart_summary text,
    field uuid,
    field_rtn text,
    field_documentid uuid,
    field_dtn text,
    field_summary text,
    aggregation integer,
    expression text,
    forcombo integer
);

CREATE INDEX ON viewcolumn (documentid);

CREATE VIEW v_viewcolumn AS
SELECT r.id AS rowid, 'ViewColumn'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.name, r.the_alias, r.frompart, r.frompart_rtn, r.frompart_documentid, r.frompart_dtn, r.frompart_summary, r.field, r.field_rtn, r.field_documentid, r.field_dtn, r.field_summary, r.aggregation, r.expression, r.forcombo
  FROM viewcolumn r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION viewcolumn_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_viewcolumn
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_viewcolumn', param_filter);
END $$;

CREATE FUNCTION viewcolumn_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF viewcolumn
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM viewcolumn r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION viewcolumn_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF viewcolumn
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM viewcolumn r WHERE r.id = param_rowid), 'OBJECTTYPE', 'r');
    RETURN QUERY SELECT * FROM viewcolumn r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION viewcolumn_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_the_alias text DEFAULT NULL,
    param_frompart uuid DEFAULT NULL,
    param_frompart_rtn text DEFAULT NULL,
    param_frompart_documentid uuid DEFAULT NULL,
    param_frompart_dtn text DEFAULT NULL,
    param_frompart_summary text DEFAULT NULL,
    param_field uuid DEFAULT NULL,
    param_field_rtn text DEFAULT NULL,
    param_field_documentid uuid DEFAULT NULL,
    param_field_dtn text DEFAULT NULL,
    param_field_summary text DEFAULT NULL,
    param_aggregation integer DEFAULT NULL,
    param_forcombo integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    UPDATE viewcolumn
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, name = param_name, the_alias = param_the_alias, frompart = param_frompart, frompart_rtn = param_frompart_rtn, frompart_documentid = param_frompart_documentid, frompart_dtn = param_frompart_dtn, frompart_summary = param_frompart_summary, field = param_field, field_rtn = param_field_rtn, field_documentid = param_field_documentid, field_dtn = param_field_dtn, field_summary = param_field_summary, aggregation = param_aggregation, forcombo = param_forcombo
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO viewcolumn (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, name, the_alias, frompart, frompart_rtn, frompart_documentid, frompart_dtn, frompart_summary, field, field_rtn, field_documentid, field_dtn, field_summary, aggregation, forcombo)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_name, param_the_alias, param_frompart, param_frompart_rtn, param_frompart_documentid, param_frompart_dtn, param_frompart_summary, param_field, param_field_rtn, param_field_documentid, param_field_dtn, param_field_summary, param_aggregation, param_forcombo);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION viewcolumn_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'OBJECTTYPE', 'w');
    DELETE FROM viewcolumn WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FIELDTYPE
------------------------------------------------------------------------------------------------

CREATE FUNCTION fieldtypeid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FIELDTYPE', param_filter)
$$;

CREATE FUNCTION fieldtypeid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FIELDTYPE', param_documentid)
$$;

CREATE FUNCTION fieldtypeid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FIELDTYPE') x
$$;

CREATE FUNCTION fieldtypeid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fieldtypeid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FIELDTYPE')
$$;

CREATE FUNCTION fieldtypeid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FIELDTYPE', param_lockmode)
$$;

CREATE FUNCTION fieldtypeid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FIELDTYPE')
$$;

CREATE FUNCTION fieldtypeid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'FIELDTYPE')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fieldtypeid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FIELDTYPE', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- FIELDTYPE (Code FieldString, Name FieldStringLocalized, TypeStyle FieldEnum, the_Comment FieldMemoLocalized, AllowSize FieldEnum, Minimum FieldString, Maximum FieldString, AllowLikeSearch FieldEnum, GridSortType FieldEnum, BasedOnField GalbeTec, RegExp FieldString, TheMask FieldString, SampleValue FieldStringLocalized, FieldSize FieldInt, RegExpNotes FieldMemoLocalized, FDAppRef GalbeTec, IsCommon FieldEnum)

CREATE TABLE fieldtype (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    code text,
    name text,
    typestyle integer,
    the_comment text,
    allowsize integer,
    minimum text,
    maximum text,
    allowlikesearch integer,
    gridsorttype integer,
    basedonfield uuid,
    basedonfield_dtn text,
    basedonfield_summary text,
    regexp text,
    themask text,
    samplevalue text,
    fieldsize integer,
    regexpnotes text,
    fdappref uuid,
    fdappref_dtn text,
    fdappref_summary text,
    iscommon integer
);

CREATE INDEX ON fieldtype (documentid);

CREATE VIEW v_fieldtype AS
SELECT r.id AS rowid, 'FIELDTYPE'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.code, r.name, r.typestyle, r.the_comment, r.allowsize, r.minimum, r.maximum, r.allowlikesearch, r.gridsorttype, r.basedonfield, r.basedonfield_dtn, r.basedonfield_summary, r.regexp, r.themask, r.samplevalue, r.fieldsize, r.regexpnotes, r.fdappref, r.fdappref_dtn, r.fdappref_summary, r.iscommon
  FROM fieldtype r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fieldtype_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fieldtype
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fieldtype', param_filter);
END $$;

CREATE FUNCTION fieldtype_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fieldtype
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FIELDTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fieldtype r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION fieldtype_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fieldtype
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fieldtype r WHERE r.id = param_rowid), 'FIELDTYPE', 'r');
    RETURN QUERY SELECT * FROM fieldtype r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION fieldtype_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_code text DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_typestyle integer DEFAULT NULL,
    param_allowsize integer DEFAULT NULL,
    param_minimum text DEFAULT NULL,
    param_maximum text DEFAULT NULL,
    param_allowlikesearch integer DEFAULT NULL,
    param_gridsorttype integer DEFAULT NULL,
    param_basedonfield uuid DEFAULT NULL,
    param_basedonfield_dtn text DEFAULT NULL,
    param_basedonfield_summary text DEFAULT NULL,
    param_regexp text DEFAULT NULL,
    param_themask text DEFAULT NULL,
    param_samplevalue text DEFAULT NULL,
    param_fieldsize integer DEFAULT NULL,
    param_fdappref uuid DEFAULT NULL,
    param_fdappref_dtn text DEFAULT NULL,
    param_fdappref_summary text DEFAULT NULL,
    param_iscommon integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FIELDTYPE', 'w');
    UPDATE fieldtype
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, code = param_code, name = param_name, typestyle = param_typestyle, allowsize = param_allowsize, minimum = param_minimum, maximum = param_maximum, allowlikesearch = param_allowlikesearch, gridsorttype = param_gridsorttype, basedonfield = param_basedonfield, basedonfield_dtn = param_basedonfield_dtn, basedonfield_summary = param_basedonfield_summary, regexp = param_regexp, themask = param_themask, samplevalue = param_samplevalue, fieldsize = param_fieldsize, fdappref = param_fdappref, fdappref_dtn = param_fdappref_dtn, fdappref_summary = param_fdappref_summary, iscommon = param_iscommon
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fieldtype (id, documentid, parentrowid, parenttreerowid, created, changed, description, code, name, typestyle, allowsize, minimum, maximum, allowlikesearch, gridsorttype, basedonfield, basedonfield_dtn, basedonfield_summary, regexp, themask, samplevalue, fieldsize, fdappref, fdappref_dtn, fdappref_summary, iscommon)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_code, param_name, param_typestyle, param_allowsize, param_minimum, param_maximum, param_allowlikesearch, param_gridsorttype, param_basedonfield, param_basedonfield_dtn, param_basedonfield_summary, param_regexp, param_themask, param_samplevalue, param_fieldsize, param_fdappref, param_fdappref_dtn, param_fdappref_summary, param_iscommon);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fieldtype_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FIELDTYPE', 'w');
    DELETE FROM fieldtype WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- DocumentManager.GetRow of a FIELDTYPE reference (a FIELD's field type, which the DefaultValue row action reads):
-- the row's document and its parent, the document, as for the template rows of 61_calculated_reports.sql.
CREATE FUNCTION fieldtype_getdoc(param_cursession uuid, param_rowid uuid,
    OUT param_documentid uuid, OUT param_documenttype text)
LANGUAGE sql AS $$
    SELECT * FROM fd_template_row_getdoc(param_cursession,
        (SELECT r.documentid FROM fieldtype r WHERE r.id = param_rowid))
$$;

CREATE FUNCTION fieldtype_parent(param_cursession uuid, param_rowid uuid,
    OUT param_parentid uuid, OUT param_parenttable text)
LANGUAGE sql AS $$
    SELECT d.documentid, d.typename || 'ID'
      FROM fieldtype r JOIN fd_document d ON d.documentid = r.documentid
     WHERE r.id = param_rowid
$$;

-- ENUMITEM (Name FieldStringLocalized, NameValue FieldInt, NameInCode FieldString)

CREATE TABLE enumitem (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    name text,
    namevalue integer,
    nameincode text
);

CREATE INDEX ON enumitem (documentid);

CREATE VIEW v_enumitem AS
SELECT r.id AS rowid, 'ENUMITEM'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.name, r.namevalue, r.nameincode
  FROM enumitem r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION enumitem_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_enumitem
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_enumitem', param_filter);
END $$;

CREATE FUNCTION enumitem_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF enumitem
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FIELDTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM enumitem r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION enumitem_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF enumitem
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM enumitem r WHERE r.id = param_rowid), 'FIELDTYPE', 'r');
    RETURN QUERY SELECT * FROM enumitem r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION enumitem_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_namevalue integer DEFAULT NULL,
    param_nameincode text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FIELDTYPE', 'w');
    UPDATE enumitem
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, name = param_name, namevalue = param_namevalue, nameincode = param_nameincode
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO enumitem (id, documentid, parentrowid, parenttreerowid, created, changed, description, name, namevalue, nameincode)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_name, param_namevalue, param_nameincode);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION enumitem_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FIELDTYPE', 'w');
    DELETE FROM enumitem WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- Seed of an enumeration (getenumrows, 00_core.sql): the value param_value named param_name
-- becomes an ENUMITEM row of the FIELDTYPE document of the enumeration param_enumname, which is
-- made (its field type of that Code, TypeStyle 2) when missing; a value the enumeration has
-- already is left as it is. With no value only the document is made, its values to be entered on
-- its «Значения» page.
CREATE FUNCTION fd_enum_add(param_enumname text, param_name text DEFAULT NULL, param_value integer DEFAULT NULL,
    param_nameincode text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
DECLARE
    doc uuid;
BEGIN
    SELECT t.documentid INTO doc FROM fieldtype t WHERE t.code = param_enumname AND t.typestyle = 2;
    IF doc IS NULL THEN
        INSERT INTO fd_document (typename, name, description)
        VALUES ('FIELDTYPE', param_enumname, param_enumname) RETURNING documentid INTO doc;
        INSERT INTO fieldtype (documentid, description, code, name, typestyle, allowsize, iscommon)
        VALUES (doc, param_enumname, param_enumname, param_enumname, 2, 0, -1);
    END IF;
    INSERT INTO enumitem (documentid, description, name, namevalue, nameincode)
    SELECT doc, param_name, param_name, param_value, param_nameincode
     WHERE param_value IS NOT NULL
       AND NOT EXISTS (SELECT 1 FROM enumitem e WHERE e.documentid = doc AND e.namevalue = param_value);
    RETURN true;
END $$;

-- FIELDTYPEKEY (no fields of its own)

CREATE TABLE fieldtypekey (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text
);

CREATE INDEX ON fieldtypekey (documentid);

CREATE VIEW v_fieldtypekey AS
SELECT r.id AS rowid, 'FIELDTYPEKEY'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed
  FROM fieldtypekey r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fieldtypekey_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fieldtypekey
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fieldtypekey', param_filter);
END $$;

CREATE FUNCTION fieldtypekey_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fieldtypekey
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FIELDTYPE', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fieldtypekey r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION fieldtypekey_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fieldtypekey
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fieldtypekey r WHERE r.id = param_rowid), 'FIELDTYPE', 'r');
    RETURN QUERY SELECT * FROM fieldtypekey r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION fieldtypekey_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FIELDTYPE', 'w');
    UPDATE fieldtypekey
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fieldtypekey (id, documentid, parentrowid, parenttreerowid, created, changed, description)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fieldtypekey_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FIELDTYPE', 'w');
    DELETE FROM fieldtypekey WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDPartJournal
------------------------------------------------------------------------------------------------

CREATE FUNCTION fdpartjournalid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDPartJournal', param_filter)
$$;

CREATE FUNCTION fdpartjournalid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDPartJournal', param_documentid)
$$;

CREATE FUNCTION fdpartjournalid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDPartJournal') x
$$;

CREATE FUNCTION fdpartjournalid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fdpartjournalid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FDPartJournal')
$$;

CREATE FUNCTION fdpartjournalid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FDPartJournal', param_lockmode)
$$;

CREATE FUNCTION fdpartjournalid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FDPartJournal')
$$;

CREATE FUNCTION fdpartjournalid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'FDPartJournal')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fdpartjournalid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FDPartJournal', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- FDPartJournal (Journal GalbeTec, PART FieldRow, LinkField FieldRow, LikedJounalColumn FieldRow, StdLinkFields FieldEnum, IsAutoAdd FieldEnum, AllowAdd FieldEnum, AllowDel FieldEnum, AllowEdit FieldEnum, AllowRun FieldEnum, AllowFilter FieldEnum, AllowPrint FieldEnum, AllowExport FieldEnum, AllowSettings FieldEnum, AllowSearch FieldEnum)

CREATE TABLE fdpartjournal (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    journal uuid,
    journal_dtn text,
    journal_summary text,
    part uuid,
    part_rtn text,
    part_documentid uuid,
    part_dtn text,
    part_summary text,
    linkfield uuid,
    linkfield_rtn text,
    linkfield_documentid uuid,
    linkfield_dtn text,
    linkfield_summary text,
    likedjounalcolumn uuid,
    likedjounalcolumn_rtn text,
    likedjounalcolumn_documentid uuid,
    likedjounalcolumn_dtn text,
    likedjounalcolumn_summary text,
    stdlinkfields integer,
    isautoadd integer,
    allowadd integer,
    allowdel integer,
    allowedit integer,
    allowrun integer,
    allowfilter integer,
    allowprint integer,
    allowexport integer,
    allowsettings integer,
    allowsearch integer
);

CREATE INDEX ON fdpartjournal (documentid);

CREATE VIEW v_fdpartjournal AS
SELECT r.id AS rowid, 'FDPartJournal'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.journal, r.journal_dtn, r.journal_summary, r.part, r.part_rtn, r.part_documentid, r.part_dtn, r.part_summary, r.linkfield, r.linkfield_rtn, r.linkfield_documentid, r.linkfield_dtn, r.linkfield_summary, r.likedjounalcolumn, r.likedjounalcolumn_rtn, r.likedjounalcolumn_documentid, r.likedjounalcolumn_dtn, r.likedjounalcolumn_summary, r.stdlinkfields, r.isautoadd, r.allowadd, r.allowdel, r.allowedit, r.allowrun, r.allowfilter, r.allowprint, r.allowexport, r.allowsettings, r.allowsearch
  FROM fdpartjournal r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fdpartjournal_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdpartjournal
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdpartjournal', param_filter);
END $$;

CREATE FUNCTION fdpartjournal_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fdpartjournal
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDPartJournal', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fdpartjournal r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION fdpartjournal_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fdpartjournal
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fdpartjournal r WHERE r.id = param_rowid), 'FDPartJournal', 'r');
    RETURN QUERY SELECT * FROM fdpartjournal r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION fdpartjournal_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_journal uuid DEFAULT NULL,
    param_journal_dtn text DEFAULT NULL,
    param_journal_summary text DEFAULT NULL,
    param_part uuid DEFAULT NULL,
    param_part_rtn text DEFAULT NULL,
    param_part_documentid uuid DEFAULT NULL,
    param_part_dtn text DEFAULT NULL,
    param_part_summary text DEFAULT NULL,
    param_linkfield uuid DEFAULT NULL,
    param_linkfield_rtn text DEFAULT NULL,
    param_linkfield_documentid uuid DEFAULT NULL,
    param_linkfield_dtn text DEFAULT NULL,
    param_linkfield_summary text DEFAULT NULL,
    param_likedjounalcolumn uuid DEFAULT NULL,
    param_likedjounalcolumn_rtn text DEFAULT NULL,
    param_likedjounalcolumn_documentid uuid DEFAULT NULL,
    param_likedjounalcolumn_dtn text DEFAULT NULL,
    param_likedjounalcolumn_summary text DEFAULT NULL,
    param_stdlinkfields integer DEFAULT NULL,
    param_isautoadd integer DEFAULT NULL,
    param_allowadd integer DEFAULT NULL,
    param_allowdel integer DEFAULT NULL,
    param_allowedit integer DEFAULT NULL,
    param_allowrun integer DEFAULT NULL,
    param_allowfilter integer DEFAULT NULL,
    param_allowprint integer DEFAULT NULL,
    param_allowexport integer DEFAULT NULL,
    param_allowsettings integer DEFAULT NULL,
    param_allowsearch integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDPartJournal', 'w');
    UPDATE fdpartjournal
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, journal = param_journal, journal_dtn = param_journal_dtn, journal_summary = param_journal_summary, part = param_part, part_rtn = param_part_rtn, part_documentid = param_part_documentid, part_dtn = param_part_dtn, part_summary = param_part_summary, linkfield = param_linkfield, linkfield_rtn = param_linkfield_rtn, linkfield_documentid = param_linkfield_documentid, linkfield_dtn = param_linkfield_dtn, linkfield_summary = param_linkfield_summary, likedjounalcolumn = param_likedjounalcolumn, likedjounalcolumn_rtn = param_likedjounalcolumn_rtn, likedjounalcolumn_documentid = param_likedjounalcolumn_documentid, likedjounalcolumn_dtn = param_likedjounalcolumn_dtn, likedjounalcolumn_summary = param_likedjounalcolumn_summary, stdlinkfields = param_stdlinkfields, isautoadd = param_isautoadd, allowadd = param_allowadd, allowdel = param_allowdel, allowedit = param_allowedit, allowrun = param_allowrun, allowfilter = param_allowfilter, allowprint = param_allowprint, allowexport = param_allowexport, allowsettings = param_allowsettings, allowsearch = param_allowsearch
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdpartjournal (id, documentid, parentrowid, parenttreerowid, created, changed, description, journal, journal_dtn, journal_summary, part, part_rtn, part_documentid, part_dtn, part_summary, linkfield, linkfield_rtn, linkfield_documentid, linkfield_dtn, linkfield_summary, likedjounalcolumn, likedjounalcolumn_rtn, likedjounalcolumn_documentid, likedjounalcolumn_dtn, likedjounalcolumn_summary, stdlinkfields, isautoadd, allowadd, allowdel, allowedit, allowrun, allowfilter, allowprint, allowexport, allowsettings, allowsearch)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_journal, param_journal_dtn, param_journal_summary, param_part, param_part_rtn, param_part_documentid, param_part_dtn, param_part_summary, param_linkfield, param_linkfield_rtn, param_linkfield_documentid, param_linkfield_dtn, param_linkfield_summary, param_likedjounalcolumn, param_likedjounalcolumn_rtn, param_likedjounalcolumn_documentid, param_likedjounalcolumn_dtn, param_likedjounalcolumn_summary, param_stdlinkfields, param_isautoadd, param_allowadd, param_allowdel, param_allowedit, param_allowrun, param_allowfilter, param_allowprint, param_allowexport, param_allowsettings, param_allowsearch);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdpartjournal_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDPartJournal', 'w');
    DELETE FROM fdpartjournal WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- FDPJFilterGroup (sequence FieldInt, GroupConcat FieldEnum, Comment FieldMemo)

CREATE TABLE fdpjfiltergroup (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    groupconcat integer,
    comment text
);

CREATE INDEX ON fdpjfiltergroup (documentid);

CREATE VIEW v_fdpjfiltergroup AS
SELECT r.id AS rowid, 'FDPJFilterGroup'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.groupconcat, r.comment
  FROM fdpjfiltergroup r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fdpjfiltergroup_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdpjfiltergroup
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdpjfiltergroup', param_filter);
END $$;

CREATE FUNCTION fdpjfiltergroup_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fdpjfiltergroup
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDPartJournal', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fdpjfiltergroup r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION fdpjfiltergroup_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fdpjfiltergroup
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fdpjfiltergroup r WHERE r.id = param_rowid), 'FDPartJournal', 'r');
    RETURN QUERY SELECT * FROM fdpjfiltergroup r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION fdpjfiltergroup_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_groupconcat integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDPartJournal', 'w');
    UPDATE fdpjfiltergroup
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, groupconcat = param_groupconcat
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdpjfiltergroup (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, groupconcat)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_groupconcat);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdpjfiltergroup_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDPartJournal', 'w');
    DELETE FROM fdpjfiltergroup WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- FDPJFilterItem (sequence FieldInt, JColumnRef FieldRow, StdLinkFields FieldEnum, Condition FieldEnum, PartRef FieldRow, FieldRef FieldRow, STDPartFieldRef FieldEnum, STDDocumentField FieldEnum, EnvVariable FieldEnum, TheStatus FieldRow, TXTValue FieldString, IsByDocument FieldEnum, IsByParent FieldEnum, Comment FieldMemo)

CREATE TABLE fdpjfilteritem (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    jcolumnref uuid,
    jcolumnref_rtn text,
    jcolumnref_documentid uuid,
    jcolumnref_dtn text,
    jcolumnref_summary text,
    stdlinkfields integer,
    condition integer,
    partref uuid,
    partref_rtn text,
    partref_documentid uuid,
    partref_dtn text,
    partref_summary text,
    fieldref uuid,
    fieldref_rtn text,
    fieldref_documentid uuid,
    fieldref_dtn text,
    fieldref_summary text,
    stdpartfieldref integer,
    stddocumentfield integer,
    envvariable integer,
    thestatus uuid,
    thestatus_rtn text,
    thestatus_documentid uuid,
    thestatus_dtn text,
    thestatus_summary text,
    txtvalue text,
    isbydocument integer,
    isbyparent integer,
    comment text
);

CREATE INDEX ON fdpjfilteritem (documentid);

CREATE VIEW v_fdpjfilteritem AS
SELECT r.id AS rowid, 'FDPJFilterItem'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.jcolumnref, r.jcolumnref_rtn, r.jcolumnref_documentid, r.jcolumnref_dtn, r.jcolumnref_summary, r.stdlinkfields, r.condition, r.partref, r.partref_rtn, r.partref_documentid, r.partref_dtn, r.partref_summary, r.fieldref, r.fieldref_rtn, r.fieldref_documentid, r.fieldref_dtn, r.fieldref_summary, r.stdpartfieldref, r.stddocumentfield, r.envvariable, r.thestatus, r.thestatus_rtn, r.thestatus_documentid, r.thestatus_dtn, r.thestatus_summary, r.txtvalue, r.isbydocument, r.isbyparent, r.comment
  FROM fdpjfilteritem r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fdpjfilteritem_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdpjfilteritem
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdpjfilteritem', param_filter);
END $$;

CREATE FUNCTION fdpjfilteritem_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fdpjfilteritem
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDPartJournal', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fdpjfilteritem r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION fdpjfilteritem_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fdpjfilteritem
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fdpjfilteritem r WHERE r.id = param_rowid), 'FDPartJournal', 'r');
    RETURN QUERY SELECT * FROM fdpjfilteritem r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION fdpjfilteritem_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_jcolumnref uuid DEFAULT NULL,
    param_jcolumnref_rtn text DEFAULT NULL,
    param_jcolumnref_documentid uuid DEFAULT NULL,
    param_jcolumnref_dtn text DEFAULT NULL,
    param_jcolumnref_summary text DEFAULT NULL,
    param_stdlinkfields integer DEFAULT NULL,
    param_condition integer DEFAULT NULL,
    param_partref uuid DEFAULT NULL,
    param_partref_rtn text DEFAULT NULL,
    param_partref_documentid uuid DEFAULT NULL,
    param_partref_dtn text DEFAULT NULL,
    param_partref_summary text DEFAULT NULL,
    param_fieldref uuid DEFAULT NULL,
    param_fieldref_rtn text DEFAULT NULL,
    param_fieldref_documentid uuid DEFAULT NULL,
    param_fieldref_dtn text DEFAULT NULL,
    param_fieldref_summary text DEFAULT NULL,
    param_stdpartfieldref integer DEFAULT NULL,
    param_stddocumentfield integer DEFAULT NULL,
    param_envvariable integer DEFAULT NULL,
    param_thestatus uuid DEFAULT NULL,
    param_thestatus_rtn text DEFAULT NULL,
    param_thestatus_documentid uuid DEFAULT NULL,
    param_thestatus_dtn text DEFAULT NULL,
    param_thestatus_summary text DEFAULT NULL,
    param_txtvalue text DEFAULT NULL,
    param_isbydocument integer DEFAULT NULL,
    param_isbyparent integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDPartJournal', 'w');
    UPDATE fdpjfilteritem
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, jcolumnref = param_jcolumnref, jcolumnref_rtn = param_jcolumnref_rtn, jcolumnref_documentid = param_jcolumnref_documentid, jcolumnref_dtn = param_jcolumnref_dtn, jcolumnref_summary = param_jcolumnref_summary, stdlinkfields = param_stdlinkfields, condition = param_condition, partref = param_partref, partref_rtn = param_partref_rtn, partref_documentid = param_partref_documentid, partref_dtn = param_partref_dtn, partref_summary = param_partref_summary, fieldref = param_fieldref, fieldref_rtn = param_fieldref_rtn, fieldref_documentid = param_fieldref_documentid, fieldref_dtn = param_fieldref_dtn, fieldref_summary = param_fieldref_summary, stdpartfieldref = param_stdpartfieldref, stddocumentfield = param_stddocumentfield, envvariable = param_envvariable, thestatus = param_thestatus, thestatus_rtn = param_thestatus_rtn, thestatus_documentid = param_thestatus_documentid, thestatus_dtn = param_thestatus_dtn, thestatus_summary = param_thestatus_summary, txtvalue = param_txtvalue, isbydocument = param_isbydocument, isbyparent = param_isbyparent
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdpjfilteritem (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, jcolumnref, jcolumnref_rtn, jcolumnref_documentid, jcolumnref_dtn, jcolumnref_summary, stdlinkfields, condition, partref, partref_rtn, partref_documentid, partref_dtn, partref_summary, fieldref, fieldref_rtn, fieldref_documentid, fieldref_dtn, fieldref_summary, stdpartfieldref, stddocumentfield, envvariable, thestatus, thestatus_rtn, thestatus_documentid, thestatus_dtn, thestatus_summary, txtvalue, isbydocument, isbyparent)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_jcolumnref, param_jcolumnref_rtn, param_jcolumnref_documentid, param_jcolumnref_dtn, param_jcolumnref_summary, param_stdlinkfields, param_condition, param_partref, param_partref_rtn, param_partref_documentid, param_partref_dtn, param_partref_summary, param_fieldref, param_fieldref_rtn, param_fieldref_documentid, param_fieldref_dtn, param_fieldref_summary, param_stdpartfieldref, param_stddocumentfield, param_envvariable, param_thestatus, param_thestatus_rtn, param_thestatus_documentid, param_thestatus_dtn, param_thestatus_summary, param_txtvalue, param_isbydocument, param_isbyparent);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdpjfilteritem_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDPartJournal', 'w');
    DELETE FROM fdpjfilteritem WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- FDPJBackRef (Part FieldString, Field FieldString)

CREATE TABLE fdpjbackref (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    part text,
    field text
);

CREATE INDEX ON fdpjbackref (documentid);

CREATE VIEW v_fdpjbackref AS
SELECT r.id AS rowid, 'FDPJBackRef'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.part, r.field
  FROM fdpjbackref r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION fdpjbackref_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdpjbackref
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdpjbackref', param_filter);
END $$;

CREATE FUNCTION fdpjbackref_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF fdpjbackref
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDPartJournal', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM fdpjbackref r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION fdpjbackref_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF fdpjbackref
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM fdpjbackref r WHERE r.id = param_rowid), 'FDPartJournal', 'r');
    RETURN QUERY SELECT * FROM fdpjbackref r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo fields go through the partial-data calls.
CREATE FUNCTION fdpjbackref_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_part text DEFAULT NULL,
    param_field text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDPartJournal', 'w');
    UPDATE fdpjbackref
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, part = param_part, field = param_field
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdpjbackref (id, documentid, parentrowid, parenttreerowid, created, changed, description, part, field)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_part, param_field);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdpjbackref_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDPartJournal', 'w');
    DELETE FROM fdpjbackref WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


------------------------------------------------------------------------------------------------
-- The OBJECTTYPE journal (journal_viewOBJECTTYPE): its one source viewOBJECTTYPE, one line per
-- OBJECTTYPE row, under the journal's column names; an enumeration column holds the name of the
-- value (fd_enum_name) and the value in <Name>_ID, a reference column the summary saved with the row
-- and the id in <Name>_ID. Only the documents the session may read.
------------------------------------------------------------------------------------------------

CREATE FUNCTION fd_objecttype_journal_sql(p_filter text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$
    SELECT fd_filter_sql(
        '(SELECT v.* FROM (
            SELECT o.id AS rowid, ''OBJECTTYPE''::text AS row_typename, o.description AS row_description,
                   o.created, o.changed,
                   d.documentid, d.typename AS document_typename, d.name AS document_name,
                   d.description AS document_description, d.created AS document_created,
                   d.changed AS document_changed,
                   fd_enum_name(''ReplicationType'', o.replicatype) AS replicatype,
                   o.replicatype AS replicatype_id,
                   o.shablonbrief,
                   o.package_summary AS package, o.package AS package_id,
                   fd_enum_name(''Boolean'', o.allowreftoobject) AS allowreftoobject,
                   o.allowreftoobject AS allowreftoobject_id,
                   o.name, o.caption,
                   fd_enum_name(''Boolean'', o.isjournalchange) AS isjournalchange,
                   o.isjournalchange AS isjournalchange_id,
                   o.chooseview_summary AS chooseview, o.chooseview AS chooseview_id,
                   fd_enum_name(''Boolean'', o.issingleinstance) AS issingleinstance,
                   o.issingleinstance AS issingleinstance_id,
                   fd_enum_name(''Boolean'', o.allowsearch) AS allowsearch,
                   o.allowsearch AS allowsearch_id
              FROM objecttype o
              JOIN fd_document d ON d.documentid = o.documentid
             WHERE d.typename = ''OBJECTTYPE'') v,
           fd_rights($1, v.documentid, ''OBJECTTYPE'') x
          WHERE x.r AND NOT x.dr) t', p_filter)
$$;

CREATE FUNCTION viewobjecttype(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_Created" timestamp, "Document_Changed" timestamp,
               "ReplicaType" text, "ReplicaType_ID" integer, "shablonBrief" text,
               "Package" text, "Package_ID" uuid, "AllowRefToObject" text, "AllowRefToObject_ID" integer,
               "Name" text, "Caption" text, "IsJournalChange" text, "IsJournalChange_ID" integer,
               "ChooseView" text, "ChooseView_ID" uuid, "IsSingleInstance" text, "IsSingleInstance_ID" integer,
               "AllowSearch" text, "AllowSearch_ID" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_objecttype_journal_sql(param_filter) || ' ORDER BY t.name'
        USING param_cursession;
END $$;

CREATE FUNCTION viewobjecttype_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_objecttype_journal_sql(param_filter) || ') q'
        USING param_cursession;
END $$;

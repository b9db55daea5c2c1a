-- ZalveVel: the workplace document FDWorkPlace (BELLERIA.BLL.Objects.FDWorkPlace; GUI BELLERIA.GUI.Win.Objects.FDWorkPlace) and
-- the sources of the journals journal_viewWP2_FDApplication (the workplaces of an
-- application) and journal_viewFDApplication__GENERATED (the applications).
-- Same conventions as 73_objecttype.sql: the header through fd_dict_document_save; per part one table
-- named as the part (at the top of the document or under the row of its parent part in
-- ParentRowID), <Part>_GetRows, _GetData, _Save, _DELETE, _DefView (the row view v_<part>). Columns
-- are the BLL field names in lower case; FieldString(Localized) text, FieldInt and FieldEnum
-- integer; a FieldRow <X> is x, x_rtn, x_documentid, x_dtn, x_summary; a GalbeTec <X> is x, x_dtn,
-- x_summary. Memo and image fields send no save parameter: the partial-data calls of
-- 12_partial_data.sql read and write their columns.
-- The document's id is the workplace's id the roles name (fdrolesworkplace.workplaceref); the ids
-- of its entry points (WP2_2EntryPoints) are the Tags of the workplace's menu items, which the
-- roles' entry point rights name (fdrolesworkplaceactivity.entrypointref).

------------------------------------------------------------------------------------------------
-- FDWorkPlace
------------------------------------------------------------------------------------------------
CREATE FUNCTION fdworkplaceid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDWorkPlace', param_filter)
$$;

CREATE FUNCTION fdworkplaceid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDWorkPlace', param_documentid)
$$;

CREATE FUNCTION fdworkplaceid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDWorkPlace') x
$$;

CREATE FUNCTION fdworkplaceid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fdworkplaceid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FDWorkPlace')
$$;

CREATE FUNCTION fdworkplaceid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FDWorkPlace', param_lockmode)
$$;

CREATE FUNCTION fdworkplaceid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FDWorkPlace')
$$;

CREATE FUNCTION fdworkplaceid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'FDWorkPlace')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fdworkplaceid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FDWorkPlace', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- WorkPlace2_2 (Name String, Caption String, AWPActionsRef Galbe, TheComment Memo, BaseNameSpace String, IsSystemApplication Enum, VersionMajor Int, VersionMinor Int, VersionBuild Int, VersionRevision Int)

CREATE TABLE workplace2_2 (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    name text,
    caption text,
    awpactionsref uuid,
    awpactionsref_dtn text,
    awpactionsref_summary text,
    thecomment text,
    basenamespace text,
    issystemapplication integer,
    versionmajor integer,
    versionminor integer,
    versionbuild integer,
    versionrevision integer
);

CREATE INDEX ON workplace2_2 (documentid);

CREATE VIEW v_workplace2_2 AS
SELECT r.id AS rowid, 'WorkPlace2_2'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.name, r.caption, r.awpactionsref, r.awpactionsref_dtn, r.awpactionsref_summary, r.thecomment, r.basenamespace, r.issystemapplication, r.versionmajor, r.versionminor, r.versionbuild, r.versionrevision
  FROM workplace2_2 r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION workplace2_2_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_workplace2_2
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_workplace2_2', param_filter);
END $$;

CREATE FUNCTION workplace2_2_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF workplace2_2
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM workplace2_2 r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION workplace2_2_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF workplace2_2
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM workplace2_2 r WHERE r.id = param_rowid), 'FDWorkPlace', 'r');
    RETURN QUERY SELECT * FROM workplace2_2 r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo and image fields go through the partial-data calls.
CREATE FUNCTION workplace2_2_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_awpactionsref uuid DEFAULT NULL,
    param_awpactionsref_dtn text DEFAULT NULL,
    param_awpactionsref_summary text DEFAULT NULL,
    param_basenamespace text DEFAULT NULL,
    param_issystemapplication integer DEFAULT NULL,
    param_versionmajor integer DEFAULT NULL,
    param_versionminor integer DEFAULT NULL,
    param_versionbuild integer DEFAULT NULL,
    param_versionrevision integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    UPDATE workplace2_2
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, name = param_name, caption = param_caption, awpactionsref = param_awpactionsref, awpactionsref_dtn = param_awpactionsref_dtn, awpactionsref_summary = param_awpactionsref_summary, basenamespace = param_basenamespace, issystemapplication = param_issystemapplication, versionmajor = param_versionmajor, versionminor = param_versionminor, versionbuild = param_versionbuild, versionrevision = param_versionrevision
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO workplace2_2 (id, documentid, parentrowid, parenttreerowid, created, changed, description, name, caption, awpactionsref, awpactionsref_dtn, awpactionsref_summary, basenamespace, issystemapplication, versionmajor, versionminor, versionbuild, versionrevision)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_name, param_caption, param_awpactionsref, param_awpactionsref_dtn, param_awpactionsref_summary, param_basenamespace, param_issystemapplication, param_versionmajor, param_versionminor, param_versionbuild, param_versionrevision);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION workplace2_2_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    DELETE FROM workplace2_2 WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- WP2_2EntryPoints (sequence Int, Name String, Caption StringLocalized, MenuOriginType Enum, Journal Galbe, DocumentRef Galbe, TheComment MemoLocalized, ObjectType Galbe, Mode String, Code Row, ActionType Enum, AllowAdd Enum, AllowOpen Enum, AllowEdit Enum, AllowDelete Enum, AllowAction Enum, AllowFilter Enum, AllowReport Enum, AllowSearch Enum, AllowSettings Enum, WPRef Galbe)

CREATE TABLE wp2_2entrypoints (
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
    menuorigintype integer,
    journal uuid,
    journal_dtn text,
    journal_summary text,
    documentref uuid,
    documentref_dtn text,
    documentref_summary text,
    thecomment text,
    objecttype uuid,
    objecttype_dtn text,
    objecttype_summary text,
    mode text,
    code uuid,
    code_rtn text,
    code_documentid uuid,
    code_dtn text,
    code_summary text,
    actiontype integer,
    allowadd integer,
    allowopen integer,
    allowedit integer,
    allowdelete integer,
    allowaction integer,
    allowfilter integer,
    allowreport integer,
    allowsearch integer,
    allowsettings integer,
    wpref uuid,
    wpref_dtn text,
    wpref_summary text
);

CREATE INDEX ON wp2_2entrypoints (documentid);

CREATE VIEW v_wp2_2entrypoints AS
SELECT r.id AS rowid, 'WP2_2EntryPoints'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.name, r.caption, r.menuorigintype, r.journal, r.journal_dtn, r.journal_summary, r.documentref, r.documentref_dtn, r.documentref_summary, r.thecomment, r.objecttype, r.objecttype_dtn, r.objecttype_summary, r.mode, r.code, r.code_rtn, r.code_documentid, r.code_dtn, r.code_summary, r.actiontype, r.allowadd, r.allowopen, r.allowedit, r.allowdelete, r.allowaction, r.allowfilter, r.allowreport, r.allowsearch, r.allowsettings, r.wpref, r.wpref_dtn, r.wpref_summary
  FROM wp2_2entrypoints r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION wp2_2entrypoints_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_wp2_2entrypoints
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_wp2_2entrypoints', param_filter);
END $$;

CREATE FUNCTION wp2_2entrypoints_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF wp2_2entrypoints
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM wp2_2entrypoints r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION wp2_2entrypoints_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF wp2_2entrypoints
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM wp2_2entrypoints r WHERE r.id = param_rowid), 'FDWorkPlace', 'r');
    RETURN QUERY SELECT * FROM wp2_2entrypoints r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo and image fields go through the partial-data calls.
CREATE FUNCTION wp2_2entrypoints_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_menuorigintype integer DEFAULT NULL,
    param_journal uuid DEFAULT NULL,
    param_journal_dtn text DEFAULT NULL,
    param_journal_summary text DEFAULT NULL,
    param_documentref uuid DEFAULT NULL,
    param_documentref_dtn text DEFAULT NULL,
    param_documentref_summary text DEFAULT NULL,
    param_objecttype uuid DEFAULT NULL,
    param_objecttype_dtn text DEFAULT NULL,
    param_objecttype_summary text DEFAULT NULL,
    param_mode text DEFAULT NULL,
    param_code uuid DEFAULT NULL,
    param_code_rtn text DEFAULT NULL,
    param_code_documentid uuid DEFAULT NULL,
    param_code_dtn text DEFAULT NULL,
    param_code_summary text DEFAULT NULL,
    param_actiontype integer DEFAULT NULL,
    param_allowadd integer DEFAULT NULL,
    param_allowopen integer DEFAULT NULL,
    param_allowedit integer DEFAULT NULL,
    param_allowdelete integer DEFAULT NULL,
    param_allowaction integer DEFAULT NULL,
    param_allowfilter integer DEFAULT NULL,
    param_allowreport integer DEFAULT NULL,
    param_allowsearch integer DEFAULT NULL,
    param_allowsettings integer DEFAULT NULL,
    param_wpref uuid DEFAULT NULL,
    param_wpref_dtn text DEFAULT NULL,
    param_wpref_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    UPDATE wp2_2entrypoints
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, name = param_name, caption = param_caption, menuorigintype = param_menuorigintype, journal = param_journal, journal_dtn = param_journal_dtn, journal_summary = param_journal_summary, documentref = param_documentref, documentref_dtn = param_documentref_dtn, documentref_summary = param_documentref_summary, objecttype = param_objecttype, objecttype_dtn = param_objecttype_dtn, objecttype_summary = param_objecttype_summary, mode = param_mode, code = param_code, code_rtn = param_code_rtn, code_documentid = param_code_documentid, code_dtn = param_code_dtn, code_summary = param_code_summary, actiontype = param_actiontype, allowadd = param_allowadd, allowopen = param_allowopen, allowedit = param_allowedit, allowdelete = param_allowdelete, allowaction = param_allowaction, allowfilter = param_allowfilter, allowreport = param_allowreport, allowsearch = param_allowsearch, allowsettings = param_allowsettings, wpref = param_wpref, wpref_dtn = param_wpref_dtn, wpref_summary = param_wpref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO wp2_2entrypoints (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, name, caption, menuorigintype, journal, journal_dtn, journal_summary, documentref, documentref_dtn, documentref_summary, objecttype, objecttype_dtn, objecttype_summary, mode, code, code_rtn, code_documentid, code_dtn, code_summary, actiontype, allowadd, allowopen, allowedit, allowdelete, allowaction, allowfilter, allowreport, allowsearch, allowsettings, wpref, wpref_dtn, wpref_summary)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_name, param_caption, param_menuorigintype, param_journal, param_journal_dtn, param_journal_summary, param_documentref, param_documentref_dtn, param_documentref_summary, param_objecttype, param_objecttype_dtn, param_objecttype_summary, param_mode, param_code, param_code_rtn, param_code_documentid, param_code_dtn, param_code_summary, param_actiontype, param_allowadd, param_allowopen, param_allowedit, param_allowdelete, param_allowaction, param_allowfilter, param_allowreport, param_allowsearch, param_allowsettings, param_wpref, param_wpref_dtn, param_wpref_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION wp2_2entrypoints_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    DELETE FROM wp2_2entrypoints WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- WP2_FILTERGROUP (sequence Int)

CREATE TABLE wp2_filtergroup (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer
);

CREATE INDEX ON wp2_filtergroup (documentid);

CREATE VIEW v_wp2_filtergroup AS
SELECT r.id AS rowid, 'WP2_FILTERGROUP'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence
  FROM wp2_filtergroup r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION wp2_filtergroup_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_wp2_filtergroup
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_wp2_filtergroup', param_filter);
END $$;

CREATE FUNCTION wp2_filtergroup_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF wp2_filtergroup
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM wp2_filtergroup r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION wp2_filtergroup_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF wp2_filtergroup
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM wp2_filtergroup r WHERE r.id = param_rowid), 'FDWorkPlace', 'r');
    RETURN QUERY SELECT * FROM wp2_filtergroup r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION wp2_filtergroup_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    UPDATE wp2_filtergroup
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO wp2_filtergroup (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION wp2_filtergroup_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    DELETE FROM wp2_filtergroup WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- WP2_FILTERITEM (sequence Int, JColumnRef Row, StdLinkFields Enum, Condition Enum, EnvVariable Enum, TheStatus Row, TXTValue String, Comment Memo)

CREATE TABLE wp2_filteritem (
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
    envvariable integer,
    thestatus uuid,
    thestatus_rtn text,
    thestatus_documentid uuid,
    thestatus_dtn text,
    thestatus_summary text,
    txtvalue text,
    comment text
);

CREATE INDEX ON wp2_filteritem (documentid);

CREATE VIEW v_wp2_filteritem AS
SELECT r.id AS rowid, 'WP2_FILTERITEM'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.jcolumnref, r.jcolumnref_rtn, r.jcolumnref_documentid, r.jcolumnref_dtn, r.jcolumnref_summary, r.stdlinkfields, r.condition, r.envvariable, r.thestatus, r.thestatus_rtn, r.thestatus_documentid, r.thestatus_dtn, r.thestatus_summary, r.txtvalue, r.comment
  FROM wp2_filteritem r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION wp2_filteritem_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_wp2_filteritem
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_wp2_filteritem', param_filter);
END $$;

CREATE FUNCTION wp2_filteritem_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF wp2_filteritem
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM wp2_filteritem r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION wp2_filteritem_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF wp2_filteritem
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM wp2_filteritem r WHERE r.id = param_rowid), 'FDWorkPlace', 'r');
    RETURN QUERY SELECT * FROM wp2_filteritem r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo and image fields go through the partial-data calls.
CREATE FUNCTION wp2_filteritem_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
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
    param_envvariable integer DEFAULT NULL,
    param_thestatus uuid DEFAULT NULL,
    param_thestatus_rtn text DEFAULT NULL,
    param_thestatus_documentid uuid DEFAULT NULL,
    param_thestatus_dtn text DEFAULT NULL,
    param_thestatus_summary text DEFAULT NULL,
    param_txtvalue text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    UPDATE wp2_filteritem
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, jcolumnref = param_jcolumnref, jcolumnref_rtn = param_jcolumnref_rtn, jcolumnref_documentid = param_jcolumnref_documentid, jcolumnref_dtn = param_jcolumnref_dtn, jcolumnref_summary = param_jcolumnref_summary, stdlinkfields = param_stdlinkfields, condition = param_condition, envvariable = param_envvariable, thestatus = param_thestatus, thestatus_rtn = param_thestatus_rtn, thestatus_documentid = param_thestatus_documentid, thestatus_dtn = param_thestatus_dtn, thestatus_summary = param_thestatus_summary, txtvalue = param_txtvalue
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO wp2_filteritem (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, jcolumnref, jcolumnref_rtn, jcolumnref_documentid, jcolumnref_dtn, jcolumnref_summary, stdlinkfields, condition, envvariable, thestatus, thestatus_rtn, thestatus_documentid, thestatus_dtn, thestatus_summary, txtvalue)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_jcolumnref, param_jcolumnref_rtn, param_jcolumnref_documentid, param_jcolumnref_dtn, param_jcolumnref_summary, param_stdlinkfields, param_condition, param_envvariable, param_thestatus, param_thestatus_rtn, param_thestatus_documentid, param_thestatus_dtn, param_thestatus_summary, param_txtvalue);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION wp2_filteritem_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    DELETE FROM wp2_filteritem WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- WP2_EXTENDERS (TheName String)

CREATE TABLE wp2_extenders (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    thename text
);

CREATE INDEX ON wp2_extenders (documentid);

CREATE VIEW v_wp2_extenders AS
SELECT r.id AS rowid, 'WP2_EXTENDERS'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.thename
  FROM wp2_extenders r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION wp2_extenders_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_wp2_extenders
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_wp2_extenders', param_filter);
END $$;

CREATE FUNCTION wp2_extenders_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF wp2_extenders
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM wp2_extenders r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION wp2_extenders_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF wp2_extenders
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM wp2_extenders r WHERE r.id = param_rowid), 'FDWorkPlace', 'r');
    RETURN QUERY SELECT * FROM wp2_extenders r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION wp2_extenders_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_thename text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    UPDATE wp2_extenders
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, thename = param_thename
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO wp2_extenders (id, documentid, parentrowid, parenttreerowid, created, changed, description, thename)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_thename);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION wp2_extenders_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    DELETE FROM wp2_extenders WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- WP2_2DocTypes (WPDTSequence Int, WPDTDocumentTypeRef Galbe, WPDTNotes MemoLocalized)

CREATE TABLE wp2_2doctypes (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    wpdtsequence integer,
    wpdtdocumenttyperef uuid,
    wpdtdocumenttyperef_dtn text,
    wpdtdocumenttyperef_summary text,
    wpdtnotes text
);

CREATE INDEX ON wp2_2doctypes (documentid);

CREATE VIEW v_wp2_2doctypes AS
SELECT r.id AS rowid, 'WP2_2DocTypes'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.wpdtsequence, r.wpdtdocumenttyperef, r.wpdtdocumenttyperef_dtn, r.wpdtdocumenttyperef_summary, r.wpdtnotes
  FROM wp2_2doctypes r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION wp2_2doctypes_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_wp2_2doctypes
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_wp2_2doctypes', param_filter);
END $$;

CREATE FUNCTION wp2_2doctypes_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF wp2_2doctypes
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM wp2_2doctypes r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION wp2_2doctypes_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF wp2_2doctypes
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM wp2_2doctypes r WHERE r.id = param_rowid), 'FDWorkPlace', 'r');
    RETURN QUERY SELECT * FROM wp2_2doctypes r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo and image fields go through the partial-data calls.
CREATE FUNCTION wp2_2doctypes_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_wpdtsequence integer DEFAULT NULL,
    param_wpdtdocumenttyperef uuid DEFAULT NULL,
    param_wpdtdocumenttyperef_dtn text DEFAULT NULL,
    param_wpdtdocumenttyperef_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    UPDATE wp2_2doctypes
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, wpdtsequence = param_wpdtsequence, wpdtdocumenttyperef = param_wpdtdocumenttyperef, wpdtdocumenttyperef_dtn = param_wpdtdocumenttyperef_dtn, wpdtdocumenttyperef_summary = param_wpdtdocumenttyperef_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO wp2_2doctypes (id, documentid, parentrowid, parenttreerowid, created, changed, description, wpdtsequence, wpdtdocumenttyperef, wpdtdocumenttyperef_dtn, wpdtdocumenttyperef_summary)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_wpdtsequence, param_wpdtdocumenttyperef, param_wpdtdocumenttyperef_dtn, param_wpdtdocumenttyperef_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION wp2_2doctypes_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    DELETE FROM wp2_2doctypes WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- WP2_2DTImplementation (Sequence Int, ImplementationDoc Galbe, TheComment MemoLocalized)

CREATE TABLE wp2_2dtimplementation (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    implementationdoc uuid,
    implementationdoc_dtn text,
    implementationdoc_summary text,
    thecomment text
);

CREATE INDEX ON wp2_2dtimplementation (documentid);

CREATE VIEW v_wp2_2dtimplementation AS
SELECT r.id AS rowid, 'WP2_2DTImplementation'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.implementationdoc, r.implementationdoc_dtn, r.implementationdoc_summary, r.thecomment
  FROM wp2_2dtimplementation r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION wp2_2dtimplementation_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_wp2_2dtimplementation
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_wp2_2dtimplementation', param_filter);
END $$;

CREATE FUNCTION wp2_2dtimplementation_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF wp2_2dtimplementation
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM wp2_2dtimplementation r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION wp2_2dtimplementation_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF wp2_2dtimplementation
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM wp2_2dtimplementation r WHERE r.id = param_rowid), 'FDWorkPlace', 'r');
    RETURN QUERY SELECT * FROM wp2_2dtimplementation r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo and image fields go through the partial-data calls.
CREATE FUNCTION wp2_2dtimplementation_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_implementationdoc uuid DEFAULT NULL,
    param_implementationdoc_dtn text DEFAULT NULL,
    param_implementationdoc_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    UPDATE wp2_2dtimplementation
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, implementationdoc = param_implementationdoc, implementationdoc_dtn = param_implementationdoc_dtn, implementationdoc_summary = param_implementationdoc_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO wp2_2dtimplementation (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, implementationdoc, implementationdoc_dtn, implementationdoc_summary)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_implementationdoc, param_implementationdoc_dtn, param_implementationdoc_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION wp2_2dtimplementation_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    DELETE FROM wp2_2dtimplementation WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- WP2_ADITIONAL_DOCS (WPDTSequence Int, WPDTDocumentTypeRef Galbe, WPDTNotes Memo)

CREATE TABLE wp2_aditional_docs (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    wpdtsequence integer,
    wpdtdocumenttyperef uuid,
    wpdtdocumenttyperef_dtn text,
    wpdtdocumenttyperef_summary text,
    wpdtnotes text
);

CREATE INDEX ON wp2_aditional_docs (documentid);

CREATE VIEW v_wp2_aditional_docs AS
SELECT r.id AS rowid, 'WP2_ADITIONAL_DOCS'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.wpdtsequence, r.wpdtdocumenttyperef, r.wpdtdocumenttyperef_dtn, r.wpdtdocumenttyperef_summary, r.wpdtnotes
  FROM wp2_aditional_docs r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION wp2_aditional_docs_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_wp2_aditional_docs
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_wp2_aditional_docs', param_filter);
END $$;

CREATE FUNCTION wp2_aditional_docs_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF wp2_aditional_docs
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM wp2_aditional_docs r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION wp2_aditional_docs_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF wp2_aditional_docs
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM wp2_aditional_docs r WHERE r.id = param_rowid), 'FDWorkPlace', 'r');
    RETURN QUERY SELECT * FROM wp2_aditional_docs r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo and image fields go through the partial-data calls.
CREATE FUNCTION wp2_aditional_docs_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_wpdtsequence integer DEFAULT NULL,
    param_wpdtdocumenttyperef uuid DEFAULT NULL,
    param_wpdtdocumenttyperef_dtn text DEFAULT NULL,
    param_wpdtdocumenttyperef_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    UPDATE wp2_aditional_docs
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, wpdtsequence = param_wpdtsequence, wpdtdocumenttyperef = param_wpdtdocumenttyperef, wpdtdocumenttyperef_dtn = param_wpdtdocumenttyperef_dtn, wpdtdocumenttyperef_summary = param_wpdtdocumenttyperef_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO wp2_aditional_docs (id, documentid, parentrowid, parenttreerowid, created, changed, description, wpdtsequence, wpdtdocumenttyperef, wpdtdocumenttyperef_dtn, wpdtdocumenttyperef_summary)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_wpdtsequence, param_wpdtdocumenttyperef, param_wpdtdocumenttyperef_dtn, param_wpdtdocumenttyperef_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION wp2_aditional_docs_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    DELETE FROM wp2_aditional_docs WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- WP2_FDApplication (Sequence Int, FDApplicationRef Galbe, ShowInWP Enum)

CREATE TABLE wp2_fdapplication (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    fdapplicationref uuid,
    fdapplicationref_dtn text,
    fdapplicationref_summary text,
    showinwp integer
);

CREATE INDEX ON wp2_fdapplication (documentid);

CREATE VIEW v_wp2_fdapplication AS
SELECT r.id AS rowid, 'WP2_FDApplication'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.fdapplicationref, r.fdapplicationref_dtn, r.fdapplicationref_summary, r.showinwp
  FROM wp2_fdapplication r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION wp2_fdapplication_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_wp2_fdapplication
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_wp2_fdapplication', param_filter);
END $$;

CREATE FUNCTION wp2_fdapplication_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF wp2_fdapplication
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM wp2_fdapplication r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION wp2_fdapplication_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF wp2_fdapplication
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM wp2_fdapplication r WHERE r.id = param_rowid), 'FDWorkPlace', 'r');
    RETURN QUERY SELECT * FROM wp2_fdapplication r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION wp2_fdapplication_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_fdapplicationref uuid DEFAULT NULL,
    param_fdapplicationref_dtn text DEFAULT NULL,
    param_fdapplicationref_summary text DEFAULT NULL,
    param_showinwp integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    UPDATE wp2_fdapplication
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, fdapplicationref = param_fdapplicationref, fdapplicationref_dtn = param_fdapplicationref_dtn, fdapplicationref_summary = param_fdapplicationref_summary, showinwp = param_showinwp
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO wp2_fdapplication (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, fdapplicationref, fdapplicationref_dtn, fdapplicationref_summary, showinwp)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_fdapplicationref, param_fdapplicationref_dtn, param_fdapplicationref_summary, param_showinwp);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION wp2_fdapplication_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    DELETE FROM wp2_fdapplication WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- WP2_2Implementation (FieldSequence Int, Name String, Caption String, ThePlatform String, TheStyle String)

CREATE TABLE wp2_2implementation (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    fieldsequence integer,
    name text,
    caption text,
    theplatform text,
    thestyle text
);

CREATE INDEX ON wp2_2implementation (documentid);

CREATE VIEW v_wp2_2implementation AS
SELECT r.id AS rowid, 'WP2_2Implementation'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.fieldsequence, r.name, r.caption, r.theplatform, r.thestyle
  FROM wp2_2implementation r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION wp2_2implementation_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_wp2_2implementation
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_wp2_2implementation', param_filter);
END $$;

CREATE FUNCTION wp2_2implementation_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF wp2_2implementation
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM wp2_2implementation r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION wp2_2implementation_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF wp2_2implementation
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM wp2_2implementation r WHERE r.id = param_rowid), 'FDWorkPlace', 'r');
    RETURN QUERY SELECT * FROM wp2_2implementation r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION wp2_2implementation_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_fieldsequence integer DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_caption text DEFAULT NULL,
    param_theplatform text DEFAULT NULL,
    param_thestyle text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    UPDATE wp2_2implementation
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, fieldsequence = param_fieldsequence, name = param_name, caption = param_caption, theplatform = param_theplatform, thestyle = param_thestyle
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO wp2_2implementation (id, documentid, parentrowid, parenttreerowid, created, changed, description, fieldsequence, name, caption, theplatform, thestyle)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_fieldsequence, param_name, param_caption, param_theplatform, param_thestyle);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION wp2_2implementation_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    DELETE FROM wp2_2implementation WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- WP2_2ImplementationValues (Sequence Int, TheKey String, TheValue MemoLocalized, TheImage Image, TheComment MemoLocalized)

CREATE TABLE wp2_2implementationvalues (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    thekey text,
    thevalue text,
    theimage bytea,
    thecomment text
);

CREATE INDEX ON wp2_2implementationvalues (documentid);

CREATE VIEW v_wp2_2implementationvalues AS
SELECT r.id AS rowid, 'WP2_2ImplementationValues'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.thekey, r.thevalue, r.theimage, r.thecomment
  FROM wp2_2implementationvalues r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION wp2_2implementationvalues_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_wp2_2implementationvalues
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_wp2_2implementationvalues', param_filter);
END $$;

CREATE FUNCTION wp2_2implementationvalues_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF wp2_2implementationvalues
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM wp2_2implementationvalues r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION wp2_2implementationvalues_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF wp2_2implementationvalues
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM wp2_2implementationvalues r WHERE r.id = param_rowid), 'FDWorkPlace', 'r');
    RETURN QUERY SELECT * FROM wp2_2implementationvalues r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated; memo and image fields go through the partial-data calls.
CREATE FUNCTION wp2_2implementationvalues_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_thekey text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    UPDATE wp2_2implementationvalues
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, thekey = param_thekey
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO wp2_2implementationvalues (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, thekey)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_thekey);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION wp2_2implementationvalues_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    DELETE FROM wp2_2implementationvalues WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- WP2_2Libs (Sequence Int, LibRef Row)

CREATE TABLE wp2_2libs (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    parenttreerowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    description text,
    sequence integer,
    libref uuid,
    libref_rtn text,
    libref_documentid uuid,
    libref_dtn text,
    libref_summary text
);

CREATE INDEX ON wp2_2libs (documentid);

CREATE VIEW v_wp2_2libs AS
SELECT r.id AS rowid, 'WP2_2Libs'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.created, r.changed, r.sequence, r.libref, r.libref_rtn, r.libref_documentid, r.libref_dtn, r.libref_summary
  FROM wp2_2libs r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION wp2_2libs_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_wp2_2libs
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_wp2_2libs', param_filter);
END $$;

CREATE FUNCTION wp2_2libs_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF wp2_2libs
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM wp2_2libs r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
            AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION wp2_2libs_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF wp2_2libs
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, (SELECT r.documentid FROM wp2_2libs r WHERE r.id = param_rowid), 'FDWorkPlace', 'r');
    RETURN QUERY SELECT * FROM wp2_2libs r WHERE r.id = param_rowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION wp2_2libs_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_libref uuid DEFAULT NULL,
    param_libref_rtn text DEFAULT NULL,
    param_libref_documentid uuid DEFAULT NULL,
    param_libref_dtn text DEFAULT NULL,
    param_libref_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    UPDATE wp2_2libs
       SET changed = coalesce(param_changed, localtimestamp), description = param_description,
           parentrowid = param_parentrowid, parenttreerowid = param_parenttreerowid, sequence = param_sequence, libref = param_libref, libref_rtn = param_libref_rtn, libref_documentid = param_libref_documentid, libref_dtn = param_libref_dtn, libref_summary = param_libref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO wp2_2libs (id, documentid, parentrowid, parenttreerowid, created, changed, description, sequence, libref, libref_rtn, libref_documentid, libref_dtn, libref_summary)
        VALUES (param_rowid, param_documentid, param_parentrowid, param_parenttreerowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_description, param_sequence, param_libref, param_libref_rtn, param_libref_documentid, param_libref_dtn, param_libref_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION wp2_2libs_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDWorkPlace', 'w');
    DELETE FROM wp2_2libs WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- viewWP2_FDApplication (journal journal_viewWP2_FDApplication): one row per application
-- row of a workplace (WP2_FDApplication), with the workplace's own columns (WorkPlace2_2); the
-- application document lists its workplaces through it (FDApplicationRef).
------------------------------------------------------------------------------------------------

CREATE FUNCTION fd_wp2_fdapplication_journal_sql(p_filter text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$
    SELECT fd_filter_sql(
        '(SELECT v.* FROM (
            SELECT a.id AS rowid, ''WP2_FDApplication''::text AS row_typename,
                   coalesce(w.caption, d.name) AS row_description, a.created, a.changed,
                   d.documentid, d.typename AS document_typename, d.name AS document_name,
                   d.description AS document_description, d.statusid AS document_statusid,
                   NULL::text AS document_statusname,
                   d.created AS document_created, d.changed AS document_changed,
                   d.archived AS document_archived, d.locksessionid AS document_locksessionid,
                   d.lockuserid AS document_lockuserid, lu.login AS document_lockusername,
                   fd_enum_name(''Boolean'', a.showinwp) AS showinwp,
                   a.showinwp AS showinwp_id,
                   a.sequence,
                   app.name AS fdapplicationref, a.fdapplicationref AS fdapplicationref_id,
                   w.versionminor, w.versionrevision, w.basenamespace,
                   w.awpactionsref_summary AS awpactionsref, w.awpactionsref AS awpactionsref_id,
                   w.versionbuild, w.name, w.caption, w.versionmajor,
                   fd_enum_name(''Boolean'', w.issystemapplication) AS issystemapplication,
                   w.issystemapplication AS issystemapplication_id
              FROM wp2_fdapplication a
              JOIN fd_document d ON d.documentid = a.documentid
              LEFT JOIN workplace2_2 w ON w.documentid = a.documentid
              LEFT JOIN fd_document app ON app.documentid = a.fdapplicationref
              LEFT JOIN users lu ON lu.id = d.lockuserid) v, fd_rights($1, v.documentid, ''FDWorkPlace'') x
           WHERE x.r AND NOT x.dr) t', p_filter)
$$;

CREATE FUNCTION viewwp2_fdapplication(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "ShowInWP" text, "ShowInWP_ID" integer, "Sequence" integer,
               "FDApplicationRef" text, "FDApplicationRef_ID" uuid,
               "VersionMinor" integer, "VersionRevision" integer, "BaseNameSpace" text,
               "AWPActionsRef" text, "AWPActionsRef_ID" uuid, "VersionBuild" integer,
               "Name" text, "Caption" text, "VersionMajor" integer,
               "IsSystemApplication" text, "IsSystemApplication_ID" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_wp2_fdapplication_journal_sql(param_filter) || ' ORDER BY t.sequence, t.name'
        USING param_cursession;
END $$;

CREATE FUNCTION viewwp2_fdapplication_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_wp2_fdapplication_journal_sql(param_filter) || ') q'
        USING param_cursession;
END $$;

------------------------------------------------------------------------------------------------
-- viewFDApplication (journal journal_viewFDApplication__GENERATED): the applications
-- (FDApplication documents) with their Name and ApplicationCaption (fdapplication, 76).
------------------------------------------------------------------------------------------------

CREATE FUNCTION fd_fdapplication_journal_sql(p_filter text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$
    SELECT fd_filter_sql(
        '(SELECT v.*, a.name, a.applicationcaption
            FROM v_fd_generated_journal v
            LEFT JOIN fdapplication a ON a.documentid = v.documentid, fd_rights($1, v.documentid, ''FDApplication'') x
           WHERE v.document_typename = ''FDApplication'' AND x.r AND NOT x.dr) t', p_filter)
$$;

CREATE FUNCTION viewfdapplication(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "Name" text, "ApplicationCaption" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_fdapplication_journal_sql(param_filter) || ' ORDER BY t.name'
        USING param_cursession;
END $$;

CREATE FUNCTION viewfdapplication_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_fdapplication_journal_sql(param_filter) || ') q'
        USING param_cursession;
END $$;

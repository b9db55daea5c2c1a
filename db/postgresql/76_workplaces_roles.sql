-- ZalveVel: the documents that define the workplaces and who may use them:
--   FDRoles        (BELLERIA.BLL.Objects.FDRoles; GUI BELLERIA.GUI.Win.Objects.FDRoles): one document per role, over the very
--                  tables the login's role functions read (00_core.sql fdgetroles, fdgetrolesex,
--                  fdgetroledocumentspermissions, fdgetrolejournalspermissions,
--                  fdgetroleworkplacepermissions): a right changed here is what a workplace reads at
--                  the next login;
--   FDApplication and FDUserSettings: further below, then the view of
--                  the journal journal_viewFDRolesActivity__GENERATED.
-- FDWorkPlace has no functions here yet: its BLL object does not build; the roles name the
-- workplaces by their document ids (99_z23_workplaces_roles.sql seeds the two documents).
-- Conventions of 40_dictionaries.sql and 42_quavevia.sql: per type <Type>ID_DefView, _GetData,
-- _CheckRights, _GetRights, _ISLOCKED, _LOCK, _UNLOCK, _DELETE, _Save (the header through
-- fd_dict_document_save); per part v_<part> and <Part>_DefView (every row with its document's
-- header), <Part>_GetRows (the rows of one document; a child part also by ParentRowID), <Part>_Save
-- (one row, inserted for a new RowID, else updated), <Part>_DELETE. Columns are the BLL field names
-- in lower case; a FieldRow <X> is x, x_rtn, x_documentid, x_dtn, x_summary, a GalbeTec <X> is x
-- (document id), x_dtn, x_summary. FieldMemo sends no save parameter (12_partial_data.sql).
-- Description, LOG_NOTE, SAVEACTION and SAVE_PARTCAPTION are taken and not stored.

------------------------------------------------------------------------------------------------
-- FDRoles (BELLERIA.BLL.Objects.FDRoles): the roles the login reads
------------------------------------------------------------------------------------------------


CREATE FUNCTION fdrolesid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDRoles', param_filter)
$$;

CREATE FUNCTION fdrolesid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDRoles', param_documentid)
$$;

CREATE FUNCTION fdrolesid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDRoles') x
$$;

CREATE FUNCTION fdrolesid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fdrolesid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FDRoles')
$$;

CREATE FUNCTION fdrolesid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FDRoles', param_lockmode)
$$;

CREATE FUNCTION fdrolesid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FDRoles')
$$;

CREATE FUNCTION fdrolesid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'FDRoles')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fdrolesid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FDRoles', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDRoles part FDRolesActivity
------------------------------------------------------------------------------------------------


CREATE TABLE fdrolesactivity (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    name        text,
    thecomment  text,
    accesscontrollistdenied integer NOT NULL DEFAULT 0,
    formsettingsdenied integer NOT NULL DEFAULT 0,
    journalsettingsdenied integer NOT NULL DEFAULT 0,
    fileexchangedenied integer NOT NULL DEFAULT 0
);
CREATE INDEX ON fdrolesactivity (documentid);

CREATE VIEW v_fdrolesactivity AS
SELECT x.id AS rowid, 'FDRolesActivity'::text AS row_typename, x.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, x.created, x.changed,
       x.name, x.thecomment, x.accesscontrollistdenied, x.formsettingsdenied,
       x.journalsettingsdenied, x.fileexchangedenied
  FROM fdrolesactivity x JOIN fd_document d ON d.documentid = x.documentid;

CREATE FUNCTION fdrolesactivity_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdrolesactivity
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdrolesactivity', param_filter);
END $$;

CREATE FUNCTION fdrolesactivity_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, created timestamp, changed timestamp, name text,
               thecomment text, accesscontrollistdenied integer, formsettingsdenied integer,
               journalsettingsdenied integer, fileexchangedenied integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT x.id, x.documentid, x.created, x.changed, x.name, x.thecomment,
                 x.accesscontrollistdenied, x.formsettingsdenied, x.journalsettingsdenied,
                 x.fileexchangedenied
            FROM fdrolesactivity x
           WHERE x.documentid = $1) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION fdrolesactivity_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL, param_accesscontrollistdenied integer DEFAULT NULL,
    param_formsettingsdenied integer DEFAULT NULL,
    param_journalsettingsdenied integer DEFAULT NULL,
    param_fileexchangedenied integer DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'w');
    UPDATE fdrolesactivity
       SET changed = coalesce(param_changed, localtimestamp), name = param_name,
           accesscontrollistdenied = coalesce(param_accesscontrollistdenied, 0),
           formsettingsdenied = coalesce(param_formsettingsdenied, 0),
           journalsettingsdenied = coalesce(param_journalsettingsdenied, 0),
           fileexchangedenied = coalesce(param_fileexchangedenied, 0)
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdrolesactivity (id, documentid, created, changed, name, accesscontrollistdenied,
                    formsettingsdenied, journalsettingsdenied, fileexchangedenied)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name,
                coalesce(param_accesscontrollistdenied, 0),
                coalesce(param_formsettingsdenied, 0),
                coalesce(param_journalsettingsdenied, 0),
                coalesce(param_fileexchangedenied, 0));
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdrolesactivity_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'w');
    DELETE FROM fdrolesactivity WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDRoles part FDRoleMembers
------------------------------------------------------------------------------------------------


CREATE VIEW v_fdrolemembers AS
SELECT x.id AS rowid, 'FDRoleMembers'::text AS row_typename,
       x.sequence::text AS row_description, NULL::uuid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, x.created, x.changed, x.sequence, x.theuser,
       x.thegroup AS thegroup
  FROM fdrolemembers x JOIN fd_document d ON d.documentid = x.documentid
  LEFT JOIN stdacc_account r1 ON r1.id = x.theuser;

CREATE FUNCTION fdrolemembers_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdrolemembers
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdrolemembers', param_filter);
END $$;

CREATE FUNCTION fdrolemembers_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, created timestamp, changed timestamp,
               sequence integer, theuser uuid, theuser_rtn text, theuser_documentid uuid,
               theuser_dtn text, theuser_summary text, thegroup uuid, thegroup_rtn text,
               thegroup_dtn text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT x.id, x.documentid, x.created, x.changed, x.sequence, x.theuser,
                 CASE WHEN x.theuser IS NULL THEN NULL ELSE ''STDAcc_Account'' END AS theuser_rtn,
                 r1.documentid AS theuser_documentid,
                 CASE WHEN x.theuser IS NULL THEN NULL ELSE ''STDAccount'' END AS theuser_dtn,
                 coalesce(nullif(concat_ws('' '', r1.personsurname, r1.personname, r1.personmiddlename), ''''), r1.note) AS theuser_summary,
                 x.thegroup AS thegroup, ''STDAccountGroup''::text AS thegroup_rtn,
                 ''STDAccountGroup''::text AS thegroup_dtn
            FROM fdrolemembers x
            LEFT JOIN stdacc_account r1 ON r1.id = x.theuser
           WHERE x.documentid = $1) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION fdrolemembers_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL, param_theuser uuid DEFAULT NULL,
    param_theuser_rtn text DEFAULT NULL, param_theuser_documentid uuid DEFAULT NULL,
    param_theuser_dtn text DEFAULT NULL, param_theuser_summary text DEFAULT NULL,
    param_thegroup uuid DEFAULT NULL, param_thegroup_rtn text DEFAULT NULL,
    param_thegroup_documentid uuid DEFAULT NULL, param_thegroup_dtn text DEFAULT NULL,
    param_thegroup_summary text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'w');
    UPDATE fdrolemembers
       SET changed = coalesce(param_changed, localtimestamp), sequence = param_sequence,
           theuser = param_theuser, thegroup = param_thegroup
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdrolemembers (id, documentid, created, changed, sequence, theuser, thegroup)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_theuser,
                param_thegroup);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdrolemembers_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'w');
    DELETE FROM fdrolemembers WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDRoles part FDRoleDocuments
------------------------------------------------------------------------------------------------


CREATE VIEW v_fdroledocuments AS
SELECT x.id AS rowid, 'FDRoleDocuments'::text AS row_typename, r0.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, x.created, x.changed,
       x.thedocument, x.allowread, x.allowwrite, x.allowdelete, x.allowstatuschange,
       x.allowaccesscontrollist
  FROM fdroledocuments x JOIN fd_document d ON d.documentid = x.documentid
  LEFT JOIN typelist r0 ON r0.id = x.thedocument;

CREATE FUNCTION fdroledocuments_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdroledocuments
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdroledocuments', param_filter);
END $$;

CREATE FUNCTION fdroledocuments_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, created timestamp, changed timestamp,
               thedocument uuid, thedocument_rtn text, thedocument_documentid uuid,
               thedocument_dtn text, thedocument_summary text, allowread integer,
               allowwrite integer, allowdelete integer, allowstatuschange integer,
               allowaccesscontrollist integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT x.id, x.documentid, x.created, x.changed, x.thedocument,
                 CASE WHEN x.thedocument IS NULL THEN NULL ELSE ''TypeList'' END AS thedocument_rtn,
                 r0.documentid AS thedocument_documentid,
                 CASE WHEN x.thedocument IS NULL THEN NULL ELSE ''FDTypeList'' END AS thedocument_dtn,
                 coalesce(r0.caption, r0.name) AS thedocument_summary, x.allowread,
                 x.allowwrite, x.allowdelete, x.allowstatuschange, x.allowaccesscontrollist
            FROM fdroledocuments x
            LEFT JOIN typelist r0 ON r0.id = x.thedocument
           WHERE x.documentid = $1) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION fdroledocuments_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_thedocument uuid DEFAULT NULL, param_thedocument_rtn text DEFAULT NULL,
    param_thedocument_documentid uuid DEFAULT NULL, param_thedocument_dtn text DEFAULT NULL,
    param_thedocument_summary text DEFAULT NULL, param_allowread integer DEFAULT NULL,
    param_allowwrite integer DEFAULT NULL, param_allowdelete integer DEFAULT NULL,
    param_allowstatuschange integer DEFAULT NULL,
    param_allowaccesscontrollist integer DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'w');
    UPDATE fdroledocuments
       SET changed = coalesce(param_changed, localtimestamp), thedocument = param_thedocument,
           allowread = coalesce(param_allowread, 0),
           allowwrite = coalesce(param_allowwrite, 0),
           allowdelete = coalesce(param_allowdelete, 0),
           allowstatuschange = coalesce(param_allowstatuschange, 0),
           allowaccesscontrollist = coalesce(param_allowaccesscontrollist, 0)
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdroledocuments (id, documentid, created, changed, thedocument, allowread, allowwrite,
                    allowdelete, allowstatuschange, allowaccesscontrollist)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_thedocument,
                coalesce(param_allowread, 0), coalesce(param_allowwrite, 0),
                coalesce(param_allowdelete, 0), coalesce(param_allowstatuschange, 0),
                coalesce(param_allowaccesscontrollist, 0));
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdroledocuments_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'w');
    DELETE FROM fdroledocuments WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDRoles part FDRolesDocumentState
------------------------------------------------------------------------------------------------


CREATE VIEW v_fdrolesdocumentstate AS
SELECT x.id AS rowid, 'FDRolesDocumentState'::text AS row_typename,
       NULL::text AS row_description, x.parentrowid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, x.created, x.changed, x.thestate AS thestate,
       x.themode AS themode, x.allowread, x.allowwrite, x.allowdelete, x.allowstatuschange,
       x.allowaccesscontrollist
  FROM fdrolesdocumentstate x JOIN fd_document d ON d.documentid = x.documentid;

CREATE FUNCTION fdrolesdocumentstate_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdrolesdocumentstate
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdrolesdocumentstate', param_filter);
END $$;

CREATE FUNCTION fdrolesdocumentstate_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, parentrowid uuid, created timestamp,
               changed timestamp, thestate uuid, thestate_rtn text, thestate_documentid uuid,
               thestate_dtn text, thestate_summary text, themode uuid, themode_rtn text,
               themode_documentid uuid, themode_dtn text, themode_summary text,
               allowread integer, allowwrite integer,
               allowdelete integer, allowstatuschange integer, allowaccesscontrollist integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT x.id, x.documentid, x.parentrowid, x.created, x.changed,
                 x.thestate AS thestate, ''TypeStatuses''::text AS thestate_rtn,
                 r0.documentid AS thestate_documentid,
                 ''FDTypeList''::text AS thestate_dtn, r0.name AS thestate_summary,
                 x.themode AS themode, ''TypeMode''::text AS themode_rtn,
                 r1.documentid AS themode_documentid, ''FDTypeList''::text AS themode_dtn,
                 r1.name AS themode_summary, x.allowread, x.allowwrite, x.allowdelete,
                 x.allowstatuschange, x.allowaccesscontrollist
            FROM fdrolesdocumentstate x
            LEFT JOIN typestatuses r0 ON r0.id = x.thestate
            LEFT JOIN typemode r1 ON r1.id = x.themode
           WHERE x.documentid = $1 AND ($2 IS NULL OR x.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION fdrolesdocumentstate_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_thestate uuid DEFAULT NULL, param_thestate_rtn text DEFAULT NULL,
    param_thestate_documentid uuid DEFAULT NULL, param_thestate_dtn text DEFAULT NULL,
    param_thestate_summary text DEFAULT NULL, param_themode uuid DEFAULT NULL,
    param_themode_rtn text DEFAULT NULL, param_themode_documentid uuid DEFAULT NULL,
    param_themode_dtn text DEFAULT NULL, param_themode_summary text DEFAULT NULL,
    param_allowread integer DEFAULT NULL, param_allowwrite integer DEFAULT NULL,
    param_allowdelete integer DEFAULT NULL, param_allowstatuschange integer DEFAULT NULL,
    param_allowaccesscontrollist integer DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'w');
    UPDATE fdrolesdocumentstate
       SET changed = coalesce(param_changed, localtimestamp), thestate = param_thestate,
           themode = param_themode, allowread = coalesce(param_allowread, 0),
           allowwrite = coalesce(param_allowwrite, 0),
           allowdelete = coalesce(param_allowdelete, 0),
           allowstatuschange = coalesce(param_allowstatuschange, 0),
           allowaccesscontrollist = coalesce(param_allowaccesscontrollist, 0)
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdrolesdocumentstate (id, documentid, parentrowid, created, changed, thestate, themode,
                    allowread, allowwrite, allowdelete, allowstatuschange,
                    allowaccesscontrollist)
        VALUES (param_rowid, param_documentid, param_parentrowid,
                coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_thestate, param_themode,
                coalesce(param_allowread, 0), coalesce(param_allowwrite, 0),
                coalesce(param_allowdelete, 0), coalesce(param_allowstatuschange, 0),
                coalesce(param_allowaccesscontrollist, 0));
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdrolesdocumentstate_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'w');
    DELETE FROM fdrolesdocumentstate WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDRoles part FDRolesWorkPlace
------------------------------------------------------------------------------------------------


CREATE VIEW v_fdrolesworkplace AS
SELECT x.id AS rowid, 'FDRolesWorkPlace'::text AS row_typename, d0.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, x.created, x.changed,
       x.workplaceref
  FROM fdrolesworkplace x JOIN fd_document d ON d.documentid = x.documentid
  LEFT JOIN fd_document d0 ON d0.documentid = x.workplaceref;

CREATE FUNCTION fdrolesworkplace_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdrolesworkplace
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdrolesworkplace', param_filter);
END $$;

CREATE FUNCTION fdrolesworkplace_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, created timestamp, changed timestamp,
               workplaceref uuid, workplaceref_dtn text, workplaceref_summary text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT x.id, x.documentid, x.created, x.changed, x.workplaceref,
                 d0.typename AS workplaceref_dtn, d0.name AS workplaceref_summary
            FROM fdrolesworkplace x
            LEFT JOIN fd_document d0 ON d0.documentid = x.workplaceref
           WHERE x.documentid = $1) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION fdrolesworkplace_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_workplaceref uuid DEFAULT NULL, param_workplaceref_dtn text DEFAULT NULL,
    param_workplaceref_summary text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'w');
    UPDATE fdrolesworkplace
       SET changed = coalesce(param_changed, localtimestamp),
           workplaceref = param_workplaceref
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdrolesworkplace (id, documentid, created, changed, workplaceref)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_workplaceref);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdrolesworkplace_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'w');
    DELETE FROM fdrolesworkplace WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDRoles part FDRolesWorkPlaceActivity
------------------------------------------------------------------------------------------------


CREATE VIEW v_fdrolesworkplaceactivity AS
SELECT x.id AS rowid, 'FDRolesWorkPlaceActivity'::text AS row_typename,
       x.entrypointref::text AS row_description, x.parentrowid AS row_parentrowid,
       d.documentid, d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, x.created, x.changed, x.accessibility,
       x.entrypointref AS entrypointref
  FROM fdrolesworkplaceactivity x JOIN fd_document d ON d.documentid = x.documentid;

CREATE FUNCTION fdrolesworkplaceactivity_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdrolesworkplaceactivity
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdrolesworkplaceactivity', param_filter);
END $$;

CREATE FUNCTION fdrolesworkplaceactivity_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, parentrowid uuid, created timestamp,
               changed timestamp, accessibility integer, entrypointref uuid,
               entrypointref_rtn text, entrypointref_dtn text,
               entrypointref_documentid uuid, entrypointref_summary text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT x.id, x.documentid, x.parentrowid, x.created, x.changed, x.accessibility,
                 x.entrypointref AS entrypointref,
                 ''WP2_2EntryPoints''::text AS entrypointref_rtn,
                 ''FDWorkPlace''::text AS entrypointref_dtn,
                 r0.documentid AS entrypointref_documentid,
                 coalesce(r0.caption, r0.name) AS entrypointref_summary
            FROM fdrolesworkplaceactivity x
            LEFT JOIN wp2_2entrypoints r0 ON r0.id = x.entrypointref
           WHERE x.documentid = $1 AND ($2 IS NULL OR x.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION fdrolesworkplaceactivity_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_accessibility integer DEFAULT NULL, param_entrypointref uuid DEFAULT NULL,
    param_entrypointref_rtn text DEFAULT NULL,
    param_entrypointref_documentid uuid DEFAULT NULL,
    param_entrypointref_dtn text DEFAULT NULL, param_entrypointref_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'w');
    UPDATE fdrolesworkplaceactivity
       SET changed = coalesce(param_changed, localtimestamp),
           accessibility = coalesce(param_accessibility, 0),
           entrypointref = param_entrypointref
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdrolesworkplaceactivity (id, documentid, parentrowid, created, changed, accessibility,
                    entrypointref)
        VALUES (param_rowid, param_documentid, param_parentrowid,
                coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), coalesce(param_accessibility, 0),
                param_entrypointref);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdrolesworkplaceactivity_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'w');
    DELETE FROM fdrolesworkplaceactivity WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDRoles part FDRoleJournals
------------------------------------------------------------------------------------------------


CREATE VIEW v_fdrolejournals AS
SELECT x.id AS rowid, 'FDRoleJournals'::text AS row_typename, d0.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, x.created, x.changed,
       x.journalref, x.allowjournal, x.allowadd, x.allowopen, x.allowedit, x.allowdelete,
       x.allowaction, x.allowfilter, x.allowreport, x.allowsearch, x.allowsettings
  FROM fdrolejournals x JOIN fd_document d ON d.documentid = x.documentid
  LEFT JOIN fd_document d0 ON d0.documentid = x.journalref;

CREATE FUNCTION fdrolejournals_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdrolejournals
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdrolejournals', param_filter);
END $$;

CREATE FUNCTION fdrolejournals_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, created timestamp, changed timestamp, journalref uuid,
               journalref_dtn text, journalref_summary text, allowjournal integer,
               allowadd integer, allowopen integer, allowedit integer, allowdelete integer,
               allowaction integer, allowfilter integer, allowreport integer,
               allowsearch integer, allowsettings integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT x.id, x.documentid, x.created, x.changed, x.journalref,
                 d0.typename AS journalref_dtn, d0.name AS journalref_summary, x.allowjournal,
                 x.allowadd, x.allowopen, x.allowedit, x.allowdelete, x.allowaction,
                 x.allowfilter, x.allowreport, x.allowsearch, x.allowsettings
            FROM fdrolejournals x
            LEFT JOIN fd_document d0 ON d0.documentid = x.journalref
           WHERE x.documentid = $1) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION fdrolejournals_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_journalref uuid DEFAULT NULL, param_journalref_dtn text DEFAULT NULL,
    param_journalref_summary text DEFAULT NULL, param_allowjournal integer DEFAULT NULL,
    param_allowadd integer DEFAULT NULL, param_allowopen integer DEFAULT NULL,
    param_allowedit integer DEFAULT NULL, param_allowdelete integer DEFAULT NULL,
    param_allowaction integer DEFAULT NULL, param_allowfilter integer DEFAULT NULL,
    param_allowreport integer DEFAULT NULL, param_allowsearch integer DEFAULT NULL,
    param_allowsettings integer DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'w');
    UPDATE fdrolejournals
       SET changed = coalesce(param_changed, localtimestamp), journalref = param_journalref,
           allowjournal = coalesce(param_allowjournal, 0),
           allowadd = coalesce(param_allowadd, 0), allowopen = coalesce(param_allowopen, 0),
           allowedit = coalesce(param_allowedit, 0),
           allowdelete = coalesce(param_allowdelete, 0),
           allowaction = coalesce(param_allowaction, 0),
           allowfilter = coalesce(param_allowfilter, 0),
           allowreport = coalesce(param_allowreport, 0),
           allowsearch = coalesce(param_allowsearch, 0),
           allowsettings = coalesce(param_allowsettings, 0)
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdrolejournals (id, documentid, created, changed, journalref, allowjournal, allowadd,
                    allowopen, allowedit, allowdelete, allowaction, allowfilter, allowreport,
                    allowsearch, allowsettings)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_journalref,
                coalesce(param_allowjournal, 0), coalesce(param_allowadd, 0),
                coalesce(param_allowopen, 0), coalesce(param_allowedit, 0),
                coalesce(param_allowdelete, 0), coalesce(param_allowaction, 0),
                coalesce(param_allowfilter, 0), coalesce(param_allowreport, 0),
                coalesce(param_allowsearch, 0), coalesce(param_allowsettings, 0));
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdrolejournals_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDRoles', 'w');
    DELETE FROM fdrolejournals WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;
------------------------------------------------------------------------------------------------
-- FDApplication (BELLERIA.BLL.Objects.FDApplication): an application and its versions; the
-- parts FDApplicationObjectTypes and FDApplicationWorkplaces are journals (no fields of their own)
------------------------------------------------------------------------------------------------


CREATE FUNCTION fdapplicationid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDApplication', param_filter)
$$;

CREATE FUNCTION fdapplicationid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDApplication', param_documentid)
$$;

CREATE FUNCTION fdapplicationid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDApplication') x
$$;

CREATE FUNCTION fdapplicationid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fdapplicationid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FDApplication')
$$;

CREATE FUNCTION fdapplicationid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FDApplication', param_lockmode)
$$;

CREATE FUNCTION fdapplicationid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FDApplication')
$$;

CREATE FUNCTION fdapplicationid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'FDApplication')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fdapplicationid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FDApplication', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDApplication part FDApplication
------------------------------------------------------------------------------------------------


CREATE TABLE fdapplication (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    name        text,
    applicationcaption text
);
CREATE INDEX ON fdapplication (documentid);

CREATE VIEW v_fdapplication AS
SELECT x.id AS rowid, 'FDApplication'::text AS row_typename, x.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, x.created, x.changed,
       x.name, x.applicationcaption
  FROM fdapplication x JOIN fd_document d ON d.documentid = x.documentid;

CREATE FUNCTION fdapplication_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdapplication
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdapplication', param_filter);
END $$;

CREATE FUNCTION fdapplication_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, created timestamp, changed timestamp, name text,
               applicationcaption text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDApplication', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT x.id, x.documentid, x.created, x.changed, x.name, x.applicationcaption
            FROM fdapplication x
           WHERE x.documentid = $1) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION fdapplication_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL, param_applicationcaption text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDApplication', 'w');
    UPDATE fdapplication
       SET changed = coalesce(param_changed, localtimestamp), name = param_name,
           applicationcaption = param_applicationcaption
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdapplication (id, documentid, created, changed, name, applicationcaption)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_applicationcaption);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdapplication_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDApplication', 'w');
    DELETE FROM fdapplication WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDApplication part FDApplicationVersion
------------------------------------------------------------------------------------------------


CREATE TABLE fdapplicationversion (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parenttreerowid uuid REFERENCES fdapplicationversion ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    versionmajor integer,
    versionminor integer,
    versionrelease integer,
    versioncode text,
    name        text,
    caption     text,
    notes       text
);
CREATE INDEX ON fdapplicationversion (documentid);

CREATE VIEW v_fdapplicationversion AS
SELECT x.id AS rowid, 'FDApplicationVersion'::text AS row_typename,
       x.versioncode AS row_description, NULL::uuid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, x.created, x.changed, x.versionmajor,
       x.versionminor, x.versionrelease, x.versioncode, x.name, x.caption, x.notes
  FROM fdapplicationversion x JOIN fd_document d ON d.documentid = x.documentid;

CREATE FUNCTION fdapplicationversion_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdapplicationversion
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdapplicationversion', param_filter);
END $$;

CREATE FUNCTION fdapplicationversion_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, parenttreerowid uuid, created timestamp,
               changed timestamp, versionmajor integer, versionminor integer,
               versionrelease integer, versioncode text, name text, caption text, notes text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDApplication', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT x.id, x.documentid, x.parenttreerowid, x.created, x.changed, x.versionmajor,
                 x.versionminor, x.versionrelease, x.versioncode, x.name, x.caption, x.notes
            FROM fdapplicationversion x
           WHERE x.documentid = $1
                 AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR x.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION fdapplicationversion_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL, param_versionmajor integer DEFAULT NULL,
    param_versionminor integer DEFAULT NULL, param_versionrelease integer DEFAULT NULL,
    param_versioncode text DEFAULT NULL, param_name text DEFAULT NULL,
    param_caption text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDApplication', 'w');
    UPDATE fdapplicationversion
       SET changed = coalesce(param_changed, localtimestamp),
           parenttreerowid = nullif(param_parenttreerowid, '00000000-0000-0000-0000-000000000000'),
           versionmajor = param_versionmajor, versionminor = param_versionminor,
           versionrelease = param_versionrelease, versioncode = param_versioncode,
           name = param_name, caption = param_caption
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdapplicationversion (id, documentid, parenttreerowid, created, changed, versionmajor,
                    versionminor, versionrelease, versioncode, name, caption)
        VALUES (param_rowid, param_documentid,
                nullif(param_parenttreerowid, '00000000-0000-0000-0000-000000000000'),
                coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_versionmajor,
                param_versionminor, param_versionrelease, param_versioncode, param_name,
                param_caption);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdapplicationversion_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDApplication', 'w');
    DELETE FROM fdapplicationversion WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDApplication part FDApplicationObjectTypes
------------------------------------------------------------------------------------------------


CREATE TABLE fdapplicationobjecttypes (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp
);
CREATE INDEX ON fdapplicationobjecttypes (documentid);

CREATE VIEW v_fdapplicationobjecttypes AS
SELECT x.id AS rowid, 'FDApplicationObjectTypes'::text AS row_typename,
       NULL::text AS row_description, NULL::uuid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, x.created, x.changed
  FROM fdapplicationobjecttypes x JOIN fd_document d ON d.documentid = x.documentid;

CREATE FUNCTION fdapplicationobjecttypes_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdapplicationobjecttypes
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdapplicationobjecttypes', param_filter);
END $$;

CREATE FUNCTION fdapplicationobjecttypes_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, created timestamp, changed timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDApplication', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT x.id, x.documentid, x.created, x.changed
            FROM fdapplicationobjecttypes x
           WHERE x.documentid = $1) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION fdapplicationobjecttypes_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDApplication', 'w');
    UPDATE fdapplicationobjecttypes
       SET changed = coalesce(param_changed, localtimestamp)
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdapplicationobjecttypes (id, documentid, created, changed)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp));
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdapplicationobjecttypes_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDApplication', 'w');
    DELETE FROM fdapplicationobjecttypes WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDApplication part FDApplicationWorkplaces
------------------------------------------------------------------------------------------------


CREATE TABLE fdapplicationworkplaces (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp
);
CREATE INDEX ON fdapplicationworkplaces (documentid);

CREATE VIEW v_fdapplicationworkplaces AS
SELECT x.id AS rowid, 'FDApplicationWorkplaces'::text AS row_typename,
       NULL::text AS row_description, NULL::uuid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, x.created, x.changed
  FROM fdapplicationworkplaces x JOIN fd_document d ON d.documentid = x.documentid;

CREATE FUNCTION fdapplicationworkplaces_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdapplicationworkplaces
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdapplicationworkplaces', param_filter);
END $$;

CREATE FUNCTION fdapplicationworkplaces_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, created timestamp, changed timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDApplication', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT x.id, x.documentid, x.created, x.changed
            FROM fdapplicationworkplaces x
           WHERE x.documentid = $1) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION fdapplicationworkplaces_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDApplication', 'w');
    UPDATE fdapplicationworkplaces
       SET changed = coalesce(param_changed, localtimestamp)
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdapplicationworkplaces (id, documentid, created, changed)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp));
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdapplicationworkplaces_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDApplication', 'w');
    DELETE FROM fdapplicationworkplaces WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDUserSettings (BELLERIA.BLL.Objects.FDUserSettings): the settings of one login per workplace
------------------------------------------------------------------------------------------------


CREATE FUNCTION fdusersettingsid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDUserSettings', param_filter)
$$;

CREATE FUNCTION fdusersettingsid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDUserSettings', param_documentid)
$$;

CREATE FUNCTION fdusersettingsid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDUserSettings') x
$$;

CREATE FUNCTION fdusersettingsid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fdusersettingsid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FDUserSettings')
$$;

CREATE FUNCTION fdusersettingsid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FDUserSettings', param_lockmode)
$$;

CREATE FUNCTION fdusersettingsid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FDUserSettings')
$$;

CREATE FUNCTION fdusersettingsid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'FDUserSettings')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fdusersettingsid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FDUserSettings', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDUserSettings part FDUserSettings
------------------------------------------------------------------------------------------------


CREATE TABLE fdusersettings (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    fdloginref  uuid
);
CREATE INDEX ON fdusersettings (documentid);

CREATE VIEW v_fdusersettings AS
SELECT x.id AS rowid, 'FDUserSettings'::text AS row_typename, r0.login AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, x.created, x.changed,
       x.fdloginref
  FROM fdusersettings x JOIN fd_document d ON d.documentid = x.documentid
  LEFT JOIN users r0 ON r0.id = x.fdloginref;

CREATE FUNCTION fdusersettings_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdusersettings
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdusersettings', param_filter);
END $$;

CREATE FUNCTION fdusersettings_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, created timestamp, changed timestamp, fdloginref uuid,
               fdloginref_rtn text, fdloginref_documentid uuid, fdloginref_dtn text,
               fdloginref_summary text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDUserSettings', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT x.id, x.documentid, x.created, x.changed, x.fdloginref,
                 CASE WHEN x.fdloginref IS NULL THEN NULL ELSE ''Users'' END AS fdloginref_rtn,
                 r0.documentid AS fdloginref_documentid,
                 CASE WHEN x.fdloginref IS NULL THEN NULL ELSE ''FDUsers'' END AS fdloginref_dtn,
                 r0.login AS fdloginref_summary
            FROM fdusersettings x
            LEFT JOIN users r0 ON r0.id = x.fdloginref
           WHERE x.documentid = $1) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION fdusersettings_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_fdloginref uuid DEFAULT NULL, param_fdloginref_rtn text DEFAULT NULL,
    param_fdloginref_documentid uuid DEFAULT NULL, param_fdloginref_dtn text DEFAULT NULL,
    param_fdloginref_summary text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDUserSettings', 'w');
    UPDATE fdusersettings
       SET changed = coalesce(param_changed, localtimestamp), fdloginref = param_fdloginref
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdusersettings (id, documentid, created, changed, fdloginref)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_fdloginref);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdusersettings_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDUserSettings', 'w');
    DELETE FROM fdusersettings WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDUserSettings part FDUSWorkplace
------------------------------------------------------------------------------------------------


CREATE TABLE fdusworkplace (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    applicationref uuid,
    applicationcode text
);
CREATE INDEX ON fdusworkplace (documentid);

CREATE VIEW v_fdusworkplace AS
SELECT x.id AS rowid, 'FDUSWorkplace'::text AS row_typename,
       x.applicationcode AS row_description, NULL::uuid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, x.created, x.changed, x.applicationref,
       x.applicationcode
  FROM fdusworkplace x JOIN fd_document d ON d.documentid = x.documentid
  LEFT JOIN fd_document d0 ON d0.documentid = x.applicationref;

CREATE FUNCTION fdusworkplace_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fdusworkplace
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fdusworkplace', param_filter);
END $$;

CREATE FUNCTION fdusworkplace_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, created timestamp, changed timestamp,
               applicationref uuid, applicationref_dtn text, applicationref_summary text,
               applicationcode text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDUserSettings', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT x.id, x.documentid, x.created, x.changed, x.applicationref,
                 d0.typename AS applicationref_dtn, d0.name AS applicationref_summary,
                 x.applicationcode
            FROM fdusworkplace x
            LEFT JOIN fd_document d0 ON d0.documentid = x.applicationref
           WHERE x.documentid = $1) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION fdusworkplace_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_applicationref uuid DEFAULT NULL, param_applicationref_dtn text DEFAULT NULL,
    param_applicationref_summary text DEFAULT NULL, param_applicationcode text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDUserSettings', 'w');
    UPDATE fdusworkplace
       SET changed = coalesce(param_changed, localtimestamp),
           applicationref = param_applicationref, applicationcode = param_applicationcode
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fdusworkplace (id, documentid, created, changed, applicationref, applicationcode)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_applicationref,
                param_applicationcode);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fdusworkplace_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDUserSettings', 'w');
    DELETE FROM fdusworkplace WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDUserSettings part FDUSWPSettings
------------------------------------------------------------------------------------------------


CREATE TABLE fduswpsettings (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid NOT NULL REFERENCES fdusworkplace ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    thetype     integer,
    mainkey     text,
    extrakey    text,
    callerid    text,
    thesettingsjson text
);
CREATE INDEX ON fduswpsettings (documentid);

CREATE VIEW v_fduswpsettings AS
SELECT x.id AS rowid, 'FDUSWPSettings'::text AS row_typename, x.mainkey AS row_description,
       x.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, x.created, x.changed,
       x.thetype, x.mainkey, x.extrakey, x.callerid, x.thesettingsjson
  FROM fduswpsettings x JOIN fd_document d ON d.documentid = x.documentid;

CREATE FUNCTION fduswpsettings_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fduswpsettings
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fduswpsettings', param_filter);
END $$;

CREATE FUNCTION fduswpsettings_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, parentrowid uuid, created timestamp,
               changed timestamp, thetype integer, mainkey text, extrakey text, callerid text,
               thesettingsjson text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDUserSettings', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT x.id, x.documentid, x.parentrowid, x.created, x.changed, x.thetype, x.mainkey,
                 x.extrakey, x.callerid, x.thesettingsjson
            FROM fduswpsettings x
           WHERE x.documentid = $1 AND ($2 IS NULL OR x.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION fduswpsettings_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_thetype integer DEFAULT NULL, param_mainkey text DEFAULT NULL,
    param_extrakey text DEFAULT NULL, param_callerid text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDUserSettings', 'w');
    UPDATE fduswpsettings
       SET changed = coalesce(param_changed, localtimestamp), thetype = param_thetype,
           mainkey = param_mainkey, extrakey = param_extrakey, callerid = param_callerid
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fduswpsettings (id, documentid, parentrowid, created, changed, thetype, mainkey, extrakey,
                    callerid)
        VALUES (param_rowid, param_documentid, param_parentrowid,
                coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_thetype, param_mainkey,
                param_extrakey, param_callerid);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fduswpsettings_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDUserSettings', 'w');
    DELETE FROM fduswpsettings WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDUserSettings part FDUSWPCustomWorkSpace
------------------------------------------------------------------------------------------------


CREATE TABLE fduswpcustomworkspace (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid NOT NULL REFERENCES fdusworkplace ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    name        text
);
CREATE INDEX ON fduswpcustomworkspace (documentid);

CREATE VIEW v_fduswpcustomworkspace AS
SELECT x.id AS rowid, 'FDUSWPCustomWorkSpace'::text AS row_typename, x.name AS row_description,
       x.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, x.created, x.changed,
       x.name
  FROM fduswpcustomworkspace x JOIN fd_document d ON d.documentid = x.documentid;

CREATE FUNCTION fduswpcustomworkspace_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fduswpcustomworkspace
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fduswpcustomworkspace', param_filter);
END $$;

CREATE FUNCTION fduswpcustomworkspace_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, parentrowid uuid, created timestamp,
               changed timestamp, name text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDUserSettings', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT x.id, x.documentid, x.parentrowid, x.created, x.changed, x.name
            FROM fduswpcustomworkspace x
           WHERE x.documentid = $1 AND ($2 IS NULL OR x.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION fduswpcustomworkspace_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDUserSettings', 'w');
    UPDATE fduswpcustomworkspace
       SET changed = coalesce(param_changed, localtimestamp), name = param_name
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fduswpcustomworkspace (id, documentid, parentrowid, created, changed, name)
        VALUES (param_rowid, param_documentid, param_parentrowid,
                coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fduswpcustomworkspace_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDUserSettings', 'w');
    DELETE FROM fduswpcustomworkspace WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- FDUserSettings part FDUSWPNavigatorEntry
------------------------------------------------------------------------------------------------


CREATE TABLE fduswpnavigatorentry (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid NOT NULL REFERENCES fduswpcustomworkspace ON DELETE CASCADE,
    parenttreerowid uuid REFERENCES fduswpnavigatorentry ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    name        text,
    caption     text,
    journal     uuid,
    documentref uuid
);
CREATE INDEX ON fduswpnavigatorentry (documentid);

CREATE VIEW v_fduswpnavigatorentry AS
SELECT x.id AS rowid, 'FDUSWPNavigatorEntry'::text AS row_typename,
       coalesce(x.caption, x.name) AS row_description, x.parentrowid AS row_parentrowid,
       d.documentid, d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, x.created, x.changed, x.name, x.caption,
       x.journal, x.documentref
  FROM fduswpnavigatorentry x JOIN fd_document d ON d.documentid = x.documentid
  LEFT JOIN fd_document d2 ON d2.documentid = x.journal
  LEFT JOIN fd_document d3 ON d3.documentid = x.documentref;

CREATE FUNCTION fduswpnavigatorentry_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fduswpnavigatorentry
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_fduswpnavigatorentry', param_filter);
END $$;

CREATE FUNCTION fduswpnavigatorentry_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, parentrowid uuid, parenttreerowid uuid,
               created timestamp, changed timestamp, name text, caption text, journal uuid,
               journal_dtn text, journal_summary text, documentref uuid, documentref_dtn text,
               documentref_summary text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDUserSettings', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT x.id, x.documentid, x.parentrowid, x.parenttreerowid, x.created, x.changed,
                 x.name, x.caption, x.journal, d2.typename AS journal_dtn,
                 d2.name AS journal_summary, x.documentref, d3.typename AS documentref_dtn,
                 d3.name AS documentref_summary
            FROM fduswpnavigatorentry x
            LEFT JOIN fd_document d2 ON d2.documentid = x.journal
            LEFT JOIN fd_document d3 ON d3.documentid = x.documentref
           WHERE x.documentid = $1 AND ($2 IS NULL OR x.parentrowid = $2)
                 AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR x.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

-- One row, inserted for a new RowID, else updated.
CREATE FUNCTION fduswpnavigatorentry_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL, param_name text DEFAULT NULL,
    param_caption text DEFAULT NULL, param_journal uuid DEFAULT NULL,
    param_journal_dtn text DEFAULT NULL, param_journal_summary text DEFAULT NULL,
    param_documentref uuid DEFAULT NULL, param_documentref_dtn text DEFAULT NULL,
    param_documentref_summary text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDUserSettings', 'w');
    UPDATE fduswpnavigatorentry
       SET changed = coalesce(param_changed, localtimestamp),
           parenttreerowid = nullif(param_parenttreerowid, '00000000-0000-0000-0000-000000000000'),
           name = param_name, caption = param_caption, journal = param_journal,
           documentref = param_documentref
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fduswpnavigatorentry (id, documentid, parentrowid, parenttreerowid, created, changed, name,
                    caption, journal, documentref)
        VALUES (param_rowid, param_documentid, param_parentrowid,
                nullif(param_parenttreerowid, '00000000-0000-0000-0000-000000000000'),
                coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_caption,
                param_journal, param_documentref);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fduswpnavigatorentry_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDUserSettings', 'w');
    DELETE FROM fduswpnavigatorentry WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;
------------------------------------------------------------------------------------------------
-- Journal journal_viewFDRolesActivity__GENERATED: its one source
-- viewFDRolesActivity, one line per FDRolesActivity row of the roles the session may read. As in
-- 41_quavevia_journal.sql: FDGetView viewfdrolesactivity(param_cursession, param_filter), FDGetViewInfo
-- viewfdrolesactivity_info; the filter names the lower-case columns; an enumeration column holds
-- the name of the value (fd_enum_name Boolean) and the value in <Name>_ID.
------------------------------------------------------------------------------------------------

CREATE FUNCTION fd_fdrolesactivity_journal_sql(p_filter text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$
    SELECT fd_filter_sql(
        '(SELECT v.* FROM (
            SELECT a.id AS rowid, ''FDRolesActivity''::text AS row_typename,
                   coalesce(a.name, d.name) AS row_description, a.created, a.changed,
                   d.documentid, d.typename AS document_typename, d.name AS document_name,
                   d.description AS document_description, d.statusid AS document_statusid,
                   NULL::text AS document_statusname,
                   d.created AS document_created, d.changed AS document_changed,
                   d.archived AS document_archived, d.locksessionid AS document_locksessionid,
                   d.lockuserid AS document_lockuserid, lu.login AS document_lockusername,
                   fd_enum_name(''Boolean'', a.journalsettingsdenied) AS journalsettingsdenied,
                   a.journalsettingsdenied AS journalsettingsdenied_id,
                   a.name,
                   fd_enum_name(''Boolean'', a.accesscontrollistdenied) AS accesscontrollistdenied,
                   a.accesscontrollistdenied AS accesscontrollistdenied_id,
                   a.thecomment,
                   fd_enum_name(''Boolean'', a.formsettingsdenied) AS formsettingsdenied,
                   a.formsettingsdenied AS formsettingsdenied_id,
                   fd_enum_name(''Boolean'', a.fileexchangedenied) AS fileexchangedenied,
                   a.fileexchangedenied AS fileexchangedenied_id
              FROM fdrolesactivity a
              JOIN fd_document d ON d.documentid = a.documentid
              LEFT JOIN users lu ON lu.id = d.lockuserid
             WHERE d.typename = ''FDRoles'') v,
           fd_rights($1, v.documentid, ''FDRoles'') x
          WHERE x.r AND NOT x.dr) t', p_filter)
$$;

CREATE FUNCTION viewfdrolesactivity(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "JournalSettingsDenied" text, "JournalSettingsDenied_ID" integer,
               "Name" text,
               "AccessControlListDenied" text, "AccessControlListDenied_ID" integer,
               "TheComment" text,
               "FormSettingsDenied" text, "FormSettingsDenied_ID" integer,
               "FileExchangeDenied" text, "FileExchangeDenied_ID" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_fdrolesactivity_journal_sql(param_filter) || ' ORDER BY t.name'
        USING param_cursession;
END $$;

CREATE FUNCTION viewfdrolesactivity_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_fdrolesactivity_journal_sql(param_filter) || ') q'
        USING param_cursession;
END $$;

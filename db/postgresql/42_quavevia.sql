-- ZalveVel: the medical organisation document QUAVEVIA ("МО, РГ"; BELLERIA.BLL.Objects.QUAVEVIA;
-- GUI BELLERIA.GUI.Win.Objects.QUAVEVIA), written from what its BLL object sends and reads. A report's organisation
-- (RALDEVIK_INFO.QUAVEVIA_Ref) is a QUAVEVIA document; its e-mail address (part QUAVEVIA, field
-- email) is where the status mails of the report go. The journal view viewQUAVEVIA is in
-- 41_quavevia_journal.sql; the seed in 97_seed_quavevia.sql.
-- Conventions of 40_dictionaries.sql (the fd_dict_* helpers) and 00_core.sql: functions called by
-- lower-case name with every argument by name as param_<lower name> (CURSESSION first), errors
-- "<text>:<code>" (3 insufficient permission), the client's FILTER applied by fd_filter_sql with
-- every value as a parameter.
-- Per type: QUAVEVIAID_DefView, _GetData, _CheckRights, _GetRights, _ISLOCKED, _LOCK, _UNLOCK,
-- _DELETE, _Save (also the create of DocumentNew).
-- Per part (one table each, named as the part; all at the top of the document, two of them trees):
-- <Part>_GetRows (the rows of one document; a tree also takes ParentTreeRowID, NULL for its top
-- level, absent for all levels), <Part>_GetData (one row by ROWID), <Part>_Save (one row, inserted
-- for a new RowID, else updated), <Part>_DELETE, <Part>_DefView (every row of the part with its
-- document's header, the view v_<part>; references also as <name>_id, their summaries as
-- <name>_brief).
-- Columns are the BLL field names in lower case: FieldString text, FieldInt/FieldEnum integer; a
-- FieldRow <X> is x (row id), x_rtn, x_documentid, x_dtn, x_summary, a GalbeTec (document
-- reference) <X> is x (document id), x_dtn, x_summary, as the fields send and read them. FieldMemo
-- sends no save parameter: its text column is read and written by the partial-data calls
-- (12_partial_data.sql). Description is the row summary the client sends with each row; LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored (the type keeps no change log).

------------------------------------------------------------------------------------------------
-- QUAVEVIA documents
------------------------------------------------------------------------------------------------

CREATE FUNCTION quaveviaid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'QUAVEVIA', param_filter)
$$;

CREATE FUNCTION quaveviaid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'QUAVEVIA', param_documentid)
$$;

CREATE FUNCTION quaveviaid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'QUAVEVIA') x
$$;

CREATE FUNCTION quaveviaid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION quaveviaid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'QUAVEVIA')
$$;

CREATE FUNCTION quaveviaid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'QUAVEVIA', param_lockmode)
$$;

CREATE FUNCTION quaveviaid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'QUAVEVIA')
$$;

CREATE FUNCTION quaveviaid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'QUAVEVIA')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION quaveviaid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_dict_document_save(param_cursession, param_documentid, 'QUAVEVIA', param_created,
                                 param_changed, param_name, param_description, param_statusid,
                                 param_archived)
$$;

------------------------------------------------------------------------------------------------
-- QUAVEVIA (top level)
-- The organisation (one row): names, codes, contacts, its kind and its place among the organisations.
------------------------------------------------------------------------------------------------

CREATE TABLE quavevia (
    id                         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid                 uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid                uuid,
    created                    timestamp NOT NULL DEFAULT localtimestamp,
    changed                    timestamp NOT NULL DEFAULT localtimestamp,
    description                text,
    code                       text,
    name                       text,
    sydevo                     uuid,
    sydevo_rtn                 text,
    sydevo_documentid          uuid,
    sydevo_dtn                 text,
    sydevo_summary             text,
    quavevia_se                integer,
    dravobexref                uuid,
    dravobexref_rtn            text,
    dravobexref_documentid     uuid,
    dravobexref_dtn            text,
    dravobexref_summary        text,
    cityselo                   integer,
    stdname                    text,
    fullname                   text,
    phones                     text,
    postaddress                text,
    note                       text,
    email                      text,
    defaultdistrict            uuid,
    defaultdistrict_rtn        text,
    defaultdistrict_documentid uuid,
    defaultdistrict_dtn        text,
    defaultdistrict_summary    text,
    maindrarolio               uuid,
    maindrarolio_dtn           text,
    maindrarolio_summary       text,
    parentdrarolio             uuid,
    parentdrarolio_dtn         text,
    parentdrarolio_summary     text,
    ismainreporter             integer,
    isparentreporter           integer,
    orgform                    uuid,
    orgform_rtn                text,
    orgform_documentid         uuid,
    orgform_dtn                text,
    orgform_summary            text,
    ownform                    uuid,
    ownform_rtn                text,
    ownform_documentid         uuid,
    ownform_dtn                text,
    ownform_summary            text,
    orgleveling                uuid,
    orgleveling_rtn            text,
    orgleveling_documentid     uuid,
    orgleveling_dtn            text,
    orgleveling_summary        text,
    orgowning                  uuid,
    orgowning_rtn              text,
    orgowning_documentid       uuid,
    orgowning_dtn              text,
    orgowning_summary          text,
    inn                        text
);
CREATE INDEX ON quavevia (documentid);

CREATE FUNCTION quavevia_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF quavevia
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'QUAVEVIA', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM quavevia r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION quavevia_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF quavevia
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM quavevia r WHERE r.id = param_rowid), 'QUAVEVIA', 'r');
    RETURN QUERY SELECT * FROM quavevia r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION quavevia_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_code text DEFAULT NULL, param_name text DEFAULT NULL, param_sydevo uuid DEFAULT NULL,
    param_sydevo_rtn text DEFAULT NULL, param_sydevo_documentid uuid DEFAULT NULL,
    param_sydevo_dtn text DEFAULT NULL, param_sydevo_summary text DEFAULT NULL,
    param_quavevia_se integer DEFAULT NULL, param_dravobexref uuid DEFAULT NULL,
    param_dravobexref_rtn text DEFAULT NULL, param_dravobexref_documentid uuid DEFAULT NULL,
    param_dravobexref_dtn text DEFAULT NULL, param_dravobexref_summary text DEFAULT NULL,
    param_cityselo integer DEFAULT NULL, param_stdname text DEFAULT NULL,
    param_phones text DEFAULT NULL, param_email text DEFAULT NULL,
    param_defaultdistrict uuid DEFAULT NULL, param_defaultdistrict_rtn text DEFAULT NULL,
    param_defaultdistrict_documentid uuid DEFAULT NULL,
    param_defaultdistrict_dtn text DEFAULT NULL, param_defaultdistrict_summary text DEFAULT NULL,
    param_maindrarolio uuid DEFAULT NULL, param_maindrarolio_dtn text DEFAULT NULL,
    param_maindrarolio_summary text DEFAULT NULL, param_parentdrarolio uuid DEFAULT NULL,
    param_parentdrarolio_dtn text DEFAULT NULL, param_parentdrarolio_summary text DEFAULT NULL,
    param_ismainreporter integer DEFAULT NULL, param_isparentreporter integer DEFAULT NULL,
    param_orgform uuid DEFAULT NULL, param_orgform_rtn text DEFAULT NULL,
    param_orgform_documentid uuid DEFAULT NULL, param_orgform_dtn text DEFAULT NULL,
    param_orgform_summary text DEFAULT NULL, param_ownform uuid DEFAULT NULL,
    param_ownform_rtn text DEFAULT NULL, param_ownform_documentid uuid DEFAULT NULL,
    param_ownform_dtn text DEFAULT NULL, param_ownform_summary text DEFAULT NULL,
    param_orgleveling uuid DEFAULT NULL, param_orgleveling_rtn text DEFAULT NULL,
    param_orgleveling_documentid uuid DEFAULT NULL, param_orgleveling_dtn text DEFAULT NULL,
    param_orgleveling_summary text DEFAULT NULL, param_orgowning uuid DEFAULT NULL,
    param_orgowning_rtn text DEFAULT NULL, param_orgowning_documentid uuid DEFAULT NULL,
    param_orgowning_dtn text DEFAULT NULL, param_orgowning_summary text DEFAULT NULL,
    param_inn text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'QUAVEVIA', 'w');
    UPDATE quavevia SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           code = param_code,
           name = param_name,
           sydevo = param_sydevo,
           sydevo_rtn = param_sydevo_rtn,
           sydevo_documentid = param_sydevo_documentid,
           sydevo_dtn = param_sydevo_dtn,
           sydevo_summary = param_sydevo_summary,
           quavevia_se = param_quavevia_se,
           dravobexref = param_dravobexref,
           dravobexref_rtn = param_dravobexref_rtn,
           dravobexref_documentid = param_dravobexref_documentid,
           dravobexref_dtn = param_dravobexref_dtn,
           dravobexref_summary = param_dravobexref_summary,
           cityselo = param_cityselo,
           stdname = param_stdname,
           phones = param_phones,
           email = param_email,
           defaultdistrict = param_defaultdistrict,
           defaultdistrict_rtn = param_defaultdistrict_rtn,
           defaultdistrict_documentid = param_defaultdistrict_documentid,
           defaultdistrict_dtn = param_defaultdistrict_dtn,
           defaultdistrict_summary = param_defaultdistrict_summary,
           maindrarolio = param_maindrarolio,
           maindrarolio_dtn = param_maindrarolio_dtn,
           maindrarolio_summary = param_maindrarolio_summary,
           parentdrarolio = param_parentdrarolio,
           parentdrarolio_dtn = param_parentdrarolio_dtn,
           parentdrarolio_summary = param_parentdrarolio_summary,
           ismainreporter = param_ismainreporter,
           isparentreporter = param_isparentreporter,
           orgform = param_orgform,
           orgform_rtn = param_orgform_rtn,
           orgform_documentid = param_orgform_documentid,
           orgform_dtn = param_orgform_dtn,
           orgform_summary = param_orgform_summary,
           ownform = param_ownform,
           ownform_rtn = param_ownform_rtn,
           ownform_documentid = param_ownform_documentid,
           ownform_dtn = param_ownform_dtn,
           ownform_summary = param_ownform_summary,
           orgleveling = param_orgleveling,
           orgleveling_rtn = param_orgleveling_rtn,
           orgleveling_documentid = param_orgleveling_documentid,
           orgleveling_dtn = param_orgleveling_dtn,
           orgleveling_summary = param_orgleveling_summary,
           orgowning = param_orgowning,
           orgowning_rtn = param_orgowning_rtn,
           orgowning_documentid = param_orgowning_documentid,
           orgowning_dtn = param_orgowning_dtn,
           orgowning_summary = param_orgowning_summary,
           inn = param_inn
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO quavevia (
            id, documentid, created, changed, description, parentrowid, code, name, sydevo,
            sydevo_rtn, sydevo_documentid, sydevo_dtn, sydevo_summary, quavevia_se, dravobexref,
            dravobexref_rtn, dravobexref_documentid, dravobexref_dtn, dravobexref_summary,
            cityselo, stdname, phones, email, defaultdistrict, defaultdistrict_rtn,
            defaultdistrict_documentid, defaultdistrict_dtn, defaultdistrict_summary, maindrarolio,
            maindrarolio_dtn, maindrarolio_summary, parentdrarolio, parentdrarolio_dtn,
            parentdrarolio_summary, ismainreporter, isparentreporter, orgform, orgform_rtn,
            orgform_documentid, orgform_dtn, orgform_summary, ownform, ownform_rtn,
            ownform_documentid, ownform_dtn, ownform_summary, orgleveling, orgleveling_rtn,
            orgleveling_documentid, orgleveling_dtn, orgleveling_summary, orgowning, orgowning_rtn,
            orgowning_documentid, orgowning_dtn, orgowning_summary, inn)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_code, param_name, param_sydevo, param_sydevo_rtn, param_sydevo_documentid,
            param_sydevo_dtn, param_sydevo_summary, param_quavevia_se, param_dravobexref,
            param_dravobexref_rtn, param_dravobexref_documentid, param_dravobexref_dtn,
            param_dravobexref_summary, param_cityselo, param_stdname, param_phones, param_email,
            param_defaultdistrict, param_defaultdistrict_rtn, param_defaultdistrict_documentid,
            param_defaultdistrict_dtn, param_defaultdistrict_summary, param_maindrarolio,
            param_maindrarolio_dtn, param_maindrarolio_summary, param_parentdrarolio,
            param_parentdrarolio_dtn, param_parentdrarolio_summary, param_ismainreporter,
            param_isparentreporter, param_orgform, param_orgform_rtn, param_orgform_documentid,
            param_orgform_dtn, param_orgform_summary, param_ownform, param_ownform_rtn,
            param_ownform_documentid, param_ownform_dtn, param_ownform_summary, param_orgleveling,
            param_orgleveling_rtn, param_orgleveling_documentid, param_orgleveling_dtn,
            param_orgleveling_summary, param_orgowning, param_orgowning_rtn,
            param_orgowning_documentid, param_orgowning_dtn, param_orgowning_summary, param_inn);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_quavevia AS
SELECT r.id AS rowid, 'QUAVEVIA'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.code, r.name, r.sydevo, r.sydevo AS sydevo_id, r.sydevo_documentid,
       r.sydevo_summary AS sydevo_brief, r.quavevia_se, r.quavevia_se AS quavevia_se_id,
       r.dravobexref, r.dravobexref AS dravobexref_id, r.dravobexref_documentid,
       r.dravobexref_summary AS dravobexref_brief, r.cityselo, r.cityselo AS cityselo_id,
       r.stdname, r.fullname, r.phones, r.postaddress, r.note, r.email, r.defaultdistrict,
       r.defaultdistrict AS defaultdistrict_id, r.defaultdistrict_documentid,
       r.defaultdistrict_summary AS defaultdistrict_brief, r.maindrarolio,
       r.maindrarolio AS maindrarolio_id, r.maindrarolio_summary AS maindrarolio_brief,
       r.parentdrarolio, r.parentdrarolio AS parentdrarolio_id,
       r.parentdrarolio_summary AS parentdrarolio_brief, r.ismainreporter,
       r.ismainreporter AS ismainreporter_id, r.isparentreporter,
       r.isparentreporter AS isparentreporter_id, r.orgform, r.orgform AS orgform_id,
       r.orgform_documentid, r.orgform_summary AS orgform_brief, r.ownform,
       r.ownform AS ownform_id, r.ownform_documentid, r.ownform_summary AS ownform_brief,
       r.orgleveling, r.orgleveling AS orgleveling_id, r.orgleveling_documentid,
       r.orgleveling_summary AS orgleveling_brief, r.orgowning, r.orgowning AS orgowning_id,
       r.orgowning_documentid, r.orgowning_summary AS orgowning_brief, r.inn
  FROM quavevia r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION quavevia_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_quavevia
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('(SELECT v.* FROM v_quavevia v, fd_rights($1, v.documentid, ''QUAVEVIA'') x WHERE x.r AND NOT x.dr) t', param_filter)
        USING param_cursession;
END $$;

CREATE FUNCTION quavevia_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'QUAVEVIA', 'w');
    DELETE FROM quavevia WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- QUAVEVIA_Accounts (top level)
-- The staff of the organisation (AccountRef: an STDAcc_Account row).
------------------------------------------------------------------------------------------------

CREATE TABLE quavevia_accounts (
    id                    uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid            uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid           uuid,
    created               timestamp NOT NULL DEFAULT localtimestamp,
    changed               timestamp NOT NULL DEFAULT localtimestamp,
    description           text,
    accountref            uuid,
    accountref_rtn        text,
    accountref_documentid uuid,
    accountref_dtn        text,
    accountref_summary    text,
    thenote               text
);
CREATE INDEX ON quavevia_accounts (documentid);

CREATE FUNCTION quavevia_accounts_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF quavevia_accounts
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'QUAVEVIA', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM quavevia_accounts r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION quavevia_accounts_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF quavevia_accounts
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM quavevia_accounts r WHERE r.id = param_rowid), 'QUAVEVIA', 'r');
    RETURN QUERY SELECT * FROM quavevia_accounts r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION quavevia_accounts_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_accountref uuid DEFAULT NULL, param_accountref_rtn text DEFAULT NULL,
    param_accountref_documentid uuid DEFAULT NULL, param_accountref_dtn text DEFAULT NULL,
    param_accountref_summary text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'QUAVEVIA', 'w');
    UPDATE quavevia_accounts SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           accountref = param_accountref,
           accountref_rtn = param_accountref_rtn,
           accountref_documentid = param_accountref_documentid,
           accountref_dtn = param_accountref_dtn,
           accountref_summary = param_accountref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO quavevia_accounts (
            id, documentid, created, changed, description, parentrowid, accountref, accountref_rtn,
            accountref_documentid, accountref_dtn, accountref_summary)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_accountref, param_accountref_rtn, param_accountref_documentid,
            param_accountref_dtn, param_accountref_summary);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_quavevia_accounts AS
SELECT r.id AS rowid, 'QUAVEVIA_Accounts'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.accountref, r.accountref AS accountref_id, r.accountref_documentid,
       r.accountref_summary AS accountref_brief, r.thenote
  FROM quavevia_accounts r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION quavevia_accounts_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_quavevia_accounts
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('(SELECT v.* FROM v_quavevia_accounts v, fd_rights($1, v.documentid, ''QUAVEVIA'') x WHERE x.r AND NOT x.dr) t', param_filter)
        USING param_cursession;
END $$;

CREATE FUNCTION quavevia_accounts_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'QUAVEVIA', 'w');
    DELETE FROM quavevia_accounts WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- QUAVEVIA_DEPARTMENTS (a tree, top level)
-- The departments, a tree.
------------------------------------------------------------------------------------------------

CREATE TABLE quavevia_departments (
    id              uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid      uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid     uuid,
    parenttreerowid uuid REFERENCES quavevia_departments ON DELETE CASCADE,
    created         timestamp NOT NULL DEFAULT localtimestamp,
    changed         timestamp NOT NULL DEFAULT localtimestamp,
    description     text,
    name            text,
    code            text
);
CREATE INDEX ON quavevia_departments (documentid);

CREATE FUNCTION quavevia_departments_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF quavevia_departments
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'QUAVEVIA', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM quavevia_departments r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
                  AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION quavevia_departments_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF quavevia_departments
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM quavevia_departments r WHERE r.id = param_rowid), 'QUAVEVIA', 'r');
    RETURN QUERY SELECT * FROM quavevia_departments r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION quavevia_departments_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL, param_name text DEFAULT NULL,
    param_code text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'QUAVEVIA', 'w');
    UPDATE quavevia_departments SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           parenttreerowid = param_parenttreerowid,
           name = param_name,
           code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO quavevia_departments (
            id, documentid, created, changed, description, parentrowid, parenttreerowid, name, code)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_parenttreerowid, param_name, param_code);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_quavevia_departments AS
SELECT r.id AS rowid, 'QUAVEVIA_DEPARTMENTS'::text AS row_typename,
       r.description AS row_description, r.parentrowid AS row_parentrowid,
       r.parenttreerowid AS row_parenttreerowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       d.statusid AS document_statusid, d.created AS document_created,
       d.changed AS document_changed, d.archived AS document_archived, r.created, r.changed,
       r.name, r.code
  FROM quavevia_departments r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION quavevia_departments_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_quavevia_departments
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('(SELECT v.* FROM v_quavevia_departments v, fd_rights($1, v.documentid, ''QUAVEVIA'') x WHERE x.r AND NOT x.dr) t', param_filter)
        USING param_cursession;
END $$;

CREATE FUNCTION quavevia_departments_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'QUAVEVIA', 'w');
    DELETE FROM quavevia_departments WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- IXRIFEN_THERAP_DISTRICT (top level)
-- The therapeutic districts (ThDRAROLIO: a department of this type).
------------------------------------------------------------------------------------------------

CREATE TABLE ixrifen_therap_district (
    id                    uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid            uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid           uuid,
    created               timestamp NOT NULL DEFAULT localtimestamp,
    changed               timestamp NOT NULL DEFAULT localtimestamp,
    description           text,
    thdrarolio            uuid,
    thdrarolio_rtn        text,
    thdrarolio_documentid uuid,
    thdrarolio_dtn        text,
    thdrarolio_summary    text,
    thtype                uuid,
    thtype_rtn            text,
    thtype_documentid     uuid,
    thtype_dtn            text,
    thtype_summary        text,
    fio                   text,
    pcount                integer,
    district              uuid,
    district_rtn          text,
    district_documentid   uuid,
    district_dtn          text,
    district_summary      text,
    isactive              integer,
    code                  text
);
CREATE INDEX ON ixrifen_therap_district (documentid);

CREATE FUNCTION ixrifen_therap_district_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF ixrifen_therap_district
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'QUAVEVIA', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM ixrifen_therap_district r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION ixrifen_therap_district_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF ixrifen_therap_district
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM ixrifen_therap_district r WHERE r.id = param_rowid), 'QUAVEVIA', 'r');
    RETURN QUERY SELECT * FROM ixrifen_therap_district r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION ixrifen_therap_district_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_thdrarolio uuid DEFAULT NULL, param_thdrarolio_rtn text DEFAULT NULL,
    param_thdrarolio_documentid uuid DEFAULT NULL, param_thdrarolio_dtn text DEFAULT NULL,
    param_thdrarolio_summary text DEFAULT NULL, param_thtype uuid DEFAULT NULL,
    param_thtype_rtn text DEFAULT NULL, param_thtype_documentid uuid DEFAULT NULL,
    param_thtype_dtn text DEFAULT NULL, param_thtype_summary text DEFAULT NULL,
    param_fio text DEFAULT NULL, param_pcount integer DEFAULT NULL,
    param_district uuid DEFAULT NULL, param_district_rtn text DEFAULT NULL,
    param_district_documentid uuid DEFAULT NULL, param_district_dtn text DEFAULT NULL,
    param_district_summary text DEFAULT NULL, param_isactive integer DEFAULT NULL,
    param_code text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'QUAVEVIA', 'w');
    UPDATE ixrifen_therap_district SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           thdrarolio = param_thdrarolio,
           thdrarolio_rtn = param_thdrarolio_rtn,
           thdrarolio_documentid = param_thdrarolio_documentid,
           thdrarolio_dtn = param_thdrarolio_dtn,
           thdrarolio_summary = param_thdrarolio_summary,
           thtype = param_thtype,
           thtype_rtn = param_thtype_rtn,
           thtype_documentid = param_thtype_documentid,
           thtype_dtn = param_thtype_dtn,
           thtype_summary = param_thtype_summary,
           fio = param_fio,
           pcount = param_pcount,
           district = param_district,
           district_rtn = param_district_rtn,
           district_documentid = param_district_documentid,
           district_dtn = param_district_dtn,
           district_summary = param_district_summary,
           isactive = param_isactive,
           code = param_code
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO ixrifen_therap_district (
            id, documentid, created, changed, description, parentrowid, thdrarolio, thdrarolio_rtn,
            thdrarolio_documentid, thdrarolio_dtn, thdrarolio_summary, thtype, thtype_rtn,
            thtype_documentid, thtype_dtn, thtype_summary, fio, pcount, district, district_rtn,
            district_documentid, district_dtn, district_summary, isactive, code)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_thdrarolio, param_thdrarolio_rtn, param_thdrarolio_documentid,
            param_thdrarolio_dtn, param_thdrarolio_summary, param_thtype, param_thtype_rtn,
            param_thtype_documentid, param_thtype_dtn, param_thtype_summary, param_fio,
            param_pcount, param_district, param_district_rtn, param_district_documentid,
            param_district_dtn, param_district_summary, param_isactive, param_code);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_ixrifen_therap_district AS
SELECT r.id AS rowid, 'IXRIFEN_THERAP_DISTRICT'::text AS row_typename,
       r.description AS row_description, r.parentrowid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, r.created, r.changed, r.thdrarolio,
       r.thdrarolio AS thdrarolio_id, r.thdrarolio_documentid,
       r.thdrarolio_summary AS thdrarolio_brief, r.thtype, r.thtype AS thtype_id,
       r.thtype_documentid, r.thtype_summary AS thtype_brief, r.fio, r.pcount,
       r.pcount AS pcount_id, r.district, r.district AS district_id, r.district_documentid,
       r.district_summary AS district_brief, r.isactive, r.isactive AS isactive_id, r.code
  FROM ixrifen_therap_district r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION ixrifen_therap_district_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_ixrifen_therap_district
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('(SELECT v.* FROM v_ixrifen_therap_district v, fd_rights($1, v.documentid, ''QUAVEVIA'') x WHERE x.r AND NOT x.dr) t', param_filter)
        USING param_cursession;
END $$;

CREATE FUNCTION ixrifen_therap_district_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'QUAVEVIA', 'w');
    DELETE FROM ixrifen_therap_district WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- IXRIFEN_WORK_DISTRICT (top level)
-- The districts the organisation serves.
------------------------------------------------------------------------------------------------

CREATE TABLE ixrifen_work_district (
    id                     uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid             uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid            uuid,
    created                timestamp NOT NULL DEFAULT localtimestamp,
    changed                timestamp NOT NULL DEFAULT localtimestamp,
    description            text,
    districtref            uuid,
    districtref_rtn        text,
    districtref_documentid uuid,
    districtref_dtn        text,
    districtref_summary    text
);
CREATE INDEX ON ixrifen_work_district (documentid);

CREATE FUNCTION ixrifen_work_district_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF ixrifen_work_district
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'QUAVEVIA', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM ixrifen_work_district r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION ixrifen_work_district_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF ixrifen_work_district
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM ixrifen_work_district r WHERE r.id = param_rowid), 'QUAVEVIA', 'r');
    RETURN QUERY SELECT * FROM ixrifen_work_district r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION ixrifen_work_district_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_districtref uuid DEFAULT NULL, param_districtref_rtn text DEFAULT NULL,
    param_districtref_documentid uuid DEFAULT NULL, param_districtref_dtn text DEFAULT NULL,
    param_districtref_summary text DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'QUAVEVIA', 'w');
    UPDATE ixrifen_work_district SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           districtref = param_districtref,
           districtref_rtn = param_districtref_rtn,
           districtref_documentid = param_districtref_documentid,
           districtref_dtn = param_districtref_dtn,
           districtref_summary = param_districtref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO ixrifen_work_district (
            id, documentid, created, changed, description, parentrowid, districtref,
            districtref_rtn, districtref_documentid, districtref_dtn, districtref_summary)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_districtref, param_districtref_rtn, param_districtref_documentid,
            param_districtref_dtn, param_districtref_summary);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_ixrifen_work_district AS
SELECT r.id AS rowid, 'IXRIFEN_WORK_DISTRICT'::text AS row_typename,
       r.description AS row_description, r.parentrowid AS row_parentrowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, r.created, r.changed, r.districtref,
       r.districtref AS districtref_id, r.districtref_documentid,
       r.districtref_summary AS districtref_brief
  FROM ixrifen_work_district r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION ixrifen_work_district_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_ixrifen_work_district
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('(SELECT v.* FROM v_ixrifen_work_district v, fd_rights($1, v.documentid, ''QUAVEVIA'') x WHERE x.r AND NOT x.dr) t', param_filter)
        USING param_cursession;
END $$;

CREATE FUNCTION ixrifen_work_district_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'QUAVEVIA', 'w');
    DELETE FROM ixrifen_work_district WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- QUAVEVIA_TREE (a tree, top level)
-- The structure of organisations, a tree of references to QUAVEVIA documents.
------------------------------------------------------------------------------------------------

CREATE TABLE quavevia_tree (
    id                  uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid          uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid         uuid,
    parenttreerowid     uuid REFERENCES quavevia_tree ON DELETE CASCADE,
    created             timestamp NOT NULL DEFAULT localtimestamp,
    changed             timestamp NOT NULL DEFAULT localtimestamp,
    description         text,
    drarolioref         uuid,
    drarolioref_dtn     text,
    drarolioref_summary text
);
CREATE INDEX ON quavevia_tree (documentid);

CREATE FUNCTION quavevia_tree_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT '00000000-0000-0000-0000-000000000000'::uuid,
    param_filter text DEFAULT NULL)
RETURNS SETOF quavevia_tree
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'QUAVEVIA', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM quavevia_tree r
            WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)
                  AND ($3 = ''00000000-0000-0000-0000-000000000000'' OR r.parenttreerowid IS NOT DISTINCT FROM $3)) t', param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION quavevia_tree_getdata(param_cursession uuid, param_rowid uuid)
RETURNS SETOF quavevia_tree
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession,
        (SELECT r.documentid FROM quavevia_tree r WHERE r.id = param_rowid), 'QUAVEVIA', 'r');
    RETURN QUERY SELECT * FROM quavevia_tree r WHERE r.id = param_rowid;
END $$;

CREATE FUNCTION quavevia_tree_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL, param_drarolioref uuid DEFAULT NULL,
    param_drarolioref_dtn text DEFAULT NULL, param_drarolioref_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'QUAVEVIA', 'w');
    UPDATE quavevia_tree SET
           changed = coalesce(param_changed, localtimestamp),
           description = param_description,
           parentrowid = param_parentrowid,
           parenttreerowid = param_parenttreerowid,
           drarolioref = param_drarolioref,
           drarolioref_dtn = param_drarolioref_dtn,
           drarolioref_summary = param_drarolioref_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO quavevia_tree (
            id, documentid, created, changed, description, parentrowid, parenttreerowid,
            drarolioref, drarolioref_dtn, drarolioref_summary)
        VALUES (
            param_rowid, param_documentid, coalesce(param_created, localtimestamp),
            coalesce(param_changed, localtimestamp), param_description, param_parentrowid,
            param_parenttreerowid, param_drarolioref, param_drarolioref_dtn,
            param_drarolioref_summary);
    END IF;
    RETURN true;
END $$;

CREATE VIEW v_quavevia_tree AS
SELECT r.id AS rowid, 'QUAVEVIA_TREE'::text AS row_typename, r.description AS row_description,
       r.parentrowid AS row_parentrowid, r.parenttreerowid AS row_parenttreerowid, d.documentid,
       d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, r.created, r.changed, r.drarolioref,
       r.drarolioref AS drarolioref_id, r.drarolioref_summary AS drarolioref_brief
  FROM quavevia_tree r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION quavevia_tree_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_quavevia_tree
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('(SELECT v.* FROM v_quavevia_tree v, fd_rights($1, v.documentid, ''QUAVEVIA'') x WHERE x.r AND NOT x.dr) t', param_filter)
        USING param_cursession;
END $$;

CREATE FUNCTION quavevia_tree_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'QUAVEVIA', 'w');
    DELETE FROM quavevia_tree WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- viewIXRIFEN_WORK_DISTRICT: the view of the part IXRIFEN_WORK_DISTRICT (GetPartView), one line per
-- served district of the organisations the session may read, as viewQUAVEVIA
-- (41_quavevia_journal.sql) gives the QUAVEVIA rows: lower-case columns inside for the client's
-- filter, the journal's column names outside; DistrictRef is the text shown for the district,
-- DistrictRef_ID its id.
------------------------------------------------------------------------------------------------

CREATE FUNCTION fd_ixrifen_work_district_view_sql(p_filter text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$
    SELECT fd_filter_sql(
        '(SELECT v.* FROM (
            SELECT w.id AS rowid, ''IXRIFEN_WORK_DISTRICT''::text AS row_typename,
                   coalesce(w.description, w.districtref_summary, dd.name) AS row_description,
                   w.created, w.changed,
                   d.documentid, d.typename AS document_typename, d.name AS document_name,
                   d.description AS document_description, d.statusid AS document_statusid,
                   NULL::text AS document_statusname,
                   d.created AS document_created, d.changed AS document_changed,
                   d.archived AS document_archived, d.locksessionid AS document_locksessionid,
                   d.lockuserid AS document_lockuserid, lu.login AS document_lockusername,
                   coalesce(w.districtref_summary, dd.name) AS districtref,
                   w.districtref AS districtref_id
              FROM ixrifen_work_district w
              JOIN fd_document d ON d.documentid = w.documentid
              LEFT JOIN users lu ON lu.id = d.lockuserid
              LEFT JOIN ixrifen_district_dict dd ON dd.id = w.districtref) v,
           fd_rights($1, v.documentid, ''QUAVEVIA'') x
          WHERE x.r AND NOT x.dr) t', p_filter)
$$;

CREATE FUNCTION viewixrifen_work_district(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "DistrictRef" text, "DistrictRef_ID" uuid)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_ixrifen_work_district_view_sql(param_filter) || ' ORDER BY t.districtref'
        USING param_cursession;
END $$;

CREATE FUNCTION viewixrifen_work_district_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_ixrifen_work_district_view_sql(param_filter) || ') q'
        USING param_cursession;
END $$;

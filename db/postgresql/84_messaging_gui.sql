-- ZalveVel: what the messaging GUIs read besides 72_messaging.sql, in the shape of
-- 40_dictionaries.sql and with its shared helpers (fd_dict_document_save, fd_dict_acl_entry; fd_rpt_*):
-- * STDCryptoProvider: the default crypto provider, one row of its part
--   STDCryptoProvider (Name, LibRef: a row of FDLIBs, Note);
-- * STDMessageDict (its BLL object written beside its GUI object BELLERIA.GUI.Win.Objects.STDMessageDict): the message types, part STDMessageDictType
--   (Sequence, Name);
-- * the sources of the GUI journals of the mails (journal_viewSTDMail_Info__GENERATED)
--   and of the SMTP servers (journal_viewSTD_SMTPServerMain__GENERATED): the data
--   provider calls FDGetView <source>(param_cursession, param_filter) and FDGetViewInfo
--   <source>_info(param_cursession, param_filter), as for viewRALDEVIK_INFO (22_raldevik_journals.sql).
-- A row reference is stored as <name>, _rtn, _documentid, _dtn, _summary, as the BLL fields send and
-- read it. Enumerations: Boolean -1 yes, 0 no.

------------------------------------------------------------------------------------------------
-- STDCryptoProvider
------------------------------------------------------------------------------------------------

CREATE FUNCTION stdcryptoproviderid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDCryptoProvider', param_filter)
$$;

CREATE FUNCTION stdcryptoproviderid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDCryptoProvider', param_documentid)
$$;

CREATE FUNCTION stdcryptoproviderid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDCryptoProvider') x
$$;

CREATE FUNCTION stdcryptoproviderid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdcryptoproviderid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDCryptoProvider')
$$;

CREATE FUNCTION stdcryptoproviderid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDCryptoProvider', param_lockmode)
$$;

CREATE FUNCTION stdcryptoproviderid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDCryptoProvider')
$$;

CREATE FUNCTION stdcryptoproviderid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDCryptoProvider')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdcryptoproviderid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDCryptoProvider', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

CREATE TABLE stdcryptoprovider (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    name text,
    libref uuid,
    libref_rtn text,
    libref_documentid uuid,
    libref_dtn text,
    libref_summary text,
    note text
);
CREATE INDEX ON stdcryptoprovider (documentid);

-- Rows of the part STDCryptoProvider: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdcryptoprovider AS
SELECT r.id AS rowid, 'STDCryptoProvider'::text AS row_typename, r.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.name, r.libref_summary AS libref, r.libref AS libref_id, r.note
  FROM stdcryptoprovider r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdcryptoprovider_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdcryptoprovider
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdcryptoprovider', param_filter);
END $$;

CREATE FUNCTION stdcryptoprovider_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "Name" text, "LibRef" uuid, "LibRef_RTN" text, "LibRef_DocumentID" uuid, "LibRef_DTN" text, "LibRef_Summary" text, "Note" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDCryptoProvider', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.name, r.libref, r.libref_rtn, r.libref_documentid, r.libref_dtn, r.libref_summary, r.note FROM stdcryptoprovider r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdcryptoprovider_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_libref uuid DEFAULT NULL,
    param_libref_rtn text DEFAULT NULL,
    param_libref_documentid uuid DEFAULT NULL,
    param_libref_dtn text DEFAULT NULL,
    param_libref_summary text DEFAULT NULL,
    param_note text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDCryptoProvider', 'w');
    UPDATE stdcryptoprovider
       SET changed = coalesce(param_changed, localtimestamp),
           name = param_name,
           libref = param_libref,
           libref_rtn = param_libref_rtn,
           libref_documentid = param_libref_documentid,
           libref_dtn = param_libref_dtn,
           libref_summary = param_libref_summary,
           note = param_note
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdcryptoprovider (id, documentid, created, changed, name, libref, libref_rtn, libref_documentid, libref_dtn, libref_summary, note)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_libref, param_libref_rtn, param_libref_documentid, param_libref_dtn, param_libref_summary, param_note);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdcryptoprovider_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDCryptoProvider', 'w');
    DELETE FROM stdcryptoprovider WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- STDMessageDict
------------------------------------------------------------------------------------------------

CREATE FUNCTION stdmessagedictid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDMessageDict', param_filter)
$$;

CREATE FUNCTION stdmessagedictid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDMessageDict', param_documentid)
$$;

CREATE FUNCTION stdmessagedictid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDMessageDict') x
$$;

CREATE FUNCTION stdmessagedictid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdmessagedictid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDMessageDict')
$$;

CREATE FUNCTION stdmessagedictid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDMessageDict', param_lockmode)
$$;

CREATE FUNCTION stdmessagedictid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDMessageDict')
$$;

CREATE FUNCTION stdmessagedictid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDMessageDict')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdmessagedictid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDMessageDict', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

CREATE TABLE stdmessagedicttype (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    sequence integer,
    name text
);
CREATE INDEX ON stdmessagedicttype (documentid);

-- Rows of the part STDMessageDictType: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdmessagedicttype AS
SELECT r.id AS rowid, 'STDMessageDictType'::text AS row_typename, r.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.sequence, r.name
  FROM stdmessagedicttype r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdmessagedicttype_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdmessagedicttype
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdmessagedicttype', param_filter);
END $$;

CREATE FUNCTION stdmessagedicttype_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "Sequence" integer, "Name" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMessageDict', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.sequence, r.name FROM stdmessagedicttype r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdmessagedicttype_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMessageDict', 'w');
    UPDATE stdmessagedicttype
       SET changed = coalesce(param_changed, localtimestamp),
           sequence = param_sequence,
           name = param_name
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdmessagedicttype (id, documentid, created, changed, sequence, name)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_name);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdmessagedicttype_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDMessageDict', 'w');
    DELETE FROM stdmessagedicttype WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- The journal sources
------------------------------------------------------------------------------------------------

-- The rows of one part ($3, a row view of the part) of the documents of one type ($2) that the
-- session ($1) may read, with the system columns of a row view (as v_fd_generated_journal of
-- 80_generated_journals.sql) and the client's filter.
CREATE FUNCTION fd_part_journal_sql(p_view text, p_filter text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$
    SELECT fd_filter_sql(
        '(SELECT g.rowid AS row_id_, g.document_statusid AS d_statusid_, g.document_statusname AS d_statusname_,
                 g.document_created AS d_created_, g.document_changed AS d_changed_,
                 g.document_archived AS d_archived_, g.document_locksessionid AS d_locksessionid_,
                 g.document_lockuserid AS d_lockuserid_, g.document_lockusername AS d_lockusername_, r.*
            FROM ' || p_view || ' r JOIN v_fd_generated_journal g ON g.documentid = r.documentid,
                 fd_rights($1, r.documentid, $2) x
           WHERE g.document_typename = $2 AND x.r AND NOT x.dr) t', p_filter)
$$;

-- The mails (viewSTDMail_Info): the columns of journal_viewSTDMail_Info__GENERATED; the yes/no
-- columns as their names, with their values in <column>_ID.
CREATE VIEW v_viewstdmail_info AS
SELECT r.id AS rowid, 'STDMail_Info'::text AS row_typename, r.subject AS row_description,
       r.created, r.changed, r.documentid, 'STDMail'::text AS document_typename,
       r.thefromname, r.sentdt, r.thebody, r.subject,
       fd_enum_name('Boolean', r.sended) AS sended,
       r.sended AS sended_id,
       fd_enum_name('Boolean', r.isdelete) AS isdelete,
       r.isdelete AS isdelete_id,
       r.createddt, r.smtpserver_summary AS smtpserver, r.smtpserver AS smtpserver_id,
       fd_enum_name('Boolean', r.ishtml) AS ishtml,
       r.ishtml AS ishtml_id
  FROM stdmail_info r;

CREATE FUNCTION viewstdmail_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "TheFromName" text, "SentDT" timestamp, "TheBody" text, "Subject" text,
               "Sended" text, "Sended_ID" integer, "IsDelete" text, "IsDelete_ID" integer,
               "CreatedDT" timestamp, "SMTPServer" text, "SMTPServer_ID" uuid,
               "IsHTML" text, "IsHTML_ID" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT t.rowid, t.row_typename, t.row_description, t.created, t.changed,
               t.documentid, t.document_typename, NULL::text, NULL::text, t.d_statusid_, t.d_statusname_,
               t.d_created_, t.d_changed_, t.d_archived_, t.d_locksessionid_, t.d_lockuserid_,
               t.d_lockusername_, t.thefromname, t.sentdt, t.thebody, t.subject, t.sended, t.sended_id,
               t.isdelete, t.isdelete_id, t.createddt, t.smtpserver, t.smtpserver_id, t.ishtml, t.ishtml_id
          FROM (' || fd_part_journal_sql('v_viewstdmail_info', param_filter) || ') t ORDER BY t.createddt DESC NULLS LAST'
        USING param_cursession, 'STDMail';
END $$;

CREATE FUNCTION viewstdmail_info_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(t.changed, t.d_changed_)) FROM ('
        || fd_part_journal_sql('v_viewstdmail_info', param_filter) || ') t'
        USING param_cursession, 'STDMail';
END $$;

-- The SMTP servers (viewSTD_SMTPServerMain): the columns of
-- journal_viewSTD_SMTPServerMain__GENERATED, from the rows of 23_approval.sql.
CREATE VIEW v_viewstd_smtpservermain AS
SELECT r.id AS rowid, 'STD_SMTPServerMain'::text AS row_typename, r.smtpserver AS row_description,
       r.created, r.changed, r.documentid, 'STDSMTPServer'::text AS document_typename,
       r.smtpservermailfrom, r.smtpserverpassword, r.smtpport, r.email, r.smtpserver, r.smtpserverlogin,
       fd_enum_name('Boolean', r.isactive) AS isactive,
       r.isactive AS isactive_id,
       fd_enum_name('Boolean', r.isssl) AS isssl,
       r.isssl AS isssl_id
  FROM std_smtpservermain r;

CREATE FUNCTION viewstd_smtpservermain(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "SMTPServerMailFrom" text, "SMTPServerPassword" text, "SMTPPort" integer, "EMail" text,
               "SMTPServer" text, "SMTPServerLogin" text, "IsActive" text, "IsActive_ID" integer,
               "IsSSL" text, "IsSSL_ID" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT t.rowid, t.row_typename, t.row_description, t.created, t.changed,
               t.documentid, t.document_typename, NULL::text, NULL::text, t.d_statusid_, t.d_statusname_,
               t.d_created_, t.d_changed_, t.d_archived_, t.d_locksessionid_, t.d_lockuserid_,
               t.d_lockusername_, t.smtpservermailfrom, t.smtpserverpassword, t.smtpport, t.email,
               t.smtpserver, t.smtpserverlogin, t.isactive, t.isactive_id, t.isssl, t.isssl_id
          FROM (' || fd_part_journal_sql('v_viewstd_smtpservermain', param_filter) || ') t'
        USING param_cursession, 'STDSMTPServer';
END $$;

CREATE FUNCTION viewstd_smtpservermain_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(t.changed, t.d_changed_)) FROM ('
        || fd_part_journal_sql('v_viewstd_smtpservermain', param_filter) || ') t'
        USING param_cursession, 'STDSMTPServer';
END $$;

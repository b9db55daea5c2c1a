-- ZalveVel: what the approval path of the RALDEVIK reports reads besides the report itself
-- (IXRIFEN.Report.StatusCheck on every status change, IXRIFEN.GUI.Report.Approver's actions):
-- the SMTP server settings (document type STDSMTPServer, part STD_SMTPServerMain) through which
-- the status mails of the path go out (BELLERIA.BLL.Common.Mail.MailHelper opens the settings
-- dictionary, <Type>ID_DefView, _GetData and <Part>_GetRows, and sends through the active row with
-- BELLERIA.Common.Mailer); the row view <Part>_DefView (CURSESSION, FILTER) serves pickers and
-- filters. The statuses and their rights are in 90_seed.sql; the settings row, the second
-- approver and the templates' approver chain are seeded in 94_seed_approval.sql.
-- Enumerations (IsActive, IsSSL) are the BLL enumBoolean: -1 yes, 0 no.

CREATE TABLE std_smtpservermain (
    id                 uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid         uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created            timestamp NOT NULL DEFAULT localtimestamp,
    changed            timestamp NOT NULL DEFAULT localtimestamp,
    isactive           integer NOT NULL DEFAULT 0,
    smtpserver         text,
    smtpserverlogin    text,
    smtpserverpassword text,
    smtpservermailfrom text,
    smtpport           integer,
    isssl              integer NOT NULL DEFAULT 0,
    email              text
);
CREATE INDEX ON std_smtpservermain (documentid);

-- The documents of the type
CREATE FUNCTION stdsmtpserverid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDSMTPServer', param_filter)
$$;

CREATE FUNCTION stdsmtpserverid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDSMTPServer', param_documentid)
$$;

CREATE FUNCTION stdsmtpserverid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDSMTPServer') x
$$;

-- The rows of the part: every settings row (the row view), lower-case columns because the
-- client's FILTER names them without quotes; the enumerations also as <name>_id, as journal
-- filters name enumeration columns.
CREATE VIEW v_std_smtpservermain AS
SELECT r.id AS rowid, 'STD_SMTPServerMain'::text AS row_typename, r.smtpserver AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.isactive, r.isactive AS isactive_id, r.smtpserver, r.smtpserverlogin,
       r.smtpserverpassword, r.smtpservermailfrom, r.smtpport, r.isssl, r.isssl AS isssl_id, r.email
  FROM std_smtpservermain r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION std_smtpservermain_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_std_smtpservermain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_std_smtpservermain', param_filter);
END $$;

-- The rows of one document, named as the BLL fields.
CREATE FUNCTION std_smtpservermain_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp,
               "IsActive" integer, "SMTPServer" text, "SMTPServerLogin" text,
               "SMTPServerPassword" text, "SMTPServerMailFrom" text, "SMTPPort" integer,
               "IsSSL" integer, "EMail" text)
LANGUAGE plpgsql AS $$
DECLARE
    rights record;
BEGIN
    rights := fd_rights(param_cursession, param_documentid, 'STDSMTPServer');
    IF NOT rights.r OR rights.dr THEN
        RAISE EXCEPTION 'No read permission:3';
    END IF;
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.isactive, r.smtpserver, r.smtpserverlogin,
                 r.smtpserverpassword, r.smtpservermailfrom, r.smtpport, r.isssl, r.email
            FROM std_smtpservermain r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

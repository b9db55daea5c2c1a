-- ZalveVel: seed of the approval path (23_approval.sql).
-- * The SMTP server the status mails go out through: one active STD_SMTPServerMain row pointing at
--   the local SMTP sink (db/smtp_sink.py). Host and port are settings: the server parameters
--   zalvevel.smtp_host / zalvevel.smtp_port when given (e.g. PGOPTIONS='-c zalvevel.smtp_port=2526'
--   for db/create.sh), else 127.0.0.1 and 2525, the sink's own defaults (ZALVEVEL_SMTP_HOST,
--   ZALVEVEL_SMTP_PORT).
-- * A second approver of the ZalveVel role (90_seed.sql): login "approver", password "approver",
--   with its account, so that a report's approver chain (RALDEVIK_Approver: admin, then approver)
--   hands the report on and refuses a move by an account that is not the current approver.
-- * That chain on every active report template (PRIVONEX, 91_seed_reports.sql) that has none yet
--   (PRIVONEX_APPROVER: 1 admin, 2 approver): a report made from the template copies it
--   (JSONReportBuilder), the first approver becoming the report's current one.

DO $$
DECLARE
    doc_types uuid; doc_role uuid; doc_users uuid; doc_accounts uuid; doc_smtp uuid;
    user_approver uuid; acc_admin uuid; acc_approver uuid;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_role FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel';
    SELECT documentid INTO doc_users FROM fd_document WHERE typename = 'FDUsers' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_accounts FROM fd_document WHERE typename = 'STDAccount' ORDER BY created LIMIT 1;

    -- The settings type, a dictionary (every logged-in user reads it, so every approver's mail
    -- finds its server), with its one part
    INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary)
    VALUES (doc_types, 'STDSMTPServer', 'SMTP серверы', -1, -1)
    ON CONFLICT (name) DO NOTHING;
    INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
    SELECT doc_types, t.id, 'STD_SMTPServerMain', 1, 'STD_SMTPServerMain_DefView'
      FROM typelist t
     WHERE t.name = 'STDSMTPServer'
       AND NOT EXISTS (SELECT 1 FROM partlist p WHERE p.parentrowid = t.id AND p.name = 'STD_SMTPServerMain');
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT doc_role, t.id, -1, -1, 0, 0, 0 FROM typelist t WHERE t.name = 'STDSMTPServer';

    INSERT INTO fd_document (typename, name) VALUES ('STDSMTPServer', 'Почтовый сервер')
    RETURNING documentid INTO doc_smtp;
    INSERT INTO std_smtpservermain (documentid, isactive, smtpserver, smtpserverlogin, smtpserverpassword,
                                    smtpservermailfrom, smtpport, isssl, email)
    VALUES (doc_smtp, -1,
            coalesce(nullif(current_setting('zalvevel.smtp_host', true), ''), '127.0.0.1'),
            '', '', 'zalvevel@localhost',
            coalesce(nullif(current_setting('zalvevel.smtp_port', true), ''), '2525')::integer,
            0, 'zalvevel@localhost');

    -- The second approver: login, account, member of the role
    INSERT INTO users (documentid, login, password)
    VALUES (doc_users, 'approver', crypt('approver', gen_salt('bf'))) RETURNING id INTO user_approver;
    INSERT INTO stdacc_account (documentid, login, personsurname, isactive)
    VALUES (doc_accounts, user_approver, 'Согласующий', -1) RETURNING id INTO acc_approver;
    INSERT INTO fdrolemembers (documentid, sequence, theuser) VALUES (doc_role, 2, acc_approver);

    -- The approver chain of the templates
    SELECT a.id INTO acc_admin FROM stdacc_account a JOIN users u ON u.id = a.login WHERE u.login = 'admin';
    INSERT INTO privonex_approver (documentid, description, sequence, approverref, approverref_rtn,
                                   approverref_documentid, approverref_dtn, approverref_summary,
                                   isresetapprover, isbackdrarolio)
    SELECT p.documentid, v.row_description, c.seq, c.acc, 'STDAcc_Account', v.documentid, 'STDAccount',
           v.row_description, 0, 0
      FROM privonex p
     CROSS JOIN (VALUES (1, acc_admin), (2, acc_approver)) AS c(seq, acc)
      JOIN v_stdacc_account v ON v.rowid = c.acc
     WHERE p.isactive = -1
       AND NOT EXISTS (SELECT 1 FROM privonex_approver x WHERE x.documentid = p.documentid);
END $$;

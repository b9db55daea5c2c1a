-- ZalveVel: seed of the sets of document states (78_status.sql): the type FDSTATUS and its parts in
-- the type list, the ZalveVel role's rights on it, and one set, the states of a report (RALDEVIK):
-- each state's id is the status id that RALDEVIK's Document.cs names, its code the one its journals'
-- aliases carry, and its next states those the approval actions change it to.
DO $$
DECLARE
    doc       constant uuid := 'a3c1e7d2-5b84-4f0e-9d36-2e7f1c9b0a54';  -- the FDSTATUS document
    doc_types uuid;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary)
    VALUES (doc_types, 'FDSTATUS', 'Состояния документа', -1, 0);
    INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
    SELECT doc_types, t.id, p.name, 1, p.defview
      FROM (VALUES ('FDSTATUS', 'FDSTATUS_DefView'), ('FDSTATUS_STEP', NULL)) AS p(name, defview)
      JOIN typelist t ON t.name = 'FDSTATUS';
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT r.documentid, t.id, -1, -1, -1, 0, 0
      FROM fd_document r, typelist t
     WHERE r.typename = 'FDRoles' AND r.name = 'ZalveVel' AND t.name = 'FDSTATUS';

    INSERT INTO fd_document (documentid, typename, name, description) VALUES (doc, 'FDSTATUS', 'RALDEVIK', 'Состояния отчёта');
    INSERT INTO fdstatus (id, documentid, sequence, statusname, isstartup, isend, codename) VALUES
        ('5ee359a6-8cc4-496a-a2e3-8eb708260949', doc, 1, 'Черновик',    -1,  0, 'CHERNOVIK'),
        ('672f159b-8939-4247-99db-bec5f0afa266', doc, 2, 'Утверждение',  0,  0, 'Utverzhdenie'),
        ('08012f12-e0ca-4caf-a8ba-fd5d93902d17', doc, 3, 'Доработка',    0,  0, 'Dorabotka'),
        ('d01e3cc9-fe39-45ad-b454-b29351063e9f', doc, 4, 'Утверждён',    0, -1, 'Utverzhdyon'),
        ('fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e', doc, 5, 'Отказ',        0, -1, 'Otkaz');
    INSERT INTO fdstatus_step (documentid, parentrowid, nextstatus, nextstatus_rtn, nextstatus_documentid,
                               nextstatus_dtn, nextstatus_summary)
    SELECT doc, s.id, n.id, 'FDSTATUS', doc, 'FDSTATUS', n.statusname
      FROM (VALUES ('CHERNOVIK', 'Utverzhdenie'), ('Utverzhdenie', 'Utverzhdyon'), ('Utverzhdenie', 'Dorabotka'),
                   ('Utverzhdenie', 'Otkaz'), ('Dorabotka', 'Utverzhdenie')) AS v(code, nextcode)
      JOIN fdstatus s ON s.documentid = doc AND s.codename = v.code
      JOIN fdstatus n ON n.documentid = doc AND n.codename = v.nextcode;
END $$;

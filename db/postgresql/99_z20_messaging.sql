-- ZalveVel: seed of the messaging and scheduling document types (72_messaging.sql).
-- * STDSMTPServer: the type, its part and its row (the server of the approval mail) are seeded in
--   94_seed_approval.sql; the ZalveVel role (the administrator's) also deletes it here.

UPDATE fdroledocuments rd
   SET allowdelete = -1
  FROM typelist t, fd_document r
 WHERE rd.thedocument = t.id AND t.name = 'STDSMTPServer'
   AND rd.documentid = r.documentid AND r.typename = 'FDRoles' AND r.name = 'ZalveVel';

DO $$
DECLARE
    doc_types uuid;
    doc_role  uuid;
    doc       uuid;
    d         record;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_role FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel';

    -- The types (name, caption, a dictionary or not) and their parts (part, caption, type of the
    -- part, as in 93_seed_dictionaries.sql)
    FOR d IN SELECT * FROM (VALUES
        ('STDSheduleType', 'Типы расписаний', -1, 'STDScheduleTypeMain', 1)
        ) AS v(typename, caption, isdictionary, part, parttype)
    LOOP
        INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary)
        VALUES (doc_types, d.typename, d.caption, -1, d.isdictionary)
        ON CONFLICT (name) DO NOTHING;
        INSERT INTO partlist (documentid, parentrowid, name, caption, parttype, defview)
        SELECT doc_types, t.id, d.part, d.caption, d.parttype, d.part || '_DefView'
          FROM typelist t
         WHERE t.name = d.typename
           AND NOT EXISTS (SELECT 1 FROM partlist p WHERE p.parentrowid = t.id AND p.name = d.part);
        -- The role (the administrator's) reads, writes and deletes it
        INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                     allowstatuschange, allowaccesscontrollist)
        SELECT doc_role, t.id, -1, -1, -1, 0, 0 FROM typelist t
         WHERE t.name = d.typename
           AND NOT EXISTS (SELECT 1 FROM fdroledocuments x WHERE x.documentid = doc_role AND x.thedocument = t.id);
    END LOOP;

    -- The schedule types
    INSERT INTO fd_document (typename, name) VALUES ('STDSheduleType', 'Типы расписаний') RETURNING documentid INTO doc;
    INSERT INTO stdscheduletypemain (documentid, scheduletypename, scheduletypecode, scheduletypenote)
    VALUES (doc, 'Ежедневно', 'DAY', NULL), (doc, 'Еженедельно', 'WEEK', NULL), (doc, 'Ежемесячно', 'MONTH', NULL);
END $$;

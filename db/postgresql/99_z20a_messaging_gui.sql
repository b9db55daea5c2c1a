-- ZalveVel: seed of the types of 84_messaging_gui.sql: STDCryptoProvider and STDMessageDict in the type
-- list with their parts, the rights of the ZalveVel role (the administrator's) on them, and one document
-- of each: the default crypto provider, and the message types. The mails and the SMTP server that the
-- journals of 84_messaging_gui.sql list are those of 99_z20_messaging.sql and 94_seed_approval.sql.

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
    -- part, as in 99_z20_messaging.sql)
    FOR d IN SELECT * FROM (VALUES
        ('STDCryptoProvider', 'Крипто-провайдер', -1, 'STDCryptoProvider',  1),
        ('STDMessageDict',    'Типы сообщений',   -1, 'STDMessageDictType', 1)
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

    -- The default crypto provider (no library chosen yet)
    INSERT INTO fd_document (typename, name) VALUES ('STDCryptoProvider', 'Крипто-провайдер') RETURNING documentid INTO doc;
    INSERT INTO stdcryptoprovider (documentid, name, note)
    VALUES (doc, 'Крипто-провайдер по умолчанию', NULL);

    -- The message types
    INSERT INTO fd_document (typename, name) VALUES ('STDMessageDict', 'Типы сообщений') RETURNING documentid INTO doc;
    INSERT INTO stdmessagedicttype (documentid, sequence, name)
    VALUES (doc, 1, 'Уведомление'), (doc, 2, 'Предупреждение');
END $$;

-- ZalveVel: seed of persons, legal entities and divisions (82_person_legal_entity.sql): their types
-- and parts in the type list, the rights of the ZalveVel role (the seeded administrator's) on them,
-- two persons and a legal entity with its staff schedule: one division holding the seeded position.

DO $$
DECLARE
    doc_types uuid;
    doc_role  uuid;
    doc       uuid;
    divs      uuid;
    pos       record;
    d         record;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_role FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel';

    FOR d IN SELECT * FROM (VALUES
        ('STDPerson', 'Физические лица', ARRAY['STDPersonMain', 'STDPersonPassport',
            'STDPersonPassportRegistration', 'STDPersonPassportMeritalStatus',
            'STDPersonPassportPassportChildren', 'STDPersonPassportOthers', 'STDPersonPassportImage',
            'STDPersonPhones', 'STDPersonEMails', 'STDPersonDocuments', 'STDPersonDocumentImages']),
        ('STDLegalEntity', 'Юридические лица', ARRAY['STDLegalEntityMain', 'STDEntityLeaderShip',
            'STDLegalEntityOfficialAddress', 'STDLegalEntityAddress']),
        ('STDDivisions', 'Штатное расписание', ARRAY['STDivisionMain', 'STDDivision', 'STDDivisonEmployees'])
        ) AS v(typename, caption, parts)
    LOOP
        INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary)
        VALUES (doc_types, d.typename, d.caption, -1, 0)
        ON CONFLICT (name) DO NOTHING;
        INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
        SELECT doc_types, t.id, p, 1, p || '_DefView'
          FROM typelist t, unnest(d.parts) AS p
         WHERE t.name = d.typename
           AND NOT EXISTS (SELECT 1 FROM partlist x WHERE x.parentrowid = t.id AND x.name = p);
        INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                     allowstatuschange, allowaccesscontrollist)
        SELECT doc_role, t.id, -1, -1, -1, 0, 0 FROM typelist t WHERE t.name = d.typename
           AND NOT EXISTS (SELECT 1 FROM fdroledocuments x WHERE x.documentid = doc_role AND x.thedocument = t.id);
    END LOOP;

    -- Two persons
    INSERT INTO fd_document (typename, name, description) VALUES ('STDPerson', 'Иванов Иван Иванович', 'Иванов Иван Иванович')
        RETURNING documentid INTO doc;
    INSERT INTO stdpersonmain (documentid, surname, name, middlename, email, birthday, gender, phonenumber)
    VALUES (doc, 'Иванов', 'Иван', 'Иванович', 'ivanov@example.org', '1980-05-12', 1, '+7 900 000-00-01');
    INSERT INTO fd_document (typename, name, description) VALUES ('STDPerson', 'Петрова Анна Сергеевна', 'Петрова Анна Сергеевна')
        RETURNING documentid INTO doc;
    INSERT INTO stdpersonmain (documentid, surname, name, middlename, email, birthday, gender, phonenumber)
    VALUES (doc, 'Петрова', 'Анна', 'Сергеевна', 'petrova@example.org', '1985-09-03', -1, '+7 900 000-00-02');

    -- A legal entity
    INSERT INTO fd_document (typename, name, description) VALUES ('STDLegalEntity', 'ООО "Ромашка"', 'ООО "Ромашка"')
        RETURNING documentid INTO doc;
    INSERT INTO stdlegalentitymain (documentid, entityfullname, entityshortname, entityofficialaddress,
                                    entityaddress, entityinn, entitykpp, entityokpo, entitychief, entityaccount)
    VALUES (doc, 'Общество с ограниченной ответственностью "Ромашка"', 'ООО "Ромашка"',
            'г. Москва, ул. Ленина, д. 1', 'г. Москва, ул. Ленина, д. 1', '7701000001', '770101001', '00000001',
            'Иванов И. И.', 'Петрова А. С.');

    -- Its staff schedule: one division holding the seeded chief physician's position, and the legal
    -- entity's reference to it
    SELECT p.id, p.documentid, p.name INTO pos FROM fdposition p WHERE p.positioncode = '01';
    INSERT INTO fd_document (typename, name, description) VALUES ('STDDivisions', 'Штатное расписание ООО "Ромашка"', 'Штатное расписание ООО "Ромашка"')
        RETURNING documentid INTO divs;
    INSERT INTO stdivisionmain (documentid, divisionname, divisionsentityref, divisionsentityref_dtn, divisionsentityref_summary)
    VALUES (divs, 'Штатное расписание', doc, 'STDLegalEntity', 'ООО "Ромашка"');
    INSERT INTO stddivision (documentid, name, code, positionref, positionref_rtn, positionref_documentid,
                             positionref_dtn, positionref_summary, accountamount)
    VALUES (divs, 'Администрация', 'ADM', pos.id, 'FDPosition', pos.documentid, 'STDPosition', pos.name, 1);
    UPDATE stdlegalentitymain
       SET entitydivision = divs, entitydivision_dtn = 'STDDivisions', entitydivision_summary = 'Штатное расписание'
     WHERE documentid = doc;
END $$;

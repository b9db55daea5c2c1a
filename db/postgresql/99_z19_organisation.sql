-- ZalveVel: seed of the organisation dictionaries (71_organisation.sql): their types and parts in
-- the type list, the rights of the ZalveVel role (the seeded administrator's) on them, and one or
-- two documents of each.

DO $$
DECLARE
    doc_types uuid;
    doc_role  uuid;
    doc       uuid;
    grp       uuid;
    acc       record;
    d         record;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_role FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel';

    FOR d IN SELECT * FROM (VALUES
        ('STDCountry', 'Страны', ARRAY['Country']),
        ('STDPosition', 'Должности', ARRAY['FDPosition']),
        ('STDAccountGroup', 'Группы учётных записей', ARRAY['STDAccountGroup', 'STDAccountGroupItems'])
        ) AS v(typename, caption, parts)
    LOOP
        INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary)
        VALUES (doc_types, d.typename, d.caption, -1, -1)
        ON CONFLICT (name) DO NOTHING;
        INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
        SELECT doc_types, t.id, p, 1, p || '_DefView'
          FROM typelist t, unnest(d.parts) AS p
         WHERE t.name = d.typename
           AND NOT EXISTS (SELECT 1 FROM partlist x WHERE x.parentrowid = t.id AND x.name = p);
        INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                     allowstatuschange, allowaccesscontrollist)
        SELECT doc_role, t.id, -1, -1, -1, 0, 0 FROM typelist t WHERE t.name = d.typename;
    END LOOP;

    -- Countries
    INSERT INTO fd_document (typename, name, description) VALUES ('STDCountry', 'Страны', 'Страны')
        RETURNING documentid INTO doc;
    INSERT INTO country (documentid, name, countrycode) VALUES (doc, 'Россия', 643), (doc, 'Казахстан', 398);

    -- Positions
    INSERT INTO fd_document (typename, name, description) VALUES ('STDPosition', 'Должности', 'Должности')
        RETURNING documentid INTO doc;
    INSERT INTO fdposition (documentid, name, positioncode) VALUES (doc, 'Главный врач', '01'), (doc, 'Экономист', '02');

    -- The accounts: the role reads, writes and deletes them
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT doc_role, t.id, -1, -1, -1, 0, 0 FROM typelist t WHERE t.name = 'STDAccount'
       AND NOT EXISTS (SELECT 1 FROM fdroledocuments x WHERE x.documentid = doc_role AND x.thedocument = t.id);

    -- A group of accounts with the administrator's account as its head and its one member
    SELECT a.id, a.documentid, a.personsurname INTO acc FROM stdacc_account a ORDER BY a.created LIMIT 1;
    INSERT INTO fd_document (typename, name, description) VALUES ('STDAccountGroup', 'Администраторы', 'Администраторы')
        RETURNING documentid INTO doc;
    INSERT INTO stdaccountgroup (documentid, name, groupcode, stdaccountref, stdaccountref_rtn,
                                 stdaccountref_documentid, stdaccountref_dtn, stdaccountref_summary)
    VALUES (doc, 'Администраторы', 'ADM', acc.id, 'STDAcc_Account', acc.documentid, 'STDAccount', acc.personsurname)
        RETURNING id INTO grp;
    INSERT INTO stdaccountgroupitems (documentid, parentrowid, stdaccountref, stdaccountref_rtn,
                                      stdaccountref_documentid, stdaccountref_dtn, stdaccountref_summary, isactive)
    VALUES (doc, grp, acc.id, 'STDAcc_Account', acc.documentid, 'STDAccount', acc.personsurname, -1);
END $$;

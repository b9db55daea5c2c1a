-- ZalveVel: seed of SELROTRO (43_selrotro.sql) and GALNEVO (44_galnevo.sql): the types and their
-- parts in the type list (PartType is a RowStyle: 0 row, 1 collection), the rights of the role
-- ZalveVel (90_seed.sql) on them, one SELROTRO document with the normative indicators that
-- BRARELOR's norms pick from (their numbers taken in SELROTRO's numerator), and the one (empty)
-- GALNEVO document that "Экспорт в МедСтат" opens.

DO $$
DECLARE
    doc_types uuid; doc_role uuid; doc uuid; r uuid;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_role FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel';

    INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary)
    VALUES (doc_types, 'SELROTRO', 'Справочник: ''Нормативные показатели''', -1, -1),
           (doc_types, 'GALNEVO', 'Экспорт в МедСтат', -1, -1)
    ON CONFLICT (name) DO NOTHING;
    INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
    SELECT doc_types, t.id, p.name, 1, p.name || '_DefView'
      FROM (VALUES ('SELROTRO', 'SELROTRO'), ('SELROTRO', 'SELROTRO_PERIOD'),
                   ('GALNEVO', 'GALNEVO'), ('GALNEVO', 'IXRIFEN_EXPORT_REPORTS'),
                   ('GALNEVO', 'IXRIFEN_EXPORT_TABLES'), ('GALNEVO', 'IXRIFEN_EXPORT_ROWS'),
                   ('GALNEVO', 'IXRIFEN_EXPORT_SET'), ('GALNEVO', 'IXRIFEN_EXPORT_SET_REPORTS')) AS p(type, name)
      JOIN typelist t ON t.name = p.type
     WHERE NOT EXISTS (SELECT 1 FROM partlist x WHERE x.parentrowid = t.id AND x.name = p.name);

    -- The role reads, writes and deletes both
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT doc_role, t.id, -1, -1, -1, 0, 0 FROM typelist t
     WHERE t.name IN ('SELROTRO', 'GALNEVO')
       AND NOT EXISTS (SELECT 1 FROM fdroledocuments x WHERE x.documentid = doc_role AND x.thedocument = t.id);

    INSERT INTO fd_document (typename, name, description)
    VALUES ('SELROTRO', 'Нормативные показатели', 'Нормативные показатели') RETURNING documentid INTO doc;
    INSERT INTO selrotro (documentid, sequence, name, lowvalue, highvalue, issummary)
    VALUES (doc, 1, 'Средняя длительность лечения', 8, 12, -1) RETURNING id INTO r;
    INSERT INTO selrotro_period (documentid, parentrowid, sequence, theinterval, lowvalue, highvalue)
    VALUES (doc, r, 1, 1, 9, 13);
    INSERT INTO selrotro (documentid, sequence, name, lowvalue, highvalue, issummary)
    VALUES (doc, 2, 'Оборот койки', 280, 340, -1),
           (doc, 3, 'Среднее число дней работы койки', 300, 340, 0);
    -- Their numbers are taken in the numerator new rows get their Sequence from (SELROTROCollection):
    -- values of the zone '' of that numerator's STDNumerator document
    SELECT fd_numerator_zone('3a81180e-39c6-47ad-976d-209a1538b43a', '', 'SELROTRO') INTO r;
    INSERT INTO num_values (documentid, parentrowid, the_value, ownerrowid, ownerpartname)
    SELECT '3a81180e-39c6-47ad-976d-209a1538b43a', r, s.sequence, s.id, 'SELROTRO'
      FROM selrotro s WHERE s.documentid = doc;

    INSERT INTO fd_document (typename, name, description)
    VALUES ('GALNEVO', 'Экспорт в МедСтат', 'Экспорт в МедСтат');
END $$;

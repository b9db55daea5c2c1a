-- ZalveVel: seed of the dictionaries (40_dictionaries.sql): their types and parts in the type
-- list, the rights of the ZalveVel role (90_seed.sql) on them, the LogAction enumeration of the
-- SydeVo change log, and one document per dictionary with the rows other jobs pick from
-- (QUAVEVIA refers to all of them, RALDEVIK_INFO.ReportTypeRef to SELTARA).

SELECT fd_enum_add(v.enumname, v.name, v.value) FROM (VALUES
    ('LogAction', 'Создание документа',             0, 1),
    ('LogAction', 'Создание строки',                1, 2),
    ('LogAction', 'Изменение строки',               2, 3),
    ('LogAction', 'Смена статуса',                  3, 4),
    ('LogAction', 'Загрузка из XML',                4, 5),
    ('LogAction', 'Изменение определения документа', 5, 6),
    ('LogAction', 'Удаление строки',                6, 7)
) AS v(enumname, name, value, sort);

DO $$
DECLARE
    doc_types uuid;
    doc_role  uuid;
    doc       uuid;
    d         record;
    r         text[];
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_role FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel';

    FOR d IN SELECT * FROM (VALUES
        ('SydeVo',                'Справочник: ''Тип медицинской организации''',
            ARRAY[['Больница', NULL], ['Поликлиника', NULL], ['Диспансер', NULL]]),
        ('SOLMERA',               'МО по подчинённости',
            ARRAY[['Федеральная', '1'], ['Региональная', '2'], ['Муниципальная', '3']]),
        ('GALSANIA',              'Уровень МО по оказанию медицинской помощи',
            ARRAY[['Первый уровень', '1'], ['Второй уровень', '2'], ['Третий уровень', '3']]),
        ('IXRIFEN_DISTRICT_DICT', 'Справочник Районов',
            ARRAY[['Центральный', '01'], ['Северный', '02'], ['Южный', '03']]),
        ('IXRIFEN_OWNING_FORM',   'Форма собственности',
            ARRAY[['Государственная', '1'], ['Муниципальная', '2'], ['Частная', '3']]),
        ('SELTARA',               'Тип отчёта',
            ARRAY[['Годовой', '1'], ['Квартальный', '2'], ['Месячный', '3']]),
        ('BRIVETRO',              'Организационно правовая форма',
            ARRAY[['Бюджетное учреждение', '1'], ['Казённое учреждение', '2'], ['Автономное учреждение', '3']]),
        ('DRAVOBEX',              'Тип структурного подразделения МО',
            ARRAY[['Стационар', '1'], ['Поликлиника', '2'], ['Дневной стационар', '3']])
        ) AS v(typename, caption, rows)
    LOOP
        -- The type, a dictionary, and its one part named as the type
        INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary)
        VALUES (doc_types, d.typename, d.caption, -1, -1)
        ON CONFLICT (name) DO NOTHING;
        INSERT INTO partlist (documentid, parentrowid, name, caption, parttype, defview)
        SELECT doc_types, t.id, d.typename, d.caption, 1, d.typename || '_DefView'
          FROM typelist t
         WHERE t.name = d.typename
           AND NOT EXISTS (SELECT 1 FROM partlist p WHERE p.parentrowid = t.id AND p.name = d.typename);

        -- The role reads, writes and deletes it
        INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                     allowstatuschange, allowaccesscontrollist)
        SELECT doc_role, t.id, -1, -1, -1, 0, 0 FROM typelist t WHERE t.name = d.typename;

        -- The dictionary document and its rows
        INSERT INTO fd_document (typename, name, description)
        VALUES (d.typename, d.caption, d.caption) RETURNING documentid INTO doc;
        FOREACH r SLICE 1 IN ARRAY d.rows LOOP
            IF d.typename = 'SydeVo' THEN
                INSERT INTO sydevo (documentid, typeex) VALUES (doc, r[1]);
            ELSIF d.typename = 'SOLMERA' THEN
                INSERT INTO solmera (documentid, name, code) VALUES (doc, r[1], r[2]);
            ELSIF d.typename = 'GALSANIA' THEN
                INSERT INTO galsania (documentid, name, code) VALUES (doc, r[1], r[2]);
            ELSIF d.typename = 'IXRIFEN_DISTRICT_DICT' THEN
                INSERT INTO ixrifen_district_dict (documentid, name, code) VALUES (doc, r[1], r[2]);
            ELSIF d.typename = 'IXRIFEN_OWNING_FORM' THEN
                INSERT INTO ixrifen_owning_form (documentid, name, code) VALUES (doc, r[1], r[2]);
            ELSIF d.typename = 'SELTARA' THEN
                INSERT INTO seltara (documentid, name, code) VALUES (doc, r[1], r[2]);
            ELSIF d.typename = 'BRIVETRO' THEN
                INSERT INTO brivetro (documentid, name, code) VALUES (doc, r[1], r[2]);
            ELSIF d.typename = 'DRAVOBEX' THEN
                INSERT INTO dravobex (documentid, name, code) VALUES (doc, r[1], r[2]);
            END IF;
        END LOOP;
    END LOOP;

    -- SydeVo_LOG: the second part of SydeVo (a collection, read only)
    INSERT INTO partlist (documentid, parentrowid, name, caption, parttype, defview)
    SELECT doc_types, t.id, 'SydeVo_LOG', 'Object Log', 1, NULL
      FROM typelist t
     WHERE t.name = 'SydeVo'
       AND NOT EXISTS (SELECT 1 FROM partlist p WHERE p.parentrowid = t.id AND p.name = 'SydeVo_LOG');
END $$;

-- ZalveVel: seed of the journal definitions (75_journal_definitions.sql): the types FDJournal, FDFilter and
-- FDJournalsAccess and the parts of all four types in the type list, the rights of the ZalveVel role
-- (90_seed.sql) on them (FDTypeList included), the enumerations their rows read, and one document of each:
-- the FDJournal of the report journal the menu opens (RALDEVIK_INFO, all reports: WorkPlace.MainMenu.cs
-- DocumentGuidS, its journal id, is the document's id) with its source and columns, a filter on it, and a
-- journal-access document of it with one access of the seeded account. The type list itself is the
-- FDTypeList document of 90_seed.sql. The view that journal reads, viewRALDEVIK_INFO, is the source's and
-- its columns' «Представление»: a view of RALDEVIK's part RALDEVIK_INFO in a type-designer (OBJECTTYPE)
-- document of RALDEVIK, with a view column per journal column.

SELECT fd_enum_add(v.enumname, v.name, v.value) FROM (VALUES
    ('FDJournalType',     'Журнал',            0, 1),
    ('FDJournalType',     'Справочник',        1, 2),
    ('OnJournalRowClick', 'Открыть документ',  0, 1),
    ('OnJournalRowClick', 'Открыть строку',    1, 2),
    ('ColumnAlignment',   'По левому краю',    0, 1),
    ('ColumnAlignment',   'По центру',         1, 2),
    ('ColumnAlignment',   'По правому краю',   2, 3),
    ('ColumnSortType',    'Как строка',        0, 1),
    ('ColumnSortType',    'Как число',         1, 2),
    ('ColumnSortType',    'Как дата',          2, 3),
    ('AggregationType',   'Нет',               0, 1),
    ('AggregationType',   'Сумма',             1, 2),
    ('AggregationType',   'Количество',        2, 3),
    ('ReferenceType',     'Скалярное поле',    0, 1),
    ('ReferenceType',     'На объект',         1, 2),
    ('ReferenceType',     'На строку раздела', 2, 3),
    ('ReferenceType',     'На источник данных', 3, 4),
    ('StandardViewFields', 'Документ',         0, 1),
    ('StandardViewFields', 'Статус документа', 3, 2),
    ('StandardViewFields', 'Нет',             99, 3)
) AS v(enumname, name, value, sort);

DO $$
DECLARE
    RALDEVIK_ALL constant uuid := '618731c0-0185-4024-8e3c-80c3e0b49ba0'; -- WorkPlace.MainMenu.cs DocumentGuidS
    OT_RALDEVIK  constant uuid := '252ba076-85ff-485f-8a73-67867ed18905'; -- RALDEVIK described (OBJECTTYPE)
    doc_types uuid; doc_role uuid; doc_filter uuid; doc_access uuid;
    part_row uuid; view_row uuid; src_row uuid; view_col uuid;
    col uuid; grp uuid; acc_admin uuid;
    d record;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_role FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel';
    SELECT a.id INTO acc_admin FROM stdacc_account a JOIN users u ON u.id = a.login WHERE u.login = 'admin';

    -- The types and their parts
    INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary) VALUES
        (doc_types, 'FDJournal',        'Журналы',         -1, 0),
        (doc_types, 'FDFilter',         'Фильтры',         -1, 0),
        (doc_types, 'FDJournalsAccess', 'Журналы доступа', -1, 0)
    ON CONFLICT (name) DO NOTHING;
    FOR d IN SELECT * FROM (VALUES
        ('FDTypeList', 'PartListField'), ('FDTypeList', 'PartMethods'), ('FDTypeList', 'FieldMethods'),
        ('FDTypeList', 'TypeStatuses'), ('FDTypeList', 'TypeMode'), ('FDTypeList', 'TypeModeStruct'),
        ('FDTypeList', 'ModeStructField'), ('FDTypeList', 'StructFieldMethods'),
        ('FDTypeList', 'ModeStructMethods'), ('FDTypeList', 'TypeModeMethods'), ('FDTypeList', 'TypeMethods'),
        ('FDTypeList', 'JournalList'),
        ('FDJournal', 'Journal'), ('FDJournal', 'JournalSrc'), ('FDJournal', 'JournalColumn'),
        ('FDJournal', 'JColumnSource'),
        ('FDFilter', 'Filters'), ('FDFilter', 'FilterFieldGroup'), ('FDFilter', 'FilterField'),
        ('FDJournalsAccess', 'FDJournalAccessMain'), ('FDJournalsAccess', 'FDJournalAccessData')
        ) AS v(typename, part)
    LOOP
        INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
        SELECT doc_types, t.id, d.part, 1, d.part || '_DefView'
          FROM typelist t
         WHERE t.name = d.typename
           AND NOT EXISTS (SELECT 1 FROM partlist p WHERE p.parentrowid = t.id AND p.name = d.part);
    END LOOP;

    -- The role reads, writes and deletes them
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT doc_role, t.id, -1, -1, -1, 0, 0
      FROM typelist t
     WHERE t.name IN ('FDTypeList', 'FDJournal', 'FDFilter', 'FDJournalsAccess');

    -- The view of RALDEVIK_INFO that the journal reads
    INSERT INTO fd_document (documentid, typename, name, description)
    VALUES (OT_RALDEVIK, 'OBJECTTYPE', 'RALDEVIK', 'Медико-экономический отчёт');
    INSERT INTO objecttype (documentid, description, name, caption, issingleinstance, allowreftoobject,
                            allowsearch, isjournalchange)
    VALUES (OT_RALDEVIK, 'RALDEVIK', 'RALDEVIK', 'Медико-экономический отчёт', 0, -1, -1, 0);
    INSERT INTO part (documentid, description, sequence, parttype, caption, name, manualregister, isjournalchange, isobjectname)
    VALUES (OT_RALDEVIK, 'RALDEVIK_INFO', 1, 0, 'Медико-экономический отчёт', 'RALDEVIK_INFO', 0, 0, 0)
    RETURNING id INTO part_row;
    INSERT INTO partview (documentid, parentrowid, description, name, the_alias, forchoose)
    VALUES (OT_RALDEVIK, part_row, 'viewRALDEVIK_INFO', 'Все отчёты', 'viewRALDEVIK_INFO', 0) RETURNING id INTO view_row;

    -- The journal of all RALDEVIK reports: its source view and some of its columns
    INSERT INTO fd_document (documentid, typename, name, description)
    VALUES (RALDEVIK_ALL, 'FDJournal', 'Медико-экономический отчёт', 'Все отчёты');
    INSERT INTO journal (documentid, name, the_alias, thecomment, thetype)
    VALUES (RALDEVIK_ALL, 'Медико-экономический отчёт', 'journal_viewRALDEVIK_INFO__GENERATED',
            'Все отчёты', 0);
    INSERT INTO journalsrc (documentid, description, onrun, viewalias,
                            partview, partview_rtn, partview_documentid, partview_dtn, partview_summary)
    VALUES (RALDEVIK_ALL, 'viewRALDEVIK_INFO', 0, 'viewRALDEVIK_INFO',
            view_row, 'PARTVIEW', OT_RALDEVIK, 'OBJECTTYPE', 'viewRALDEVIK_INFO') RETURNING id INTO src_row;
    FOR d IN SELECT * FROM (VALUES
        (1, 'QUAVEVIA_Ref', 'Медицинская организация'), (2, 'PrivoNexRef', 'Отчёт (шаблон)'),
        (3, 'Year', 'Год'), (4, 'Month', 'Месяц'), (5, 'CreatedBy', 'Создал'),
        (6, 'CreatedDT', 'Дата и время создания')) AS v(seq, name, caption)
    LOOP
        INSERT INTO viewcolumn (documentid, parentrowid, description, sequence, name, the_alias)
        VALUES (OT_RALDEVIK, view_row, d.name, d.seq, d.caption, d.name) RETURNING id INTO view_col;
        INSERT INTO journalcolumn (documentid, sequence, name, caption, columnalignment, colsort, groupaggregation,
                                   srcpartview, srcpartview_rtn, srcpartview_documentid, srcpartview_dtn, srcpartview_summary,
                                   viewfield, viewfield_rtn, viewfield_documentid, viewfield_dtn, viewfield_summary)
        VALUES (RALDEVIK_ALL, d.seq, d.name, d.caption, 0, 0, 0,
                src_row, 'JournalSrc', RALDEVIK_ALL, 'FDJournal', 'viewRALDEVIK_INFO',
                view_col, 'ViewColumn', OT_RALDEVIK, 'OBJECTTYPE', d.name);
    END LOOP;

    -- A filter of that journal: the reports of one year
    INSERT INTO fd_document (typename, name, description)
    VALUES ('FDFilter', 'Отчёты за год', 'Отчёты за год') RETURNING documentid INTO doc_filter;
    INSERT INTO filters (documentid, name, thecaption, journal, journal_dtn, journal_summary)
    VALUES (doc_filter, 'ReportsOfYear', 'Отчёты за год', RALDEVIK_ALL, 'FDJournal', 'Медико-экономический отчёт');
    INSERT INTO filterfieldgroup (documentid, sequence, name, caption, allowignore)
    VALUES (doc_filter, 1, 'Period', 'Период', -1) RETURNING id INTO grp;
    INSERT INTO filterfield (documentid, parentrowid, sequence, name, caption, fieldsize, reftype,
                             theintervalstyle, valuearray, standardviewfields)
    VALUES (doc_filter, grp, 1, 'Year', 'Год', 4, 0, 0, 0, 99);

    -- The accesses of that journal: one by the seeded account
    INSERT INTO fd_document (typename, name, description)
    VALUES ('FDJournalsAccess', 'Медико-экономический отчёт', 'Доступ к журналу') RETURNING documentid INTO doc_access;
    INSERT INTO fdjournalaccessmain (documentid, journalref, journalref_dtn, journalref_summary)
    VALUES (doc_access, RALDEVIK_ALL, 'FDJournal', 'Медико-экономический отчёт');
    INSERT INTO fdjournalaccessdata (documentid, accessdt, accessrowid, accessaccount, accessaccount_rtn,
                                     accessaccount_documentid, accessaccount_dtn, accessaccount_summary)
    SELECT doc_access, localtimestamp, RALDEVIK_ALL, a.id, 'STDAcc_Account', a.documentid, 'STDAccount',
           'Администратор'
      FROM stdacc_account a WHERE a.id = acc_admin;
END $$;

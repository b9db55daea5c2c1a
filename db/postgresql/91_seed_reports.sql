-- ZalveVel: seed of the report types (20_privonex.sql, 21_raldevik.sql).
-- * The enumerations the fields of PRIVONEX and RALDEVIK name (values as the BLL enums define them;
--   Boolean is in 90_seed.sql).
-- * The type PRIVONEX and the parts of both types in the type list (PartType is a RowStyle:
--   0 row, 1 collection, 2 tree).
-- * The rights of the role ZalveVel (90_seed.sql) on PRIVONEX; those on RALDEVIK and its statuses
--   are in 90_seed.sql and only added here when missing.
-- * One active report template (a PRIVONEX document, monthly): one section (RALDEVIK_PIECE) with one
--   table (LORRANIA_REPORT_TABLE) of three rows and five columns of different kinds (row code,
--   text, integer, decimal, calculated percent), with the header and row trees over them.

SELECT fd_enum_add(v.enumname, v.name, v.value) FROM (VALUES
    ('RaldeVikInterval', 'Полдня',    0, 1),
    ('RaldeVikInterval', 'День',      1, 2),
    ('RaldeVikInterval', 'Неделя',    2, 3),
    ('RaldeVikInterval', 'Месяц',     3, 4),
    ('RaldeVikInterval', 'Квартал',   4, 5),
    ('RaldeVikInterval', 'Полугодие', 5, 6),
    ('RaldeVikInterval', 'Год',       6, 7),
    ('Quarter', 'I квартал',   1, 1),
    ('Quarter', 'II квартал',  2, 2),
    ('Quarter', 'III квартал', 3, 3),
    ('Quarter', 'IV квартал',  4, 4),
    ('Months', 'Январь',    1, 1),  ('Months', 'Февраль',  2, 2),  ('Months', 'Март',    3, 3),
    ('Months', 'Апрель',    4, 4),  ('Months', 'Май',      5, 5),  ('Months', 'Июнь',    6, 6),
    ('Months', 'Июль',      7, 7),  ('Months', 'Август',   8, 8),  ('Months', 'Сентябрь', 9, 9),
    ('Months', 'Октябрь',  10, 10), ('Months', 'Ноябрь',  11, 11), ('Months', 'Декабрь', 12, 12),
    ('MRI_LNK_TYPE', 'Отчёт',                   0, 1),
    ('MRI_LNK_TYPE', 'Подотчёт',                1, 2),
    ('MRI_LNK_TYPE', 'Сводный отчёт',           2, 3),
    ('MRI_LNK_TYPE', 'Сводный подотчёт',        3, 4),
    ('MRI_LNK_TYPE', 'Отчёт без таблиц',        4, 5),
    ('IXRIFEN_RDATATYPE', 'Дробное',      0, 1),
    ('IXRIFEN_RDATATYPE', 'Дата и время', 1, 2),
    ('IXRIFEN_RDATATYPE', 'Целое',        2, 3),
    ('IXRIFEN_RDATATYPE', 'Процент',      3, 4),
    ('IXRIFEN_RDATATYPE', 'Строка',       4, 5),
    ('IXRIFEN_RDATATYPE', 'Дата',         5, 6),
    ('IXRIFEN_RDATATYPE', 'Время',        6, 7),
    ('IXRIFEN_RDATATYPE', 'Общий',        7, 8),
    ('IXRIFEN_COLUMN_TYPE', 'Обычная',                0, 1),
    ('IXRIFEN_COLUMN_TYPE', 'Код строки',             1, 2),
    ('IXRIFEN_COLUMN_TYPE', 'Нумерация',              2, 3),
    ('IXRIFEN_COLUMN_TYPE', 'Комментарий заголовка',  3, 4),
    ('IXRIFEN_COLUMN_TYPE', 'Вычисляемая',            4, 5),
    ('IXRIFEN_COLUMN_TYPE', 'Предопределённая',       5, 6),
    ('IXRIFEN_THDATA_TYPE', 'Не задано', -1, 1),
    ('IXRIFEN_PRESET_DRAROLIO_DATA', 'Не задано',    -1, 1),
    ('IXRIFEN_PRESET_DRAROLIO_DATA', 'Наименование',  0, 2),
    ('IXRIFEN_PRESET_DRAROLIO_DATA', 'ФИО',           1, 3),
    ('IXRIFEN_PRESET_DRAROLIO_DATA', 'Количество',    2, 4),
    ('IXRIFEN_PRESET_DRAROLIO_DATA', 'Тип',           3, 5),
    ('IXRIFEN_ROWTYPE', 'Одиночная',                          0, 1),
    ('IXRIFEN_ROWTYPE', 'Заголовок',                          1, 2),
    ('IXRIFEN_ROWTYPE', 'Повторяющаяся',                      2, 3),
    ('IXRIFEN_ROWTYPE', 'Повторяющаяся с итогом',             3, 4),
    ('IXRIFEN_ROWTYPE', 'Повторяющаяся со свободным итогом',  4, 5)
) AS v(enumname, name, value, sort);

DO $$
DECLARE
    doc_types uuid; doc_role uuid; doc_accounts uuid; acc_admin uuid; acc_name text;
    doc uuid; piece uuid; tbl uuid;
    c record; r record;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_role FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel';
    SELECT a.id, a.documentid, a.personsurname INTO acc_admin, doc_accounts, acc_name
      FROM stdacc_account a JOIN users u ON u.id = a.login WHERE lower(u.login) = 'admin';

    -- The types and their parts
    INSERT INTO typelist (documentid, name, caption, defview, allowreftoobject, isdictionary)
    VALUES (doc_types, 'PRIVONEX', 'Шаблоны отчётов', 'viewPRIVONEX', -1, 0)
    ON CONFLICT (name) DO NOTHING;
    INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
    SELECT doc_types, t.id, p.name, p.parttype, p.name || '_DefView'
      FROM (VALUES ('PRIVONEX', 'PRIVONEX', 0), ('PRIVONEX', 'RALDEVIK_PIECE', 1),
                   ('PRIVONEX', 'LORRANIA_REPORT_TABLE', 1), ('PRIVONEX', 'LORRANIA_REPORT_TABLE_ROW', 1),
                   ('PRIVONEX', 'LORRANIA_REPORT_TABLE_HEADER', 1), ('PRIVONEX', 'RALDEVIK_TREEHEADER', 2),
                   ('PRIVONEX', 'RALDEVIK_TREEROWS', 2), ('PRIVONEX', 'IXRIFEN_RPORT_EXTRA_CELLS', 1),
                   ('PRIVONEX', 'RALDEVIK_CELL_COMMENT', 1), ('PRIVONEX', 'RALDEVIK_TABLE_PREV', 1),
                   ('PRIVONEX', 'RALDEVIK_ROW_PREV', 1), ('PRIVONEX', 'RALDEVIK_HEADER_PREV', 1),
                   ('PRIVONEX', 'RALDEVIK_TABLE_DEPENDED', 1), ('PRIVONEX', 'PRIVONEX_APPROVER', 1),
                   ('PRIVONEX', 'PRIVONEX_DRAROLIO', 1), ('PRIVONEX', 'IXRIFEN_STATREPORT_MASK', 1),
                   ('PRIVONEX', 'PRIVONEX_MLOG', 1), ('PRIVONEX', 'PRIVONEX_HISTORY', 1),
                   ('PRIVONEX', 'PRIVONEX_REF', 1), ('PRIVONEX', 'PRIVONEX_DTABLES', 1),
                   ('RALDEVIK', 'RALDEVIK_INFO', 0), ('RALDEVIK', 'RALDEVIK_Approver', 1),
                   ('RALDEVIK', 'RALDEVIK_DATA', 0), ('RALDEVIK', 'RALDEVIK_COMMENTS', 1),
                   ('RALDEVIK', 'RALDEVIK_LINKED', 1), ('RALDEVIK', 'RALDEVIK_COLORS', 1),
                   ('RALDEVIK', 'RALDEVIK_SCAN', 1), ('RALDEVIK', 'RALDEVIK_MLOG', 1)
           ) AS p(typename, name, parttype)
      JOIN typelist t ON t.name = p.typename
     WHERE NOT EXISTS (SELECT 1 FROM partlist x WHERE x.parentrowid = t.id AND x.name = p.name);

    -- The role edits the templates (PRIVONEX has no statuses) and works with the reports
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT doc_role, t.id, -1, -1, -1, 0, 0 FROM typelist t WHERE t.name = 'PRIVONEX';
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT doc_role, t.id, -1, -1, -1, -1, -1 FROM typelist t
     WHERE t.name = 'RALDEVIK'
       AND NOT EXISTS (SELECT 1 FROM fdroledocuments x WHERE x.documentid = doc_role AND x.thedocument = t.id);

    -- The template: active, monthly, owned by the administrator's account
    INSERT INTO fd_document (typename, name, description)
    VALUES ('PRIVONEX', 'МЭО-1', 'Медико-экономический отчёт (форма МЭО-1)') RETURNING documentid INTO doc;
    INSERT INTO privonex (documentid, description, name, note, isactive, objecttypename,
                          stdaccowner, stdaccowner_rtn, stdaccowner_documentid, stdaccowner_dtn,
                          stdaccowner_summary, theintervalstyle, autocreate, isyearsummary,
                          isallowsubreports, isforcesubreports, iscalculated, controlcode, activefrom,
                          excelfile, excelfile_data)
    VALUES (doc, 'Медико-экономический отчёт', 'Медико-экономический отчёт',
            'Ежемесячный отчёт медицинской организации об объёмах и стоимости помощи', -1, 'MEO1',
            acc_admin, 'STDAcc_Account', doc_accounts, 'STDAccount', acc_name,
            3, 0, 0, 0, 0, 0, 'MEO1', DATE '2024-01-01',
            -- The Excel template the export fills (ExcelDirectExport): a workbook of one empty sheet, P1
            'MEO1.xlsx', decode('UEsDBBQAAAAIAAAAIQC9XP2Q8gAAABwCAAATAAAAW0NvbnRlbnRfVHlwZXNdLnhtbK2RvU7DMBDHX8XyWsVOOyCEknQodASG8gCH
            c0ms+Es+t4S3x0kLAyqwMJ3s/8fvZFfbyRp2wkjau5qvRckZOuVb7fqavxz2xS3fNtXhPSCxbHVU8yGlcCclqQEtkPABXVY6Hy2k
            fIy9DKBG6FFuyvJGKu8SulSkuYM31T12cDSJPUz5+oyNaIiz3dk4s2oOIRitIGVdnlz7jVJcCCInFw8NOtAqG7i8SpiVnwGX3FN+
            h6hbZM8Q0yPY7JKTkW8+jq/ej+L3kitb+q7TCluvjjZHBIWI0NKAmKwRyxQWtFv9zV/MJJex/udFvvo/95DLdzcfUEsDBBQAAAAI
            AAAAIQAcSfe+pAAAABYBAAALAAAAX3JlbHMvLnJlbHONz8EOwiAMBuBXIb07pgdjzNguxmRXMx8AWcfIBiWAOt9ejs548Nj0/7+m
            VbPYmT0wRENOwLYogaFT1BunBVy78+YATV1dcJYpJ+JofGS54qKAMSV/5DyqEa2MBXl0eTNQsDLlMWjupZqkRr4ryz0PnwasTdb2
            AkLbb4F1L4//2DQMRuGJ1N2iSz9OfCWyLIPGJGCZ+ZPCdCOaiowCryu+erB+A1BLAwQUAAAACAAAACEAdQ75oq0AAAAGAQAADwAA
            AHhsL3dvcmtib29rLnhtbI2PPQ6DMAyFrxJ5L4EOVYWALlUltg7tAVIwEEFiZKc/x28EZe9kP9n+nl9x+rhJvZDFki8hS1JQ6Btq
            re9LuN8uuyOcquJNPD6IRhW3vZQwhDDnWkszoDOS0Iw+TjpiZ0KU3GuZGU0rA2Jwk96n6UE7Yz2shJz/YVDX2QbP1Dwd+rBCGCcT
            4q8y2FmgKhYH+VXljcMSrhmoRddtjASKcxsbrtsMdFXo7URvqaovUEsDBBQAAAAIAAAAIQDwpmKBpgAAABcBAAAaAAAAeGwvX3Jl
            bHMvd29ya2Jvb2sueG1sLnJlbHONz0sKwjAQANCrhNnbaV2ISNNuROhW6gFCOk1Kmw9J/N3e4EIsuHA1zO8NU7cPs7AbhTg5y6Eq
            SmBkpRsmqzhc+tNmD21Tn2kRKU9EPfnI8oqNHHRK/oAYpSYjYuE82dwZXTAi5TQo9ELOQhFuy3KH4duAtcm6gUPohgpY//T0j+3G
            cZJ0dPJqyKYfJ/Duwhw1UcqoCIoSh08p4jtURVYBmxpXHzYvUEsDBBQAAAAIAAAAIQDyObnPeAAAAIsAAAAYAAAAeGwvd29ya3No
            ZWV0cy9zaGVldDEueG1sPYxLDsIwDESvEnlPHVgghJJ0U3ECOIDVmiai+SiOgOMTdcFy5s0bM37jpt5cJeRk4ThoUJzmvIS0Wnjc
            b4cLjM58cn2JZ26qz5NY8K2VK6LMniPJkAunTp65Rmo91hWlVKZll+KGJ63PGCkkcGbvJmqEzuD/2f0AUEsBAhQDFAAAAAgAAAAh
            AL1c/ZDyAAAAHAIAABMAAAAAAAAAAAAAAIABAAAAAFtDb250ZW50X1R5cGVzXS54bWxQSwECFAMUAAAACAAAACEAHEn3vqQAAAAW
            AQAACwAAAAAAAAAAAAAAgAEjAQAAX3JlbHMvLnJlbHNQSwECFAMUAAAACAAAACEAdQ75oq0AAAAGAQAADwAAAAAAAAAAAAAAgAHw
            AQAAeGwvd29ya2Jvb2sueG1sUEsBAhQDFAAAAAgAAAAhAPCmYoGmAAAAFwEAABoAAAAAAAAAAAAAAIABygIAAHhsL19yZWxzL3dv
            cmtib29rLnhtbC5yZWxzUEsBAhQDFAAAAAgAAAAhAPI5uc94AAAAiwAAABgAAAAAAAAAAAAAAIABqAMAAHhsL3dvcmtzaGVldHMv
            c2hlZXQxLnhtbFBLBQYAAAAABQAFAEUBAABWBAAAAAA=', 'base64'));

    INSERT INTO raldevik_piece (documentid, description, sequence, name, code, isactive, excelsheet)
    VALUES (doc, 'Раздел 1. Объёмы и стоимость медицинской помощи', 1,
            'Раздел 1. Объёмы и стоимость медицинской помощи', 'P1', -1, 1)
    RETURNING id INTO piece;

    INSERT INTO lorrania_report_table (documentid, parentrowid, description, sequence, name, isactive,
                                       dbcode, headerexcel, rowexcel, isautonit, isusedatagraphonly)
    VALUES (doc, piece, 'Таблица 1. Объёмы и стоимость', 1, 'Таблица 1. Объёмы и стоимость', -1,
            'T1', 1, 2, 0, 0)
    RETURNING id INTO tbl;

    -- Columns: DataType is an IXRIFEN_RDATATYPE, HeaderType an IXRIFEN_COLUMN_TYPE; a mask's comma is
    -- its decimal mark (RaldeVikGrid turns it into the format's point)
    FOR c IN SELECT * FROM (VALUES
        (1, 'Код строки',               'C1', 4, 1, NULL),
        (2, 'Наименование показателя',  'C2', 4, 0, NULL),
        (3, 'Число случаев',            'C3', 0, 0, '0'),
        (4, 'Стоимость, руб.',          'C4', 0, 0, '0,00'),
        (5, 'Доля в стоимости, %',      'C5', 3, 4, '0,0%')
        ) AS v(seq, name, code, datatype, headertype, mask)
    LOOP
        INSERT INTO lorrania_report_table_header (id, documentid, parentrowid, description, sequence,
                    name, isactive, dbcode, excelindex, datatype, excelmask, headertype, thdata)
        VALUES (gen_random_uuid(), doc, tbl, c.name, c.seq, c.name, -1, c.code, c.seq, c.datatype,
                c.mask, c.headertype, -1);
        INSERT INTO raldevik_treeheader (documentid, parentrowid, description, sequence, headerref,
                    headerref_rtn, headerref_documentid, headerref_dtn, headerref_summary,
                    lowlevelcount, maxlevels, caption, vmerge, rmerge)
        SELECT doc, tbl, h.name, c.seq, h.id, 'LORRANIA_REPORT_TABLE_HEADER', doc, 'PRIVONEX', h.name,
               1, 1, h.name, 0, 0
          FROM lorrania_report_table_header h WHERE h.parentrowid = tbl AND h.dbcode = c.code;
    END LOOP;

    -- Rows: RowType is an IXRIFEN_ROWTYPE
    FOR r IN SELECT * FROM (VALUES
        (1, 'Всего',                                 'R1'),
        (2, 'Медицинская помощь в амбулаторных условиях', 'R2'),
        (3, 'Медицинская помощь в стационарных условиях', 'R3')
        ) AS v(seq, name, code)
    LOOP
        INSERT INTO lorrania_report_table_row (id, documentid, parentrowid, description, sequence, name,
                    isactive, dbcode, excelindex, rowtype)
        VALUES (gen_random_uuid(), doc, tbl, r.name, r.seq, r.name, -1, r.code, r.seq + 1, 0);
        INSERT INTO raldevik_treerows (documentid, parentrowid, description, sequence, rowref,
                    rowref_rtn, rowref_documentid, rowref_dtn, rowref_summary,
                    lowlevelcount, maxlevels, caption, vmerge, rmerge)
        SELECT doc, tbl, x.name, r.seq, x.id, 'LORRANIA_REPORT_TABLE_ROW', doc, 'PRIVONEX', x.name,
               1, 1, x.name, 0, 0
          FROM lorrania_report_table_row x WHERE x.parentrowid = tbl AND x.dbcode = r.code;
    END LOOP;
END $$;

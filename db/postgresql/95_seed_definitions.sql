-- ZalveVel: seed of the report definition types (50_report_definitions.sql).
-- * The enumerations the fields of BRARELOR and BRIVEVEL name (values as the BLL enums define them;
--   Boolean is in 90_seed.sql, Quarter and Months in 91_seed_reports.sql).
-- * The types BRARELOR (report rules) and BRIVEVEL (check data of a report) and their parts in the
--   type list (PartType is a RowStyle: 0 row, 1 collection).
-- * The rights of the role ZalveVel (90_seed.sql) on both types: the role edits the rules and the
--   check data of the report forms (neither type has statuses).

SELECT fd_enum_add(v.enumname, v.name, v.value) FROM (VALUES
    ('IXRIFEN_CALCULATE_TYPE', 'Не вычислять',           0, 1),
    ('IXRIFEN_CALCULATE_TYPE', 'Сумма',                  1, 2),
    ('IXRIFEN_CALCULATE_TYPE', 'Среднее',                2, 3),
    ('IXRIFEN_CALCULATE_TYPE', 'Объединение',            3, 4),
    ('IXRIFEN_CALCULATE_TYPE', 'Среднее отклонение',     4, 5),
    ('IXRIFEN_CONTROLES_TYPE', 'Федеральный',            0, 1),
    ('IXRIFEN_CONTROLES_TYPE', 'Региональный',           1, 2),
    ('IXRIFEN_CONTROLES_TYPE', 'Обычный',                2, 3),
    ('IXRIFEN_CONTROLES_TYPE', 'Расчётный',              3, 4),
    ('Comparison_Operator', '<',   0, 1),
    ('Comparison_Operator', '<=',  1, 2),
    ('Comparison_Operator', '>',   2, 3),
    ('Comparison_Operator', '>=',  3, 4),
    ('Comparison_Operator', '=',   4, 5),
    ('Comparison_Operator', '<>',  5, 6),
    ('Comparison_Operator', 'И',   6, 7),
    ('Comparison_Operator', 'ИЛИ', 7, 8),
    ('Comparison_Operator', 'Исключающее ИЛИ', 8, 9),
    ('IXRIFEN_ROUND_TYPE', 'Без округления',            0, 1),
    ('IXRIFEN_ROUND_TYPE', 'До сотых',                  1, 2),
    ('IXRIFEN_ROUND_TYPE', 'До десятых',                2, 3),
    ('IXRIFEN_ROUND_TYPE', 'В пределах 5%',             3, 4),
    ('IXRIFEN_ROUND_TYPE', 'В пределах 10%',            4, 5),
    ('IXRIFEN_ROUND_TYPE', 'До целых',                  5, 6)
) AS v(enumname, name, value, sort);

DO $$
DECLARE
    doc_types uuid; doc_role uuid;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_role FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel';

    -- The types and their parts
    INSERT INTO typelist (documentid, name, caption, defview, allowreftoobject, isdictionary)
    VALUES (doc_types, 'BRARELOR', 'Правила отчётов', 'viewBRARELOR', -1, 0),
           (doc_types, 'BRIVEVEL', 'Проверочные данные отчётов', 'viewQUAVEVIA_RPTCHECK', -1, 0)
    ON CONFLICT (name) DO NOTHING;
    INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
    SELECT doc_types, t.id, p.name, p.parttype, p.name || '_DefView'
      FROM (VALUES ('BRARELOR', 'BRARELOR', 0), ('BRARELOR', 'BRARELOR_ITEM', 1),
                   ('BRARELOR', 'BRARELOR_NORM', 1), ('BRARELOR', 'RALDEVIK_BLOCK', 1),
                   ('BRARELOR', 'RALDEVIK_CONTROLS', 1), ('BRARELOR', 'RALDEVIK_CONTROLS_LNK', 1),
                   ('BRARELOR', 'IXRIFEN_RULE_CALCULATIONS', 1),
                   ('BRIVEVEL', 'QUAVEVIA_RPTCHECK', 0), ('BRIVEVEL', 'QUAVEVIA_RPTC_PIECE', 1),
                   ('BRIVEVEL', 'QUAVEVIA_RPTC_TABLE', 1), ('BRIVEVEL', 'QUAVEVIA_RPTC_CELL', 1)
           ) AS p(typename, name, parttype)
      JOIN typelist t ON t.name = p.typename
     WHERE NOT EXISTS (SELECT 1 FROM partlist x WHERE x.parentrowid = t.id AND x.name = p.name);

    -- The role edits the report rules and the check data
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT doc_role, t.id, -1, -1, -1, 0, 0
      FROM typelist t
     WHERE t.name IN ('BRARELOR', 'BRIVEVEL')
       AND NOT EXISTS (SELECT 1 FROM fdroledocuments x WHERE x.documentid = doc_role AND x.thedocument = t.id);
END $$;

-- ZalveVel: seed of the type designer (73_objecttype.sql): the types OBJECTTYPE, FIELDTYPE and
-- FDPartJournal and their parts in the type list, the rights of the ZalveVel role on them, the
-- enumerations the seeded rows name, the field type String, one OBJECTTYPE document describing the
-- SoldeVo dictionary SOLMERA (its part SOLMERA, the fields Name and Code, its view with two
-- columns) and one FDPartJournal document for that part.

SELECT fd_enum_add(v.enumname, v.name, v.value) FROM (VALUES
    ('PartType',  'Строка',              0, 1),
    ('PartType',  'Коллекция',           1, 2),
    ('PartType',  'Дерево',              2, 3),
    ('PartType',  'Расширение',          3, 4),
    ('PartType',  'Данные расширения',   4, 5),
    ('PartType',  'Журнал',              5, 6),
    ('PartType',  'Журнал с данными',    6, 7),
    ('TypeStyle', 'Строка',              0, 1),
    ('TypeStyle', 'Целое',               1, 2),
    ('TypeStyle', 'Перечисление',        2, 3),
    ('TypeStyle', 'Короткое целое',      3, 4),
    ('TypeStyle', 'Интервал',            4, 5),
    ('TypeStyle', 'Внешняя таблица',     5, 6),
    -- «Условие группы» of a filter group (FDPartJournal's FDPJFilterGroup, OBJECTTYPE's FIELDFILTERGROUP)
    ('FilterLogicOperator', 'И',         1, 1),
    ('FilterLogicOperator', 'ИЛИ',       2, 2),
    ('FilterLogicOperator', 'И НЕ',      3, 3),
    ('FilterLogicOperator', 'ИЛИ НЕ',    4, 4)
) AS v(enumname, name, value, sort);

DO $$
DECLARE
    OT_SOLMERA  constant uuid := '4478bc08-e0eb-4e13-8588-6b162768dcf1';  -- the OBJECTTYPE document
    FT_STRING   constant uuid := '3897a307-dedf-4018-8538-c90a9686f7f9';  -- the FIELDTYPE document String
    PJ_SOLMERA  constant uuid := '87f1603f-d05c-4cd5-8b4a-bf65e69b3114';  -- the FDPartJournal document
    doc_types uuid;
    doc_role  uuid;
    ft_row    uuid;
    part_row  uuid;
    fld_name  uuid;
    fld_code  uuid;
    view_row  uuid;
    t         record;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_role FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel';

    FOR t IN SELECT * FROM (VALUES
        ('OBJECTTYPE',    'Тип объекта (документа)', ARRAY['OBJECTTYPE', 'PART', 'FIELD', 'FIELDMENU', 'FIELDPARAMMAP',
            'FIELDVALIDATOR', 'FIELDSRCDEF', 'FldExtenders', 'FIELDEVENTS', 'FIELDFILTERGROUP', 'FIELDFILTERITEM',
            'FIELDUIEVENTS', 'FLDDEFAULT', 'FIELD_BACKREF', 'PARTMENU', 'PARTPARAMMAP', 'UNIQUECONSTRAINT',
            'CONSTRAINTFIELD', 'UCCHECK_INTERVALS', 'PARTVIEW', 'ViewColumn', 'PARTVIEW_LNK', 'ExtenderInterface',
            'ROWUIEVENTS', 'ROWCOLLUIEVENTS', 'ROWEVENTS', 'ROWCOLLEVENTS', 'PARTCOLLMENU', 'PART_EXTENDER',
            'OBJECTMODE', 'STRUCTRESTRICTION', 'FIELDRESTRICTION', 'FIELDMENURESTRICT', 'PARTCOLLMENURESTRICT',
            'PARTMENURESTRICT', 'TYPEMENURESTRICT', 'METHODRESTRICTION', 'INSTANCEVALIDATOR', 'TYPEMENU',
            'DOCEVENTS', 'DOCUIEVENTS', 'DOCSTATUS', 'DSSTEPOUT']),
        ('FIELDTYPE',     'Тип поля',                ARRAY['FIELDTYPE', 'ENUMITEM', 'FIELDTYPEKEY']),
        ('FDPartJournal', 'Журнал раздела',          ARRAY['FDPartJournal', 'FDPJFilterGroup', 'FDPJFilterItem', 'FDPJBackRef'])
        ) AS v(typename, caption, parts)
    LOOP
        INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary)
        VALUES (doc_types, t.typename, t.caption, -1, 0)
        ON CONFLICT (name) DO NOTHING;
        INSERT INTO partlist (documentid, parentrowid, name, caption, parttype, defview)
        SELECT doc_types, tl.id, p, p, 1, p || '_DefView'
          FROM typelist tl, unnest(t.parts) AS p
         WHERE tl.name = t.typename
           AND NOT EXISTS (SELECT 1 FROM partlist x WHERE x.parentrowid = tl.id AND x.name = p);
        INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                     allowstatuschange, allowaccesscontrollist)
        SELECT doc_role, tl.id, -1, -1, -1, 0, 0 FROM typelist tl
         WHERE tl.name = t.typename
           AND NOT EXISTS (SELECT 1 FROM fdroledocuments x WHERE x.documentid = doc_role AND x.thedocument = tl.id);
    END LOOP;

    -- The field type String, which the fields of SOLMERA name
    INSERT INTO fd_document (documentid, typename, name, description)
    VALUES (FT_STRING, 'FIELDTYPE', 'String', 'Строка');
    INSERT INTO fieldtype (documentid, description, code, name, typestyle, allowsize, allowlikesearch, fieldsize, iscommon)
    VALUES (FT_STRING, 'String', 'String', 'Строка', 0, -1, -1, 250, -1) RETURNING id INTO ft_row;

    -- SOLMERA described: the type, its part, its fields, its view
    INSERT INTO fd_document (documentid, typename, name, description)
    VALUES (OT_SOLMERA, 'OBJECTTYPE', 'SOLMERA', 'МО по подчинённости');
    INSERT INTO objecttype (documentid, description, name, caption, issingleinstance, allowreftoobject,
                            allowsearch, isjournalchange)
    VALUES (OT_SOLMERA, 'SOLMERA', 'SOLMERA', 'МО по подчинённости', 0, -1, -1, 0);
    INSERT INTO part (documentid, description, sequence, parttype, caption, name, manualregister, isjournalchange, isobjectname)
    VALUES (OT_SOLMERA, 'SOLMERA', 1, 1, 'МО по подчинённости', 'SOLMERA', 0, 0, 0) RETURNING id INTO part_row;
    INSERT INTO field (documentid, parentrowid, description, sequence, caption, name,
                       fieldtype, fieldtype_rtn, fieldtype_documentid, fieldtype_dtn, fieldtype_summary,
                       isbrief, allownull, datasize, internalreference, createrefonly, isautonumber, uireadonly, ishidden)
    VALUES (OT_SOLMERA, part_row, 'Name', 1, 'Наименование', 'Name',
            ft_row, 'FIELDTYPE', FT_STRING, 'FIELDTYPE', 'String', -1, 0, 250, 0, 0, 0, 0, 0) RETURNING id INTO fld_name;
    INSERT INTO field (documentid, parentrowid, description, sequence, caption, name,
                       fieldtype, fieldtype_rtn, fieldtype_documentid, fieldtype_dtn, fieldtype_summary,
                       isbrief, allownull, datasize, internalreference, createrefonly, isautonumber, uireadonly, ishidden)
    VALUES (OT_SOLMERA, part_row, 'Code', 2, 'Код', 'Code',
            ft_row, 'FIELDTYPE', FT_STRING, 'FIELDTYPE', 'String', 0, -1, 250, 0, 0, 0, 0, 0) RETURNING id INTO fld_code;
    INSERT INTO partview (documentid, parentrowid, description, name, the_alias, forchoose)
    VALUES (OT_SOLMERA, part_row, 'SOLMERA_DefView', 'МО по подчинённости', 'SOLMERA_DefView', -1) RETURNING id INTO view_row;
    INSERT INTO viewcolumn (documentid, parentrowid, description, sequence, name, the_alias,
                            field, field_rtn, field_documentid, field_dtn, field_summary)
    VALUES (OT_SOLMERA, view_row, 'Name', 1, 'Наименование', 'Name', fld_name, 'FIELD', OT_SOLMERA, 'OBJECTTYPE', 'Name'),
           (OT_SOLMERA, view_row, 'Code', 2, 'Код', 'Code', fld_code, 'FIELD', OT_SOLMERA, 'OBJECTTYPE', 'Code');

    -- The journal of that part
    INSERT INTO fd_document (documentid, typename, name, description)
    VALUES (PJ_SOLMERA, 'FDPartJournal', 'SOLMERA', 'Журнал раздела SOLMERA');
    INSERT INTO fdpartjournal (documentid, description, part, part_rtn, part_documentid, part_dtn, part_summary,
                               isautoadd, allowadd, allowdel, allowedit, allowrun, allowfilter, allowprint,
                               allowexport, allowsettings, allowsearch)
    VALUES (PJ_SOLMERA, 'SOLMERA', part_row, 'PART', OT_SOLMERA, 'OBJECTTYPE', 'SOLMERA',
            0, -1, -1, -1, 0, -1, 0, 0, -1, -1);
END $$;

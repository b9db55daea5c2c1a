-- ZalveVel: seed of the code generation: the generation package GENPACKAGE
-- (90_genpackage.sql): the type and its parts, the role's rights, the enumerations of a
-- generator target's platform type and variant, and one document with its header row and one
-- generator target.
SELECT fd_enum_add(v.enumname, v.name, v.value) FROM (VALUES
    ('TargetType', 'Windows', 0, 1),
    ('GeneratorStyle', 'Стандартный', 0, 1)
) AS v(enumname, name, value, sort);

DO $$
DECLARE
    doc_types uuid;
    doc       uuid;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary)
    VALUES (doc_types, 'GENPACKAGE', 'Пакет генерации', -1, 0);
    INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
    SELECT doc_types, t.id, p.name, p.parttype, NULL
      FROM (VALUES ('GENPACKAGE', 0), ('GENERATOR_TARGET', 1), ('GENREFERENCE', 1),
                   ('GENCONTROLS', 1), ('GENMANUALCODE', 1)) AS p(name, parttype)
      JOIN typelist t ON t.name = 'GENPACKAGE';
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT r.documentid, t.id, -1, -1, -1, 0, 0
      FROM fd_document r, typelist t
     WHERE r.typename = 'FDRoles' AND r.name = 'ZalveVel' AND t.name = 'GENPACKAGE';

    INSERT INTO fd_document (typename, name) VALUES ('GENPACKAGE', 'Пакет генерации') RETURNING documentid INTO doc;
    INSERT INTO genpackage (documentid) VALUES (doc);
    INSERT INTO generator_target (documentid, name, targettype, queuename, generatorprogid, generatorstyle, thedevelopmentenv)
    VALUES (doc, 'Клиент Windows', 0, 'generator', 'Generator.Windows', 0, 0);
END $$;

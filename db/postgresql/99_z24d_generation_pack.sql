-- ZalveVel: seed of the generation pack (91_generation_pack.sql): the generation pack FDGenerationPack, its
-- parts, the role's rights and one pack with its settings row and one installer.
-- The enumeration FDGenerator that a generator row (FDGenGenerators.Generator) chooses from: the
-- code generators whose texts the code holds (BELLERIA.Common.ResourceManager GeneratorGUIWin_ and
-- GeneratorGUIWEBASP_ResourceManager).
SELECT fd_enum_add(v.enumname, v.name, v.value) FROM (VALUES
    ('FDGenerator', 'GUI.Win', 0, 1),
    ('FDGenerator', 'GUI.WEB.ASP', 1, 2)
) AS v(enumname, name, value, sort);

DO $$
DECLARE
    doc_types uuid;
    doc       uuid;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary)
    VALUES (doc_types, 'FDGenerationPack', 'Пакет генерации', -1, 0);
    INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
    SELECT doc_types, t.id, p.name, p.parttype, NULL
      FROM (VALUES ('FDGenPackSettings', 0), ('FDGenGenerators', 1), ('FDGenPackWP', 1), ('FDGenPackDoc', 1),
                   ('FDGen_FDApp', 1), ('FDGenInstallers', 1), ('FDGPARMList', 1), ('FDGenPackLibs', 1),
                   ('FDGenDocToDB', 1), ('FDGenPackAPP', 1)) AS p(name, parttype)
      JOIN typelist t ON t.name = 'FDGenerationPack';
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT r.documentid, t.id, -1, -1, -1, 0, 0
      FROM fd_document r, typelist t
     WHERE r.typename = 'FDRoles' AND r.name = 'ZalveVel' AND t.name = 'FDGenerationPack';

    INSERT INTO fd_document (typename, name) VALUES ('FDGenerationPack', 'Пакет генерации') RETURNING documentid INTO doc;
    INSERT INTO fdgenpacksettings (documentid, name, iscompile, islocal, generatetopath)
    VALUES (doc, 'ZalveVel', 0, -1, 'Generated');
    INSERT INTO fdgeninstallers (documentid, name, installercode, appversion, publisher)
    VALUES (doc, 'ZalveVel', 'ZV', '1.0', 'ZalveVel');
END $$;

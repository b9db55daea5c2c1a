-- ZalveVel: seed of the administration documents (77_languages_settings.sql, 77_database_config.sql). The languages and
-- database settings of 90_seed.sql are already one FDLanguages and one FDDBSettings document; the
-- ZalveVel role (90_seed.sql) reads, writes and deletes FDLanguages as it does FDDBSettings.
INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                             allowstatuschange, allowaccesscontrollist)
SELECT r.documentid, t.id, -1, -1, -1, 0, 0
  FROM fd_document r, typelist t
 WHERE r.typename = 'FDRoles' AND r.name = 'ZalveVel' AND t.name = 'FDLanguages';

-- The database configuration (77_database_config.sql): its parts FDDataBaseConfig and
-- FDDBCHostedTypes beside FDDBCWorkPlaces (90_seed.sql), the role's rights, and one configuration
-- with one workplace whose installer is a small file.
DO $$
DECLARE
    doc_types uuid;
    doc       uuid;
    wp        uuid;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
    SELECT doc_types, t.id, p.name, p.parttype, NULL
      FROM (VALUES ('FDDataBaseConfig', 0), ('FDDBCHostedTypes', 1)) AS p(name, parttype)
      JOIN typelist t ON t.name = 'FDDataBaseConfig';
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT r.documentid, t.id, -1, -1, -1, 0, 0
      FROM fd_document r, typelist t
     WHERE r.typename = 'FDRoles' AND r.name = 'ZalveVel' AND t.name = 'FDDataBaseConfig';

    INSERT INTO fd_document (typename, name) VALUES ('FDDataBaseConfig', 'Конфигурация БД') RETURNING documentid INTO doc;
    INSERT INTO fddatabaseconfig (documentid, name) VALUES (doc, 'ZalveVel');
    INSERT INTO fddbcworkplaces (documentid, awpid, code, name, majorversion, minorversion, installfile, installfile_data)
    VALUES (doc, gen_random_uuid(), 'ZV', 'ZalveVel', 1, 0, 'readme.txt', convert_to('ZalveVel installer', 'UTF8'))
    RETURNING id INTO wp;
    INSERT INTO fddbchostedtypes (documentid, parentrowid, name, code) VALUES (doc, wp, 'Отчёт', 'RALDEVIK');
END $$;

-- The localisation (77_localization.sql): the type and its parts, the role's rights, the
-- enumeration of its entries' kinds, and one localisation with one name space and one entry.
SELECT fd_enum_add(v.enumname, v.name, v.value) FROM (VALUES
    ('ReourceType', 'Текст',                 0, 1),
    ('ReourceType', 'Значок',                1, 2),
    ('ReourceType', 'Изображение',           2, 3)
) AS v(enumname, name, value, sort);

DO $$
DECLARE
    doc_types uuid;
    doc       uuid;
    ns        uuid;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary)
    VALUES (doc_types, 'FDLocalization', 'Локализация', -1, 0);
    INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
    SELECT doc_types, t.id, p.name, p.parttype, NULL
      FROM (VALUES ('FDLocalizationInfo', 0), ('LocalizeNameSpace', 1), ('FDLocalizationRow', 1)) AS p(name, parttype)
      JOIN typelist t ON t.name = 'FDLocalization';
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT r.documentid, t.id, -1, -1, -1, 0, 0
      FROM fd_document r, typelist t
     WHERE r.typename = 'FDRoles' AND r.name = 'ZalveVel' AND t.name = 'FDLocalization';

    INSERT INTO fd_document (typename, name) VALUES ('FDLocalization', 'Локализация ZalveVel') RETURNING documentid INTO doc;
    INSERT INTO fdlocalizationinfo (documentid, name, code) VALUES (doc, 'ZalveVel', 'ZalveVel');
    INSERT INTO localizenamespace (documentid, name) VALUES (doc, 'ZalveVel.MainMDI') RETURNING id INTO ns;
    INSERT INTO fdlocalizationrow (documentid, parentrowid, resourcetype, rowkey, rowvalue)
    VALUES (doc, ns, 0, 'Caption', 'ZalveVel');
END $$;

-- The dictionary IXRIFEN_THERAPY_TYPE (77_therapy_type.sql), opened through the universal
-- document: the type and its one part, the role's rights and one document with its rows.
DO $$
DECLARE
    doc_types uuid;
    doc       uuid;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary)
    VALUES (doc_types, 'IXRIFEN_THERAPY_TYPE', 'Тип терапевтического участка', -1, -1);
    INSERT INTO partlist (documentid, parentrowid, name, caption, parttype, defview)
    SELECT doc_types, t.id, t.name, t.caption, 1, t.name || '_DefView'
      FROM typelist t WHERE t.name = 'IXRIFEN_THERAPY_TYPE';
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT r.documentid, t.id, -1, -1, -1, 0, 0
      FROM fd_document r, typelist t
     WHERE r.typename = 'FDRoles' AND r.name = 'ZalveVel' AND t.name = 'IXRIFEN_THERAPY_TYPE';

    INSERT INTO fd_document (typename, name, description)
    VALUES ('IXRIFEN_THERAPY_TYPE', 'Тип терапевтического участка', 'Тип терапевтического участка')
    RETURNING documentid INTO doc;
    INSERT INTO ixrifen_therapy_type (documentid, name, code) VALUES
        (doc, 'Терапевтический', '1'), (doc, 'Педиатрический', '2'), (doc, 'Врача общей практики', '3');
END $$;

-- The shared method (77_shared_method.sql): the type and its parts, the role's rights and one
-- shared method with one script of one parameter.
DO $$
DECLARE
    doc_types uuid;
    doc       uuid;
    s         uuid;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary)
    VALUES (doc_types, 'SHAREDMETHOD', 'Общий метод', -1, 0);
    INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
    SELECT doc_types, t.id, p.name, 1, NULL
      FROM (VALUES ('SCRIPT'), ('PARAMETERS')) AS p(name)
      JOIN typelist t ON t.name = 'SHAREDMETHOD';
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT r.documentid, t.id, -1, -1, -1, 0, 0
      FROM fd_document r, typelist t
     WHERE r.typename = 'FDRoles' AND r.name = 'ZalveVel' AND t.name = 'SHAREDMETHOD';

    INSERT INTO fd_document (typename, name) VALUES ('SHAREDMETHOD', 'Код организации') RETURNING documentid INTO doc;
    INSERT INTO script (documentid, code) VALUES (doc, 'return OrgCode;') RETURNING id INTO s;
    INSERT INTO parameters (documentid, parentrowid, sequence, name, caption, datasize, allownull, outparam, referencetype)
    VALUES (doc, s, 1, 'OrgCode', 'Код организации', 20, 0, 0, 0);
END $$;

-- The code samples (77_code_sample.sql): the type and its parts, the role's rights and one
-- document with one topic holding one sample.
DO $$
DECLARE
    doc_types uuid;
    doc       uuid;
    topic     uuid;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary)
    VALUES (doc_types, 'FDCodeSample', 'Образцы кода', -1, 0);
    INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
    SELECT doc_types, t.id, p.name, p.parttype, NULL
      FROM (VALUES ('FDCodeSampleTree', 2), ('FDCodeSampleCode', 1), ('FDCodeSampleCodeComment', 1)) AS p(name, parttype)
      JOIN typelist t ON t.name = 'FDCodeSample';
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT r.documentid, t.id, -1, -1, -1, 0, 0
      FROM fd_document r, typelist t
     WHERE r.typename = 'FDRoles' AND r.name = 'ZalveVel' AND t.name = 'FDCodeSample';

    INSERT INTO fd_document (typename, name) VALUES ('FDCodeSample', 'Образцы кода') RETURNING documentid INTO doc;
    INSERT INTO fdcodesampletree (documentid, sequence, name, platform) VALUES (doc, 1, 'Документы', 0) RETURNING id INTO topic;
    INSERT INTO fdcodesamplecode (documentid, parentrowid, sequence, name, thecode)
    VALUES (doc, topic, 1, 'Открыть документ', 'manager.DocumentById(typeName, id);');
END $$;

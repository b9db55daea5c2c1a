-- ZalveVel: seed of the libraries (87_libraries.sql): the type FDLIBs and its parts, the ZalveVel
-- role's rights, and one library document with one library on one platform whose library file is a
-- small text (HashName, HashData).
DO $$
DECLARE
    doc_types uuid;
    doc       uuid;
    lib       uuid;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary)
    VALUES (doc_types, 'FDLIBs', 'Библиотеки', -1, 0);
    INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
    SELECT doc_types, t.id, p.name, 1, NULL
      FROM (VALUES ('FDLIBs'), ('FDLIBs_Platforms')) AS p(name)
      JOIN typelist t ON t.name = 'FDLIBs';
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT r.documentid, t.id, -1, -1, -1, 0, 0
      FROM fd_document r, typelist t
     WHERE r.typename = 'FDRoles' AND r.name = 'ZalveVel' AND t.name = 'FDLIBs';

    INSERT INTO fd_document (typename, name) VALUES ('FDLIBs', 'Библиотеки ZalveVel') RETURNING documentid INTO doc;
    INSERT INTO fdlibs (documentid, sequence, name, caption, assemblyname, classname,
                        libtyperef, libtyperef_rtn, libtyperef_dtn, libtyperef_summary)
    VALUES (doc, 1, 'Reports', 'Отчёты', 'BELLERIA.Reports', 'BELLERIA.Reports.ReportLoader',
            gen_random_uuid(), 'STDAppSrvLIBType', 'STDAppSrvRef', 'Библиотека отчётов')
    RETURNING id INTO lib;
    INSERT INTO fdlibs_platforms (documentid, parentrowid, target, target_rtn, target_dtn, target_summary,
                                  assemblyname, classname, hashname, hashdata)
    VALUES (doc, lib, gen_random_uuid(), 'GENERATOR_TARGET', 'GENPACKAGE', 'net48',
            'BELLERIA.Reports', 'BELLERIA.Reports.ReportLoader', 'reports.txt', 'ZalveVel reports library');
END $$;

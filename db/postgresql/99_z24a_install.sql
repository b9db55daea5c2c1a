-- ZalveVel: seed of the installation packages (87_install.sql): the type FDInstall and its parts,
-- the ZalveVel role's rights, and one install document: a build with one section holding one file,
-- and one script.
DO $$
DECLARE
    doc_types uuid;
    doc       uuid;
    build     uuid;
    sec       uuid;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary)
    VALUES (doc_types, 'FDInstall', 'Установка', -1, 0);
    INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
    SELECT doc_types, t.id, p.name, 1, NULL
      FROM (VALUES ('FD_Inst_Build'), ('FD_Inst_Build_Sec'), ('FD_Inst_Section'), ('FD_Inst_Sec_Files'),
                   ('FD_Inst_Common')) AS p(name)
      JOIN typelist t ON t.name = 'FDInstall';
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT r.documentid, t.id, -1, -1, -1, 0, 0
      FROM fd_document r, typelist t
     WHERE r.typename = 'FDRoles' AND r.name = 'ZalveVel' AND t.name = 'FDInstall';

    INSERT INTO fd_document (typename, name) VALUES ('FDInstall', 'Установка ZalveVel') RETURNING documentid INTO doc;
    INSERT INTO fd_inst_section (documentid, thename, isvisible, thedescription, isnotdeletable, thetargetplatform, iscustomsection)
    VALUES (doc, 'Main', 1, 'ZalveVel', 1, 0, 0) RETURNING id INTO sec;
    INSERT INTO fd_inst_sec_files (documentid, parentrowid, thesource, havetorun, subdir, isshortcut, havetorundeinst, iscustomscript, seq)
    VALUES (doc, sec, 'ZalveVel.exe', 0, '', 1, 0, 0, 1);
    INSERT INTO fd_inst_build (documentid, product_name, product_version, product_publisher, product_web_site,
                               licensfilepath, installdir, shortcutdir)
    VALUES (doc, 'ZalveVel', '1.0', 'ZalveVel', 'http://localhost', '', 'ZalveVel', 'ZalveVel')
    RETURNING id INTO build;
    INSERT INTO fd_inst_build_sec (documentid, parentrowid, thesection, thesection_rtn, thesection_documentid,
                                   thesection_dtn, thesection_summary, thedescription, isrewritesectiondesc, seq)
    VALUES (doc, build, sec, 'FD_Inst_Section', doc, 'FDInstall', 'Main', 'ZalveVel', 0, 1);
    INSERT INTO fd_inst_common (documentid, thename, theinstallscript, seq, isdeinstalluse)
    VALUES (doc, 'Install', 'echo install', 1, 0);
END $$;

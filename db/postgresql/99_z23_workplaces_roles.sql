-- ZalveVel: seed of the workplaces and roles (76_workplaces_roles.sql): the types in the type list with their parts,
-- the rights of the seeded role ZalveVel (90_seed.sql) on them, the workplaces under the ids their
-- code names them, their application, and the settings of the seeded user admin.

DO $$
DECLARE
    ZALVEVEL_WP    constant uuid := 'bfe820b3-f1e7-469e-bdd1-f93bf5ab2930'; -- ZalveVel's WorkPlace.MainMenu.cs WORKPLACEID
    SOLDEVO_WP     constant uuid := '5faf6e2a-9a79-419f-9545-b5df98a2ba22'; -- SoldeVo's WorkPlace.cs WORKPLACEID
    BATCH_WP       constant uuid := 'ee3a945e-97d7-42ac-901f-8db63fd824e6'; -- SoldeVo's WorkPlace.cs mnuPackLoader
    doc_types uuid; doc_role uuid; doc_app uuid; doc_us uuid; user_admin uuid; usw uuid;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_role FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel';
    SELECT id INTO user_admin FROM users WHERE login = 'admin';

    INSERT INTO typelist (documentid, name, defview, allowreftoobject, isdictionary) VALUES
        (doc_types, 'FDWorkPlace',    NULL, -1, 0),
        (doc_types, 'FDApplication',  NULL, -1, 0),
        (doc_types, 'FDUserSettings', NULL, -1, 0);
    -- PartType: 1 collection, 2 tree, 5 journal (RowDataType)
    INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
    SELECT doc_types, tl.id, p.name, p.parttype, p.name || '_DefView'
      FROM (VALUES ('FDRoles', 'FDRolesActivity', 1),
                   ('FDApplication', 'FDApplication', 1), ('FDApplication', 'FDApplicationVersion', 2),
                   ('FDApplication', 'FDApplicationObjectTypes', 5), ('FDApplication', 'FDApplicationWorkplaces', 5),
                   ('FDUserSettings', 'FDUserSettings', 1), ('FDUserSettings', 'FDUSWorkplace', 1),
                   ('FDUserSettings', 'FDUSWPSettings', 1), ('FDUserSettings', 'FDUSWPCustomWorkSpace', 1),
                   ('FDUserSettings', 'FDUSWPNavigatorEntry', 2)) AS p(typename, name, parttype)
      JOIN typelist tl ON tl.name = p.typename;

    -- Read, write and delete for the administrator's role
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT doc_role, tl.id, -1, -1, -1, 0, 0
      FROM typelist tl WHERE tl.name IN ('FDRoles', 'FDWorkPlace', 'FDApplication', 'FDUserSettings')
       AND NOT EXISTS (SELECT 1 FROM fdroledocuments rd WHERE rd.documentid = doc_role AND rd.thedocument = tl.id);

    -- What the role may do besides its rights (the journal journal_viewFDRolesActivity__GENERATED lists it)
    INSERT INTO fdrolesactivity (documentid, name, accesscontrollistdenied, formsettingsdenied,
                                 journalsettingsdenied, fileexchangedenied)
         VALUES (doc_role, 'ZalveVel', 0, 0, 0, 0);

    -- The workplaces, under the ids the roles name them by (fdrolesworkplace.workplaceref)
    INSERT INTO fd_document (documentid, typename, name, description) VALUES
        (ZALVEVEL_WP, 'FDWorkPlace', 'ZalveVel', 'ZalveVel'),
        (SOLDEVO_WP,  'FDWorkPlace', 'SoldeVo',  'SoldeVo'),
        (BATCH_WP,    'FDWorkPlace', 'Пакетная загрузка', 'Пакетная загрузка');

    -- Their application
    INSERT INTO fd_document (typename, name, description)
         VALUES ('FDApplication', 'IXRIFEN', 'IXRIFEN') RETURNING documentid INTO doc_app;
    INSERT INTO fdapplication (documentid, name, applicationcaption) VALUES (doc_app, 'IXRIFEN', 'IXRIFEN');
    INSERT INTO fdapplicationversion (documentid, versionmajor, versionminor, versionrelease, versioncode, name, caption)
         VALUES (doc_app, 1, 0, 0, '1.0.0', 'IXRIFEN', 'IXRIFEN');

    -- The settings of the user admin, one workplace row per workplace
    INSERT INTO fd_document (typename, name) VALUES ('FDUserSettings', 'admin') RETURNING documentid INTO doc_us;
    INSERT INTO fdusersettings (documentid, fdloginref) VALUES (doc_us, user_admin);
    INSERT INTO fdusworkplace (documentid, applicationref, applicationcode) VALUES
        (doc_us, doc_app, 'ZalveVel'), (doc_us, doc_app, 'SoldeVo');
    SELECT id INTO usw FROM fdusworkplace WHERE documentid = doc_us AND applicationcode = 'ZalveVel';
    INSERT INTO fduswpsettings (documentid, parentrowid, thetype, mainkey, extrakey, callerid)
         VALUES (doc_us, usw, 0, 'MainMDI', '', '');
END $$;

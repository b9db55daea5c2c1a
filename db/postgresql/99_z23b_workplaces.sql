-- ZalveVel: seed of the workplace documents (86_workplaces.sql, issue 23): the parts of FDWorkPlace in
-- the type list, and for the two workplace documents of 99_z23_workplaces_roles.sql (ZalveVel's and
-- SoldeVo's, under the ids their code names them) their workplace row, their application IXRIFEN,
-- and for ZalveVel the first entry points of its menu (ids = the Tags of the menu items, as the
-- role's entry point rights in 90_seed.sql name them), and the enumeration of an entry point's
-- required action type (MenuActionType, the values of enumMenuActionType of 045).

SELECT fd_enum_add(v.enumname, v.name, v.value) FROM (VALUES
    ('MenuActionType', 'Функция',                0, 1),
    ('MenuActionType', 'Папка',                  1, 2),
    ('MenuActionType', 'Разделитель',            2, 3),
    ('MenuActionType', 'Папка с журналами',      3, 4),
    ('MenuActionType', 'Папка со справочниками', 4, 5)
) AS v(enumname, name, value, sort);

DO $$
DECLARE
    ZALVEVEL_WP    constant uuid := '7c53d07e-4337-44ff-83c5-e6bf3a2469df'; -- 050 WorkPlace.MainMenu.cs WORKPLACEID
    SOLDEVO_WP     constant uuid := '5faf6e2a-9a79-419f-9545-b5df98a2ba22'; -- 355 WorkPlace.cs WORKPLACEID
    doc_types uuid; doc_app uuid; wp uuid;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_app FROM fd_document WHERE typename = 'FDApplication' AND name = 'IXRIFEN';

    -- PartType: 1 collection, 2 tree
    INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
    SELECT doc_types, tl.id, p.name, p.parttype, p.name || '_DefView'
      FROM (VALUES ('WorkPlace2_2', 1), ('WP2_2EntryPoints', 2), ('WP2_FILTERGROUP', 1),
                   ('WP2_FILTERITEM', 1), ('WP2_EXTENDERS', 1), ('WP2_2DocTypes', 1),
                   ('WP2_2DTImplementation', 1), ('WP2_ADITIONAL_DOCS', 1), ('WP2_FDApplication', 1),
                   ('WP2_2Implementation', 1), ('WP2_2ImplementationValues', 1),
                   ('WP2_2Libs', 2)) AS p(name, parttype)
      JOIN typelist tl ON tl.name = 'FDWorkPlace';

    INSERT INTO workplace2_2 (documentid, name, caption, basenamespace, issystemapplication,
                              versionmajor, versionminor, versionbuild, versionrevision)
         VALUES (ZALVEVEL_WP, 'ZalveVel', 'ZalveVel', 'ZalveVel', 0, 1, 0, 0, 0)
      RETURNING id INTO wp;
    INSERT INTO wp2_2entrypoints (id, documentid, parentrowid, sequence, name, caption, mode,
                                  menuorigintype, actiontype, allowadd, allowopen, allowedit,
                                  allowdelete, allowaction, allowfilter, allowreport, allowsearch,
                                  allowsettings)
    SELECT e.id, ZALVEVEL_WP, wp, e.seq, e.name, e.caption, '', 0, e.actiontype,
           -1, -1, -1, -1, -1, -1, -1, -1, -1
      FROM (VALUES ('7e84bc0f-678c-4faf-9062-26dc6343e223'::uuid, 1, 'File', 'Файл', 1),
                   ('da200f9b-e52d-4a0e-a0fb-5dcb77b03af4'::uuid, 2, 'Exit', 'Выход', 0),
                   ('bff422b2-67a0-49c6-9734-3098c625e7ab'::uuid, 3, 'mnuDocuments', 'Отчёты', 1),
                   ('2701b838-4acb-4f9e-b510-5a5d40648e89'::uuid, 4, 'Help', 'Помощь', 1))
           AS e(id, seq, name, caption, actiontype);
    INSERT INTO wp2_fdapplication (documentid, sequence, fdapplicationref, fdapplicationref_dtn,
                                   fdapplicationref_summary, showinwp)
         VALUES (ZALVEVEL_WP, 1, doc_app, 'FDApplication', 'IXRIFEN', -1);

    INSERT INTO workplace2_2 (documentid, name, caption, basenamespace, issystemapplication,
                              versionmajor, versionminor, versionbuild, versionrevision)
         VALUES (SOLDEVO_WP, 'SoldeVo', 'SoldeVo', 'SoldeVo', 0, 1, 0, 0, 0);
    INSERT INTO wp2_fdapplication (documentid, sequence, fdapplicationref, fdapplicationref_dtn,
                                   fdapplicationref_summary, showinwp)
         VALUES (SOLDEVO_WP, 2, doc_app, 'FDApplication', 'IXRIFEN', -1);
END $$;

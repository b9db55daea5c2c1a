-- ZalveVel: seed of the workplace documents (86_workplaces.sql): the parts of FDWorkPlace in
-- the type list, and for the two workplace documents of 99_z23_workplaces_roles.sql (ZalveVel's and
-- SoldeVo's, under the ids their code names them) their workplace row, their application IXRIFEN,
-- and every item of their menus as entry points (ids = the Tags of the menu items in ZalveVel's
-- WorkPlace.MainMenu.cs and SoldeVo's WorkPlace.cs LoadMenu, as the role's entry point rights in
-- 90_seed.sql and 96_seed_soldevo.sql name them; in menu order, flat under the workplace row, as
-- the document's list shows one level; the description, which the chooser shows, is the caption),
-- and the enumeration of an entry point's required action type (MenuActionType, the values of
-- enumMenuActionType of BELLERIA.BLL.Objects.FDWorkPlace).

SELECT fd_enum_add(v.enumname, v.name, v.value) FROM (VALUES
    ('MenuActionType', 'Функция',                0, 1),
    ('MenuActionType', 'Папка',                  1, 2),
    ('MenuActionType', 'Разделитель',            2, 3),
    ('MenuActionType', 'Папка с журналами',      3, 4),
    ('MenuActionType', 'Папка со справочниками', 4, 5)
) AS v(enumname, name, value, sort);

DO $$
DECLARE
    ZALVEVEL_WP    constant uuid := 'bfe820b3-f1e7-469e-bdd1-f93bf5ab2930'; -- ZalveVel's WorkPlace.MainMenu.cs WORKPLACEID
    SOLDEVO_WP     constant uuid := '5faf6e2a-9a79-419f-9545-b5df98a2ba22'; -- SoldeVo's WorkPlace.cs WORKPLACEID
    doc_types uuid; doc_app uuid;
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
         VALUES (ZALVEVEL_WP, 'ZalveVel', 'ZalveVel', 'ZalveVel', 0, 1, 0, 0, 0);
    INSERT INTO wp2_fdapplication (documentid, sequence, fdapplicationref, fdapplicationref_dtn,
                                   fdapplicationref_summary, showinwp)
         VALUES (ZALVEVEL_WP, 1, doc_app, 'FDApplication', 'IXRIFEN', -1);

    INSERT INTO workplace2_2 (documentid, name, caption, basenamespace, issystemapplication,
                              versionmajor, versionminor, versionbuild, versionrevision)
         VALUES (SOLDEVO_WP, 'SoldeVo', 'SoldeVo', 'SoldeVo', 0, 1, 0, 0, 0);
    INSERT INTO wp2_fdapplication (documentid, sequence, fdapplicationref, fdapplicationref_dtn,
                                   fdapplicationref_summary, showinwp)
         VALUES (SOLDEVO_WP, 2, doc_app, 'FDApplication', 'IXRIFEN', -1);

    INSERT INTO wp2_2entrypoints (id, documentid, parentrowid, sequence, name, caption, description, mode,
                                  menuorigintype, actiontype, allowadd, allowopen, allowedit,
                                  allowdelete, allowaction, allowfilter, allowreport, allowsearch,
                                  allowsettings)
    SELECT e.id, w.documentid, w.id, e.seq, e.name, e.caption, coalesce(e.caption, e.name), '', 0, e.actiontype,
           -1, -1, -1, -1, -1, -1, -1, -1, -1
      FROM (SELECT ZALVEVEL_WP, v.* FROM (VALUES
                   ('7e84bc0f-678c-4faf-9062-26dc6343e223'::uuid, 1, 'File', 'Файл', 1),
                   ('da200f9b-e52d-4a0e-a0fb-5dcb77b03af4'::uuid, 2, 'Exit', 'Выход', 0),
                   ('bff422b2-67a0-49c6-9734-3098c625e7ab'::uuid, 3, 'mnuDocuments', 'Отчёты', 1),
                   ('07c4515a-9a1b-429b-87b0-56e07eb36de1'::uuid, 4, 'TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED', 'Медико-экономический отчёт:  ''Черновик''', 0),
                   ('bfb95d75-5bbb-41b1-9256-71c27a71d26d'::uuid, 5, 'TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED', 'Медико-экономический отчёт:  ''Утверждение''', 0),
                   ('e9795ab2-463a-4343-9774-06f58b4d41d6'::uuid, 6, 'TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED', 'Медико-экономический отчёт:  ''Доработка''', 0),
                   ('9e6fbbc8-d7b1-429d-ba0a-22232645860a'::uuid, 7, 'TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED', 'Медико-экономический отчёт:  ''Утверждён''', 0),
                   ('0f078084-0ec5-4efa-b95c-9d728b829df3'::uuid, 8, 'TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED', 'Медико-экономический отчёт:  ''Отказ''', 0),
                   ('c49fd1aa-e1a2-42c4-9b5c-1ffb2e8f0b08'::uuid, 9, 'separator9', NULL, 2),
                   ('b24a3d2a-fe43-447d-a1f3-b1432ffccd82'::uuid, 10, 'TSMIjournal_viewRALDEVIK_INFO__GENERATED', 'Медико-экономический отчёт', 0),
                   ('82b3856b-fcf6-48a3-bc43-c3ae754a2e1d'::uuid, 11, 'mnuSubDRAROLIOApprovement', 'Подведомственное утверждение', 1),
                   ('68290848-8f4a-481d-a438-bbf2138c9271'::uuid, 12, 'mnuSubApprove', 'Текущее утверждение', 0),
                   ('aa795c90-3375-47fd-9268-b58c6b0aa37c'::uuid, 13, 'mnuAllSubReports', 'Все подведомственные отчёты', 1),
                   ('1a3a4335-f847-4c3f-acc8-79753290467f'::uuid, 14, 'mnuSubRALDEVIK_INFO_CHERNOVIK_GENERATED', 'Медико-экономический отчёт:  ''Черновик''', 0),
                   ('9c9fcf08-6324-4865-9cc4-72cc720513d8'::uuid, 15, 'mnuSubRALDEVIK_INFO_Dorabotka_GENERATED', 'Медико-экономический отчёт:  ''Доработка''', 0),
                   ('2da49824-7502-450a-8741-2362a06ae834'::uuid, 16, 'mnuSubRALDEVIK_INFO_Utverzhdyon_GENERATED', 'Медико-экономический отчёт:  ''Утверждён''', 0),
                   ('bcbab9bc-cc1f-446b-9ea4-5624b4451930'::uuid, 17, 'mnuSubRALDEVIK_INFO_Otkaz_GENERATED', 'Медико-экономический отчёт:  ''Отказ''', 0),
                   ('335ea388-f9f1-428b-b065-90d77bd88636'::uuid, 18, 'mnuSubRALDEVIK_INFO__GENERATED', 'Медико-экономический отчёт', 0),
                   ('2701b838-4acb-4f9e-b510-5a5d40648e89'::uuid, 19, 'Help', 'Помощь', 1),
                   ('5fd75554-b904-4d23-af50-e844841e5ed0'::uuid, 20, 'About', 'О программе...', 0),
                   ('68069ec7-f96e-40c2-8b3b-755a86243eb5'::uuid, 21, 'ViewHelp', 'Справка', 0),
                   ('76f4a37c-2e88-4e12-be4d-551617eee6fe'::uuid, 22, 'mnuChangePassword', 'Смена пароля', 0)) v
            UNION ALL
            SELECT SOLDEVO_WP, v.* FROM (VALUES
                   ('fa8db746-4514-49f3-9961-4cb029443b81'::uuid, 1, 'File', 'Файл', 1),
                   ('2a3eb881-affe-4184-ba27-af62bb3ccdd9'::uuid, 2, 'Exit', 'Выход', 0),
                   ('7e0111b1-4e1b-4bab-91ad-a493303c925a'::uuid, 3, 'DocumentsReport', 'Отчёты', 1),
                   ('bd6a179b-c26d-4900-9b01-286190e857b6'::uuid, 4, 'mnuReportApprove', 'Отчёты - утверждение', 1),
                   ('d800d605-d5cf-49ab-905a-a204e753960a'::uuid, 5, 'TSMIjournal_viewPRIVONEX_APPROVE', 'Медико-экономический отчёт - утверждения', 0),
                   ('5bee74eb-5c88-4f18-91e5-c337a5bd472d'::uuid, 6, 'separator3', NULL, 2),
                   ('1eb34dc0-6dcb-40b4-88a2-1cf87db5f4f9'::uuid, 7, 'mnuAllReportsStub', 'Все отчёты', 1),
                   ('d08609da-62e5-40e4-a172-895e42254c79'::uuid, 8, 'TSMIjournal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED', 'Медико-экономический отчёт:  ''Черновик''', 0),
                   ('ffb13d30-b68b-4a4f-8b3d-50c556b96d72'::uuid, 9, 'TSMIjournal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED', 'Медико-экономический отчёт:  ''Утверждение''', 0),
                   ('d1a4d335-e4c3-47c4-b71f-b9680911149e'::uuid, 10, 'TSMIjournal_viewRALDEVIK_INFO_Dorabotka_GENERATED', 'Медико-экономический отчёт:  ''Доработка''', 0),
                   ('19b3dbb5-3258-4f5d-ab54-fbc01a4a64bd'::uuid, 11, 'TSMIjournal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED', 'Медико-экономический отчёт:  ''Утверждён''', 0),
                   ('7326054f-ce10-46ec-a6d7-f64d248aed52'::uuid, 12, 'TSMIjournal_viewRALDEVIK_INFO_Otkaz_GENERATED', 'Медико-экономический отчёт:  ''Отказ''', 0),
                   ('f575c927-22bb-4e06-8165-e822d5df9a00'::uuid, 13, 'separator9', NULL, 2),
                   ('cbec600b-0d57-46e4-93f9-2bab90c49152'::uuid, 14, 'TSMIjournal_viewRALDEVIK_INFO__GENERATED', 'Медико-экономический отчёт', 0),
                   ('698b4d6a-0efb-4449-a375-d2d5839f05d9'::uuid, 15, 'separator11', NULL, 2),
                   ('722e2b2b-0fe6-4197-98ad-db04f82c76a3'::uuid, 16, 'mnuSummReportsRoot', 'Сводные отчёты', 1),
                   ('c0a341bc-d6cc-444e-ba27-cdf60aec990b'::uuid, 17, 'summaryReportsJ', 'Сводные отчёты', 0),
                   ('87093e69-59d9-49a3-8245-577e0800dcf4'::uuid, 18, 'mnuSELTAREN_Journal', 'Выборка медицинских организаций', 0),
                   ('fbe69917-0ad3-4a4f-9476-fbc6c67ac396'::uuid, 19, 'mnuJournalCalculatedReports', 'Расчётные отчёты', 0),
                   ('c3d139a3-8424-467d-9c83-d5b56ed7eb32'::uuid, 20, 'reportDefinitions', 'Описание форм отчётности', 1),
                   ('27f7454a-8dde-4bad-b0c7-e22451d60aa2'::uuid, 21, 'TSMIjournal_viewPRIVONEX__GENERATED', 'Описание формы отчётности', 0),
                   ('0c89b74c-61d0-42b2-8e3b-63717ff19266'::uuid, 22, 'TSMIjournal_viewBRARELOR__GENERATED', 'Описание правил отчёта', 0),
                   ('d667c342-4038-4225-84eb-5fa64faa1e01'::uuid, 23, 'mnuJornalCheckData', 'Проверочные данные отчёта', 0),
                   ('3d7260fa-70ad-4fb5-b13b-a1d1f52019d3'::uuid, 24, 'mnuExportMsk', 'Экспорт в МедСтат', 0),
                   ('a24b6871-db8f-407c-a829-86a91c6f1d04'::uuid, 25, 'Dictionaries', 'Справочники', 1),
                   ('46142c79-f41e-4087-9f54-6e5d5cb26f5c'::uuid, 26, 'menuDictionarySELROTROGENERATED', 'Справочник: ''Нормативные показатели''', 0),
                   ('96a45fe4-130d-418f-bc47-ea0ef6259ce8'::uuid, 27, 'menuDictionarySydeVoGENERATED', 'Справочник: ''Тип медицинской организации''', 0),
                   ('c29ddd57-eccd-4f76-a30c-88b5704501a2'::uuid, 28, 'TSMIjournal_viewQUAVEVIA__GENERATED', 'Медицинские организации', 0),
                   ('d9baedf0-fbdf-429d-8fee-3ba5e54e26f9'::uuid, 29, 'mnuDistricts', 'Справочник Районов', 0),
                   ('d9482b11-9c9e-4865-8c5b-5499d2c2ace7'::uuid, 30, 'mnuIXRIFEN_OWNING_FORM', 'Форма собственности', 0),
                   ('2f3e1cd7-8ccc-4a84-81c4-a3db8e85d396'::uuid, 31, 'mnuSOLMERA', 'МО по подчинённости', 0),
                   ('3406fb92-5c28-4420-9cac-e2c921de5027'::uuid, 32, 'mnuSELTARA', 'Тип отчёта', 0),
                   ('e6349251-2221-4ba4-bf2a-a5ac13145549'::uuid, 33, 'mnuGALSANIA', 'Уровень МО по оказанию медицинской помощи', 0),
                   ('523f0574-670e-4676-9dc9-2a65ec656914'::uuid, 34, 'mnuBRIVETRO', 'Организационно правовая форма', 0),
                   ('72bab80b-dcf8-46f1-9921-d30d27fa75fb'::uuid, 35, 'mnuMCFDEPTYPE', 'Тип структурного подразделения МО', 0),
                   ('ce6b4e70-b7cb-49e0-96a0-33e32133ea08'::uuid, 36, 'mnuUtility', 'Утилиты', 1),
                   ('e79e5c6e-f2db-4beb-b222-5ca1408eca47'::uuid, 37, 'mnuPackLoader', 'Пакетная загрузка', 0),
                   ('099a61c1-6db6-43f7-836a-8d582652d7af'::uuid, 38, 'Help', 'Помощь', 1),
                   ('e387c297-9ade-4c08-b64e-933d50cd6dbb'::uuid, 39, 'About', 'О программе...', 0),
                   ('c78965e1-d28e-4e2a-b092-4baddce6a0fc'::uuid, 40, 'ViewHelp', 'Справка', 0),
                   ('3396fd61-06e1-45b0-b640-1e94d8e65bdd'::uuid, 41, 'mnuChangePassword', 'Смена пароля', 0)) v)
           AS e(doc, id, seq, name, caption, actiontype)
      JOIN workplace2_2 w ON w.documentid = e.doc;
END $$;

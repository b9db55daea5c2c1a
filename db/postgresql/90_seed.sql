-- ZalveVel: seed data of the core schema.
-- One user: login "admin", password "admin" (stored as a crypt() hash), with one account and one
-- role that opens the ZalveVel workplace; the language, database settings, type list and
-- enumerations the login reads.

-- Enumerations read by the rows the login loads (values as the BLL enums define them).
SELECT fd_enum_add(v.enumname, v.name, v.value) FROM (VALUES
    ('Boolean',  'Да',            -1, 1),
    ('Boolean',  'Нет',            0, 2),
    ('YesNo',    'Нет',            0, 1),
    ('YesNo',    'Да',             1, 2),
    ('LockType', 'Без блокировки', 0, 1),
    ('LockType', 'Сессия',         1, 2),
    ('LockType', 'Пользователь',   2, 3),
    ('Gender',   'Женский',       -1, 1),
    ('Gender',   'Несущественно',  0, 2),
    ('Gender',   'Мужской',        1, 3)) AS v(enumname, name, value, sort);

DO $$
DECLARE
    ZALVEVEL_WP    constant uuid := 'bfe820b3-f1e7-469e-bdd1-f93bf5ab2930'; -- WorkPlace.MainMenu.cs, WorkPlaceController.cs WORKPLACEID
    doc_lang uuid; doc_settings uuid; doc_types uuid; doc_users uuid; doc_accounts uuid; doc_role uuid;
    lang_ru uuid; user_admin uuid; acc_admin uuid;
    t_raldevik uuid; rd_raldevik uuid; wp_ep uuid;
    t uuid;
BEGIN
    -- Languages
    INSERT INTO fd_document (typename, name) VALUES ('FDLanguages', 'Языки') RETURNING documentid INTO doc_lang;
    INSERT INTO fdlanguage (documentid, shortname, systemname, fullname)
         VALUES (doc_lang, 'ru', 'ru_ru', 'ru-RU') RETURNING id INTO lang_ru;

    -- Database settings: single language, session locks
    INSERT INTO fd_document (typename, name) VALUES ('FDDBSettings', 'Настройки БД') RETURNING documentid INTO doc_settings;
    INSERT INTO dbsettings (documentid, deflanguageref, dbversion, sessionsstore, logsstore, multilanguage, locktype)
         VALUES (doc_settings, lang_ru, '7.3.2', 10, 0, 0, 1);

    -- Type list with the parts of the core types
    INSERT INTO fd_document (typename, name) VALUES ('FDTypeList', 'Типы объектов') RETURNING documentid INTO doc_types;
    INSERT INTO typelist (documentid, name, defview, allowreftoobject, isdictionary) VALUES
        (doc_types, 'FDTypeList',   NULL, -1, -1),
        (doc_types, 'FDLanguages',  'viewFDLanguage', -1, -1),
        (doc_types, 'FDDBSettings', NULL, -1, -1),
        (doc_types, 'FDUsers',      NULL, -1, -1),
        (doc_types, 'STDAccount',   NULL, -1, -1),
        (doc_types, 'FDRoles',      NULL, -1, 0),
        (doc_types, 'FDDataBaseConfig', NULL, -1, -1),
        (doc_types, 'RALDEVIK',     'viewRALDEVIK_INFO', -1, 0);
    INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
    SELECT doc_types, tl.id, p.name, p.parttype, p.name || '_DefView'
      FROM (VALUES ('FDTypeList', 'TypeList', 1), ('FDTypeList', 'PartList', 1),
                   ('FDTypeList', 'RegisteredProceduresList', 1),
                   ('FDLanguages', 'FDLanguage', 1), ('FDDBSettings', 'DBSettings', 0),
                   ('FDUsers', 'Users', 1), ('STDAccount', 'STDAcc_Account', 1),
                   ('STDAccount', 'STDAccDeputy', 1),
                   ('FDRoles', 'FDRoleMembers', 1), ('FDRoles', 'FDRoleDocuments', 1),
                   ('FDRoles', 'FDRolesDocumentState', 1), ('FDRoles', 'FDRolesWorkPlace', 1),
                   ('FDRoles', 'FDRolesWorkPlaceActivity', 1), ('FDRoles', 'FDRoleJournals', 1),
                   ('FDDataBaseConfig', 'FDDBCWorkPlaces', 1)) AS p(typename, name, parttype)
      JOIN typelist tl ON tl.name = p.typename;
    SELECT id INTO t_raldevik FROM typelist WHERE name = 'RALDEVIK';

    -- The user admin / admin and the account
    INSERT INTO fd_document (typename, name) VALUES ('FDUsers', 'Пользователи') RETURNING documentid INTO doc_users;
    INSERT INTO users (documentid, login, password)
         VALUES (doc_users, 'admin', crypt('admin', gen_salt('bf'))) RETURNING id INTO user_admin;

    INSERT INTO fd_document (typename, name) VALUES ('STDAccount', 'Учётные записи') RETURNING documentid INTO doc_accounts;
    INSERT INTO stdacc_account (documentid, login, personsurname, isactive)
         VALUES (doc_accounts, user_admin, 'Администратор', -1) RETURNING id INTO acc_admin;

    -- The role of the ZalveVel workplace
    INSERT INTO fd_document (typename, name, description)
         VALUES ('FDRoles', 'ZalveVel', 'Медико-экономический отчёт') RETURNING documentid INTO doc_role;
    INSERT INTO fdrolemembers (documentid, sequence, theuser) VALUES (doc_role, 1, acc_admin);

    -- The database settings dictionary, which the document tools load and save
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
         SELECT doc_role, id, -1, -1, -1, 0, 0 FROM typelist WHERE name = 'FDDBSettings';

    -- RALDEVIK reports: the type and each status (Document.cs GetStatusesList) with its form mode
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
         VALUES (doc_role, t_raldevik, -1, -1, -1, -1, -1) RETURNING id INTO rd_raldevik;
    -- (the role's rows refer to the type list's TypeStatuses and TypeMode rows of RALDEVIK)
    INSERT INTO typestatuses (documentid, parentrowid, statusid, name) VALUES
        (doc_types, t_raldevik, '5ee359a6-8cc4-496a-a2e3-8eb708260949', 'Черновик'),
        (doc_types, t_raldevik, '672f159b-8939-4247-99db-bec5f0afa266', 'Утверждение'),
        (doc_types, t_raldevik, '08012f12-e0ca-4caf-a8ba-fd5d93902d17', 'Доработка'),
        (doc_types, t_raldevik, 'd01e3cc9-fe39-45ad-b454-b29351063e9f', 'Утверждён'),
        (doc_types, t_raldevik, 'fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e', 'Отказ');
    INSERT INTO typemode (documentid, parentrowid, name, code)
    SELECT doc_types, t_raldevik, m, m FROM unnest(ARRAY['EDIT', 'APPROVE', 'RO', 'ADMIN', 'FINISH']) AS m;
    INSERT INTO fdrolesdocumentstate (documentid, parentrowid, thestate, themode, allowread, allowwrite,
                                      allowdelete, allowstatuschange, allowaccesscontrollist)
    SELECT doc_role, rd_raldevik, s.id, m.id, v.r, v.w, v.d, v.sc, v.acl
      FROM (VALUES ('5ee359a6-8cc4-496a-a2e3-8eb708260949'::uuid, 'EDIT',    -1, -1, -1, -1, -1), -- Черновик
                   ('672f159b-8939-4247-99db-bec5f0afa266'::uuid, 'APPROVE', -1, -1,  0, -1, -1), -- Утверждение
                   ('08012f12-e0ca-4caf-a8ba-fd5d93902d17'::uuid, 'EDIT',    -1, -1, -1, -1, -1), -- Доработка
                   ('d01e3cc9-fe39-45ad-b454-b29351063e9f'::uuid, 'RO',      -1,  0,  0, -1, -1), -- Утверждён
                   ('fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e'::uuid, 'RO',      -1,  0,  0, -1, -1)) -- Отказ
           AS v(statusid, mode, r, w, d, sc, acl)
      JOIN typestatuses s ON s.parentrowid = t_raldevik AND s.statusid = v.statusid
      JOIN typemode m ON m.parentrowid = t_raldevik AND m.code = v.mode;

    -- The RALDEVIK_INFO journals the menu opens (WorkPlace.MainMenu.cs DocumentGuidS)
    INSERT INTO fdrolejournals (documentid, journalref, allowjournal, allowadd, allowopen, allowedit,
                                allowdelete, allowaction, allowfilter, allowreport, allowsearch, allowsettings)
    SELECT doc_role, j, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1
      FROM unnest(ARRAY['b1052c3b-4614-443f-8a04-3edbe73f2b2c',  -- Черновик
                        '3c78f958-d0c9-441b-ba89-46838839040f',  -- Утверждение
                        '307654d7-5973-451c-b4ce-ffaea07ca4f2',  -- Доработка
                        '2bd1e4e2-abcf-4d85-9bc8-c28482ec9bb0',  -- Утверждён
                        '41f0b9fd-7dc2-448b-a3e8-04896beb00e5',  -- Отказ
                        '618731c0-0185-4024-8e3c-80c3e0b49ba0'   -- все
                       ]::uuid[]) AS j;

    -- The workplace the roles and the entry points are asked for, with every item of the
    -- ZalveVel menu (the Tag of each item in WorkPlace.MainMenu.cs LoadMenu)
    INSERT INTO fdrolesworkplace (documentid, workplaceref) VALUES (doc_role, ZALVEVEL_WP) RETURNING id INTO wp_ep;
    FOREACH t IN ARRAY ARRAY[
        '7e84bc0f-678c-4faf-9062-26dc6343e223', -- File
        'da200f9b-e52d-4a0e-a0fb-5dcb77b03af4', -- Exit
        'bff422b2-67a0-49c6-9734-3098c625e7ab', -- mnuDocuments
        '07c4515a-9a1b-429b-87b0-56e07eb36de1', -- RALDEVIK_INFO Черновик
        'bfb95d75-5bbb-41b1-9256-71c27a71d26d', -- RALDEVIK_INFO Утверждение
        'e9795ab2-463a-4343-9774-06f58b4d41d6', -- RALDEVIK_INFO Доработка
        '9e6fbbc8-d7b1-429d-ba0a-22232645860a', -- RALDEVIK_INFO Утверждён
        '0f078084-0ec5-4efa-b95c-9d728b829df3', -- RALDEVIK_INFO Отказ
        'c49fd1aa-e1a2-42c4-9b5c-1ffb2e8f0b08', -- separator9
        'b24a3d2a-fe43-447d-a1f3-b1432ffccd82', -- RALDEVIK_INFO все
        '82b3856b-fcf6-48a3-bc43-c3ae754a2e1d', -- mnuSubDRAROLIOApprovement
        '68290848-8f4a-481d-a438-bbf2138c9271', -- mnuSubApprove
        'aa795c90-3375-47fd-9268-b58c6b0aa37c', -- mnuAllSubReports
        '1a3a4335-f847-4c3f-acc8-79753290467f', -- mnuSub Черновик
        '9c9fcf08-6324-4865-9cc4-72cc720513d8', -- mnuSub Доработка
        '2da49824-7502-450a-8741-2362a06ae834', -- mnuSub Утверждён
        'bcbab9bc-cc1f-446b-9ea4-5624b4451930', -- mnuSub Отказ
        '335ea388-f9f1-428b-b065-90d77bd88636', -- mnuSub все
        '2701b838-4acb-4f9e-b510-5a5d40648e89', -- Help
        '5fd75554-b904-4d23-af50-e844841e5ed0', -- About
        '68069ec7-f96e-40c2-8b3b-755a86243eb5', -- ViewHelp
        '76f4a37c-2e88-4e12-be4d-551617eee6fe'  -- mnuChangePassword
    ]::uuid[] LOOP
        INSERT INTO fdrolesworkplaceactivity (documentid, parentrowid, entrypointref, accessibility)
             VALUES (doc_role, wp_ep, t, 1);
    END LOOP;
END $$;

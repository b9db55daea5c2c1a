-- ZalveVel: seed of the medical organisations (42_quavevia.sql).
-- * The type QUAVEVIA and its six parts in the type list (QUAVEVIA_DEPARTMENTS and QUAVEVIA_TREE
--   are trees), read by every logged-in user as the other dictionaries of SoldeVo's "Справочники",
--   and the ZalveVel role's rights on it (read, write, delete).
-- * The enumerations its rows read: QUAVEVIA_SE (structural unit; 0 is the row's default) and
--   IXRIFEN_CITYTYPE (town or village).
-- * Two organisations. The first has an e-mail address, so the status mails of its reports go out
--   (IXRIFEN.Report.Helper.MailHelper); the second has none. The accounts of admin and approver
--   (90_seed.sql, 94_seed_approval.sql) are staff of the first (QUAVEVIA_Accounts): the new-report
--   dialog (IXRIFEN.GUI.NewReport) takes the one organisation of the current account as the
--   report's organisation (RALDEVIK_INFO.QUAVEVIA_Ref). The address is a setting: the server
--   parameter zalvevel.mo_email when given, else mo1@zalvevel.local.

SELECT fd_enum_add(v.enumname, v.name, v.value) FROM (VALUES
    ('QUAVEVIA_SE',      'Медицинская организация', 0, 1),
    ('QUAVEVIA_SE',      'Филиал',                  1, 2),
    ('IXRIFEN_CITYTYPE', 'Город',                   1, 1),
    ('IXRIFEN_CITYTYPE', 'Село',                    2, 2)
) AS v(enumname, name, value, sort);

DO $$
DECLARE
    doc_types uuid; doc_role uuid; doc1 uuid; doc2 uuid;
    p record;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_role FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel';

    INSERT INTO typelist (documentid, name, caption, defview, allowreftoobject, isdictionary)
    VALUES (doc_types, 'QUAVEVIA', 'Медицинские организации', 'viewQUAVEVIA', -1, -1)
    ON CONFLICT (name) DO NOTHING;
    FOR p IN SELECT * FROM (VALUES
        ('QUAVEVIA', 'Медицинская организация', 1), ('QUAVEVIA_Accounts', 'Сотрудники', 1),
        ('QUAVEVIA_DEPARTMENTS', 'Подразделения', 2), ('IXRIFEN_THERAP_DISTRICT', 'Терапевтические участки', 1),
        ('IXRIFEN_WORK_DISTRICT', 'Обслуживаемые районы', 1), ('QUAVEVIA_TREE', 'Структура медицинских организаций', 2)
        ) AS v(name, caption, parttype)
    LOOP
        INSERT INTO partlist (documentid, parentrowid, name, caption, parttype, defview)
        SELECT doc_types, t.id, p.name, p.caption, p.parttype, p.name || '_DefView'
          FROM typelist t
         WHERE t.name = 'QUAVEVIA'
           AND NOT EXISTS (SELECT 1 FROM partlist x WHERE x.parentrowid = t.id AND x.name = p.name);
    END LOOP;
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT doc_role, t.id, -1, -1, -1, 0, 0 FROM typelist t WHERE t.name = 'QUAVEVIA';

    -- The organisations, with their kind, level and subordination from the dictionaries
    INSERT INTO fd_document (typename, name, description)
    VALUES ('QUAVEVIA', 'Городская больница №1', 'Городская больница №1') RETURNING documentid INTO doc1;
    INSERT INTO fd_document (typename, name, description)
    VALUES ('QUAVEVIA', 'Районная поликлиника', 'Районная поликлиника') RETURNING documentid INTO doc2;
    INSERT INTO quavevia (documentid, description, code, name, stdname, phones, email, inn,
                          quavevia_se, cityselo, ismainreporter, isparentreporter,
                          sydevo, sydevo_rtn, sydevo_documentid, sydevo_dtn, sydevo_summary,
                          orgowning, orgowning_rtn, orgowning_documentid, orgowning_dtn, orgowning_summary)
    SELECT v.doc, v.code || ' ' || v.name, v.code, v.name, v.name, v.phones, v.email, v.inn,
           0, 1, v.main, 0,
           s.id, 'SydeVo', s.documentid, 'SydeVo', s.typeex,
           o.id, 'SOLMERA', o.documentid, 'SOLMERA', o.name
      FROM (VALUES
            (doc1, '101', 'Городская больница №1', '+7 000 000-00-01',
             coalesce(nullif(current_setting('zalvevel.mo_email', true), ''), 'mo1@zalvevel.local'),
             '7700000001', -1, 'Больница'),
            (doc2, '102', 'Районная поликлиника', '+7 000 000-00-02', NULL, '7700000002', 0, 'Поликлиника')
           ) AS v(doc, code, name, phones, email, inn, main, kind)
      LEFT JOIN sydevo s ON s.typeex = v.kind
      LEFT JOIN solmera o ON o.code = '3';

    -- Staff of the first organisation: the accounts of admin and approver
    INSERT INTO quavevia_accounts (documentid, description, accountref, accountref_rtn,
                                   accountref_documentid, accountref_dtn, accountref_summary)
    SELECT doc1, a.row_description, a.rowid, 'STDAcc_Account', a.documentid, 'STDAccount', a.row_description
      FROM v_stdacc_account a JOIN users u ON u.id = a.login_id
     WHERE u.login IN ('admin', 'approver');
END $$;

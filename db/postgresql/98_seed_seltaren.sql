-- Seed of the selections of medical organisations and of the batch loading:
-- * the type SELTAREN with its parts in the type list, and the role ZalveVel (90_seed.sql) reads,
--   writes and deletes it (96_seed_soldevo.sql grants only the types already listed);
-- * the role also holds the workplace of the batch loading, which SoldeVo's Утилиты -> Пакетная
--   загрузка starts only for an account with a role there (SoldeVo's WorkPlaceController.ExecuteMenuInfo,
--   Menu_Info key ee3a945e-... in SoldeVo's WorkPlace.cs);
-- * an active rule set (BRARELOR) of the seeded template МЭО-1 (91_seed_reports.sql) with no rules
--   and no controls yet: a report built from the template (JSONReportBuilder.CreateReport, used by
--   the summary and calculated reports and the batch loading) takes the rules and controls JSON of
--   the template's active rule set. The rule set holds them prepared, as JSONReportBuilder stores
--   them (PreparedJSONRule, PreparedJSONControles, PreparedDT at the document's Changed), since the
--   builder makes no JSON of a rule set without rules.

DO $$
DECLARE
    BATCH_WP constant uuid := 'ee3a945e-97d7-42ac-901f-8db63fd824e6'; -- SoldeVo's WorkPlace.cs mnuPackLoader
    doc_types uuid; doc_role uuid; doc_rules uuid;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_role FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel';

    INSERT INTO typelist (documentid, name, caption, defview, allowreftoobject, isdictionary)
    VALUES (doc_types, 'SELTAREN', 'Выборка медицинских организаций', 'viewSELTAREN', -1, 0)
    ON CONFLICT (name) DO NOTHING;
    INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
    SELECT doc_types, t.id, p.name, p.parttype, p.name || '_DefView'
      FROM (VALUES ('SELTAREN', 0), ('SELTAREN_LIST', 1)) AS p(name, parttype)
      JOIN typelist t ON t.name = 'SELTAREN'
     WHERE NOT EXISTS (SELECT 1 FROM partlist x WHERE x.parentrowid = t.id AND x.name = p.name);

    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT doc_role, t.id, -1, -1, -1, 0, 0
      FROM typelist t
     WHERE t.name = 'SELTAREN'
       AND NOT EXISTS (SELECT 1 FROM fdroledocuments x WHERE x.documentid = doc_role AND x.thedocument = t.id);

    INSERT INTO fdrolesworkplace (documentid, workplaceref)
    SELECT doc_role, BATCH_WP
     WHERE NOT EXISTS (SELECT 1 FROM fdrolesworkplace w
                        WHERE w.documentid = doc_role AND w.workplaceref = BATCH_WP);

    IF NOT EXISTS (SELECT 1 FROM brarelor WHERE isactive = -1
                    AND reporttemplate = (SELECT documentid FROM fd_document WHERE typename = 'PRIVONEX' AND name = 'МЭО-1')) THEN
        INSERT INTO fd_document (typename, name, description)
        VALUES ('BRARELOR', 'Правила МЭО-1', 'Правила МЭО-1') RETURNING documentid INTO doc_rules;
        INSERT INTO brarelor (documentid, description, reporttemplate, reporttemplate_dtn,
                              reporttemplate_summary, isactive, preparedjsonrule,
                              preparedjsoncontroles, prepareddt)
        SELECT doc_rules, 'Правила МЭО-1', t.documentid, 'PRIVONEX', t.name, -1,
               '{"Version": 1, "RALDEVIK_PIECE": []}', '{"Version": 1, "RALDEVIK_FORMULA_CONTROLES": []}',
               (SELECT r.changed FROM fd_document r WHERE r.documentid = doc_rules)
          FROM fd_document t WHERE t.typename = 'PRIVONEX' AND t.name = 'МЭО-1';
    END IF;
END $$;

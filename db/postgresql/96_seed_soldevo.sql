-- SoldeVo: seed of the second workplace (SoldeVo) for the role ZalveVel (90_seed.sql).
-- * The role also holds the SoldeVo workplace: its own id (SoldeVo's WorkPlace.cs WORKPLACEID), which
--   the roles are asked for. ZalveVel asks the roles of its own id only, so the seeded user still
--   has one role there and ZalveVel takes it without the role choice.
-- * The entry points: SoldeVo's WorkPlaceController asks them under the same workplace; every
--   item of the SoldeVo menu (the Tag of each item in SoldeVo's WorkPlace.cs LoadMenu) is added under
--   that row. No Tag is shared with the ZalveVel menu.
-- * The journals the menu opens (the journal id each click handler passes), each only when the
--   role has no row for it yet: the controllers add them to a dictionary that takes no duplicate.
-- * The document types the menu opens, those the type list holds, each only when the role has no
--   right on it yet (the report and dictionary types and the RALDEVIK statuses are granted in
--   90-94).

DO $$
DECLARE
    SOLDEVO_WP     constant uuid := '5faf6e2a-9a79-419f-9545-b5df98a2ba22'; -- SoldeVo's WorkPlace.cs WORKPLACEID
    doc_role uuid; wp_ep uuid; t uuid;
BEGIN
    SELECT documentid INTO doc_role FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel';

    -- The workplace the roles are asked for
    INSERT INTO fdrolesworkplace (documentid, workplaceref)
    SELECT doc_role, SOLDEVO_WP
     WHERE NOT EXISTS (SELECT 1 FROM fdrolesworkplace w
                        WHERE w.documentid = doc_role AND w.workplaceref = SOLDEVO_WP);

    -- Every item of the SoldeVo menu, under that row
    SELECT id INTO wp_ep FROM fdrolesworkplace
     WHERE documentid = doc_role AND workplaceref = SOLDEVO_WP ORDER BY created LIMIT 1;
    FOREACH t IN ARRAY ARRAY[
        'fa8db746-4514-49f3-9961-4cb029443b81', -- File
        '2a3eb881-affe-4184-ba27-af62bb3ccdd9', -- Exit
        '7e0111b1-4e1b-4bab-91ad-a493303c925a', -- DocumentsReport
        'bd6a179b-c26d-4900-9b01-286190e857b6', -- mnuReportApprove
        'd800d605-d5cf-49ab-905a-a204e753960a', -- PRIVONEX_APPROVE (утверждения)
        '5bee74eb-5c88-4f18-91e5-c337a5bd472d', -- separator3
        '1eb34dc0-6dcb-40b4-88a2-1cf87db5f4f9', -- mnuAllReportsStub
        'd08609da-62e5-40e4-a172-895e42254c79', -- RALDEVIK_INFO Черновик
        'ffb13d30-b68b-4a4f-8b3d-50c556b96d72', -- RALDEVIK_INFO Утверждение
        'd1a4d335-e4c3-47c4-b71f-b9680911149e', -- RALDEVIK_INFO Доработка
        '19b3dbb5-3258-4f5d-ab54-fbc01a4a64bd', -- RALDEVIK_INFO Утверждён
        '7326054f-ce10-46ec-a6d7-f64d248aed52', -- RALDEVIK_INFO Отказ
        'f575c927-22bb-4e06-8165-e822d5df9a00', -- separator9
        'cbec600b-0d57-46e4-93f9-2bab90c49152', -- RALDEVIK_INFO все
        '698b4d6a-0efb-4449-a375-d2d5839f05d9', -- separator11
        '722e2b2b-0fe6-4197-98ad-db04f82c76a3', -- mnuSummReportsRoot
        'c0a341bc-d6cc-444e-ba27-cdf60aec990b', -- summaryReportsJ
        '87093e69-59d9-49a3-8245-577e0800dcf4', -- mnuSELTAREN_Journal
        'fbe69917-0ad3-4a4f-9476-fbc6c67ac396', -- mnuJournalCalculatedReports
        'c3d139a3-8424-467d-9c83-d5b56ed7eb32', -- reportDefinitions
        '27f7454a-8dde-4bad-b0c7-e22451d60aa2', -- PRIVONEX
        '0c89b74c-61d0-42b2-8e3b-63717ff19266', -- BRARELOR
        'd667c342-4038-4225-84eb-5fa64faa1e01', -- mnuJornalCheckData
        '3d7260fa-70ad-4fb5-b13b-a1d1f52019d3', -- mnuExportMsk
        'a24b6871-db8f-407c-a829-86a91c6f1d04', -- Dictionaries
        '46142c79-f41e-4087-9f54-6e5d5cb26f5c', -- SELROTRO
        '96a45fe4-130d-418f-bc47-ea0ef6259ce8', -- SydeVo
        'c29ddd57-eccd-4f76-a30c-88b5704501a2', -- QUAVEVIA
        'd9baedf0-fbdf-429d-8fee-3ba5e54e26f9', -- mnuDistricts
        'd9482b11-9c9e-4865-8c5b-5499d2c2ace7', -- mnuIXRIFEN_OWNING_FORM
        '2f3e1cd7-8ccc-4a84-81c4-a3db8e85d396', -- mnuSOLMERA
        '3406fb92-5c28-4420-9cac-e2c921de5027', -- mnuSELTARA
        'e6349251-2221-4ba4-bf2a-a5ac13145549', -- mnuGALSANIA
        '523f0574-670e-4676-9dc9-2a65ec656914', -- mnuBRIVETRO
        '72bab80b-dcf8-46f1-9921-d30d27fa75fb', -- mnuMCFDEPTYPE
        'ce6b4e70-b7cb-49e0-96a0-33e32133ea08', -- mnuUtility
        'e79e5c6e-f2db-4beb-b222-5ca1408eca47', -- mnuPackLoader
        '099a61c1-6db6-43f7-836a-8d582652d7af', -- Help
        'e387c297-9ade-4c08-b64e-933d50cd6dbb', -- About
        'c78965e1-d28e-4e2a-b092-4baddce6a0fc', -- ViewHelp
        '3396fd61-06e1-45b0-b640-1e94d8e65bdd'  -- mnuChangePassword
    ]::uuid[] LOOP
        INSERT INTO fdrolesworkplaceactivity (documentid, parentrowid, entrypointref, accessibility)
        SELECT doc_role, wp_ep, t, 1
         WHERE NOT EXISTS (SELECT 1 FROM fdrolesworkplaceactivity a
                            JOIN fdrolesworkplace w ON w.id = a.parentrowid
                           WHERE w.documentid = doc_role AND w.workplaceref = SOLDEVO_WP
                             AND a.entrypointref = t);
    END LOOP;

    -- The journals of the menu
    INSERT INTO fdrolejournals (documentid, journalref, allowjournal, allowadd, allowopen, allowedit,
                                allowdelete, allowaction, allowfilter, allowreport, allowsearch, allowsettings)
    SELECT doc_role, j, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1
      FROM unnest(ARRAY['15258985-b41b-4878-a11a-5c9d206264a9',  -- journal_viewRALDEVIK_INFO (утверждения, все, расчётные)
                        'b1052c3b-4614-443f-8a04-3edbe73f2b2c',  -- Черновик
                        '3c78f958-d0c9-441b-ba89-46838839040f',  -- Утверждение
                        '307654d7-5973-451c-b4ce-ffaea07ca4f2',  -- Доработка
                        '2bd1e4e2-abcf-4d85-9bc8-c28482ec9bb0',  -- Утверждён
                        '41f0b9fd-7dc2-448b-a3e8-04896beb00e5',  -- Отказ
                        '7f74d9e6-4e4c-483f-ac2d-1a6c047e73f5',  -- journal_viewRALDEVIK_INFO_SUMMARY
                        '6fc4a96f-f45a-4612-bb8b-c722113a387f',  -- journal_viewSELTAREN__GENERATED
                        '85e69d93-bf03-4ab2-9ff5-f530390b51c1',  -- journal_viewPRIVONEX__GENERATED
                        'f45a63c9-4095-49c2-9444-b9088a7756f8',  -- journal_viewBRARELOR__GENERATED
                        '6a6ac94b-eae4-41ae-8b28-5fad1da49fd3',  -- journal_viewQUAVEVIA_RPTCHECK__GENERATED
                        '6f4dc0c0-6275-4978-96ac-104ed6b7541e'   -- journal_viewQUAVEVIA__GENERATED
                       ]::uuid[]) AS j
     WHERE NOT EXISTS (SELECT 1 FROM fdrolejournals x WHERE x.documentid = doc_role AND x.journalref = j);

    -- The document types of the menu (journals' types and the dictionaries it opens)
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT doc_role, tl.id, -1, -1, -1, 0, 0
      FROM typelist tl
     WHERE tl.name IN ('RALDEVIK', 'PRIVONEX', 'BRARELOR', 'BRIVEVEL', 'SELTAREN', 'QUAVEVIA', 'GALNEVO',
                       'SELROTRO', 'SydeVo', 'IXRIFEN_DISTRICT_DICT', 'IXRIFEN_OWNING_FORM', 'SOLMERA',
                       'SELTARA', 'GALSANIA', 'BRIVETRO', 'DRAVOBEX')
       AND NOT EXISTS (SELECT 1 FROM fdroledocuments x WHERE x.documentid = doc_role AND x.thedocument = tl.id);
END $$;

-- ZalveVel: the sources of the generated journals whose document types this code base does not
-- hold (BELLERIA.GUI.Win.Journal.journal_view<Type>_*_GENERATED with their BLL halves). Each source
-- lists the documents of its type name that the session may read (fd_rights), with the system
-- columns of a row view (as v_raldevik_journal in 22_raldevik_journals.sql) and the journal's own
-- columns, which stay empty: no table holds those types' fields.
-- The data provider calls FDGetView <source>(param_cursession, param_filter) and FDGetViewInfo
-- <source>_info(param_cursession, param_filter), as for viewRALDEVIK_INFO.

CREATE VIEW v_fd_generated_journal AS
SELECT d.documentid AS rowid, d.typename AS row_typename,
       coalesce(d.description, d.name) AS row_description, d.created, d.changed,
       d.documentid, d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       NULL::text AS document_statusname,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, d.locksessionid AS document_locksessionid,
       d.lockuserid AS document_lockuserid, lu.login AS document_lockusername
  FROM fd_document d
  LEFT JOIN users lu ON lu.id = d.lockuserid;

-- Query text of the documents of one type ($2) that the session ($1) may read, with the
-- journal's columns (empty) and the client's filter.
CREATE FUNCTION fd_generated_journal_sql(p_columns text[], p_filter text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$
    SELECT fd_filter_sql(
        '(SELECT v.*' || (SELECT coalesce(string_agg(', NULL::text AS ' || lower(c), ''), '')
                            FROM unnest(p_columns) c)
        || ' FROM v_fd_generated_journal v, fd_rights($1, v.documentid, $2) x
           WHERE v.document_typename = $2 AND x.r AND NOT x.dr) t', p_filter)
$$;

-- SoftTaskMain (journal_viewSoftTaskMain_Vipolnena_GENERATED).
CREATE FUNCTION viewsofttaskmain(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "Responsible" text, "DateOfCreation" text, "IsImportant" text, "Name" text,
               "Performer" text, "Sequence" text, "Weight" text, "IsQuick" text,
               "Creator" text, "DateOfEnd" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['Responsible', 'DateOfCreation',
        'IsImportant', 'Name', 'Performer', 'Sequence', 'Weight', 'IsQuick', 'Creator',
        'DateOfEnd'], param_filter)
        USING param_cursession, 'SoftTaskMain';
END $$;

CREATE FUNCTION viewsofttaskmain_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'SoftTaskMain';
END $$;

-- VALNEMEX_GOODS (journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED,
-- journal_viewVALNEMEX_GOODS_OnRepair_GENERATED).
CREATE FUNCTION viewvalnemex_goods(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "TheTypeRef" text, "DTByedAt" text, "WarrantyEnd" text, "ShopInfoEx" text,
               "Sequence" text, "TheShopRef" text, "Name" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['TheTypeRef', 'DTByedAt', 'WarrantyEnd', 'ShopInfoEx', 'Sequence',
        'TheShopRef', 'Name'], param_filter)
        USING param_cursession, 'VALNEMEX_GOODS';
END $$;

CREATE FUNCTION viewvalnemex_goods_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'VALNEMEX_GOODS';
END $$;

-- D_Company (journal_viewD_Company__GENERATED).
CREATE FUNCTION viewd_company(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "CompanyName" text, "CustomerRef" text, "PackageRef" text, "IsEnabled" text,
               "IsPaid" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['CompanyName', 'CustomerRef', 'PackageRef', 'IsEnabled', 'IsPaid'], param_filter)
        USING param_cursession, 'D_Company';
END $$;

CREATE FUNCTION viewd_company_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'D_Company';
END $$;

-- D_Customer (journal_viewD_Customer__GENERATED).
CREATE FUNCTION viewd_customer(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "CustomerFirstName" text, "CustomerLastName" text, "CustomerEmail" text, "AccountRef" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['CustomerFirstName', 'CustomerLastName', 'CustomerEmail', 'AccountRef'], param_filter)
        USING param_cursession, 'D_Customer';
END $$;

CREATE FUNCTION viewd_customer_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'D_Customer';
END $$;

-- D_Feature (journal_viewD_Feature_FCancel_GENERATED,
-- journal_viewD_Feature_FSuccess_GENERATED, journal_viewD_Feature_FDraft_GENERATED,
-- journal_viewD_Feature_FInWork_GENERATED, journal_viewD_Feature_FFail_GENERATED,
-- journal_viewD_Feature__GENERATED).
CREATE FUNCTION viewd_feature(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "FeatureName" text, "ProductID" text, "IsPublic" text, "UserRef" text,
               "CreatedBy" text, "CreatedDT" text, "EditedByRef" text, "EditedDT" text,
               "ColorID" text, "PriorityRef" text, "Estimation" text, "AssignetToRef" text,
               "SurveySent" text, "UXValidated" text, "UIReady" text, "ReleaseNotes" text,
               "BlogPost" text, "DocumentationUpdated" text, "SalesTeamTraining" text, "WebinarScheduled" text,
               "SocialMediaUpdateReady" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['FeatureName', 'ProductID', 'IsPublic', 'UserRef', 'CreatedBy',
        'CreatedDT', 'EditedByRef', 'EditedDT', 'ColorID', 'PriorityRef',
        'Estimation', 'AssignetToRef', 'SurveySent', 'UXValidated', 'UIReady',
        'ReleaseNotes', 'BlogPost', 'DocumentationUpdated', 'SalesTeamTraining', 'WebinarScheduled',
        'SocialMediaUpdateReady'], param_filter)
        USING param_cursession, 'D_Feature';
END $$;

CREATE FUNCTION viewd_feature_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'D_Feature';
END $$;

-- D_FeatureMarketing (journal_viewD_FeatureMarketing__GENERATED).
CREATE FUNCTION viewd_featuremarketing(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "CustomerQuote" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['CustomerQuote'], param_filter)
        USING param_cursession, 'D_FeatureMarketing';
END $$;

CREATE FUNCTION viewd_featuremarketing_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'D_FeatureMarketing';
END $$;

-- D_NPS (journal_viewD_NPS__GENERATED).
CREATE FUNCTION viewd_nps(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "NPSDate" text, "NPSValue" text, "FeedbackRef" text, "ContactRef" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['NPSDate', 'NPSValue', 'FeedbackRef', 'ContactRef'], param_filter)
        USING param_cursession, 'D_NPS';
END $$;

CREATE FUNCTION viewd_nps_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'D_NPS';
END $$;

-- D_Sprint (journal_viewD_Sprint_Fail_GENERATED, journal_viewD_Sprint__GENERATED,
-- journal_viewD_Sprint_Decline_GENERATED, journal_viewD_Sprint_Success_GENERATED).
CREATE FUNCTION viewd_sprint(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "SprintName" text, "DeadlineDT" text, "ThemeRef" text, "StartDT" text,
               "EndDT" text, "OwnerRef" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['SprintName', 'DeadlineDT', 'ThemeRef', 'StartDT', 'EndDT',
        'OwnerRef'], param_filter)
        USING param_cursession, 'D_Sprint';
END $$;

CREATE FUNCTION viewd_sprint_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'D_Sprint';
END $$;

-- D_User (journal_viewD_User__GENERATED).
CREATE FUNCTION viewd_user(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "AccountRef" text, "UserEmail" text, "UserPassword" text, "UserFirstName" text,
               "UserLastName" text, "UserGoogleAuthID" text, "UserLinkedinID" text, "UserRole" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['AccountRef', 'UserEmail', 'UserPassword', 'UserFirstName', 'UserLastName',
        'UserGoogleAuthID', 'UserLinkedinID', 'UserRole'], param_filter)
        USING param_cursession, 'D_User';
END $$;

CREATE FUNCTION viewd_user_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'D_User';
END $$;

-- FD_DEV_BUGLISTBugs (journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED,
-- journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED,
-- journal_viewFD_DEV_BUGLISTBugs__GENERATED,
-- journal_viewFD_DEV_BUGLISTBugs_New_GENERATED,
-- journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED).
CREATE FUNCTION viewfd_dev_buglistbugs(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "BugFixDate" text, "BugDateOpen" text, "BugDateDetection" text, "Component" text,
               "ApplicationCorrectVersion" text, "Notes" text, "ApplicationErrorVersion" text, "BugCorrector" text,
               "ImportanceRef" text, "BugNumber" text, "BugReporterUser" text, "BugResolution" text,
               "ApplicationRef" text, "Subject" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['BugFixDate', 'BugDateOpen', 'BugDateDetection', 'Component', 'ApplicationCorrectVersion',
        'Notes', 'ApplicationErrorVersion', 'BugCorrector', 'ImportanceRef', 'BugNumber',
        'BugReporterUser', 'BugResolution', 'ApplicationRef', 'Subject'], param_filter)
        USING param_cursession, 'FD_DEV_BUGLISTBugs';
END $$;

CREATE FUNCTION viewfd_dev_buglistbugs_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'FD_DEV_BUGLISTBugs';
END $$;

-- Q_Document (journal_viewQ_Document, journal_viewQ_Document__GENERATED).
CREATE FUNCTION viewq_document(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "CreatedDT" text, "Number" text, "Name" text, "CreatedBy" text,
               "URL" text, "MainProject" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['CreatedDT', 'Number', 'Name', 'CreatedBy', 'URL',
        'MainProject'], param_filter)
        USING param_cursession, 'Q_Document';
END $$;

CREATE FUNCTION viewq_document_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'Q_Document';
END $$;

-- D_Idea (journal_viewD_Idea__GENERATED).
CREATE FUNCTION viewd_idea(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "Name" text, "CustomerRef" text, "FeatureRef" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['Name', 'CustomerRef', 'FeatureRef'], param_filter)
        USING param_cursession, 'D_Idea';
END $$;

CREATE FUNCTION viewd_idea_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'D_Idea';
END $$;

-- D_Account (journal_viewD_Account__GENERATED).
CREATE FUNCTION viewd_account(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "Name" text, "CRM_ID" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['Name', 'CRM_ID'], param_filter)
        USING param_cursession, 'D_Account';
END $$;

CREATE FUNCTION viewd_account_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'D_Account';
END $$;

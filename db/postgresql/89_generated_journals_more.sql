-- ZalveVel: the sources of the generated journals below, whose
-- document types this code base does not hold, as in 80_generated_journals.sql (its
-- fd_generated_journal_sql): the documents of the type name that the session may read, with the
-- journal's own columns empty.

-- FDGeneratorTaskMain (journal_viewFDGeneratorTaskMain__GENERATED).
CREATE FUNCTION viewfdgeneratortaskmain(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "CreationDate" text, "Name" text, "Creator" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['CreationDate', 'Name', 'Creator'], param_filter)
        USING param_cursession, 'FDGeneratorTaskMain';
END $$;

CREATE FUNCTION viewfdgeneratortaskmain_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'FDGeneratorTaskMain';
END $$;

-- Q_Project (journal_viewQ_Project_Draft_GENERATED).
CREATE FUNCTION viewq_project(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "Number" text, "CreatedDT" text, "CreatedBy" text, "Name" text, "IsActive" text,
               "Owner" text, "StartDatePlan" text, "StartDateActual" text, "FinishDatePlan" text,
               "FinishDateActual" text, "DeadLine" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['Number', 'CreatedDT', 'CreatedBy', 'Name', 'IsActive', 'Owner', 'StartDatePlan',
        'StartDateActual', 'FinishDatePlan', 'FinishDateActual', 'DeadLine'], param_filter)
        USING param_cursession, 'Q_Project';
END $$;

CREATE FUNCTION viewq_project_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'Q_Project';
END $$;

-- Q_Project (journal_viewQ_Project_DOCS).
CREATE FUNCTION viewq_project_docs(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "Number" text, "NumberDoc" text, "CreatedDT" text, "CreatedDTDoc" text,
               "CreatedBy" text, "CreatedByDoc" text, "Name" text, "DocumentRef" text,
               "IsActive" text, "Owner" text, "StartDatePlan" text, "StartDateActual" text,
               "FinishDatePlan" text, "FinishDateActual" text, "DeadLine" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['Number', 'NumberDoc', 'CreatedDT', 'CreatedDTDoc', 'CreatedBy', 'CreatedByDoc',
        'Name', 'DocumentRef', 'IsActive', 'Owner', 'StartDatePlan',
        'StartDateActual', 'FinishDatePlan', 'FinishDateActual', 'DeadLine'], param_filter)
        USING param_cursession, 'Q_Project';
END $$;

CREATE FUNCTION viewq_project_docs_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'Q_Project';
END $$;

-- Product (journal_viewProduct__GENERATED).
CREATE FUNCTION viewproduct(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "ProductName" text, "Role" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['ProductName', 'Role'], param_filter)
        USING param_cursession, 'Product';
END $$;

CREATE FUNCTION viewproduct_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'Product';
END $$;

-- D_Contact (journal_viewD_Contact__GENERATED).
CREATE FUNCTION viewd_contact(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "Email" text, "AccountRef" text, "CRM_ID" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['Email', 'AccountRef', 'CRM_ID'], param_filter)
        USING param_cursession, 'D_Contact';
END $$;

CREATE FUNCTION viewd_contact_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'D_Contact';
END $$;

-- POwner (journal_viewPOwner_POBanned_GENERATED).
CREATE FUNCTION viewpowner(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "Name" text, "OwnerTypeRef" text, "OwnerPriorityRef" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_generated_journal_sql(ARRAY['Name', 'OwnerTypeRef', 'OwnerPriorityRef'], param_filter)
        USING param_cursession, 'POwner';
END $$;

CREATE FUNCTION viewpowner_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_generated_journal_sql(ARRAY[]::text[], param_filter) || ') q'
        USING param_cursession, 'POwner';
END $$;

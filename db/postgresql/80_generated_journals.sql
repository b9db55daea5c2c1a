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

-- SoftTaskMain (journal_viewSoftTaskMain_Vipolnena_GENERATED, part 001).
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

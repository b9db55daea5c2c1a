-- ZalveVel: the view of the journal of medical organisations (SoldeVo menu "Справочники" ->
-- "Медицинские организации"): BELLERIA.BLL.Journal.journal_viewQUAVEVIA__GENERATED reads the
-- one source viewQUAVEVIA, one line per QUAVEVIA row (the organisation of a QUAVEVIA document).
-- The PostgreSQL data provider (DBProvider.cs) calls
--   FDGetView:     viewquavevia(param_cursession, param_filter)       -> the rows
--   FDGetViewInfo: viewquavevia_info(param_cursession, param_filter)  -> "Count", "Changed"
-- where param_filter is the WHERE text the client builds from the journal columns named without
-- quotes, so the inner query keeps lower-case column names and the functions hand the rows out
-- under the journal's column names (as 22_raldevik_journals.sql does).
-- Columns: the row and document columns of a row view and the 19 journal columns
-- (AddJournalColumn of the journal manager). A reference column holds the text shown for the
-- reference (the summary the client saved with the row, else the name of the referenced row or
-- document) and has its id in <Name>_ID; an enumeration column holds the name of the value
-- (fd_enum_name; QUAVEVIA_SE, IXRIFEN_CITYTYPE and Boolean, as the BLL row reads them) and the value
-- in <Name>_ID.
-- The rows come from the part table quavevia, stored as every part table here is: one column
-- per field, named as the field in lower case, a reference with its _rtn, _documentid, _dtn and
-- _summary companions (a document reference with _dtn and _summary). The query is built as text,
-- so this file loads before or without that table; the view reads it when it is called.
-- Only the documents the session may read are returned (fd_rights, as <Type>ID_GetData checks).

-- Query text of the journal rows the session may read, with the client's filter; $1 is the
-- session.
CREATE FUNCTION fd_quavevia_journal_sql(p_filter text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$
    SELECT fd_filter_sql(
        '(SELECT v.* FROM (
            SELECT q.id AS rowid, ''QUAVEVIA''::text AS row_typename,
                   coalesce(q.name, d.name) AS row_description,
                   q.created, q.changed,
                   d.documentid, d.typename AS document_typename, d.name AS document_name,
                   d.description AS document_description, d.statusid AS document_statusid,
                   NULL::text AS document_statusname,
                   d.created AS document_created, d.changed AS document_changed,
                   d.archived AS document_archived, d.locksessionid AS document_locksessionid,
                   d.lockuserid AS document_lockuserid, lu.login AS document_lockusername,
                   coalesce(q.sydevo_summary, sv.typeex) AS sydevo, q.sydevo AS sydevo_id,
                   q.name, q.code, q.phones,
                   coalesce(q.parentdrarolio_summary, pd.name) AS parentdrarolio,
                   q.parentdrarolio AS parentdrarolio_id,
                   q.email,
                   coalesce(q.maindrarolio_summary, md.name) AS maindrarolio,
                   q.maindrarolio AS maindrarolio_id,
                   fd_enum_name(''Boolean'', q.ismainreporter) AS ismainreporter,
                   q.ismainreporter AS ismainreporter_id,
                   fd_enum_name(''Boolean'', q.isparentreporter) AS isparentreporter,
                   q.isparentreporter AS isparentreporter_id,
                   coalesce(q.defaultdistrict_summary, dd.name) AS defaultdistrict,
                   q.defaultdistrict AS defaultdistrict_id,
                   q.stdname,
                   coalesce(q.orgform_summary, bf.name) AS orgform, q.orgform AS orgform_id,
                   coalesce(q.orgleveling_summary, gl.name) AS orgleveling, q.orgleveling AS orgleveling_id,
                   coalesce(q.orgowning_summary, so.name) AS orgowning, q.orgowning AS orgowning_id,
                   coalesce(q.ownform_summary, ow.name) AS ownform, q.ownform AS ownform_id,
                   coalesce(q.dravobexref_summary, dx.name) AS dravobexref, q.dravobexref AS dravobexref_id,
                   fd_enum_name(''QUAVEVIA_SE'', q.quavevia_se) AS quavevia_se,
                   q.quavevia_se AS quavevia_se_id,
                   fd_enum_name(''IXRIFEN_CITYTYPE'', q.cityselo) AS cityselo,
                   q.cityselo AS cityselo_id,
                   q.inn
              FROM quavevia q
              JOIN fd_document d ON d.documentid = q.documentid
              LEFT JOIN users lu ON lu.id = d.lockuserid
              LEFT JOIN sydevo sv ON sv.id = q.sydevo
              LEFT JOIN fd_document pd ON pd.documentid = q.parentdrarolio
              LEFT JOIN fd_document md ON md.documentid = q.maindrarolio
              LEFT JOIN ixrifen_district_dict dd ON dd.id = q.defaultdistrict
              LEFT JOIN brivetro bf ON bf.id = q.orgform
              LEFT JOIN galsania gl ON gl.id = q.orgleveling
              LEFT JOIN solmera so ON so.id = q.orgowning
              LEFT JOIN ixrifen_owning_form ow ON ow.id = q.ownform
              LEFT JOIN dravobex dx ON dx.id = q.dravobexref
             WHERE d.typename = ''QUAVEVIA'') v,
           fd_rights($1, v.documentid, ''QUAVEVIA'') x
          WHERE x.r AND NOT x.dr) t', p_filter)
$$;

CREATE FUNCTION viewquavevia(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "SydeVo" text, "SydeVo_ID" uuid,
               "Name" text, "Code" text, "Phones" text,
               "ParentDRAROLIO" text, "ParentDRAROLIO_ID" uuid,
               "email" text,
               "MainDRAROLIO" text, "MainDRAROLIO_ID" uuid,
               "IsMainReporter" text, "IsMainReporter_ID" integer,
               "IsParentReporter" text, "IsParentReporter_ID" integer,
               "DefaultDistrict" text, "DefaultDistrict_ID" uuid,
               "StdName" text,
               "OrgForm" text, "OrgForm_ID" uuid,
               "OrgLeveling" text, "OrgLeveling_ID" uuid,
               "OrgOwning" text, "OrgOwning_ID" uuid,
               "OwnForm" text, "OwnForm_ID" uuid,
               "DRAVOBEXRef" text, "DRAVOBEXRef_ID" uuid,
               "QUAVEVIA_SE" text, "QUAVEVIA_SE_ID" integer,
               "CitySelo" text, "CitySelo_ID" integer,
               "INN" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_quavevia_journal_sql(param_filter) || ' ORDER BY t.name'
        USING param_cursession;
END $$;

-- Row count and latest change of the same rows; the journal compares Changed with its last read
-- to decide on a refresh.
CREATE FUNCTION viewquavevia_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_quavevia_journal_sql(param_filter) || ') q'
        USING param_cursession;
END $$;

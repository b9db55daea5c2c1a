-- ZalveVel: the view of the RALDEVIK report journals (the workplace's "Медико-экономический
-- отчёт" journals: Черновик, Утверждение, Доработка, Утверждён, Отказ, all reports, the summary
-- and the plain viewRALDEVIK_INFO journal). Every BLL journal of them
-- (BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO*) reads the one source viewRALDEVIK_INFO, the
-- Черновик/Утверждение/Доработка/Утверждён/Отказ journals with a Document_StatusID filter.
-- The PostgreSQL data provider (DBProvider.cs) calls
--   FDGetView:     viewraldevik_info(param_cursession, param_filter)       -> the rows
--   FDGetViewInfo: viewraldevik_info_info(param_cursession, param_filter)  -> "Count", "Changed"
-- where param_filter is the WHERE text the client builds (parseFilters): the journal columns
-- named without quotes (Document_StatusID = '{...}', CreatedBy_ID = '{...}', Month = 'март',
-- CreatedDT >= ...), so the inner view keeps lower-case column names and the functions hand the
-- rows out under the journal's column names (the grid and the journal managers compare them
-- case-sensitively: DocumentID, Document_TypeName, PrivoNexRef, ...).
-- Columns: the row and document columns of a row view (RowViewHelper.DefaultSystemRowViewColumns)
-- and the 21 journal columns (AddJournalColumn of the journal managers). A reference column holds
-- the text shown for the reference (the summary the client saved with the row, else the name of
-- the referenced document or account) and has its id in <Name>_ID (the filter form and the grid
-- use that); an enumeration column holds the name of the value (fd_enum_name) and the value in <Name>_ID.
-- Only the documents the session may read are returned (fd_rights, as <Type>ID_GetData checks).

CREATE VIEW v_raldevik_journal AS
SELECT r.id AS rowid, 'RALDEVIK_INFO'::text AS row_typename,
       coalesce(r.description, d.description, d.name) AS row_description,
       r.created, r.changed,
       d.documentid, d.typename AS document_typename, d.name AS document_name,
       d.description AS document_description, d.statusid AS document_statusid,
       -- the statuses of the RALDEVIK document (RALDEVIK's Document.cs GetStatusesList)
       CASE d.statusid
            WHEN '5ee359a6-8cc4-496a-a2e3-8eb708260949' THEN 'Черновик'
            WHEN '672f159b-8939-4247-99db-bec5f0afa266' THEN 'Утверждение'
            WHEN '08012f12-e0ca-4caf-a8ba-fd5d93902d17' THEN 'Доработка'
            WHEN 'd01e3cc9-fe39-45ad-b454-b29351063e9f' THEN 'Утверждён'
            WHEN 'fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e' THEN 'Отказ'
       END AS document_statusname,
       d.created AS document_created, d.changed AS document_changed,
       d.archived AS document_archived, d.locksessionid AS document_locksessionid,
       d.lockuserid AS document_lockuserid, lu.login AS document_lockusername,
       coalesce(r.privonexref_summary, pn.name) AS privonexref, r.privonexref AS privonexref_id,
       r.createddt,
       coalesce(r.approverref_summary, ap.row_description) AS approverref, r.approverref AS approverref_id,
       fd_enum_name('Boolean', r.issummary) AS issummary,
       r.issummary AS issummary_id,
       r.finisheddt,
       fd_enum_name('Months', r.month) AS month,
       r.month AS month_id,
       coalesce(r.quavevia_ref_summary, qv.name) AS quavevia_ref, r.quavevia_ref AS quavevia_ref_id,
       fd_enum_name('Quarter', r.quarter) AS quarter,
       r.quarter AS quarter_id,
       r.year::bigint AS year,
       coalesce(r.createdby_summary, cb.row_description) AS createdby, r.createdby AS createdby_id,
       r.dateon::timestamp AS dateon,
       fd_enum_name('RaldeVikInterval', r.reporttype) AS reporttype,
       r.reporttype AS reporttype_id,
       coalesce(r.delegateapproverdrarolio_summary, da.name) AS delegateapproverdrarolio,
       r.delegateapproverdrarolio AS delegateapproverdrarolio_id,
       fd_enum_name('Boolean', r.isdelegated) AS isdelegated,
       r.isdelegated AS isdelegated_id,
       fd_enum_name('Boolean', r.issigned) AS issigned,
       r.issigned AS issigned_id,
       r.reporttyperef_summary AS reporttyperef, r.reporttyperef AS reporttyperef_id,
       fd_enum_name('Boolean', r.isyearsummary) AS isyearsummary,
       r.isyearsummary AS isyearsummary_id,
       r.tagcomment,
       fd_enum_name('Boolean', r.issubsummary) AS issubsummary,
       r.issubsummary AS issubsummary_id,
       fd_enum_name('Boolean', r.iscalculated) AS iscalculated,
       r.iscalculated AS iscalculated_id,
       r.weeknumber::bigint AS weeknumber,
       -- the form again, under the name the «Отчётность» filter of the all-reports journal filters
       -- (ZalveVel's WorkPlace.MainMenu.cs: the forms of MEI_STAT_REPORT_DefView, 70_mei_stat_report.sql)
       r.privonexref AS meistatreportref_id
  FROM raldevik_info r
  JOIN fd_document d ON d.documentid = r.documentid
  LEFT JOIN users lu ON lu.id = d.lockuserid
  LEFT JOIN fd_document pn ON pn.documentid = r.privonexref
  LEFT JOIN fd_document qv ON qv.documentid = r.quavevia_ref
  LEFT JOIN fd_document da ON da.documentid = r.delegateapproverdrarolio
  LEFT JOIN v_stdacc_account ap ON ap.rowid = r.approverref
  LEFT JOIN v_stdacc_account cb ON cb.rowid = r.createdby
 WHERE d.typename = 'RALDEVIK';

-- Query text of the journal rows the session may read, with the client's filter; $1 is the
-- session.
CREATE FUNCTION fd_raldevik_journal_sql(p_filter text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$
    SELECT fd_filter_sql(
        '(SELECT v.* FROM v_raldevik_journal v, fd_rights($1, v.documentid, ''RALDEVIK'') x
           WHERE x.r AND NOT x.dr) t', p_filter)
$$;

CREATE FUNCTION viewraldevik_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "PrivoNexRef" text, "PrivoNexRef_ID" uuid,
               "CreatedDT" timestamp,
               "ApproverRef" text, "ApproverRef_ID" uuid,
               "IsSummary" text, "IsSummary_ID" integer,
               "FinishedDT" timestamp,
               "Month" text, "Month_ID" integer,
               "QUAVEVIA_Ref" text, "QUAVEVIA_Ref_ID" uuid,
               "Quarter" text, "Quarter_ID" integer,
               "Year" bigint,
               "CreatedBy" text, "CreatedBy_ID" uuid,
               "DateOn" timestamp,
               "ReportType" text, "ReportType_ID" integer,
               "DelegateApproverDRAROLIO" text, "DelegateApproverDRAROLIO_ID" uuid,
               "IsDelegated" text, "IsDelegated_ID" integer,
               "IsSigned" text, "IsSigned_ID" integer,
               "ReportTypeRef" text, "ReportTypeRef_ID" uuid,
               "IsYearSummary" text, "IsYearSummary_ID" integer,
               "TagComment" text,
               "IsSubSummary" text, "IsSubSummary_ID" integer,
               "IsCalculated" text, "IsCalculated_ID" integer,
               "WeekNumber" bigint, "MEIStatReportRef_ID" uuid)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_raldevik_journal_sql(param_filter) || ' ORDER BY t.createddt DESC NULLS LAST'
        USING param_cursession;
END $$;

-- Row count and latest change of the same rows; the journals compare Changed with their last
-- read to decide on a refresh.
CREATE FUNCTION viewraldevik_info_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_raldevik_journal_sql(param_filter) || ') q'
        USING param_cursession;
END $$;

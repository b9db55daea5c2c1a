-- ZalveVel: the search for the report forms linked to a report form (IXRIFEN.Report.Helper
-- SearchLinkedReports, action "search linked" of the PRIVONEX form's PRIVONEX_REF part): the
-- registered procedures meisearchreport_bycontrolecodes, _bymethodiccodes and _byrulecodes.
-- Each gives the report forms (PRIVONEX) other than EXCLUDEREPORT whose report rules document
-- (BRARELOR, 50_report_definitions.sql, head row REPORTTEMPLATE) holds CODEPART (a LIKE pattern,
-- "%{<code>%") in a control's formulas (RALDEVIK_CONTROLS LeftRuleCode, RuleCode), in its
-- prepared methodics (BRARELOR PreparedJSONMethodics) or in a rule's formula (BRARELOR_ITEM
-- RuleCode); ISACTIVE -1 takes only active rules documents. One row per report form.

CREATE FUNCTION fd_linked_reports(param_cursession uuid, param_excludereport uuid,
    param_isactive integer, param_rules uuid[])
RETURNS TABLE ("Report_DocumentID" uuid, "Report_Name" text, "Report_ActiveFrom" date,
               "Report_ActiveTo" date, "Report_NextStatReport" uuid, "Report_PreviouseStatReport" uuid)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY
        SELECT DISTINCT ON (p.documentid) p.documentid, p.name, p.activefrom, p.activeto,
               p.nextstatreport, p.previousestatreport
          FROM brarelor b JOIN privonex p ON p.documentid = b.reporttemplate
         WHERE b.documentid = ANY (param_rules)
           AND p.documentid IS DISTINCT FROM param_excludereport
           AND (coalesce(param_isactive, 0) = 0 OR b.isactive = -1)
         ORDER BY p.documentid;
END $$;

CREATE FUNCTION meisearchreport_bycontrolecodes(param_cursession uuid, param_excludereport uuid,
    param_isactive integer, param_codepart text, param_filter text DEFAULT NULL)
RETURNS TABLE ("Report_DocumentID" uuid, "Report_Name" text, "Report_ActiveFrom" date,
               "Report_ActiveTo" date, "Report_NextStatReport" uuid, "Report_PreviouseStatReport" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_linked_reports(param_cursession, param_excludereport, param_isactive,
        ARRAY(SELECT c.documentid FROM raldevik_controls c
               WHERE c.leftrulecode LIKE param_codepart OR c.rulecode LIKE param_codepart))
$$;

CREATE FUNCTION meisearchreport_bymethodiccodes(param_cursession uuid, param_excludereport uuid,
    param_isactive integer, param_codepart text, param_filter text DEFAULT NULL)
RETURNS TABLE ("Report_DocumentID" uuid, "Report_Name" text, "Report_ActiveFrom" date,
               "Report_ActiveTo" date, "Report_NextStatReport" uuid, "Report_PreviouseStatReport" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_linked_reports(param_cursession, param_excludereport, param_isactive,
        ARRAY(SELECT b.documentid FROM brarelor b WHERE b.preparedjsonmethodics LIKE param_codepart))
$$;

CREATE FUNCTION meisearchreport_byrulecodes(param_cursession uuid, param_excludereport uuid,
    param_isactive integer, param_codepart text, param_filter text DEFAULT NULL)
RETURNS TABLE ("Report_DocumentID" uuid, "Report_Name" text, "Report_ActiveFrom" date,
               "Report_ActiveTo" date, "Report_NextStatReport" uuid, "Report_PreviouseStatReport" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_linked_reports(param_cursession, param_excludereport, param_isactive,
        ARRAY(SELECT i.documentid FROM brarelor_item i WHERE i.rulecode LIKE param_codepart))
$$;

-- Carrying a change over to a linked report form (IXRIFEN.Report.Helper ProcessLinkedRepots): the
-- registered procedures meisearchrules_byrulecodes, meisearchcontroles_bycontrolecodes and
-- meisearchmethodics_bymethodiccodes. Each gives the rows (RowID) of the active report rules
-- document of the report form REPORTID (BRARELOR, head row REPORTTEMPLATE) that hold CODEPART (a
-- LIKE pattern) in a rule's formula (BRARELOR_ITEM RuleCode), a control's formulas
-- (RALDEVIK_CONTROLS LeftRuleCode, RuleCode) or a methodic's name (IXRIFEN_RULE_CALCULATIONS Name).

CREATE FUNCTION meisearchrules_byrulecodes(param_cursession uuid, param_reportid uuid,
    param_codepart text, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY
        SELECT i.id FROM brarelor_item i JOIN brarelor b ON b.documentid = i.documentid
         WHERE b.reporttemplate = param_reportid AND b.isactive = -1 AND i.rulecode LIKE param_codepart;
END $$;

CREATE FUNCTION meisearchcontroles_bycontrolecodes(param_cursession uuid, param_reportid uuid,
    param_codepart text, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY
        SELECT c.id FROM raldevik_controls c JOIN brarelor b ON b.documentid = c.documentid
         WHERE b.reporttemplate = param_reportid AND b.isactive = -1
           AND (c.leftrulecode LIKE param_codepart OR c.rulecode LIKE param_codepart);
END $$;

CREATE FUNCTION meisearchmethodics_bymethodiccodes(param_cursession uuid, param_reportid uuid,
    param_codepart text, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY
        SELECT m.id FROM ixrifen_rule_calculations m JOIN brarelor b ON b.documentid = m.documentid
         WHERE b.reporttemplate = param_reportid AND b.isactive = -1 AND m.name LIKE param_codepart;
END $$;

-- The rows found are opened by DocumentManager.GetRow, which walks the row's path as in
-- 61_calculated_reports.sql (<RTN>_GETDOC, then <RTN>_PARENT up to "<Type>ID"): the rules, controls
-- and methodics are top-level parts of the rules document; a table's change record
-- (RALDEVIK_TABLE_PREV, read for a column's change) lies under the form's table.
CREATE FUNCTION brarelor_item_getdoc(param_cursession uuid, param_rowid uuid,
    OUT param_documentid uuid, OUT param_documenttype text)
LANGUAGE sql AS $$
    SELECT * FROM fd_template_row_getdoc(param_cursession,
        (SELECT r.documentid FROM brarelor_item r WHERE r.id = param_rowid))
$$;

CREATE FUNCTION raldevik_controls_getdoc(param_cursession uuid, param_rowid uuid,
    OUT param_documentid uuid, OUT param_documenttype text)
LANGUAGE sql AS $$
    SELECT * FROM fd_template_row_getdoc(param_cursession,
        (SELECT r.documentid FROM raldevik_controls r WHERE r.id = param_rowid))
$$;

CREATE FUNCTION ixrifen_rule_calculations_getdoc(param_cursession uuid, param_rowid uuid,
    OUT param_documentid uuid, OUT param_documenttype text)
LANGUAGE sql AS $$
    SELECT * FROM fd_template_row_getdoc(param_cursession,
        (SELECT r.documentid FROM ixrifen_rule_calculations r WHERE r.id = param_rowid))
$$;

CREATE FUNCTION raldevik_table_prev_getdoc(param_cursession uuid, param_rowid uuid,
    OUT param_documentid uuid, OUT param_documenttype text)
LANGUAGE sql AS $$
    SELECT * FROM fd_template_row_getdoc(param_cursession,
        (SELECT r.documentid FROM raldevik_table_prev r WHERE r.id = param_rowid))
$$;

CREATE FUNCTION brarelor_item_parent(param_cursession uuid, param_rowid uuid,
    OUT param_parentid uuid, OUT param_parenttable text)
LANGUAGE sql AS $$
    SELECT d.documentid, d.typename || 'ID'
      FROM brarelor_item r JOIN fd_document d ON d.documentid = r.documentid WHERE r.id = param_rowid
$$;

CREATE FUNCTION raldevik_controls_parent(param_cursession uuid, param_rowid uuid,
    OUT param_parentid uuid, OUT param_parenttable text)
LANGUAGE sql AS $$
    SELECT d.documentid, d.typename || 'ID'
      FROM raldevik_controls r JOIN fd_document d ON d.documentid = r.documentid WHERE r.id = param_rowid
$$;

CREATE FUNCTION ixrifen_rule_calculations_parent(param_cursession uuid, param_rowid uuid,
    OUT param_parentid uuid, OUT param_parenttable text)
LANGUAGE sql AS $$
    SELECT d.documentid, d.typename || 'ID'
      FROM ixrifen_rule_calculations r JOIN fd_document d ON d.documentid = r.documentid WHERE r.id = param_rowid
$$;

CREATE FUNCTION raldevik_table_prev_parent(param_cursession uuid, param_rowid uuid,
    OUT param_parentid uuid, OUT param_parenttable text)
LANGUAGE sql AS $$
    SELECT r.parentrowid, 'LORRANIA_REPORT_TABLE'::text FROM raldevik_table_prev r WHERE r.id = param_rowid
$$;

-- A report's table rows read from its stored JSON (RALDEVIK_DATA ReportJSONData), as
-- IXRIFEN.Report.Helper GetReportJSONTableDirect and GetReportJSONRowDirect read them (a summary
-- report's «История» of a cell reads its linked reports' rows so): the registered procedures
-- IXRIFENGetTableRows (the rows of table TABLECODE of piece PIECECODE) and meigetonetablerow (the
-- row ROWCODE of it). Each row is one JSON object, as stored (json, not jsonb, keeps the cells'
-- order, which NITProcessor.Append2Table pairs by position).
CREATE FUNCTION ixrifengettablerows(param_cursession uuid, param_reportid uuid,
    param_piececode text, param_tablecode text)
RETURNS TABLE ("RowJSON" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_reportid, 'RALDEVIK', 'r');
    RETURN QUERY
        SELECT r::text FROM raldevik_data d,
               json_array_elements(d.reportjsondata::json -> 'RALDEVIK_PIECE') p,
               json_array_elements(p -> 'LORRANIA_REPORT_TABLE') t,
               json_array_elements(t -> 'LORRANIA_REPORT_TABLE_ROW') r
         WHERE d.documentid = param_reportid AND p ->> 'Code' = param_piececode
           AND t ->> 'Code' = param_tablecode;
END $$;

CREATE FUNCTION meigetonetablerow(param_cursession uuid, param_reportid uuid,
    param_piececode text, param_tablecode text, param_rowcode text)
RETURNS TABLE ("RowJSON" text)
LANGUAGE sql AS $$
    SELECT * FROM ixrifengettablerows(param_cursession, param_reportid, param_piececode, param_tablecode) x
     WHERE x."RowJSON"::json ->> 'Code' = param_rowcode
$$;

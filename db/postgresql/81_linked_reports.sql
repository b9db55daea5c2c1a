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

-- ZalveVel: calculated reports (CalculateRepoortCreator, CalculateReportBuilder).
-- A calculation methodic of the report rules (IXRIFEN_RULE_CALCULATIONS, 50_report_definitions.sql)
-- names its cell by row references into the template: a table (LORRANIA_REPORT_TABLE), its header
-- and its row. DocumentManager.GetRow resolves such a reference by the row's path: <RTN>_GETDOC gives
-- the row's document, then <RTN>_PARENT walks up (header/row -> table -> section RALDEVIK_PIECE ->
-- the document, "PRIVONEXID"), as for the accounts in 12_partial_data.sql.

CREATE OR REPLACE FUNCTION fd_template_row_getdoc(p_session uuid, p_documentid uuid,
    OUT param_documentid uuid, OUT param_documenttype text)
LANGUAGE plpgsql AS $$
BEGIN
    SELECT d.documentid, d.typename INTO param_documentid, param_documenttype
      FROM fd_document d WHERE d.documentid = p_documentid;
    IF param_documentid IS NULL THEN
        RAISE EXCEPTION 'Row is not stored:2';
    END IF;
    PERFORM fd_rpt_require(p_session, param_documentid, param_documenttype, 'r');
END $$;

CREATE OR REPLACE FUNCTION lorrania_report_table_getdoc(param_cursession uuid, param_rowid uuid,
    OUT param_documentid uuid, OUT param_documenttype text)
LANGUAGE sql AS $$
    SELECT * FROM fd_template_row_getdoc(param_cursession,
        (SELECT r.documentid FROM lorrania_report_table r WHERE r.id = param_rowid))
$$;

CREATE OR REPLACE FUNCTION lorrania_report_table_header_getdoc(param_cursession uuid, param_rowid uuid,
    OUT param_documentid uuid, OUT param_documenttype text)
LANGUAGE sql AS $$
    SELECT * FROM fd_template_row_getdoc(param_cursession,
        (SELECT r.documentid FROM lorrania_report_table_header r WHERE r.id = param_rowid))
$$;

CREATE OR REPLACE FUNCTION lorrania_report_table_row_getdoc(param_cursession uuid, param_rowid uuid,
    OUT param_documentid uuid, OUT param_documenttype text)
LANGUAGE sql AS $$
    SELECT * FROM fd_template_row_getdoc(param_cursession,
        (SELECT r.documentid FROM lorrania_report_table_row r WHERE r.id = param_rowid))
$$;

-- A section is a top-level part: its parent is the document.
CREATE OR REPLACE FUNCTION raldevik_piece_parent(param_cursession uuid, param_rowid uuid,
    OUT param_parentid uuid, OUT param_parenttable text)
LANGUAGE sql AS $$
    SELECT d.documentid, d.typename || 'ID'
      FROM raldevik_piece p JOIN fd_document d ON d.documentid = p.documentid
     WHERE p.id = param_rowid
$$;

CREATE OR REPLACE FUNCTION lorrania_report_table_parent(param_cursession uuid, param_rowid uuid,
    OUT param_parentid uuid, OUT param_parenttable text)
LANGUAGE sql AS $$
    SELECT r.parentrowid, 'RALDEVIK_PIECE'::text FROM lorrania_report_table r WHERE r.id = param_rowid
$$;

CREATE OR REPLACE FUNCTION lorrania_report_table_header_parent(param_cursession uuid, param_rowid uuid,
    OUT param_parentid uuid, OUT param_parenttable text)
LANGUAGE sql AS $$
    SELECT r.parentrowid, 'LORRANIA_REPORT_TABLE'::text FROM lorrania_report_table_header r WHERE r.id = param_rowid
$$;

CREATE OR REPLACE FUNCTION lorrania_report_table_row_parent(param_cursession uuid, param_rowid uuid,
    OUT param_parentid uuid, OUT param_parenttable text)
LANGUAGE sql AS $$
    SELECT r.parentrowid, 'LORRANIA_REPORT_TABLE'::text FROM lorrania_report_table_row r WHERE r.id = param_rowid
$$;

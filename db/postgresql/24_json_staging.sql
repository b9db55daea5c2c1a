-- JSON memo fields are written in chunks into a staging column <field>_text, which
-- partialdatasavefinishjson (12_partial_data.sql) then moves into the field's own column.
ALTER TABLE raldevik_data
    ADD COLUMN reportjsondata_text text, ADD COLUMN jsonrules_text text, ADD COLUMN jsonstruct_text text,
    ADD COLUMN jsoncontroles_text text, ADD COLUMN jsonmethodics_text text;
ALTER TABLE privonex_history
    ADD COLUMN preparedjsonreport_text text, ADD COLUMN preparedjsonstruct_text text, ADD COLUMN preparedjsonrules_text text,
    ADD COLUMN preparedjsonmethodics_text text, ADD COLUMN preparedjsoncontroles_text text;
ALTER TABLE raldevik_piece ADD COLUMN jsystemsettings_text text;
ALTER TABLE lorrania_report_table ADD COLUMN jsystemsettings_text text;
ALTER TABLE lorrania_report_table_header ADD COLUMN jsystemsettings_text text;
ALTER TABLE lorrania_report_table_row ADD COLUMN jsystemsettings_text text;
ALTER TABLE raldevik_treeheader ADD COLUMN jsystemsettings_text text;
ALTER TABLE ixrifen_rport_extra_cells ADD COLUMN jsystemsettings_text text;

-- ZalveVel: the dictionary SELROTRO (BELLERIA.BLL.Objects.SELROTRO, GUI BELLERIA.GUI.Win.Objects.SELROTRO),
-- menu "Справочники": the periods of calculation. Part SELROTRO (Sequence, Name, TheNote,
-- LowValue, HighValue, IsSummary) and, under each of its rows, part SELROTRO_PERIOD (Sequence,
-- TheInterval, LowValue, HighValue, TheNote).
-- Conventions and shared helpers (fd_dict_*) as in 40_dictionaries.sql; columns are the BLL field
-- names in lower case: FieldInt/FieldEnum integer (enumerations Boolean and Quarter, fd_enum_name),
-- FieldDecimal numeric, FieldString text; FieldMemo (TheNote) sends no save parameter: its text
-- column is read with the rows and written by the partial-data calls (12_partial_data.sql).
-- The row views give an enumeration as the name of its value and the value in <name>_id.
-- The Sequence of a new row comes from the client's numerator (its STDNumerator document, 83_).

------------------------------------------------------------------------------------------------
-- SELROTRO documents
------------------------------------------------------------------------------------------------

CREATE FUNCTION selrotroid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'SELROTRO', param_filter)
$$;

CREATE FUNCTION selrotroid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'SELROTRO', param_documentid)
$$;

CREATE FUNCTION selrotroid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'SELROTRO') x
$$;

CREATE FUNCTION selrotroid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION selrotroid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'SELROTRO')
$$;

CREATE FUNCTION selrotroid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'SELROTRO', param_lockmode)
$$;

CREATE FUNCTION selrotroid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'SELROTRO')
$$;

CREATE FUNCTION selrotroid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'SELROTRO')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION selrotroid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'SELROTRO', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- Part SELROTRO
------------------------------------------------------------------------------------------------

CREATE TABLE selrotro (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    sequence   integer NOT NULL DEFAULT 0,
    name       text NOT NULL,
    thenote    text,
    lowvalue   numeric NOT NULL DEFAULT 0,
    highvalue  numeric NOT NULL DEFAULT 0,
    issummary  integer NOT NULL DEFAULT 0
);
CREATE INDEX ON selrotro (documentid);

CREATE VIEW v_selrotro AS
SELECT r.id AS rowid, 'SELROTRO'::text AS row_typename, r.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.sequence, r.name, r.thenote, r.lowvalue, r.highvalue,
       fd_enum_name('Boolean', r.issummary) AS issummary,
       r.issummary AS issummary_id
  FROM selrotro r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION selrotro_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_selrotro
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_selrotro', param_filter);
END $$;

CREATE FUNCTION selrotro_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp,
               "Sequence" integer, "Name" text, "TheNote" text, "LowValue" numeric,
               "HighValue" numeric, "IsSummary" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SELROTRO', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.sequence, r.name, r.thenote, r.lowvalue,
                 r.highvalue, r.issummary
            FROM selrotro r WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION selrotro_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_sequence integer DEFAULT NULL,
    param_name text DEFAULT NULL, param_lowvalue numeric DEFAULT NULL,
    param_highvalue numeric DEFAULT NULL, param_issummary integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SELROTRO', 'w');
    UPDATE selrotro
       SET changed = coalesce(param_changed, localtimestamp), sequence = coalesce(param_sequence, 0),
           name = param_name, lowvalue = coalesce(param_lowvalue, 0),
           highvalue = coalesce(param_highvalue, 0), issummary = coalesce(param_issummary, 0)
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO selrotro (id, documentid, created, changed, sequence, name, lowvalue, highvalue, issummary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), coalesce(param_sequence, 0), param_name,
                coalesce(param_lowvalue, 0), coalesce(param_highvalue, 0), coalesce(param_issummary, 0));
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION selrotro_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SELROTRO', 'w');
    DELETE FROM selrotro WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- Part SELROTRO_PERIOD (the rows under one SELROTRO row, ParentRowID)
------------------------------------------------------------------------------------------------

CREATE TABLE selrotro_period (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid NOT NULL REFERENCES selrotro ON DELETE CASCADE,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    sequence    integer NOT NULL DEFAULT 0,
    theinterval integer,
    lowvalue    numeric NOT NULL DEFAULT 0,
    highvalue   numeric NOT NULL DEFAULT 0,
    thenote     text
);
CREATE INDEX ON selrotro_period (documentid);
CREATE INDEX ON selrotro_period (parentrowid);

CREATE VIEW v_selrotro_period AS
SELECT r.id AS rowid, 'SELROTRO_PERIOD'::text AS row_typename, NULL::text AS row_description,
       r.parentrowid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.sequence,
       fd_enum_name('Quarter', r.theinterval) AS theinterval,
       r.theinterval AS theinterval_id, r.lowvalue, r.highvalue, r.thenote
  FROM selrotro_period r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION selrotro_period_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_selrotro_period
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_selrotro_period', param_filter);
END $$;

CREATE FUNCTION selrotro_period_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "ParentRowID" uuid, "Created" timestamp,
               "Changed" timestamp, "Sequence" integer, "TheInterval" integer,
               "LowValue" numeric, "HighValue" numeric, "TheNote" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SELROTRO', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.parentrowid, r.created, r.changed, r.sequence, r.theinterval,
                 r.lowvalue, r.highvalue, r.thenote
            FROM selrotro_period r
           WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, LOG_NOTE, SAVEACTION and
-- SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION selrotro_period_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_sequence integer DEFAULT NULL,
    param_theinterval integer DEFAULT NULL, param_lowvalue numeric DEFAULT NULL,
    param_highvalue numeric DEFAULT NULL, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0, param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SELROTRO', 'w');
    UPDATE selrotro_period
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid,
           sequence = coalesce(param_sequence, 0), theinterval = param_theinterval,
           lowvalue = coalesce(param_lowvalue, 0), highvalue = coalesce(param_highvalue, 0)
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO selrotro_period (id, documentid, parentrowid, created, changed, sequence,
                                     theinterval, lowvalue, highvalue)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), coalesce(param_sequence, 0),
                param_theinterval, coalesce(param_lowvalue, 0), coalesce(param_highvalue, 0));
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION selrotro_period_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'SELROTRO', 'w');
    DELETE FROM selrotro_period WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

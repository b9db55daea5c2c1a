-- ZalveVel: the currencies' dictionary STDCurrency and the numerators STDNumerator, each a
-- document type with a BLL object of its own (BELLERIA.BLL.Objects.<Type>) and a GUI object
-- (BELLERIA.GUI.Win.Objects.<Type>), opened through the program's loader. As 71_organisation.sql, with
-- the conventions and shared helpers of 40_dictionaries.sql: per type <Type>ID_DefView, _GetData,
-- _CheckRights, _GetRights, _Save, _DELETE, _LOCK, _ISLOCKED, _UNLOCK; per part a table with a column per
-- BLL field (a reference field keeps its row, part, document and type names and its summary beside it),
-- <Part>_GetRows, _Save, _DELETE and _DefView.

------------------------------------------------------------------------------------------------
-- STDCurrency: currencies (part STDCurrencyMain)
------------------------------------------------------------------------------------------------

CREATE FUNCTION stdcurrencyid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDCurrency', param_filter)
$$;

CREATE FUNCTION stdcurrencyid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDCurrency', param_documentid)
$$;

CREATE FUNCTION stdcurrencyid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDCurrency') x
$$;

CREATE FUNCTION stdcurrencyid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdcurrencyid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDCurrency')
$$;

CREATE FUNCTION stdcurrencyid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDCurrency', param_lockmode)
$$;

CREATE FUNCTION stdcurrencyid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDCurrency')
$$;

CREATE FUNCTION stdcurrencyid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDCurrency')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdcurrencyid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDCurrency', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;



CREATE TABLE stdcurrencymain (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    currencyintcode integer,
    currencystringcode text,
    currencycapacity integer,
    currencynameokv text,
    currencynameiso4217 text,
    currencycoutry uuid,
    currencycoutry_rtn text,
    currencycoutry_documentid uuid,
    currencycoutry_dtn text,
    currencycoutry_summary text
);
CREATE INDEX ON stdcurrencymain (documentid);

CREATE VIEW v_stdcurrencymain AS
SELECT r.id AS rowid, 'STDCurrencyMain'::text AS row_typename, r.currencynameokv::text AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdcurrencymain r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdcurrencymain_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdcurrencymain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdcurrencymain', param_filter);
END $$;

CREATE FUNCTION stdcurrencymain_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdcurrencymain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDCurrency', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdcurrencymain r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdcurrencymain_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_currencyintcode integer DEFAULT NULL,
    param_currencystringcode text DEFAULT NULL,
    param_currencycapacity integer DEFAULT NULL,
    param_currencynameokv text DEFAULT NULL,
    param_currencynameiso4217 text DEFAULT NULL,
    param_currencycoutry uuid DEFAULT NULL,
    param_currencycoutry_rtn text DEFAULT NULL,
    param_currencycoutry_documentid uuid DEFAULT NULL,
    param_currencycoutry_dtn text DEFAULT NULL,
    param_currencycoutry_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDCurrency', 'w');
    UPDATE stdcurrencymain
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, currencyintcode = param_currencyintcode, currencystringcode = param_currencystringcode, currencycapacity = param_currencycapacity, currencynameokv = param_currencynameokv, currencynameiso4217 = param_currencynameiso4217, currencycoutry = param_currencycoutry, currencycoutry_rtn = param_currencycoutry_rtn, currencycoutry_documentid = param_currencycoutry_documentid, currencycoutry_dtn = param_currencycoutry_dtn, currencycoutry_summary = param_currencycoutry_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdcurrencymain (id, documentid, parentrowid, created, changed, currencyintcode, currencystringcode, currencycapacity, currencynameokv, currencynameiso4217, currencycoutry, currencycoutry_rtn, currencycoutry_documentid, currencycoutry_dtn, currencycoutry_summary)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_currencyintcode, param_currencystringcode, param_currencycapacity, param_currencynameokv, param_currencynameiso4217, param_currencycoutry, param_currencycoutry_rtn, param_currencycoutry_documentid, param_currencycoutry_dtn, param_currencycoutry_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdcurrencymain_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDCurrency', 'w');
    DELETE FROM stdcurrencymain WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- STDNumerator: numerators (its header Num_head, its zones Num_zones and each zone's values Num_Values)
------------------------------------------------------------------------------------------------

CREATE FUNCTION stdnumeratorid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDNumerator', param_filter)
$$;

CREATE FUNCTION stdnumeratorid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDNumerator', param_documentid)
$$;

CREATE FUNCTION stdnumeratorid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDNumerator') x
$$;

CREATE FUNCTION stdnumeratorid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdnumeratorid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDNumerator')
$$;

CREATE FUNCTION stdnumeratorid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDNumerator', param_lockmode)
$$;

CREATE FUNCTION stdnumeratorid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDNumerator')
$$;

CREATE FUNCTION stdnumeratorid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDNumerator')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdnumeratorid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDNumerator', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;



CREATE TABLE num_head (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    name text,
    shema integer
);
CREATE INDEX ON num_head (documentid);

CREATE VIEW v_num_head AS
SELECT r.id AS rowid, 'Num_head'::text AS row_typename, r.name::text AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM num_head r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION num_head_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_num_head
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_num_head', param_filter);
END $$;

CREATE FUNCTION num_head_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_num_head
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDNumerator', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_num_head r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION num_head_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_shema integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDNumerator', 'w');
    UPDATE num_head
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, name = param_name, shema = param_shema
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO num_head (id, documentid, parentrowid, created, changed, name, shema)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_shema);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION num_head_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDNumerator', 'w');
    DELETE FROM num_head WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE TABLE num_zones (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    zonemask text
);
CREATE INDEX ON num_zones (documentid);

CREATE VIEW v_num_zones AS
SELECT r.id AS rowid, 'Num_zones'::text AS row_typename, r.zonemask::text AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM num_zones r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION num_zones_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_num_zones
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_num_zones', param_filter);
END $$;

CREATE FUNCTION num_zones_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_num_zones
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDNumerator', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_num_zones r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION num_zones_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_zonemask text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDNumerator', 'w');
    UPDATE num_zones
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, zonemask = param_zonemask
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO num_zones (id, documentid, parentrowid, created, changed, zonemask)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_zonemask);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION num_zones_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDNumerator', 'w');
    DELETE FROM num_zones WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE TABLE num_values (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    the_value integer,
    ownerpartname text,
    ownerrowid uuid
);
CREATE INDEX ON num_values (documentid);

CREATE VIEW v_num_values AS
SELECT r.id AS rowid, 'Num_Values'::text AS row_typename, r.the_value::text AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM num_values r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION num_values_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_num_values
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_num_values', param_filter);
END $$;

CREATE FUNCTION num_values_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_num_values
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDNumerator', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_num_values r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION num_values_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_the_value integer DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL,
    param_ownerrowid uuid DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDNumerator', 'w');
    UPDATE num_values
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, the_value = param_the_value, ownerpartname = param_ownerpartname, ownerrowid = param_ownerrowid
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO num_values (id, documentid, parentrowid, created, changed, the_value, ownerpartname, ownerrowid)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_the_value, param_ownerpartname, param_ownerrowid);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION num_values_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDNumerator', 'w');
    DELETE FROM num_values WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

------------------------------------------------------------------------------------------------
-- Numbering (DocumentManager Numerator*, Session): NumeratorID is the id of an STDNumerator
-- document; a number taken is a Num_Values row (the_Value, by its owner row OwnerRowID of part
-- OwnerPartName) under the Num_zones row whose ZoneMask is the zone the client has already filled
-- in (%P parent, %A document, dates...). A numerator or zone not there yet is made on first use.
------------------------------------------------------------------------------------------------

-- The zone row of a numerator (made, with the numerator document named after the owner's part,
-- when missing); holds the lock of the zone until the end of the transaction.
CREATE FUNCTION fd_numerator_zone(p_numeratorid uuid, p_zone text, p_name text)
RETURNS uuid
LANGUAGE plpgsql AS $$
DECLARE
    z uuid;
BEGIN
    PERFORM pg_advisory_xact_lock(hashtextextended(p_numeratorid::text || '/' || coalesce(p_zone, ''), 0));
    INSERT INTO fd_document (documentid, typename, name, description)
    VALUES (p_numeratorid, 'STDNumerator', p_name, p_name)
    ON CONFLICT (documentid) DO NOTHING;
    SELECT r.id INTO z FROM num_zones r
     WHERE r.documentid = p_numeratorid AND r.zonemask = coalesce(p_zone, '') ORDER BY r.created LIMIT 1;
    IF z IS NULL THEN
        INSERT INTO num_zones (documentid, zonemask) VALUES (p_numeratorid, coalesce(p_zone, '')) RETURNING id INTO z;
    END IF;
    RETURN z;
END $$;

-- GetNewNumber: the number after the highest one taken in the zone, taken by the owner.
CREATE FUNCTION getnewnumber(param_cursession uuid, param_numeratorid uuid, param_the_zone text,
    param_ownerrowid uuid, param_ownerpartname text, OUT param_num bigint)
LANGUAGE plpgsql AS $$
DECLARE
    z uuid;
BEGIN
    PERFORM fd_session_open(param_cursession);
    z := fd_numerator_zone(param_numeratorid, param_the_zone, param_ownerpartname);
    SELECT coalesce(max(v.the_value), 0) + 1 INTO param_num FROM num_values v WHERE v.parentrowid = z;
    INSERT INTO num_values (documentid, parentrowid, the_value, ownerpartname, ownerrowid)
    VALUES (param_numeratorid, z, param_num, param_ownerpartname, param_ownerrowid);
END $$;

-- GetFreeNumber: the lowest number not taken in the zone (a released one, else the next), taken
-- by the owner.
CREATE FUNCTION getfreenumber(param_cursession uuid, param_numeratorid uuid, param_the_zone text,
    param_ownerrowid uuid, param_ownerpartname text, OUT param_num bigint)
LANGUAGE plpgsql AS $$
DECLARE
    z uuid;
BEGIN
    PERFORM fd_session_open(param_cursession);
    z := fd_numerator_zone(param_numeratorid, param_the_zone, param_ownerpartname);
    SELECT min(c.n) INTO param_num
      FROM (SELECT 1 AS n UNION ALL SELECT v.the_value + 1 FROM num_values v WHERE v.parentrowid = z) c
     WHERE NOT EXISTS (SELECT 1 FROM num_values w WHERE w.parentrowid = z AND w.the_value = c.n);
    INSERT INTO num_values (documentid, parentrowid, the_value, ownerpartname, ownerrowid)
    VALUES (param_numeratorid, z, param_num, param_ownerpartname, param_ownerrowid);
END $$;

-- TestNumber: result is true when the number is free in the zone.
CREATE FUNCTION testnumber(param_cursession uuid, param_numeratorid uuid, param_the_zone text,
    param_num bigint, OUT param_result boolean)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    param_result := NOT EXISTS (SELECT 1 FROM num_values v JOIN num_zones r ON r.id = v.parentrowid
                                 WHERE r.documentid = param_numeratorid
                                   AND r.zonemask = coalesce(param_the_zone, '') AND v.the_value = param_num);
END $$;

-- ReleaseNumber: the owner gives its number back (in whichever zone it took it).
CREATE FUNCTION releasenumber(param_cursession uuid, param_numeratorid uuid, param_ownerrowid uuid,
    param_ownerpartname text, param_num bigint)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    DELETE FROM num_values v
     WHERE v.documentid = param_numeratorid AND v.the_value = param_num
       AND v.ownerrowid IS NOT DISTINCT FROM param_ownerrowid
       AND v.ownerpartname IS NOT DISTINCT FROM param_ownerpartname;
    RETURN true;
END $$;

-- ClearNumerators: forgets every number taken; needs the write right on the numerators
-- (type STDNumerator).
CREATE FUNCTION clearnumerators(param_cursession uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
DECLARE
    rights record;
BEGIN
    rights := fd_rights(param_cursession, NULL, 'STDNumerator');
    IF NOT rights.w OR rights.dw THEN
        RAISE EXCEPTION 'No write permission:3';
    END IF;
    DELETE FROM num_values;
    RETURN true;
END $$;

-- ZalveVel: persons (STDPerson), legal entities (STDLegalEntity) and their divisions
-- (STDDivisions), document types with a BLL object (BELLERIA.BLL.Objects.<Type>) and a
-- GUI object (BELLERIA.GUI.Win.Objects.<Type>), each person, legal entity or staff schedule a
-- document of its own. Conventions and shared helpers as in
-- 40_dictionaries.sql and 71_organisation.sql:
--   <Type>ID_DefView, _GetData, _CheckRights, _GetRights, _Save, _DELETE, _LOCK, _ISLOCKED, _UNLOCK;
-- per part: a table with a column per BLL field (a document reference keeps its document type and
-- summary beside it, as the client sends them), <Part>_GetRows, _Save, _DELETE and _DefView.
-- The journals' sources (viewSTDPersonMain, viewSTDLegalEntityMain, viewSTDivisionMain: FDGetView
-- <source> and <source>_info, as in 80_generated_journals.sql) list the main row of each document
-- the session may read.
------------------------------------------------------------------------------------------------
-- STDPerson: persons
------------------------------------------------------------------------------------------------

CREATE FUNCTION stdpersonid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDPerson', param_filter)
$$;

CREATE FUNCTION stdpersonid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDPerson', param_documentid)
$$;

CREATE FUNCTION stdpersonid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDPerson') x
$$;

CREATE FUNCTION stdpersonid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdpersonid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDPerson')
$$;

CREATE FUNCTION stdpersonid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDPerson', param_lockmode)
$$;

CREATE FUNCTION stdpersonid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDPerson')
$$;

CREATE FUNCTION stdpersonid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDPerson')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdpersonid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDPerson', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;


-- Parts of a person: the main row and the grids of passports (with their nested parts),
-- phones, e-mails and documents (with their images).

CREATE TABLE stdpersonmain (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    surname     text,
    name        text,
    middlename  text,
    email       text,
    photo       bytea,
    birthday    timestamp,
    gender      integer,
    note        text,
    phonenumber text
);
CREATE INDEX ON stdpersonmain (documentid);

CREATE VIEW v_stdpersonmain AS
SELECT r.id AS rowid, 'STDPersonMain'::text AS row_typename, concat_ws(' ', r.surname, r.name, r.middlename) AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdpersonmain r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdpersonmain_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersonmain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdpersonmain', param_filter);
END $$;

CREATE FUNCTION stdpersonmain_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersonmain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdpersonmain r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdpersonmain_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_surname text DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_middlename text DEFAULT NULL,
    param_email text DEFAULT NULL,
    param_photo bytea DEFAULT NULL,
    param_birthday timestamp DEFAULT NULL,
    param_gender integer DEFAULT NULL,
    param_note text DEFAULT NULL,
    param_phonenumber text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    UPDATE stdpersonmain
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, surname = param_surname, name = param_name, middlename = param_middlename, email = param_email, photo = param_photo, birthday = param_birthday, gender = param_gender, note = param_note, phonenumber = param_phonenumber
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdpersonmain (id, documentid, parentrowid, created, changed, surname, name, middlename, email, photo, birthday, gender, note, phonenumber)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_surname, param_name, param_middlename, param_email, param_photo, param_birthday, param_gender, param_note, param_phonenumber);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdpersonmain_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    DELETE FROM stdpersonmain WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


CREATE TABLE stdpersonpassport (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    sequence    integer,
    isactive    integer,
    passprotseries text,
    passportnumber text,
    passportissued text,
    passportissueddate timestamp,
    passportsubdivisioncode text,
    passportpersoncode text,
    passportsurname text,
    passportname text,
    passportmiddlename text,
    passportgender integer,
    passportbirthday timestamp,
    passportplaceofbirth text
);
CREATE INDEX ON stdpersonpassport (documentid);

CREATE VIEW v_stdpersonpassport AS
SELECT r.id AS rowid, 'STDPersonPassport'::text AS row_typename, concat_ws(' ', r.passprotseries, r.passportnumber) AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdpersonpassport r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdpersonpassport_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersonpassport
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdpersonpassport', param_filter);
END $$;

CREATE FUNCTION stdpersonpassport_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersonpassport
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdpersonpassport r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdpersonpassport_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_isactive integer DEFAULT NULL,
    param_passprotseries text DEFAULT NULL,
    param_passportnumber text DEFAULT NULL,
    param_passportissued text DEFAULT NULL,
    param_passportissueddate timestamp DEFAULT NULL,
    param_passportsubdivisioncode text DEFAULT NULL,
    param_passportpersoncode text DEFAULT NULL,
    param_passportsurname text DEFAULT NULL,
    param_passportname text DEFAULT NULL,
    param_passportmiddlename text DEFAULT NULL,
    param_passportgender integer DEFAULT NULL,
    param_passportbirthday timestamp DEFAULT NULL,
    param_passportplaceofbirth text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    UPDATE stdpersonpassport
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, sequence = param_sequence, isactive = param_isactive, passprotseries = param_passprotseries, passportnumber = param_passportnumber, passportissued = param_passportissued, passportissueddate = param_passportissueddate, passportsubdivisioncode = param_passportsubdivisioncode, passportpersoncode = param_passportpersoncode, passportsurname = param_passportsurname, passportname = param_passportname, passportmiddlename = param_passportmiddlename, passportgender = param_passportgender, passportbirthday = param_passportbirthday, passportplaceofbirth = param_passportplaceofbirth
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdpersonpassport (id, documentid, parentrowid, created, changed, sequence, isactive, passprotseries, passportnumber, passportissued, passportissueddate, passportsubdivisioncode, passportpersoncode, passportsurname, passportname, passportmiddlename, passportgender, passportbirthday, passportplaceofbirth)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_isactive, param_passprotseries, param_passportnumber, param_passportissued, param_passportissueddate, param_passportsubdivisioncode, param_passportpersoncode, param_passportsurname, param_passportname, param_passportmiddlename, param_passportgender, param_passportbirthday, param_passportplaceofbirth);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdpersonpassport_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    DELETE FROM stdpersonpassport WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


CREATE TABLE stdpersonpassportregistration (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    sequence    integer,
    isactive    integer,
    passportregistrationoficial text,
    addresstown text,
    addressstreet text,
    passportregistrationhouse text,
    passportregistrationhouse2 text,
    passportregistrationapartament text,
    passportregistrationdatebegin timestamp,
    passportregistrationdateend timestamp,
    note        text,
    addressindex text
);
CREATE INDEX ON stdpersonpassportregistration (documentid);

CREATE VIEW v_stdpersonpassportregistration AS
SELECT r.id AS rowid, 'STDPersonPassportRegistration'::text AS row_typename, r.passportregistrationoficial AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdpersonpassportregistration r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdpersonpassportregistration_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersonpassportregistration
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdpersonpassportregistration', param_filter);
END $$;

CREATE FUNCTION stdpersonpassportregistration_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersonpassportregistration
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdpersonpassportregistration r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdpersonpassportregistration_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_isactive integer DEFAULT NULL,
    param_passportregistrationoficial text DEFAULT NULL,
    param_addresstown text DEFAULT NULL,
    param_addressstreet text DEFAULT NULL,
    param_passportregistrationhouse text DEFAULT NULL,
    param_passportregistrationhouse2 text DEFAULT NULL,
    param_passportregistrationapartament text DEFAULT NULL,
    param_passportregistrationdatebegin timestamp DEFAULT NULL,
    param_passportregistrationdateend timestamp DEFAULT NULL,
    param_note text DEFAULT NULL,
    param_addressindex text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    UPDATE stdpersonpassportregistration
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, sequence = param_sequence, isactive = param_isactive, passportregistrationoficial = param_passportregistrationoficial, addresstown = param_addresstown, addressstreet = param_addressstreet, passportregistrationhouse = param_passportregistrationhouse, passportregistrationhouse2 = param_passportregistrationhouse2, passportregistrationapartament = param_passportregistrationapartament, passportregistrationdatebegin = param_passportregistrationdatebegin, passportregistrationdateend = param_passportregistrationdateend, note = param_note, addressindex = param_addressindex
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdpersonpassportregistration (id, documentid, parentrowid, created, changed, sequence, isactive, passportregistrationoficial, addresstown, addressstreet, passportregistrationhouse, passportregistrationhouse2, passportregistrationapartament, passportregistrationdatebegin, passportregistrationdateend, note, addressindex)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_isactive, param_passportregistrationoficial, param_addresstown, param_addressstreet, param_passportregistrationhouse, param_passportregistrationhouse2, param_passportregistrationapartament, param_passportregistrationdatebegin, param_passportregistrationdateend, param_note, param_addressindex);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdpersonpassportregistration_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    DELETE FROM stdpersonpassportregistration WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


CREATE TABLE stdpersonpassportmeritalstatus (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    sequence    integer,
    meritalstatusoficial text,
    maritalstatusdate timestamp,
    maritalstatusotherperson uuid,
    maritalstatusotherperson_dtn text,
    maritalstatusotherperson_summary text,
    maritalstatusnote text
);
CREATE INDEX ON stdpersonpassportmeritalstatus (documentid);

CREATE VIEW v_stdpersonpassportmeritalstatus AS
SELECT r.id AS rowid, 'STDPersonPassportMeritalStatus'::text AS row_typename, r.meritalstatusoficial AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdpersonpassportmeritalstatus r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdpersonpassportmeritalstatus_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersonpassportmeritalstatus
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdpersonpassportmeritalstatus', param_filter);
END $$;

CREATE FUNCTION stdpersonpassportmeritalstatus_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersonpassportmeritalstatus
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdpersonpassportmeritalstatus r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdpersonpassportmeritalstatus_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_meritalstatusoficial text DEFAULT NULL,
    param_maritalstatusdate timestamp DEFAULT NULL,
    param_maritalstatusotherperson uuid DEFAULT NULL,
    param_maritalstatusotherperson_dtn text DEFAULT NULL,
    param_maritalstatusotherperson_summary text DEFAULT NULL,
    param_maritalstatusnote text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    UPDATE stdpersonpassportmeritalstatus
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, sequence = param_sequence, meritalstatusoficial = param_meritalstatusoficial, maritalstatusdate = param_maritalstatusdate, maritalstatusotherperson = param_maritalstatusotherperson, maritalstatusotherperson_dtn = param_maritalstatusotherperson_dtn, maritalstatusotherperson_summary = param_maritalstatusotherperson_summary, maritalstatusnote = param_maritalstatusnote
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdpersonpassportmeritalstatus (id, documentid, parentrowid, created, changed, sequence, meritalstatusoficial, maritalstatusdate, maritalstatusotherperson, maritalstatusotherperson_dtn, maritalstatusotherperson_summary, maritalstatusnote)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_meritalstatusoficial, param_maritalstatusdate, param_maritalstatusotherperson, param_maritalstatusotherperson_dtn, param_maritalstatusotherperson_summary, param_maritalstatusnote);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdpersonpassportmeritalstatus_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    DELETE FROM stdpersonpassportmeritalstatus WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


CREATE TABLE stdpersonpassportpassportchildren (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    sequence    integer,
    childrenname text,
    childrengender integer,
    childrenbirthday timestamp
);
CREATE INDEX ON stdpersonpassportpassportchildren (documentid);

CREATE VIEW v_stdpersonpassportpassportchildren AS
SELECT r.id AS rowid, 'STDPersonPassportPassportChildren'::text AS row_typename, r.childrenname AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdpersonpassportpassportchildren r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdpersonpassportpassportchildren_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersonpassportpassportchildren
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdpersonpassportpassportchildren', param_filter);
END $$;

CREATE FUNCTION stdpersonpassportpassportchildren_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersonpassportpassportchildren
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdpersonpassportpassportchildren r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdpersonpassportpassportchildren_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_childrenname text DEFAULT NULL,
    param_childrengender integer DEFAULT NULL,
    param_childrenbirthday timestamp DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    UPDATE stdpersonpassportpassportchildren
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, sequence = param_sequence, childrenname = param_childrenname, childrengender = param_childrengender, childrenbirthday = param_childrenbirthday
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdpersonpassportpassportchildren (id, documentid, parentrowid, created, changed, sequence, childrenname, childrengender, childrenbirthday)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_childrenname, param_childrengender, param_childrenbirthday);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdpersonpassportpassportchildren_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    DELETE FROM stdpersonpassportpassportchildren WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


CREATE TABLE stdpersonpassportothers (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    sequence    integer,
    note        text
);
CREATE INDEX ON stdpersonpassportothers (documentid);

CREATE VIEW v_stdpersonpassportothers AS
SELECT r.id AS rowid, 'STDPersonPassportOthers'::text AS row_typename, r.note AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdpersonpassportothers r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdpersonpassportothers_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersonpassportothers
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdpersonpassportothers', param_filter);
END $$;

CREATE FUNCTION stdpersonpassportothers_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersonpassportothers
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdpersonpassportothers r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdpersonpassportothers_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_note text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    UPDATE stdpersonpassportothers
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, sequence = param_sequence, note = param_note
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdpersonpassportothers (id, documentid, parentrowid, created, changed, sequence, note)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_note);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdpersonpassportothers_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    DELETE FROM stdpersonpassportothers WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


CREATE TABLE stdpersonpassportimage (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    sequence    integer,
    note        text,
    passportimage bytea
);
CREATE INDEX ON stdpersonpassportimage (documentid);

CREATE VIEW v_stdpersonpassportimage AS
SELECT r.id AS rowid, 'STDPersonPassportImage'::text AS row_typename, r.note AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdpersonpassportimage r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdpersonpassportimage_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersonpassportimage
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdpersonpassportimage', param_filter);
END $$;

CREATE FUNCTION stdpersonpassportimage_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersonpassportimage
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdpersonpassportimage r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdpersonpassportimage_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_note text DEFAULT NULL,
    param_passportimage bytea DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    UPDATE stdpersonpassportimage
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, sequence = param_sequence, note = param_note, passportimage = param_passportimage
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdpersonpassportimage (id, documentid, parentrowid, created, changed, sequence, note, passportimage)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_note, param_passportimage);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdpersonpassportimage_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    DELETE FROM stdpersonpassportimage WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


CREATE TABLE stdpersonphones (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    sequence    integer,
    personphonenumber text,
    isactual    integer,
    isprimary   integer,
    note        text
);
CREATE INDEX ON stdpersonphones (documentid);

CREATE VIEW v_stdpersonphones AS
SELECT r.id AS rowid, 'STDPersonPhones'::text AS row_typename, r.personphonenumber AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdpersonphones r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdpersonphones_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersonphones
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdpersonphones', param_filter);
END $$;

CREATE FUNCTION stdpersonphones_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersonphones
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdpersonphones r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdpersonphones_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_personphonenumber text DEFAULT NULL,
    param_isactual integer DEFAULT NULL,
    param_isprimary integer DEFAULT NULL,
    param_note text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    UPDATE stdpersonphones
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, sequence = param_sequence, personphonenumber = param_personphonenumber, isactual = param_isactual, isprimary = param_isprimary, note = param_note
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdpersonphones (id, documentid, parentrowid, created, changed, sequence, personphonenumber, isactual, isprimary, note)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_personphonenumber, param_isactual, param_isprimary, param_note);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdpersonphones_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    DELETE FROM stdpersonphones WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


CREATE TABLE stdpersonemails (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    sequence    integer,
    email       text,
    isactive    integer
);
CREATE INDEX ON stdpersonemails (documentid);

CREATE VIEW v_stdpersonemails AS
SELECT r.id AS rowid, 'STDPersonEMails'::text AS row_typename, r.email AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdpersonemails r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdpersonemails_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersonemails
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdpersonemails', param_filter);
END $$;

CREATE FUNCTION stdpersonemails_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersonemails
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdpersonemails r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdpersonemails_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_email text DEFAULT NULL,
    param_isactive integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    UPDATE stdpersonemails
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, sequence = param_sequence, email = param_email, isactive = param_isactive
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdpersonemails (id, documentid, parentrowid, created, changed, sequence, email, isactive)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_email, param_isactive);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdpersonemails_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    DELETE FROM stdpersonemails WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


CREATE TABLE stdpersondocuments (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    sequence    integer,
    isactive    integer,
    documenttype text,
    documentseries text,
    documentnumber text,
    documentimage bytea,
    documentfile text
);
CREATE INDEX ON stdpersondocuments (documentid);

CREATE VIEW v_stdpersondocuments AS
SELECT r.id AS rowid, 'STDPersonDocuments'::text AS row_typename, concat_ws(' ', r.documenttype, r.documentseries, r.documentnumber) AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdpersondocuments r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdpersondocuments_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersondocuments
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdpersondocuments', param_filter);
END $$;

CREATE FUNCTION stdpersondocuments_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersondocuments
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdpersondocuments r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdpersondocuments_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_isactive integer DEFAULT NULL,
    param_documenttype text DEFAULT NULL,
    param_documentseries text DEFAULT NULL,
    param_documentnumber text DEFAULT NULL,
    param_documentimage bytea DEFAULT NULL,
    param_documentfile text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    UPDATE stdpersondocuments
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, sequence = param_sequence, isactive = param_isactive, documenttype = param_documenttype, documentseries = param_documentseries, documentnumber = param_documentnumber, documentimage = param_documentimage, documentfile = param_documentfile
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdpersondocuments (id, documentid, parentrowid, created, changed, sequence, isactive, documenttype, documentseries, documentnumber, documentimage, documentfile)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_isactive, param_documenttype, param_documentseries, param_documentnumber, param_documentimage, param_documentfile);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdpersondocuments_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    DELETE FROM stdpersondocuments WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


CREATE TABLE stdpersondocumentimages (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    sequence    integer,
    note        text,
    documentimage bytea
);
CREATE INDEX ON stdpersondocumentimages (documentid);

CREATE VIEW v_stdpersondocumentimages AS
SELECT r.id AS rowid, 'STDPersonDocumentImages'::text AS row_typename, r.note AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdpersondocumentimages r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdpersondocumentimages_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersondocumentimages
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdpersondocumentimages', param_filter);
END $$;

CREATE FUNCTION stdpersondocumentimages_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdpersondocumentimages
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdpersondocumentimages r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdpersondocumentimages_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_note text DEFAULT NULL,
    param_documentimage bytea DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    UPDATE stdpersondocumentimages
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, sequence = param_sequence, note = param_note, documentimage = param_documentimage
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdpersondocumentimages (id, documentid, parentrowid, created, changed, sequence, note, documentimage)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_note, param_documentimage);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdpersondocumentimages_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDPerson', 'w');
    DELETE FROM stdpersondocumentimages WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


-- The journal's source viewSTDPersonMain: the main row of each STDPerson the session may read, beside the
-- system columns of a row view (v_fd_generated_journal, 80_generated_journals.sql).
CREATE FUNCTION viewstdpersonmain(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "Surname" text, "Note" text, "PhoneNumber" text, "Gender" text, "EMail" text, "Name" text, "MiddleName" text, "BirthDay" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT v.*, p.surname AS surname, p.note AS note, p.phonenumber AS phonenumber, fd_enum_name(''Gender'', p.gender) AS gender, p.email AS email, p.name AS name, p.middlename AS middlename, p.birthday AS birthday
            FROM v_fd_generated_journal v JOIN stdpersonmain p ON p.documentid = v.documentid,
                 fd_rights($1, v.documentid, $2) x
           WHERE v.document_typename = $2 AND x.r AND NOT x.dr) t', param_filter)
        USING param_cursession, 'STDPerson';
END $$;

CREATE FUNCTION viewstdpersonmain_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY SELECT count(*), max(greatest(q."Changed", q."Document_Changed"))
      FROM viewstdpersonmain(param_cursession, param_filter) q;
END $$;


------------------------------------------------------------------------------------------------
-- STDLegalEntity: legal entities
------------------------------------------------------------------------------------------------

CREATE FUNCTION stdlegalentityid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDLegalEntity', param_filter)
$$;

CREATE FUNCTION stdlegalentityid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDLegalEntity', param_documentid)
$$;

CREATE FUNCTION stdlegalentityid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDLegalEntity') x
$$;

CREATE FUNCTION stdlegalentityid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdlegalentityid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDLegalEntity')
$$;

CREATE FUNCTION stdlegalentityid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDLegalEntity', param_lockmode)
$$;

CREATE FUNCTION stdlegalentityid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDLegalEntity')
$$;

CREATE FUNCTION stdlegalentityid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDLegalEntity')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdlegalentityid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDLegalEntity', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;


-- Parts of a legal entity: the main row (its division a reference to an STDDivisions document),
-- its leaders, official addresses and addresses.

CREATE TABLE stdlegalentitymain (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    entityfullname text,
    entityshortname text,
    entityofficialaddress text,
    entityaddress text,
    entityinn   text,
    entitykpp   text,
    entityokpo  text,
    entityokogu text,
    entityokato text,
    entitychief text,
    entityaccount text,
    entitydivision uuid,
    entitydivision_dtn text,
    entitydivision_summary text
);
CREATE INDEX ON stdlegalentitymain (documentid);

CREATE VIEW v_stdlegalentitymain AS
SELECT r.id AS rowid, 'STDLegalEntityMain'::text AS row_typename, r.entityshortname AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdlegalentitymain r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdlegalentitymain_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdlegalentitymain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdlegalentitymain', param_filter);
END $$;

CREATE FUNCTION stdlegalentitymain_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdlegalentitymain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDLegalEntity', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdlegalentitymain r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdlegalentitymain_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_entityfullname text DEFAULT NULL,
    param_entityshortname text DEFAULT NULL,
    param_entityofficialaddress text DEFAULT NULL,
    param_entityaddress text DEFAULT NULL,
    param_entityinn text DEFAULT NULL,
    param_entitykpp text DEFAULT NULL,
    param_entityokpo text DEFAULT NULL,
    param_entityokogu text DEFAULT NULL,
    param_entityokato text DEFAULT NULL,
    param_entitychief text DEFAULT NULL,
    param_entityaccount text DEFAULT NULL,
    param_entitydivision uuid DEFAULT NULL,
    param_entitydivision_dtn text DEFAULT NULL,
    param_entitydivision_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDLegalEntity', 'w');
    UPDATE stdlegalentitymain
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, entityfullname = param_entityfullname, entityshortname = param_entityshortname, entityofficialaddress = param_entityofficialaddress, entityaddress = param_entityaddress, entityinn = param_entityinn, entitykpp = param_entitykpp, entityokpo = param_entityokpo, entityokogu = param_entityokogu, entityokato = param_entityokato, entitychief = param_entitychief, entityaccount = param_entityaccount, entitydivision = param_entitydivision, entitydivision_dtn = param_entitydivision_dtn, entitydivision_summary = param_entitydivision_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdlegalentitymain (id, documentid, parentrowid, created, changed, entityfullname, entityshortname, entityofficialaddress, entityaddress, entityinn, entitykpp, entityokpo, entityokogu, entityokato, entitychief, entityaccount, entitydivision, entitydivision_dtn, entitydivision_summary)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_entityfullname, param_entityshortname, param_entityofficialaddress, param_entityaddress, param_entityinn, param_entitykpp, param_entityokpo, param_entityokogu, param_entityokato, param_entitychief, param_entityaccount, param_entitydivision, param_entitydivision_dtn, param_entitydivision_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdlegalentitymain_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDLegalEntity', 'w');
    DELETE FROM stdlegalentitymain WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


CREATE TABLE stdentityleadership (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    sequence    integer,
    positionname text,
    fullname    text,
    shortname   text,
    isactual    integer,
    isdefault   integer,
    chieflegal  text,
    ischief     integer,
    isaccount   integer,
    datestart   timestamp,
    dateend     timestamp
);
CREATE INDEX ON stdentityleadership (documentid);

CREATE VIEW v_stdentityleadership AS
SELECT r.id AS rowid, 'STDEntityLeaderShip'::text AS row_typename, r.fullname AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdentityleadership r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdentityleadership_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdentityleadership
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdentityleadership', param_filter);
END $$;

CREATE FUNCTION stdentityleadership_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdentityleadership
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDLegalEntity', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdentityleadership r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdentityleadership_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_positionname text DEFAULT NULL,
    param_fullname text DEFAULT NULL,
    param_shortname text DEFAULT NULL,
    param_isactual integer DEFAULT NULL,
    param_isdefault integer DEFAULT NULL,
    param_chieflegal text DEFAULT NULL,
    param_ischief integer DEFAULT NULL,
    param_isaccount integer DEFAULT NULL,
    param_datestart timestamp DEFAULT NULL,
    param_dateend timestamp DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDLegalEntity', 'w');
    UPDATE stdentityleadership
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, sequence = param_sequence, positionname = param_positionname, fullname = param_fullname, shortname = param_shortname, isactual = param_isactual, isdefault = param_isdefault, chieflegal = param_chieflegal, ischief = param_ischief, isaccount = param_isaccount, datestart = param_datestart, dateend = param_dateend
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdentityleadership (id, documentid, parentrowid, created, changed, sequence, positionname, fullname, shortname, isactual, isdefault, chieflegal, ischief, isaccount, datestart, dateend)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_positionname, param_fullname, param_shortname, param_isactual, param_isdefault, param_chieflegal, param_ischief, param_isaccount, param_datestart, param_dateend);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdentityleadership_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDLegalEntity', 'w');
    DELETE FROM stdentityleadership WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


CREATE TABLE stdlegalentityofficialaddress (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    sequence    integer,
    isdefault   integer,
    officialaddress text
);
CREATE INDEX ON stdlegalentityofficialaddress (documentid);

CREATE VIEW v_stdlegalentityofficialaddress AS
SELECT r.id AS rowid, 'STDLegalEntityOfficialAddress'::text AS row_typename, r.officialaddress AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdlegalentityofficialaddress r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdlegalentityofficialaddress_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdlegalentityofficialaddress
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdlegalentityofficialaddress', param_filter);
END $$;

CREATE FUNCTION stdlegalentityofficialaddress_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdlegalentityofficialaddress
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDLegalEntity', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdlegalentityofficialaddress r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdlegalentityofficialaddress_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_isdefault integer DEFAULT NULL,
    param_officialaddress text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDLegalEntity', 'w');
    UPDATE stdlegalentityofficialaddress
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, sequence = param_sequence, isdefault = param_isdefault, officialaddress = param_officialaddress
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdlegalentityofficialaddress (id, documentid, parentrowid, created, changed, sequence, isdefault, officialaddress)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_isdefault, param_officialaddress);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdlegalentityofficialaddress_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDLegalEntity', 'w');
    DELETE FROM stdlegalentityofficialaddress WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


CREATE TABLE stdlegalentityaddress (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    sequence    integer,
    isdefault   integer,
    name        text,
    address     text
);
CREATE INDEX ON stdlegalentityaddress (documentid);

CREATE VIEW v_stdlegalentityaddress AS
SELECT r.id AS rowid, 'STDLegalEntityAddress'::text AS row_typename, r.address AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdlegalentityaddress r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdlegalentityaddress_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdlegalentityaddress
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdlegalentityaddress', param_filter);
END $$;

CREATE FUNCTION stdlegalentityaddress_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdlegalentityaddress
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDLegalEntity', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdlegalentityaddress r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdlegalentityaddress_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_sequence integer DEFAULT NULL,
    param_isdefault integer DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_address text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDLegalEntity', 'w');
    UPDATE stdlegalentityaddress
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, sequence = param_sequence, isdefault = param_isdefault, name = param_name, address = param_address
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdlegalentityaddress (id, documentid, parentrowid, created, changed, sequence, isdefault, name, address)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_sequence, param_isdefault, param_name, param_address);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdlegalentityaddress_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDLegalEntity', 'w');
    DELETE FROM stdlegalentityaddress WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


-- The journal's source viewSTDLegalEntityMain: the main row of each STDLegalEntity the session may read, beside the
-- system columns of a row view (v_fd_generated_journal, 80_generated_journals.sql).
CREATE FUNCTION viewstdlegalentitymain(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "EntityFullName" text, "EntityKPP" text, "EntityINN" text, "EntityAddress" text, "EntityChief" text, "EntityOKATO" text, "EntityAccount" text, "EntityDivision" text, "EntityOKPO" text, "EntityShortName" text, "EntityOKOGU" text, "EntityOfficialAddress" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT v.*, p.entityfullname AS entityfullname, p.entitykpp AS entitykpp, p.entityinn AS entityinn, p.entityaddress AS entityaddress, p.entitychief AS entitychief, p.entityokato AS entityokato, p.entityaccount AS entityaccount, p.entitydivision_summary AS entitydivision, p.entityokpo AS entityokpo, p.entityshortname AS entityshortname, p.entityokogu AS entityokogu, p.entityofficialaddress AS entityofficialaddress
            FROM v_fd_generated_journal v JOIN stdlegalentitymain p ON p.documentid = v.documentid,
                 fd_rights($1, v.documentid, $2) x
           WHERE v.document_typename = $2 AND x.r AND NOT x.dr) t', param_filter)
        USING param_cursession, 'STDLegalEntity';
END $$;

CREATE FUNCTION viewstdlegalentitymain_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY SELECT count(*), max(greatest(q."Changed", q."Document_Changed"))
      FROM viewstdlegalentitymain(param_cursession, param_filter) q;
END $$;


------------------------------------------------------------------------------------------------
-- STDDivisions: the divisions (staff schedule) of a legal entity
------------------------------------------------------------------------------------------------

CREATE FUNCTION stddivisionsid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDDivisions', param_filter)
$$;

CREATE FUNCTION stddivisionsid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDDivisions', param_documentid)
$$;

CREATE FUNCTION stddivisionsid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDDivisions') x
$$;

CREATE FUNCTION stddivisionsid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stddivisionsid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDDivisions')
$$;

CREATE FUNCTION stddivisionsid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDDivisions', param_lockmode)
$$;

CREATE FUNCTION stddivisionsid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDDivisions')
$$;

CREATE FUNCTION stddivisionsid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDDivisions')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stddivisionsid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDDivisions', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;


-- Parts: the main row (its legal entity a document reference), the tree of divisions (their
-- position, head and contact person row references) and each division's employees.

CREATE TABLE stdivisionmain (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    divisionname text,
    divisionsentityref uuid,
    divisionsentityref_dtn text,
    divisionsentityref_summary text,
    divisionnote text
);
CREATE INDEX ON stdivisionmain (documentid);

CREATE VIEW v_stdivisionmain AS
SELECT r.id AS rowid, 'STDivisionMain'::text AS row_typename, r.divisionname AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stdivisionmain r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdivisionmain_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdivisionmain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdivisionmain', param_filter);
END $$;

CREATE FUNCTION stdivisionmain_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdivisionmain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDDivisions', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stdivisionmain r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stdivisionmain_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_divisionname text DEFAULT NULL,
    param_divisionsentityref uuid DEFAULT NULL,
    param_divisionsentityref_dtn text DEFAULT NULL,
    param_divisionsentityref_summary text DEFAULT NULL,
    param_divisionnote text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDDivisions', 'w');
    UPDATE stdivisionmain
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, divisionname = param_divisionname, divisionsentityref = param_divisionsentityref, divisionsentityref_dtn = param_divisionsentityref_dtn, divisionsentityref_summary = param_divisionsentityref_summary, divisionnote = param_divisionnote
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdivisionmain (id, documentid, parentrowid, created, changed, divisionname, divisionsentityref, divisionsentityref_dtn, divisionsentityref_summary, divisionnote)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_divisionname, param_divisionsentityref, param_divisionsentityref_dtn, param_divisionsentityref_summary, param_divisionnote);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdivisionmain_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDDivisions', 'w');
    DELETE FROM stdivisionmain WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


CREATE TABLE stddivision (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    name        text,
    code        text,
    positionref uuid,
    positionref_rtn text,
    positionref_documentid uuid,
    positionref_dtn text,
    positionref_summary text,
    accountamount integer,
    accountmoney text,
    accountmonetadd1 text,
    accountmonetadd2 text,
    accountmonetadd3 text,
    accountmoneyall text,
    note        text,
    head        uuid,
    head_rtn    text,
    head_documentid uuid,
    head_dtn    text,
    head_summary text,
    contactperson uuid,
    contactperson_rtn text,
    contactperson_documentid uuid,
    contactperson_dtn text,
    contactperson_summary text,
    parenttreerowid uuid
);
CREATE INDEX ON stddivision (documentid);

CREATE VIEW v_stddivision AS
SELECT r.id AS rowid, 'STDDivision'::text AS row_typename, r.name AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stddivision r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stddivision_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stddivision
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stddivision', param_filter);
END $$;

CREATE FUNCTION stddivision_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stddivision
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDDivisions', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stddivision r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2) AND coalesce(r.parenttreerowid, ''00000000-0000-0000-0000-000000000000'') = coalesce($3, ''00000000-0000-0000-0000-000000000000'')) t',
        param_filter)
        USING param_documentid, param_parentrowid, param_parenttreerowid;
END $$;

CREATE FUNCTION stddivision_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_code text DEFAULT NULL,
    param_positionref uuid DEFAULT NULL,
    param_positionref_rtn text DEFAULT NULL,
    param_positionref_documentid uuid DEFAULT NULL,
    param_positionref_dtn text DEFAULT NULL,
    param_positionref_summary text DEFAULT NULL,
    param_accountamount integer DEFAULT NULL,
    param_accountmoney text DEFAULT NULL,
    param_accountmonetadd1 text DEFAULT NULL,
    param_accountmonetadd2 text DEFAULT NULL,
    param_accountmonetadd3 text DEFAULT NULL,
    param_accountmoneyall text DEFAULT NULL,
    param_note text DEFAULT NULL,
    param_head uuid DEFAULT NULL,
    param_head_rtn text DEFAULT NULL,
    param_head_documentid uuid DEFAULT NULL,
    param_head_dtn text DEFAULT NULL,
    param_head_summary text DEFAULT NULL,
    param_contactperson uuid DEFAULT NULL,
    param_contactperson_rtn text DEFAULT NULL,
    param_contactperson_documentid uuid DEFAULT NULL,
    param_contactperson_dtn text DEFAULT NULL,
    param_contactperson_summary text DEFAULT NULL,
    param_parenttreerowid uuid DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDDivisions', 'w');
    UPDATE stddivision
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, name = param_name, code = param_code, positionref = param_positionref, positionref_rtn = param_positionref_rtn, positionref_documentid = param_positionref_documentid, positionref_dtn = param_positionref_dtn, positionref_summary = param_positionref_summary, accountamount = param_accountamount, accountmoney = param_accountmoney, accountmonetadd1 = param_accountmonetadd1, accountmonetadd2 = param_accountmonetadd2, accountmonetadd3 = param_accountmonetadd3, accountmoneyall = param_accountmoneyall, note = param_note, head = param_head, head_rtn = param_head_rtn, head_documentid = param_head_documentid, head_dtn = param_head_dtn, head_summary = param_head_summary, contactperson = param_contactperson, contactperson_rtn = param_contactperson_rtn, contactperson_documentid = param_contactperson_documentid, contactperson_dtn = param_contactperson_dtn, contactperson_summary = param_contactperson_summary, parenttreerowid = param_parenttreerowid
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stddivision (id, documentid, parentrowid, created, changed, name, code, positionref, positionref_rtn, positionref_documentid, positionref_dtn, positionref_summary, accountamount, accountmoney, accountmonetadd1, accountmonetadd2, accountmonetadd3, accountmoneyall, note, head, head_rtn, head_documentid, head_dtn, head_summary, contactperson, contactperson_rtn, contactperson_documentid, contactperson_dtn, contactperson_summary, parenttreerowid)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_name, param_code, param_positionref, param_positionref_rtn, param_positionref_documentid, param_positionref_dtn, param_positionref_summary, param_accountamount, param_accountmoney, param_accountmonetadd1, param_accountmonetadd2, param_accountmonetadd3, param_accountmoneyall, param_note, param_head, param_head_rtn, param_head_documentid, param_head_dtn, param_head_summary, param_contactperson, param_contactperson_rtn, param_contactperson_documentid, param_contactperson_dtn, param_contactperson_summary, param_parenttreerowid);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stddivision_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDDivisions', 'w');
    DELETE FROM stddivision WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


CREATE TABLE stddivisonemployees (
    id          uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid  uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid,
    created     timestamp NOT NULL DEFAULT localtimestamp,
    changed     timestamp NOT NULL DEFAULT localtimestamp,
    accountref  uuid,
    accountref_rtn text,
    accountref_documentid uuid,
    accountref_dtn text,
    accountref_summary text,
    workphone   text,
    accountemail text
);
CREATE INDEX ON stddivisonemployees (documentid);

CREATE VIEW v_stddivisonemployees AS
SELECT r.id AS rowid, 'STDDivisonEmployees'::text AS row_typename, r.accountref_summary AS row_description,
       r.parentrowid AS row_parentrowid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description, r.*
  FROM stddivisonemployees r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stddivisonemployees_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stddivisonemployees
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stddivisonemployees', param_filter);
END $$;

CREATE FUNCTION stddivisonemployees_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS SETOF v_stddivisonemployees
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDDivisions', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.* FROM v_stddivisonemployees r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t',
        param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION stddivisonemployees_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp DEFAULT NULL, param_changed timestamp DEFAULT NULL,
    param_description text DEFAULT NULL, param_parentrowid uuid DEFAULT NULL,
    param_accountref uuid DEFAULT NULL,
    param_accountref_rtn text DEFAULT NULL,
    param_accountref_documentid uuid DEFAULT NULL,
    param_accountref_dtn text DEFAULT NULL,
    param_accountref_summary text DEFAULT NULL,
    param_workphone text DEFAULT NULL,
    param_accountemail text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDDivisions', 'w');
    UPDATE stddivisonemployees
       SET changed = coalesce(param_changed, localtimestamp), parentrowid = param_parentrowid, accountref = param_accountref, accountref_rtn = param_accountref_rtn, accountref_documentid = param_accountref_documentid, accountref_dtn = param_accountref_dtn, accountref_summary = param_accountref_summary, workphone = param_workphone, accountemail = param_accountemail
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stddivisonemployees (id, documentid, parentrowid, created, changed, accountref, accountref_rtn, accountref_documentid, accountref_dtn, accountref_summary, workphone, accountemail)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_accountref, param_accountref_rtn, param_accountref_documentid, param_accountref_dtn, param_accountref_summary, param_workphone, param_accountemail);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stddivisonemployees_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDDivisions', 'w');
    DELETE FROM stddivisonemployees WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;


-- The journal's source viewSTDivisionMain: the main row of each STDDivisions the session may read, beside the
-- system columns of a row view (v_fd_generated_journal, 80_generated_journals.sql).
CREATE FUNCTION viewstdivisionmain(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "DivisionName" text, "DivisionNote" text, "DivisionsEntityRef" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT v.*, p.divisionname AS divisionname, p.divisionnote AS divisionnote, p.divisionsentityref_summary AS divisionsentityref
            FROM v_fd_generated_journal v JOIN stdivisionmain p ON p.documentid = v.documentid,
                 fd_rights($1, v.documentid, $2) x
           WHERE v.document_typename = $2 AND x.r AND NOT x.dr) t', param_filter)
        USING param_cursession, 'STDDivisions';
END $$;

CREATE FUNCTION viewstdivisionmain_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY SELECT count(*), max(greatest(q."Changed", q."Document_Changed"))
      FROM viewstdivisionmain(param_cursession, param_filter) q;
END $$;

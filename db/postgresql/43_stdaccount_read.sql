-- ZalveVel: the account document STDAccount as a reference reads it. A reference to an account
-- row (an approver of a report template or report, RALDEVIK_INFO.CreatedBy, QUAVEVIA_Accounts)
-- is resolved by DocumentManager.GetRow: the row's path (stdacc_account_getdoc / _parent,
-- 12_partial_data.sql), then the STDAccount document with its rows. These are the read calls of
-- that load, with the conventions of 40_dictionaries.sql; the accounts themselves are kept by the
-- tables of 00_core.sql (Login is the login's Users row, shown by its login name).

CREATE FUNCTION stdaccountid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDAccount', param_documentid)
$$;

CREATE FUNCTION stdaccountid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDAccount') x
$$;

CREATE FUNCTION stdaccountid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdaccountid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDAccount')
$$;

CREATE FUNCTION stdaccountid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDAccount', param_lockmode)
$$;

CREATE FUNCTION stdaccountid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDAccount')
$$;

-- The accounts of one document (STDAcc_Account, top level), with the person's columns that
-- 71_organisation.sql adds and its save writes
CREATE FUNCTION stdacc_account_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, created timestamp, changed timestamp, isactive integer,
               personsurname text, personname text, personmiddlename text, login uuid,
               login_rtn text, login_documentid uuid, login_dtn text, login_summary text, note text,
               personref uuid, personref_dtn text, personref_summary text, personemail text,
               birthdate timestamp, persongender integer, personphonenumber text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAccount', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT a.id, a.documentid, a.created, a.changed, a.isactive, a.personsurname, a.personname,
                 a.personmiddlename, a.login, ''Users''::text AS login_rtn, u.documentid AS login_documentid,
                 ''FDUsers''::text AS login_dtn, u.login AS login_summary, a.note, a.personref,
                 a.personref_dtn, a.personref_summary, a.personemail, a.birthdate, a.persongender,
                 a.personphonenumber
            FROM stdacc_account a LEFT JOIN users u ON u.id = a.login
           WHERE a.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

-- The deputies of an account (STDAccDeputy, under STDAcc_Account)
CREATE FUNCTION stdaccdeputy_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE (id uuid, documentid uuid, parentrowid uuid, created timestamp, changed timestamp,
               accref uuid, accref_rtn text, accref_documentid uuid, accref_dtn text,
               startat timestamp, endsat timestamp, note text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAccount', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT x.id, x.documentid, x.parentrowid, x.created, x.changed, x.accref,
                 ''STDAcc_Account''::text AS accref_rtn, a.documentid AS accref_documentid,
                 ''STDAccount''::text AS accref_dtn, x.startat, x.endsat, x.note
            FROM stdaccdeputy x JOIN stdacc_account a ON a.id = x.accref
           WHERE x.documentid = $1 AND ($2 IS NULL OR x.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

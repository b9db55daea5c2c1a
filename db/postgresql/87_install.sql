-- ZalveVel: the installation packages FDInstall in the
-- plainest form of 40_dictionaries.sql: its header functions and its parts FD_Inst_Build (the builds)
-- with FD_Inst_Build_Sec (the sections of a build, child rows), FD_Inst_Section (the sections) with
-- FD_Inst_Sec_Files (the files of a section, child rows) and FD_Inst_Common (the scripts). Row
-- references are stored as x, x_rtn, x_documentid, x_dtn, x_summary; the memo TheInstallScript is
-- read and written by the text calls of 12_partial_data.sql.

------------------------------------------------------------------------------------------------
-- FDInstall
------------------------------------------------------------------------------------------------
CREATE FUNCTION fdinstallid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'FDInstall', param_filter)
$$;

CREATE FUNCTION fdinstallid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'FDInstall', param_documentid)
$$;

CREATE FUNCTION fdinstallid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'FDInstall') x
$$;

CREATE FUNCTION fdinstallid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION fdinstallid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'FDInstall')
$$;

CREATE FUNCTION fdinstallid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'FDInstall', param_lockmode)
$$;

CREATE FUNCTION fdinstallid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'FDInstall')
$$;

CREATE FUNCTION fdinstallid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'FDInstall')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION fdinstallid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'FDInstall', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;


CREATE TABLE fd_inst_build (
    id uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created timestamp NOT NULL DEFAULT localtimestamp,
    changed timestamp NOT NULL DEFAULT localtimestamp,
    product_name text,
    product_version text,
    product_publisher text,
    product_web_site text,
    licensfilepath text,
    mainfileref uuid,
    mainfileref_rtn text,
    mainfileref_documentid uuid,
    mainfileref_dtn text,
    mainfileref_summary text,
    installdir text,
    shortcutdir text
);
CREATE INDEX ON fd_inst_build (documentid);

CREATE FUNCTION fd_inst_build_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp,
               "PRODUCT_NAME" text, "PRODUCT_VERSION" text, "PRODUCT_PUBLISHER" text, "PRODUCT_WEB_SITE" text, "LicensFilePath" text, "MainFileRef" uuid, "MainFileRef_RTN" text, "MainFileRef_DocumentID" uuid, "MainFileRef_DTN" text, "MainFileRef_Summary" text, "InstallDir" text, "ShortCutDir" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDInstall', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.product_name, r.product_version, r.product_publisher, r.product_web_site, r.licensfilepath, r.mainfileref, r.mainfileref_rtn, r.mainfileref_documentid, r.mainfileref_dtn, r.mainfileref_summary, r.installdir, r.shortcutdir
            FROM fd_inst_build r WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

CREATE FUNCTION fd_inst_build_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL,
    param_product_name text DEFAULT NULL,
    param_product_version text DEFAULT NULL,
    param_product_publisher text DEFAULT NULL,
    param_product_web_site text DEFAULT NULL,
    param_licensfilepath text DEFAULT NULL,
    param_mainfileref uuid DEFAULT NULL,
    param_mainfileref_rtn text DEFAULT NULL,
    param_mainfileref_documentid uuid DEFAULT NULL,
    param_mainfileref_dtn text DEFAULT NULL,
    param_mainfileref_summary text DEFAULT NULL,
    param_installdir text DEFAULT NULL,
    param_shortcutdir text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDInstall', 'w');
    UPDATE fd_inst_build
       SET changed = coalesce(param_changed, localtimestamp), product_name = param_product_name,
           product_version = param_product_version,
           product_publisher = param_product_publisher,
           product_web_site = param_product_web_site,
           licensfilepath = param_licensfilepath,
           mainfileref = param_mainfileref,
           mainfileref_rtn = param_mainfileref_rtn,
           mainfileref_documentid = param_mainfileref_documentid,
           mainfileref_dtn = param_mainfileref_dtn,
           mainfileref_summary = param_mainfileref_summary,
           installdir = param_installdir,
           shortcutdir = param_shortcutdir
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fd_inst_build (id, documentid, created, changed, product_name, product_version, product_publisher, product_web_site, licensfilepath, mainfileref, mainfileref_rtn, mainfileref_documentid, mainfileref_dtn, mainfileref_summary, installdir, shortcutdir)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_product_name, param_product_version, param_product_publisher, param_product_web_site, param_licensfilepath, param_mainfileref, param_mainfileref_rtn, param_mainfileref_documentid, param_mainfileref_dtn, param_mainfileref_summary, param_installdir, param_shortcutdir);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fd_inst_build_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDInstall', 'w');
    DELETE FROM fd_inst_build WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE TABLE fd_inst_build_sec (
    id uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid NOT NULL REFERENCES fd_inst_build ON DELETE CASCADE,
    created timestamp NOT NULL DEFAULT localtimestamp,
    changed timestamp NOT NULL DEFAULT localtimestamp,
    thesection uuid,
    thesection_rtn text,
    thesection_documentid uuid,
    thesection_dtn text,
    thesection_summary text,
    thedescription text,
    isrewritesectiondesc integer,
    seq integer
);
CREATE INDEX ON fd_inst_build_sec (documentid);

CREATE FUNCTION fd_inst_build_sec_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "ParentRowID" uuid, "Created" timestamp, "Changed" timestamp,
               "TheSection" uuid, "TheSection_RTN" text, "TheSection_DocumentID" uuid, "TheSection_DTN" text, "TheSection_Summary" text, "TheDescription" text, "IsRewriteSectionDesc" integer, "SEQ" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDInstall', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.parentrowid, r.created, r.changed, r.thesection, r.thesection_rtn, r.thesection_documentid, r.thesection_dtn, r.thesection_summary, r.thedescription, r.isrewritesectiondesc, r.seq
            FROM fd_inst_build_sec r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fd_inst_build_sec_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL,
    param_thesection uuid DEFAULT NULL,
    param_thesection_rtn text DEFAULT NULL,
    param_thesection_documentid uuid DEFAULT NULL,
    param_thesection_dtn text DEFAULT NULL,
    param_thesection_summary text DEFAULT NULL,
    param_thedescription text DEFAULT NULL,
    param_isrewritesectiondesc integer DEFAULT NULL,
    param_seq integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDInstall', 'w');
    UPDATE fd_inst_build_sec
       SET changed = coalesce(param_changed, localtimestamp), thesection = param_thesection,
           thesection_rtn = param_thesection_rtn,
           thesection_documentid = param_thesection_documentid,
           thesection_dtn = param_thesection_dtn,
           thesection_summary = param_thesection_summary,
           thedescription = param_thedescription,
           isrewritesectiondesc = param_isrewritesectiondesc,
           seq = param_seq
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fd_inst_build_sec (id, documentid, parentrowid, created, changed, thesection, thesection_rtn, thesection_documentid, thesection_dtn, thesection_summary, thedescription, isrewritesectiondesc, seq)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_thesection, param_thesection_rtn, param_thesection_documentid, param_thesection_dtn, param_thesection_summary, param_thedescription, param_isrewritesectiondesc, param_seq);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fd_inst_build_sec_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDInstall', 'w');
    DELETE FROM fd_inst_build_sec WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE TABLE fd_inst_section (
    id uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created timestamp NOT NULL DEFAULT localtimestamp,
    changed timestamp NOT NULL DEFAULT localtimestamp,
    thename text,
    isvisible integer,
    thedescription text,
    isnotdeletable integer,
    thetargetplatform integer,
    iscustomsection integer,
    customsectioninstall uuid,
    customsectioninstall_rtn text,
    customsectioninstall_documentid uuid,
    customsectioninstall_dtn text,
    customsectioninstall_summary text,
    customsectionuninstall uuid,
    customsectionuninstall_rtn text,
    customsectionuninstall_documentid uuid,
    customsectionuninstall_dtn text,
    customsectionuninstall_summary text
);
CREATE INDEX ON fd_inst_section (documentid);

CREATE FUNCTION fd_inst_section_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp,
               "TheName" text, "IsVisible" integer, "TheDescription" text, "IsNotDeletable" integer, "TheTargetPlatform" integer, "IsCustomSection" integer, "CustomSectionInstall" uuid, "CustomSectionInstall_RTN" text, "CustomSectionInstall_DocumentID" uuid, "CustomSectionInstall_DTN" text, "CustomSectionInstall_Summary" text, "CustomSectionUnInstall" uuid, "CustomSectionUnInstall_RTN" text, "CustomSectionUnInstall_DocumentID" uuid, "CustomSectionUnInstall_DTN" text, "CustomSectionUnInstall_Summary" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDInstall', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.thename, r.isvisible, r.thedescription, r.isnotdeletable, r.thetargetplatform, r.iscustomsection, r.customsectioninstall, r.customsectioninstall_rtn, r.customsectioninstall_documentid, r.customsectioninstall_dtn, r.customsectioninstall_summary, r.customsectionuninstall, r.customsectionuninstall_rtn, r.customsectionuninstall_documentid, r.customsectionuninstall_dtn, r.customsectionuninstall_summary
            FROM fd_inst_section r WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

CREATE FUNCTION fd_inst_section_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL,
    param_thename text DEFAULT NULL,
    param_isvisible integer DEFAULT NULL,
    param_thedescription text DEFAULT NULL,
    param_isnotdeletable integer DEFAULT NULL,
    param_thetargetplatform integer DEFAULT NULL,
    param_iscustomsection integer DEFAULT NULL,
    param_customsectioninstall uuid DEFAULT NULL,
    param_customsectioninstall_rtn text DEFAULT NULL,
    param_customsectioninstall_documentid uuid DEFAULT NULL,
    param_customsectioninstall_dtn text DEFAULT NULL,
    param_customsectioninstall_summary text DEFAULT NULL,
    param_customsectionuninstall uuid DEFAULT NULL,
    param_customsectionuninstall_rtn text DEFAULT NULL,
    param_customsectionuninstall_documentid uuid DEFAULT NULL,
    param_customsectionuninstall_dtn text DEFAULT NULL,
    param_customsectionuninstall_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDInstall', 'w');
    UPDATE fd_inst_section
       SET changed = coalesce(param_changed, localtimestamp), thename = param_thename,
           isvisible = param_isvisible,
           thedescription = param_thedescription,
           isnotdeletable = param_isnotdeletable,
           thetargetplatform = param_thetargetplatform,
           iscustomsection = param_iscustomsection,
           customsectioninstall = param_customsectioninstall,
           customsectioninstall_rtn = param_customsectioninstall_rtn,
           customsectioninstall_documentid = param_customsectioninstall_documentid,
           customsectioninstall_dtn = param_customsectioninstall_dtn,
           customsectioninstall_summary = param_customsectioninstall_summary,
           customsectionuninstall = param_customsectionuninstall,
           customsectionuninstall_rtn = param_customsectionuninstall_rtn,
           customsectionuninstall_documentid = param_customsectionuninstall_documentid,
           customsectionuninstall_dtn = param_customsectionuninstall_dtn,
           customsectionuninstall_summary = param_customsectionuninstall_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fd_inst_section (id, documentid, created, changed, thename, isvisible, thedescription, isnotdeletable, thetargetplatform, iscustomsection, customsectioninstall, customsectioninstall_rtn, customsectioninstall_documentid, customsectioninstall_dtn, customsectioninstall_summary, customsectionuninstall, customsectionuninstall_rtn, customsectionuninstall_documentid, customsectionuninstall_dtn, customsectionuninstall_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_thename, param_isvisible, param_thedescription, param_isnotdeletable, param_thetargetplatform, param_iscustomsection, param_customsectioninstall, param_customsectioninstall_rtn, param_customsectioninstall_documentid, param_customsectioninstall_dtn, param_customsectioninstall_summary, param_customsectionuninstall, param_customsectionuninstall_rtn, param_customsectionuninstall_documentid, param_customsectionuninstall_dtn, param_customsectionuninstall_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fd_inst_section_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDInstall', 'w');
    DELETE FROM fd_inst_section WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE TABLE fd_inst_sec_files (
    id uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    parentrowid uuid NOT NULL REFERENCES fd_inst_section ON DELETE CASCADE,
    created timestamp NOT NULL DEFAULT localtimestamp,
    changed timestamp NOT NULL DEFAULT localtimestamp,
    thesource text,
    havetorun integer,
    commanlineparams text,
    sysstemobject uuid,
    sysstemobject_rtn text,
    sysstemobject_documentid uuid,
    sysstemobject_dtn text,
    sysstemobject_summary text,
    subdir text,
    isshortcut integer,
    shortcutname text,
    shortcutinfo text,
    defaultinterface text,
    havetorundeinst integer,
    deinstallcomandparam text,
    iscustomscript integer,
    customscriptinstall uuid,
    customscriptinstall_rtn text,
    customscriptinstall_documentid uuid,
    customscriptinstall_dtn text,
    customscriptinstall_summary text,
    customscriptuninstall uuid,
    customscriptuninstall_rtn text,
    customscriptuninstall_documentid uuid,
    customscriptuninstall_dtn text,
    customscriptuninstall_summary text,
    seq integer
);
CREATE INDEX ON fd_inst_sec_files (documentid);

CREATE FUNCTION fd_inst_sec_files_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "ParentRowID" uuid, "Created" timestamp, "Changed" timestamp,
               "TheSource" text, "HaveToRun" integer, "CommanLineParams" text, "SysstemObject" uuid, "SysstemObject_RTN" text, "SysstemObject_DocumentID" uuid, "SysstemObject_DTN" text, "SysstemObject_Summary" text, "SubDir" text, "IsShortcut" integer, "ShortcutName" text, "ShortCutInfo" text, "DefaultInterface" text, "HaveToRunDeinst" integer, "DeinstallComandParam" text, "IsCustomScript" integer, "CustomScriptInstall" uuid, "CustomScriptInstall_RTN" text, "CustomScriptInstall_DocumentID" uuid, "CustomScriptInstall_DTN" text, "CustomScriptInstall_Summary" text, "CustomScriptUnInstall" uuid, "CustomScriptUnInstall_RTN" text, "CustomScriptUnInstall_DocumentID" uuid, "CustomScriptUnInstall_DTN" text, "CustomScriptUnInstall_Summary" text, "SEQ" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDInstall', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.parentrowid, r.created, r.changed, r.thesource, r.havetorun, r.commanlineparams, r.sysstemobject, r.sysstemobject_rtn, r.sysstemobject_documentid, r.sysstemobject_dtn, r.sysstemobject_summary, r.subdir, r.isshortcut, r.shortcutname, r.shortcutinfo, r.defaultinterface, r.havetorundeinst, r.deinstallcomandparam, r.iscustomscript, r.customscriptinstall, r.customscriptinstall_rtn, r.customscriptinstall_documentid, r.customscriptinstall_dtn, r.customscriptinstall_summary, r.customscriptuninstall, r.customscriptuninstall_rtn, r.customscriptuninstall_documentid, r.customscriptuninstall_dtn, r.customscriptuninstall_summary, r.seq
            FROM fd_inst_sec_files r WHERE r.documentid = $1 AND ($2 IS NULL OR r.parentrowid = $2)) t', param_filter)
        USING param_documentid, param_parentrowid;
END $$;

CREATE FUNCTION fd_inst_sec_files_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL,
    param_thesource text DEFAULT NULL,
    param_havetorun integer DEFAULT NULL,
    param_commanlineparams text DEFAULT NULL,
    param_sysstemobject uuid DEFAULT NULL,
    param_sysstemobject_rtn text DEFAULT NULL,
    param_sysstemobject_documentid uuid DEFAULT NULL,
    param_sysstemobject_dtn text DEFAULT NULL,
    param_sysstemobject_summary text DEFAULT NULL,
    param_subdir text DEFAULT NULL,
    param_isshortcut integer DEFAULT NULL,
    param_shortcutname text DEFAULT NULL,
    param_shortcutinfo text DEFAULT NULL,
    param_defaultinterface text DEFAULT NULL,
    param_havetorundeinst integer DEFAULT NULL,
    param_deinstallcomandparam text DEFAULT NULL,
    param_iscustomscript integer DEFAULT NULL,
    param_customscriptinstall uuid DEFAULT NULL,
    param_customscriptinstall_rtn text DEFAULT NULL,
    param_customscriptinstall_documentid uuid DEFAULT NULL,
    param_customscriptinstall_dtn text DEFAULT NULL,
    param_customscriptinstall_summary text DEFAULT NULL,
    param_customscriptuninstall uuid DEFAULT NULL,
    param_customscriptuninstall_rtn text DEFAULT NULL,
    param_customscriptuninstall_documentid uuid DEFAULT NULL,
    param_customscriptuninstall_dtn text DEFAULT NULL,
    param_customscriptuninstall_summary text DEFAULT NULL,
    param_seq integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDInstall', 'w');
    UPDATE fd_inst_sec_files
       SET changed = coalesce(param_changed, localtimestamp), thesource = param_thesource,
           havetorun = param_havetorun,
           commanlineparams = param_commanlineparams,
           sysstemobject = param_sysstemobject,
           sysstemobject_rtn = param_sysstemobject_rtn,
           sysstemobject_documentid = param_sysstemobject_documentid,
           sysstemobject_dtn = param_sysstemobject_dtn,
           sysstemobject_summary = param_sysstemobject_summary,
           subdir = param_subdir,
           isshortcut = param_isshortcut,
           shortcutname = param_shortcutname,
           shortcutinfo = param_shortcutinfo,
           defaultinterface = param_defaultinterface,
           havetorundeinst = param_havetorundeinst,
           deinstallcomandparam = param_deinstallcomandparam,
           iscustomscript = param_iscustomscript,
           customscriptinstall = param_customscriptinstall,
           customscriptinstall_rtn = param_customscriptinstall_rtn,
           customscriptinstall_documentid = param_customscriptinstall_documentid,
           customscriptinstall_dtn = param_customscriptinstall_dtn,
           customscriptinstall_summary = param_customscriptinstall_summary,
           customscriptuninstall = param_customscriptuninstall,
           customscriptuninstall_rtn = param_customscriptuninstall_rtn,
           customscriptuninstall_documentid = param_customscriptuninstall_documentid,
           customscriptuninstall_dtn = param_customscriptuninstall_dtn,
           customscriptuninstall_summary = param_customscriptuninstall_summary,
           seq = param_seq
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fd_inst_sec_files (id, documentid, parentrowid, created, changed, thesource, havetorun, commanlineparams, sysstemobject, sysstemobject_rtn, sysstemobject_documentid, sysstemobject_dtn, sysstemobject_summary, subdir, isshortcut, shortcutname, shortcutinfo, defaultinterface, havetorundeinst, deinstallcomandparam, iscustomscript, customscriptinstall, customscriptinstall_rtn, customscriptinstall_documentid, customscriptinstall_dtn, customscriptinstall_summary, customscriptuninstall, customscriptuninstall_rtn, customscriptuninstall_documentid, customscriptuninstall_dtn, customscriptuninstall_summary, seq)
        VALUES (param_rowid, param_documentid, param_parentrowid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_thesource, param_havetorun, param_commanlineparams, param_sysstemobject, param_sysstemobject_rtn, param_sysstemobject_documentid, param_sysstemobject_dtn, param_sysstemobject_summary, param_subdir, param_isshortcut, param_shortcutname, param_shortcutinfo, param_defaultinterface, param_havetorundeinst, param_deinstallcomandparam, param_iscustomscript, param_customscriptinstall, param_customscriptinstall_rtn, param_customscriptinstall_documentid, param_customscriptinstall_dtn, param_customscriptinstall_summary, param_customscriptuninstall, param_customscriptuninstall_rtn, param_customscriptuninstall_documentid, param_customscriptuninstall_dtn, param_customscriptuninstall_summary, param_seq);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fd_inst_sec_files_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDInstall', 'w');
    DELETE FROM fd_inst_sec_files WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

CREATE TABLE fd_inst_common (
    id uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created timestamp NOT NULL DEFAULT localtimestamp,
    changed timestamp NOT NULL DEFAULT localtimestamp,
    thename text,
    theinstallscript text,
    seq integer,
    isdeinstalluse integer
);
CREATE INDEX ON fd_inst_common (documentid);

CREATE FUNCTION fd_inst_common_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp,
               "TheName" text, "SEQ" integer, "IsDeinstallUSE" integer)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDInstall', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.thename, r.seq, r.isdeinstalluse
            FROM fd_inst_common r WHERE r.documentid = $1) t', param_filter)
        USING param_documentid;
END $$;

CREATE FUNCTION fd_inst_common_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL, param_parenttreerowid uuid DEFAULT NULL,
    param_thename text DEFAULT NULL,
    param_seq integer DEFAULT NULL,
    param_isdeinstalluse integer DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDInstall', 'w');
    UPDATE fd_inst_common
       SET changed = coalesce(param_changed, localtimestamp), thename = param_thename,
           seq = param_seq,
           isdeinstalluse = param_isdeinstalluse
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO fd_inst_common (id, documentid, created, changed, thename, seq, isdeinstalluse)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_thename, param_seq, param_isdeinstalluse);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION fd_inst_common_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'FDInstall', 'w');
    DELETE FROM fd_inst_common WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

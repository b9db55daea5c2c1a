-- ZalveVel: what the BLL objects read when the manager loads them on the login path.
-- FDDBSettings (DocumentManager.dbSettingsInit right after login) is read through
-- FDDBSettingsID_DefView, FDDBSettingsID_GetData, FDDBSettingsID_CheckRights and DBSettings_GetRows
-- (00_core.sql). Its DefLanguageRef field (a FieldRow, FieldRow.Read) also reads
-- "<Name>_Summary" (the text shown for the reference) and "<Name>_DTN" (the referenced document
-- type) from the row; the view gains those two columns at its end, so DBSettings_GetRows returns them.

CREATE OR REPLACE VIEW v_dbsettings AS
SELECT s.id, s.documentid, NULL::uuid AS parentrowid, s.created, s.changed,
       s.deflanguageref, l.documentid AS deflanguageref_documentid,
       CASE WHEN s.deflanguageref IS NULL THEN NULL ELSE 'FDLanguage' END AS deflanguageref_rtn,
       s.dbversion, s.sessionsstore, s.logsstore, s.multilanguage, s.locktype,
       coalesce(l.fullname, l.shortname) AS deflanguageref_summary,
       CASE WHEN s.deflanguageref IS NULL THEN NULL ELSE 'FDLanguages' END AS deflanguageref_dtn
  FROM dbsettings s LEFT JOIN fdlanguage l ON l.id = s.deflanguageref;

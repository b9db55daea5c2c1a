-- ZalveVel: MEI_STAT_REPORT, the part the «Отчётность» filter of the all-reports journal lists
-- (ZalveVel's WorkPlace.MainMenu.cs, ComboboxFilter): the report forms, PRIVONEX rows (20_privonex.sql).
CREATE FUNCTION mei_stat_report_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_privonex
LANGUAGE sql AS $$
    SELECT * FROM privonex_defview(param_cursession, param_filter)
$$;

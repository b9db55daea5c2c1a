-- ZalveVel: seed of the currencies and numerators (83_currency_numerator.sql): their types and parts in
-- the type list, the rights of the ZalveVel role (the seeded administrator's) on them, the NumerationRule
-- enumerator that the numerator's Shema field names, a currency and a numerator.

SELECT fd_enum_add(v.enumname, v.name, v.value) FROM (VALUES
    ('NumerationRule', 'Сквозная', 0, 0),
    ('NumerationRule', 'По зонам', 1, 1)) AS v(enumname, name, value, sort);

DO $$
DECLARE
    doc_types uuid;
    doc_role  uuid;
    doc       uuid;
    zone      uuid;
    ctry      record;
    d         record;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_role FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel';

    FOR d IN SELECT * FROM (VALUES
        ('STDCurrency', 'Валюты', ARRAY['STDCurrencyMain']),
        ('STDNumerator', 'Нумераторы', ARRAY['Num_head', 'Num_zones', 'Num_Values'])
        ) AS v(typename, caption, parts)
    LOOP
        INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary)
        VALUES (doc_types, d.typename, d.caption, -1, -1)
        ON CONFLICT (name) DO NOTHING;
        INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
        SELECT doc_types, t.id, p, 1, p || '_DefView'
          FROM typelist t, unnest(d.parts) AS p
         WHERE t.name = d.typename
           AND NOT EXISTS (SELECT 1 FROM partlist x WHERE x.parentrowid = t.id AND x.name = p);
        INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                     allowstatuschange, allowaccesscontrollist)
        SELECT doc_role, t.id, -1, -1, -1, 0, 0 FROM typelist t WHERE t.name = d.typename
           AND NOT EXISTS (SELECT 1 FROM fdroledocuments x WHERE x.documentid = doc_role AND x.thedocument = t.id);
    END LOOP;

    -- A currency, issued by the seeded Russia
    SELECT c.id, c.documentid, c.name INTO ctry FROM country c WHERE c.countrycode = 643 LIMIT 1;
    INSERT INTO fd_document (typename, name, description) VALUES ('STDCurrency', 'Валюты', 'Валюты')
        RETURNING documentid INTO doc;
    INSERT INTO stdcurrencymain (documentid, currencyintcode, currencystringcode, currencycapacity, currencynameokv,
                                 currencynameiso4217, currencycoutry, currencycoutry_rtn, currencycoutry_documentid,
                                 currencycoutry_dtn, currencycoutry_summary)
    VALUES (doc, 643, 'RUB', 1, 'Российский рубль', 'Russian Ruble', ctry.id, 'Country', ctry.documentid, 'STDCountry', ctry.name);

    -- A numerator with one zone and its current value
    INSERT INTO fd_document (typename, name, description) VALUES ('STDNumerator', 'Нумератор счетов', 'Нумератор счетов')
        RETURNING documentid INTO doc;
    INSERT INTO num_head (documentid, name, shema) VALUES (doc, 'Нумератор счетов', 1);
    INSERT INTO num_zones (documentid, zonemask) VALUES (doc, '2026') RETURNING id INTO zone;
    INSERT INTO num_values (documentid, parentrowid, the_value) VALUES (doc, zone, 1);
END $$;

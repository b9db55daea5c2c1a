-- ZalveVel: seed of the code generation: the enumeration of the development bases that a
-- code sample's topic (FDCodeSampleTree.Platform) and a generator target (GENERATOR_TARGET.
-- TheDevelopmentEnv) choose from; the seeded topic of 99_z24_administration.sql has platform 0.
SELECT fd_enum_add(v.enumname, v.name, v.value) FROM (VALUES
    ('DevelopmentBase', '.NET Framework', 0, 1)
) AS v(enumname, name, value, sort);

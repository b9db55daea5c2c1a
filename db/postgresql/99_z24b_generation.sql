-- ZalveVel: seed of issue 24 (code generation): the enumeration of the development bases that a
-- code sample's topic (FDCodeSampleTree.Platform) and a generator target (GENERATOR_TARGET.
-- TheDevelopmentEnv) choose from; the seeded topic of 99_z24_administration.sql has platform 0.
INSERT INTO fd_enum (enumname, name, value, sort) VALUES
    ('DevelopmentBase', '.NET Framework', 0, 1)
ON CONFLICT DO NOTHING;

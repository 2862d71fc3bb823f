-- The game's PostgreSQL schema and settings; safe to run again on an existing database.
CREATE TABLE IF NOT EXISTS "Settings" ("ID" int4 PRIMARY KEY, "Name" text, "Value" text);
CREATE TABLE IF NOT EXISTS "LotteryParticipants" (
    "FacebookId" int8 NOT NULL, "EnteredDate" timestamp NOT NULL, PRIMARY KEY ("FacebookId", "EnteredDate"));
CREATE TABLE IF NOT EXISTS "AppUsers" (
    "FacebookId" int8 PRIMARY KEY, "FirstName" text, "LastName" text, "Username" text,
    "Credits" int4 NOT NULL, "LastVisited" timestamp NOT NULL, "TimesPlayed" int4 NOT NULL,
    "JackPotCount" int4 NOT NULL, "TotalInvitationSent" int4 NOT NULL);
INSERT INTO "Settings" ("ID", "Name", "Value") VALUES
    (1, 'InitialCredits', '100'),
    (2, 'AllSameCredits', '50'),
    (3, 'TwoSameCredits', '10'),
    (4, 'AllDifferentCredits', '-5'),
    (5, 'CreditForEachFriendRequest', '20'),
    (6, 'CreditForWallPost', '30'),
    (7, 'CreditToEnterLottery', '100')
ON CONFLICT ("ID") DO NOTHING;

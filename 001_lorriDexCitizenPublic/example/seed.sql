CREATE TABLE IF NOT EXISTS "TeamList" ("UserEmailPlusTeamId" varchar primary key not null, "EmailAddress" varchar, "UserName" varchar, "Show" integer, "TeamId" varchar, "UserStatus" varchar, "JobStatus" varchar, "UserLatestLat" varchar, "UserLatestLng" varchar, "JobCount" varchar, "CompanyName" varchar, "PhoneNum" varchar, "TeamName" varchar);
INSERT INTO TeamList VALUES ('ann@example.com_10','ann@example.com','Ann',1,'10','1','2','3.0480','101.6910','3','Acme','0123456789','Alpha');
INSERT INTO TeamList VALUES ('bob@example.com_10','bob@example.com','Bob',1,'10','1','0','3.0470','101.6900','1','Acme','0123456780','Alpha');
INSERT INTO TeamList VALUES ('cat@example.com_10','cat@example.com','Cat',1,'10','0','3','3.2000','101.8000','0','Acme','0123456781','Alpha');
INSERT INTO TeamList VALUES ('dan@example.com_20','dan@example.com','Dan',1,'20','1','1','3.0500','101.6950','2','Beta Co','0123456782','Bravo');
INSERT INTO TeamList VALUES ('eve@example.com_20','eve@example.com','Eve',1,'20','1','0','3.0460','101.6890','0','Beta Co','0123456783','Bravo');

-- ValsaTor database: the master lists that Master2FieldFrn and Miscellaneous add to, with the
-- seed rows they need and their procedures. Each name added is also kept in tempMasters for the
-- caller's select_tempMasters (01_core.sql).

CREATE TABLE countries (
    countryId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_countries PRIMARY KEY,
    country varchar(50) NOT NULL UNIQUE
)
GO
CREATE TABLE states (
    stateId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_states PRIMARY KEY,
    fstate varchar(50) NOT NULL UNIQUE,
    countryId int NOT NULL
)
GO
CREATE TABLE places (
    placeId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_places PRIMARY KEY,
    place varchar(50) NOT NULL,
    stateId int NOT NULL,
    CONSTRAINT UQ_places UNIQUE (place, stateId)
)
GO
CREATE TABLE loanTypes (
    typeId smallint NOT NULL CONSTRAINT PK_loanTypes PRIMARY KEY,
    ftype varchar(50) NOT NULL UNIQUE
)
GO
CREATE TABLE ornamentGroups (
    groupId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_ornamentGroups PRIMARY KEY,
    ornamentGroup varchar(50) NOT NULL UNIQUE,
    typeId smallint NOT NULL
)
GO
CREATE TABLE ornamentMaster (
    ornamentId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_ornamentMaster PRIMARY KEY,
    ornament varchar(50) NOT NULL UNIQUE,
    groupId int NOT NULL
)
GO
CREATE TABLE degreeSpecifics (
    specificId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_degreeSpecifics PRIMARY KEY,
    degreeName varchar(20) NOT NULL,
    specificName varchar(100) NOT NULL,
    CONSTRAINT UQ_degreeSpecifics UNIQUE (degreeName, specificName)
)
GO
CREATE TABLE idProofs (
    proofId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_idProofs PRIMARY KEY,
    proof varchar(50) NOT NULL UNIQUE
)
GO
CREATE TABLE customerJobs (
    jobId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_customerJobs PRIMARY KEY,
    job varchar(50) NOT NULL UNIQUE
)
GO
CREATE TABLE cashCounterCaptions (
    captionId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_cashCounterCaptions PRIMARY KEY,
    caption varchar(100) NOT NULL UNIQUE
)
GO
CREATE TABLE religions (
    religionId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_religions PRIMARY KEY,
    religion varchar(50) NOT NULL UNIQUE
)
GO
CREATE TABLE civilStatus (
    cvStatusId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_civilStatus PRIMARY KEY,
    cvStatus varchar(50) NOT NULL UNIQUE
)
GO
CREATE TABLE specialisations (
    specialisationId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_specialisations PRIMARY KEY,
    specialisation varchar(100) NOT NULL UNIQUE
)
GO
CREATE TABLE maritalStatus (
    mgStatusId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_maritalStatus PRIMARY KEY,
    mgStatus varchar(50) NOT NULL UNIQUE
)
GO
CREATE TABLE relations (
    relationId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_relations PRIMARY KEY,
    relation varchar(50) NOT NULL UNIQUE
)
GO

INSERT INTO countries (country) VALUES ('INDIA')
-- The country customers and employees get unless another is chosen.
INSERT INTO registryTable (fentry, entryValue) VALUES ('dfNationalityId', '1')
INSERT INTO states (fstate, countryId) VALUES ('KERALA', 1)
INSERT INTO loanTypes (typeId, ftype) VALUES (1, 'GOLD LOAN')
INSERT INTO loanTypes (typeId, ftype) VALUES (11, 'WORKING CAPITAL')
INSERT INTO loanTypes (typeId, ftype) VALUES (12, 'PAWN')
INSERT INTO ornamentGroups (ornamentGroup, typeId) VALUES ('GOLD', 1)
INSERT INTO maritalStatus (mgStatus) VALUES ('SINGLE')
INSERT INTO maritalStatus (mgStatus) VALUES ('MARRIED')
INSERT INTO relations (relation) VALUES ('FATHER')
INSERT INTO relations (relation) VALUES ('MOTHER')
INSERT INTO relations (relation) VALUES ('SPOUSE')
INSERT INTO relations (relation) VALUES ('SELF')
INSERT INTO relations (relation) VALUES ('EMPLOYEE')
GO

-- The names a two-field list is added under (column fdata): states under a country, places
-- under a state, ornaments under a group, groups under a loan type, degree specifics under one
-- of the nine degree levels of EmployeeMaster.
CREATE PROCEDURE select_master2FieldParents @pTableName varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    IF @pTableName = 'states'
        SELECT country AS fdata FROM countries ORDER BY country
    ELSE IF @pTableName = 'places'
        SELECT fstate AS fdata FROM states ORDER BY fstate
    ELSE IF @pTableName = 'ornamentMaster'
        SELECT ornamentGroup AS fdata FROM ornamentGroups ORDER BY ornamentGroup
    ELSE IF @pTableName = 'ornamentGroups'
        SELECT ftype AS fdata FROM loanTypes ORDER BY typeId
    ELSE IF @pTableName = 'degreeSpecifics'
        SELECT 'Doctorate' AS fdata UNION ALL SELECT 'Masters' UNION ALL SELECT 'Bachelors'
        UNION ALL SELECT 'Diploma' UNION ALL SELECT 'Higher Secondary' UNION ALL SELECT 'Secondary'
        UNION ALL SELECT 'Certification' UNION ALL SELECT 'Training' UNION ALL SELECT 'Others'
END
GO
-- Adds @pName under @pParent to the list @pTableName and keeps it in tempMasters for the user.
-- An unknown parent leaves the parent id NULL, which the NOT NULL column refuses.
CREATE PROCEDURE add_master2Field @pTableName varchar(50), @pParent varchar(100), @pName varchar(100), @pLmyUserId smallint
AS
BEGIN
    SET NOCOUNT ON
    IF @pTableName = 'states'
        INSERT INTO states (fstate, countryId) VALUES (@pName, (SELECT countryId FROM countries WHERE country = @pParent))
    ELSE IF @pTableName = 'places'
        INSERT INTO places (place, stateId) VALUES (@pName, (SELECT stateId FROM states WHERE fstate = @pParent))
    ELSE IF @pTableName = 'ornamentMaster'
        INSERT INTO ornamentMaster (ornament, groupId) VALUES (@pName, (SELECT groupId FROM ornamentGroups WHERE ornamentGroup = @pParent))
    ELSE IF @pTableName = 'ornamentGroups'
        INSERT INTO ornamentGroups (ornamentGroup, typeId) VALUES (@pName, (SELECT typeId FROM loanTypes WHERE ftype = @pParent))
    ELSE IF @pTableName = 'degreeSpecifics'
        INSERT INTO degreeSpecifics (degreeName, specificName) VALUES (@pParent, @pName)
    ELSE
        RAISERROR('Unknown list', 16, 1)
    INSERT INTO tempMasters (tableName, fdata, lmyUserId) VALUES (@pTableName, @pName, @pLmyUserId)
END
GO
-- Adds @pName to the one-field list @pTableName and keeps it in tempMasters for the user.
CREATE PROCEDURE add_miscellaneous @pTableName varchar(50), @pName varchar(100), @pLmyUserId smallint
AS
BEGIN
    SET NOCOUNT ON
    IF @pTableName = 'idProofs'
        INSERT INTO idProofs (proof) VALUES (@pName)
    ELSE IF @pTableName = 'customerJobs'
        INSERT INTO customerJobs (job) VALUES (@pName)
    ELSE IF @pTableName = 'cashCounterCaptions'
        INSERT INTO cashCounterCaptions (caption) VALUES (@pName)
    ELSE IF @pTableName = 'religions'
        INSERT INTO religions (religion) VALUES (@pName)
    ELSE IF @pTableName = 'countries'
        INSERT INTO countries (country) VALUES (@pName)
    ELSE IF @pTableName = 'civilStatus'
        INSERT INTO civilStatus (cvStatus) VALUES (@pName)
    ELSE IF @pTableName = 'specialisations'
        INSERT INTO specialisations (specialisation) VALUES (@pName)
    ELSE
        RAISERROR('Unknown list', 16, 1)
    INSERT INTO tempMasters (tableName, fdata, lmyUserId) VALUES (@pTableName, @pName, @pLmyUserId)
END
GO
CREATE PROCEDURE select_countries_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT country FROM countries ORDER BY country
END
GO
CREATE PROCEDURE select_maritalStatus_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT mgStatus FROM maritalStatus ORDER BY mgStatus
END
GO
CREATE PROCEDURE select_relations_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT relation FROM relations ORDER BY relation
END
GO

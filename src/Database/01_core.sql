-- ValsaTor database: the core tables every area shares, their seed rows and procedures.
-- T-SQL as SQL Server runs it; files in this folder run in name order, batches split at GO.

CREATE TABLE registryTable (
    fentry varchar(50) NOT NULL CONSTRAINT PK_registryTable PRIMARY KEY,
    entryValue varchar(200) NULL
)
GO
CREATE TABLE companyTable (
    fentry varchar(50) NOT NULL CONSTRAINT PK_companyTable PRIMARY KEY,
    entryValue varchar(200) NULL
)
GO
CREATE TABLE locationMaster (
    locationId int NOT NULL CONSTRAINT PK_locationMaster PRIMARY KEY,
    location varchar(50) NOT NULL UNIQUE
)
GO
CREATE TABLE locations (
    fentry varchar(50) NOT NULL,
    locationId int NOT NULL,
    entryValue varchar(25) NOT NULL DEFAULT '0',
    slNoStartAt int NOT NULL DEFAULT 1,
    CONSTRAINT PK_locations PRIMARY KEY (fentry, locationId)
)
GO
CREATE TABLE users (
    userId smallint NOT NULL CONSTRAINT PK_users PRIMARY KEY,
    usar varchar(40) NOT NULL UNIQUE,
    pazword varchar(100) NULL,
    accId smallint NOT NULL DEFAULT 0,
    locationId int NOT NULL DEFAULT 1
)
GO
CREATE TABLE tempMasters (
    tempId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_tempMasters PRIMARY KEY,
    tableName varchar(50) NOT NULL,
    fdata varchar(100) NOT NULL,
    lmyUserId smallint NOT NULL
)
GO
CREATE TABLE heads (
    headId smallint NOT NULL CONSTRAINT PK_heads PRIMARY KEY,
    head varchar(75) NOT NULL,
    headType char(1) NOT NULL,
    slno smallint NOT NULL DEFAULT 0,
    dualHeadId smallint NULL
)
GO
CREATE TABLE accounts (
    accId smallint IDENTITY(1,1) NOT NULL CONSTRAINT PK_accounts PRIMARY KEY,
    account varchar(75) NOT NULL UNIQUE,
    mainHeadId smallint NOT NULL DEFAULT 0,
    subHeadId smallint NOT NULL DEFAULT 0,
    balanceType smallint NOT NULL DEFAULT 1,
    closingBalance float NOT NULL DEFAULT 0
)
GO
CREATE TABLE accountCategories (
    catId smallint NOT NULL CONSTRAINT PK_accountCategories PRIMARY KEY,
    fcategory varchar(75) NOT NULL UNIQUE
)
GO
CREATE TABLE accountVsCategory (
    accId smallint NOT NULL,
    catId smallint NOT NULL,
    rpAccount char(1) NOT NULL DEFAULT 'Y',
    dp smallint NOT NULL DEFAULT 0,
    CONSTRAINT PK_accountVsCategory PRIMARY KEY (accId, catId)
)
GO
CREATE TABLE sources (
    srcId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_sources PRIMARY KEY,
    entryNo varchar(50) NOT NULL,
    fdate smalldatetime NOT NULL,
    locationId int NOT NULL,
    entryNo2 varchar(200) NOT NULL DEFAULT 'NA',
    tt char(1) NULL,
    cb char(1) NULL,
    edited int NOT NULL DEFAULT 0
)
GO
CREATE TABLE journal (
    journalId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_journal PRIMARY KEY,
    debitAccId int NOT NULL,
    creditAccId int NOT NULL,
    srcId int NOT NULL,
    amount float NOT NULL,
    slNo int NOT NULL DEFAULT 0,
    usarId int NOT NULL,
    locationId int NOT NULL,
    otherAccId int NOT NULL DEFAULT 0,
    lmyDateId int NOT NULL DEFAULT 0,
    firmId smallint NOT NULL DEFAULT 0,
    subFirmId smallint NOT NULL DEFAULT 0
)
GO

INSERT INTO locationMaster (locationId, location) VALUES (1, 'HEAD OFFICE')
INSERT INTO users (userId, usar, accId, locationId) VALUES (1, 'ADMIN', 0, 1)
INSERT INTO companyTable (fentry, entryValue) VALUES ('companyName', 'VALSATOR FINANCE')
INSERT INTO companyTable (fentry, entryValue) VALUES ('secondLine', 'Main Road')
INSERT INTO companyTable (fentry, entryValue) VALUES ('thirdLine', 'Ph: 0000 000000')
INSERT INTO companyTable (fentry, entryValue) VALUES ('zeroLine', 'NA')
INSERT INTO companyTable (fentry, entryValue) VALUES ('dealsIn', 'NA')
INSERT INTO registryTable (fentry, entryValue) VALUES ('loginPageOffset', '118')
INSERT INTO registryTable (fentry, entryValue) VALUES ('currency', 'Rs')
INSERT INTO registryTable (fentry, entryValue) VALUES ('pdfFontName', 'Helvetica')
INSERT INTO registryTable (fentry, entryValue) VALUES ('charity', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('dfA/cCatId', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('paisaHas2DigitsOnly', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('printingMedia', '/tmp\')
INSERT INTO registryTable (fentry, entryValue) VALUES ('reportContentBold', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('reportContentSize', '10')
INSERT INTO registryTable (fentry, entryValue) VALUES ('pdfReportContentColor', '1')
INSERT INTO locations (fentry, locationId, entryValue, slNoStartAt) VALUES ('jRefNo', 1, '0', 1)
INSERT INTO locations (fentry, locationId, entryValue, slNoStartAt) VALUES ('VoucherNo', 1, '0', 1)
INSERT INTO locations (fentry, locationId, entryValue, slNoStartAt) VALUES ('receiptNo', 1, '0', 1)
INSERT INTO accountCategories (catId, fcategory) VALUES (1, 'GENERAL')
INSERT INTO accountCategories (catId, fcategory) VALUES (2, 'Receipt/Payment')
SET IDENTITY_INSERT accounts ON
INSERT INTO accounts (accId, account, mainHeadId, subHeadId, balanceType) VALUES (1, 'CASH', 0, 0, 1)
SET IDENTITY_INSERT accounts OFF
GO

CREATE PROCEDURE select_entryValue @pFEntry varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    SELECT entryValue FROM registryTable WHERE fentry = @pFEntry
END
GO
CREATE PROCEDURE update_entryValue @pFEntry varchar(50), @pEntryValue varchar(200)
AS
BEGIN
    SET NOCOUNT ON
    UPDATE registryTable SET entryValue = @pEntryValue WHERE fentry = @pFEntry
END
GO
CREATE PROCEDURE select_locationMaster_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT locationId, location FROM locationMaster ORDER BY location
END
GO
CREATE PROCEDURE update_entryNo_on_locationId @pFEntry varchar(50), @pLocationId int, @pEntryValue varchar(25)
AS
BEGIN
    SET NOCOUNT ON
    IF EXISTS (SELECT fentry FROM locations WHERE fentry = @pFEntry AND locationId = @pLocationId)
        UPDATE locations SET entryValue = @pEntryValue WHERE fentry = @pFEntry AND locationId = @pLocationId
    ELSE
        INSERT INTO locations (fentry, locationId, entryValue, slNoStartAt) VALUES (@pFEntry, @pLocationId, @pEntryValue, 1)
END
GO
CREATE PROCEDURE select_tempMasters @pLmyUserId smallint
AS
BEGIN
    SET NOCOUNT ON
    SELECT tableName, fdata FROM tempMasters WHERE lmyUserId = @pLmyUserId ORDER BY tempId
    DELETE FROM tempMasters WHERE lmyUserId = @pLmyUserId
END
GO
CREATE PROCEDURE add_edit_sources @pSrcId int, @pEntryNo varchar(50), @pEntryNo2 varchar(200) = NULL, @pDate smalldatetime, @pLocationId int, @pTt char(1) = NULL
AS
BEGIN
    SET NOCOUNT ON
    IF @pSrcId = 0
    BEGIN
        INSERT INTO sources (entryNo, fdate, locationId, entryNo2, tt) VALUES (@pEntryNo, @pDate, @pLocationId, ISNULL(@pEntryNo2, 'NA'), @pTt)
        SELECT SCOPE_IDENTITY()
    END
    ELSE
    BEGIN
        UPDATE sources SET entryNo = @pEntryNo, entryNo2 = ISNULL(@pEntryNo2, entryNo2), fdate = @pDate, locationId = @pLocationId,
            tt = ISNULL(@pTt, tt), edited = edited + 1 WHERE srcId = @pSrcId
        SELECT @pSrcId
    END
END
GO
CREATE PROCEDURE add_edit_journal @pJournalId int, @pDebitAccId int, @pCreditAccId int, @pSrcId int, @pAmount float, @pSlNo int,
    @pUsarId int, @pLocationId int, @pOtherAccId int, @pLmyDateId int, @pFirmId smallint, @pSubFirmId smallint
AS
BEGIN
    SET NOCOUNT ON
    IF @pJournalId = 0
    BEGIN
        INSERT INTO journal (debitAccId, creditAccId, srcId, amount, slNo, usarId, locationId, otherAccId, lmyDateId, firmId, subFirmId)
            VALUES (@pDebitAccId, @pCreditAccId, @pSrcId, @pAmount, @pSlNo, @pUsarId, @pLocationId, @pOtherAccId, @pLmyDateId, @pFirmId, @pSubFirmId)
        SELECT SCOPE_IDENTITY()
    END
    ELSE
    BEGIN
        UPDATE journal SET debitAccId = @pDebitAccId, creditAccId = @pCreditAccId, srcId = @pSrcId, amount = @pAmount, slNo = @pSlNo,
            usarId = @pUsarId, locationId = @pLocationId, otherAccId = @pOtherAccId, lmyDateId = @pLmyDateId, firmId = @pFirmId,
            subFirmId = @pSubFirmId WHERE journalId = @pJournalId
        SELECT @pJournalId
    END
END
GO
CREATE PROCEDURE max_slNo_on_tranDate @pDate smalldatetime
AS
BEGIN
    SET NOCOUNT ON
    SELECT ISNULL(MAX(j.slNo), 0) AS slNo FROM journal j JOIN sources s ON j.srcId = s.srcId WHERE s.fdate = @pDate
END
GO

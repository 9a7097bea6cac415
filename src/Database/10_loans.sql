-- ValsaTor database: the loans (MoneyLending) as their callers read and write them: gold loans
-- (typeId 1), micro-finance (11) and personal loans (12), their pledged items, the loan numbers
-- and the loan accounts.

-- A loan, keyed by its sources row. MoneyLending reports a "UQ" violation as a duplicate loan
-- number and a "PK" one as a duplicate linking id. fstatus becomes "Being Repaid" or "Disposed"
-- with the repayments; closed/closeddate mark the release of the items.
CREATE TABLE pledgeMaster (
    srcId int NOT NULL CONSTRAINT PK_pledgeMaster PRIMARY KEY,
    entryNo varchar(25) NOT NULL CONSTRAINT UQ_pledgeMaster_entryNo UNIQUE,
    typeId smallint NOT NULL,
    custId int NOT NULL,
    amount float NOT NULL,
    pledgeDate datetime NOT NULL,
    pledgeTime float NOT NULL DEFAULT 0,
    lmyDateId int NOT NULL DEFAULT 0,
    lmyUserId smallint NOT NULL,
    svcCharges float NOT NULL DEFAULT 0,
    svcCollected char(1) NOT NULL DEFAULT 'N',
    locationId int NOT NULL,
    remarks varchar(200) NOT NULL DEFAULT 'NA',
    schemeId smallint NULL,
    gmRate float NOT NULL DEFAULT 0,
    gc char(1) NOT NULL DEFAULT 'N',
    colnStartDate datetime NULL,
    colnDay tinyint NULL,
    fstatus varchar(20) NOT NULL DEFAULT 'Active',
    closed char(1) NOT NULL DEFAULT 'N',
    closeddate datetime NULL
)
GO
-- The items pledged with a loan.
CREATE TABLE pledgeSub (
    srcId int NOT NULL,
    slNo smallint NOT NULL,
    ornament varchar(100) NOT NULL,
    qty int NOT NULL DEFAULT 1,
    weight float NOT NULL DEFAULT 0,
    value float NOT NULL DEFAULT 0,
    CONSTRAINT PK_pledgeSub PRIMARY KEY (srcId, slNo)
)
GO

INSERT INTO accounts (account, mainHeadId, subHeadId, balanceType) VALUES ('GOLD LOAN', 13, 0, 1)
INSERT INTO accounts (account, mainHeadId, subHeadId, balanceType) VALUES ('DAILY LOAN', 13, 0, 1)
INSERT INTO accounts (account, mainHeadId, subHeadId, balanceType) VALUES ('LOAN SERVICE CHARGES', 31, 0, 2)
INSERT INTO registryTable (fentry, entryValue) SELECT 'goldLoanAccId', convert(varchar, accId) FROM accounts WHERE account = 'GOLD LOAN'
INSERT INTO registryTable (fentry, entryValue) SELECT 'dailyLoanAccId', convert(varchar, accId) FROM accounts WHERE account = 'DAILY LOAN'
INSERT INTO registryTable (fentry, entryValue) SELECT 'loanSvcChgAccId', convert(varchar, accId) FROM accounts WHERE account = 'LOAN SERVICE CHARGES'
INSERT INTO registryTable (fentry, entryValue) VALUES ('loanNoPrefix', 'GL')
INSERT INTO locations (fentry, locationId, entryValue, slNoStartAt) VALUES ('loanNo', 1, 'GL0', 1)
INSERT INTO locations (fentry, locationId, entryValue, slNoStartAt) VALUES ('loanNoMf', 1, 'MF0', 1)
-- The other settings MoneyLending's Load reads: eligible amount as a % of the items' value, the
-- pawn ticket's layout, the gold scheme chosen first, the net total's font.
INSERT INTO registryTable (fentry, entryValue) VALUES ('loanAmntInPercentage', '75')
INSERT INTO registryTable (fentry, entryValue) VALUES ('showCustNoInPawnTiket', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('showDeclarationInBox', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('showGrossWeightInPawnTiket', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('eachWtInPawnTiket', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('printContinously', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('loanSvcChgEditable', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('seperateWeightReqd', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('grandTotalFont', 'Microsoft Sans Serif')
INSERT INTO registryTable (fentry, entryValue) SELECT 'dfSchemeId', convert(varchar, schemeId) FROM interestSchemes WHERE fscheme = 'GENERAL'
-- A micro-finance (group) scheme and a personal loan scheme: MoneyLending's tabs start on the
-- first scheme of each.
INSERT INTO microSchemes (fscheme, amount, members, dwm, installments, premium, interest, cc, svc, typeId)
    VALUES ('WEEKLY GROUP 10 X 5000', 5000, 10, 'W', 50, 110, 10, 0, 100, 11)
INSERT INTO microSchemes (fscheme, amount, members, dwm, installments, premium, interest, cc, svc, typeId)
    VALUES ('WEEKLY PERSONAL 20000', 20000, 1, 'W', 50, 440, 40, 0, 200, 12)
-- The gold loan's service charge: svc for a loan up to the amount loan (the last band beyond).
INSERT INTO loanSvcTarif (typeId, loan, svc) VALUES (1, 10000, 50)
INSERT INTO loanSvcTarif (typeId, loan, svc) VALUES (1, 50000, 150)
INSERT INTO loanSvcTarif (typeId, loan, svc) VALUES (1, 100000, 250)
INSERT INTO ornamentMaster (ornament, groupId) SELECT 'CHAIN', groupId FROM ornamentGroups WHERE ornamentGroup = 'GOLD'
INSERT INTO ornamentMaster (ornament, groupId) SELECT 'RING', groupId FROM ornamentGroups WHERE ornamentGroup = 'GOLD'
INSERT INTO ornamentMaster (ornament, groupId) SELECT 'EAR RING', groupId FROM ornamentGroups WHERE ornamentGroup = 'GOLD'
GO

-- Adds (@pAdd 'Y') or changes a loan: the customer by number, the scheme by name (a gold scheme
-- for gold loans, a micro scheme otherwise). A changed loan loses its journal rows and items, which
-- the caller writes again. Returns the journal serial the loan's first row takes on its date.
CREATE PROCEDURE add_edit_pledgeMaster @pSrcId int, @pEntryNo varchar(25), @pAmount float, @pPledgeDate smalldatetime,
    @pPledgeTime float, @pUcrNo varchar(25), @pLmyDateId int, @pLmyUserId smallint, @pSvcCharges float, @pSvcCollected char(1),
    @pLocationId int, @pRemarks varchar(200), @pScheme varchar(50), @pTypeId smallint, @pGmRate float, @pGc char(1),
    @pColnStartDate smalldatetime, @pColnDay tinyint, @pAdd char(1)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @pCustId int, @pSchemeId smallint
    SET @pCustId = (SELECT custId FROM customerMaster WHERE ucrNo = @pUcrNo)
    IF @pTypeId = 1
        SET @pSchemeId = (SELECT schemeId FROM interestSchemes WHERE fscheme = @pScheme)
    ELSE
        SET @pSchemeId = (SELECT schemeId FROM microSchemes WHERE fscheme = @pScheme)
    IF @pAdd = 'Y'
        INSERT INTO pledgeMaster (srcId, entryNo, typeId, custId, amount, pledgeDate, pledgeTime, lmyDateId, lmyUserId, svcCharges,
            svcCollected, locationId, remarks, schemeId, gmRate, gc, colnStartDate, colnDay)
            VALUES (@pSrcId, @pEntryNo, @pTypeId, @pCustId, @pAmount, @pPledgeDate, @pPledgeTime, @pLmyDateId, @pLmyUserId, @pSvcCharges,
            @pSvcCollected, @pLocationId, @pRemarks, @pSchemeId, @pGmRate, @pGc, @pColnStartDate, @pColnDay)
    ELSE
    BEGIN
        UPDATE pledgeMaster SET entryNo = @pEntryNo, typeId = @pTypeId, custId = @pCustId, amount = @pAmount, pledgeDate = @pPledgeDate,
            pledgeTime = @pPledgeTime, lmyDateId = @pLmyDateId, lmyUserId = @pLmyUserId, svcCharges = @pSvcCharges,
            svcCollected = @pSvcCollected, locationId = @pLocationId, remarks = @pRemarks, schemeId = @pSchemeId, gmRate = @pGmRate,
            gc = @pGc, colnStartDate = @pColnStartDate, colnDay = @pColnDay WHERE srcId = @pSrcId
        DELETE FROM journal WHERE srcId = @pSrcId
        DELETE FROM pledgeSub WHERE srcId = @pSrcId
    END
    SELECT ISNULL(MAX(j.slNo), 0) + 1 FROM journal j JOIN sources s ON j.srcId = s.srcId WHERE s.fdate = @pPledgeDate
END
GO
-- A loan of the type by its number, with its customer number, scheme (and a micro scheme's members), gram
-- rate, collection day, the date its interest was last paid up to and the rate then applied (none before a
-- repayment).
CREATE PROCEDURE get_PledgeMasterDetails_entryNo @pEntryNo varchar(25), @pTypeId smallint
AS
BEGIN
    SET NOCOUNT ON
    SELECT pm.srcId, cm.ucrNo, pm.custId, pm.amount, pm.svcCharges, pm.svcCollected, convert(varchar, pm.pledgeDate, 103) AS pledgeDate,
        pm.remarks, CASE WHEN pm.typeId = 1 THEN gs.fscheme ELSE ms.fscheme END AS fscheme, ISNULL(ms.dwm, 'M') AS dwm, pm.schemeId,
        (SELECT convert(varchar, MAX(paymentDate), 103) FROM pledgePayment WHERE loanSrcId = pm.srcId) AS lastPaymentDate,
        ISNULL((SELECT interestRate FROM pledgePayment WHERE srcId = (SELECT MAX(srcId) FROM pledgePayment WHERE loanSrcId = pm.srcId)), 0)
            AS lastInterestRate,
        pm.fstatus, convert(varchar, pm.colnStartDate, 103) AS colnStartDate, d.fday, pm.gmRate, ms.members
        FROM pledgeMaster pm LEFT JOIN customerMaster cm ON pm.custId = cm.custId
        LEFT JOIN interestSchemes gs ON pm.schemeId = gs.schemeId
        LEFT JOIN microSchemes ms ON pm.schemeId = ms.schemeId
        LEFT JOIN days d ON pm.colnDay = d.dayId
        WHERE pm.entryNo = @pEntryNo AND pm.typeId = @pTypeId
END
GO
-- A loan's items in order: S#, ornament, Pieces, weight, and the value at the gram rate
-- @pGmRate, to @pDc decimals.
CREATE PROCEDURE get_pledgeSub_on_srcId @pSrcId int, @pGmRate float, @pDc tinyint
AS
BEGIN
    SET NOCOUNT ON
    SELECT slNo AS 'S#', ornament AS 'Ornament', qty AS 'Pieces', weight AS 'Weight',
        CASE WHEN @pDc = 2 THEN convert(varchar, CAST(weight * @pGmRate AS DECIMAL(12,2)))
            ELSE convert(varchar, CAST(weight * @pGmRate AS DECIMAL(12,3))) END AS 'Value'
        FROM pledgeSub WHERE srcId = @pSrcId ORDER BY slNo
END
GO
-- One pledged item of a gold loan (MoneyLending's save writes them in the grid's order).
CREATE PROCEDURE add_pledgeSub @pSrcId int, @pSlNo smallint, @pOrnament varchar(100), @pQty int, @pWeight float, @pValue float
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO pledgeSub (srcId, slNo, ornament, qty, weight, value) VALUES (@pSrcId, @pSlNo, @pOrnament, @pQty, @pWeight, @pValue)
END
GO

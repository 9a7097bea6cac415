-- ValsaTor database: loan repayments (MoneyRedemption): gold loan redemptions and part payments,
-- micro-finance collections with their members' lines, the repayment Ref#, the income accounts
-- and the repayment slip's settings.

-- A repayment, keyed by its sources row, of the loan loanSrcId. paymentDate is the date the
-- interest is paid up to (the next repayment's interest runs from it), tranDate the day of the
-- payment, interestRate the rate applied. MoneyRedemption reports a "UQ" violation as a
-- duplicate Ref# and a "PK" one as a duplicate linking id.
CREATE TABLE pledgePayment (
    srcId int NOT NULL CONSTRAINT PK_pledgePayment PRIMARY KEY,
    entryNo varchar(25) NOT NULL CONSTRAINT UQ_pledgePayment_entryNo UNIQUE,
    paymentDate datetime NOT NULL,
    paymentTime float NOT NULL DEFAULT 0,
    principalDue float NOT NULL DEFAULT 0,
    principalPaid float NOT NULL DEFAULT 0,
    interestDue float NOT NULL DEFAULT 0,
    interestPaid float NOT NULL DEFAULT 0,
    expenseDue float NOT NULL DEFAULT 0,
    expensePaid float NOT NULL DEFAULT 0,
    svcCharges float NOT NULL DEFAULT 0,
    rounded float NOT NULL DEFAULT 0,
    lmyUserId smallint NOT NULL,
    lmyDateId int NOT NULL DEFAULT 0,
    fstatus varchar(20) NOT NULL,
    locationId int NOT NULL,
    loanSrcId int NOT NULL,
    remarks varchar(200) NOT NULL DEFAULT 'NA',
    disposed char(1) NOT NULL DEFAULT 'N',
    xtraIncDue float NOT NULL DEFAULT 0,
    xtraIncPaid float NOT NULL DEFAULT 0,
    interestRate float NOT NULL DEFAULT 0,
    tranDate datetime NOT NULL
)
GO
-- A collection's lines: what each member (custId) of the group paid.
CREATE TABLE pledgePaymentSub (
    srcId int NOT NULL,
    custId int NOT NULL,
    principalDue float NOT NULL DEFAULT 0,
    principalPaid float NOT NULL DEFAULT 0,
    slNo smallint NOT NULL,
    CONSTRAINT PK_pledgePaymentSub PRIMARY KEY (srcId, slNo)
)
GO
-- Notices printed at the foot of the repayment slip; 'NA' prints none.
CREATE TABLE miselanias (
    entries varchar(50) NOT NULL CONSTRAINT PK_miselanias PRIMARY KEY,
    entryValue varchar(200) NOT NULL DEFAULT 'NA'
)
GO

INSERT INTO accounts (account, mainHeadId, subHeadId, balanceType) VALUES ('INTEREST RECEIVED', 31, 0, 2)
INSERT INTO accounts (account, mainHeadId, subHeadId, balanceType) VALUES ('NOTICE CHARGES', 31, 0, 2)
INSERT INTO registryTable (fentry, entryValue) SELECT 'InterestReceivedAccId', convert(varchar, accId) FROM accounts WHERE account = 'INTEREST RECEIVED'
INSERT INTO registryTable (fentry, entryValue) SELECT 'noticeChargeAccId', convert(varchar, accId) FROM accounts WHERE account = 'NOTICE CHARGES'
INSERT INTO registryTable (fentry, entryValue) VALUES ('pullPaperDown', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('pushPaperUp', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('printHeader', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('linesBetweenHeaderBody', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('leftMargin', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('loanName', 'GOLD LOAN')
INSERT INTO locations (fentry, locationId, entryValue, slNoStartAt) VALUES ('loanRePayNo', 1, 'R0', 1)
INSERT INTO miselanias (entries, entryValue) VALUES ('greetings', 'NA')
INSERT INTO miselanias (entries, entryValue) VALUES ('newArrival', 'NA')
GO

-- Adds (@pAdd 'Y') or changes a repayment; a changed one loses its members' lines and journal
-- rows, which the caller writes again. The loan takes the repayment's status; a release closes
-- it, and a service charge collected here marks the loan's charge as collected.
CREATE PROCEDURE add_edit_pledgePayment @pSrcId int, @pEntryNo varchar(25), @pPaymentDate smalldatetime, @pPaymenttime float,
    @pPrincipalDue float, @pPrincipalPaid float, @pInterestDue float, @pInterestPaid float, @pExpenseDue float, @pExpensePaid float,
    @pSvcCharges float, @pRounded float, @pLmyUserId smallint, @pLmyDateId int, @pStatus varchar(20), @pLocationId smallint,
    @pLoanSrcId int, @pRemarks varchar(200), @pDisposed varchar(1), @pXtraIncDue float = 0, @pXtraIncPaid float = 0,
    @pInterestRate float = 0, @pTranDate smalldatetime, @pAdd char(1)
AS
BEGIN
    SET NOCOUNT ON
    IF @pAdd = 'Y'
        INSERT INTO pledgePayment (srcId, entryNo, paymentDate, paymentTime, principalDue, principalPaid, interestDue, interestPaid,
            expenseDue, expensePaid, svcCharges, rounded, lmyUserId, lmyDateId, fstatus, locationId, loanSrcId, remarks, disposed,
            xtraIncDue, xtraIncPaid, interestRate, tranDate)
            VALUES (@pSrcId, @pEntryNo, @pPaymentDate, @pPaymenttime, @pPrincipalDue, @pPrincipalPaid, @pInterestDue, @pInterestPaid,
            @pExpenseDue, @pExpensePaid, @pSvcCharges, @pRounded, @pLmyUserId, @pLmyDateId, @pStatus, @pLocationId, @pLoanSrcId, @pRemarks,
            @pDisposed, @pXtraIncDue, @pXtraIncPaid, @pInterestRate, @pTranDate)
    ELSE
    BEGIN
        UPDATE pledgePayment SET entryNo = @pEntryNo, paymentDate = @pPaymentDate, paymentTime = @pPaymenttime,
            principalDue = @pPrincipalDue, principalPaid = @pPrincipalPaid, interestDue = @pInterestDue, interestPaid = @pInterestPaid,
            expenseDue = @pExpenseDue, expensePaid = @pExpensePaid, svcCharges = @pSvcCharges, rounded = @pRounded,
            lmyUserId = @pLmyUserId, lmyDateId = @pLmyDateId, fstatus = @pStatus, locationId = @pLocationId, loanSrcId = @pLoanSrcId,
            remarks = @pRemarks, disposed = @pDisposed, xtraIncDue = @pXtraIncDue, xtraIncPaid = @pXtraIncPaid,
            interestRate = @pInterestRate, tranDate = @pTranDate WHERE srcId = @pSrcId
        DELETE FROM pledgePaymentSub WHERE srcId = @pSrcId
        DELETE FROM journal WHERE srcId = @pSrcId
    END
    UPDATE pledgeMaster SET fstatus = @pStatus, closed = @pDisposed,
        closeddate = CASE WHEN @pDisposed = 'Y' THEN @pTranDate ELSE NULL END WHERE srcId = @pLoanSrcId
    IF @pSvcCharges > 0
        UPDATE pledgeMaster SET svcCollected = 'Y' WHERE srcId = @pLoanSrcId
END
GO
CREATE PROCEDURE add_pledgePaymentSub @pSrcId int, @pCustId int, @pPrincipalDue float, @pPrincipalPaid float, @pSlNo smallint
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO pledgePaymentSub (srcId, custId, principalDue, principalPaid, slNo) VALUES (@pSrcId, @pCustId, @pPrincipalDue, @pPrincipalPaid, @pSlNo)
END
GO
-- A loan's repayments in the column order the history grids read: the repayment's srcId,
-- "Ref#-dd/mm/yy", the date the interest was paid up to, the amounts (to @pDc decimals), the
-- remarks, the release flag and the flag the form sets on the last repayment.
CREATE PROCEDURE get_pledge_repaymentDetails_on_srcId @pSrcId int, @pDc tinyint
AS
BEGIN
    SET NOCOUNT ON
    SELECT srcId, entryNo + '-' + convert(varchar, tranDate, 3) AS 'Ref# / Date', convert(varchar, paymentDate, 3) AS 'Interest Upto',
        CASE WHEN @pDc = 2 THEN convert(varchar, CAST(principalDue AS DECIMAL(12,2))) ELSE convert(varchar, CAST(principalDue AS DECIMAL(12,3))) END AS 'Principal Due',
        CASE WHEN @pDc = 2 THEN convert(varchar, CAST(principalPaid AS DECIMAL(12,2))) ELSE convert(varchar, CAST(principalPaid AS DECIMAL(12,3))) END AS 'Principal Paid',
        CASE WHEN @pDc = 2 THEN convert(varchar, CAST(interestDue AS DECIMAL(12,2))) ELSE convert(varchar, CAST(interestDue AS DECIMAL(12,3))) END AS 'Interest Due',
        CASE WHEN @pDc = 2 THEN convert(varchar, CAST(interestPaid AS DECIMAL(12,2))) ELSE convert(varchar, CAST(interestPaid AS DECIMAL(12,3))) END AS 'Interest Paid',
        CASE WHEN @pDc = 2 THEN convert(varchar, CAST(expenseDue AS DECIMAL(12,2))) ELSE convert(varchar, CAST(expenseDue AS DECIMAL(12,3))) END AS 'Notice Due',
        CASE WHEN @pDc = 2 THEN convert(varchar, CAST(expensePaid AS DECIMAL(12,2))) ELSE convert(varchar, CAST(expensePaid AS DECIMAL(12,3))) END AS 'Notice Paid',
        CASE WHEN @pDc = 2 THEN convert(varchar, CAST(svcCharges AS DECIMAL(12,2))) ELSE convert(varchar, CAST(svcCharges AS DECIMAL(12,3))) END AS 'Svc Charges',
        CASE WHEN @pDc = 2 THEN convert(varchar, CAST(rounded AS DECIMAL(12,2))) ELSE convert(varchar, CAST(rounded AS DECIMAL(12,3))) END AS 'Rounded',
        remarks AS 'Remarks', disposed AS 'Released', 'N' AS 'Edit'
        FROM pledgePayment WHERE loanSrcId = @pSrcId ORDER BY tranDate, srcId
END
GO
-- The members of the group @pCustId with what is due from each up to the instalment
-- @pCurrInstalment (the scheme's premium an instalment), what each has paid to the loan and the
-- balance, in the order the member sheet reads: S#, subCustId, Cust#, Due, Paid, instalments,
-- dyc (the premium), Balance, Name, Mobile. A customer who is no group is its own one member.
CREATE PROCEDURE get_sub_customer_List_via_pledgePaymentSub @pLoanSrcId int, @pCustId int, @pCurrInstalment smallint
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @pPremium float, @pInstalments smallint
    SET @pPremium = (SELECT ms.premium FROM pledgeMaster pm JOIN microSchemes ms ON pm.schemeId = ms.schemeId WHERE pm.srcId = @pLoanSrcId)
    SET @pInstalments = (SELECT ms.installments FROM pledgeMaster pm JOIN microSchemes ms ON pm.schemeId = ms.schemeId WHERE pm.srcId = @pLoanSrcId)
    IF @pCurrInstalment > @pInstalments SET @pCurrInstalment = @pInstalments
    SELECT cg.slNo AS 'S#', cg.subCustId, cm.ucrNo AS 'Cust#', @pPremium * @pCurrInstalment AS Due,
        ISNULL((SELECT SUM(ps.principalPaid) FROM pledgePaymentSub ps JOIN pledgePayment pp ON ps.srcId = pp.srcId
            WHERE pp.loanSrcId = @pLoanSrcId AND ps.custId = cg.subCustId), 0) AS Paid,
        @pCurrInstalment AS 'Instalments', @pPremium AS dyc,
        @pPremium * @pCurrInstalment - ISNULL((SELECT SUM(ps.principalPaid) FROM pledgePaymentSub ps JOIN pledgePayment pp ON ps.srcId = pp.srcId
            WHERE pp.loanSrcId = @pLoanSrcId AND ps.custId = cg.subCustId), 0) AS Balance,
        cm.fname AS Name, cm.mobileNo AS Mobile
        FROM (SELECT custId, subCustId, slNo FROM customerGroup UNION ALL SELECT custId, custId, 1 FROM customerMaster WHERE gc = 'N') cg
        JOIN customerMaster cm ON cg.subCustId = cm.custId
        WHERE cg.custId = @pCustId ORDER BY cg.slNo
END
GO
-- A collection's lines: S#, custId, Cust#, due, paid (to @pDc decimals), name, mobile.
CREATE PROCEDURE get_pledgePaymentSub_customer_List_details @pSrcId int, @pDc tinyint
AS
BEGIN
    SET NOCOUNT ON
    SELECT ps.slNo AS 'S#', ps.custId, cm.ucrNo AS 'Cust#',
        CASE WHEN @pDc = 2 THEN convert(varchar, CAST(ps.principalDue AS DECIMAL(12,2))) ELSE convert(varchar, CAST(ps.principalDue AS DECIMAL(12,3))) END AS 'Due',
        CASE WHEN @pDc = 2 THEN convert(varchar, CAST(ps.principalPaid AS DECIMAL(12,2))) ELSE convert(varchar, CAST(ps.principalPaid AS DECIMAL(12,3))) END AS 'Paid',
        cm.fname AS 'Name', cm.mobileNo AS 'Mobile'
        FROM pledgePaymentSub ps JOIN customerMaster cm ON ps.custId = cm.custId WHERE ps.srcId = @pSrcId ORDER BY ps.slNo
END
GO
-- A gold scheme's interest policy, compounding period and rate tiers in order, for CModule's
-- interest functions.
CREATE PROCEDURE get_interestSchemesSub_on_schemeId @pSchemeId smallint
AS
BEGIN
    SET NOCOUNT ON
    SELECT s.policyId, s.compoundAfter, ss.rate, ss.rate2, ss.fromPeriod, ss.toPeriod
        FROM interestSchemes s JOIN interestSchemesSub ss ON s.schemeId = ss.schemeId WHERE s.schemeId = @pSchemeId ORDER BY ss.slNo
END
GO

-- ValsaTor database: party payments (SuppliersPayment): supplier payments, customer receipts and
-- team payments, their cheque / DD / transfer details, payment modes, teams and their work in
-- progress, approved payment requests, and the registry keys and procedures the form reads.

-- Teams paid for their work; teamName is also the name of the team's account (accId).
CREATE TABLE teams (
    accId smallint NOT NULL CONSTRAINT PK_teams PRIMARY KEY,
    teamNo varchar(25) NOT NULL UNIQUE,
    teamName varchar(75) NOT NULL UNIQUE,
    internal char(1) NOT NULL DEFAULT 'N'
)
GO
-- The jobs given to a team, listed as its work in progress.
CREATE TABLE workInProgress (
    jobId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_workInProgress PRIMARY KEY,
    accId smallint NOT NULL,
    jobRefNo varchar(50) NOT NULL,
    jobDate smalldatetime NOT NULL,
    amount float NOT NULL DEFAULT 0,
    particulars varchar(200) NOT NULL DEFAULT 'NA'
)
GO
CREATE TABLE paymentModes (
    paymentModeId smallint NOT NULL CONSTRAINT PK_paymentModes PRIMARY KEY,
    paymentMode varchar(30) NOT NULL UNIQUE
)
GO
-- The cheque / DD / transfer behind a payment or receipt (parentSrcId, type U supplier, T team,
-- C customer); its number is unique under SQL Server's own name for the key (UQ__nonCashS__...),
-- which the form looks for.
CREATE TABLE nonCashSources (
    nonCashId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_nonCashSources PRIMARY KEY,
    entryNo varchar(50) NOT NULL UNIQUE,
    paymentModeId smallint NOT NULL,
    fdate smalldatetime NOT NULL,
    parentSrcId int NOT NULL,
    type char(1) NOT NULL,
    checkORddDate smalldatetime NOT NULL,
    bankAccId smallint NOT NULL DEFAULT 0,
    amount float NOT NULL,
    ownCharges float NOT NULL DEFAULT 0,
    accId smallint NOT NULL,
    statusDate smalldatetime NOT NULL,
    status char(1) NOT NULL DEFAULT 'P',
    locationId int NOT NULL,
    partyCharges float NOT NULL DEFAULT 0,
    remarks varchar(200) NOT NULL DEFAULT 'NA',
    lmyUserId int NOT NULL,
    lmyDateId int NOT NULL
)
GO
-- Payments approved for a party ('GM Approved'), marked 'Availed' with the payment's srcId when paid
-- (registry paymentOnApprovalOnly = 1).
CREATE TABLE paymentRequestMaster (
    requestId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_paymentRequestMaster PRIMARY KEY,
    entryNo varchar(50) NOT NULL,
    accId smallint NOT NULL,
    amount float NOT NULL,
    fstatus varchar(20) NOT NULL,
    approvedDate smalldatetime NOT NULL,
    journalSrcId int NOT NULL DEFAULT 0
)
GO

INSERT INTO paymentModes (paymentModeId, paymentMode) VALUES (1, 'CASH')
INSERT INTO paymentModes (paymentModeId, paymentMode) VALUES (2, 'CHEQUE')
INSERT INTO paymentModes (paymentModeId, paymentMode) VALUES (3, 'DD')
INSERT INTO paymentModes (paymentModeId, paymentMode) VALUES (4, 'BANK TRANSFER')
-- The account a team's voucher prints as its expenses head.
INSERT INTO accounts (account, mainHeadId, subHeadId, balanceType) VALUES ('SERVICES PAID', 33, 0, 1)
INSERT INTO registryTable (fentry, entryValue) SELECT 'servicePaidId', convert(varchar, accId) FROM accounts WHERE account = 'SERVICES PAID'
-- The accounts that cash discounts and bank charges post to (cash counter, party payments), in
-- the default category so that the trial balance takes them.
INSERT INTO accounts (account, mainHeadId, subHeadId, balanceType) VALUES ('DISCOUNT RECEIVED', 31, 0, 2)
INSERT INTO accounts (account, mainHeadId, subHeadId, balanceType) VALUES ('DISCOUNT ALLOWED', 33, 0, 1)
INSERT INTO accounts (account, mainHeadId, subHeadId, balanceType) VALUES ('BANK CHARGES PAID', 33, 0, 1)
INSERT INTO accounts (account, mainHeadId, subHeadId, balanceType) VALUES ('BANK CHARGES COLLECTED', 31, 0, 2)
INSERT INTO accountVsCategory (accId, catId, rpAccount, dp) SELECT accId, 1, 'Y', 0 FROM accounts
    WHERE account IN ('DISCOUNT RECEIVED', 'DISCOUNT ALLOWED', 'BANK CHARGES PAID', 'BANK CHARGES COLLECTED')
INSERT INTO registryTable (fentry, entryValue) SELECT 'discountRcvdId', convert(varchar, accId) FROM accounts WHERE account = 'DISCOUNT RECEIVED'
INSERT INTO registryTable (fentry, entryValue) SELECT 'discountAllowedId', convert(varchar, accId) FROM accounts WHERE account = 'DISCOUNT ALLOWED'
INSERT INTO registryTable (fentry, entryValue) SELECT 'bankChargesPaidId', convert(varchar, accId) FROM accounts WHERE account = 'BANK CHARGES PAID'
INSERT INTO registryTable (fentry, entryValue) SELECT 'bankChargesCollectedId', convert(varchar, accId) FROM accounts WHERE account = 'BANK CHARGES COLLECTED'
-- Keys other parts may seed as well: each is added only when missing. The captions head the
-- ledger's debit and credit columns (teams take the customers' ones).
INSERT INTO registryTable (fentry, entryValue) SELECT 'askB4SavingIM', '0' WHERE NOT EXISTS (SELECT fentry FROM registryTable WHERE fentry = 'askB4SavingIM')
INSERT INTO registryTable (fentry, entryValue) SELECT 'paymentOnApprovalOnly', '0' WHERE NOT EXISTS (SELECT fentry FROM registryTable WHERE fentry = 'paymentOnApprovalOnly')
INSERT INTO registryTable (fentry, entryValue) SELECT 'supDebitName', 'Paid' WHERE NOT EXISTS (SELECT fentry FROM registryTable WHERE fentry = 'supDebitName')
INSERT INTO registryTable (fentry, entryValue) SELECT 'supCreditName', 'Purchases' WHERE NOT EXISTS (SELECT fentry FROM registryTable WHERE fentry = 'supCreditName')
INSERT INTO registryTable (fentry, entryValue) SELECT 'custDebitName', 'Sales' WHERE NOT EXISTS (SELECT fentry FROM registryTable WHERE fentry = 'custDebitName')
INSERT INTO registryTable (fentry, entryValue) SELECT 'custCreditName', 'Received' WHERE NOT EXISTS (SELECT fentry FROM registryTable WHERE fentry = 'custCreditName')
GO

-- Accounts under the sub heads CASH AT BANK and BANK WITH OVERDRAFT.
CREATE PROCEDURE get_bank_accounts
AS
BEGIN
    SET NOCOUNT ON
    SELECT a.accId, a.account FROM accounts a JOIN heads h ON h.headId = a.subHeadId
    WHERE h.head IN ('CASH AT BANK', 'BANK WITH OVERDRAFT') ORDER BY a.account
END
GO
CREATE PROCEDURE get_paymentmodes
AS
BEGIN
    SET NOCOUNT ON
    SELECT paymentModeId, paymentMode FROM paymentModes ORDER BY paymentModeId
END
GO
CREATE PROCEDURE select_paymentModeId_paymentMode @pPaymentMode varchar(30)
AS
BEGIN
    SET NOCOUNT ON
    SELECT paymentModeId FROM paymentModes WHERE paymentMode = @pPaymentMode
END
GO
CREATE PROCEDURE teamNo_name_all_on_internal @pInternal varchar(1)
AS
BEGIN
    SET NOCOUNT ON
    SELECT teamNo, teamName FROM teams WHERE internal = @pInternal ORDER BY teamName
END
GO
-- Customers (C) or suppliers (S), with those that are both (B), from account @pFromAccId on; the
-- name is the fourth column.
CREATE PROCEDURE select_customers_all @pCsb char(1), @pFromAccId int
AS
BEGIN
    SET NOCOUNT ON
    SELECT accId, custNo, csb, customer, phone FROM customers
    WHERE (csb = @pCsb OR csb = 'B') AND accId >= @pFromAccId ORDER BY customer
END
GO
-- The line of entry @pEntryNo with these debit, credit and other accounts (by name).
CREATE PROCEDURE get_journal_details_on_entryNo_debit_credit_account @pEntryNo varchar(50), @pDebitAccont varchar(75),
    @pCreditAccont varchar(75), @pOtherAccont varchar(75)
AS
BEGIN
    SET NOCOUNT ON
    SELECT s.srcId, j.amount, s.fdate 'Date' FROM sources s JOIN journal j ON j.srcId = s.srcId
        JOIN accounts d ON d.accId = j.debitAccId JOIN accounts c ON c.accId = j.creditAccId JOIN accounts o ON o.accId = j.otherAccId
    WHERE s.entryNo = @pEntryNo AND d.account = @pDebitAccont AND c.account = @pCreditAccont AND o.account = @pOtherAccont
    ORDER BY j.slNo
END
GO
CREATE PROCEDURE delete_payment_to_debtor_creditor_journal_entries_only @pSrcId int
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM journal WHERE srcId = @pSrcId
END
GO
-- Y when more than one entry carries this number (the new one is already saved).
CREATE PROCEDURE check_duplicate_entryNo_in_sources @pEntryNo varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    IF (SELECT COUNT(*) FROM sources WHERE entryNo = @pEntryNo) > 1
        SELECT 'Y'
    ELSE
        SELECT 'N'
END
GO
-- A new record (@pAdd Y), or the record of the entry and type replaced (added when it has none,
-- e.g. a cash payment edited into a cheque).
CREATE PROCEDURE add_edit_nonCashSources @pEntryNo varchar(50), @pPaymentMode varchar(30), @pDate smalldatetime, @pParentSrcId int,
    @pType char(1), @pCheckOrDdDate smalldatetime, @pBank varchar(75), @pAmount float, @pOwnCharges float, @pAccId int,
    @pStatusDate smalldatetime, @pStatus char(1), @pLocationId int, @pPartyCharges float, @pRemarks varchar(200),
    @pLmyUserId int, @pLmyDateId int, @pAdd char(1)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @pModeId smallint, @pBankAccId smallint
    SET @pModeId = (SELECT paymentModeId FROM paymentModes WHERE paymentMode = @pPaymentMode)
    SET @pBankAccId = ISNULL((SELECT accId FROM accounts WHERE account = @pBank), 0)
    IF @pAdd = 'N' AND EXISTS (SELECT nonCashId FROM nonCashSources WHERE parentSrcId = @pParentSrcId AND type = @pType)
        UPDATE nonCashSources SET entryNo = @pEntryNo, paymentModeId = @pModeId, fdate = @pDate, checkORddDate = @pCheckOrDdDate,
            bankAccId = @pBankAccId, amount = @pAmount, ownCharges = @pOwnCharges, accId = @pAccId, statusDate = @pStatusDate,
            status = @pStatus, locationId = @pLocationId, partyCharges = @pPartyCharges, remarks = @pRemarks,
            lmyUserId = @pLmyUserId, lmyDateId = @pLmyDateId
        WHERE parentSrcId = @pParentSrcId AND type = @pType
    ELSE
        INSERT INTO nonCashSources (entryNo, paymentModeId, fdate, parentSrcId, type, checkORddDate, bankAccId, amount, ownCharges,
            accId, statusDate, status, locationId, partyCharges, remarks, lmyUserId, lmyDateId)
        VALUES (@pEntryNo, @pModeId, @pDate, @pParentSrcId, @pType, @pCheckOrDdDate, @pBankAccId, @pAmount, @pOwnCharges,
            @pAccId, @pStatusDate, @pStatus, @pLocationId, @pPartyCharges, @pRemarks, @pLmyUserId, @pLmyDateId)
END
GO
CREATE PROCEDURE get_nonCashSources_on_SrcId @pParentSrcId int, @pType char(1)
AS
BEGIN
    SET NOCOUNT ON
    SELECT m.paymentMode, b.account, n.entryNo, n.checkORddDate, n.amount, n.ownCharges, n.partyCharges, n.remarks
    FROM nonCashSources n JOIN paymentModes m ON m.paymentModeId = n.paymentModeId LEFT JOIN accounts b ON b.accId = n.bankAccId
    WHERE n.parentSrcId = @pParentSrcId AND n.type = @pType
END
GO
-- Parties' approved requests become 'Availed' by the payment @pJournalSrcId.
CREATE PROCEDURE update_paymentRequestMaster_status_on_avail @pAccId int, @pGmApvdStatus varchar(20), @pStatus varchar(20),
    @pApprovedDate smalldatetime, @pJournalSrcId int
AS
BEGIN
    SET NOCOUNT ON
    UPDATE paymentRequestMaster SET fstatus = @pStatus, journalSrcId = @pJournalSrcId
    WHERE accId = @pAccId AND fstatus = @pGmApvdStatus AND approvedDate <= @pApprovedDate
END
GO
CREATE PROCEDURE get_passed_payments_on_accId_approvedDate @pAccId smallint, @pDc tinyint, @pStatus varchar(20), @pApprovedDate smalldatetime
AS
BEGIN
    SET NOCOUNT ON
    SELECT ROUND(amount, @pDc) 'amount', entryNo FROM paymentRequestMaster
    WHERE accId = @pAccId AND fstatus = @pStatus AND approvedDate <= @pApprovedDate ORDER BY approvedDate, requestId
END
GO
-- The parties' entries post every line through account @pAccId (CASH), naming the real counter
-- account as otherAccId: the line of @pSrcId for @pAmount with @pAccId credited (@pDebitSide Y, the
-- party debited) or debited (N), and the name of its counter account.
CREATE PROCEDURE account_name_on_journalEntry @pAccId smallint, @pSrcId int, @pAmount float, @pDebitSide char(1)
AS
BEGIN
    SET NOCOUNT ON
    SELECT a.account, j.otherAccId 'actualCreditAccId', j.otherAccId 'actualDebitAccId'
    FROM journal j JOIN accounts a ON a.accId = j.otherAccId
    WHERE j.srcId = @pSrcId AND j.amount = @pAmount
        AND ((@pDebitSide = 'Y' AND j.creditAccId = @pAccId) OR (@pDebitSide <> 'Y' AND j.debitAccId = @pAccId))
    ORDER BY j.slNo
END
GO
CREATE PROCEDURE select_journalEntries_on_accId_fromdate @pAccId smallint, @pDate smalldatetime
AS
BEGIN
    SET NOCOUNT ON
    SELECT s.srcId, s.fdate 'date', s.entryNo, j.debitAccId, j.creditAccId, j.amount
    FROM journal j JOIN sources s ON s.srcId = j.srcId
    WHERE (j.debitAccId = @pAccId OR j.creditAccId = @pAccId) AND s.fdate >= @pDate
    ORDER BY s.fdate, s.srcId, j.slNo
END
GO
CREATE PROCEDURE select_workInProgress_on_TeamName @pTeamName varchar(50), @pDate smalldatetime, @pDc tinyint
AS
BEGIN
    SET NOCOUNT ON
    SELECT '' 'S#', w.jobRefNo 'Job Ref#', convert(varchar, w.jobDate, 105) 'Date', ROUND(w.amount, @pDc) 'Amount',
        t.teamNo 'Team#', w.particulars 'Particulars'
    FROM workInProgress w JOIN teams t ON t.accId = w.accId
    WHERE t.teamName = @pTeamName AND w.jobDate >= @pDate ORDER BY w.jobDate, w.jobId
END
GO
-- A payment or receipt removed: its journal lines, cheque details and the entry.
CREATE PROCEDURE delete_payment_to_supplier @pSrcId int
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM journal WHERE srcId = @pSrcId
    DELETE FROM nonCashSources WHERE parentSrcId = @pSrcId
    DELETE FROM sources WHERE srcId = @pSrcId
END
GO

-- ValsaTor database: the cash counter (ReceiptsPayments): accounts allowed for payment per
-- category, payment requests and their approval, the history of edited receipts/payments, and
-- the registry keys and procedures the form reads.

CREATE TABLE account4payment (
    accId smallint NOT NULL,
    catId smallint NOT NULL,
    CONSTRAINT PK_account4payment PRIMARY KEY (accId, catId)
)
GO
-- A request for payment (tab 8); its lines are approved at once (statusId 2) and paid by the
-- expense payment page (tab 7), which sets statusId 8.
CREATE TABLE paymentRequest (
    srcId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_paymentRequest PRIMARY KEY,
    requestDate smalldatetime NOT NULL,
    locationId int NOT NULL,
    usarId int NOT NULL
)
GO
CREATE TABLE paymentRequestSub (
    srcId int NOT NULL,
    slNo int NOT NULL,
    accId smallint NOT NULL,
    particulars varchar(200) NOT NULL DEFAULT 'NA',
    amount float NOT NULL,
    approvedAmount float NOT NULL,
    statusId int NOT NULL,
    statusDate smalldatetime NOT NULL,
    CONSTRAINT PK_paymentRequestSub PRIMARY KEY (srcId, slNo)
)
GO
-- One row for each journal line of an edited entry: srcId, module, Ref#, particulars, old and
-- new amount, edit type, user, lmyDateId and "entry date - edit date" (filled in this order).
CREATE TABLE transEditHistory (
    srcId int NOT NULL,
    module varchar(5) NOT NULL,
    entryNo varchar(50) NOT NULL,
    entryNo2 varchar(200) NOT NULL,
    oldAmount float NOT NULL,
    newAmount float NOT NULL,
    editType tinyint NOT NULL,
    userId int NOT NULL,
    lmyDateId int NOT NULL,
    dates varchar(30) NOT NULL
)
GO

-- Keys other parts may seed as well: each is added only when missing.
INSERT INTO registryTable (fentry, entryValue) SELECT 'slNoFollowsYear', '0' WHERE NOT EXISTS (SELECT fentry FROM registryTable WHERE fentry = 'slNoFollowsYear')
INSERT INTO registryTable (fentry, entryValue) SELECT 'todaysOpCashBalance', '0' WHERE NOT EXISTS (SELECT fentry FROM registryTable WHERE fentry = 'todaysOpCashBalance')
INSERT INTO registryTable (fentry, entryValue) SELECT 'todaysClCashBalance', '0' WHERE NOT EXISTS (SELECT fentry FROM registryTable WHERE fentry = 'todaysClCashBalance')
INSERT INTO registryTable (fentry, entryValue) SELECT 'todaysOpBankBalance', '0' WHERE NOT EXISTS (SELECT fentry FROM registryTable WHERE fentry = 'todaysOpBankBalance')
INSERT INTO registryTable (fentry, entryValue) SELECT 'todaysClBankBalance', '0' WHERE NOT EXISTS (SELECT fentry FROM registryTable WHERE fentry = 'todaysClBankBalance')
INSERT INTO registryTable (fentry, entryValue) SELECT 'cLCashBalanceDate', '01-04-2015' WHERE NOT EXISTS (SELECT fentry FROM registryTable WHERE fentry = 'cLCashBalanceDate')
GO

CREATE PROCEDURE get_cashCounterCaptions
AS
BEGIN
    SET NOCOUNT ON
    SELECT caption FROM cashCounterCaptions ORDER BY caption
END
GO
-- The accounts of the category whose Rcpt/Pymnt is Y (accountVsCategory), with their kind: B bank
-- (sub head CASH AT BANK or BANK WITH OVERDRAFT), I income, E expense (by main head), P a party.
CREATE PROCEDURE get_accounts_for_receipts_payments @pCategory varchar(75)
AS
BEGIN
    SET NOCOUNT ON
    SELECT a.accId, a.account,
        CASE WHEN sh.head IN ('CASH AT BANK', 'BANK WITH OVERDRAFT') THEN 'B' WHEN mh.head LIKE '%INCOME%' THEN 'I'
            WHEN mh.head LIKE '%EXPENSE%' THEN 'E' ELSE 'P' END 'acType'
    FROM accounts a JOIN accountVsCategory ac ON ac.accId = a.accId AND ac.rpAccount = 'Y'
        JOIN accountCategories c ON c.catId = ac.catId
        LEFT JOIN heads mh ON mh.headId = a.mainHeadId LEFT JOIN heads sh ON sh.headId = a.subHeadId
    WHERE c.fcategory = @pCategory AND a.accId > 1
    ORDER BY a.account
END
GO
-- The receipts and payments of a day (sources.cb 'R' or 'P'), one row each, from its first
-- journal line, with the cash discount and bank charges lines of the same entry summed.
CREATE PROCEDURE get_receipts_payments_on_date @pDate smalldatetime
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @pDiscountRcvdId int, @pDiscountAllowedId int, @pChargesPaidId int, @pChargesCollectedId int
    SET @pDiscountRcvdId = (SELECT entryValue FROM registryTable WHERE fentry = 'discountRcvdId')
    SET @pDiscountAllowedId = (SELECT entryValue FROM registryTable WHERE fentry = 'discountAllowedId')
    SET @pChargesPaidId = (SELECT entryValue FROM registryTable WHERE fentry = 'bankChargesPaidId')
    SET @pChargesCollectedId = (SELECT entryValue FROM registryTable WHERE fentry = 'bankChargesCollectedId')
    SELECT s.srcId, s.entryNo, s.entryNo2, s.cb, j.slNo, j.amount,
        CASE WHEN s.cb = 'R' THEN j.creditAccId ELSE j.debitAccId END 'accId',
        CASE WHEN s.cb = 'R' THEN j.debitAccId ELSE j.creditAccId END 'modeAccId',
        a.account, CASE WHEN m.accId = 1 THEN 'Cash' ELSE m.account END 'mode',
        (SELECT ISNULL(SUM(d.amount), 0) FROM journal d WHERE d.srcId = s.srcId AND d.journalId <> j.journalId
            AND (d.creditAccId = @pDiscountRcvdId OR d.debitAccId = @pDiscountAllowedId)) 'discount',
        (SELECT ISNULL(SUM(d.amount), 0) FROM journal d WHERE d.srcId = s.srcId AND d.journalId <> j.journalId
            AND (d.debitAccId = @pChargesPaidId OR d.creditAccId = @pChargesCollectedId)) 'charges'
    FROM sources s JOIN journal j ON j.srcId = s.srcId AND j.journalId = (SELECT MIN(journalId) FROM journal WHERE srcId = s.srcId)
        JOIN accounts a ON a.accId = CASE WHEN s.cb = 'R' THEN j.creditAccId ELSE j.debitAccId END
        JOIN accounts m ON m.accId = CASE WHEN s.cb = 'R' THEN j.debitAccId ELSE j.creditAccId END
    WHERE s.fdate = @pDate AND s.cb IN ('R', 'P')
    ORDER BY s.srcId
END
GO
-- Every account but CASH, Y where it is allowed for payment in the category (tab 4).
CREATE PROCEDURE get_accounts_for_payment_all @pCategory varchar(75)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @pCatId smallint
    SET @pCatId = (SELECT catId FROM accountCategories WHERE fcategory = @pCategory)
    SELECT '' 'S#', a.accId, a.account 'Account', a.mainHeadId, CASE WHEN p.accId IS NULL THEN 'N' ELSE 'Y' END 'Payment [Y/N]'
    FROM accounts a LEFT JOIN account4payment p ON p.accId = a.accId AND p.catId = @pCatId
    WHERE a.accId > 1
    ORDER BY a.account
END
GO
-- Approved request lines not yet paid (tab 7), the approved amount offered as the amount to pay.
CREATE PROCEDURE get_expenses_list_for_payment
AS
BEGIN
    SET NOCOUNT ON
    SELECT '' 'S#', r.srcId, r.accId, a.account 'Expense A/c', r.particulars 'Particulars', r.approvedAmount 'Amount',
        r.approvedAmount 'Approved', r.slNo
    FROM paymentRequestSub r JOIN accounts a ON a.accId = r.accId
    WHERE r.statusId = 2
    ORDER BY r.srcId, r.slNo
END
GO
-- The lines of a paid expense voucher (Ref# "<voucher no>/<n>"), the payment date last.
CREATE PROCEDURE get_expenses_list_on_entryNo @pEntryNo varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    SELECT '' 'S#', s.srcId, j.debitAccId 'accId', a.account 'Expense A/c', s.entryNo2 'Particulars', j.amount 'Amount',
        j.amount 'Approved', convert(varchar, s.fdate, 105) 'Date'
    FROM sources s JOIN journal j ON j.srcId = s.srcId JOIN accounts a ON a.accId = j.debitAccId
    WHERE s.entryNo LIKE @pEntryNo + '/%' AND s.tt = 'P' AND s.cb = 'C'
    ORDER BY s.srcId
END
GO

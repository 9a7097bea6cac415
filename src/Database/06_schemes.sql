-- ValsaTor database: loan schemes and loan settings (InterestSchemes). Micro-finance schemes,
-- gold interest schemes with their rate tiers, collection days, the gold loan service charge
-- tariff, and the general entries InterestSchemes saves.

-- Micro-finance (typeId 11) and personal loan (typeId 12) schemes. The scheme name is the key:
-- InterestSchemes reports a "PK" violation as a duplicate name. add_edit_microSchemes sends no
-- type, so a scheme added there is a micro-finance scheme.
CREATE TABLE microSchemes (
    schemeId smallint IDENTITY(1,1) NOT NULL,
    fscheme varchar(50) NOT NULL CONSTRAINT PK_microSchemes PRIMARY KEY,
    amount float NOT NULL,
    members smallint NOT NULL,
    dwm char(1) NOT NULL,
    installments smallint NOT NULL,
    premium float NOT NULL,
    interest float NOT NULL DEFAULT 0,
    cc float NOT NULL DEFAULT 0,
    svc float NOT NULL DEFAULT 0,
    typeId smallint NOT NULL DEFAULT 11
)
GO
-- Gold loan interest schemes, read by CModule's interest functions: the policy (1-10, enum
-- interestPolicy) and the compounding period, in the policy's days or months.
CREATE TABLE interestSchemes (
    schemeId smallint IDENTITY(1,1) NOT NULL CONSTRAINT PK_interestSchemes PRIMARY KEY,
    fscheme varchar(50) NOT NULL UNIQUE,
    policyId tinyint NOT NULL,
    compoundAfter smallint NOT NULL
)
GO
-- A scheme's rate tiers in order (slNo 1-5), in the policy's days or months: getInterest takes
-- {rate, fromPeriod, toPeriod}, getInterest2 {rate, rate2, -, toPeriod}; rates are % a year.
CREATE TABLE interestSchemesSub (
    schemeId smallint NOT NULL,
    slNo tinyint NOT NULL,
    rate float NOT NULL,
    rate2 float NOT NULL DEFAULT 0,
    fromPeriod smallint NOT NULL,
    toPeriod smallint NOT NULL,
    CONSTRAINT PK_interestSchemesSub PRIMARY KEY (schemeId, slNo)
)
GO
-- Collection days, numbered as CModule.getDayId numbers them.
CREATE TABLE days (
    dayId tinyint NOT NULL CONSTRAINT PK_days PRIMARY KEY,
    fday varchar(10) NOT NULL UNIQUE
)
GO
-- Service charge svc for a loan up to the amount loan, per loan type.
CREATE TABLE loanSvcTarif (
    typeId smallint NOT NULL,
    loan int NOT NULL,
    svc int NOT NULL,
    CONSTRAINT PK_loanSvcTarif PRIMARY KEY (typeId, loan)
)
GO

INSERT INTO days (dayId, fday) VALUES (1, 'Sunday')
INSERT INTO days (dayId, fday) VALUES (2, 'Monday')
INSERT INTO days (dayId, fday) VALUES (3, 'Tuesday')
INSERT INTO days (dayId, fday) VALUES (4, 'Wednesday')
INSERT INTO days (dayId, fday) VALUES (5, 'Thursday')
INSERT INTO days (dayId, fday) VALUES (6, 'Friday')
INSERT INTO days (dayId, fday) VALUES (7, 'Saturday')
INSERT INTO interestSchemes (fscheme, policyId, compoundAfter) VALUES ('GENERAL', 2, 12)
INSERT INTO interestSchemesSub (schemeId, slNo, rate, fromPeriod, toPeriod) VALUES (1, 1, 12, 0, 3)
INSERT INTO interestSchemesSub (schemeId, slNo, rate, fromPeriod, toPeriod) VALUES (1, 2, 18, 3, 6)
INSERT INTO interestSchemesSub (schemeId, slNo, rate, fromPeriod, toPeriod) VALUES (1, 3, 24, 6, 12)
INSERT INTO registryTable (fentry, entryValue) VALUES ('linesBetweenTikets', '4')
INSERT INTO registryTable (fentry, entryValue) VALUES ('showCustomerLogo', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('collectSvcWithGoldLoan', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('goldGmRate', '2000.00')
GO

-- @pSchemeId 0 adds a scheme, any other id changes that one.
CREATE PROCEDURE add_edit_microSchemes @pSchemeId smallint, @pScheme varchar(50), @pAmount float, @pMembers smallint,
    @pDwm char(1), @pInstallments smallint, @pPremium float, @pInterest float, @pCc float, @pSvc float
AS
BEGIN
    SET NOCOUNT ON
    IF @pSchemeId = 0
        INSERT INTO microSchemes (fscheme, amount, members, dwm, installments, premium, interest, cc, svc)
            VALUES (@pScheme, @pAmount, @pMembers, @pDwm, @pInstallments, @pPremium, @pInterest, @pCc, @pSvc)
    ELSE
        UPDATE microSchemes SET fscheme = @pScheme, amount = @pAmount, members = @pMembers, dwm = @pDwm,
            installments = @pInstallments, premium = @pPremium, interest = @pInterest, cc = @pCc, svc = @pSvc
            WHERE schemeId = @pSchemeId
END
GO
-- InterestSchemes' g4, in the column order its click reads (the dwm as the cmbDwm item).
CREATE PROCEDURE select_microSchemes_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT schemeId, fscheme AS Scheme, amount AS Loan, members AS Members,
        CASE dwm WHEN 'D' THEN 'Daily' WHEN 'W' THEN 'Weekly' ELSE 'Monthly' END AS Dwm,
        installments AS Installments, premium AS Premium, interest AS Interest, cc AS Cc, svc AS Svc
        FROM microSchemes ORDER BY fscheme
END
GO
-- One scheme by name (MoneyLending reads members, amount, svc and premium by name).
CREATE PROCEDURE get_microSchemes_on_scheme @pScheme varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    SELECT schemeId, fscheme, amount, members, dwm, installments, premium, interest, cc, svc, typeId
        FROM microSchemes WHERE fscheme = @pScheme
END
GO
CREATE PROCEDURE select_interestSchemes_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT schemeId, fscheme FROM interestSchemes ORDER BY fscheme
END
GO
-- InterestSchemes' Remove: a gold loan scheme with its rate tiers.
CREATE PROCEDURE delete_interestSchemes @pSchemeId smallint
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM interestSchemesSub WHERE schemeId = @pSchemeId
    DELETE FROM interestSchemes WHERE schemeId = @pSchemeId
END
GO

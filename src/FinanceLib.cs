/*
 * Declares shared vocabulary for the namespace: an interface through which a splash form receives
 * status text, and a set of internal enums that tie names to integer values. No logic runs here.
 * Any cast between these enums and integers sees exactly the numbers listed, so changing a value
 * or reordering an implicitly numbered enum changes what those casts give.
 */
namespace ValsaTor
{
    using System.Windows.Forms;

    /// <summary>
    /// Implementers receive status text through SetStatusInfo. The interface sets no rule for null
    /// or empty strings, so each implementation decides how to handle them.
    /// </summary>
    public interface ISplashForm
    {
        void SetStatusInfo(string NewStatusInfo);
    }

    /// <summary>
    /// Like most enums here, numbering starts at 1. That means default(AccountBalanceNature), which
    /// is 0, is not a named member, and Enum.IsDefined returns false for it.
    /// </summary>
    internal enum AccountBalanceNature
    {
        balanced = 1,
        totaled = 2
    }

    internal enum AccountBalancePeriod
    {
        daily = 1,
        monthly = 2,
        yearly = 3
    }

    internal enum AccountBalanceType
    {
        debitBalance = 1,
        creditBalance = 2
    }

    internal enum AccountNature
    {
        regular = 1,
        irregular = 2
    }

    /// <summary>
    /// Numbering starts at 0, so default(AccountType) equals stockRegister and an unset value
    /// cannot be told apart from that member.
    /// </summary>
    internal enum AccountType
    {
        stockRegister = 0,
        cashorBankAccounts = 1,
        others = 2,
        balancingDetailsRequired = 3,
        currentAccounts = 4,
        capitalAccounts = 5
    }

    internal enum Allotment
    {
        allotmentRr = 1,
        admissionRr = 2,
        dischargeRr = 3
    }

    internal enum batchStockStatus
    {
        notExistsDFbatch = 1,
        newBatchStockInDFbatch = 2,
        newBatchNoStockInDFbatch = 3,
        oldBatchStockInBatch = 4,
        dFBatchExistsDFbatch = 5
    }

    internal enum BillPage
    {
        opBill = 1,
        ipBill = 2,
        discharge = 3
    }

    internal enum calculations
    {
        onService = 1,
        onBill = 2,
        onCardPeriod = 3,
        onOneYear = 4
    }

    /// <summary>
    /// Members have no explicit values, so they count up from 0 in declaration order: mainpage is 0
    /// and treatTab is 8. Inserting a member renumbers every member after it.
    /// </summary>
    internal enum ConsultPages
    {
        mainpage,
        prevConsultTab,
        svcReqTab,
        msgTab,
        opTab,
        refTab,
        bothTab,
        ipTab,
        treatTab
    }

    internal enum cylinderStatus
    {
        emptyInGodown = 1,
        fillInGodown = 2,
        withCustomer = 3,
        withSupplier = 4,
        sRInGodown = 5,
        pRWithSupplier = 6,
        emptyDamage = 7,
        fillDamage = 8
    }

    internal enum demandTypes
    {
        regnFee = 1,
        consultFee = 2,
        labFee = 3,
        checkUpFee = 4,
        room = 5,
        roomVisit = 6,
        surgeryFee = 7,
        pharmacy = 8,
        billPage = 9,
        prepareBill = 10,
        nursingRoom = 11,
        osBalance = 12
    }

    internal enum empStatus
    {
        joined = 1,
        resigned = 2,
        dismissed = 3,
        transfered = 4,
        notJoined = 5,
        onLeave = 6,
        absent = 7,
        inService = 8
    }

    internal enum feeStatus
    {
        unRegistered = 1,
        demanded = 2,
        freeChance = 3,
        feeNotCharged = 4,
        paid = 5,
        reConsultingFee = 6,
        inPatient = 7
    }

    internal enum insuranceServices
    {
        services = 1,
        subServices = 2,
        labTestGroup = 3,
        labTest = 4,
        surgeries = 5,
        surgeryTypes = 6,
        roomCategories = 7
    }

    internal enum interestPolicy
    {
        dailyBasis = 1,
        monthlyBasisPartOf7Days7Days = 2,
        monthlyBasisPartOf7DaysDailyBasis = 3,
        monthlyBasisPartOf15Days15days = 4,
        montlyBsisPartOf15DaysDailyBasis = 5,
        monthlyBasisPartOfMonthOneMonth = 6,
        dailyBasisMinimum7Days = 7,
        dailyBasis71421Days30DaysRounding = 8,
        monthlyBasis71522Days30DaysRounding = 9,
        monthlyBasis71522Days28to31DaysMonthRounding = 10
    }

    /// <summary>
    /// Values are grouped with gaps: 1 to 3, then 11 and 12, then 21, then hexadecimal 0x65 to
    /// 0x67, which are 101 to 103. Casting an int that falls in a gap, such as 4, gives an unnamed
    /// value and does not throw.
    /// </summary>
    internal enum LoanTypes
    {
        goldLoan = 1,
        documentLoan = 2,
        dailyCollection = 3,
        microFinance = 11,
        personalLoan = 12,
        chitties = 21,
        sbAccount = 0x65,
        rdAccount = 0x66,
        fdAccount = 0x67
    }

    internal enum paymentModes
    {
        cash = 1,
        cheque = 2,
        demandDraft = 3,
        creditCard = 4,
        debitCard = 5
    }

    /// <summary>
    /// The first three members are implicitly 0, 1 and 2. The rest mix decimal and hexadecimal,
    /// forming two runs: 13 to 20, where 0x10 to 0x13 are 16 to 19, and 49 to 53, where 0x31 is 49
    /// and 0x33 to 0x35 are 51 to 53.
    /// </summary>
    internal enum PatientStatus
    {
        unRegd,
        regdOp,
        consulted,
        admittedNra = 13,
        admitted = 14,
        reAdmitted = 15,
        admittedCw = 0x10,
        admittedIcu = 0x11,
        admittedLr = 0x12,
        admittedVr = 0x13,
        admittedOw = 20,
        discharged = 0x31,
        reOp = 50,
        referred = 0x33,
        expired = 0x34,
        regdIp = 0x35
    }

    /// <summary>
    /// Values run from 1 to 8 in rate/amount pairs, with odd values for rate members and even
    /// values for amount members.
    /// </summary>
    internal enum policies
    {
        rate4Service = 1,
        amount4Service = 2,
        rate4Bill = 3,
        amount4Bill = 4,
        rate4CardPeriod = 5,
        amount4CardPeriod = 6,
        rate4OneYear = 7,
        amount4OneYear = 8
    }

    internal enum priorities
    {
        Normal = 1,
        Medium = 2,
        Urgent = 3
    }

    internal enum PledgeRrPage
    {
        pledgeRr = 1,
        pendencyRr = 2,
        disposalRr = 3
    }

    internal enum purchases
    {
        purchase = 1,
        returns = 2,
        stcPurchase = 3,
        stcReturns = 4
    }

    internal enum services
    {
        Cosulting = 1,
        Visiting = 2,
        Pharmacy = 3,
        checkups = 4,
        Canteen = 5,
        Laboratry = 6,
        RoomRent = 7,
        registration = 8,
        regnCumBkg = 9,
        purchases = 10
    }

    /// <summary>
    /// Unregd.unRegd is 1 while PatientStatus.unRegd is 0, so these two members with the same name
    /// do not match by integer value.
    /// </summary>
    internal enum Unregd
    {
        unRegd = 1,
        external = 2,
        register = 3
    }
}

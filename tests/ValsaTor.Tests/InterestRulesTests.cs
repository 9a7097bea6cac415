using System;
using Xunit;

namespace ValsaTor.Tests
{
    /// <summary>
    /// CModule's interest rules that the repayment dues rest on: the period by policy, the tiered
    /// and compounded interest, and the one-rate interest of a tier with its rate.
    /// </summary>
    public class InterestRulesTests
    {
        public InterestRulesTests()
        {
            Ui.FreshDatabase("redemption-interestrules");
        }

        private static DateTime d(string s)
        {
            return DateTime.ParseExact(s, "dd-MM-yyyy", null);
        }

        // Whole months count on the start's day (a shorter month on its last day); the days left
        // over by the policy: 1 none, 2 a month past 7, 3 by the day up to 7, 4 a month past 15,
        // 5 by the day up to 15, 6 always a month, 10 quarters.
        [Theory]
        [InlineData("10-01-2025", "20-03-2025", 1, 2f)]
        [InlineData("10-01-2025", "20-03-2025", 2, 3f)]
        [InlineData("10-01-2025", "15-03-2025", 2, 2f)]
        [InlineData("10-01-2025", "15-03-2025", 3, 2.1667f)]
        [InlineData("10-01-2025", "20-03-2025", 4, 2f)]
        [InlineData("10-01-2025", "20-03-2025", 5, 2.3333f)]
        [InlineData("10-01-2025", "11-03-2025", 6, 3f)]
        [InlineData("10-01-2025", "20-03-2025", 10, 2.5f)]
        [InlineData("31-01-2025", "30-04-2025", 2, 3f)]
        [InlineData("30-01-2025", "31-03-2025", 1, 2f)]
        public void MonthsByPolicy(string from, string to, int policy, float months)
        {
            Assert.Equal(months, CModule.getNoOfMonths(d(from), d(to), policy), 3);
        }

        [Theory]
        [InlineData("15-03-2025", 2, "2 M 1 W")]
        [InlineData("20-03-2025", 3, "3 Month[s]")]
        [InlineData("15-03-2025", 5, "2 M 5 D")]
        [InlineData("10-03-2025", 10, "2 Month[s]")]
        [InlineData("20-03-2025", 10, "Loan Period: 2 Months & 10 Days\nRounded to 2.5 Month[s];25-03-2025")]
        public void LoanPeriodText(string to, int policy, string text)
        {
            Assert.Equal(text, CModule.getLoanPeriod(d("10-01-2025"), d(to), policy));
        }

        // 10000 over tiers {rate %, from, to}: each tier charged for its part of the term; the
        // third compounds every compoundAfter periods after its end, or from the start when it
        // starts at 0 (months) / 1 (days).
        [Theory]
        [InlineData(2, 0, 2, 12, 6, 200)]
        [InlineData(2, 0, 5, 12, 6, 600)]
        [InlineData(2, 0, 8, 12, 6, 1150)]
        [InlineData(2, 0, 14, 12, 6, 2428)]
        [InlineData(2, 0, 8, 3, 0, 1685.44)]
        [InlineData(1, 30, 0, 30, 91, 98.63)]
        [InlineData(1, 60, 0, 30, 91, 246.58)]
        [InlineData(1, 100, 0, 30, 91, 460.27)]
        [InlineData(1, 100, 0, 30, 1, 673.25)]
        public void TieredAndCompoundedInterest(int policy, int days, float months, int compoundAfter, float tier3From, double interest)
        {
            float[,] rates = policy == 1
                ? new float[,] { { 12, 1, 30 }, { 18, 31, 90 }, { 24, tier3From, 365 } }
                : new float[,] { { 12, 0, 3 }, { 18, 3, 6 }, { 24, tier3From, 12 } };
            Assert.Equal(interest, Math.Round(CModule.getInterest(rates, 10000, days, months, compoundAfter, policy, 365), 2));
        }

        // The one rate of the tier the term falls in ({rate %, daily rate, -, up to}), never below
        // the rate applied at the last repayment.
        [Theory]
        [InlineData(2, 0, 200, 12)]
        [InlineData(5, 0, 750, 18)]
        [InlineData(2, 18, 300, 18)]
        [InlineData(13, 0, 0, 0)]
        public void OneRateOfTheTier(float months, float prevRate, double interest, float rate)
        {
            float[,] rates = { { 12, 20, 0, 3 }, { 18, 30, 0, 6 }, { 24, 36, 0, 12 }, { 0, 0, 0, 0 }, { 0, 0, 0, 0 } };
            Assert.Equal(interest, Math.Round(CModule.getInterest2(true, rates, 10000, 0, months, 0, 2, 365, prevRate), 2));
            Assert.Equal(rate, CModule.getInterestApplied(rates, 0, months, prevRate));
            Assert.Equal(-1000, CModule.getInterest2(true, new float[3, 4], 10000, 0, months, 0, 2, 365, prevRate));
        }
    }
}

/*
 * Checks three CModule helpers against fixed inputs: the date-and-time id, the two date-text
 * reversers and the Ref# format check.
 */
using System;
using Xunit;

namespace ValsaTor.Tests
{
    public class CModuleTests
    {
        [Fact]
        public void DateTimeIdIsDaysSince2011AndMinuteOfDay()
        {
            DateTime now = DateTime.Now;
            string id = CModule.dateTimeId();
            // Days are counted from 2010-12-31, so 2011-01-01 counts as 1. If the count is 5574,
            // the id must be 8 characters long: the count and then four more.
            int days = (now - new DateTime(2010, 12, 31)).Days;
            Assert.StartsWith(days.ToString(), id);
            Assert.Equal(days.ToString().Length + 4, id.Length);
        }

        [Fact]
        public void DateTextIsTurnedAroundKeepingItsSeparator()
        {
            Assert.Equal("2026-04-05", CModule.yyyymmdd("05-04-2026"));
            // A two-digit year is expected to become 20yy. A text with no separator gives an empty
            // string.
            Assert.Equal("2026/04/05", CModule.yyyymmdd("05/04/26"));
            Assert.Equal("", CModule.yyyymmdd("2026"));
            Assert.Equal("05-04-2026", CModule.ddmmyyyy("05-04-26"));
            Assert.Equal("05/04/2026", CModule.ddmmyyyy("05/04/2026"));
        }

        [Fact]
        public void RefNoMustBeLettersThenDigits()
        {
            Assert.Equal("Y", CModule.checkRefNoFormat("A100"));
            Assert.Equal("Y", CModule.checkRefNoFormat("100"));
            Assert.NotEqual("Y", CModule.checkRefNoFormat("A100B"));
            Assert.NotEqual("Y", CModule.checkRefNoFormat("ABC"));
        }
    }
}

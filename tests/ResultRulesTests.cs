/*
 * Checks clsCommonFn.sbMakeResult on the sample results. The constructor reloads the databases
 * because xUnit builds a new instance for each test.
 */
using System;
using CommonDA;
using Xunit;

namespace DALVERIO.Tests
{
    /// <summary>
    /// The rules of clsCommonFn that every send rests on, on the sample results of reception
    /// 20261210-10001.
    /// </summary>
    public class ResultRulesTests
    {
        static readonly string NL = Environment.NewLine;

        public ResultRulesTests()
        {
            MainWindow.Reset();
        }

        [Fact]
        public void SbMakeResult_SumsSubCodesOnlyWhenAskedAndWrapsAtTheWidth()
        {
            Assert.Equal("WBC 6.5", clsCommonFn.sbMakeResult("S01", "20261210", "10001", "", "B0002", "00", "1", false, false, 40));
            Assert.Equal("WBC 6.5" + NL + "RBC 4.8", clsCommonFn.sbMakeResult("S01", "20261210", "10001", "", "B0002", "00", "1", true, false, 40));
            // At width 3 each line is cut into pieces of at most three characters: "WBC 6.5" gives
            // "WBC", " 6." and "5".
            Assert.Equal("WBC" + NL + " 6." + NL + "5" + NL + "RBC" + NL + " 4." + NL + "8", clsCommonFn.sbMakeResult("S01", "20261210", "10001", "", "B0002", "00", "1", true, false, 3));
        }

        [Fact]
        public void SbMakeResult_AddsTheRemarkOnlyWhenAsked_AndAnEmptyReportTypeGivesTheRemarkAlone()
        {
            Assert.Equal("", clsCommonFn.sbMakeResult("R01", "20261210", "10001", "", "A0001", "", "1", false, false, 40));
            Assert.Equal("공복 채혈", clsCommonFn.sbMakeResult("R01", "20261210", "10001", "", "A0001", "", "1", false, true, 40));
            // B0002 has no remark in the sample data, so its result is empty, while A0001 gives
            // its remark.
            Assert.Equal("", clsCommonFn.sbMakeResult("", "20261210", "10001", "", "B0002", "00", "", false, true, 40));
            Assert.Equal("공복 채혈", clsCommonFn.sbMakeResult("", "20261210", "10001", "", "A0001", "", "", false, true, 40));
        }
    }
}

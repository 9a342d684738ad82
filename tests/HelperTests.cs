/*
 * Tests helpers that need no database, so unlike the other test classes there is no TestEnv.Init
 * call. It covers CSV export from a grid, the regex matching helpers, small CommonFunc utilities,
 * and BuildSqlTool.ConvertModel filling models from a DataTable.
 */
using LogFactory.Model;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LA_02_10_EnumCls;
using Xunit;

namespace LogFactory.Tests
{
    public class HelperTests
    {
        [Fact]
        public void ExportCSV_VisibleColumnsSeparatorsAndAppendedLines()
        {
            // Without AllowUserToAddRows set to false, the grid's blank new-row line could also be
            // exported.
            var grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add("A", "甲");
            grid.Columns.Add("B", "乙");
            grid.Columns.Add("C", "丙");
            grid.Columns["B"].Visible = false;
            grid.Rows.Add(5, "hidden", null);
            string file = Path.Combine(TestEnv.TempDir(), "out.csv");

            Assert.True(Domain.ExportCSV(grid, file, new[] { "合计,1" }));

            // Each header and cell value is followed by a tab and then a comma. The hidden column
            // B is left out, and the null cell gives an empty field with no tab. The extra lines
            // are appended exactly as given.
            Assert.Equal(new[] { "甲\t,丙\t,", "5\t,,", "合计,1" }, File.ReadAllLines(file));
        }

        [Fact]
        public void MatchUtil_WholeTextOfTheSetAndNeverEmpty()
        {
            // StringMatch needs the whole text to match, so "12a" fails, and an empty text never
            // matches.
            Assert.True(MatchUtil.StringMatch(MyRegex.数字, "0123"));
            Assert.False(MatchUtil.StringMatch(MyRegex.数字, "12a"));
            Assert.False(MatchUtil.StringMatch(MyRegex.中文, ""));
            Assert.True(MatchUtil.StringMatch(MyRegex.IPv4地址, "127.0.0.1"));
            // The last part 1999 is out of range, so this address is rejected.
            Assert.False(MatchUtil.StringMatch(MyRegex.IPv4地址, "10.0.0.1999"));
            Assert.True(MatchUtil.StringMatch(MyRegex.IPv6地址_基本格式, "fe80:0:0:0:0:0:0:1"));
            // The basic IPv6 format needs all eight groups, so the "::" short form is rejected.
            Assert.False(MatchUtil.StringMatch(MyRegex.IPv6地址_基本格式, "fe80::1"));
            Assert.True(MatchUtil.HasMatch(MyRegex.中文, "abc电池"));
            // When nothing matches, GetStrings returns one empty string. An empty pattern returns
            // the whole input.
            Assert.Equal(new[] { "" }, MatchUtil.GetStrings(@"\d+", " "));
            Assert.Equal(new[] { "a1" }, MatchUtil.GetStrings("", "a1"));
            Assert.Equal(new[] { "12", "3" }, MatchUtil.GetStrings(@"\d+", "a12b3"));
        }

        [Fact]
        public void CommonFunc_Rules()
        {
            // ArrayIndexOf returns where the sequence starts. In [1,2,1,3] the 1 at index 0 is
            // followed by 2, so the match is at index 2; when there is no match, or the array is
            // empty, the result is -1.
            Assert.Equal(2, CommonFunc.ArrayIndexOf(new[] { 1, 2, 1, 3 }, new[] { 1, 3 }));
            Assert.Equal(-1, CommonFunc.ArrayIndexOf(new[] { 1, 2, 1 }, new[] { 1, 3 }));
            Assert.Equal(-1, CommonFunc.ArrayIndexOf(new int[0], new[] { 1 }));

            // Both values are parsed into arr even when the check fails. Equal limits are
            // accepted, and text that is not a number fails with a non-empty message.
            Assert.False(CommonFunc.CheckLowUp("5", "3", out string msg, out int[] arr));
            Assert.Equal("上限值必须大于下限值", msg);
            Assert.Equal(new[] { 5, 3 }, arr);
            Assert.True(CommonFunc.CheckLowUp("3", "3", out msg, out arr));
            Assert.False(CommonFunc.CheckLowUp("x", "3", out msg, out arr));
            Assert.NotEqual("", msg);

            var source = new byte[] { 1, 2 };
            var copy = CommonFunc.DeepCopy(source);
            Assert.NotSame(source, copy);
            Assert.Equal(source, copy);

            int a = 1, b = 2;
            CommonFunc.Exchange(ref a, ref b);
            Assert.Equal(new[] { 2, 1 }, new[] { a, b });
        }

        [Fact]
        public void ConvertModel_SkipsBlankCellsAndConvertsByType()
        {
            var dt = new DataTable();
            dt.Columns.Add("Id", typeof(long));
            dt.Columns.Add("AdjustType", typeof(long));
            dt.Columns.Add("RemoteNumber", typeof(string));
            dt.Columns.Add("IsSuccess", typeof(long));
            dt.Columns.Add("AdjustTime", typeof(string));
            // The whitespace-only text becomes null, the long 6 becomes Adjust_Power, 1 becomes
            // true, and the text time is parsed into a DateTime.
            dt.Rows.Add(4L, 6L, "  ", 1L, "2026-01-02 03:04:05");

            var model = BuildSqlTool.ConvertModel<AdjustResult>(dt).Single();

            Assert.Equal(4, model.Id);
            Assert.Equal(AdjustToolTypeEnum.Adjust_Power, model.AdjustType);
            Assert.Null(model.RemoteNumber);
            Assert.True(model.IsSuccess);
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), model.AdjustTime);
            // A null table gives null rather than an empty list.
            Assert.Null(BuildSqlTool.ConvertModel<AdjustResult>(null));
        }
    }
}

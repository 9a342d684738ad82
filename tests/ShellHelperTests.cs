using System.Collections.Generic;
using Xunit;

namespace LogFactory.Tests
{
    public class ShellHelperTests
    {
        [Fact]
        public void RunCMD_ReturnsOutputAndErrorText()
        {
            string error = ShellHelper.RunCMD(new List<string> { "echo hello-cmd", "ls /no-such-dir-lf" }, out string output);

            Assert.Contains("hello-cmd", output);
            Assert.Contains("no-such-dir-lf", error);
        }
    }
}

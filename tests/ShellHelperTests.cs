/*
 * Checks that ShellHelper.RunCMD runs a list of shell commands, returning standard error as its
 * result and standard output through the out parameter.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xunit;

namespace LogFactory.Tests
{
    public class ShellHelperTests
    {
        [Fact]
        public async Task RunCMD_ReturnsOutputAndErrorText()
        {
            string error = ShellHelper.RunCMD(new List<string> { "echo hello-cmd", "ls /no-such-dir-lf" }, out string output);

            Assert.Contains("hello-cmd", output);
            Assert.Contains("no-such-dir-lf", error);

            // 200000 bytes are written to standard error before a second command; the 30-second
            // race fails the test if RunCMD does not return.
            var run = Task.Run(() => ShellHelper.RunCMD(new List<string> { "head -c 200000 /dev/zero | tr '\\0' e >&2", "echo done" }, out _));
            Assert.Same(run, await Task.WhenAny(run, Task.Delay(TimeSpan.FromSeconds(30))));
            Assert.Equal(200000, (await run).Length);
        }
    }
}

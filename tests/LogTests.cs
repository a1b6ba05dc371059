/*
 * Checks that two Error calls land, in call order, as the last two lines of today's log.
 */
using System;
using System.IO;
using baguacompass.ixtania.vip.Utils;
using Xunit;

namespace baguacompass.ixtania.vip.Tests
{
    public class LogTests
    {
        [Fact]
        public void ErrorAppendsLinesToTheDaysFile()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            Log log = new Log();
            log.Error("first failure", "UI线程全局异常");
            log.Error("second failure", "非UI线程全局异常");
            // Earlier runs the same day leave older lines in the file, so only the final two are
            // checked.
            string[] lines = File.ReadAllLines(file);
            Assert.EndsWith("[UI线程全局异常] first failure", lines[lines.Length - 2]);
            Assert.EndsWith("[非UI线程全局异常] second failure", lines[lines.Length - 1]);
        }
    }
}

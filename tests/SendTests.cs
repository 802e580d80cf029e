/*
 * Runs real submissions through FormMain against the MMS platform service. Each test checks the
 * form's message, the log it writes, and the account balance read before and after the submit.
 * Submit empties the Log folder and opens a new form, so only the log of that single submit can be
 * read back. Balance reads the count for send type 1 (net) or 2 (card) with the fixed test
 * account.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using WinSendMms.cn.evrerel.bririvel.mmsplat;
using Xunit;

namespace WinSendMms.Tests
{
    /// <summary>
    /// Submits through FormMain to the MMS platform stand-in (stubs/MmsPlatform), which the test
    /// command starts with the account of its accounts.txt.
    /// </summary>
    public class SendTests
    {
        const string UserName = "demo";
        const string Password = "123456";
        /// <summary>
        /// The Log folder sits beside the built assembly, and that is where the form's Log_*.txt
        /// files are looked for.
        /// </summary>
        static readonly string LogFolder = Path.Combine(Path.GetDirectoryName(typeof(FormMain).Assembly.Location), "Log");

        static int Balance(int type)
        {
            // Each call makes a new MMS proxy. The success test shows that the returned count
            // drops by one for each number sent.
            return new MMS().GetMMSCount(UserName, Password, type);
        }

        /// <summary>Submits from a new form, with the Log folder emptied first, and returns the form's messages and the log.</summary>
        static string[] Submit(string button, string password, string numbers, out string log)
        {
            if (Directory.Exists(LogFolder))
            {
                // The folder is deleted recursively, so a log from an earlier test is never
                // counted.
                Directory.Delete(LogFolder, true);
            }
            using (var driver = new FormDriver())
            {
                driver.Fill(UserName, password, "测试彩信", numbers);
                driver.Click(button);
                var logs = Directory.Exists(LogFolder) ? Directory.GetFiles(LogFolder, "Log_*.txt") : new string[0];
                // Logs are read as GB2312 so that the Chinese markers match. If there are zero
                // logs, or more than one, the log is null.
                log = logs.Length == 1 ? File.ReadAllText(logs[0], Encoding.GetEncoding("GB2312")) : null;
                return driver.Messages.ToArray();
            }
        }

        [Theory]
        [InlineData("btnNetSend", 1)]
        [InlineData("btnCardSend", 2)]
        public void SubmitSucceedsLogsItsIdAndChargesItsAccount(string button, int type)
        {
            int before = Balance(type);
            string log;

            var messages = Submit(button, Password, "13500000000,13600000000", out log);

            Assert.Equal(new[] { "彩信提交成功!详情请查看日志。" }, messages);
            // The submit ID is the text after the 彩信提交ID: marker, trimmed. An empty capture means
            // no ID was logged.
            string id = Regex.Match(log, "彩信提交ID:(.+)").Groups[1].Value.Trim();
            Assert.NotEqual("", id);
            Assert.Contains("彩信保存成功," + id, log);
            Assert.Contains("彩信发送类型:" + type, log);
            // Two numbers were sent, so the balance of the chosen type falls by exactly two: for
            // example, 100 becomes 98.
            Assert.Equal(before - 2, Balance(type));
        }

        [Fact]
        public void CardSubmitAboveBalanceShowsBothCountsAndChargesNothing()
        {
            int before = Balance(2);
            // This builds one more number than the balance. For example, a balance of 5 gives six
            // copies of the same number, so the card check must refuse the whole batch.
            string numbers = string.Join(",", Enumerable.Repeat("13500000000", before + 1));
            string log;

            var messages = Submit("btnCardSend", Password, numbers, out log);

            Assert.Equal(new[] { "点卡账户余额不足!您的点卡余额为 " + before + " 条，您此次发送量为 " + (before + 1) + " 条" }, messages);
            Assert.Equal(before, Balance(2));
        }

        [Fact]
        public void WrongPasswordStopsAtTheBalance()
        {
            string log;

            var messages = Submit("btnNetSend", "wrong", "13500000000", out log);

            Assert.Equal(new[] { "账户余额获取失败!请稍后重试。" }, messages);
            // No single log file exists, so the failed balance query stops the submit before
            // anything is logged.
            Assert.Null(log);
        }

        [Fact]
        public void RejectedSubmitWritesTheFailureLog()
        {
            int before = Balance(1);
            string log;

            // The platform rejects the five-digit number, and the form reports this and logs the
            // platform's reason.
            var messages = Submit("btnNetSend", Password, "12345", out log);

            Assert.Equal(new[] { "彩信提交失败!失败原因请查看日志。" }, messages);
            Assert.Contains("手机号码有误", log);
            // A rejected submit leaves the net balance unchanged.
            Assert.Equal(before, Balance(1));
        }
    }
}

/*
 * Drives FormMain through FormDriver to check its title and icon, the radio buttons that mask or
 * show the password, and that an empty required field stops both submit buttons with its own
 * message. The assembly attribute turns off parallel test runs, so tests that share the Log folder
 * and account balances run one at a time.
 */
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinSendMms.Tests
{
    public class FormMainTests
    {
        [Fact]
        public void OpensWithTitleAndIcon()
        {
            using (var driver = new FormDriver())
            {
                Assert.Equal("示例科技 - 彩信提交示例程序(C#)", driver.Form.Text);
                Assert.Equal(16, driver.Form.Icon.Width);
            }
        }

        [Fact]
        public void PlainChoiceShowsPasswordAndHiddenChoiceHidesIt()
        {
            using (var driver = new FormDriver())
            {
                var txtPwd = driver.Get<TextBox>("txtPwd");
                driver.Get<RadioButton>("rbPwdPlain").PerformClick();
                // A PasswordChar of '\0' means no masking, so the password shows as typed.
                Assert.Equal('\0', txtPwd.PasswordChar);
                driver.Get<RadioButton>("rbPwdHidden").PerformClick();
                Assert.Equal('*', txtPwd.PasswordChar);
            }
        }

        /// <summary>
        /// Each row fills one more field than the row before it, so the rows show the check order:
        /// user name, password, title, then numbers. An earlier empty field wins even when later
        /// fields are empty too.
        /// </summary>
        [Theory]
        [InlineData("", "", "", "", "请填写用户名。")]
        [InlineData("demo", "", "", "", "请填写密码。")]
        [InlineData("demo", "123456", "", "13500000000", "请填写标题。")]
        [InlineData("demo", "123456", "标题", "", "请填写手机号。")]
        public void EmptyFieldStopsSubmitWithItsMessage(string userName, string password, string title, string numbers, string message)
        {
            // Each case runs once per button, with a new form each time, so both the net and the
            // card submit must check the fields in the same order.
            foreach (var button in new[] { "btnNetSend", "btnCardSend" })
            {
                using (var driver = new FormDriver())
                {
                    driver.Fill(userName, password, title, numbers);
                    driver.Click(button);
                    // A send would show a second message, whatever its outcome.
                    Assert.Equal(new[] { message }, driver.Messages);
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WinSendMms;

namespace WinSendMms.Tests
{
    /// <summary>
    /// Drives FormMain as a user does: fills its text boxes, clicks its buttons, and closes each
    /// message box that it shows, keeping their texts in Messages.
    /// </summary>
    sealed class FormDriver : IDisposable
    {
        public readonly FormMain Form = new FormMain();
        public readonly List<string> Messages = new List<string>();
        readonly Timer closer = new Timer { Interval = 50 };

        public FormDriver()
        {
            closer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList())
                {
                    // Mono's message box keeps its text in this field.
                    Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            closer.Start();
            Form.Show();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Fill(string userName, string password, string title, string numbers)
        {
            Get<TextBox>("txtUserName").Text = userName;
            Get<TextBox>("txtPwd").Text = password;
            Get<TextBox>("txtTitle").Text = title;
            Get<TextBox>("txtUserNumber").Text = numbers;
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        public void Dispose()
        {
            closer.Dispose();
            Form.Dispose();
        }
    }
}

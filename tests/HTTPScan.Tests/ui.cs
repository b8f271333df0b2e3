using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using HTTPScan;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HTTPScan.Tests
{
    /// <summary>
    /// Reaches the forms' private controls and handlers, and answers their modal dialogs from a timer.
    /// </summary>
    static class ui
    {
        public static T get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// Answers every message box with answer (or OK) and records its text; fills FormVermm with
        /// password (and the layout file when one is given) and clicks 确定 once, 取消 after that.
        /// </summary>
        public static List<string> answering(Action act, string answer = "Yes", string password = "123456", string layout = null)
        {
            List<string> messages = new List<string>();
            bool tried = false;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                List<Form> forms = Application.OpenForms.Cast<Form>().ToList();
                Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                FormVermm ver = forms.OfType<FormVermm>().FirstOrDefault();
                if (box != null)
                {
                    messages.Add(get<string>(box, "msgbox_text"));
                    box.Controls.OfType<Button>().First(b => b.Text == answer || b.Text == "OK").PerformClick();
                }
                else if (ver != null && tried)
                {
                    get<Button>(ver, "button2").PerformClick();
                }
                else if (ver != null)
                {
                    tried = true;
                    get<TextBox>(ver, "textBox1").Text = password;
                    get<CheckBox>(ver, "checkBox1").Checked = layout != null;
                    get<TextBox>(ver, "textBox2").Text = layout ?? "";
                    // Clicked after this tick: a wrong password opens a message box, answered by a later tick.
                    ver.BeginInvoke(new Action(get<Button>(ver, "button1").PerformClick));
                }
            };
            timer.Start();
            act();
            timer.Stop();
            timer.Dispose();
            return messages;
        }
    }

    /// <summary>
    /// The image server as the test owns it: a listener on 127.0.0.1 that getpara is pointed at.
    /// </summary>
    class imageserver : IDisposable
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

        public imageserver()
        {
            listener.Start();
            getpara.sserverip = "127.0.0.1";
            getpara.iserverport = ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>What each connection sent, in order.</summary>
        public List<string> received()
        {
            List<string> ls = new List<string>();
            while (listener.Pending())
            {
                using (TcpClient c = listener.AcceptTcpClient())
                {
                    MemoryStream ms = new MemoryStream();
                    c.GetStream().CopyTo(ms);
                    ls.Add(Encoding.UTF8.GetString(ms.ToArray()));
                }
            }
            return ls;
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}

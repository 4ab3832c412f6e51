using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DM2App.Tests
{
    /// <summary>
    /// MainForm with its window procedure reachable: X11 has no system menu and no device
    /// broadcast, so the tests deliver those messages.
    /// </summary>
    class TestMainForm : MainForm
    {
        public void Send(int Msg, IntPtr WParam, IntPtr LParam)
        {
            Message m = Message.Create(Handle, Msg, WParam, LParam);
            WndProc(ref m);
        }
    }

    /// <summary>
    /// Helpers shared by the tests: the parameter file, the mixer stand-in's switches, private
    /// members of the program's forms and answers to its dialogs.
    /// </summary>
    static class TestMixer
    {
        public static string ParameterFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DM2App.xml"); }
        }

        /// <summary>
        /// Reads DM2App.xml again, as the first use in a new process does.
        /// </summary>
        public static AppParameters ReadAppParameters()
        {
            typeof(AppParameters).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            return AppParameters.Instance;
        }

        /// <summary>
        /// Sets the stand-in's switches and builds MainForm as Program does, with DM2App.xml in
        /// place so that no message box stops the test.
        /// </summary>
        public static TestMainForm NewForm(bool Unplugged = false, int NotReadyReads = 0)
        {
            if (!File.Exists(ParameterFile))
                ReadAppParameters().Serialize();
            ReadAppParameters();
            Environment.SetEnvironmentVariable("DM2_STUB_UNPLUGGED", Unplugged ? "1" : "0");
            Environment.SetEnvironmentVariable("DM2_STUB_NOT_READY_READS", NotReadyReads.ToString());
            return new TestMainForm();
        }

        /// <summary>
        /// A Mixer of its own on the stand-in, with the mixer's defaults restored.
        /// </summary>
        public static Mixer OpenMixer(out Hid Device)
        {
            Environment.SetEnvironmentVariable("DM2_STUB_UNPLUGGED", "0");
            Device = new Hid();
            Device.OpenDevice(AppParameters.Instance.UsbParams.VendorId, AppParameters.Instance.UsbParams.ProductId);
            Mixer Mixer = new Mixer(Device);
            Mixer.RestoreSettings();
            return Mixer;
        }

        public static T Get<T>(object Owner, string Name)
        {
            return (T)typeof(MainForm).GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Owner);
        }

        public static object Call(object Owner, string Name, params object[] Arguments)
        {
            return typeof(MainForm).GetMethod(Name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Owner, Arguments);
        }

        /// <summary>
        /// Answers the modal dialogs that open on this thread, one answer each, in turn, until
        /// all are given or the returned timer is disposed.
        /// </summary>
        public static Timer AnswerDialogs(params Action<Form>[] Answers)
        {
            Timer Timer = new Timer { Interval = 100 };
            Form Answered = null;
            int Next = 0;
            Timer.Tick += (sender, e) =>
            {
                foreach (Form Open in Application.OpenForms)
                {
                    if (Open.Modal && Open != Answered)
                    {
                        Answered = Open;
                        if (++Next == Answers.Length)
                            Timer.Dispose();
                        Answers[Next - 1](Open);
                        return;
                    }
                }
            };
            Timer.Start();
            return Timer;
        }

        /// <summary>
        /// Types a file name into a file dialog and accepts it.
        /// </summary>
        public static Action<Form> ChooseFile(string File)
        {
            return Dialog =>
            {
                FindControls<ComboBox>(Dialog).First(Box => Box.DropDownStyle == ComboBoxStyle.DropDown).Text = File;
                ((Button)Dialog.AcceptButton).PerformClick();
            };
        }

        static IEnumerable<T> FindControls<T>(Control Parent) where T : Control
        {
            foreach (Control Child in Parent.Controls)
            {
                if (Child is T Found)
                    yield return Found;
                foreach (T Inner in FindControls<T>(Child))
                    yield return Inner;
            }
        }

        /// <summary>
        /// The text of a Mono message box.
        /// </summary>
        public static string MessageText(Form MessageBox)
        {
            return (string)MessageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MessageBox);
        }

        /// <summary>
        /// Runs the message loop until Done or a few seconds have passed.
        /// </summary>
        public static void PumpUntil(Func<bool> Done)
        {
            Stopwatch Watch = Stopwatch.StartNew();
            while (!Done() && Watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}

using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DM2App.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// The mixer is unplugged, unnoticed, before Mic In gain changes: the write throws in the
        /// control's handler, which Windows Forms hands to Application.OnThreadException, and
        /// Program's handler reports it before the program exits.
        /// </summary>
        [Fact]
        public void UncaughtUIExceptionIsShownAndTheProgramExits()
        {
            MethodInfo Handler = typeof(MainForm).Assembly.GetType("DM2App.Program").GetMethod("UncaughtThreadExceptionHandler", BindingFlags.NonPublic | BindingFlags.Static);
            ThreadExceptionEventHandler Uncaught = (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler), Handler);
            string Caption = null, Shown = null;
            CloseReason? Closed = null;
            TestMixer.OpenMixer(out _);
            TestMainForm Form = TestMixer.NewForm();
            Form.Shown += (sender, e) =>
            {
                Environment.SetEnvironmentVariable("DM2_STUB_UNPLUGGED", "1");
                try
                {
                    TestMixer.Get<NumericUpDown>(Form, "MicInGainNumericUpDown").Value = 12;
                }
                catch (Exception ex)
                {
                    Application.OnThreadException(ex);
                }
            };
            Form.FormClosing += (sender, e) => Closed = Closed ?? e.CloseReason;
            TestMixer.AnswerDialogs(Message =>
            {
                Caption = Message.Text;
                Shown = TestMixer.MessageText(Message);
                Message.Close();
            });
            // Closes the form should the handler leave it open.
            System.Windows.Forms.Timer Stop = new System.Windows.Forms.Timer { Interval = 5000 };
            Stop.Tick += (sender, e) => Form.Close();
            Application.ThreadException += Uncaught;
            try
            {
                Stop.Start();
                Application.Run(Form);
            }
            finally
            {
                Stop.Dispose();
                Application.ThreadException -= Uncaught;
                // Takes the quit message that Application.Exit leaves behind.
                Application.DoEvents();
            }

            Assert.Equal("Uncaught Exception", Caption);
            Assert.StartsWith("Exception: Void SetFeatureReport", Shown);
            Assert.Equal(CloseReason.ApplicationExitCall, Closed);
        }
    }
}

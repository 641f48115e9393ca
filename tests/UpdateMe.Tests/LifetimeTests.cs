/*
 * Checks how the window ends. A window message carrying one command value leaves the window open,
 * and another disposes it. One UMTimer tick always stops the timer, but it ends the program only
 * when neither the menu launch argument nor Global_Class.bTimerFlag is given.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using UpdateMe;
using Xunit;

namespace UpdateMeTests
{
    public class LifetimeTests
    {
        static readonly string[] rows = { "N1|< NEWSFLASH > |Release 9.3||||Out now|" };

        [Fact]
        public void StopCommand_ClosesTheWindow_AndOtherCommandsDoNot()
        {
            Ui.SetEntry(Ui.Site(rows));
            Ui.Run(() =>
            {
                UpdateMe.UpdateMe window = Ui.Start();
                // WndProc is protected, so it is found by reflection and called with a message
                // built for the window's handle; 12345 is expected to be ignored.
                object[] message = { Message.Create(window.Handle, 0x0111, (IntPtr)12345, IntPtr.Zero) };
                MethodInfo wndProc = window.GetType().GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                wndProc.Invoke(window, message);
                Assert.False(window.IsDisposed);

                // The same message with 92782 in WParam is expected to close and dispose the
                // window.
                message[0] = Message.Create(window.Handle, 0x0111, (IntPtr)92782, IntPtr.Zero);
                wndProc.Invoke(window, message);
                Assert.True(window.IsDisposed);
            }, "LaunchUpdateManagerFromMenu");
        }

        /// <summary>Runs the one-minute tick and tells whether it ended the program.</summary>
        static bool TickEndsTheProgram(params string[] args)
        {
            bool bExited = false;
            Ui.Run(() =>
            {
                UpdateMe.UpdateMe window = Ui.Start();
                // ApplicationExitCall as the close reason means the window closed through
                // Application.Exit, not a plain close.
                window.FormClosing += (sender, e) => bExited = e.CloseReason == CloseReason.ApplicationExitCall;
                Ui.Call(window, "UMTimer_tick", null, EventArgs.Empty);
                // The timer is expected to be stopped in every case, whether or not the program
                // ends.
                Assert.False(Ui.Get<Timer>(window, "UMTimer").Enabled);
            }, args);
            return bExited;
        }

        [Fact]
        public void OneMinuteTick_StopsTheTimer_AndEndsTheProgramUnlessStartedFromTheMenuOrFlagged()
        {
            Ui.SetEntry(Ui.Site(rows));
            Assert.True(TickEndsTheProgram());
            Assert.False(TickEndsTheProgram("LaunchUpdateManagerFromMenu"));
            // bTimerFlag is static, so it is reset in finally to keep it from leaking into other
            // tests.
            Global_Class.bTimerFlag = true;
            try
            {
                Assert.False(TickEndsTheProgram());
            }
            finally
            {
                Global_Class.bTimerFlag = false;
            }
        }
    }
}

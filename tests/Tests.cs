/*
 * Drives the Example form without a user: it shows the form, sends two ids by clicking, calls
 * Chirp.Stop, sends again, then pumps messages for two seconds before checking what the form
 * received.
 */
using System;
using System.Windows.Forms;
using ChirpSDK;

static class Tests
{
    static int checks, failed;

    static void Check(string name, bool ok)
    {
        Console.WriteLine((ok ? "ok " : "FAIL ") + name);
        checks++;
        // Counts failures so that Main can return them as the process exit code, where zero means
        // every check passed.
        failed += ok ? 0 : 1;
    }

    static int Main()
    {
        Check("no wave yet", Chirp.GetWaweData_CS() == null);
        var form = new Example();
        // Showing the form raises Load, which calls Chirp.Start with the form's handle.
        form.Show();
        form.IdBox.Text = "42";
        form.SendButton.PerformClick();
        form.IdBox.Text = "abc";
        form.SendButton.PerformClick();
        Chirp.Stop();
        Chirp.Send("gone");
        // TickCount is in milliseconds, and DoEvents lets WndProc process Chirp messages while the
        // loop waits.
        for (int end = Environment.TickCount + 2000; Environment.TickCount < end; )
        {
            Application.DoEvents();
        }
        Check("heard in order", form.Heard.Text == "42\nabc\n" && form.Text == "Sent");
        Check("256 samples", Chirp.GetWaweData_CS().Length == 256);
        Check("stopped", !form.Heard.Text.Contains("gone"));
        Console.WriteLine(checks - failed + " passed, " + failed + " failed");
        return failed;
    }
}

/*
 * A form that sends the text box contents through Chirp and reacts to Chirp's window messages. It
 * passes its window handle to Chirp.Start on load, sets the title to "Sent" on a send-success
 * message, and appends each received id to the label as a new line.
 */
using System.Windows.Forms;
using ChirpSDK;

public class Example : Form
{
    public TextBox IdBox = new TextBox();
    public Button SendButton = new Button { Text = "Send", Top = 30 };
    public Label Heard = new Label { Top = 60, AutoSize = true };

    public Example()
    {
        SendButton.Click += delegate { Chirp.Send(IdBox.Text); };
        Load += delegate { Chirp.Start(Handle); };
        Controls.AddRange(new Control[] { IdBox, SendButton, Heard });
    }

    protected override void WndProc(ref Message m)
    {
        if (m.Msg == Chirp.WM_CHIRP_SENDSUCCESS)
        {
            Text = "Sent";
        }
        if (m.Msg == Chirp.WM_CHIRP_RECVSUCCESS)
        {
            Heard.Text += Chirp.GetDataId(ref m) + "\n";
        }
        base.WndProc(ref m);
    }

    static void Main()
    {
        Application.Run(new Example());
        Chirp.Stop();
    }
}

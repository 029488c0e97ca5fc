/*
 * Builds the about dialog in code: a fixed, centred window with one label for the name, version
 * and credits, and an OK button that closes it.
 */
using System.Reflection;
using System.Windows.Forms;
using livewall.GlobalValues;

namespace livewall
{
    /// <summary>
    /// The program's name, version and credits.
    /// </summary>
    class AboutBox : Form
    {
        public AboutBox()
        {
            Text = Properties.Resources.about;
            Icon = Properties.Resources.mainIcon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(360, 200);

            var label = new Label();
            label.SetBounds(12, 12, 336, 140);
            // The version is read from the running assembly, so it follows the build without
            // changes here.
            label.Text = Globals.AppName + " " + Assembly.GetExecutingAssembly().GetName().Version + "\n\n" + Properties.Resources.credits;
            var ok = new Button();
            ok.SetBounds(273, 165, 75, 25);
            ok.Text = "OK";
            // DialogResult makes a click close the form when it is shown modally, and AcceptButton
            // lets Enter do the same.
            ok.DialogResult = DialogResult.OK;
            AcceptButton = ok;
            Controls.Add(label);
            Controls.Add(ok);
        }
    }
}

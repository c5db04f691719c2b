// Stand-in for the vendor's about box, compiled in where the vendor library is absent: a plain
// modal dialog that shows the program's name and version texts, with an OK button.
using System.Drawing;
using System.Windows.Forms;

namespace DHI.Generic.MikeZero
{
    public class MzAboutCOMClass
    {
        public void ShowDialog(string programName, string version)
        {
            using (Form about = new Form())
            {
                about.Text = "About";
                about.FormBorderStyle = FormBorderStyle.FixedDialog;
                about.StartPosition = FormStartPosition.CenterScreen;
                about.MaximizeBox = false;
                about.MinimizeBox = false;
                about.ClientSize = new Size(320, 110);
                about.Controls.Add(new Label { Name = "lblProgramName", Text = programName, Location = new Point(12, 12), Size = new Size(296, 20) });
                about.Controls.Add(new Label { Name = "lblVersion", Text = version, Location = new Point(12, 38), Size = new Size(296, 20) });
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(233, 75) };
                about.Controls.Add(ok);
                about.AcceptButton = ok;
                about.ShowDialog();
            }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Lets the user tick the Bluetooth sensors to use. OK writes the ticks into the CDefaultBles
    /// and saves it to Bles.xml; Cancel leaves the saved choice as it was.
    /// </summary>
    public class FormBLESelection : Form
    {
        private readonly CDefaultBles bles;
        private readonly CheckedListBox clbSensors;

        public FormBLESelection(CDefaultBles bles)
        {
            this.bles = bles;
            DarkDialog.Setup(this, "Bluetooth sensors", new Size(380, 330), 9.75F, FormStartPosition.CenterScreen);
            TopMost = true;

            Controls.Add(new Label { Text = "Tick the Bluetooth sensors to use:", Location = new Point(12, 10), AutoSize = true });
            clbSensors = new CheckedListBox { Location = new Point(12, 36), Size = new Size(356, 240), CheckOnClick = true, BorderStyle = BorderStyle.FixedSingle, BackColor = Color.FromArgb(32, 43, 56), ForeColor = Color.White };
            foreach (var b in bles.Bles)
                clbSensors.Items.Add(string.IsNullOrEmpty(b.Name) ? b.Id : b.Name + "  (" + b.Id + ")", b.Enabled);
            Controls.Add(clbSensors);

            // OK closes from its handler, once the choice is saved.
            DarkDialog.AddOkCancel(this, DarkDialog.WideButton("OK", new Point(182, 288), DialogResult.None), DarkDialog.WideButton("Cancel", new Point(278, 288), DialogResult.Cancel))
                .Click += btnOk_Click;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < bles.Bles.Count; i++)
                bles.Bles[i].Enabled = clbSensors.GetItemChecked(i);
            try
            {
                CDefaultBles.SaveDefaultBles(bles);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                new MessageInfo("The selection could not be saved: " + ex.Message).ShowDialog(this);
            }
        }
    }
}

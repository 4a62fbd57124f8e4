using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RenroZa
{
    /// <summary>
    /// Report template editor: chooses the HTML template of the PDF report (DefaultTemplateConfig)
    /// and keeps it in PdfTemplate.xml in the program folder.
    /// </summary>
    public class FormPdfTemplate : Form
    {
        private readonly TextBox txtTemplate;

        private static string ConfigFile { get { return Path.Combine(Application.StartupPath, "PdfTemplate.xml"); } }

        public FormPdfTemplate()
        {
            Text = "Report template";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            BackColor = Color.FromArgb(26, 36, 46);
            ForeColor = Color.White;
            Font = new Font("Segoe UI", 9.75F);
            ClientSize = new Size(500, 124);

            Controls.Add(new Label { Text = "Template file (HTML):", Location = new Point(12, 12), AutoSize = true });
            txtTemplate = new TextBox { Location = new Point(12, 38), Size = new Size(380, 24), BorderStyle = BorderStyle.FixedSingle, BackColor = Color.FromArgb(32, 43, 56), ForeColor = Color.White, Text = LoadConfig().DefaultTemplate };
            Controls.Add(txtTemplate);
            AddButton("Browse...", DialogResult.None, 398, 36).Click += btnBrowse_Click;

            // OK closes from its handler, once the choice is saved.
            var btnOk = AddButton("OK", DialogResult.None, 302, 82);
            btnOk.Click += btnOk_Click;
            AcceptButton = btnOk;
            CancelButton = AddButton("Cancel", DialogResult.Cancel, 398, 82);
        }

        private static DefaultTemplateConfig LoadConfig()
        {
            try
            {
                using (var fs = File.OpenRead(ConfigFile))
                    return (DefaultTemplateConfig)new XmlSerializer(typeof(DefaultTemplateConfig)).Deserialize(fs) ?? new DefaultTemplateConfig();
            }
            catch
            {
                return new DefaultTemplateConfig();
            }
        }

        private static void SaveConfig(DefaultTemplateConfig config)
        {
            using (var sw = new StreamWriter(ConfigFile))
                new XmlSerializer(typeof(DefaultTemplateConfig)).Serialize(sw, config);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Filter = "HTML files (*.html;*.htm)|*.html;*.htm|All files (*.*)|*.*", FileName = txtTemplate.Text })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtTemplate.Text = dlg.FileName;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                SaveConfig(new DefaultTemplateConfig { DefaultTemplate = txtTemplate.Text.Trim() });
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                new MessageInfo("The template could not be saved: " + ex.Message).ShowDialog(this);
            }
        }

        private Button AddButton(string text, DialogResult r, int x, int y)
        {
            var b = new Button { Text = text, DialogResult = r, Location = new Point(x, y), Size = new Size(90, 28), FlatStyle = FlatStyle.Flat, BackColor = Color.FromArgb(32, 43, 56), UseVisualStyleBackColor = false };
            b.FlatAppearance.BorderColor = Color.FromArgb(44, 60, 77);
            Controls.Add(b);
            return b;
        }
    }
}

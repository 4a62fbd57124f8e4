/*
 * The constructor loads the config once and fills the text box with its DefaultTemplate. Browse
 * replaces the path with a file chosen in a dialog. OK writes the trimmed text back and closes
 * with OK only if the write succeeds; a failure shows the error and keeps the dialog open. Cancel
 * writes nothing.
 */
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

        /// <summary>
        /// The file sits in the folder of the running executable, so saving needs write access
        /// there.
        /// </summary>
        private static string ConfigFile { get { return Path.Combine(Application.StartupPath, "PdfTemplate.xml"); } }

        public FormPdfTemplate()
        {
            DarkDialog.Setup(this, "Report template", new Size(500, 124), 9.75F);

            Controls.Add(new Label { Text = "Template file (HTML):", Location = new Point(12, 12), AutoSize = true });
            // The file is read only here, once per dialog.
            txtTemplate = new TextBox { Location = new Point(12, 38), Size = new Size(380, 24), BorderStyle = BorderStyle.FixedSingle, BackColor = Color.FromArgb(32, 43, 56), ForeColor = Color.White, Text = LoadConfig().DefaultTemplate };
            Controls.Add(txtTemplate);
            var btnBrowse = DarkDialog.WideButton("Browse...", new Point(398, 36), DialogResult.None, 28);
            btnBrowse.Click += btnBrowse_Click;

            // OK closes from its handler, once the choice is saved.
            Controls.Add(btnBrowse);
            DarkDialog.AddOkCancel(this, DarkDialog.WideButton("OK", new Point(302, 82), DialogResult.None, 28), DarkDialog.WideButton("Cancel", new Point(398, 82), DialogResult.Cancel, 28))
                .Click += btnOk_Click;
        }

        private static DefaultTemplateConfig LoadConfig()
        {
            try
            {
                // Any failure, such as a missing file or bad XML, gives a new default config, so
                // the dialog still opens.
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
            // StreamWriter replaces the whole file, and the serializer rewrites every field of the
            // config.
            using (var sw = new StreamWriter(ConfigFile))
                new XmlSerializer(typeof(DefaultTemplateConfig)).Serialize(sw, config);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The current path is preselected, and the HTML filter comes first.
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
                // Only the trimmed path is stored. Empty text is saved as an empty template path.
                SaveConfig(new DefaultTemplateConfig { DefaultTemplate = txtTemplate.Text.Trim() });
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // DialogResult stays None, so the dialog remains open for another try or Cancel.
                new MessageInfo("The template could not be saved: " + ex.Message).ShowDialog(this);
            }
        }
    }
}

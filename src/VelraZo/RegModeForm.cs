/*
 * Start-mode dialog: RegMode becomes 1 after a config file is imported or 2 for a new
 * registration, then the dialog closes with OK.
 */
using System.ComponentModel;

namespace VelraZo;

public partial class RegModeForm : Form
{
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public long RegMode;
    public RegModeForm()
    {
        InitializeComponent();
    }

    private void RegisterNewBtn_Click(object sender, EventArgs e)
    {
        RegMode = 2; // регистраця с нуля
        DialogResult = DialogResult.OK;
    }

    private void FileKeyBtn_Click(object sender, EventArgs e)
    {
        if (openFileDialog1.ShowDialog() == DialogResult.OK)
        {
            // If the import throws, the exception leaves this handler and RegMode stays -1.
            Program.ImportConfig(openFileDialog1.FileName);
            RegMode = 1;
            DialogResult = DialogResult.OK;
        }
    }

    private void RegModeForm_Load(object sender, EventArgs e)
    {
        RegMode = -1;
    }
}

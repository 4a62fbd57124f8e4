/*
 * Handler signature taking the sender and an ExportTestEventArgs instance.
 */
namespace RenroZa
{
    public delegate void ExportTestEventHandler(object sender, ExportTestEventArgs e);
}

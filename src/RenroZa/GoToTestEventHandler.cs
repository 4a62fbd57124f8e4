/*
 * Handler signature that reuses ExportTestEventArgs rather than a type of its own.
 */
namespace RenroZa
{
    public delegate void GoToTestEventHandler(object sender, ExportTestEventArgs e);
}

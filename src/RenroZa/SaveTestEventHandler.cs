/*
 * Handler signature taking the sender and a SaveTestEventArgs instance.
 */
namespace RenroZa
{
    public delegate void SaveTestEventHandler(object sender, SaveTestEventArgs e);
}

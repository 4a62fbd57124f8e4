namespace RenroZa
{
    /// <summary>
    /// Modal information box with one OK button: MessageI styled as information.
    /// </summary>
    public class MessageInfo : MessageI
    {
        public MessageInfo(string text)
        {
            SetTitle(true, "Info");
            SetLabel(text);
        }
    }
}

/*
 * A menu item that switches its description between its normal text and a confirmation prompt, so
 * a caller can ask for a second selection before acting.
 */
namespace EUPMenu
{
    using RAGENativeUI.Elements;

    internal class EUPMenuConfirmItem : UIMenuItem
    {
        /// <summary>
        /// This overload leaves DescriptionMessage null, so ResetConfirmation sets Description to
        /// null.
        /// </summary>
        public EUPMenuConfirmItem(string text, string confirmMessage) : base(text)
        {
            ConfirmMessage = confirmMessage;
        }

        public EUPMenuConfirmItem(string text, string description, string confirmMessage) : base(text, description)
        {
            DescriptionMessage = description;
            ConfirmMessage = confirmMessage;
        }

        public void ResetConfirmation()
        {
            Description = DescriptionMessage;
            IsConfirming = false;
        }

        public void SetConfirmation()
        {
            Description = ConfirmMessage;
            IsConfirming = true;
        }

        /// <summary>
        /// Callers check this flag to tell a first selection from a confirming one.
        /// </summary>
        public bool IsConfirming { get; set; }

        public string DescriptionMessage { get; private set; }
        public string ConfirmMessage { get; private set; }
    }
}

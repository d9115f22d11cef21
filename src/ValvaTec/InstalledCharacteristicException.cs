using System;

namespace ValvaTec
{
    /// <summary>
    /// Thrown when the installed characteristic cannot be calculated; the message is shown to the user.
    /// </summary>
    public class InstalledCharacteristicException : Exception
    {
        /// <summary>
        /// An exception with the message to show.
        /// </summary>
        public InstalledCharacteristicException(string message)
            : base(message)
        {
        }
    }
}

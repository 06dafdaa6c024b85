/*
 * Messenger payload that names a navigation or settings event, with optional text.
 */
using System;

namespace CertifSpec.MessageInfrastructure
{
    class SimpleMessage
    {
        public enum MessageType
        {
            SwitchToMain,
            SettingsChanged
        }

        /// <summary>
        /// The default type is SwitchToMain, and the constructor chain sets Message to an empty
        /// string rather than null.
        /// </summary>
        public SimpleMessage() : this(MessageType.SwitchToMain) { }

        public SimpleMessage(MessageType type) : this(type, string.Empty) { }

        public SimpleMessage(MessageType type, string message)
        {
            Type = type;
            Message = message;
        }

        public MessageType Type { get; set; }

        public string Message { get; set; }
    }
}

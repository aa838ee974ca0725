/*
 * A serializable copy of a message for one recipient, with its sender, content, attachment link,
 * and read and sent flags.
 */
namespace Model
{
    using System;

    [Serializable]
    public class MessageReceiverInfo
    {
        public Guid ID { get; set; }

        public string Sender { get; set; }

        public string Receiver { get; set; }

        public DateTime CreateTime { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public string FileUrl { get; set; }

        /// <summary>
        /// This is the Guid of the related sent message; MessageSendInfo records carry a Guid ID.
        /// </summary>
        public Guid MessageSendID { get; set; }

        /// <summary>
        /// Both flags are false on a new instance until they are set.
        /// </summary>
        public bool IsRead { get; set; }

        public bool IsSend { get; set; }
    }
}

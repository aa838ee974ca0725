/*
 * A serializable record of a sent message, with its sender, receiver, creation time, title, body
 * and attachment link, identified by a Guid.
 */
namespace Model
{
    using System;

    [Serializable]
    public class MessageSendInfo
    {
        public Guid ID { get; set; }

        public string Sender { get; set; }

        /// <summary>
        /// This type has no read or sent flags, unlike MessageReceiverInfo.
        /// </summary>
        public string Receiver { get; set; }

        public DateTime CreateTime { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public string FileUrl { get; set; }
    }
}

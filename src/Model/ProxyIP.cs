/*
 * A proxy address with a Time value, a Status flag and the moment it was last updated.
 */
using System;

namespace Model
{
    public class ProxyIP
    {
        public Guid Id { get; set; }

        public string Ip { get; set; }

        public int Time { get; set; }

        public bool Status { get; set; }

        public DateTime UpdateTime { get; set; }
    }
}

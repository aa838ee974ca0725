/*
 * One rank reading of a tracked top entry (Top3), as the home panel's rank worker posts it.
 */
using System;

namespace Model.Client
{
    public class Top3Record
    {
        public Guid Id { get; set; }
        public int Top3Id { get; set; }
        public int Rank { get; set; }
    }
}

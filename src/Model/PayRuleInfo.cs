/*
 * One payment tier, covering a Min to Max integer range with its Rate.
 */
namespace Model
{
    public class PayRuleInfo
    {
        public int Min { get; set; }

        public int Max { get; set; }

        /// <summary>
        /// Rate is a double, so it can be fractional.
        /// </summary>
        public double Rate { get; set; }
    }
}

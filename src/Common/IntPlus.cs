/*
 * Lenient number parsing: text that is no whole number gives 0.
 */
namespace Common
{
    public class IntPlus
    {
        public static int Parse(string input)
        {
            int result;
            return int.TryParse((input ?? "").Trim(), out result) ? result : 0;
        }
    }
}

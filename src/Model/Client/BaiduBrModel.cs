/*
 * Holds one site weight, which stays at -1 until a value is set.
 */
namespace Model.Client
{
    public class BaiduBrModel
    {
        public BaiduBrModel()
        {
            Br = -1;           
        }

        public int Br { get; set; }
    }
}

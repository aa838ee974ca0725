// Stand-in for the obfuscator's string table. UcKeywordsDig.Layout.cs, UcKeywordsManage.RankAll.cs
// and UcKeywordsManage.Layout.cs read their captions, messages, control names and grid field names
// from it by number, and the encoded table itself is not in the repository. It decodes nothing:
// every number gives the empty string. The readable pieces of those classes set the texts and field
// names that their own code uses. It is compiled into the client's assembly.
namespace SEO
{
    internal static class StringTable
    {
        public static string Get(int id)
        {
            return string.Empty;
        }
    }
}

namespace GCoNsOLAk2s3AY1tWn
{
    internal static class jbTNbQGscnZc7nJeCX
    {
        public static string c1YiJd2ig4s(int id)
        {
            return string.Empty;
        }
    }
}

// Stand-in for the PreviewLabs PlayerPrefs asset: prefs held in memory.
using System.Collections.Generic;

namespace PreviewLabs
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static void DeleteAll() => prefs.Clear();
    }
}

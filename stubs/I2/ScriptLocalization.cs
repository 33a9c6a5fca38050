// Stand-in for the I2 Localization plug-in: the terms come from the game's terms file, Resources/I2Languages.txt
// ("term=text" a line); a term that the file lacks gives the term itself.
using System;
using System.Collections.Generic;
using System.IO;

namespace I2.Loc
{
    public static class ScriptLocalization
    {
        static Dictionary<string, string> _terms;

        public static string Get(string term, bool fixForRTL = false)
        {
            if (_terms == null)
            {
                _terms = new Dictionary<string, string>();
                foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "I2Languages.txt")))
                {
                    int split = line.IndexOf('=');
                    if (split > 0)
                        _terms[line.Substring(0, split)] = line.Substring(split + 1);
                }
            }
            string text;
            return _terms.TryGetValue(term, out text) ? text : term;
        }

        // Puts each parameter's value where the text says {key}.
        public static string GetWithPara(string term, Dictionary<string, string> parameters, bool fixForRTL = false)
        {
            string text = Get(term, fixForRTL);
            foreach (KeyValuePair<string, string> para in parameters)
                text = text.Replace("{" + para.Key + "}", para.Value);
            return text;
        }
    }
}

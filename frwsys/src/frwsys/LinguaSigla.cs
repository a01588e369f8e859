using System;

namespace frwsys
{
    public static class LinguaSigla
    {
        /// <summary>
        /// The short code of a language, the last part of the name of its resources.
        /// </summary>
        public static string GetSigla(Lingua lingua)
        {
            switch (lingua)
            {
                case Lingua.ITALIANO:
                    return "IT";
                default:
                    throw new ArgumentOutOfRangeException(nameof(lingua));
            }
        }
    }
}

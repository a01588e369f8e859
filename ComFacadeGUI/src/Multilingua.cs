/*
 * Looks up strings by id from embedded resource sets, one set per language, and keeps each
 * ResourceManager in a static dictionary keyed by resource base name. Lookups fall back to Italian
 * when the requested language returns nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Reflection;
using frwsys;

namespace ComFacadeGUI
{
    public class Multilingua
    {

        /// <summary>
        /// Keyed by the base name from GetChiave, so each language builds its ResourceManager only
        /// once.
        /// </summary>
        private static Dictionary<string, ResourceManager> mDictionaryResourceManager = new Dictionary<string, ResourceManager>();

        public static string GetRisorsa(string id)
        {
            return GetRisorsa(id, Lingua.ITALIANO);
        }

        public static string GetRisorsa(string id, Lingua lingua)
        {
            string risorsa = string.Empty;

            // Null or empty ids return an empty string without touching any resource.
            if (String.IsNullOrEmpty(id)) return string.Empty;

            //Applico semplicemente la gestione attuale
            //con l'aggiunta di un dictionary per velocizzare l'accesso.

            //Vedo se in dizionario c'è già l'istanza.
            string chiaveDizionario = GetChiave(lingua);
            ResourceManager resMan = null;
            if (!mDictionaryResourceManager.ContainsKey(chiaveDizionario))
            {
                resMan = new ResourceManager(chiaveDizionario,typeof(Multilingua).Assembly);
                mDictionaryResourceManager.Add(chiaveDizionario, resMan);
            }
            else
            {
                resMan = mDictionaryResourceManager[chiaveDizionario];
            }

            //recupero la risorsa
            risorsa = resMan.GetString(id);

            //se non ho nulla ripiego sulla lingua di default...
            if (String.IsNullOrEmpty(risorsa) && lingua != Lingua.ITALIANO)
                risorsa = GetRisorsa(id, Lingua.ITALIANO);

            // The Italian fallback recurses only one level, because the Italian call never falls
            // back again. A missing Italian entry returns null or empty.
            return risorsa;
        }


        private static string GetChiave(Lingua lingua)
        {
            return "ComFacadeGui.MultilinguaFrw.Risorse." + LinguaSigla.GetSigla(lingua);
        }
    }
}

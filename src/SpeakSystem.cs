/*
 * Reports whether an id is marked visited in PlayerPrefs under speak_visit_<id>. A missing key
 * reads as 0, and any value other than 1 also counts as not visited.
 */
using UnityEngine;

namespace Howin
{
    public class SpeakSystem
    {
        static SpeakSystem s_instance;
        public static SpeakSystem instance
        {
            get
            {
                if (s_instance == null) s_instance = new SpeakSystem();
                return s_instance;
            }
        }

        public bool isVisit(int id)
        {
            return PlayerPrefs.GetInt("speak_visit_" + id, 0) == 1;
        }
    }
}

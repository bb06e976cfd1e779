/*
 * Path prefixes for battle audio (normal attack, skill, kills) and for the soul and sound folders,
 * nested in the shared ResourcePath class.
 */
using UnityEngine;

public static partial class ResourcePath {

    public class Music
    {
        public static string normalAttack_PrePath = "Music/Battle/normalAttack";
        public static string skill_PrePath = "Music/Battle/skill";
        public static string kills_PrePath = "Music/Battle/kills";

		public static string soul_PrePath = "Music/Soul";
        public static string sound_PrePath = "Music/Sound";
    }

}

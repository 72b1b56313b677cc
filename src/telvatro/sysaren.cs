/*
 * Holds string constants that other code can reference by name instead of repeating literals,
 * grouped by prefix into achievement identifiers, leaderboard identifiers and a single package
 * name. The class has no state and no methods, so nothing needs calling in any order; each value
 * is a compile-time constant.
 */
namespace telvatro 
{
	/// <summary>
	/// Because every member is const, its value is copied into each calling assembly at compile
	/// time, so a changed value reaches other assemblies only after they are rebuilt.
	/// </summary>
	public static class sysaren 
	{
		/// <summary>
		/// Members are not sorted by prefix or name, so find them by searching rather than by
		/// position; each name must stay unique, as C# rejects duplicate members in one class.
		/// </summary>
		public const string achievement_cowgirl = "<ACHIEVEMENT_COWGIRL_ID>";
		public const string achievement_macaw = "<ACHIEVEMENT_MACAW_ID>";
		public const string achievement_goldfinch = "<ACHIEVEMENT_GOLDFINCH_ID>";
		public const string achievement_cow_boy = "<ACHIEVEMENT_COW_BOY_ID>";
		public const string achievement_gold_eagle = "<ACHIEVEMENT_GOLD_EAGLE_ID>";
		public const string leaderboard_land = "<LEADERBOARD_LAND_ID>";
		public const string leaderboard_china = "<LEADERBOARD_CHINA_ID>";
		public const string achievement_white_bat = "<ACHIEVEMENT_WHITE_BAT_ID>";
		public const string achievement_500m = "<ACHIEVEMENT_500M_ID>";
		public const string achievement_seagull = "<ACHIEVEMENT_SEAGULL_ID>";
		public const string leaderboard_sea = "<LEADERBOARD_SEA_ID>";
		public const string achievement_200m = "<ACHIEVEMENT_200M_ID>";
		public const string achievement_chinese_girl = "<ACHIEVEMENT_CHINESE_GIRL_ID>";
		public const string achievement_chinese_boy = "<ACHIEVEMENT_CHINESE_BOY_ID>";
		public const string achievement_albatross = "<ACHIEVEMENT_ALBATROSS_ID>";
		public const string achievement_bboy = "<ACHIEVEMENT_BBOY_ID>";
		public const string achievement_cafechoo = "<ACHIEVEMENT_CAFECHOO_ID>";
		public const string achievement_owl = "<ACHIEVEMENT_OWL_ID>";
		public const string achievement_kingfisher = "<ACHIEVEMENT_KINGFISHER_ID>";
		/// <summary>
		/// The only member without an achievement_ or leaderboard_ prefix, and its value is a
		/// dotted name, unlike the others.
		/// </summary>
		public const string package_name = "com.telvatro.odyssey";
		public const string leaderboard_desert = "<LEADERBOARD_DESERT_ID>";
		public const string achievement_hiphop_boy = "<ACHIEVEMENT_HIPHOP_BOY_ID>";
		/// <summary>
		/// One set of leaderboards is named by place or theme (land, sea, desert, china, music);
		/// the other is named by a distance with a _skill suffix (50m, 100m, 200m, 500m).
		/// </summary>
		public const string leaderboard_50m_skill = "<LEADERBOARD_50M_SKILL_ID>";
		public const string achievement_hiphop_girl = "<ACHIEVEMENT_HIPHOP_GIRL_ID>";
		public const string achievement_humming_bird = "<ACHIEVEMENT_HUMMING_BIRD_ID>";
		/// <summary>
		/// Distance achievements run 10m, 25m, 50m, 100m, 200m, 500m and 1000m, while the _skill
		/// leaderboards cover only 50m through 500m.
		/// </summary>
		public const string achievement_10m = "<ACHIEVEMENT_10M_ID>";
		public const string achievement_bat = "<ACHIEVEMENT_BAT_ID>";
		public const string leaderboard_500m_skill = "<LEADERBOARD_500M_SKILL_ID>";
		public const string leaderboard_music = "<LEADERBOARD_MUSIC_ID>";
		public const string achievement_cockatiel = "<ACHIEVEMENT_COCKATIEL_ID>";
		public const string leaderboard_100m_skill = "<LEADERBOARD_100M_SKILL_ID>";
		public const string achievement_25m = "<ACHIEVEMENT_25M_ID>";
		public const string leaderboard_200m_skill = "<LEADERBOARD_200M_SKILL_ID>";
		public const string achievement_50m = "<ACHIEVEMENT_50M_ID>";
		public const string achievement_dragon = "<ACHIEVEMENT_DRAGON_ID>";
		public const string achievement_1000m = "<ACHIEVEMENT_1000M_ID>";
		public const string achievement_eagle = "<ACHIEVEMENT_EAGLE_ID>";
		public const string achievement_100m = "<ACHIEVEMENT_100M_ID>";
		public const string achievement_parrot = "<ACHIEVEMENT_PARROT_ID>";
	}
}

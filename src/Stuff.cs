/// <summary>
/// The game's shared state, read and written by the scripts of every scene.
/// </summary>
public static class Stuff
{
	// The house ad is up after boot until one of its buttons clears this.
	public static bool just_booted_up = true;
	public static bool level_goal;
	public static bool kb_hit;
	public static bool exit;
	public static bool MOGA_connected;
	public static bool ad_showing;

	public static int lives;
	public static int gold_deposited;
	public static int activated_amnt;

	// Saved positions of the on-screen controls.
	public static float custom_fire_x, custom_fire_y;
	public static float custom_jump_x, custom_jump_y;
	public static float custom_left_x, custom_left_y;
	public static float custom_right_x, custom_right_y;
	public static float custom_pause_x, custom_pause_y;
	public static float custom_select_x, custom_select_y;
	public static float custom_zoom_x, custom_zoom_y;

	public static float volume_fx;
	public static float volume_music;

	public static string lastlevel;
	public static string network_on;
	public static string deviceID;
	public static string easysavePasswd = "placeholder";

	// level_B [0] is 1 once the bonus-coin offer is taken.
	public static int[] level_B = new int[1];
	public static float[] best_times = new float[1];
	// Slot 0 of weapon_id and bonus_items holds the device ID when they are saved.
	public static string[] weapon_id = new string[10];
	public static string[] new_weapon_id = new string[10];
	public static string[] bonus_items = new string[4];
	public static string[] new_bonus_items = new string[3];
	public static string[] weapon_id_UNITED = new string[15];
}

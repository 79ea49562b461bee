/*
 * Runs the command-line example's arguments through Program.Setup and Program.Run, then checks
 * what Host recorded (log, drawn, scene) along with object texts and Stuff fields. Host, Stuff and
 * Program.gui are static and shared, so parallel test runs are switched off. Each test starts with
 * Run, which puts Stuff back to its boot values and rebuilds the scene, and can then go on with
 * More in the same scene. Every script is added to GUI_buttons, and each wait or input argument
 * advances the clock one 20 ms frame at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each job run through the example's scene, as a user runs it from the command line.
public class Jobs
{
	// Stuff as the game starts, put back before each test.
	static readonly Dictionary<FieldInfo, object> boot = typeof(Stuff).GetFields ().ToDictionary (f => f, f => Copy (f.GetValue (null)));

	/// <summary>
	/// Arrays are cloned so that a test writing, say, Stuff.level_B[0]=1 changes its own copy and
	/// not the boot snapshot; the clone is shallow, and non-array values are returned as they are.
	/// </summary>
	static object Copy (object value) { return value is Array ? ((Array)value).Clone () : value; }

	static void Run (params string[] args)
	{
		// Copying again here keeps the snapshot untouched for the next test, because Set writes
		// into the live array in place.
		foreach (var field in boot) field.Key.SetValue (null, Copy (field.Value));
		// Setup calls Host.Reset, so every test starts at time 0 with an empty log and no
		// coroutines left over from the previous test.
		Program.Setup ();
		More (args);
	}

	static void More (params string[] args)
	{
		// Unlike Main, nothing here catches or prints, so an error from Program.Run fails the test
		// directly.
		foreach (var arg in args) Program.Run (arg);
	}

	/// <summary>
	/// Find returns only active objects still in the scene, so asking for a destroyed or
	/// switched-off name throws on the guiText access.
	/// </summary>
	static string Text (string name) { return GameObject.Find (name).guiText.text; }
	/// <summary>
	/// AddScript puts every script on GUI_buttons, so this finds it there; a script that was never
	/// added gives null.
	/// </summary>
	static T Script<T> () where T : Component { return (T)Program.gui.GetComponent (typeof(T)); }

	/// <summary>
	/// Split on spaces, this adds the four scripts in this order; each one's Awake runs as it is
	/// added, and Start runs in the first frame.
	/// </summary>
	const string Prompt = "menubuttons_js exit_checker_script exit_confirm_script hardware_buttons_backexit";

	[Fact]
	public void HouseAdClickShowsMenuAndOpensStore ()
	{
		// wait=0.02 is exactly one frame: end is 0 + 20, and the loop stops once time reaches 20.
		// Nothing is drawn because menubuttons_js read just_booted_up as true in Awake.
		Run ("button_click_housead", "menubuttons_js", "menubuttons_js.scene_names=Levels", "wait=0.02");
		Assert.Empty (Host.drawn);
		// send delivers OnClick to every component on GUI_buttons and then runs one frame, whose
		// OnGUI draws the menu again; Frame clears drawn first, so only that frame's buttons are
		// listed.
		More ("send=OnClick");
		Assert.False (Stuff.just_booted_up);
		Assert.Null (GameObject.Find ("ad_panel"));
		Assert.Equal (new[] { "button \"Levels\"" }, Host.drawn);
		Assert.Equal (new[] { "Track event HouseAd:ES2", "OpenURL https://play.google.com/store/apps/details?id=com.sylevik.enemystrike2" }, Host.log);
	}

	[Fact]
	public void HouseAdCloseShowsMenuOnly ()
	{
		Run ("button_close_housead", "menubuttons_js", "menubuttons_js.scene_names=Levels", "send=OnClick");
		Assert.False (Stuff.just_booted_up);
		Assert.Null (GameObject.Find ("ad_panel"));
		Assert.Equal (new[] { "button \"Levels\"" }, Host.drawn);
		Assert.Empty (Host.log);
	}

	[Fact]
	public void MenuButtonLoadsItsScene ()
	{
		// GUI.Button is true only for the label equal to Host.clicked, so only Options fires.
		Run ("Stuff.just_booted_up=false", "menubuttons_js", "menubuttons_js.scene_names=Levels,Options", "click=Options");
		Assert.Equal (new[] { "LoadLevel Options" }, Host.log);
	}

	[Fact]
	public void ExitYesSavesUnbindsAndQuits ()
	{
		// Escape takes one frame and the click on Yes another; the saving shows only in the frame
		// after that.
		Run ((Prompt + " Stuff.deviceID=phone1 key=Escape click=Yes").Split (' '));
		Assert.Equal ("Saving...", Script<exit_confirm_script> ().boxtext);
		Assert.False (Script<menubuttons_js> ().enabled);
		Assert.Equal (0.25f, GameObject.Find ("Plane").renderer.material.color.r);
		Assert.Empty (Host.log);
		// A coroutine resumes only when its since is earlier than the current time, so anything
		// yielded during the click frame waits at least until this frame.
		More ("wait=0.02");
		Assert.Equal ("phone1", Stuff.weapon_id [0]);
		Assert.Equal ("phone1", Stuff.bonus_items [0]);
		Assert.Equal (new[] {
			"EasySave saved fsj2hkj34 encrypted to saves/fsj2hkj34", "EasySave saved gfdgjkl90fd encrypted to saves/gfdgjkl90fd",
			"EasySave saved nw4rdyrt75r4 encrypted to saves/nw4rdyrt75r4", "EasySave saved zfdgjkl9022 encrypted to saves/zfdgjkl9022",
			"GoogleIAB service unbound", "Quit" }, Host.log);
		// The file holds the IV followed by AES ciphertext, so the device ID must not appear in
		// plain text.
		Assert.DoesNotContain ("phone1", File.ReadAllText ("saves/fsj2hkj34"));
	}

	[Theory]
	[InlineData (false, "click=No", false)]
	[InlineData (true, "click=No\n(B)", false)]
	[InlineData (true, "key=JoystickButton1", false)]
	[InlineData (true, "key=JoystickButton6", true)]
	[InlineData (false, "key=JoystickButton0", true)]
	public void ExitPromptAnswers (bool gamepad, string answer, bool promptStays)
	{
		// A bool joined to a string gives "True" or "False", which Set turns back into a bool
		// through Convert.ChangeType.
		Run ((Prompt + " Stuff.MOGA_connected=" + gamepad + " key=Escape wait=0.02").Split (' '));
		Assert.Contains (gamepad ? "button \"Yes\n(A)\"" : "button \"Yes\"", Host.drawn);
		// After Run the clock is at 40; the answer frame takes it to 60, and wait=0.06 ends at
		// 120, which is three more frames.
		More (answer, "wait=0.06");
		Assert.Equal (promptStays, Stuff.exit);
		Assert.Equal (!promptStays, Script<menubuttons_js> ().enabled);
		Assert.Equal (answer == "key=JoystickButton6", Host.log.Contains ("Quit"));
	}

	[Fact]
	public void MenuKeysLoadScenes ()
	{
		Run ("hardware_buttons_menu", "hardware_buttons_menu.start_button=Levels", "key=Menu", "key=Return");
		Assert.Equal (new[] { "LoadLevel Menu", "LoadLevel Levels" }, Host.log);
	}

	[Fact]
	public void EarnOfferAsksForPointsAndSavesTheAward ()
	{
		Run ("earn_gui", "hardware_buttons_earn", "click=Play New Game");
		Assert.Equal ("Please wait\nContacting server...", Text ("Text_status"));
		// The offer flag is already set in the click frame itself, before any wait.
		Assert.Equal (1, Stuff.level_B [0]);
		Assert.Equal (new[] { "TapjoyAndroid awarded 800 points, balance 800" }, Host.log.Take (1));
		More ("wait=2.9");
		Assert.Empty (Host.drawn);
		Assert.Equal (0, Stuff.gold_deposited);
		Assert.Equal ("EasySave saved tyr5gvbweq encrypted to saves/tyr5gvbweq", Host.log.Last ());
		Assert.NotEmpty (Text ("Text_status"));
		// The count stays at 2 (the award and the save), so neither the wait nor Escape adds an
		// entry.
		More ("wait=0.2", "key=Escape");
		Assert.Empty (Text ("Text_status"));
		Assert.Equal (2, Host.log.Count);
	}

	[Fact]
	public void EarnOfferWithoutNetworkSetsNothing ()
	{
		// network_on is a string, so this value is stored as given.
		Run ("Stuff.network_on=NotReachable", "earn_gui", "click=Play New Game", "wait=0.1");
		Assert.Equal ("Error:\nNo Internet", Text ("Text_status"));
		Assert.Equal (0, Stuff.level_B [0]);
		Assert.Empty (Host.log);
		Assert.Equal (new[] { "button \"Play New Game\"", "button \"No Thanks\"" }, Host.drawn);
	}

	[Theory]
	[InlineData ("level08", "LoadLevel LoadLevel")]
	[InlineData ("B_level04", "LoadLevel LoadLevel2")]
	[InlineData ("B_level06", "LoadLevel LoadLevel2")]
	[InlineData ("survival03", "LoadLevel LoadSurvival")]
	[InlineData ("level01", null)]
	public void NoThanksRoutesByLastLevel (string lastlevel, string loaded)
	{
		Run ("Stuff.lastlevel=" + lastlevel, "earn_gui", "click=No Thanks");
		// level01 expects no entry at all.
		Assert.Equal (loaded == null ? new string[0] : new[] { loaded }, Host.log);
	}

	[Fact]
	public void EarnKeysWorkUntilTheOfferIsTaken ()
	{
		// The indexed form goes through Set's array branch: index 0, with "1" converted to the
		// array's int element type.
		Run ("hardware_buttons_earn", "hardware_buttons_earn.back_level=Levels", "key=Escape", "Stuff.level_B[0]=1", "key=Escape");
		Assert.Equal (new[] { "LoadLevel Levels" }, Host.log);
	}

	[Theory]
	[InlineData ("customize_position_fire", "fire")]
	[InlineData ("customize_position_jump", "jump")]
	[InlineData ("customize_position_left", "left")]
	[InlineData ("customize_position_right", "right")]
	[InlineData ("customize_position_pause", "pause")]
	[InlineData ("customize_position_zoom", "zoom")]
	[InlineData ("customize_position_select", "select")]
	public void ControlMovesToSavedPositionInAwake (string script, string control)
	{
		// Set writes these static fields before the script exists, so its Awake can read them.
		Run ("Stuff.custom_" + control + "_x=0.25", "Stuff.custom_" + control + "_y=0.75");
		// Vector3 is a struct: position is read as a copy and must be written back, or z stays 0.
		var z = Program.gui.transform.position;
		z.z = 3;
		Program.gui.transform.position = z;
		// AddComponent runs Awake at once, so no frame is needed before the check.
		More (script);
		var p = Program.gui.transform.position;
		Assert.Equal ((0.25f, 0.75f, 3f), (p.x, p.y, p.z));
	}

	[Theory]
	[InlineData ("customize_position_ammo_type", 0.499f, 0.4f)]
	[InlineData ("customize_position_ammo_amount", 0.502f, 0.385f)]
	public void AmmoLabelsFollowSelectInStart (string script, float x, float y)
	{
		// The script is added before the select position is set, so the expected offsets only hold
		// if the position is read in Start during the first frame and not in Awake.
		Run (script, "Stuff.custom_select_x=0.5", "Stuff.custom_select_y=0.4", "wait=0.02");
		var p = Program.gui.transform.position;
		// The last argument compares to five decimal places.
		Assert.Equal (x, p.x, 5);
		Assert.Equal (y, p.y, 5);
	}

	[Theory]
	[InlineData ("Stuff.level_goal=true")]
	[InlineData ("Stuff.lives=-1")]
	public void MobileSetupGoesWhenGoalOrLivesEnd (string condition)
	{
		// Five frames pass with neither condition set, so GUI_buttons should still be present.
		Run ("destroy_mobilesetup", "wait=0.1");
		Assert.Contains (Program.gui, Host.scene);
		// Destroy only queues the object; Frame removes it from the scene at the end of the frame.
		More (condition, "wait=0.02");
		Assert.DoesNotContain (Program.gui, Host.scene);
	}

	[Fact]
	public void GoalTextGoesAfterFiveSeconds ()
	{
		// 4.9 s takes the clock to 4900 ms, and the extra 0.2 s takes it to 5100, so a five-second
		// wait must run out between the two checks.
		Run ("delete_TextGoal", "wait=4.9");
		Assert.Contains (Program.gui, Host.scene);
		More ("wait=0.2");
		Assert.DoesNotContain (Program.gui, Host.scene);
	}

	[Fact]
	public void CleanUpDestroysBothAndStartsWhenAbsent ()
	{
		// The second copy of the script is added once both objects may already be gone, and it
		// gets a frame of its own.
		Run ("destroy_clean_script", "wait=0.02", "destroy_clean_script", "wait=0.02");
		Assert.Null (GameObject.Find ("KillerBean"));
		Assert.Null (GameObject.Find ("mobile_setup"));
	}

	[Fact]
	public void GenericKeysLoadTheirScenes ()
	{
		// After ad_showing is set, the last Escape must add nothing; only three entries are
		// expected.
		Run ("hardware_buttons", "hardware_buttons.back_level=Levels", "hardware_buttons.select_button=Shop", "key=Escape", "key=Pause", "key=Menu",
			"Stuff.ad_showing=true", "key=Escape");
		Assert.Equal (new[] { "LoadLevel Levels", "LoadLevel Shop", "LoadLevel Menu" }, Host.log);
	}

	[Theory]
	[InlineData ("hardware_buttons_post", "key=Escape", "LoadLevel Menu")]
	[InlineData ("hardware_buttons_post", "key=Menu", "LoadLevel Menu")]
	[InlineData ("hardware_buttons_post", "key=JoystickButton0", "LoadLevel Menu")]
	[InlineData ("hardware_buttons_post", "key=JoystickButton3", "LoadLevel Menu")]
	[InlineData ("hardware_buttons_post", "key=Return", "LoadLevel Menu")]
	[InlineData ("hardware_buttons_post", "key=Pause", "LoadLevel Menu")]
	[InlineData ("hardware_buttons_weaponstore", "key=Escape", "LoadLevel Menu")]
	[InlineData ("hardware_buttons_levelstats", "key=JoystickButton3", "LoadLevel post_screen_level05")]
	[InlineData ("hardware_buttons_gameover", "key=JoystickButton7", "LoadLevel level05")]
	public void ScreenKeyLoads (string script, string key, string loaded)
	{
		// Each case is a single frame with one key down and must load exactly one scene.
		Run ("Stuff.lastlevel=level05", script, key);
		Assert.Equal (new[] { loaded }, Host.log);
	}

	[Fact]
	public void BackOnExitScreenOpensPrompt ()
	{
		Run ("hardware_buttons_backexit", "key=Escape");
		Assert.True (Stuff.exit);
	}

	[Fact]
	public void LevelStatsFallsBackToPostScreen ()
	{
		Run ("Stuff.lastlevel=B_level01", "hardware_buttons_levelstats", "key=Escape");
		Assert.Equal (new[] { "LoadLevel post_screen" }, Host.log);
	}

	[Fact]
	public void GameOverMenuReplacesSkillSlotsOnly ()
	{
		// Each indexed argument writes one slot of a different Stuff array before F4 is pressed.
		Run ("hardware_buttons_gameover", "Stuff.activated_amnt=3", "Stuff.weapon_id[0]=skill", "Stuff.weapon_id[9]=skill", "Stuff.weapon_id[2]=gun",
			"Stuff.bonus_items[3]=skill", "Stuff.weapon_id_UNITED[14]=skill", "Stuff.new_bonus_items[1]=skill", "Stuff.new_bonus_items[2]=skill", "key=F4");
		Assert.Equal (0, Stuff.activated_amnt);
		Assert.Equal (new[] { "skill", "gun" }, new[] { Stuff.weapon_id [0], Stuff.weapon_id [2] });
		Assert.DoesNotContain ("skill", new[] { Stuff.weapon_id [9], Stuff.bonus_items [3], Stuff.weapon_id_UNITED [14], Stuff.new_bonus_items [1], Stuff.new_bonus_items [2] });
		Assert.Equal (new[] { "LoadLevel Menu" }, Host.log);
	}

	[Fact]
	public void OptionsWriteVolumesBeforeLeaving ()
	{
		Run ("hardware_buttons_options", "hardware_buttons_options.select_button=Levels", "Stuff.volume_fx=0.3", "Stuff.volume_music=0.5", "key=JoystickButton6");
		// The order shows both volumes are written before the scene loads.
		Assert.Equal (new[] { "PlayerPrefs volume_fx = 0.3", "PlayerPrefs volume_music = 0.5", "LoadLevel Levels" }, Host.log);
	}

	[Theory]
	[InlineData ("B_level08", 0, false, "These bad beans")]
	[InlineData ("B_level01", 1, false, "Now that's my idea")]
	[InlineData ("B_level03", 2, false, "Wow!!")]
	[InlineData ("B_level03", 2, true, "What goes up")]
	[InlineData ("B_level03", 3, false, "")]
	[InlineData ("level01", 0, false, "")]
	public void QuipFollowsLevelAndLives (string lastlevel, int lives, bool hit, string start)
	{
		// The second check also makes sure an expected empty start means the text is fully empty.
		Run ("Stuff.lastlevel=" + lastlevel, "Stuff.lives=" + lives, "Stuff.kb_hit=" + hit, "dialogue_selector", "wait=0.02");
		Assert.StartsWith (start, Text ("GUI_buttons"));
		Assert.Equal (start == "", Text ("GUI_buttons") == "");
	}

	[Fact]
	public void SurvivalQuipIsOneOfFive ()
	{
		Run ("Stuff.lastlevel=survival02", "dialogue_selector", "wait=0.02");
		// The choice is random, so the test only checks its range and that some text was set.
		Assert.Contains (Script<dialogue_selector> ().select, new[] { 0, 1, 2, 3, 4 });
		Assert.NotEmpty (Text ("GUI_buttons"));
	}

	[Theory]
	[InlineData ("Stuff.best_times[0]=0", "Like on Facebook\nfor 200 Coins!")]
	[InlineData ("Stuff.best_times[0]=20", "")]
	[InlineData ("Stuff.MOGA_connected=true", "")]
	public void FacebookText (string setting, string text)
	{
		Run (setting, "facebook_button_text", "wait=0.02");
		Assert.Equal (text, Text ("GUI_buttons"));
	}

	[Fact]
	public void InfoNoteIsSet ()
	{
		// One frame lets Start run and set the note.
		Run ("info_description_script", "wait=0.02");
		Assert.StartsWith ("If your weapons are missing after updating", Text ("GUI_buttons"));
	}
}

// The scene table: stands in for the Unity scenes, which are not in the source. For each scene, the objects
// that carry scripts: the main script on the object "Main", then the named objects the code looks up.
// Classes are found by name in the Game assembly, so a scene whose classes are not written yet is reported
// ("<Scene>: not in the build (missing CXxx)") and built empty instead of failing the build.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	// scene: object=class ... (shared/GAPS.md section 2)
	static readonly string[] Table =
	{
		"Title01: Main=CTitle VerChk=CVerChk SEPlayer=CSEPlayer",
		"Town01: Main=CTown SEPlayer=CSEPlayer Script_EzyStatus=CEzyStatus Script_Trophy=CTrophy HelpScript=CHelp",
		"Guild01: Main=CGuild Script_EzyStatus=CEzyStatus Script_Itiran=CItiran HelpScript=CHelp SEPlayer=CSEPlayer",
		"Sakaba01: Main=CSakaba Script_EzyStatus=CEzyStatus Script_Itiran=CItiran Script_Sozai=CSozai Script_Rank=CRank"
			+ " Script_SujiBan=CSujiBan ScriptItemStatus=CStatusItem HelpScript=CHelp SEPlayer=CSEPlayer",
		"Bukiya01: Main=CBukiya Script_Itiran=CItiran Script_Sozai=CSozai Script_EzyStatus=CEzyStatus"
			+ " ScriptItemStatus=CStatusItem HelpScript=CHelp SEPlayer=CSEPlayer Script_BukiHojo=CBukiHojo",
		"Jiin01: Main=CJiin Script_Itiran=CItiran Script_SujiBan=CSujiBan Script_EzyStatus=CEzyStatus HelpScript=CHelp SEPlayer=CSEPlayer",
		"Yadoya01: Main=CYadoya Script_EzyStatus=CEzyStatus HelpScript=CHelp SEPlayer=CSEPlayer Script_LevelUp=CLevelUp"
			+ " Script_LevelUpDensho=CLevelUpDensho",
		"MatiHazure01: Main=CMatihazure Script_EzyStatus=CEzyStatus Script_Itiran=CItiran HelpScript=CHelp SEPlayer=CSEPlayer",
		"Dungeon: Main=CDungeon Script_Assist1=CDungeon1 Script_Assist2=CDungeon2 Script_Assist3=CDungeon3"
			+ " Script_EzyStatus=CEzyStatus Script_Zenmetu=CZenmetu HelpScript=CHelp SEPlayer=CSEPlayer Script_DropWater=CDropWater",
		"Battle01: Main=CBattle Script_Assist1=CBattle1 Script_EzyStatus=CEzyStatus Script_Itiran=CItiran"
			+ " ScriptItemStatus=CStatusItem Script_SoseiRate=CStatus2 Script_Zenmetu=CZenmetu HelpScript=CHelp SEPlayer=CSEPlayer",
		"Treasure: Main=CTreasure Script_Assist=CTreasure1 Script_TreSE=CTreSE Script_Zenmetu=CZenmetu"
			+ " Script_EzyStatus=CEzyStatus HelpScript=CHelp SEPlayer=CSEPlayer",
		"Camp: Main=CCamp Script_Assist=CCamp1 Script_Sagasu=CSagasu Script_Rank=CRank Script_Itiran=CItiran"
			+ " Script_Sozai=CSozai Script_EzyStatus=CEzyStatus HelpScript=CHelp SEPlayer=CSEPlayer",
		"PcStatus01: Main=CStatus Script_Assist=CStatus2 ScriptItemStatus=CStatusItem Script_Itiran=CItiran"
			+ " HelpScript=CHelp SEPlayer=CSEPlayer Script_Magic=CMagic Script_SP=CSP",
		"Config: Main=CConfig HelpScript=CHelp SEPlayer=CSEPlayer",
		"Library: Main=CLibrary Script_Assist=CLibrary2 Script_Itiran=CItiran Script_Trophy=CTrophy HelpScript=CHelp SEPlayer=CSEPlayer",
		"AutoMapping: Main=CAutoMapping",
		"Ending: Main=CEnding",
		"CheckIt: Main=CheckIt",
	};

	// scene -> (object, class) pairs in table order
	static readonly Dictionary<string, List<KeyValuePair<string, string>>> scenes = Parse();

	static Dictionary<string, List<KeyValuePair<string, string>>> Parse()
	{
		Dictionary<string, List<KeyValuePair<string, string>>> d = new Dictionary<string, List<KeyValuePair<string, string>>>();
		foreach (string row in Table)
		{
			int colon = row.IndexOf(':');
			d[row.Substring(0, colon)] = row.Substring(colon + 1).Split(' ', StringSplitOptions.RemoveEmptyEntries)
				.Select(p => p.Split('='))
				.Select(p => new KeyValuePair<string, string>(p[0], p[1]))
				.ToList();
		}
		return d;
	}

	// The scene names of the table.
	public static IEnumerable<string> Names { get { return scenes.Keys; } }

	// The (object, class) pairs of a scene, or null for an unknown scene.
	public static IReadOnlyList<KeyValuePair<string, string>> Objects(string scene)
	{
		List<KeyValuePair<string, string>> list;
		return scenes.TryGetValue(scene, out list) ? list : null;
	}

	// The classes of a scene that the Game assembly does not hold (yet).
	public static List<string> Missing(string scene)
	{
		return Objects(scene).Select(p => p.Value).Distinct().Where(c => ScriptType(c) == null).ToList();
	}

	// A script class of the Game assembly by name, or null.
	public static Type ScriptType(string className)
	{
		Assembly game = Game();
		Type t = game?.GetType(className, false);
		return t != null && typeof(MonoBehaviour).IsAssignableFrom(t) ? t : null;
	}

	static Assembly game;
	static bool gameLooked;
	static Assembly Game()
	{
		if (!gameLooked)
		{
			gameLooked = true;
			game = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "Game");
			if (game == null)
			{
				try { game = Assembly.Load(new AssemblyName("Game")); }
				catch (Exception) { game = null; }
			}
		}
		return game;
	}

	// The stand-in's scene loader: the builder of a scene, or null for a scene the table does not know.
	// A scene with missing classes is logged and left empty.
	public static Action Builder(string scene)
	{
		IReadOnlyList<KeyValuePair<string, string>> objects = Objects(scene);
		if (objects == null) return null;
		return () =>
		{
			List<string> missing = Missing(scene);
			if (missing.Count > 0)
			{
				Stage.Log(scene + ": not in the build (missing " + string.Join(", ", missing) + ")");
				return;
			}
			foreach (KeyValuePair<string, string> p in objects) Stage.AddScript(p.Key, ScriptType(p.Value));
		};
	}

	// Hooks the table into the stand-in (so Application.LoadLevel finds the scenes) and builds the scene now.
	// False for a scene the table does not know.
	public static bool Load(string scene)
	{
		Stage.SceneLoader = Builder;
		return Stage.Load(scene);
	}
}

// The start: plays the engine's part for the game's main path. Each scene is built in code as
// the Unity scene would hold it (only the objects that the scripts look up or are given), the
// clicks go through the camera, and each scene is printed as it loads.
using System;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Console.WriteLine("== scene Boot");
		new GameObject("GameConfigs").AddComponent<GameConfigs>();
		WaitFor("Menu");

		MainCamera();
		Menu menu = new GameObject("Menu").AddComponent<Menu>();
		menu.title = new GameObject("title");
		menu.settingsbtn = new GameObject("settingsbtn");
		menu.store = new GameObject("storebtn");
		menu.playbtn = Button<Onbtnclick>("playbtn", Vector3.zero);
		Engine.Run(2);
		Click(menu.playbtn);
		WaitFor("Sharkselection");

		MainCamera();
		SelectShark select = new GameObject("SelectShark").AddComponent<SelectShark>();
		select.sharks = new GameObject("sharks");
		GameObject shark1 = Button<Onbtnclick>("shark1", Vector3.zero);
		shark1.transform.parent = select.sharks.transform;
		for (int i = 2; i <= 5; i++)
			new GameObject("shark" + i).transform.parent = select.sharks.transform;
		Engine.Step();
		Click(shark1);
		WaitFor("LevelSelectionMain");

		MainCamera();
		LeveSelection grid = new GameObject("LevelSelection").AddComponent<LeveSelection>();
		grid.Levels = new GameObject[50];
		grid.LevelLocked = new GameObject[50];
		grid.LevelGroups = new GameObject[6];
		grid.LevelGroups[5] = new GameObject("LevelGroups");
		for (int g = 0; g < 5; g++)
		{
			grid.LevelGroups[g] = new GameObject("Group" + (g + 1));
			grid.LevelGroups[g].transform.parent = grid.LevelGroups[5].transform;
			grid.LevelGroups[g].transform.localPosition = new Vector3(20 * g, 0, 0);
		}
		for (int i = 0; i < 50; i++)
		{
			Vector3 place = grid.LevelGroups[i / 10].transform.position + new Vector3(i % 5 * 2 - 4, 1 - i % 10 / 5 * 2, 0);
			grid.Levels[i] = Button<LevelSelectionClickEvent>("Level" + (i + 1), place);
			grid.LevelLocked[i] = new GameObject("Lock" + (i + 1));
			grid.Levels[i].transform.parent = grid.LevelGroups[i / 10].transform;
			grid.LevelLocked[i].transform.parent = grid.LevelGroups[i / 10].transform;
		}
		grid.Buttons = new[] { Button<LevelSelectionClickEvent>("FwdButton", new Vector3(6, -4, 0)), Button<LevelSelectionClickEvent>("BwdButton", new Vector3(-6, -4, 0)) };
		Engine.Step();
		Click(grid.Levels[0]);
		WaitFor("LoadingScene");
		Console.WriteLine("level " + StaticVariables._levelSelected + ", scene " + StaticVariables._loadScene);
	}

	static void MainCamera()
	{
		GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 0, -10);
	}

	/// <summary>A clickable object: a box collider and the script that handles the click.</summary>
	static GameObject Button<T>(string name, Vector3 position) where T : MonoBehaviour, new()
	{
		GameObject button = new GameObject(name);
		button.transform.position = position;
		button.AddComponent<BoxCollider>();
		button.AddComponent<T>();
		return button;
	}

	/// <summary>Presses and releases the left button over the object, through the main camera.</summary>
	static void Click(GameObject target)
	{
		Console.WriteLine("-- click " + target.name);
		Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);
		Input.SetMouseButton(0, true);
		Engine.Step();
		Input.SetMouseButton(0, false);
		Engine.Step();
	}

	static void WaitFor(string level)
	{
		for (int frame = 0; Application.loadedLevelName != level; frame++)
		{
			if (frame > 500)
				throw new InvalidOperationException(level + " did not load");
			Engine.Step();
		}
		Console.WriteLine("== scene " + level);
	}
}

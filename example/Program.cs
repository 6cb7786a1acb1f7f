// The host's part, as Unity would play it: builds the scene that a scene file would hold, runs the
// engine's loop and takes typed commands, one a line, from standard input until it ends.
using System;
using System.Globalization;
using UnityEngine;

// The pilot's script: each frame, the left mouse button may fire the flown ship's group 0.
public class Pilot : MonoBehaviour
{
	void Update()
	{
		((JRTSUnitWeaponControl)Program.Flown(typeof(JRTSUnitWeaponControl))).FighterFireControl();
	}
}

public static class Program
{
	// A camera behind and above the ships, the HUD's textures, the prefabs and two ships, in fighter
	// mode, flying the first ship. Returns the ships.
	public static GameObject[] BuildScene()
	{
		Scene.Clear();
		GameObject camera = new GameObject("Camera");
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 10, -40);
		Scene.Add(camera);
		JRTSManager_Image images = new GameObject("Images").AddComponent<JRTSManager_Image>();
		images.progressBarFull = new Texture2D(16, 16) { name = "progressBarFull" };
		images.progressBarEmpty = new Texture2D(16, 16) { name = "progressBarEmpty" };
		Scene.Add(images.gameObject);

		// Prefabs are assets: they stay outside the scene.
		GameObject shot = new GameObject("Shot");
		shot.AddComponent<Rigidbody>();
		Transform laser = Weapon("Laser", shot), missile = Weapon("Missile", shot);
		GameObject[] ships = { Ship("Fighter", new Vector3(0, 0, 0), laser, missile), Ship("Cruiser", new Vector3(20, 0, 10), laser, missile) };
		Scene.Add(new GameObject("Pilot").AddComponent<Pilot>().gameObject);
		JRTSGame.controltype = "fighter";
		JRTSGame.currentship = ((JRTSUnitInfo)ships[0].GetComponent(typeof(JRTSUnitInfo))).unittag_name;
		return ships;
	}

	static Transform Weapon(string name, GameObject shot)
	{
		GameObject weapon = new GameObject(name);
		weapon.AddComponent<JRTSUnitWeaponInfo>().weaponname = name;
		weapon.AddComponent<JRTSWeaponFireProjectile>().prefabprojectile = shot.transform;
		return weapon.transform;
	}

	static GameObject Ship(string name, Vector3 position, Transform laser, Transform missile)
	{
		GameObject ship = new GameObject(name);
		ship.transform.position = position;
		ship.AddComponent<Rigidbody>();
		ship.AddComponent<JRTSUnitInfo>().unitname = name;
		ship.AddComponent<JRTSSpaceshipUnitControl>();
		JRTSUnitWeaponSlot empty = Slot(ship, 2, null, new Vector3(0, 1, -1));
		ship.AddComponent<JRTSUnitWeaponControl>().slots = new JRTSUnitWeaponSlot[] {
			Slot(ship, 0, laser, new Vector3(-2, 0, 1)), Slot(ship, 1, missile, new Vector3(2, 0, 1)), empty };
		ship.AddComponent<JRTSSpaceshipUnitHUD>().weappos = new Vector2(0, 140);
		ship.AddComponent<JRTSSpaceshipUnitHUDIcon>();
		ship.AddComponent<JRTSUnitHull>();
		ship.AddComponent<RTSUnitShield>();
		ship.AddComponent<JRTSUnitSkins>().skinmats = new JRTSObjectMats[] { new JRTSObjectMats() };
		empty.socket.gameObject.AddComponent<JRTSTurretMount>();
		Scene.Add(ship);
		return ship;
	}

	// A socket child of the ship at offset from it, and a slot on it.
	static JRTSUnitWeaponSlot Slot(GameObject ship, int group, Transform weapon, Vector3 offset)
	{
		GameObject socket = new GameObject("Socket" + group);
		socket.transform.position = ship.transform.position + offset;
		socket.transform.parent = ship.transform;
		return new JRTSUnitWeaponSlot { assignslot = group, weapmount = weapon, socket = socket.transform };
	}

	public static GameObject Unit(string tag)
	{
		foreach (GameObject gameObject in Scene.objects)
		{
			JRTSUnitInfo info = (JRTSUnitInfo)gameObject.GetComponent(typeof(JRTSUnitInfo));
			if (info != null && info.unittag_name == tag) return gameObject;
		}
		return null;
	}

	public static Component Flown(Type type)
	{
		return Unit(JRTSGame.currentship).GetComponent(type);
	}

	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float value = 0;
		bool number = words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		JRTSSpaceshipUnitControl control = (JRTSSpaceshipUnitControl)Flown(typeof(JRTSSpaceshipUnitControl));
		string verb = words.Length > 0 ? words[0] : "";
		if (verb == "Thrust" && number) control.Thrust(value);
		else if (verb == "Turn" && number) control.Turn(value);
		else if (verb == "ThrustControl" && number) control.ThrustControl(value);
		else if (verb == "RotateControl" && number) control.RotateControl(value);
		else if (verb == "FireAssign" && number) ((JRTSUnitWeaponControl)Flown(typeof(JRTSUnitWeaponControl))).FireAssign(value);
		else if (verb == "click" && words.Length == 1) Input.PressMouseButton(0);
		else if (verb == "run" && number) Run((int)value);
		else if (verb == "gui" && words.Length == 1) Scene.GUIPass();
		else if (verb == "mode" && words.Length == 2 && (words[1] == "fighter" || words[1] == "commander")) JRTSGame.controltype = words[1];
		else if (verb == "ship" && words.Length == 2 && Unit(words[1]) != null) JRTSGame.currentship = words[1];
		else Console.WriteLine("not a command: " + line);
	}

	// n frames, then a line per unit and one per shot in flight.
	static void Run(int frames)
	{
		for (int i = 0; i < frames; i++) Scene.Frame();
		foreach (GameObject gameObject in Scene.objects)
		{
			JRTSUnitInfo info = (JRTSUnitInfo)gameObject.GetComponent(typeof(JRTSUnitInfo));
			Rigidbody body = gameObject.rigidbody;
			if (info != null)
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} at {1} speed {2:0.00} drag {3} angular drag {4}",
					info.unittag_name, gameObject.transform.position, body.velocity.magnitude, body.drag, body.angularDrag));
			else if (body != null && gameObject.active)
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "shot at {0} speed {1:0.00}", gameObject.transform.position, body.velocity.magnitude));
		}
	}

	public static void Main()
	{
		BuildScene();
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
	}
}

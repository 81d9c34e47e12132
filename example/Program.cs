// Does Unity's part: builds the scene, starts its scripts, plays a frame per input line and prints its state.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
public static class Program {
	/// <summary>
	/// Reads input lines until input ends or a script calls Application.Quit, and prints one state
	/// line for each line read.
	/// </summary>
	public static void Main() {
		Load();
		for (string line; !Application.quitting && (line = Console.ReadLine()) != null;) Console.WriteLine(Frame(line));
	}
	/// <summary>
	/// Clears GameObject.all first, so a reload replaces the old scene instead of adding to it. It
	/// resets levelToLoad so that Frame does not load again, and it sends Start only after every
	/// object exists, so any script that looks up another object by name in Start can find it.
	/// </summary>
	public static void Load() {
		GameObject.all.Clear();
		Application.levelToLoad = -1;
		var train = Child("Train", null, Vector3.up);
		train.AddComponent<Rigidbody>();
		train.AddComponent<Train_Move_Script>().Flag = true;
		var car = new GameObject("FlatCar");
		car.AddComponent<HingeJoint>();
		car.AddComponent<FlatCar_HingeJoint_Break_Script>();
		// The one SpringJoint is both a component of the car and the script's joint field.
		car.AddComponent<FlatCar_SpringJoint_Break_Script>().joint = car.AddComponent<SpringJoint>();
		car.AddComponent<BoxCollider>();
		car.AddComponent<FlatCar_Buffer_Move_Script>();
		Child("Buffer", car, new Vector3(0, 0, -0.14f));
		new GameObject("Buffer_Base");
		var rig = new GameObject("CameraRig");
		rig.AddComponent<Camera_Horizontal_Script>().Target_Transform = train.transform;
		var pitch = Child("CameraPitch", rig, new Vector3());
		pitch.AddComponent<Camera_Vertical_Script>();
		Child("Camera", pitch, new Vector3(0, 0, -10)).AddComponent<Camera_Distance>();
		var orbit = new GameObject("OrbitCamera");
		orbit.transform.localRotation = Quaternion.Euler(30, 0, 0);
		orbit.AddComponent<MouseOrbit>().target = train.transform;
		new GameObject("Solnce");
		new GameObject("BuferFonari");
		var menu = new GameObject("Menu").AddComponent<GuiControl>();
		menu.playGameRect = new Rect(20, 40, 200, 30);
		menu.SolnceRect = new Rect(20, 80, 200, 30);
		menu.optionsRect = new Rect(20, 120, 200, 30);
		menu.quitRect = new Rect(20, 160, 200, 30);
		Send("Start");
	}
	/// <summary>
	/// A null parent leaves the object at the root, so its local position is also its world
	/// position.
	/// </summary>
	static GameObject Child(string name, GameObject parent, Vector3 at) {
		var child = new GameObject(name);
		child.transform.parent = parent?.transform;
		child.transform.localPosition = at;
		return child;
	}
	/// <summary>
	/// The component list is copied first, so a script that adds or removes components during the
	/// call cannot disturb the loop. GetMethod finds only public methods, and scripts without the
	/// named method are skipped.
	/// </summary>
	static void Send(string message, params object[] args) {
		foreach (var script in GameObject.all.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
			script.GetType().GetMethod(message)?.Invoke(script, args);
	}
	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);
	/// <summary>
	/// Items are separated by ';'. "name=value" sets an axis, "click x y" sets the GUI click, "tilt
	/// a" sets the car's roll and keeps its yaw, and "hit v" makes a collision with Buffer_Base
	/// moving at v along z. Any other item counts as held, e.g. "mouse 1". Input is cleared at the
	/// start, so nothing carries over to the next frame.
	/// </summary>
	public static string Frame(string line) {
		Input.axes.Clear(); Input.held.Clear(); GUI.drawn.Clear(); GUI.click = null;
		var car = GameObject.Find("FlatCar").transform;
		Collision hit = null;
		foreach (var item in line.Split(';', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries)) {
			var words = item.Split(' ');
			var axis = item.Split('=');
			if (axis.Length > 1) Input.axes[axis[0]] = Number(axis[1]);
			else if (words[0] == "click") GUI.click = new(Number(words[1]), Number(words[2]));
			else if (words[0] == "tilt") car.localRotation = Quaternion.Euler(0, car.localEulerAngles.y, Number(words[1]));
			else if (words[0] == "hit") hit = new Collision { gameObject = GameObject.Find("Buffer_Base"), relativeVelocity = new Vector3(0, 0, Number(words[1])) };
			else Input.held.Add(item);
		}
		// Without a hit, OnCollisionExit is sent on every frame.
		if (hit != null) Send("OnCollisionStay", hit);
		else Send("OnCollisionExit");
		foreach (var message in new[] { "FixedUpdate", "Update", "LateUpdate", "OnGUI" }) Send(message);
		// Lists only the joints still attached, so a removed joint drops out of the output.
		var joints = string.Join(" ", car.gameObject.components.OfType<Joint>().Select(j => j.GetType().Name));
		var state = $"wheel {GameObject.Find("Train").transform.rigidbody.angularVelocity} | joints {joints} | buffer {car.Find("Buffer").localPosition.z:F3} | camera {GameObject.Find("Camera").transform.position} | orbit {GameObject.Find("OrbitCamera").transform.position} | sun {GameObject.Find("Solnce").active} | gui {string.Join(", ", GUI.drawn)}";
		// The state is built before any reload, so it shows the frame that asked for the level,
		// and the level number follows on a second line.
		var level = Application.levelToLoad;
		if (level < 0) return state;
		Load();
		return state + $"\nlevel {level} loaded";
	}
}

// The start: plays the host's part (Unity's scene and player). It builds what the scene would hold,
// with its fields set as the scene sets them, then runs six seconds of frames and a game over.
using System;
using UnityEngine;

Screen.width = 1920;
Screen.height = 1080;

new GameObject().AddComponent<Camera>().transform.position = new Vector3(0f , 3f , -10f);
new GameObject().AddComponent<MasterCenter_IOS>();

Enemy[] cars = { Car() , Car() };
GameElement[] pool = { cars[0] , cars[1] , Power() };
LevelManager level = new GameObject().AddComponent<LevelManager>();
level.pool = pool;
level.points = new Vector3[] { new Vector3(-2f , 0f , 60f) , new Vector3(2f , 0f , 60f) };
level.interval = 1.5f;
level.speed = 20f;

RoadElement[] segments = new RoadElement[4];
for(int i = 0 ; i < segments.Length ; i++) {
	GameObject body = new GameObject();
	body.transform.position = new Vector3(0f , 0f , 40f);
	segments[i] = body.AddComponent<RoadElement>();
	segments[i].mesh = body.AddComponent<MeshRenderer>();
	segments[i].road_space_constant = 25f;
}
new GameObject().AddComponent<RoadController>().segments = segments;

Menu menu = new GameObject().AddComponent<Menu>();
menu.title.DEFAULT.Position = new Vector2(480f , 120f);
menu.title.DEFAULT.FONTSIZE = 48;
// Missing art: a blank placeholder texture of the button's size.
menu.rate.DEFAULT.GS.normal.background = new Texture2D(200 , 80);
menu.rate.DEFAULT.Position = new Vector2(480f , 400f);
// A tap on the rate button.
Engine.Click(960f , 675f);

Warner popup = null;
bool gone = false;
for(int frame = 1 ; frame <= 360 ; frame++) {
	Engine.Frame();
	Enemy inPlay = Array.Find(cars , car => car.isActive);
	if(popup == null && inPlay != null) {
		GameObject body = new GameObject();
		popup = body.AddComponent<Warner>();
		popup.warner = body.AddComponent<GUIText>();
		popup.fontSize = 30f;
		popup.SetScreen(inPlay.transform.position , "+100");
		Console.WriteLine("frame {0}: popup {1} at viewport {2}" , frame , popup.warner.text , popup.transform.localPosition);
	}
	else if(popup != null && !popup && !gone) {
		Console.WriteLine("frame {0}: popup gone" , frame);
		gone = true;
	}
	if(frame % 60 == 0) {
		string line = "t=" + frame / 60 + "s road z:";
		foreach(RoadElement segment in segments) line += " " + segment.transform.position.z.ToString("F2");
		foreach(GameElement element in pool) {
			if(element.isActive) {
				line += " | " + element.GetType().Name + " " + element.transform.position;
				if(element is Enemy car) line += " wheel " + car.F_Wheels[0].transform.localEulerAngles.x.ToString("F0");
			}
		}
		Console.WriteLine(line);
	}
}

// A crash ends the run, as the absent game code would have it, and the score goes out.
level.levelstate = LevelManager.LevelStates.GAMEOVER;
MasterCenter_IOS.Instance.Leaderboard_Publish(1234.9f);
MasterCenter_IOS.Instance.ShowAd();
MasterCenter_IOS.Instance.Leaderboard_ShowLeaderboard();
Engine.Frame();
Console.Write("GAMEOVER, parked:");
foreach(GameElement element in pool) Console.Write(" " + element.GetType().Name + " " + element.transform.position);
Console.WriteLine();

static Enemy Car () {
	GameObject body = new GameObject();
	Enemy car = body.AddComponent<Enemy>();
	car.controller = body.AddComponent<CharacterController>();
	car.F_Wheels = new GameObject[] { new GameObject() , new GameObject() };
	return car;
}

static PowerUp Power () {
	GameObject body = new GameObject();
	PowerUp power = body.AddComponent<PowerUp>();
	power.controller = body.AddComponent<CharacterController>();
	power.system = body.AddComponent<ParticleSystem>();
	power.trail = body.AddComponent<TrailRenderer>();
	return power;
}

// The menu, as the absent menu code would lay it out: a title and a rate button, shown for the
// first frame only.
class Menu : GUIManager {

	public GUIDefiner title = new GUIDefiner();
	public GUIDualDefiner rate = new GUIDualDefiner();

	void Start () {
		Calcule(ref title);
		Calcule(ref rate);
	}

	void OnGUI () {
		title.DrawText(GUIDefiner.GUIS.DEFAULT , "TRAFFIC");
		if(rate.DrawButton_Normal(GUIDefiner.GUIS.DEFAULT)) {
			MasterCenter_IOS.Instance.RateIt();
		}
		Destroy(this);
	}
}

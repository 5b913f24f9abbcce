// The host's scene 0 and prefabs, built in code in place of the Unity editor's scene and prefab
// files: one object per manager, named after its class, and the panels, buttons, labels and
// transforms that their fields name, wired as the scene would be.
using UnityEngine;

public static class Scene {

	/// <summary>
	/// A null parent leaves the new object at the root of the scene.
	/// </summary>
	static GameObject Obj (string name, Transform parent) {
		GameObject go = new GameObject (name);
		go.transform.parent = parent;
		return go;
	}

	static UILabel Label (string name, Transform parent, string text = "") {
		UILabel l = Obj (name, parent).AddComponent<UILabel> ();
		l.text = text;
		return l;
	}

	static T Add<T> (string name, Transform parent = null) where T : Component, new() {
		return Obj (name, parent).AddComponent<T> ();
	}

	/// <summary>
	/// Each manager sits on its own root object named after its class. Host's Find can then reach
	/// it by name, as in GameManager.addGold 10. Fields are wired by hand the way the scene file
	/// would set them, and the GameManager's object is returned to the engine.
	/// </summary>
	public static GameObject Build () {
		GameManager gm = Add<GameManager> ("GameManager");
		Add<LangManager> ("LangManager");
		ViewManager vm = Add<ViewManager> ("ViewManager");
		CharacterManager cm = Add<CharacterManager> ("CharacterManager");
		gm.MM = Add<MapManager> ("MapManager");
		Add<EffManager> ("EffManager");
		SoundManager sm = Add<SoundManager> ("SoundManager");
		// SoundManager gets an AudioSource on its own object and an empty AudioClip for each sound
		// field, so no field is left null.
		sm.gameObject.AddComponent<AudioSource> ();
		sm.Heal = new AudioClip ();
		sm.Speed = new AudioClip ();
		sm.Get = new AudioClip ();
		sm.Chat = new AudioClip ();
		sm.Expup = new AudioClip ();
		sm.LevelUp = new AudioClip ();
		sm.CountSound = new AudioClip ();
		Add<ServerManager> ("ServerManager");
		gm.HM = Add<HPManager> ("HPManager");
		JoystickConnecter jc = Add<JoystickConnecter> ("JoystickConnecter");
		gm.JC = jc;
		gm.fcamera = Add<FollowCamera> ("FollowCamera");
		// PlayerList, Hider, Seeker and ItemManager are bare containers at the root. GameStart
		// walks the children of Hider and Seeker to remove bots.
		gm.playerList = Obj ("PlayerList", null).transform;
		gm.Hider = Obj ("Hider", null).transform;
		gm.Seeker = Obj ("Seeker", null).transform;
		gm.ItemManager = Obj ("ItemManager", null).transform;
		gm.ACTD = Obj ("ACTD", null);

		Transform hud = Obj ("HUD", null).transform;
		gm.VerLabel = Label ("VerLabel", hud);
		vm.GoldText = Label ("GoldText", hud);
		gm.UILevel = Add<UI_Level> ("Level", hud);
		gm.UILevel.Bar = Add<UISprite> ("LevelBar", gm.UILevel.transform);
		gm.UILevel.Label = Label ("LevelLabel", gm.UILevel.transform);
		gm.UTL = Add<UITextList> ("Chat", hud);
		vm.Adview = Label ("Adview", hud, "Watch an ad for gold").gameObject;
		// Adview starts inactive, and GameObject.Find skips inactive objects, so commands naming
		// it fail until it is shown.
		vm.Adview.SetActive (false);
		vm.AlretPanel = Obj ("AlretPanel", hud);
		vm.Info = Alert ("Info", vm.AlretPanel.transform);
		vm.Info2 = Alert ("Info2", vm.AlretPanel.transform);
		vm.Alert = Alert ("Alert", vm.AlretPanel.transform);
		// The Count label carries UI_Count, which GameWait drives through ViewManager.VM.Count.
		vm.Count = Label ("Count", vm.AlretPanel.transform).gameObject.AddComponent<UI_Count> ();

		vm.Menu = Obj ("Menu", null);
		Transform menu = vm.Menu.transform;
		cm.PickButton = Label ("PickButton", menu, "Pick").gameObject;
		gm.Nicksetting = Obj ("Nicksetting", menu);
		BuildCatalog (menu, cm);
		Itemoff off = Add<Itemoff> ("Itemoff", menu);
		// The chained assignment makes one texture both the UITexture's mainTexture and off.a. The
		// check child shares off.x in the same way.
		off.gameObject.AddComponent<UITexture> ().mainTexture = off.a = new Texture ();
		Add<UITexture> ("ItemoffCheck", off.transform).mainTexture = off.x = new Texture ();
		off.v = new Texture ();
		off.d = new Texture ();
		Joyset js = Add<Joyset> ("Joyset", menu);
		js.UT = js.gameObject.AddComponent<UITexture> ();
		js.UL = js.gameObject.AddComponent<UILabel> ();
		js.j1 = new Texture ();
		js.j2 = new Texture ();
		js.j3 = new Texture ();
		js.j4 = new Texture ();
		// Joyset shares the JoystickConnecter that GameManager holds, so both act on the same
		// sticks.
		js.JC = jc;
		gm.JoySet = js.gameObject;

		vm.Game = Obj ("Game", null);
		Transform game = vm.Game.transform;
		// Game starts inactive, so every label under it is inactive in the hierarchy. Show leaves
		// them out and Find misses them until Game is activated.
		vm.Game.SetActive (false);
		gm.TimeLabel = Label ("TimeLabel", game);
		gm.LimitLabel = Label ("LimitLabel", game);
		gm.HM.Label = Label ("HP", game);
		gm.HiderChangerButton = Label ("HiderChangerButton", game, "Change (20)").gameObject;
		gm.HiderChangerButton.SetActive (false);
		gm.ReviveButton = Label ("ReviveButton", game, "Revive (30)").gameObject;
		gm.ReviveButton.SetActive (false);
		jc.BoomButton1 = Label ("BoomButton1", game, "Boom").gameObject;
		jc.BoomButton1.SetActive (false);
		jc.BoomButton2 = Label ("BoomButton2", game, "Boom").gameObject;
		jc.BoomButton2.SetActive (false);
		// The array index is the joystick type. setController shows the stick at the index saved
		// under Joy, which defaults to 2.
		jc.Sticks = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			jc.Sticks [i] = Obj ("Stick" + i, game);
		}
		return gm.gameObject;
	}

	/// <summary>
	/// The alert is a label with UI_Alert on the same object, so the alert's text goes to that
	/// label.
	/// </summary>
	static UI_Alert Alert (string name, Transform parent) {
		return Label (name, parent).gameObject.AddComponent<UI_Alert> ();
	}

	/// <summary>
	/// Type0 also starts as the map texture, so the first map's picture shows before any choice.
	/// cm.List points at the scroll view, which CharacterManager.ViewItem clears and refills.
	/// </summary>
	static void BuildCatalog (Transform menu, CharacterManager cm) {
		ItemTrigger it = Add<ItemTrigger> ("ItemTrigger", menu);
		it.gameObject.AddComponent<Collider> ();
		it.Item = Obj ("ItemPreview", it.transform).transform;
		it.mat = new Material ();
		it.UT = Add<UITexture> ("MapTexture", menu);
		it.UL = Label ("ItemTitle", menu);
		it.Type0 = it.UT.mainTexture = new Texture ();
		it.Type1 = new Texture ();
		it.Type2 = new Texture ();
		it.Type3 = new Texture ();
		it.Type4 = new Texture ();
		it.Type5 = new Texture ();
		it.Type6 = new Texture ();
		it.Type7 = new Texture ();
		it.Type8 = new Texture ();
		it.Type9 = new Texture ();
		it.Type10 = new Texture ();
		it.Type11 = new Texture ();
		it.Type12 = new Texture ();
		it.US = Add<UIScrollView> ("ItemScroll", menu);
		it.US.gameObject.AddComponent<UIPanel> ();
		cm.List = it.US.transform;
		it.Retry = Label ("Retry", menu, "Retry").gameObject;
		it.New = Label ("New", menu, "New").gameObject;
		it.Delete = Label ("Delete", menu, "Delete").gameObject;
		it.Delete.SetActive (false);
	}

	/// <summary>
	/// The prefabs, under the paths the scripts load them by.
	/// </summary>
	public static void RegisterPrefabs () {
		// Each factory builds a new object each time it is called, keyed by the path the scripts
		// pass to Resources.
		Resources.Register ("Player/JoinPlayer", () => {
			GameObject go = new GameObject ("JoinPlayer");
			PhotonView pv = go.AddComponent<PhotonView> ();
			go.AddComponent<JoinPlayer> ().pv = pv;
			return go;
		});
		// Players and bots share one builder and differ only in their object's name.
		Resources.Register ("Player/Player", () => Player ("Player"));
		Resources.Register ("Player/AI", () => Player ("AI"));
		// GameWait reads its start stamp from the PhotonView's instantiationData, so the view must
		// be on the same object.
		Resources.Register ("GameWait", () => {
			GameObject go = new GameObject ("GameWait");
			go.AddComponent<PhotonView> ();
			go.AddComponent<GameWait> ();
			return go;
		});
		Resources.Register ("GameStart", () => {
			GameObject go = new GameObject ("GameStart");
			go.AddComponent<PhotonView> ();
			go.AddComponent<AudioSource> ();
			go.AddComponent<GameStart> ();
			return go;
		});
		Resources.Register ("UIGold", () => {
			GameObject go = new GameObject ("UIGold");
			go.AddComponent<UILabel> ();
			go.AddComponent<Object_UIGold> ();
			return go;
		});
		Resources.Register ("Object/SeekerItem", () => {
			GameObject go = new GameObject ("SeekerItem");
			go.AddComponent<Collider> ();
			go.AddComponent<Item_Seeker> ();
			return go;
		});
	}

	/// <summary>
	/// The object is tagged Player and carries a collider. The controller's pv and ani fields are
	/// wired to components on the same object, with a ViewPoint child beneath it.
	/// </summary>
	static GameObject Player (string name) {
		GameObject go = new GameObject (name);
		go.tag = "Player";
		go.AddComponent<Collider> ();
		Player_Controller pc = go.AddComponent<Player_Controller> ();
		pc.pv = go.AddComponent<PhotonView> ();
		pc.ani = go.AddComponent<Animator> ();
		pc.ViewPoint = Obj ("ViewPoint", go.transform).transform;
		return go;
	}
}

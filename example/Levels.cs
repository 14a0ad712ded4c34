// The host's part: the two levels of the game's scenes, built in code with blank placeholder art,
// wired the way the scripts' public fields expect. Scenes and art are not rebuilt; each object
// has only the components, child parts, collider, layer and tag that the scripts rely on.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Register hands Level0 and Level1 to the engine. Level1 builds scene objects inactive, Fill wires
/// their null fields by name, prefabs are built the first time a field asks for them, and
/// everything is switched on last.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Depth of the play plane; generation points and prefab roots are placed at it.
	/// </summary>
	const float Z = -85f;
	/// <summary>
	/// These numbers set the collision matrix below and match the layers Host.Reported prints.
	/// </summary>
	const int PLAYER = 8, VULCAN = 9, WEAPON = 10, ENEMY = 11, FLEA = 12, BRICK = 13, SHIELD_LINE = 15, BALL = 16,
		ENEMY_SHOOT = 17, SEEKER = 26, DRONE = 31;

	/// <summary>
	/// Keyed by the lookup name, either "Script.field" or the bare field name, so each prefab is
	/// built once per load of level 1.
	/// </summary>
	static readonly Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();
	/// <summary>
	/// Holds one component per type for wiring scene references. A second component of the same
	/// type replaces the first.
	/// </summary>
	static readonly Dictionary<Type, Component> sceneScripts = new Dictionary<Type, Component>();
	static Transform prefabRoot;

	public static void Register()
	{
		// Adds StageHandler's tag names to the engine's tag set before any level loads.
		Engine.tags.UnionWith(new[] { StageHandler.ENEMY_BORN, StageHandler.OMEGA_WAVE, StageHandler.DRONE_VULCAN });
		Engine.RegisterLevel(0, Level0);
		Engine.RegisterLevel(1, Level1);
	}

	static void Level0()
	{
		MainCamera();
		new GameObject("GameLoader").AddComponent<GameLoader>();
	}

	static GameObject MainCamera()
	{
		var cam = new GameObject("Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		return cam;
	}

	static void Level1()
	{
		// Both tables are emptied so a reload builds new prefabs and does not point at objects
		// from the previous load.
		prefabs.Clear();
		sceneScripts.Clear();
		CollisionMatrix();
		// Top-level objects are built inactive and switched on together at the end, after Fill has
		// wired their fields.
		var loop = Inactive("LoopHandler", null);
		Add<LoopHandler>(loop);
		var scene = new List<GameObject> { loop };
		scene.Add(MainCamera());
		var world = Inactive("World", null);
		// Stage itself is active, but it stays out of play under the inactive World until World is
		// switched on.
		var stage = new GameObject("Stage");
		stage.transform.parent = world.transform;
		Add<StageHandler>(stage);
		Add<WaveConfigurator>(stage);
		Add<EnemyGenerator>(stage);
		Add<BonusGenerator>(stage);
		Add<ScoreHandler>(stage);
		// Each of these scripts gets its own inactive object named after its type, and is recorded
		// for wiring.
		foreach (Type t in new[] { typeof(StartGameTextHandler), typeof(WaveUpTextHandler), typeof(HowToPlayManager), typeof(SimpleTextHandler),
			typeof(ButtonStandardHandler), typeof(ScreenTransition), typeof(AudioManager) })
		{
			var go = Inactive(t.Name, null);
			go.AddComponent(t);
			sceneScripts[t] = go.GetComponent(t);
			scene.Add(go);
		}
		var buttonRenderer = sceneScripts[typeof(ButtonStandardHandler)].gameObject.AddComponent<MeshRenderer>();
		var audio = sceneScripts[typeof(AudioManager)].gameObject;
		((AudioManager)sceneScripts[typeof(AudioManager)]).ASMusic = audio.AddComponent<AudioSource>();
		((AudioManager)sceneScripts[typeof(AudioManager)]).ASSounds = audio.AddComponent<AudioSource>();
		var howTo = (HowToPlayManager)sceneScripts[typeof(HowToPlayManager)];
		howTo.howToTransformList = new Transform[13];
		// Thirteen hint parts, one for each entry of LoopHandler.howToTextsNeededList.
		for (int i = 0; i < 13; i++) howTo.howToTransformList[i] = Part(howTo.gameObject, "howTo" + i).transform;
		howTo.bgRendererList = new MeshRenderer[] { Part(howTo.gameObject, "bg").GetComponent<MeshRenderer>() };
		var stageScript = (StageHandler)sceneScripts[typeof(StageHandler)];
		// Every public StageHandler field whose name starts with "bg" gets its own object. The
		// last 8 letters ("Renderer") are cut, so "bgNebulaPlaneRenderer" becomes "bgNebulaPlane".
		foreach (FieldInfo f in typeof(StageHandler).GetFields())
		{
			if (!f.Name.StartsWith("bg")) continue;
			var bg = Inactive(f.Name.Substring(0, f.Name.Length - 8), null);
			Renders(bg);
			// StageHandler shows them at Init and hides them at ClearFinal.
			f.SetValue(stageScript, bg.GetComponent<MeshRenderer>());
		}
		var nebula = stageScript.bgNebulaPlaneRenderer.gameObject;
		// An 8 by 8 grid gives the nebula mesh 64 vertices for SinusCurveModifier to move. View
		// reads the z of the first one.
		nebula.GetComponent<MeshFilter>().mesh.vertices = Grid(8);
		Add<SinusCurveModifier>(nebula).meshFilter = nebula.GetComponent<MeshFilter>();
		// The vortex starts clear, as every fade-out and ClearFinal leave it, so its first wave fades it in too.
		Color vortexColor = stageScript.bgVortexCylinderRenderer.material.color;
		vortexColor.a = 0f;
		stageScript.bgVortexCylinderRenderer.material.color = vortexColor;
		var eg = (EnemyGenerator)sceneScripts[typeof(EnemyGenerator)];
		eg.generationPointsA = new Vector3[9];
		// Nine points on the row y 80, with x going from 80 down to -80 in steps of 20.
		for (int i = 0; i < 9; i++) eg.generationPointsA[i] = new Vector3(80f - 20f * i, 80f, Z);
		eg.generationPointsB = new Vector3[20];
		// Twenty points in 4 rows of 5: x is 60, 30, 0, -30 or -60 and y is 40, 20, 0 or -20. For
		// i 7, x is 0 and y is 20.
		for (int i = 0; i < 20; i++) eg.generationPointsB[i] = new Vector3(60f - 30f * (i % 5), 40f - 20f * (i / 5), Z);
		// TextCombo never joins the scene list, so it stays inactive when the rest is switched on.
		var combo = Inactive("TextCombo", null);
		((ScoreHandler)sceneScripts[typeof(ScoreHandler)]).textCombo = Text(combo);
		stageScript.textShieldLife = Text(Inactive("TextShieldLife", null));
		// The chain label stays hidden until a chained kill shows it (ScoreHandler.ComputeScore); its fade hides it again.
		scene.Add(stageScript.textShieldLife.gameObject);
		// Prefabs hang under this inactive root, which keeps the templates themselves out of play.
		prefabRoot = Inactive("Prefabs", null).transform;
		foreach (Component c in new List<Component>(sceneScripts.Values)) Fill(c, true);
		Fill(loop.GetComponent<LoopHandler>(), true);
		buttonRenderer.material.color = Color.white;
		scene.Add(world);
		// Switching on happens last, so no script in the list becomes active before every field is
		// filled.
		foreach (GameObject go in scene) go.active = true;
	}

	/// <summary>The layer pairs that meet (project settings); every other pair is switched off.</summary>
	static void CollisionMatrix()
	{
		// Each pair is stored as a*32+b in both orders, so the matrix is symmetric. Player 8 with
		// enemy 11 stores 267 and 360.
		var meets = new HashSet<int>();
		Action<int, int[]> pairs = (a, bs) => { foreach (int b in bs) { meets.Add(a * 32 + b); meets.Add(b * 32 + a); } };
		int[] enemies = { ENEMY, FLEA, BRICK, BALL };
		// The player meets enemies, enemy shots and the bonus layers 18 to 30, except 26, the
		// seeker layer.
		pairs(PLAYER, new[] { ENEMY, FLEA, BRICK, BALL, ENEMY_SHOOT, 18, 19, 20, 21, 22, 23, 24, 25, 27, 28, 29, 30 });
		pairs(VULCAN, enemies);
		pairs(WEAPON, enemies);
		pairs(SHIELD_LINE, new[] { ENEMY, FLEA, BALL });
		// Fleas, bricks and balls also collide with their own kind.
		pairs(FLEA, new[] { FLEA });
		pairs(BRICK, new[] { BRICK });
		pairs(BALL, new[] { BALL });
		pairs(SEEKER, enemies);
		pairs(DRONE, new[] { ENEMY, FLEA, BRICK, BALL, ENEMY_SHOOT });
		// All 1024 pairs are set explicitly, so every pair not listed, including any with the
		// default layer, ignores collisions.
		for (int a = 0; a < 32; a++)
			for (int b = 0; b < 32; b++) Physics.IgnoreLayerCollision(a, b, !meets.Contains(a * 32 + b));
	}

	static GameObject Inactive(string name, Transform parent)
	{
		var go = new GameObject(name);
		go.active = false;
		if (parent != null) go.transform.parent = parent;
		return go;
	}

	/// <summary>
	/// Records the new component as the scene's script of that type, replacing any earlier one.
	/// </summary>
	static T Add<T>(GameObject go) where T : Component
	{
		T c = go.AddComponent<T>();
		sceneScripts[typeof(T)] = c;
		return c;
	}

	/// <summary>
	/// Adds a MeshRenderer only when the object has no renderer, and a MeshFilter only when it has
	/// none. Calling it again adds nothing.
	/// </summary>
	static MeshFilter Renders(GameObject go)
	{
		if (go.GetComponent<Renderer>() == null) go.AddComponent<MeshRenderer>();
		return go.GetComponent<MeshFilter>() ?? go.AddComponent<MeshFilter>();
	}

	static TextMesh Text(GameObject go)
	{
		if (go.GetComponent<Renderer>() == null) go.AddComponent<MeshRenderer>();
		return go.GetComponent<TextMesh>() ?? go.AddComponent<TextMesh>();
	}

	/// <summary>
	/// Lays out n*n points on a unit square centred on the origin, in steps of 1/(n-1); n must be
	/// at least 2. With n 8, i 9 is column 1, row 1, at (1/7-0.5, 1/7-0.5).
	/// </summary>
	static Vector3[] Grid(int n)
	{
		var v = new Vector3[n * n];
		for (int i = 0; i < v.Length; i++) v[i] = new Vector3((i % n) / (n - 1f) - 0.5f, (i / n) / (n - 1f) - 0.5f, 0f);
		return v;
	}

	/// <summary>The child of that name anywhere below, or a new quad part directly under the object.</summary>
	static GameObject Part(GameObject owner, string name)
	{
		// Searches the whole tree breadth-first. The owner never matches, so a part that shares
		// the owner's name is created as a new child.
		foreach (Transform t in Tree(owner))
		{
			if (t.name == name && t.gameObject != owner) return t.gameObject;
		}
		var go = new GameObject(name);
		go.transform.parent = owner.transform;
		go.transform.localPosition = Vector3.zero;
		Renders(go);
		return go;
	}

	static Transform[] Tree(GameObject go)
	{
		// The list grows while it is walked by index, giving breadth-first order with the root
		// first.
		var all = new List<Transform> { go.transform };
		for (int i = 0; i < all.Count; i++)
			foreach (Transform t in Children(all[i])) all.Add(t);
		return all.ToArray();
	}

	static IEnumerable<Transform> Children(Transform t)
	{
		foreach (Transform c in t) yield return c;
	}

	/// <summary>
	/// Fills the null public fields by their names: *Prefab from the prefab table, *Transform with
	/// a child part, *MeshFilter and *Renderer with that part's own, text, particles, trails,
	/// sphere colliders and GUI textures with a child of the field's name, and, in the scene,
	/// script references with the scene's one script of that type.
	/// </summary>
	static void Fill(Component script, bool inScene)
	{
		GameObject go = script.gameObject;
		var fields = script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
		// Transform fields come first, so "enemyTransform" creates part "enemy" before
		// "enemyRenderer" looks it up by the same stripped name.
		Array.Sort(fields, (a, b) => Order(a).CompareTo(Order(b)));
		foreach (FieldInfo f in fields)
		{
			// Non-serialized fields and fields that already hold a value are skipped. Builder-set
			// values survive, and filling twice changes nothing.
			if (f.IsNotSerialized || f.GetValue(script) != null) continue;
			Type t = f.FieldType;
			string n = f.Name;
			object value = null;
			// The script-qualified key wins, so DroneHandler's vulcanPrefab gets
			// "DroneHandler.vulcanPrefab" and other scripts fall back to "vulcanPrefab". A name
			// with no builder leaves the field null.
			if (t == typeof(Transform) && n.EndsWith("Prefab")) value = Prefab(script.GetType().Name + "." + n) ?? Prefab(n);
			else if (t == typeof(Transform) && n.StartsWith("text") && n.EndsWith("Transform")) value = Text(Part(go, Strip(n, "Transform"))).transform;
			else if (t == typeof(Transform) && n.EndsWith("Transform")) value = Part(go, Strip(n, "Transform")).transform;
			else if (t == typeof(MeshFilter)) value = Renders(Part(go, Strip(n, "MeshFilter")));
			else if (typeof(Renderer).IsAssignableFrom(t) && t != typeof(TrailRenderer)) value = Part(go, Strip(n, "Renderer")).GetComponent<Renderer>();
			else if (t == typeof(TextMesh)) value = Text(Part(go, n));
			else if (t == typeof(ParticleSystem) || t == typeof(TrailRenderer) || t == typeof(SphereCollider) || t == typeof(GUITexture))
			{
				// These fields always get a new child named after the field. Of the four kinds,
				// only the particle system also gets a MeshRenderer.
				var part = new GameObject(n);
				part.transform.parent = go.transform;
				part.transform.localPosition = Vector3.zero;
				if (t != typeof(GUITexture) && t != typeof(SphereCollider) && t != typeof(TrailRenderer)) part.AddComponent<MeshRenderer>();
				value = part.AddComponent(t);
			}
			else if (t == typeof(Material)) value = new Material();
			else if (typeof(MonoBehaviour).IsAssignableFrom(t) && go.GetComponent(t) != null) value = go.GetComponent(t);
			else if (inScene && typeof(MonoBehaviour).IsAssignableFrom(t) && sceneScripts.ContainsKey(t)) value = sceneScripts[t];
			if (value != null) f.SetValue(script, value);
		}
	}

	static int Order(FieldInfo f) { return f.Name.EndsWith("Transform") ? 0 : 1; }

	/// <summary>
	/// "enemyRenderer" with "Renderer" gives "enemy"; a name without the suffix comes back
	/// unchanged.
	/// </summary>
	static string Strip(string n, string suffix) { return n.EndsWith(suffix) ? n.Substring(0, n.Length - suffix.Length) : n; }

	static Transform Prefab(string name)
	{
		Transform t;
		if (prefabs.TryGetValue(name, out t)) return t;
		Action<GameObject> build;
		if (!builders.TryGetValue(name, out build)) return null;
		// The object's name is the part after the first '.'. With no '.', IndexOf gives -1 and the
		// whole name is kept.
		var go = new GameObject(name.Substring(name.IndexOf('.') + 1));
		go.transform.parent = prefabRoot;
		go.transform.localPosition = new Vector3(0f, 0f, Z);
		// The prefab is cached before it is built and filled. A field that asks for its own key,
		// like OmegaWaveHandler.omegaWavePrefab inside that same prefab, gets this object back
		// instead of building again.
		prefabs[name] = go.transform;
		build(go);
		// Every MonoBehaviour anywhere in the prefab's tree is filled, without scene references.
		foreach (Component c in Tree(go))
			foreach (MonoBehaviour m in c.gameObject.GetComponents<MonoBehaviour>()) Fill(m, false);
		return go.transform;
	}

	/// <summary>
	/// Sets a public field by name, for scripts known only through a type parameter.
	/// </summary>
	static void Set(Component c, string field, object value) { c.GetType().GetField(field).SetValue(c, value); }

	static void Scale(GameObject go, float x, float y, float z) { go.transform.localScale = new Vector3(x, y, z); }

	/// <summary>A trigger sphere of the given radius in world units once the object has the given scale.</summary>
	static SphereCollider Sphere(GameObject go, float worldRadius, float scale)
	{
		var s = go.AddComponent<SphereCollider>();
		s.radius = worldRadius / scale;
		return s;
	}

	/// <summary>
	/// Divides by the current scale, so Scale must come before Box. The vulcan's 3 by 6 at scale
	/// (300, 600, 100) gives (0.01, 0.01, 0.2), the 0.2 being the fixed 20-unit depth.
	/// </summary>
	static BoxCollider Box(GameObject go, float w, float h)
	{
		var b = go.AddComponent<BoxCollider>();
		Vector3 s = go.transform.localScale;
		b.size = new Vector3(w / s.x, h / s.y, 20f / s.z);
		return b;
	}

	/// <summary>
	/// The child sits at its owner's origin, on the given layer.
	/// </summary>
	static GameObject Child(GameObject owner, string name, int layer)
	{
		var go = new GameObject(name);
		go.layer = layer;
		go.transform.parent = owner.transform;
		go.transform.localPosition = Vector3.zero;
		return go;
	}

	static void Effect(GameObject go)
	{
		go.AddComponent<MeshRenderer>();
		go.AddComponent<ParticleSystem>();
	}

	static void Charge(GameObject go)
	{
		go.AddComponent<MeshRenderer>();
		go.AddComponent<ShootCharge>();
	}

	static void FloatingText(GameObject go)
	{
		Text(go);
		go.AddComponent<InGameInfoTextHandler>().textTransform = go.transform;
	}

	/// <summary>
	/// Enemies have scale 800, and their sphere radius is given in world units.
	/// </summary>
	static void Enemy<T>(GameObject go, int layer, float radius) where T : MonoBehaviour
	{
		go.layer = layer;
		Scale(go, 800f, 800f, 800f);
		go.AddComponent<T>();
		go.AddComponent<Rigidbody>();
		go.AddComponent<NuclearTarget>();
		Sphere(go, radius, 800f);
	}

	/// <summary>A container with the enemy on one child and the object its tween moves on a sibling.</summary>
	static void TweenedEnemy<T>(GameObject go) where T : MonoBehaviour
	{
		// The container stays on the default layer; only the enemy child is on ENEMY.
		var enemy = Child(go, typeof(T).Name, ENEMY);
		Enemy<T>(enemy, ENEMY, 7f);
		Set(enemy.GetComponent<T>(), "tweenedObjectTransform", Child(go, "tweenedObject", 0).transform);
	}

	static void Shot<T>(GameObject go, int layer, float w, float h) where T : MonoBehaviour
	{
		go.layer = layer;
		go.AddComponent<MeshRenderer>();
		go.AddComponent<T>();
		go.AddComponent<ShootExtraData>();
		Box(go, w, h);
	}

	/// <summary>
	/// At scale 1, the radius of 2 is already in world units.
	/// </summary>
	static void EnemyShot(GameObject go, int type)
	{
		go.layer = ENEMY_SHOOT;
		go.AddComponent<MeshRenderer>();
		Set(go.AddComponent<PlasmaBeam>(), "type", type);
		go.AddComponent<Rigidbody>();
		Sphere(go, 2f, 1f);
	}

	/// <summary>
	/// Each bonus kind has its own layer from 18 to 30, all of which meet only the player.
	/// </summary>
	static void Bonus(GameObject go, int layer)
	{
		go.layer = layer;
		Scale(go, 600f, 600f, 600f);
		go.AddComponent<MeshRenderer>();
		go.AddComponent<BonusHandler>();
		go.AddComponent<Rigidbody>();
		Sphere(go, 5f, 600f);
	}

	static void Wave(GameObject go, int type, bool hits)
	{
		go.layer = WEAPON;
		go.tag = "OMEGA_WAVE";
		go.AddComponent<MeshRenderer>();
		Set(go.AddComponent<OmegaWaveHandler>(), "type", type);
		// A wave that does not hit gets no collider and no hit data.
		if (!hits) return;
		go.AddComponent<ShootExtraData>();
		Sphere(go, 0.004f, 1f);
	}

	static void Joystick(GameObject go, int stickType)
	{
		// A GUITexture's scale adds screen fractions to its pixel inset: 0 keeps the stick its inset's size.
		Scale(go, 0f, 0f, 1f);
		Set(go.AddComponent<Joystick>(), "stickType", stickType);
	}

	static readonly Dictionary<string, Action<GameObject>> builders = new Dictionary<string, Action<GameObject>>
	{
		{ "playerPrefab", go => {
			go.layer = PLAYER;
			go.transform.localPosition = new Vector3(0f, -75f, Z);
			go.AddComponent<MeshRenderer>();
			go.AddComponent<PlayerHandler>();
			go.AddComponent<ShootExtraData>().damage = 40;
			Sphere(go, 5f, 1f);
		} },
		{ "shieldDefenseLinePrefab", go => {
			go.layer = SHIELD_LINE;
			go.transform.localPosition = new Vector3(0f, -88f, Z);
			go.AddComponent<MeshRenderer>();
			go.AddComponent<ShieldDefenseLineHandler>();
			Box(go, 190f, 4f);
		} },
		{ "omegaWavePrefab", go => Wave(go, 0, true) },
		{ "OmegaWaveHandler.omegaWavePrefab", go => Wave(go, 1, false) },
		{ "concentrationWavePrefab", go => { go.AddComponent<MeshRenderer>(); Set(go.AddComponent<OmegaWaveHandler>(), "type", 2); } },
		{ "vulcanPrefab", go => { Scale(go, 300f, 600f, 100f); Shot<VulcanHandler>(go, VULCAN, 3f, 6f); } },
		{ "DroneHandler.vulcanPrefab", go => { go.tag = "DRONE_VULCAN"; Scale(go, 200f, 500f, 100f); Shot<DroneVulcanHandler>(go, WEAPON, 2f, 5f); } },
		{ "sonicBoomPrefab", go => { Scale(go, 1500f, 1500f, 1500f); go.layer = WEAPON; go.AddComponent<SonicBoomHandler>(); go.AddComponent<ShootExtraData>(); Sphere(go, 8f, 1500f); } },
		{ "nuclearBlastPrefab", go => {
			// The child is made before the container is scaled, so its world scale is 1000 and the
			// 6-unit sphere stays 6 units wide.
			var blast = Child(go, "nuclearBlast", WEAPON);
			Scale(go, 1000f, 1000f, 1000f);
			blast.AddComponent<MeshRenderer>();
			blast.AddComponent<NuclearBlastHandler>().nuclearBlastTransform = go.transform;
			blast.AddComponent<ShootExtraData>();
			Sphere(blast, 6f, 1000f);
		} },
		{ "chainExplosionPrefab", go => {
			go.layer = WEAPON;
			go.AddComponent<MeshRenderer>();
			go.AddComponent<ChainExplosionHandler>();
			go.AddComponent<ShootExtraData>();
			Sphere(go, 0.004f, 1f);
		} },
		{ "seekerMisslePrefab", go => {
			Scale(go, 400f, 400f, 400f);
			Shot<SeekerMissleHandler>(go, WEAPON, 3f, 3f);
			var seeker = Child(go, "seeker", SEEKER);
			go.GetComponent<SeekerMissleHandler>().seekerScript = seeker.AddComponent<SeekerHandler>();
			Sphere(seeker, 0.004f, 1f);
		} },
		{ "piercingLaserPrefab", go => {
			go.layer = SEEKER;
			go.AddComponent<LineRenderer>();
			var laser = go.AddComponent<PiercingLaserHandler>();
			laser.sphereCollider = Sphere(go, 4f, 1f);
			laser.piercingLaserParticlesPlayer = Child(go, "particlesPlayer", 0).transform;
			laser.piercingLaserParticlesEnemy = Child(go, "particlesEnemy", 0).transform;
			// The MeshRenderers are added before the two renderer fields below are read, which
			// would otherwise have nothing to find.
			foreach (Transform t in go.transform) Effect(t.gameObject);
			laser.piercingLaserPSPlayerRenderer = laser.piercingLaserParticlesPlayer.renderer;
			laser.piercingLaserPSEnemyRenderer = laser.piercingLaserParticlesEnemy.renderer;
		} },
		// ElectricRadianceHandler never grows it (its MAX_SCALE is unused): the prefab has its full size, reaching
		// enemies up to the row where fleas stop above the ship (y -50).
		{ "electricRadiancePrefab", go => { go.layer = WEAPON; Scale(go, 3000f, 3000f, 3000f); go.AddComponent<MeshRenderer>(); go.AddComponent<ElectricRadianceHandler>(); go.AddComponent<ShootExtraData>(); Sphere(go, 20f, 3000f); } },
		{ "thetaWaveParticlesPrefab", Effect }, { "deltaWaveParticlesPrefab", Effect }, { "cometPrefab", Effect },
		{ "fullExplosionParticlesPrefab", Effect }, { "explosionParticlesPrefab", Effect }, { "fxEnemyExplodePrefab", Effect },
		{ "fxDamageHitPrefab", Effect }, { "fxNullifyHitPrefab", Effect }, { "fxSprintPrefab", Effect },
		{ "fxEnemyDislocationPrefab", Effect }, { "fxEnemyInvisibilityPrefab", Effect }, { "fxFireCometPrefab", Effect },
		{ "fxBeetleStingPrefab", Effect },
		{ "fxChargePrefab", Charge }, { "fxLaserChargePrefab", Charge }, { "fxPlasmaChargePrefab", Charge },
		{ "dronePrefab", go => {
			go.layer = DRONE;
			Scale(go, 300f, 300f, 300f);
			var drone = go.AddComponent<DroneHandler>();
			Sphere(go, 3f, 300f);
			SphereCollider[] ranges = new SphereCollider[3];
			for (int i = 0; i < 3; i++)
			{
				// Parented after the drone's scale, the range keeps a world scale of 1.
				var range = Child(go, "targetRange" + (i + 1), DRONE);
				// The three ranges have radii of 20, 40 and 60, assigned to c1, c2 and c3 in that
				// order.
				ranges[i] = Sphere(range, 20f + 20f * i, 1f);
				var target = range.AddComponent<DroneTargetHandler>();
				target.type = i;
				target.droneHandlerScript = drone;
			}
			drone.c1 = ranges[0];
			drone.c2 = ranges[1];
			drone.c3 = ranges[2];
		} },
		{ "joystickMovePrefab", go => Joystick(go, 0) },
		{ "joystickShootPrefab", go => Joystick(go, 1) },
		{ "textVulcanUpPrefab", FloatingText }, { "textShieldUpPrefab", FloatingText }, { "textPointsUpPrefab", FloatingText },
		{ "textWpnSonicBoomPrefab", FloatingText }, { "textWpnNuclearBlastPrefab", FloatingText }, { "textWpnSeekerMisslePrefab", FloatingText },
		{ "textWpnPiercingLaserPrefab", FloatingText }, { "textWpnElectricRadiancePrefab", FloatingText }, { "textWaveOmegaPrefab", FloatingText },
		{ "textWaveDeltaPrefab", FloatingText }, { "textWaveThetaPrefab", FloatingText }, { "textDeltaBonusPrefab", FloatingText },
		{ "textDronePlusPrefab", FloatingText }, { "textShieldDamagePrefab", FloatingText },
		{ "bonusVulcanUpPrefab", go => Bonus(go, 18) }, { "bonusShieldUpPrefab", go => Bonus(go, 19) },
		{ "bonusPointsUpPrefab", go => Bonus(go, 20) }, { "bonusSonicBoomPrefab", go => Bonus(go, 21) },
		{ "bonusNuclearBlastPrefab", go => Bonus(go, 22) }, { "bonusSeekerMisslePrefab", go => Bonus(go, 23) },
		{ "bonusPiercingLaserPrefab", go => Bonus(go, 24) }, { "bonusElectricRadiancePrefab", go => Bonus(go, 25) },
		{ "bonusOmegaWavePrefab", go => Bonus(go, 27) }, { "bonusThetaWavePrefab", go => Bonus(go, 28) },
		{ "bonusDeltaWavePrefab", go => Bonus(go, 29) }, { "bonusDroneUpPrefab", go => Bonus(go, 30) },
		{ "enemyStellarFleaPrefab", go => Enemy<StellarFlea>(go, FLEA, 5f) },
		{ "enemyLightingSliverPrefab", go => { Enemy<LightingSliver>(go, ENEMY, 5f); Renders(go); } },
		{ "enemyNebulaBeetlePrefab", go => {
			Enemy<NebulaBeetle>(go, ENEMY, 7f);
			var sting = Part(go, "sting");
			sting.layer = ENEMY;
			sting.AddComponent<NebulaBeetleSting>();
			sting.AddComponent<Rigidbody>();
			// The sting's collider starts disabled.
			Sphere(sting, 0.002f, 1f).enabled = false;
			Child(sting, "stingFx", 0).AddComponent<TrailRenderer>();
		} },
		// Its position, rotation and scale are the sting's local ones under the beetle (NebulaBeetle.cs:491-493).
		{ "stingPrefab", go => {
			go.layer = ENEMY;
			go.transform.localPosition = Vector3.zero;
			Renders(go);
			go.AddComponent<NebulaBeetleSting>();
			go.AddComponent<Rigidbody>();
			Sphere(go, 0.002f, 1f).enabled = false;
			Child(go, "trail", 0).AddComponent<TrailRenderer>();
		} },
		{ "enemyAntiMatterFlowerPrefab", go => Enemy<AntiMatterFlower>(go, ENEMY, 7f) },
		{ "enemyGravityBallPrefab", go => Enemy<GravityBall>(go, BALL, 6f) },
		{ "enemyEnergyDevourerPrefab", go => Enemy<EnergyDevourer>(go, ENEMY, 7f) },
		{ "enemyEnergyDevourerChildPrefab", go => Enemy<EnergyDevourerChild>(go, ENEMY, 5f) },
		{ "plasmaBeamPrefab", go => EnemyShot(go, 0) }, { "plasmaBeam01Prefab", go => EnemyShot(go, 0) }, { "plasmaBeam02Prefab", go => EnemyShot(go, 1) },
		{ "enemyCosmicRaiderPrefab", go => {
			Enemy<CosmicRaider>(go, ENEMY, 7f);
			// The wheel parts are placed under "wheels", found or created first.
			var wheels = Part(go, "wheels");
			Part(wheels, "wheelLx");
			Part(wheels, "wheelRx");
		} },
		{ "enemyAtomicAntPrefab", TweenedEnemy<AtomicAnt> },
		{ "enemyCelestialIntruderPrefab", TweenedEnemy<CelestialIntruder> },
		{ "enemyAngelOfDeathPrefab", go => Enemy<AngelOfDeath>(go, ENEMY, 7f) },
		// Grown, the beam is 15 times as long as wide (LaserBeam.cs:38): 12 wide, it reaches 180 down from the angel.
		{ "laserBeamPrefab", go => {
			go.layer = ENEMY_SHOOT;
			Scale(go, 12f, 0.1f, 1f);
			go.AddComponent<MeshRenderer>();
			go.AddComponent<LaserBeam>().laserMeshFilter = go.AddComponent<MeshFilter>();
			go.AddComponent<Rigidbody>();
			// At scale (12, 0.1, 1), the 2 by 0.1 box becomes about (0.167, 1, 20) locally. The
			// -0.5 centre puts it entirely below the origin, from local y -1 to 0.
			Box(go, 2f, 0.1f).center = new Vector3(0f, -0.5f, 0f);
		} },
		{ "enemyInfernalSpectrePrefab", go => Enemy<InfernalSpectre>(go, ENEMY, 7f) },
		{ "enemyDarkMatterBrickPrefab", go => {
			go.layer = BRICK;
			Scale(go, 800f, 800f, 800f);
			var brick = go.AddComponent<DarkMatterBrick>();
			brick.enemyMeshFilter = Renders(go);
			brick.enemyTransform = go.transform;
			go.AddComponent<Rigidbody>();
			go.AddComponent<NuclearTarget>();
			// At scale 800, 16 by 8 becomes (0.02, 0.01, 0.025) locally.
			Box(go, 16f, 8f);
		} },
	};
}

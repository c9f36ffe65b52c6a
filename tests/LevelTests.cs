/*
 * The tests build scenes from GameObjects that Make creates inactive, set their component fields,
 * then activate them. Builders stack: MakeLevel combines MakeBattleCamera, MakeFog and
 * MakePathPoints, and MakeSoldier and MakeTank add objects that a level or a trigger reacts to.
 * Time moves only through Host.Frame and Frames, so every timing assertion is counted in frames.
 * Tests that reach Lua open a TestGame in a using block, hand objects over with TestGame.SetGlobal
 * and read results back through Lua.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestGame;

// Tests of the level and battle objects: battle camera, path points, fog of war, triggers, level points.
public class LevelTests : IDisposable
{
	/// <summary>
	/// Holds root objects only; children made under a parent are destroyed with their root in
	/// Dispose.
	/// </summary>
	readonly List<GameObject> m_Objects = new List<GameObject>();

	// An inactive object (placed relative to its parent), so that its components' Awake runs once the test has set their fields (as a scene load does).
	GameObject Make(string name, Vector3 position, Transform parent = null)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		go.transform.SetParent(parent);
		go.transform.localPosition = position;
		// Only roots are tracked, so Dispose never destroys a child after its root has already
		// taken it down.
		if (parent == null)
			m_Objects.Add(go);
		return go;
	}

	public void Dispose()
	{
		foreach (GameObject go in m_Objects)
			UnityEngine.Object.DestroyImmediate(go);
		Host.Frame();
	}

	BattleCamera MakeBattleCamera(bool orthographic)
	{
		// The camera stands at (0, 10, -10) and is tilted 45 degrees down, so it looks at the
		// origin; focus tests expect it to keep this (0, 10, -10) offset from its target.
		GameObject go = Make("BattleCamera", new Vector3(0, 10, -10));
		go.transform.rotation = Quaternion.Euler(45, 0, 0);
		var camera = go.AddComponent<Camera>();
		camera.orthographic = orthographic;
		var battleCamera = go.AddComponent<BattleCamera>();
		battleCamera.camera = camera;
		battleCamera.animator = go.AddComponent<Animator>();
		battleCamera.shakeMono = Make("Shake", Vector3.zero, go.transform).AddComponent<ShakeCamera>();
		// Make left the shake child inactive, so it has to be switched on itself; activating the
		// root alone would leave it off.
		battleCamera.shakeMono.gameObject.SetActive(true);
		// Activated last, so BattleCamera wakes with camera, animator and shakeMono already set.
		go.SetActive(true);
		return battleCamera;
	}

	[Fact]
	public void BattleCameraZoomsAnOrthographicCameraBySize()
	{
		BattleCamera battleCamera = MakeBattleCamera(true);
		battleCamera.PlayCameraFov(12);
		Frames(90);
		// For an orthographic camera the requested value ends up in orthographicSize, while
		// fieldOfView keeps its default of 60.
		Assert.Equal(12, battleCamera.camera.orthographicSize, 1);
		Assert.Equal(60, battleCamera.camera.fieldOfView);
	}

	[Fact]
	public void ShakeMovesTheCameraWithinTheQuakeAndEndsAtRest()
	{
		BattleCamera battleCamera = MakeBattleCamera(false);
		Transform shaken = battleCamera.shakeMono.transform;
		battleCamera.Shake(0.5f, 0.25f);
		bool moved = false;
		// One frame may happen to land on a zero offset, so movement is gathered over all ten
		// frames, and each frame must stay within the 0.25 quake.
		for (int i = 0; i < 10; i++)
		{
			Host.Frame();
			Assert.InRange(shaken.localPosition.magnitude, 0, 0.25f);
			moved |= shaken.localPosition != Vector3.zero;
		}
		Assert.True(moved);
		// Ten more frames outlast the shake: the child returns to the origin and seconds reaches
		// 0.
		Frames(10);
		Assert.Equal(Vector3.zero, shaken.localPosition);
		Assert.Equal(0, battleCamera.shakeMono.seconds);
	}

	PathPointManager MakePathPoints(params float[] xs)
	{
		GameObject root = Make("PathPoints", Vector3.zero);
		var manager = root.AddComponent<PathPointManager>();
		// With points at x = 0, 5, 10 and 30 and a distance of 6, points 1-2 and 2-3 link, 1-3 (10
		// apart) does not, and point 4 (20 away) stays alone.
		manager.m_FindNeighborDistance = 6;
		for (int i = 0; i < xs.Length; i++)
		{
			GameObject go = Make("Point" + (i + 1), new Vector3(xs[i], 0, 0), root.transform);
			var point = go.AddComponent<PathPoint>();
			// Ids are 1-based in list order, which is how the tests look points up.
			point.m_ID = i + 1;
			manager.m_listPathPoints.Add(point);
			go.SetActive(true);
		}
		// The root goes active last, so the manager wakes with its list already full.
		root.SetActive(true);
		return manager;
	}

	[Fact]
	public void PathPointGraphIsBuiltByDistanceAndSearched()
	{
		PathPointManager manager = MakePathPoints(0, 5, 10, 30);
		manager.AutoNeighbor();

		PathPoint second = manager.FindPathPoint(2);
		Assert.True(second.IsNeighbor(1));
		Assert.False(manager.FindPathPoint(1).IsNeighbor(3));
		// From (21, 0, 3), point 4 at x = 30 is about 9.5 away and point 3 at x = 10 about 11.4,
		// so point 4 is nearest.
		Assert.Same(manager.FindPathPoint(4), manager.FindNearestPathPoint(new Vector3(21, 0, 3)));
		Assert.Null(manager.FindPathPoint(9));

		// A cleared point leaves its neighbours' lists too.
		manager.ClearNeighbor(second);
		Assert.Empty(second.m_Neighbors);
		Assert.False(manager.FindPathPoint(3).IsNeighbor(2));

		// Given a point, AutoNeighbor relinks only that point, and the link to 3 shows up on both
		// sides again.
		manager.AutoNeighbor(second);
		Assert.True(manager.FindPathPoint(3).IsNeighbor(2));
		// Without an argument ClearNeighbor empties every point's list.
		manager.ClearNeighbor();
		Assert.All(manager.m_listPathPoints, p => Assert.Empty(p.m_Neighbors));
	}

	[Fact]
	public void PathPointsAreShownHiddenAndMarkedPassed()
	{
		PathPointManager manager = MakePathPoints(0, 5);
		manager.HideAllPoints();
		// Only point 2 comes back after hiding all, and only it is marked passed.
		manager.ShowPathPoint(2);
		manager.SetPathPointPassby(2, true);
		Assert.False(manager.FindPathPoint(1).gameObject.activeSelf);
		Assert.True(manager.FindPathPoint(2).gameObject.activeSelf);
		Assert.True(manager.FindPathPoint(2).m_PassBy);
		Assert.False(manager.FindPathPoint(1).m_PassBy);
	}

	FogOfWar MakeFog()
	{
		GameObject go = Make("Fog", Vector3.zero);
		var fog = go.AddComponent<FogOfWar>();
		// A 16 by 16 fog has 256 cells, which fill the 8 ints that SerializeFog returns.
		fog.m_Width = 16;
		fog.m_Height = 16;
		go.SetActive(true);
		return fog;
	}

	static bool Explored(int[] fog, int x, int z)
	{
		// Cells are numbered row by row, 32 to an int: cell (6, 4) is 4 * 16 + 6 = 70, bit 70 & 31
		// = 6 of int 70 >> 5 = 2.
		int cell = z * 16 + x;
		return (fog[cell >> 5] & (1 << (cell & 31))) != 0;
	}

	LevelManager MakeLevel()
	{
		GameObject go = Make("Level", Vector3.zero);
		var level = go.AddComponent<LevelManager>();
		level.battleCamera = MakeBattleCamera(false);
		// The camera root is the battle camera's own transform, so root moves show up directly in
		// the camera position.
		level.cameraRootTrans = level.battleCamera.transform;
		level.fogOfWar = MakeFog();
		level.m_PathPointManager = MakePathPoints(0, 5, 10, 30);
		go.SetActive(true);
		return level;
	}

	[Fact]
	public void FogIsRevealedAroundThePlayerSerialisedAndRestored()
	{
		LevelManager level = MakeLevel();
		GameObject player = Make("Player", new Vector3(4.5f, 0, 4.5f));
		player.SetActive(true);
		// Reveal happens in a frame, so each position is followed by Host.Frame; the second
		// position adds to what the first revealed.
		level.SetFogOfWarTransform(player.transform, 2);
		Host.Frame();
		player.transform.position = new Vector3(12.5f, 0, 4.5f);
		Host.Frame();

		int[] saved = level.SerializeFog();
		Assert.Equal(8, saved.Length);
		// A radius of 2 from (4.5, 4.5) reaches column 6 of row 4 but not column 7, and not (6, 6)
		// on the diagonal.
		Assert.True(Explored(saved, 6, 4));
		Assert.False(Explored(saved, 7, 4));
		Assert.False(Explored(saved, 6, 6));
		Assert.True(Explored(saved, 12, 4));

		level.SetFogOfWarTransform(null, 0);
		level.ClearFog();
		Assert.All(level.SerializeFog(), bits => Assert.Equal(0, bits));
		level.DeserializeFog(saved);
		Assert.Equal(saved, level.SerializeFog());
		// Shorter data restores what it has; the rest stays fogged.
		level.DeserializeFog(new[] { -1 });
		// -1 sets all 32 bits, so exactly the first 32 cells come back explored.
		Assert.Equal(new[] { -1, 0, 0, 0, 0, 0, 0, 0 }, level.SerializeFog());

		// A level without fog answers one empty int and ignores the rest.
		level.fogOfWar = null;
		Assert.Equal(new int[1], level.SerializeFog());
		level.DeserializeFog(saved);
		level.ClearFog();
	}

	[Fact]
	public void OperationTriggerCallsTheScriptsCallbacksWithItself()
	{
		using (new TestGame())
		{
			GameObject go = Make("Operation", Vector3.zero);
			var trigger = go.AddComponent<OperationTrigger>();
			go.AddComponent<Image>();
			trigger.m_OperationType = 3;
			go.SetActive(true);
			var collider = Make("Tank", Vector3.zero).AddComponent<Collider>();
			// An enter before any callback is set must pass harmlessly; it is not recorded because
			// seen does not exist yet.
			go.SendMessage("OnTriggerEnter", collider);

			TestGame.SetGlobal("trigger", trigger);
			// In Lua a plain function sets the delegate, while { '+=', f } and { '-=', f } add and
			// remove handlers, so after exit is removed only 'again' runs on exit.
			Lua(@"
				seen = {}
				local function exit(t) seen[#seen + 1] = 'exit ' .. t.m_OperationType end
				trigger.onTriggerEnterCallback = function(t) seen[#seen + 1] = 'enter ' .. t.m_OperationType end
				trigger.onTriggerExitCallback = { '+=', exit }
				trigger.onTriggerExitCallback = { '+=', function() seen[#seen + 1] = 'again' end }
				trigger.onTriggerExitCallback = { '-=', exit }
				trigger:SetColor({ r = 1, g = 0, b = 0, a = 1 })");
			go.SendMessage("OnTriggerEnter", collider);
			go.SendMessage("OnTriggerExit", collider);
			// The enter callback gets the trigger itself, whose m_OperationType is 3.
			Assert.Equal("enter 3|again", Lua("return table.concat(seen, '|')"));
			Assert.Equal(Color.red, go.GetComponent<Image>().color);
		}
	}

	[Fact]
	public void LevelPointSettingsGoThroughTheirDataCopyInLua()
	{
		using (new TestGame())
		{
			GameObject go = Make("Point", Vector3.zero);
			var point = go.AddComponent<LevelPoint>();
			point.m_Type = LevelPoint.LevelPointType.NPC;
			point.m_NpcID = 12;
			TestGame.SetGlobal("point", point);

			// Changes are made to the data copy and reach the point only when FromData writes them
			// back; the Lua table { 7, 8 } becomes an int array.
			object npc = Lua(@"
				local data = point:ToData()
				local npc = data.m_NpcID
				data.m_Type = LevelPoint.LevelPointType.MONSTER
				data.m_GuardMonsterIndex = 4
				data.m_RebornFor = { 7, 8 }
				point:FromData(data)
				return npc");
			Assert.Equal(12, Convert.ToInt32(npc));
			Assert.Equal(LevelPoint.LevelPointType.MONSTER, point.m_Type);
			Assert.Equal(4, point.m_GuardMonsterIndex);
			Assert.Equal(new[] { 7, 8 }, point.m_RebornFor);
		}
	}

	Soldier MakeSoldier(LevelManager level, int team, int group, float z)
	{
		GameObject go = Make("Soldier", new Vector3(0, 0, z));
		var soldier = go.AddComponent<Soldier>();
		soldier.m_Team = team;
		go.SetActive(true);
		// The soldier is activated before it joins a group with AddSoldier.
		level.AddSoldier(soldier, group);
		return soldier;
	}

	[Fact]
	public void LevelObjectsAreFoundAndSquadsMoveRestAndEscape()
	{
		LevelManager level = MakeLevel();
		GameObject gate = Make("Gate", Vector3.zero);
		// The null entry is skipped, and of the two objects named Gate the first in the list is
		// returned.
		level.levelObjects.AddRange(new[] { null, Make("Tower", Vector3.zero), gate, Make("Gate", Vector3.zero) });
		Assert.Same(gate, level.FindGameObject("Gate"));
		Assert.Null(level.FindGameObject("Bridge"));

		var ours = new List<Soldier>();
		for (int i = 0; i < 3; i++)
			ours.Add(MakeSoldier(level, 0, 1, i));
		Soldier dead = MakeSoldier(level, 0, 1, 3);
		dead.Dead();
		Soldier destroyed = MakeSoldier(level, 0, 1, 4);
		UnityEngine.Object.DestroyImmediate(destroyed.gameObject);
		// The team comes from a group's first soldier; a sixth soldier does not join.
		Soldier theirs = MakeSoldier(level, 1, 2, 10);
		MakeSoldier(level, 0, 2, 11);
		// Three living soldiers, the dead one and the destroyed one already fill group 1, so this
		// soldier is left out.
		Soldier extra = MakeSoldier(level, 0, 1, 20);

		// Moves of 1 s at speed 2 with no rest before them, drifting toward +x (team 0) or -x (team 1).
		level.BeginSoldierRandomMove(1, 1, 0, 0, 2, 2, new Vector3(100, 0, 0), new Vector3(-100, 0, 0));
		Frames(16);
		for (int i = 0; i < ours.Count; i++)
		{
			// Drift is along x only, so each soldier keeps its z (0, 1, 2) within 0.02.
			Assert.InRange(ours[i].transform.position.x, 0.45f, 1.55f);
			Assert.InRange(ours[i].transform.position.z, i - 0.02f, i + 0.02f);
		}
		Assert.InRange(theirs.transform.position.x, -1.55f, -0.45f);
		// The dead soldier stays at z = 3 and the extra one at z = 20: neither moves.
		Assert.Equal(new Vector3(0, 0, 3), dead.transform.position);
		Assert.Equal(new Vector3(0, 0, 20), extra.transform.position);

		// After the move comes a rest (of 0 s here), then a new move.
		Vector3 before = ours[0].transform.position;
		Frames(15);
		Assert.True(ours[0].transform.position.x > before.x);

		// Team 1 flees against its drift (+x) at (2 * 2 + 2) * 2 = 12 per second, times its factor.
		float theirX = theirs.transform.position.x;
		level.SoldierEscape(1);
		Frames(30);
		// Thirty frames at 12 per second, scaled by a factor the test does not fix, give a wide
		// band of distances.
		Assert.InRange(theirs.transform.position.x - theirX, 5.8f, 18.1f);
	}

	[Fact]
	public void CameraCommandsReachTheBattleCamera()
	{
		LevelManager level = MakeLevel();
		BattleCamera battleCamera = level.battleCamera;
		GameObject target = Make("Target", new Vector3(5, 0, 5));

		level.PlayCameraFov(40);
		level.CameraFocusTo(target.transform);
		level.Shake(0.2f, 0.1f);
		// Eased, not set.
		Host.Frame();
		// The field of view starts at 60, so after one frame it must have moved but not yet
		// reached 40.
		Assert.InRange(level.GetCameraSize(), 40.5f, 59.9f);
		Frames(90);
		Assert.Equal(40, level.GetCameraSize(), 1);
		// Focusing on (5, 0, 5) keeps the starting offset: (5, 0, 5) + (0, 10, -10) = (5, 10, -5).
		Near(new Vector3(5, 10, -5), battleCamera.transform.position, 0.05f);
		level.ResetBattleCamera();
		Frames(90);
		Near(new Vector3(0, 10, -10), battleCamera.transform.position, 0.05f);

		level.SetCameraSize(25);
		// On a perspective camera SetCameraSize writes fieldOfView at once, with no easing.
		Assert.Equal(25, battleCamera.camera.fieldOfView);
		level.SetUIVisible(false);
		// Hiding the UI drops layer 5 from the mask (-33), and showing it again restores every
		// layer (-1).
		Assert.Equal(~(1 << 5), battleCamera.camera.cullingMask);
		level.SetUIVisible(true);
		Assert.Equal(-1, battleCamera.camera.cullingMask);

		// The clip's length plus 0.05 s, then the animator is switched off.
		var controller = new RuntimeAnimatorController();
		controller.animationClips = new[] { new AnimationClip { name = "Intro", length = 0.5f } };
		battleCamera.animator.runtimeAnimatorController = controller;
		level.PlayCameraAnimation("Intro");
		// At the 1/30 s per frame these counts assume, 16 frames (0.533 s) fall short of 0.55 s
		// and 18 frames (0.6 s) pass it.
		Frames(16);
		Assert.True(battleCamera.animator.enabled);
		Frames(2);
		Assert.False(battleCamera.animator.enabled);

		// A level without a battle camera ignores the command.
		level.battleCamera = null;
		level.PlayCameraAnimation("Intro");
	}

	[Fact]
	public void TheCameraRootMovesOnceAndBackToWhereTheFirstMoveFoundIt()
	{
		LevelManager level = MakeLevel();
		Transform root = level.cameraRootTrans;
		level.MoveCameraPos(new Vector3(3, 10, 0), 30, 0.5f);
		// The battle camera is switched off while the root is moved by hand, and stays off until
		// SetBattleCameraEnable turns it back on.
		Assert.False(level.battleCamera.enabled);
		// The first step runs at once; 0.3 s of 0.5 s is 0.6 of the way, for the field of view too.
		Frames(8);
		// The way from (0, 10, -10) to (3, 10, 0) at 0.6 gives (1.8, 10, -4), and the field of
		// view goes from 60 to 30: 60 - 0.6 * 30 = 42.
		Near(new Vector3(1.8f, 10, -4), root.position, 1e-4f);
		Assert.Equal(42, level.GetCameraSize(), 3);
		// A second move before the way back is ignored.
		level.MoveCameraPos(new Vector3(-20, 0, 0), 30, 0.5f);
		Frames(10);
		Assert.Equal(new Vector3(3, 10, 0), root.position);
		Assert.Equal(30, level.GetCameraSize());

		level.MoveCameraOriginalPos(0.2f);
		Frames(10);
		// The way back goes to the position and field of view held before the first move, (0, 10,
		// -10) and 60.
		Assert.Equal(new Vector3(0, 10, -10), root.position);
		Assert.Equal(60, level.GetCameraSize());
		level.SetBattleCameraEnable(true);
		Assert.True(level.battleCamera.enabled);
	}

	[Fact]
	public void ScriptsReachTheLevelAndItsPathPointsThroughTheSingleton()
	{
		using (new TestGame())
		{
			LevelManager level = MakeLevel();
			object found = Lua(@"
				local points = LevelManager.instance.m_PathPointManager
				points:AutoNeighbor()
				local near = points:FindNearestPathPoint({ x = 9, y = 0, z = 1 })
				LevelManager.instance:CameraFocusTo(near.m_Transform, 0)
				return near.m_ID * 10 + (near:IsNeighbor(2) and 1 or 0)");
			// Point 3 at x = 10 is nearest to (9, 0, 1), and AutoNeighbor made 2 its neighbour, so
			// 3 * 10 + 1 = 31.
			Assert.Equal(31, Convert.ToInt32(found));
		}
	}

	[Fact]
	public void TheTwoSingletonsFollowEnableAndLifetime()
	{
		GameObject go = Make("ShipBattle", Vector3.zero);
		// A subclass fills both of LevelManager's static fields.
		var level = go.AddComponent<ShipBattleLevelManager>();
		go.SetActive(true);
		Assert.Same(level, LevelManager.instance);
		Assert.Same(level, LevelManager.m_Instance);

		go.SetActive(false);
		// instance follows enable state, while m_Instance lasts until the object is destroyed.
		Assert.Null(LevelManager.instance);
		Assert.Same(level, LevelManager.m_Instance);
		UnityEngine.Object.DestroyImmediate(go);
		Assert.Null(LevelManager.m_Instance);
	}

	Collider MakeTank(int team)
	{
		GameObject go = Make("Tank", Vector3.zero);
		go.AddComponent<Tank>().m_Team = team;
		go.SetActive(true);
		// The collider is added after activation, on the same object as the Tank, so the triggers
		// can reach the Tank and its team through the collider.
		return go.AddComponent<Collider>();
	}

	[Fact]
	public void ALevelTriggerTellsTheLevelScriptWhenATeamZeroTankEntersOrLeaves()
	{
		using (new TestGame())
		{
			// LevelTrigger calls methods of the global level_script table and passes them the
			// trigger object's name.
			Lua(@"
				seen = {}
				level_script = {}
				function level_script:onEnterTrigger(name) seen[#seen + 1] = 'enter ' .. name end
				function level_script:onExitTrigger(name) seen[#seen + 1] = 'exit ' .. name end");
			GameObject go = Make("Bridge's end", Vector3.zero);
			go.AddComponent<LevelTrigger>();
			go.SetActive(true);

			go.SendMessage("OnTriggerEnter", MakeTank(1));
			go.SendMessage("OnTriggerEnter", MakeTank(0));
			go.SendMessage("OnTriggerExit", MakeTank(0));
			go.SendMessage("OnTriggerEnter", Make("Rock", Vector3.zero).AddComponent<Collider>());
			object seen = Lua("return table.concat(seen, '|')");
			// The team-1 tank and the rock, which has no Tank, raise no call; the name with an
			// apostrophe reaches Lua unchanged.
			Assert.Equal("enter Bridge's end|exit Bridge's end", seen);
		}
	}

	[Fact]
	public void ViewTriggerAndLevelMonsterCallTheScriptAboutTanks()
	{
		using (new TestGame())
		{
			GameObject view = Make("View", Vector3.zero);
			var viewTrigger = view.AddComponent<ViewTrigger>();
			view.SetActive(true);
			GameObject go = Make("Monster", Vector3.zero);
			var monster = go.AddComponent<LevelMonster>();
			var obstacle = Make("Body", Vector3.zero, go.transform).AddComponent<UnityEngine.AI.NavMeshObstacle>();
			// Head is a grandchild and is never activated, yet FindChild still finds it below the
			// monster.
			Make("Head", Vector3.zero, obstacle.transform);
			obstacle.gameObject.SetActive(true);
			go.SetActive(true);

			TestGame.SetGlobal("view", viewTrigger);
			TestGame.SetGlobal("monster", monster);
			Lua(@"
				seen = {}
				view:RegisterViewCallback(function(tank) seen[#seen + 1] = 'view' end)
				monster:Init(7, 1, 0, { x = 3, y = 0, z = 3 },
					function() seen[#seen + 1] = 'meet' end, function() seen[#seen + 1] = 'leave' end)");
			// Init places the monster at the position given in the Lua table.
			Assert.Equal(new Vector3(3, 0, 3), go.transform.position);
			Assert.Same(obstacle.transform.GetChild(0), monster.FindChild("Head"));
			Assert.Null(monster.FindChild("Tail"));

			view.SendMessage("OnTriggerEnter", MakeTank(1));
			view.SendMessage("OnTriggerEnter", Make("Rock", Vector3.zero).AddComponent<Collider>());
			// The monster meets tanks of the other teams only.
			go.SendMessage("OnTriggerEnter", MakeTank(1));
			go.SendMessage("OnTriggerEnter", MakeTank(0));
			go.SendMessage("OnTriggerExit", MakeTank(0));
			Assert.Equal("view|meet|leave", Lua("return table.concat(seen, '|')"));
			// The leave does not lower m_Met, so it counts meetings rather than tanks currently
			// present.
			Assert.Equal(1, monster.m_Met);
			monster.DisableObstacle();
			Assert.False(obstacle.enabled);
		}
	}
}

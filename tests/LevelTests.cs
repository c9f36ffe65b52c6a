using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Tests of the level and battle objects: battle camera, path points, fog of war, triggers, level points.
public class LevelTests : IDisposable
{
	readonly List<GameObject> m_Objects = new List<GameObject>();

	// An inactive object (placed relative to its parent), so that its components' Awake runs once the test has set their fields (as a scene load does).
	GameObject Make(string name, Vector3 position, Transform parent = null)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		go.transform.SetParent(parent);
		go.transform.localPosition = position;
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

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Host.Frame();
	}

	BattleCamera MakeBattleCamera(bool orthographic)
	{
		GameObject go = Make("BattleCamera", new Vector3(0, 10, -10));
		go.transform.rotation = Quaternion.Euler(45, 0, 0);
		var camera = go.AddComponent<Camera>();
		camera.orthographic = orthographic;
		var battleCamera = go.AddComponent<BattleCamera>();
		battleCamera.camera = camera;
		battleCamera.animator = go.AddComponent<Animator>();
		battleCamera.shakeMono = Make("Shake", Vector3.zero, go.transform).AddComponent<ShakeCamera>();
		battleCamera.shakeMono.gameObject.SetActive(true);
		go.SetActive(true);
		return battleCamera;
	}

	[Fact]
	public void BattleCameraEasesFovAndPositionToAFocusAndBack()
	{
		BattleCamera battleCamera = MakeBattleCamera(false);
		GameObject target = Make("Target", new Vector3(5, 0, 5));

		battleCamera.PlayCameraFov(30);
		battleCamera.CameraFocusTo(target.transform, 1);
		Host.Frame();
		Assert.InRange(battleCamera.camera.fieldOfView, 30.5f, 59.5f);
		Frames(90);
		Assert.Equal(30, battleCamera.camera.fieldOfView, 1);
		// The offset puts the camera back on its view ray over the target: (5,0,5) + (0,10,-10).
		Assert.True((battleCamera.transform.position - new Vector3(5, 10, -5)).magnitude < 0.05f);

		battleCamera.Reset();
		Frames(90);
		Assert.Equal(60, battleCamera.camera.fieldOfView, 1);
		Assert.True((battleCamera.transform.position - new Vector3(0, 10, -10)).magnitude < 0.05f);
	}

	[Fact]
	public void BattleCameraZoomsAnOrthographicCameraBySize()
	{
		BattleCamera battleCamera = MakeBattleCamera(true);
		battleCamera.PlayCameraFov(12);
		Frames(90);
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
		for (int i = 0; i < 10; i++)
		{
			Host.Frame();
			Assert.InRange(shaken.localPosition.magnitude, 0, 0.25f);
			moved |= shaken.localPosition != Vector3.zero;
		}
		Assert.True(moved);
		Frames(10);
		Assert.Equal(Vector3.zero, shaken.localPosition);
		Assert.Equal(0, battleCamera.shakeMono.seconds);
	}

	PathPointManager MakePathPoints(params float[] xs)
	{
		GameObject root = Make("PathPoints", Vector3.zero);
		var manager = root.AddComponent<PathPointManager>();
		manager.m_FindNeighborDistance = 6;
		for (int i = 0; i < xs.Length; i++)
		{
			GameObject go = Make("Point" + (i + 1), new Vector3(xs[i], 0, 0), root.transform);
			var point = go.AddComponent<PathPoint>();
			point.m_ID = i + 1;
			manager.m_listPathPoints.Add(point);
			go.SetActive(true);
		}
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
		Assert.True(second.IsNeighbor(3));
		Assert.False(manager.FindPathPoint(1).IsNeighbor(3));
		Assert.Empty(manager.FindPathPoint(4).m_Neighbors);
		Assert.Same(manager.FindPathPoint(4), manager.FindNearestPathPoint(new Vector3(21, 0, 3)));
		Assert.Same(manager.FindPathPoint(3), manager.FindNearestPathPoint(new Vector3(19, 0, 0)));
		Assert.Null(manager.FindPathPoint(9));

		// A cleared point leaves its neighbours' lists too.
		manager.ClearNeighbor(second);
		Assert.Empty(second.m_Neighbors);
		Assert.False(manager.FindPathPoint(1).IsNeighbor(2));
		Assert.False(manager.FindPathPoint(3).IsNeighbor(2));

		manager.AutoNeighbor(second);
		Assert.True(manager.FindPathPoint(3).IsNeighbor(2));
		manager.ClearNeighbor();
		Assert.All(manager.m_listPathPoints, p => Assert.Empty(p.m_Neighbors));
	}

	[Fact]
	public void PathPointsAreShownHiddenAndMarkedPassed()
	{
		PathPointManager manager = MakePathPoints(0, 5);
		manager.HideAllPoints();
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
		fog.m_Width = 16;
		fog.m_Height = 16;
		go.SetActive(true);
		return fog;
	}

	static bool Explored(int[] fog, int x, int z)
	{
		int cell = z * 16 + x;
		return (fog[cell >> 5] & (1 << (cell & 31))) != 0;
	}

	[Fact]
	public void FogIsRevealedAroundThePlayerSerialisedAndRestored()
	{
		FogOfWar fog = MakeFog();
		GameObject player = Make("Player", new Vector3(4.5f, 0, 4.5f));
		fog.SetPlayer(player.transform, 2);
		Host.Frame();
		player.transform.position = new Vector3(12.5f, 0, 4.5f);
		Host.Frame();

		int[] saved = fog.SerializeFog();
		Assert.Equal(8, saved.Length);
		Assert.True(Explored(saved, 4, 4));
		Assert.True(Explored(saved, 6, 4));
		Assert.False(Explored(saved, 7, 4));
		Assert.False(Explored(saved, 6, 6));
		Assert.True(Explored(saved, 12, 4));
		Assert.False(Explored(saved, 4, 12));

		fog.SetPlayer(null, 0);
		fog.Clear();
		Assert.All(fog.SerializeFog(), bits => Assert.Equal(0, bits));
		fog.DeserializeFog(saved);
		Assert.Equal(saved, fog.SerializeFog());
		// Shorter data restores what it has; the rest stays fogged.
		fog.DeserializeFog(new[] { -1 });
		Assert.Equal(new[] { -1, 0, 0, 0, 0, 0, 0, 0 }, fog.SerializeFog());
	}

	[Fact]
	public void OperationTriggerPassesItselfToTheCallbacks()
	{
		GameObject go = Make("Operation", Vector3.zero);
		var trigger = go.AddComponent<OperationTrigger>();
		go.AddComponent<Image>();
		trigger.m_OperationType = 3;
		go.SetActive(true);
		GameObject other = Make("Tank", Vector3.zero);
		var collider = other.AddComponent<Collider>();

		var seen = new List<string>();
		go.SendMessage("OnTriggerEnter", collider);
		trigger.onTriggerEnterCallback = t => seen.Add("enter " + t.m_OperationType);
		trigger.onTriggerExitCallback = t => seen.Add("exit " + t.m_OperationType);
		go.SendMessage("OnTriggerEnter", collider);
		go.SendMessage("OnTriggerExit", collider);
		Assert.Equal(new[] { "enter 3", "exit 3" }, seen);

		trigger.SetColor(Color.red);
		Assert.Equal(Color.red, go.GetComponent<Image>().color);
	}

	static LuaState NewLua(params Action<IntPtr>[] bindings)
	{
		new LuaSvr();
		foreach (Action<IntPtr> reg in bindings)
			reg(LuaSvr.mainState.L);
		return LuaSvr.mainState;
	}

	static void SetGlobal(LuaState state, string name, UnityEngine.Object value)
	{
		LuaObject.pushValue(state.L, value);
		KeraLua.Lua.FromIntPtr(state.L).SetGlobal(name);
	}

	[Fact]
	public void LevelPointSettingsGoThroughTheirDataCopyInLua()
	{
		GameObject go = Make("Point", Vector3.zero);
		var point = go.AddComponent<LevelPoint>();
		point.m_Type = LevelPoint.LevelPointType.NPC;
		point.m_NpcID = 12;
		LuaState lua = NewLua(Lua_LevelPoint.reg, Lua_LevelPoint_LevelPointType.reg, Lua_LevelPoint_stPointData.reg);
		SetGlobal(lua, "point", point);

		object npc = lua.doString(@"
			local data = point:ToData()
			local npc = data.m_NpcID
			data.m_Type = LevelPoint.LevelPointType.MONSTER
			data.m_GuardMonsterIndex = 4
			data.m_RebornFor = { 7, 8 }
			point:FromData(data)
			return npc", "test");
		Assert.Equal(12, Convert.ToInt32(npc));
		Assert.Equal(LevelPoint.LevelPointType.MONSTER, point.m_Type);
		Assert.Equal(4, point.m_GuardMonsterIndex);
		Assert.Equal(new[] { 7, 8 }, point.m_RebornFor);
		Assert.Equal(12, point.m_NpcID);
	}
}

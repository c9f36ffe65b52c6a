using System;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Tests of the vehicles: Tank following its steering dog, trailers and world-map actors.
public class VehicleTests : IDisposable
{
	readonly System.Collections.Generic.List<GameObject> m_Objects = new System.Collections.Generic.List<GameObject>();

	public void Dispose()
	{
		foreach (GameObject go in m_Objects)
			Object.DestroyImmediate(go);
		Host.Frame();
	}

	GameObject Make(string name)
	{
		var go = new GameObject(name);
		m_Objects.Add(go);
		return go;
	}

	Tank MakeTank(bool limitDogDist = false)
	{
		Tank tank = Make("tank").AddComponent<Tank>();
		tank.SetMoveParam(6, 60, 360, 0);
		tank.Init(0, 1, 0, limitDogDist);
		m_Objects.Add(tank.m_Dog);
		return tank;
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			Host.Frame();
	}

	[Fact]
	public void TankDrivesToItsDestinationOverFramesAndStops()
	{
		Tank tank = MakeTank();
		tank.SetDestination(new Vector3(0, 0, 6));
		Frames(10);
		float z = tank.transform.position.z;
		Assert.InRange(z, 0.5f, 5.5f);
		Assert.True(tank.m_bIsMoving);
		Frames(60);
		Assert.True(Vector3.Distance(tank.transform.position, new Vector3(0, 0, 6)) < 0.15f);
		Assert.False(tank.m_bIsMoving);
	}
}

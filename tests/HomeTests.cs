using System;
using BitBenderGames;
using Home;
using Sylania.Scripting;
using UnityEngine;
using Xunit;

public class HomeTests : IDisposable
{
	readonly HomeMesh home = CreateHome();

	// A home scene: a HomeMesh and its camera, 20 up and tilted 45 degrees down, with a touch camera.
	static HomeMesh CreateHome()
	{
		GameObject cameraObject = new GameObject("HomeCamera");
		cameraObject.transform.position = new Vector3(0f, 20f, -20f);
		cameraObject.transform.rotation = Quaternion.Euler(45f, 0f, 0f);
		Camera camera = cameraObject.AddComponent<Camera>();
		camera.orthographic = true;
		camera.orthographicSize = 8f;
		MobileTouchCamera touchCamera = cameraObject.AddComponent<MobileTouchCamera>();
		touchCamera.CamZoomMin = 4f;
		touchCamera.CamZoomMax = 12f;
		HomeMesh home = new GameObject("HomeMesh").AddComponent<HomeMesh>();
		home.homeCamera = cameraObject.AddComponent<HomeCamera>();
		home.Init(5, 4);
		home.homeCamera.SetCameraBoundary(0f, 40f, 0f, 30f);
		return home;
	}

	public void Dispose()
	{
		UnityEngine.Object.Destroy(home.homeCamera.gameObject);
		UnityEngine.Object.Destroy(home.gameObject);
		Host.Frame();
	}

	// The ground point (y = 0) the camera looks at.
	static Vector3 LookPoint(HomeCamera camera)
	{
		Transform t = camera.transform;
		return t.position - t.forward * (t.position.y / t.forward.y);
	}

	// Runs frames until the callback came (at most 1000); returns how many it took.
	static int RunUntil(Func<bool> done)
	{
		int frames = 0;
		while (!done() && frames < 1000)
		{
			Host.Frame();
			frames++;
		}
		return frames;
	}

	[Fact]
	public void FromLuaTheHomeBuildsItsGridAndItsCameraLooksAtACellAndCallsBack()
	{
		using (new TestGame())
		{
			TestGame.SetGlobal("home", home);
			SLuaHelper.DoString("home", "home:Init(6, 5)");
			Host.Frame();
			// The new grid replaced the old one: cell (5, 4) stands 10 apart on each axis.
			Assert.Equal(30, home.GetComponentsInChildren<HomeSceneCell>().Length);
			HomeSceneCell cell = home.transform.Find("cell_5_4").GetComponent<HomeSceneCell>();
			Assert.Equal((5, 4), (cell.x, cell.z));
			Assert.Equal(new Vector3(50f, 0f, 40f), cell.transform.position);
			TestGame.SetGlobal("target", cell.transform);
			SLuaHelper.DoString("home", @"
				local camera = home.homeCamera
				camera:SetCameraBoundary(0, 50, 0, 40)
				camera:setCameraZoom(10)
				camera:LookAt(target, { x = 0, y = 0 }, 1, function() arrived = true end, '', '')");
			Assert.Equal(10f, home.homeCamera.GetComponent<Camera>().orthographicSize);
			Assert.InRange(RunUntil(() => true.Equals(SLuaHelper.DoString("arrived", "return arrived"))), 29, 31);
			Vector3 look = LookPoint(home.homeCamera);
			Assert.Equal(50f, look.x, 3);
			Assert.Equal(40f, look.z, 3);
		}
	}

	[Fact]
	public void LookAtEndsInsideTheBoundary()
	{
		int calls = 0;
		// The cell (30, 20) shifted by dir: x stays inside the boundary, z ends on its edge.
		home.homeCamera.LookAt(home.transform.Find("cell_3_2"), new Vector2(5f, -100f), 0.5f, () => calls++, "", "");
		RunUntil(() => calls > 0);
		Host.Frame();
		Assert.Equal(1, calls);
		Vector3 look = LookPoint(home.homeCamera);
		Assert.Equal(35f, look.x, 3);
		Assert.Equal(0f, look.z, 3);
		Assert.Equal(20f, home.homeCamera.transform.position.y, 3);
	}

	[Fact]
	public void LookAtWithoutTimeGoesAtTheMoveSpeed()
	{
		Transform cell = home.transform.Find("cell_4_3");
		int calls = 0;
		home.homeCamera.LookAt(cell, Vector2.zero, 0f, () => calls++, "", "");
		Assert.Equal(1, RunUntil(() => calls > 0));
		// 50 units at 50 per second: a second of frames.
		home.SetCameraMoveSpeed(50f);
		home.homeCamera.LookAt(home.transform.Find("cell_0_0"), Vector2.zero, 0f, () => calls++, "", "");
		float start = Time.time;
		RunUntil(() => calls > 1);
		Assert.InRange(Time.time - start, 0.99f, 1.1f);
	}

	[Fact]
	public void ZoomStaysWithinTheLimitsAndGoesBack()
	{
		Camera camera = home.homeCamera.GetComponent<Camera>();
		home.homeCamera.setCameraZoom(2f);
		Assert.Equal(4f, camera.orthographicSize);
		home.homeCamera.dispointZoom();
		Assert.Equal(8f, camera.orthographicSize);
	}
}

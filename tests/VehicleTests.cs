using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using static TestGame;
using Object = UnityEngine.Object;

// Tests of the vehicles: a Tank following its steering dog, trailers, world-map actors and their Lua wrappers.
public class VehicleTests : IDisposable
{
	readonly List<GameObject> m_Objects = new List<GameObject>();

	public void Dispose()
	{
		Time.timeScale = 1;
		foreach (GameObject go in m_Objects)
			Object.DestroyImmediate(go);
		Host.Frame();
	}

	GameObject Make(string name, Transform parent = null)
	{
		var go = new GameObject(name);
		if (parent != null)
			go.transform.SetParent(parent);
		else
			m_Objects.Add(go);
		return go;
	}

	// Speed 6, acceleration 60, turn speed 360 degrees a second; a frame is 1/30 s.
	Tank MakeTank(bool limitDogDist = false, float turnSpeed = 360)
	{
		Tank tank = Make("tank").AddComponent<Tank>();
		tank.SetMoveParam(6, 60, turnSpeed, 0);
		tank.Init(0, 1, 0, limitDogDist);
		m_Objects.Add(tank.m_Dog);
		return tank;
	}

	static float Yaw(Tank tank)
	{
		return (float)typeof(ActorBase).GetField("m_fYaw", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tank);
	}

	[Fact]
	public void TankIsDrivenFromLuaThroughItsWrappers()
	{
		using (new TestGame())
		{
			Tank tank = Make("tank").AddComponent<Tank>();
			TestGame.SetGlobal("tank", tank);
			TestGame.SetGlobal("tr", tank.transform);
			Lua("tank:SetMoveParam(6, 60, 360, 0) tank:Init(0, 1, 0, false) tank:SetDestination({x = 3, y = 0, z = 0})");
			m_Objects.Add(tank.m_Dog);
			Frames(60);
			Near(new Vector3(3, 0, 0), tank.transform.position, 0.15f);
			Assert.Equal(false, Lua("return tank.m_bIsMoving"));
			// The steering itself, with its ref arguments handed back after the result.
			object moved = Lua("steering = VehicleSteering(tr, nil, 6, 60, 360, false)\n"
				+ "local moved, pos, yaw = steering:Steering(0.1, {x = 3, y = 0, z = -2}, 90)\n"
				+ "return moved and yaw < 90 and pos.z > -2");
			m_Objects.Add((GameObject)Lua("return steering.gameObject"));
			Assert.Equal(true, moved);
		}
	}

	[Fact]
	public void TrailerConnectedToATankFollowsIt()
	{
		Tank tank = MakeTank();
		Transform connect = Make("connect", Make("body", tank.transform).transform).transform;
		connect.localPosition = new Vector3(0, 0, -3);
		GameObject trailerObject = Make("trailer");
		trailerObject.AddComponent<Rigidbody>();
		TrailerBody trailer = trailerObject.AddComponent<TrailerBody>();
		trailer.m_Joint = trailerObject.AddComponent<CharacterJoint>();

		Assert.True(trailer.ConnectTo(tank));
		tank.SetDestination(new Vector3(6, 0, 0));
		Frames(60);
		// Hitched under the connector: the joint and body are gone and it keeps 3 behind the tank,
		// turned the tank's way.
		Assert.Null(trailerObject.GetComponent<CharacterJoint>());
		Assert.Null(trailerObject.GetComponent<Rigidbody>());
		Near(new Vector3(6, 0, 0), tank.transform.position, 0.15f);
		Near(tank.transform.position - tank.transform.forward * 3, trailerObject.transform.position, 0.1f);
		Near(new Vector3(1, 0, 0), trailerObject.transform.forward, 0.05f);
		// Children are found by name at any depth, or by path.
		Transform wheel = Make("wheel", Make("axle", trailerObject.transform).transform).transform;
		Assert.Same(wheel, trailer.FindChild("wheel"));
		Assert.Same(wheel, trailer.FindChild("axle/wheel"));
		Assert.Null(trailer.FindChild("axle/none"));
	}

	[Fact]
	public void WorldMapActorColourAndRenderQueueAreSetFromLua()
	{
		using (new TestGame())
		{
			WorldMapActor actor = Make("actor").AddComponent<WorldMapActor>();
			Renderer body = Make("body", actor.transform).AddComponent<Renderer>();
			body.sharedMaterial = new Material((Shader)null);
			TestGame.SetGlobal("actor", actor);
			Lua("actor:SetColor({r = 1, g = 0, b = 0, a = 1}) actor:SetRenderQueue(3100)");

			Assert.Equal(new Color(1, 0, 0, 1), body.material.color);
			Assert.Equal(3100, body.material.renderQueue);
			Assert.Same(body.transform, Lua("return actor:FindChild('body')"));
		}
	}

	// Yaws are kept in [-180, 180) and turned the short way, also across ±180.
	[Theory]
	[InlineData(170, -170, -170)]
	[InlineData(-90, 540, -180)]
	public void RotateOnTheSpotTurnsTheShortWayAndKeepsTheYawNormalised(float start, float yaw, float expected)
	{
		Tank tank = MakeTank(turnSpeed: 90);
		tank.SetRotation(Quaternion.AngleAxis(start, Vector3.up));
		tank.RotateOnTheSpot(yaw);
		Host.Frame();
		// One frame turns 3 degrees toward the target.
		Assert.Equal(Math.Sign(Mathf.DeltaAngle(start, expected)), Math.Sign(Yaw(tank) - start));
		Frames(45);
		Assert.Equal(expected, Yaw(tank), 3);
		Near(Quaternion.AngleAxis(expected, Vector3.up) * Vector3.forward, tank.transform.forward, 0.01f);
		Near(Vector3.zero, tank.transform.position, 0.01f);
	}

	[Theory]
	[InlineData(5, 0, 90)]
	[InlineData(0, -5, -180)]
	public void FacingATargetTurnsToItsSignedYaw(float x, float z, float expected)
	{
		Tank tank = MakeTank();
		tank.FacingTargetOnTheSpot(new Vector3(x, 0, z));
		Frames(20);
		Assert.Equal(expected, Yaw(tank), 3);
	}

	// With the dog distance limited the dog waits within m_fMaxDogDist of a tank that is still
	// turning round; without it, it runs on. Either way the tank arrives and stops moving.
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void DogDistanceLimitAndArrival(bool limit)
	{
		Tank tank = MakeTank(limit, 60);
		tank.SetDestination(new Vector3(0, 0, -8));
		float farthest = 0;
		for (int i = 0; i < 150; i++)
		{
			Host.Frame();
			farthest = Mathf.Max(farthest, Vector3.Distance(tank.m_Dog.transform.position, tank.transform.position));
		}
		if (limit)
			Assert.InRange(farthest, 4.5f, 5.25f);
		else
			Assert.True(farthest > 6);
		Near(new Vector3(0, 0, -8), tank.transform.position, 0.15f);
		Assert.False(tank.m_bIsMoving);
	}

	[Fact]
	public void StopMoveBrakesAndResumeMoveGoesOnToTheDestination()
	{
		Tank tank = MakeTank();
		tank.SetDestination(new Vector3(0, 0, 12));
		Frames(20);
		Assert.True(tank.m_bIsMoving);
		tank.StopMove();
		Frames(5);
		Vector3 stopped = tank.transform.position;
		Assert.InRange(stopped.z, 2, 6);
		Frames(30);
		Near(stopped, tank.transform.position, 0.001f);
		Assert.False(tank.m_bIsMoving);

		tank.ResumeMove();
		Frames(60);
		Near(new Vector3(0, 0, 12), tank.transform.position, 0.15f);
	}

	// A knock-back moves the tank speed x time along the direction without turning it, also a
	// stopped tank, then the tank's own move parameters are back; a dead tank is not knocked back.
	[Theory]
	[InlineData(false, false, 2)]
	[InlineData(false, true, 2)]
	[InlineData(true, false, 0)]
	public void KnockBack(bool dead, bool stopped, float distance)
	{
		Tank tank = MakeTank();
		if (dead)
			tank.Dead();
		if (stopped)
			tank.StopMove();
		tank.BeginHitBack(4, 0.5f, new Vector3(1, 0, 0));
		Frames(30);
		Near(new Vector3(distance, 0, 0), tank.transform.position, 0.05f);
		Near(Vector3.forward, tank.transform.forward, 0.001f);
		tank.StopHitBack();
		if (dead)
			return;
		tank.SetDestination(new Vector3(2, 0, 6));
		Frames(20);
		Assert.InRange(tank.transform.position.z, 3, 6);
	}

	[Fact]
	public void RushRunsAlongItsDirectionUntilStopped()
	{
		Tank tank = MakeTank();
		tank.BeginRush(new Vector3(0, 0, 1), 10);
		Frames(30);
		Assert.InRange(tank.transform.position.z, 5, 6.5f);
		tank.StopRush();
		Frames(10);
		Vector3 stopped = tank.transform.position;
		Frames(10);
		Near(stopped, tank.transform.position, 0.001f);
		Assert.InRange(stopped.z, 5, 7);
	}

	// The joystick drives the tank along the stick; touch end stops it; with input blocked the
	// stick does nothing.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void JoystickDrivesTheTank(bool inputBreak)
	{
		JoyStick stick = Make("JoyStick").AddComponent<JoyStick>();
		Tank tank = MakeTank(true);
		tank.m_IsInputBreak = inputBreak;
		tank.RegisterJoystickMove();
		stick.OnJoyStickTouchBegin(Vector2.zero);
		for (int i = 0; i < 30; i++)
		{
			stick.OnJoyStickTouchMove(new Vector2(1, 0));
			Host.Frame();
		}
		stick.OnJoyStickTouchEnd();
		Frames(5);
		Vector3 stopped = tank.transform.position;
		Frames(30);
		Near(stopped, tank.transform.position, 0.001f);
		if (inputBreak)
			Near(Vector3.zero, stopped, 0.001f);
		else
			Assert.InRange(stopped.x, 3, 6);
	}

	// Effects in m_dictUnscaledVFX run on unscaled time, also while the game time stands still,
	// and are destroyed once their life is over.
	[Fact]
	public void UnscaledEffectsRunOutAndAreDestroyed()
	{
		Tank tank = MakeTank();
		GameObject effect = Make("effect", tank.transform);
		ParticleSystem ps = effect.AddComponent<ParticleSystem>();
		ps.Play();
		tank.m_dictUnscaledVFX[effect.transform] = new ActorBase.UnscaledVFX { arrPS = new[] { ps }, fLife = 0.1f };
		Time.timeScale = 0;
		Host.Frame();
		Assert.False(ps.isPlaying);
		Assert.True(effect != null);
		Frames(3);
		Assert.True(effect == null);
		Assert.Empty(tank.m_dictUnscaledVFX);
	}

	// A head without "connect" takes the joint hitch, which needs a joint (else an error is logged);
	// an unconnected trailer idles without errors.
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void WithoutAConnectorTheTrailerHitchesByItsJointOrFails(bool joint)
	{
		Tank tank = MakeTank();
		tank.gameObject.AddComponent<Rigidbody>();
		GameObject drive = Make("CNT_Drive", tank.transform);
		Make("CNT_DriverHolder", Make("deep", tank.transform).transform);
		GameObject trailerObject = Make("trailer");
		trailerObject.transform.position = new Vector3(0, 0, -4);
		TrailerBody trailer = trailerObject.AddComponent<TrailerBody>();
		if (joint)
			trailer.m_Joint = trailerObject.AddComponent<CharacterJoint>();
		List<string> logs = TestGame.Logs(() =>
		{
			Frames(2);
			Assert.Equal(joint, trailer.ConnectTo(tank));
			Frames(2);
		});
		Assert.Equal(joint ? 0 : 1, logs.Count);
		if (joint)
		{
			Assert.Same(tank.GetComponent<Rigidbody>(), trailer.m_Joint.connectedBody);
			Assert.Same(trailerObject.transform, drive.transform.parent);
			Near(new Vector3(0, 0, -4), trailer.FindChild("CNT_DriverHolder").position, 0.1f);
		}
	}
}

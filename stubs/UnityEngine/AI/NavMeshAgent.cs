// Stand-in for the Unity engine's NavMeshAgent: keeps its settings and destination and moves in a straight line toward the destination at its speed each frame (no navigation mesh).
using System.Collections.Generic;

namespace UnityEngine.AI
{
	public partial class NavMeshAgent : Behaviour
	{
		static readonly List<NavMeshAgent> s_Agents = new List<NavMeshAgent>();

		Vector3 m_Destination;
		bool m_HasPath;

		public float speed = 3.5f;
		public float acceleration = 8f;
		public float angularSpeed = 120f;
		public int avoidancePriority = 50;
		public ObstacleAvoidanceType obstacleAvoidanceType = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
		public bool isStopped;

		static NavMeshAgent()
		{
			Host.s_EngineUpdates.Add(MoveAgents);
		}

		public NavMeshAgent()
		{
			s_Agents.Add(this);
		}

		internal override void ResetForClone()
		{
			base.ResetForClone();
			s_Agents.Add(this);
		}

		public Vector3 velocity { get; private set; }

		public float remainingDistance
		{
			get { return m_HasPath ? Vector3.Distance(transform.position, m_Destination) : 0; }
		}

		/// <summary>
		/// Always true here; Unity can return false when the request fails.
		/// </summary>
		public bool SetDestination(Vector3 target)
		{
			m_Destination = target;
			m_HasPath = true;
			return true;
		}

		public void ResetPath()
		{
			m_HasPath = false;
		}

		static void MoveAgents()
		{
			s_Agents.RemoveAll(a => a.m_Destroyed);
			foreach (NavMeshAgent agent in s_Agents.ToArray())
			{
				if (agent.isActiveAndEnabled)
					agent.Move(Time.deltaTime);
			}
		}

		void Move(float dt)
		{
			Vector3 position = transform.position;
			Vector3 to = m_Destination - position;
			float distance = to.magnitude;
			if (!m_HasPath || isStopped || distance == 0 || dt <= 0)
			{
				velocity = Vector3.zero;
				return;
			}
			// Straight at full speed, stopping on the destination; Unity instead follows a navmesh
			// path with acceleration.
			Vector3 step = to / distance * Mathf.Min(speed * dt, distance);
			transform.position = position + step;
			velocity = step / dt;
		}
	}
}

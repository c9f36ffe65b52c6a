// Stand-in for the Unity engine's Behaviour: the enabled flag and the Awake/OnEnable/OnDisable/OnDestroy life cycle.
namespace UnityEngine
{
	public partial class Behaviour : Component
	{
		internal bool m_Enabled = true;
		internal bool m_Awoken;
		internal bool m_Live;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
					return;
				m_Enabled = value;
				if (m_Destroyed || !m_Awoken || !m_GameObject.activeInHierarchy)
					return;
				if (value)
				{
					m_Live = true;
					Host.SendMessage(this, "OnEnable", null);
				}
				else if (m_Live)
				{
					m_Live = false;
					Host.SendMessage(this, "OnDisable", null);
				}
			}
		}

		public bool isActiveAndEnabled
		{
			get { return m_Enabled && !m_Destroyed && m_GameObject.activeInHierarchy; }
		}

		/// <summary>The GameObject became active in the hierarchy (or the component was added to an active one).</summary>
		internal void OnBecameActive()
		{
			if (!m_Awoken)
			{
				m_Awoken = true;
				Host.SendMessage(this, "Awake", null);
			}
			if (m_Enabled && !m_Live && !m_Destroyed && m_GameObject.activeInHierarchy)
			{
				m_Live = true;
				Host.SendMessage(this, "OnEnable", null);
			}
		}

		internal void OnBecameInactive()
		{
			if (m_Live)
			{
				m_Live = false;
				Host.SendMessage(this, "OnDisable", null);
			}
			if (this is MonoBehaviour mono)
				mono.StopAllCoroutines();
		}

		internal void OnDestroyed()
		{
			OnBecameInactive();
			if (m_Awoken)
				Host.SendMessage(this, "OnDestroy", null);
		}

		internal override void ResetForClone()
		{
			m_Awoken = false;
			m_Live = false;
		}
	}
}

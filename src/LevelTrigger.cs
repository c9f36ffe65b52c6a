/*
 * Tells a Lua level script when a team 0 tank enters or leaves this trigger, by running a
 * generated Lua call that passes the object's name.
 */
using UnityEngine;
using Sylania.Scripting;
using SLua;

public class LevelTrigger : MonoBehaviour
{
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		Tank tank = other.GetComponent<Tank> ();
		if (tank != null && tank.m_Team == 0) {
			// The name goes inside single quotes, so it is escaped first: a name of it's becomes
			// 'it\'s'.
			string str ="if level_script then level_script:onEnterTrigger('" + EscapeLuaString (name) + "') end";
			Debug.Log (str);
			SLuaHelper.DoString (null, str);
		}
	}

	void OnTriggerExit(Collider other)
	{
		Tank tank = other.GetComponent<Tank> ();
		if (tank != null && tank.m_Team == 0) {
			string str ="if level_script then level_script:onExitTrigger('" + EscapeLuaString (name) + "') end";
			Debug.Log (str);
			SLuaHelper.DoString (null, str);
		}

	}

	static string EscapeLuaString (string value)
	{
		if (string.IsNullOrEmpty (value)) {
			return value;
		}
		// Backslashes are doubled first, so the escapes added after them are not doubled again.
		return value.Replace ("\\", "\\\\").Replace ("'", "\\'").Replace ("\n", "\\n").Replace ("\r", "\\r");
	}
}

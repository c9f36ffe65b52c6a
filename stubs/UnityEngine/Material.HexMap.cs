// Stand-in for the Unity engine's Material: its named int properties, kept as floats as the engine does.
namespace UnityEngine
{
	public partial class Material
	{
		public void SetInt(string name, int value)
		{
			SetFloat(name, value);
		}

		public int GetInt(string name)
		{
			return (int)GetFloat(name);
		}
	}
}

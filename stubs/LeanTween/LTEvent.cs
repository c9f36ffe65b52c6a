// Stand-in for the LeanTween library's event type, which SLua/LuaDelegation.cs names as a parameter type; nothing here uses its members.
public partial class LTEvent
{
}

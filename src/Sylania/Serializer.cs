using SLua;

namespace Sylania
{
    /// <summary>
    /// Turns objects into bytes and back; App.CreateSerializer chooses the concrete one.
    /// </summary>
    [CustomLuaClass]
    public abstract class Serializer
    {
        public abstract byte[] Serialize(object obj);

        public abstract object Deserialize(byte[] bytes);
    }
}

/*
 * A Lua-exposed enumerator whose Current is always null.
 */
using System.Collections;
using SLua;

namespace Sylania.Async
{

    [CustomLuaClass]
    public partial class WaitForFrame : IEnumerator
    {
        public object Current
        {
            get
            {
                return null;
            }

        }
    }
}

/*
 * Registers the enum's wrap on a new state; LuaEnv's constructor calls Init last.
 */
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public static class XLua_Gen_Initer_Register__
    {
        public static void Init(RealStatePtr L)
        {
            CWNO_WARNING_CLIENT2Wrap.__Register(L);
        }
    }
}

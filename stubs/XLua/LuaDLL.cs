// Stand-in for xLua's runtime (no registry serves it): the native calls that the wraps make,
// done on a KeraLua (Lua 5.4) state.
using System;
using System.Runtime.InteropServices;

namespace XLua
{
    /// <summary>
    /// Lua's type tags.
    /// </summary>
    public enum LuaTypes
    {
        LUA_TNONE = -1, LUA_TNIL, LUA_TBOOLEAN, LUA_TLIGHTUSERDATA, LUA_TNUMBER, LUA_TSTRING,
        LUA_TTABLE, LUA_TFUNCTION, LUA_TUSERDATA, LUA_TTHREAD,
    }
}

namespace XLua.LuaDLL
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int lua_CSFunction(IntPtr L);

    public static class Lua
    {
        public static LuaTypes lua_type(IntPtr L, int index)
        {
            return (LuaTypes)KeraLua.Lua.FromIntPtr(L).Type(index);
        }

        public static int xlua_tointeger(IntPtr L, int index)
        {
            return (int)KeraLua.Lua.FromIntPtr(L).ToNumber(index);
        }

        public static bool xlua_is_eq_str(IntPtr L, int index, string str)
        {
            return KeraLua.Lua.FromIntPtr(L).ToString(index, false) == str;
        }

        /// <summary>
        /// A longjmp must not cross managed frames, so this leaves the error mark and the message
        /// as the results, and the Lua wrapper that Utils.RegisterFunc puts around every C#
        /// function raises the error.
        /// </summary>
        public static int luaL_error(IntPtr L, string message)
        {
            var lua = KeraLua.Lua.FromIntPtr(L);
            lua.GetField(KeraLua.LuaRegistry.Index, "xlua_error");
            lua.PushString(message);
            return 2;
        }
    }
}

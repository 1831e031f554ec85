/*
 * Delegate types of the hotfix patch fields; LuaEnv.Hotfix compiles one from a field's Invoke
 * signature, boxing each argument for Lua and converting the result to the return type.
 */
using System.Collections.Generic;

namespace XLua
{
    public delegate LuaTable __Gen_Hotfix_Delegate50(object p0);
    public delegate string __Gen_Hotfix_Delegate51(LuaTable p0);
    public delegate void __Gen_Hotfix_Delegate54(LuaTable p0, string p1);
    public delegate int __Gen_Hotfix_Delegate81(LuaTable p0);
    public delegate void __Gen_Hotfix_Delegate102(LuaTable p0, int p1);
    public delegate ProtoBuf.IExtension __Gen_Hotfix_Delegate1106(LuaTable p0, bool p1);
    public delegate List<BELROREN.ActivityInfo> __Gen_Hotfix_Delegate1197(LuaTable p0);
}

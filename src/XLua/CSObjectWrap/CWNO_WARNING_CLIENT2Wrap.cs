/*
 * Exposes the BELROREN.NO_WARNING_CLIENT2 type to Lua. __Register gives instances no members and
 * fills the class table with the NO_WARNING_CLIENT2_1 value, the CLR Type, and __CastFrom.
 * __CastFrom converts a Lua number or name string into that type and pushes the result.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using System;
using XLua;
namespace XLua.CSObjectWrap
{
    public class CWNO_WARNING_CLIENT2Wrap 
    {
		private static LuaCSFunction ivc = null;
        public static void __Register(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L); 
            Utils.BeginObjectRegister(typeof(BELROREN.NO_WARNING_CLIENT2), L, translator, 0, 0, 0, 0, -1);
            
			Utils.EndObjectRegister(typeof(BELROREN.NO_WARNING_CLIENT2), L, translator, null, null, 
                null, null, null);

            // The class table is sized for three entries: the two objects and one function
            // registered below.
            Utils.BeginClassRegister(typeof(BELROREN.NO_WARNING_CLIENT2), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NO_WARNING_CLIENT2_1", BELROREN.NO_WARNING_CLIENT2.NO_WARNING_CLIENT2_1);
            
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(BELROREN.NO_WARNING_CLIENT2));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
		    
			
			Utils.EndClassRegister(typeof(BELROREN.NO_WARNING_CLIENT2), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast directly with no check against the named members, so any
                // integer is accepted.
                translator.PushCWNO_WARNING_CLIENT2(L, (BELROREN.NO_WARNING_CLIENT2)LuaAPI.xlua_tointeger(L, 1));
            }
			else if(lua_type == LuaTypes.LUA_TSTRING)
            {
				// Only the exact member name matches; any other string raises a Lua error.
				if (LuaAPI.xlua_is_eq_str(L, 1, "NO_WARNING_CLIENT2_1"))
                {
                    translator.PushCWNO_WARNING_CLIENT2(L, BELROREN.NO_WARNING_CLIENT2.NO_WARNING_CLIENT2_1);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for CW.NO_WARNING_CLIENT2!");
                }
            }
			else
			{
			    // luaL_error raises a Lua error and does not return normally, so returning its
			    // result only satisfies the signature.
			    return LuaAPI.luaL_error(L, "invalid lua type for CW.NO_WARNING_CLIENT2! Expect number or string, got + " + lua_type);
			}
            
            // One value, the converted result, is left on the Lua stack.
            return 1;
        }
		
	}
}

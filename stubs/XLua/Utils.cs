// Stand-in for xLua's runtime (no registry serves it): the registration calls of the wraps, on a
// KeraLua state.
using System;
using System.Collections.Generic;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    public static class Utils
    {
        /// <summary>
        /// Where the class table stands on the stack between BeginClassRegister and EndClassRegister.
        /// </summary>
        public const int CLS_IDX = -1;

        // Lua keeps only the function pointers, so the delegates are kept here.
        static readonly List<KeraLua.LuaFunction> functions = new List<KeraLua.LuaFunction>();

        public static void BeginObjectRegister(Type type, RealStatePtr L, ObjectTranslator translator, int meta_count, int method_count, int getter_count, int setter_count, int type_id)
        {
            KeraLua.Lua.FromIntPtr(L).CreateTable(0, meta_count);
        }

        /// <summary>
        /// Keeps the metatable for the type's instances in the registry, under the type's full name.
        /// </summary>
        public static void EndObjectRegister(Type type, RealStatePtr L, ObjectTranslator translator, LuaCSFunction csIndexer, LuaCSFunction csNewIndexer, Type base_type, LuaCSFunction arrayIndexer, LuaCSFunction arrayNewIndexer)
        {
            KeraLua.Lua.FromIntPtr(L).SetField((int)KeraLua.LuaRegistry.Index, type.FullName);
        }

        public static void BeginClassRegister(Type type, RealStatePtr L, LuaCSFunction creator, int class_field_count, int static_getter_count, int static_setter_count)
        {
            KeraLua.Lua.FromIntPtr(L).CreateTable(0, class_field_count);
        }

        /// <summary>
        /// Leaves the class table at CS.namespace.name in the globals.
        /// </summary>
        public static void EndClassRegister(Type type, RealStatePtr L, ObjectTranslator translator)
        {
            var lua = KeraLua.Lua.FromIntPtr(L);
            lua.PushGlobalTable();
            foreach (string name in ("CS." + type.Namespace).Split('.'))
            {
                lua.GetSubTable(-1, name);
                lua.Remove(-2);
            }
            lua.Insert(-2);
            lua.SetField(-2, type.Name);
            lua.Pop(1);
        }

        public static void RegisterObject(RealStatePtr L, ObjectTranslator translator, int idx, string field, object obj)
        {
            var lua = KeraLua.Lua.FromIntPtr(L);
            idx = lua.AbsIndex(idx);
            translator.Push(L, obj);
            lua.SetField(idx, field);
        }

        public static void RegisterFunc(RealStatePtr L, int idx, string name, LuaCSFunction func)
        {
            var lua = KeraLua.Lua.FromIntPtr(L);
            idx = lua.AbsIndex(idx);
            KeraLua.LuaFunction function = func.Invoke;
            functions.Add(function);
            lua.GetField(KeraLua.LuaRegistry.Index, "xlua_wrap");
            lua.PushCFunction(function);
            lua.Call(1, 1);
            lua.SetField(idx, name);
        }
    }
}

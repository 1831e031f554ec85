// Stand-in for xLua's runtime (no registry serves it): C# objects in and out of a KeraLua state.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using RealStatePtr = System.IntPtr;

namespace XLua
{
    /// <summary>
    /// A reference to a table in the Lua state's registry.
    /// </summary>
    public class LuaTable
    {
        public readonly int Reference;

        /// <summary>
        /// Here the table holds only its registry reference, whereas xLua's LuaTable also takes the
        /// LuaEnv it belongs to.
        /// </summary>
        public LuaTable(int reference)
        {
            Reference = reference;
        }
    }

    public partial class ObjectTranslator
    {
        readonly List<object> objects = new List<object>();
        readonly Dictionary<object, int> ids = new Dictionary<object, int>();

        public void Push(RealStatePtr L, object o)
        {
            var lua = KeraLua.Lua.FromIntPtr(L);
            if (o == null) lua.PushNil();
            else if (o is bool) lua.PushBoolean((bool)o);
            else if (o is string) lua.PushString((string)o);
            else if (o is double || o is float) lua.PushNumber(Convert.ToDouble(o));
            else if (o.GetType().IsPrimitive) lua.PushInteger(Convert.ToInt64(o));
            else if (o is LuaTable) lua.RawGetInteger(KeraLua.LuaRegistry.Index, ((LuaTable)o).Reference);
            else
            {
                // The userdata holds the object's index; its type's metatable goes on it, if one
                // was registered.
                int id;
                if (!ids.TryGetValue(o, out id))
                {
                    id = objects.Count;
                    objects.Add(o);
                    ids.Add(o, id);
                }
                Marshal.WriteInt32(lua.NewUserData(sizeof(int)), id);
                lua.GetField(KeraLua.LuaRegistry.Index, o.GetType().FullName);
                lua.SetMetaTable(-2);
            }
        }

        public object GetObject(RealStatePtr L, int index)
        {
            var lua = KeraLua.Lua.FromIntPtr(L);
            switch (lua.Type(index))
            {
                case KeraLua.LuaType.Boolean: return lua.ToBoolean(index);
                case KeraLua.LuaType.Number: return lua.IsInteger(index) ? (object)lua.ToInteger(index) : lua.ToNumber(index);
                case KeraLua.LuaType.String: return lua.ToString(index, false);
                case KeraLua.LuaType.UserData: return objects[Marshal.ReadInt32(lua.ToUserData(index))];
                case KeraLua.LuaType.Table:
                    lua.PushCopy(index);
                    return new LuaTable(lua.Ref(KeraLua.LuaRegistry.Index));
                // A Lua function, like nil, gives null in this stub, whereas xLua's translator
                // returns a LuaFunction for it.
                default: return null;
            }
        }
    }

    public class ObjectTranslatorPool
    {
        public static readonly ObjectTranslatorPool Instance = new ObjectTranslatorPool();
        readonly Dictionary<RealStatePtr, ObjectTranslator> translators = new Dictionary<RealStatePtr, ObjectTranslator>();

        public void Add(RealStatePtr L, ObjectTranslator translator)
        {
            translators[L] = translator;
        }

        public ObjectTranslator Find(RealStatePtr L)
        {
            return translators[KeraLua.Lua.FromIntPtr(L).MainThread.Handle];
        }
    }
}

// Stand-in for xLua's runtime (no registry serves it): the game's entry into Lua, on a KeraLua
// (Lua 5.4) state, with the generated wraps registered and xlua.hotfix.
using System;
using System.Linq.Expressions;
using System.Reflection;
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public class LuaEnv
    {
        // luaL_error's mark, and the wrapper that turns it into a Lua error around each C# function.
        const string init = @"local registry, mark = debug.getregistry(), {}
local function check(first, ...) if first == mark then error(..., 0) end return first, ... end
registry.xlua_error = mark
registry.xlua_wrap = function(f) return function(...) return check(f(...)) end end";

        readonly KeraLua.Lua lua = new KeraLua.Lua();
        readonly ObjectTranslator translator = new ObjectTranslator();

        public RealStatePtr L
        {
            get { return lua.Handle; }
        }

        public LuaEnv()
        {
            ObjectTranslatorPool.Instance.Add(L, translator);
            DoString(init);
            lua.NewTable();
            Utils.RegisterFunc(L, -1, "hotfix", Hotfix);
            lua.SetGlobal("xlua");
            CSObjectWrap.XLua_Gen_Initer_Register__.Init(L);
        }

        /// <summary>
        /// Runs the chunk and gives its results; throws with Lua's message when it fails.
        /// </summary>
        public object[] DoString(string chunk)
        {
            int top = lua.GetTop();
            return Results(top, lua.LoadString(chunk) == KeraLua.LuaStatus.OK ? lua.PCall(0, -1, 0) : KeraLua.LuaStatus.ErrSyntax);
        }

        object[] Results(int top, KeraLua.LuaStatus status)
        {
            var results = new object[lua.GetTop() - top];
            for (int i = 0; i < results.Length; i++)
            {
                results[i] = translator.GetObject(L, top + 1 + i);
            }
            lua.SetTop(top);
            if (status != KeraLua.LuaStatus.OK) throw new Exception(Convert.ToString(results[0]));
            return results;
        }

        /// <summary>
        /// xlua.hotfix(typeName, member, func): sets the type's static field __Hotfix0_member
        /// (_c__Hotfix0_ctor for '.ctor') to a delegate that calls func; func nil removes the patch.
        /// </summary>
        int Hotfix(RealStatePtr L)
        {
            var state = KeraLua.Lua.FromIntPtr(L);
            string typeName = state.ToString(1, false), member = state.ToString(2, false);
            Type type = Array.Find(typeof(LuaEnv).Assembly.GetTypes(), t => t.FullName == typeName);
            FieldInfo field = type == null ? null : type.GetField(member == ".ctor" ? "_c__Hotfix0_ctor" : "__Hotfix0_" + member, BindingFlags.NonPublic | BindingFlags.Static);
            if (field == null) return LuaDLL.Lua.luaL_error(L, "xlua.hotfix: no patch field for " + typeName + "." + member);
            if (state.IsNoneOrNil(3))
            {
                field.SetValue(null, null);
                return 0;
            }
            state.PushCopy(3);
            int reference = state.Ref(KeraLua.LuaRegistry.Index);
            MethodInfo invoke = field.FieldType.GetMethod("Invoke");
            Type returnType = invoke.ReturnType == typeof(void) ? typeof(object) : invoke.ReturnType;
            ParameterExpression[] parameters = Array.ConvertAll(invoke.GetParameters(), p => Expression.Parameter(p.ParameterType));
            Func<object[], object> call = args => Call(reference, returnType, args);
            Expression body = Expression.Invoke(Expression.Constant(call), Expression.NewArrayInit(typeof(object), Array.ConvertAll(parameters, p => Expression.Convert(p, typeof(object)))));
            field.SetValue(null, Expression.Lambda(field.FieldType, Expression.Convert(body, returnType), parameters).Compile());
            return 0;
        }

        object Call(int reference, Type returnType, object[] args)
        {
            int top = lua.GetTop();
            lua.RawGetInteger(KeraLua.LuaRegistry.Index, reference);
            foreach (object arg in args)
            {
                translator.Push(L, arg);
            }
            object result = Results(top, lua.PCall(args.Length, 1, 0))[0];
            return result == null || returnType.IsInstanceOfType(result) ? result : Convert.ChangeType(result, returnType);
        }
    }
}

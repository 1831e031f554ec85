/*
 * Drives Lua against the game types through LuaEnv: enum casts through the registered wrap, and
 * xlua.hotfix patches set, called and removed. Patches live in static fields, so each test clears
 * its own with nil before it ends.
 */
using System;
using BELROREN;
using XLua;
using Xunit;

public class LuaTests
{
    [Fact]
    public void LuaReadsAndCastsTheEnum()
    {
        var env = new LuaEnv();
        object member = NO_WARNING_CLIENT2.NO_WARNING_CLIENT2_1;
        Assert.Equal(new[] { member, member, member, typeof(NO_WARNING_CLIENT2) }, env.DoString(
            "local E = CS.BELROREN.NO_WARNING_CLIENT2 return E.__CastFrom(1), E.__CastFrom('NO_WARNING_CLIENT2_1'), E.NO_WARNING_CLIENT2_1, E.UnderlyingSystemType"));
        // Failures from the wrap reach pcall as bare messages without a position, because
        // xlua_wrap raises them with error level 0.
        Assert.Equal(new object[] { false, "invalid string for CW.NO_WARNING_CLIENT2!", false, "invalid lua type for CW.NO_WARNING_CLIENT2! Expect number or string, got + LUA_TTABLE" }, env.DoString(
            "local a, b = pcall(CS.BELROREN.NO_WARNING_CLIENT2.__CastFrom, 'x') local c, d = pcall(CS.BELROREN.NO_WARNING_CLIENT2.__CastFrom, {}) return a, b, c, d"));
        Assert.Equal(member, env.DoString("return CS.BELROREN.NO_WARNING_CLIENT2.__CastFrom(1)")[0]);
    }

    [Fact]
    public void PersonalBoardTakesAStatefulPatchUntilItIsRemoved()
    {
        var env = new LuaEnv();
        var board = new PersonalBoard { ID = 5 };
        env.DoString(@"local T = 'BELROREN.PersonalBoard'
xlua.hotfix(T, '.ctor', function(self) return { id = 0 } end)
xlua.hotfix(T, 'get_ID', function(t) return t.id + 100 end)
xlua.hotfix(T, 'set_ID', function(t, v) t.id = v end)");
        // This board is built after the .ctor patch, so the initializer's 7 goes to its Lua table,
        // the getter returns 107, and serialization writes 107 too.
        var patched = new PersonalBoard { ID = 7 };
        Assert.Equal(107, patched.ID);
        Assert.Equal(new byte[] { 0x08, 107 }, MessageTests.Write(patched));
        env.DoString("for _, m in ipairs { '.ctor', 'get_ID', 'set_ID' } do xlua.hotfix('BELROREN.PersonalBoard', m, nil) end");
        // Unpatched, board still reads its own 5, while patched reads 0 because the patched setter
        // wrote only to Lua.
        Assert.Equal(5, board.ID);
        Assert.Equal(0, patched.ID);
    }

    [Fact]
    public void XlsActivityInfoTakesPatches()
    {
        var env = new LuaEnv();
        env.DoString(@"local T = 'BELROREN.XlsActivityInfo'
xlua.hotfix(T, 'get_datas', function(t) return nil end)
xlua.hotfix(T, 'GetExtensionObject', function(t, create) called = create end)");
        var info = new XlsActivityInfo();
        Assert.Null(info.datas);
        MessageTests.Write(info);
        // False, not null, proves the GetExtensionObject patch ran during Write and was passed a
        // create flag of false.
        Assert.Equal(false, env.DoString("return called")[0]);
        env.DoString("xlua.hotfix('BELROREN.XlsActivityInfo', 'get_datas', function() error('no table', 0) end)");
        // An error raised in a patch comes back from Call as an Exception with Lua's message.
        Assert.Equal("no table", Assert.Throws<Exception>(() => info.datas).Message);
        // No patch field exists for set_datas, so the call fails even when it only removes a
        // patch.
        Assert.Equal("xlua.hotfix: no patch field for BELROREN.XlsActivityInfo.set_datas", Assert.Throws<Exception>(
            () => env.DoString("xlua.hotfix('BELROREN.XlsActivityInfo', 'set_datas', nil)")).Message);
        env.DoString("xlua.hotfix('BELROREN.XlsActivityInfo', 'get_datas', nil) xlua.hotfix('BELROREN.XlsActivityInfo', 'GetExtensionObject', nil)");
        Assert.Empty(new XlsActivityInfo().datas);
    }
}

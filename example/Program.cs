using System;
using System.IO;
using BELROREN;
using ProtoBuf;
using XLua;

// The game's part: start Lua, run the patch script, then write and read a PersonalBoard.
var env = new LuaEnv();
env.DoString(File.ReadAllText(args[0]));
var stream = new MemoryStream();
Serializer.Serialize(stream, new PersonalBoard { ID = 7, prefabName = "board" });
stream.Position = 0;
var board = Serializer.Deserialize<PersonalBoard>(stream);
Console.WriteLine("ID " + board.ID + ", prefabName " + board.prefabName);

/*
 * Round-trips protobuf-net messages through Read and Write, which the hotfix tests reuse, and
 * checks that bytes come out as they went in, fields the types do not declare included. Parallel
 * runs are off for the assembly because a patch set in one test would reach another.
 */
using System.IO;
using BELROREN;
using Common;
using ProtoBuf;
using Xunit;

// Hotfix patches are static fields: no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MessageTests
{
    // Three rows: one with a field the row type does not declare, one empty, one with a string.
    static readonly byte[] table = { 0x0A, 0x02, 0x08, 0x01, 0x0A, 0x00, 0x0A, 0x03, 0x12, 0x01, 0x63 };

    internal static T Read<T>(byte[] bytes)
    {
        return Serializer.Deserialize<T>(new MemoryStream(bytes));
    }

    internal static byte[] Write<T>(T message)
    {
        var stream = new MemoryStream();
        Serializer.Serialize(stream, message);
        return stream.ToArray();
    }

    [Fact]
    public void PatchFileReadsItsFields()
    {
        var file = Read<PatchFile>(new byte[] { 0x0A, 0x01, 0x61, 0x10, 0x02 });
        Assert.Equal("a", file.fileName);
        Assert.Equal(2, file.patchType);
        // Empty input still gives an empty string for fileName.
        Assert.Equal("", Read<PatchFile>(new byte[0]).fileName);
    }

    [Fact]
    public void PersonalBoardKeepsAnUnknownField()
    {
        byte[] bytes = { 0x08, 0x07, 0x12, 0x01, 0x62, 0x18, 0x05 };
        var board = Read<PersonalBoard>(bytes);
        Assert.Equal(7, board.ID);
        Assert.Equal("b", board.prefabName);
        // Byte-for-byte equality shows the undeclared field was kept and written back in its
        // place.
        Assert.Equal(bytes, Write(board));
    }

    [Fact]
    public void XlsItemInfoKeepsItsRows()
    {
        var info = Read<XlsItemInfo>(table);
        Assert.Equal(3, info.datas.Count);
        // The empty row still counts, and the identical output shows the undeclared field in a row
        // is kept.
        Assert.Equal(table, Write(info));
    }

    [Fact]
    public void XlsActivityInfoKeepsItsRows()
    {
        var info = Read<XlsActivityInfo>(table);
        Assert.Equal(3, info.datas.Count);
        Assert.Equal(table, Write(info));
    }
}

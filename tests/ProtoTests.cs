/*
 * Checks the network layer: messages round-trip by ProtoID, an unmapped id writes and reads
 * nothing, a dispatched tip reaches CommonData, headers decode big-endian fields, and the priority
 * queue pops in descending order.
 */
using System;
using System.IO;
using network;
using network.protobuf;
using Xunit;

public class ProtoTests
{
    [Fact]
    public void MessageRoundTripsThroughItsProtoId()
    {
        var sent = new sc_tuitu_times_update { elite_times = 3 };
        sent.times_list.Add(new pb_tuitu_times { tuitu_id = 12, times = 2 });
        var stream = new MemoryStream();
        ProtoSerializer.Serialize(ProtoID.SC_TUITU_TIMES_UPDATE, stream, sent);
        // Serialize leaves the position after the written bytes, so it is rewound or ParseFrom
        // would start at the end.
        stream.Position = 0;
        var back = (sc_tuitu_times_update)ProtoSerializer.ParseFrom(ProtoID.SC_TUITU_TIMES_UPDATE, stream);
        Assert.Equal(3u, back.elite_times);
        Assert.Equal(12u, back.times_list[0].tuitu_id);
        Assert.Equal(2u, back.times_list[0].times);
    }

    [Fact]
    public void UnlistedIdWritesNothingAndReadsNull()
    {
        var stream = new MemoryStream();
        // Zero maps to no message type, so nothing is written and parsing the empty stream returns
        // null.
        ProtoSerializer.Serialize((ProtoID)0, stream, new sc_tech_skill_change_back { success = 1 });
        Assert.Equal(0, stream.Length);
        Assert.Null(ProtoSerializer.ParseFrom((ProtoID)0, stream));
    }

    [Fact]
    public void FunctionTipArrivesThroughMsgCallManager()
    {
        var data = new CommonData();
        var tip = new sc_common_function_tip();
        tip.id_list.AddRange(new uint[] { 7, 9 });
        var stream = new MemoryStream();
        ProtoSerializer.Serialize(ProtoID.SC_COMMON_FUNCTION_TIP, stream, tip);
        // The same tip is dispatched twice to show duplicates are held once; each pass rewinds
        // because one parse consumes the stream.
        for (int i = 0; i < 2; i++)
        {
            stream.Position = 0;
            new MsgObject(ProtoID.SC_COMMON_FUNCTION_TIP, ProtoSerializer.ParseFrom(ProtoID.SC_COMMON_FUNCTION_TIP, stream)).RunCallback();
        }
        Assert.True(data.GetFuncTip((FuncTipType)7));
        Assert.False(data.GetFuncTip((FuncTipType)8));
        // The same id sent twice is held once, so one removal clears it.
        data.RemoveFuncTip((FuncTipType)9);
        Assert.False(data.GetFuncTip((FuncTipType)9));
    }

    [Fact]
    public void MsgHeaderReadsLengthDlsnAndIdBigEndian_IgnoresShortBuffers()
    {
        var header = new MsgHeader();
        ushort id = (ushort)ProtoID.SC_TUITU_TIMES_UPDATE;
        // Bytes 0,0,1,0x0A give sumLen 256+10 = 266 and 0,1,0,2 give dlsn 65536+2 = 65538; the id
        // follows high byte first, and the trailing 99 is ignored.
        header.ReadHeaderFromBuffer(new byte[] { 0, 0, 1, 0x0A, 0, 1, 0, 2, (byte)(id >> 8), (byte)id, 99 });
        // Four bytes are too few for a header, so this read is ignored and the earlier values
        // stay.
        header.ReadHeaderFromBuffer(new byte[] { 0, 0, 0, 9 });
        Assert.Equal(266u, header.sumLen);
        Assert.Equal(65538u, header.dlsn);
        Assert.Equal(ProtoID.SC_TUITU_TIMES_UPDATE, header.id);
        // A header read again holds the new values only.
        header.ReadHeaderFromBuffer(new byte[] { 0, 0, 0, 12, 0, 0, 0, 3, 0, 0 });
        Assert.Equal(12u, header.sumLen);
        Assert.Equal(3u, header.dlsn);
    }

    [Fact]
    public void PriorityQueuePopsLargestFirst()
    {
        // Eleven values, including a repeated 9, go into a queue built with 1; both 9s pop first,
        // and an empty queue throws.
        var queue = new PriorityQueue<int>(1);
        var values = new[] { 5, 1, 9, 3, 7, 2, 8, 6, 4, 0, 9 };
        foreach (var v in values) queue.Push(v);
        Array.Sort(values);
        Array.Reverse(values);
        foreach (var v in values) Assert.Equal(v, queue.Pop());
        Assert.Throws<InvalidOperationException>(() => queue.Pop());
    }
}

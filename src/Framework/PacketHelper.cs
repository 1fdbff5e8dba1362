using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using ProtoBuf.Message;

/// <summary>
/// The wire frame: 4-byte big-endian body length, 2-byte big-endian message id (PBConvert), then the
/// protobuf-net body. An HTTP body is one or more such frames: the first is the reply, the others extra.
/// </summary>
public static class PacketHelper
{
    public const int HEAD_LEN = 6;

    static PacketHelper()
    {
        PBConvert.Init();
    }

    /// <summary>The wire id of a message's type.</summary>
    public static int IdOf(object msg)
    {
        return PBConvert.TypeToMsgIDMap[msg.GetType()];
    }

    /// <summary>Encodes a frame into a BlockPool block (it may be longer than length).</summary>
    public static bool Obj2BytesTcp(short id, object msg, out byte[] data, out int length)
    {
        var body = new MemoryStream();
        Serializer.NonGeneric.Serialize(body, msg);
        length = (int)body.Length + HEAD_LEN;
        data = BlockPool.Instance.Get(length);
        int bodyLength = length - HEAD_LEN;
        data[0] = (byte)(bodyLength >> 24);
        data[1] = (byte)(bodyLength >> 16);
        data[2] = (byte)(bodyLength >> 8);
        data[3] = (byte)bodyLength;
        data[4] = (byte)(id >> 8);
        data[5] = (byte)id;
        body.Position = 0;
        body.Read(data, HEAD_LEN, bodyLength);
        return true;
    }

    /// <summary>Decodes the frame that starts at readIndex and whose body has length bytes.</summary>
    public static bool Bytes2ObjTcp(byte[] data, int readIndex, int length, out int id, out object msg)
    {
        id = (data[readIndex + 4] << 8) | data[readIndex + 5];
        msg = null;
        Type type;
        if (!PBConvert.MsgIDToTypeMap.TryGetValue(id, out type))
            return false;
        try
        {
            msg = Serializer.NonGeneric.Deserialize(type, new MemoryStream(data, readIndex + HEAD_LEN, length));
        }
        catch (Exception e)
        {
            GLog.Error("Bytes2ObjTcp " + id + ": " + e.Message);
            return false;
        }
        return true;
    }

    public static bool Obj2BytesHttp(int id, object msg, out byte[] data)
    {
        byte[] block;
        int length;
        Obj2BytesTcp((short)id, msg, out block, out length);
        data = new byte[length];
        Buffer.BlockCopy(block, 0, data, 0, length);
        BlockPool.Instance.Free(ref block);
        return true;
    }

    public static bool Bytes2ObjHttp(byte[] data, out int id, out object msg, out List<NetPacket> externals)
    {
        id = 0;
        msg = null;
        externals = new List<NetPacket>();
        for (int index = 0; index + HEAD_LEN <= data.Length; )
        {
            int bodyLength = (data[index] << 24) | (data[index + 1] << 16) | (data[index + 2] << 8) | data[index + 3];
            int frameId;
            object frameMsg;
            if (bodyLength < 0 || index + HEAD_LEN + bodyLength > data.Length || !Bytes2ObjTcp(data, index, bodyLength, out frameId, out frameMsg))
                return false;
            if (index == 0)
            {
                id = frameId;
                msg = frameMsg;
            }
            else
            {
                externals.Add(new NetPacket(frameId, frameMsg));
            }
            index += HEAD_LEN + bodyLength;
        }
        return msg != null;
    }
}

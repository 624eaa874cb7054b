/*
 * Wraps a protobuf-net TypeModel so NetworkManager can encode a body before framing it and decode
 * a slice of a received frame as the type it chooses.
 */
using System;
using System.IO;
using ProtoBuf.Meta;

namespace NetworkMessage
{
    /// <summary>
    /// Turns messages into protobuf bytes and back through the given type model (the precompiled
    /// Network.Message.Serializer).
    /// </summary>
    public class ProtocolBufferEncoding
    {
        private readonly TypeModel model;

        public ProtocolBufferEncoding(TypeModel model)
        {
            this.model = model;
        }

        public byte[] Encode(object message)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                model.Serialize(stream, message);
                return stream.ToArray();
            }
        }

        public object Decode(byte[] buffer, int offset, int count, Type type)
        {
            // Wraps only count bytes from offset without copying, so the caller can skip the
            // 4-byte command id at the start of its frame buffer.
            using (MemoryStream stream = new MemoryStream(buffer, offset, count, false))
            {
                // A null existing value makes the model create a new instance of type.
                return model.Deserialize(stream, null, type);
            }
        }
    }
}

/*
 * Serializes a set of network message types to and from the protobuf wire format using
 * protobuf-net's ProtoWriter and ProtoReader. Each message type has a private static Write, which
 * emits its known fields as tagged entries in ascending field-number order, and a Read, which
 * builds a new instance or merges into an existing one. Nested messages, such as the ServerInfo
 * inside ServerNominateAnswer and the YDRLongCardInfo entries in the activity messages, are
 * bracketed by StartSubItem and EndSubItem, and the outer method calls the inner type's overload
 * between those tokens. The field numbers in each Write match the case labels in its Read. Unknown
 * fields are kept as extension data, so they survive a read followed by a write. The last overload
 * encodes a YDRCommandID value as field 1, taking the integer from a fixed table.
 */
namespace Network.Message
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;

    public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Writes the five ServerInfo fields as numbers 1 to 5. The three strings are optional and
        /// are left out when null. The two ints are always written, so a ServerInfo whose strings
        /// are all null still produces at least four bytes: a header and a one-byte varint for each
        /// int when both are zero.
        /// </summary>
        private static void Write(global::Network.Message.ServerInfo obj, global::ProtoBuf.ProtoWriter writer)
        {
            // An exact-type check runs before any byte is written. An instance of a derived class
            // raises ThrowUnexpectedSubtype, because only ServerInfo's own fields would be
            // serialized and any extra state would be lost silently.
            if((object)obj.GetType() != (object)typeof(global::Network.Message.ServerInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.ServerInfo), obj.GetType());
            // A single scratch variable is reused for each string field. It is overwritten before
            // every check, so no value carries over from one field to the next.
            string tmpSrv;
            
            tmpSrv = obj.serverId;
            // A null serverId writes nothing for field 1, and Read then leaves serverId at
            // whatever the constructor set. An empty string, by contrast, is still written as a
            // zero-length entry.
            if(tmpSrv != null)
            {
                // The header works out to (1 << 3) | 2 = 10, meaning field 1 with the
                // length-delimited wire type. WriteString then writes the UTF-8 byte count,
                // followed by the bytes themselves.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmpSrv, writer);

            }

            tmpSrv = obj.serverName;
            if(tmpSrv != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmpSrv, writer);

            }

            tmpSrv = obj.serverIp;
            if(tmpSrv != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmpSrv, writer);

            }

            {
            	// No default-value check applies here. For example, serverport 8080 is sent as
            	// header byte 32 ((4 << 3) | 0) followed by the varint bytes 0x90 0x3F. A negative
            	// port is sign-extended to ten varint bytes.
            	int val = obj.serverport;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }

            {
            	// serverOnline follows the same rule as serverport: it is always written as field
            	// 5, and the value zero still produces a header byte plus one byte.
            	int val = obj.serverOnline;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }



            // After the known fields, this re-emits any fields that Read stored as extension data
            // because their numbers were not 1 to 5. This keeps those fields through a round trip.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Merges wire fields into obj. The caller may pass null or an existing instance, and the
        /// instance is created lazily on the first field header. Fields can arrive in any order and
        /// can repeat, and a later value for the same number overwrites the earlier one. For
        /// example, field 2 arriving as "a" and then as "b" leaves serverName as "b".
        /// </summary>
        private static global::Network.Message.ServerInfo Read(global::Network.Message.ServerInfo obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the input, or at the end of the enclosing
            // sub-item when called from a nested Read, and that ends the loop. Each case must
            // consume exactly its own field's payload before the next header is read.
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
                case 1:
                {
                    // The instance is created and registered with the reader through NoteObject as
                    // soon as it first exists, before any of its field values are assigned.
                    if(obj == null) { obj = new global::Network.Message.ServerInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string tmpSrv;
                    tmpSrv = reader.ReadString();
                    // Only a non-null result replaces serverId. Otherwise the value already on
                    // obj, from the constructor or from an earlier merge, is kept.
                    if(tmpSrv != null) obj.serverId = tmpSrv;
                    break;
                }
                case 2:
                {
                    if(obj == null) { obj = new global::Network.Message.ServerInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string tmpSrv;
                    tmpSrv = reader.ReadString();
                    if(tmpSrv != null) obj.serverName = tmpSrv;
                    break;
                }
                case 3:
                {
                    if(obj == null) { obj = new global::Network.Message.ServerInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string tmpSrv;
                    tmpSrv = reader.ReadString();
                    if(tmpSrv != null) obj.serverIp = tmpSrv;
                    break;
                }
                case 4:
                {
                    if(obj == null) { obj = new global::Network.Message.ServerInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // ReadInt32 reads the varint that Write produced with WriteInt32, including
                    // the ten-byte form used for negative values.
                    obj.serverport = reader.ReadInt32();
                    break;
                }
                case 5:
                {
                    if(obj == null) { obj = new global::Network.Message.ServerInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    obj.serverOnline = reader.ReadInt32();
                    break;
                }
                // Any field number outside 1 to 5 lands here.
                default:
                {
                    if(obj == null) { obj = new global::Network.Message.ServerInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // The unknown field is not discarded. AppendExtensionData copies the raw field
                    // into obj's extension store, and Write later re-emits it. This is also why
                    // obj must be created before the call.
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            // Handles a message with no fields at all: the caller still receives a new, registered
            // instance rather than null, with every member at its constructor default.
            if(obj == null) { obj = new global::Network.Message.ServerInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            
            return obj;
        }

        /// <summary>
        /// Writes only the nested server, as field 1, plus any extension data. When server is null,
        /// the known part of the message is empty.
        /// </summary>
        private static void Write(global::Network.Message.ServerNominateAnswer obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::Network.Message.ServerNominateAnswer)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.ServerNominateAnswer), obj.GetType());
            global::Network.Message.ServerInfo tmpSrv;
            global::ProtoBuf.SubItemToken tmpToken;
            
            tmpSrv = obj.server;
            if(tmpSrv != null)
            {
                // The header uses the length-delimited wire type because a nested message travels
                // as a byte block with a length prefix, just as a string does.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed region. The ServerInfo overload of Write
                // fills it, and EndSubItem closes it and settles the length. The three calls must
                // stay paired and in this order, or the outer message's layout is corrupted.
                tmpToken = global::ProtoBuf.ProtoWriter.StartSubItem(tmpSrv, writer);
                Write(tmpSrv, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(tmpToken, writer);

            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads field 1 as a nested ServerInfo. Every other field number goes to extension data.
        /// </summary>
        private static global::Network.Message.ServerNominateAnswer Read(global::Network.Message.ServerNominateAnswer obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
                case 1:
                {
                    if(obj == null) { obj = new global::Network.Message.ServerNominateAnswer(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // Passing the current obj.server into Read merges rather than replaces. If
                    // field 1 occurs twice, the second block's fields overwrite the first one's
                    // field by field, and fields missing from the second block keep their earlier
                    // values.
                    global::Network.Message.ServerInfo tmpSrv = obj.server;
                    // StartSubItem reads the length prefix and bounds the inner Read to it. The
                    // ServerInfo loop therefore stops at the end of the nested block instead of
                    // consuming the outer message's fields, and EndSubItem restores the outer
                    // bound.
                    var tmpToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    tmpSrv = Read(tmpSrv, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(tmpToken, reader);
                    // The nested Read never returns null, because it creates an instance even for
                    // an empty block. As a result, a field-1 entry always leaves obj.server set.
                    if(tmpSrv != null) obj.server = tmpSrv;
                    break;
                }
                default:
                {
                    if(obj == null) { obj = new global::Network.Message.ServerNominateAnswer(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if(obj == null) { obj = new global::Network.Message.ServerNominateAnswer(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            
            return obj;
        }

        /// <summary>
        /// ServerNominateRequest has no known fields, so the only output is whatever extension data
        /// the object carries. An instance read from an empty message writes zero bytes.
        /// </summary>
        private static void Write(global::Network.Message.ServerNominateRequest obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::Network.Message.ServerNominateRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.ServerNominateRequest), obj.GetType());
            
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Since there are no case labels, every field number goes to the default branch, and the
        /// whole message body is kept as extension data on the returned object.
        /// </summary>
        private static global::Network.Message.ServerNominateRequest Read(global::Network.Message.ServerNominateRequest obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
                default:
                {
                    if(obj == null) { obj = new global::Network.Message.ServerNominateRequest(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if(obj == null) { obj = new global::Network.Message.ServerNominateRequest(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            
            return obj;
        }

        /// <summary>
        /// Writes a string key as field 1, skipped when null, and a bool value as field 2, which is
        /// always written.
        /// </summary>
        private static void Write(global::Network.Message.StrBoolME obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::Network.Message.StrBoolME)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.StrBoolME), obj.GetType());
            string tmpSrv;
            
            tmpSrv = obj.key;
            if(tmpSrv != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmpSrv, writer);

            }

            {
            	bool val = obj.value;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                // WriteBoolean sends true or false as a varint 1 or 0. A false value therefore
                // still costs two bytes, the header 0x10 followed by 0x00.
                global::ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
            }



            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads key and value in whichever order they arrive. If field 2 is missing, value keeps
        /// its constructor default rather than being reset.
        /// </summary>
        private static global::Network.Message.StrBoolME Read(global::Network.Message.StrBoolME obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
                case 1:
                {
                    if(obj == null) { obj = new global::Network.Message.StrBoolME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string tmpSrv;
                    tmpSrv = reader.ReadString();
                    if(tmpSrv != null) obj.key = tmpSrv;
                    break;
                }
                case 2:
                {
                    if(obj == null) { obj = new global::Network.Message.StrBoolME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // Reads the varint that Write produced with WriteBoolean.
                    obj.value = reader.ReadBoolean();
                    break;
                }
                default:
                {
                    if(obj == null) { obj = new global::Network.Message.StrBoolME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if(obj == null) { obj = new global::Network.Message.StrBoolME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            
            return obj;
        }

        /// <summary>
        /// Has the same layout as StrBoolME, except that value is an int32 varint. It is written
        /// even when it is zero, so key "x" with value 0 takes 2 + 1 + 2 = 5 bytes.
        /// </summary>
        private static void Write(global::Network.Message.StrIntME obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::Network.Message.StrIntME)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.StrIntME), obj.GetType());
            string tmpSrv;
            
            tmpSrv = obj.key;
            if(tmpSrv != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmpSrv, writer);

            }

            {
            	int val = obj.value;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }



            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Mirrors the Write above: field 1 sets key when the string is non-null, field 2 sets
        /// value, and unknown numbers are kept as extension data.
        /// </summary>
        private static global::Network.Message.StrIntME Read(global::Network.Message.StrIntME obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
                case 1:
                {
                    if(obj == null) { obj = new global::Network.Message.StrIntME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string tmpSrv;
                    tmpSrv = reader.ReadString();
                    if(tmpSrv != null) obj.key = tmpSrv;
                    break;
                }
                case 2:
                {
                    if(obj == null) { obj = new global::Network.Message.StrIntME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    obj.value = reader.ReadInt32();
                    break;
                }
                default:
                {
                    if(obj == null) { obj = new global::Network.Message.StrIntME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if(obj == null) { obj = new global::Network.Message.StrIntME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            
            return obj;
        }

        /// <summary>
        /// Both key and value are optional strings here, and each is skipped when null. A pair
        /// whose value is null reads back with value at the constructor default.
        /// </summary>
        private static void Write(global::Network.Message.StrStrME obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::Network.Message.StrStrME)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.StrStrME), obj.GetType());
            string tmpSrv;
            
            tmpSrv = obj.key;
            if(tmpSrv != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmpSrv, writer);

            }

            tmpSrv = obj.value;
            if(tmpSrv != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmpSrv, writer);

            }



            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Fields 1 and 2 are both length-delimited strings. A message carrying only field 2
        /// produces an instance with key left at its default.
        /// </summary>
        private static global::Network.Message.StrStrME Read(global::Network.Message.StrStrME obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
                case 1:
                {
                    if(obj == null) { obj = new global::Network.Message.StrStrME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string tmpSrv;
                    tmpSrv = reader.ReadString();
                    if(tmpSrv != null) obj.key = tmpSrv;
                    break;
                }
                case 2:
                {
                    if(obj == null) { obj = new global::Network.Message.StrStrME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string tmpSrv;
                    tmpSrv = reader.ReadString();
                    if(tmpSrv != null) obj.value = tmpSrv;
                    break;
                }
                default:
                {
                    if(obj == null) { obj = new global::Network.Message.StrStrME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if(obj == null) { obj = new global::Network.Message.StrStrME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            
            return obj;
        }

        /// <summary>
        /// A single optional string, msg, is written as field 1, followed by any extension data.
        /// </summary>
        private static void Write(global::Network.Message.SystemMsgNotify obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::Network.Message.SystemMsgNotify)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.SystemMsgNotify), obj.GetType());
            string tmpSrv;
            
            tmpSrv = obj.msg;
            if(tmpSrv != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmpSrv, writer);

            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// When field 1 is absent, msg keeps its constructor default. When field 1 repeats, the
        /// last occurrence wins.
        /// </summary>
        private static global::Network.Message.SystemMsgNotify Read(global::Network.Message.SystemMsgNotify obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
                case 1:
                {
                    if(obj == null) { obj = new global::Network.Message.SystemMsgNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string tmpSrv;
                    tmpSrv = reader.ReadString();
                    if(tmpSrv != null) obj.msg = tmpSrv;
                    break;
                }
                default:
                {
                    if(obj == null) { obj = new global::Network.Message.SystemMsgNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if(obj == null) { obj = new global::Network.Message.SystemMsgNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            
            return obj;
        }

        /// <summary>
        /// key is written whenever it is non-null, even when it is empty. needVer follows a
        /// stricter rule.
        /// </summary>
        private static void Write(global::Network.Message.WelcomeNotify obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::Network.Message.WelcomeNotify)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.WelcomeNotify), obj.GetType());
            string tmpSrv;
            
            tmpSrv = obj.key;
            if(tmpSrv != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmpSrv, writer);

            }

            tmpSrv = obj.needVer;
            if(tmpSrv != null)
            {
                // needVer is dropped when it is empty as well as when it is null. For example,
                // needVer "" writes no field 2, so Read leaves needVer at the constructor's value.
                if(tmpSrv != "")
                {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmpSrv, writer);
                }

            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Both fields are plain strings, and the last occurrence of each number wins. The
        /// asymmetry between key and needVer exists only on the write side.
        /// </summary>
        private static global::Network.Message.WelcomeNotify Read(global::Network.Message.WelcomeNotify obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
                case 1:
                {
                    if(obj == null) { obj = new global::Network.Message.WelcomeNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string tmpSrv;
                    tmpSrv = reader.ReadString();
                    if(tmpSrv != null) obj.key = tmpSrv;
                    break;
                }
                case 2:
                {
                    if(obj == null) { obj = new global::Network.Message.WelcomeNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string tmpSrv;
                    tmpSrv = reader.ReadString();
                    if(tmpSrv != null) obj.needVer = tmpSrv;
                    break;
                }
                default:
                {
                    if(obj == null) { obj = new global::Network.Message.WelcomeNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if(obj == null) { obj = new global::Network.Message.WelcomeNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            
            return obj;
        }

        /// <summary>
        /// Writes uid as field 1, which is always present. activity is written as field 2 only when
        /// it is non-zero. The nested cardInfo is written as field 3 when it is non-null.
        /// </summary>
        private static void Write(global::Network.Message.YDRActivityNotify obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::Network.Message.YDRActivityNotify)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.YDRActivityNotify), obj.GetType());
            global::Network.Message.YDRLongCardInfo tmpSrv;
            global::ProtoBuf.SubItemToken tmpToken;
            
            {
            	int val = obj.uid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }

            {
            	int val = obj.activity;
                // An activity of 0 is omitted. Because Read assigns activity only when field 2
                // arrives, a sent 0 reads back as the constructor's default for activity.
                if(val != default(int))
                {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
                }
            }

            // cardInfo is written through the YDRLongCardInfo overload of Write, inside its own
            // length-prefixed sub-item.
            tmpSrv = obj.cardInfo;
            if(tmpSrv != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                tmpToken = global::ProtoBuf.ProtoWriter.StartSubItem(tmpSrv, writer);
                Write(tmpSrv, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(tmpToken, writer);

            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads uid and activity as varints and merges field 3 into the existing cardInfo. Unknown
        /// numbers go to extension data.
        /// </summary>
        private static global::Network.Message.YDRActivityNotify Read(global::Network.Message.YDRActivityNotify obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
                case 1:
                {
                    if(obj == null) { obj = new global::Network.Message.YDRActivityNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    obj.uid = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    if(obj == null) { obj = new global::Network.Message.YDRActivityNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    obj.activity = reader.ReadInt32();
                    break;
                }
                case 3:
                {
                    if(obj == null) { obj = new global::Network.Message.YDRActivityNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // Passing the current cardInfo into Read lets repeated field-3 blocks merge
                    // into one card instead of replacing it.
                    global::Network.Message.YDRLongCardInfo tmpSrv = obj.cardInfo;
                    var tmpToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    tmpSrv = Read(tmpSrv, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(tmpToken, reader);
                    if(tmpSrv != null) obj.cardInfo = tmpSrv;
                    break;
                }
                default:
                {
                    if(obj == null) { obj = new global::Network.Message.YDRActivityNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if(obj == null) { obj = new global::Network.Message.YDRActivityNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            
            return obj;
        }

        /// <summary>
        /// Writes uid only when it is non-zero and activity always. It writes one nested card as
        /// field 3, each list element as its own field-4 entry, and cardPlayerUid as field 5 only
        /// when it is non-zero.
        /// </summary>
        private static void Write(global::Network.Message.YDRClientActivityNotify obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::Network.Message.YDRClientActivityNotify)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.YDRClientActivityNotify), obj.GetType());
            global::Network.Message.YDRLongCardInfo tmpSrv;
            global::ProtoBuf.SubItemToken tmpToken;
            
            {
            	int val = obj.uid;
                if(val != default(int))
                {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
                }
            }

            {
            	int val = obj.activity;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }

            // The single card in ydrLongCard is written as a nested sub-item under field 3. When
            // it is null, nothing is written for field 3.
            tmpSrv = obj.ydrLongCard;
            if(tmpSrv != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                tmpToken = global::ProtoBuf.ProtoWriter.StartSubItem(tmpSrv, writer);
                Write(tmpSrv, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(tmpToken, writer);

            }

            // A null list and an empty list both write nothing. Each element gets its own field-4
            // header and length prefix, so three cards produce three consecutive field-4 records
            // rather than one block.
            global::System.Collections.Generic.List<global::Network.Message.YDRLongCardInfo> tmpList = obj.ydrLongCardList;
            if(tmpList != null)
            {
                foreach(var subObj in tmpList)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    tmpToken = global::ProtoBuf.ProtoWriter.StartSubItem(subObj, writer);
                    Write(subObj, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tmpToken, writer);
                }
            }
            {
            	int val = obj.cardPlayerUid;
                // A cardPlayerUid of 0 is skipped in the same way as uid, so Read leaves that
                // member at its constructor default.
                if(val != default(int))
                {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
                }
            }



            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads the five known fields in any order. Field 3 merges into one card, while field 4
        /// collects a run of card entries.
        /// </summary>
        private static global::Network.Message.YDRClientActivityNotify Read(global::Network.Message.YDRClientActivityNotify obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
                case 1:
                {
                    if(obj == null) { obj = new global::Network.Message.YDRClientActivityNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    obj.uid = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    if(obj == null) { obj = new global::Network.Message.YDRClientActivityNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    obj.activity = reader.ReadInt32();
                    break;
                }
                case 3:
                {
                    if(obj == null) { obj = new global::Network.Message.YDRClientActivityNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // Merges into the existing single card, following the same pattern as cardInfo
                    // in YDRActivityNotify.
                    global::Network.Message.YDRLongCardInfo tmpSrv = obj.ydrLongCard;
                    var tmpToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    tmpSrv = Read(tmpSrv, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(tmpToken, reader);
                    if(tmpSrv != null) obj.ydrLongCard = tmpSrv;
                    break;
                }
                case 4:
                {
                    if(obj == null) { obj = new global::Network.Message.YDRClientActivityNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    var tmpList = obj.ydrLongCardList;
                    if(tmpList == null)
                    {
                        tmpList = new global::System.Collections.Generic.List<global::Network.Message.YDRLongCardInfo>();
                    }
                    // By this point the loop has already consumed the first field-4 header. The
                    // number is saved so that the do/while can recognise further entries of the
                    // same field.
                    int readField = reader.FieldNumber;
                    // The do/while reads the current entry's body first. TryReadFieldHeader then
                    // consumes the next header only if it is also field 4. Another number is left
                    // for the outer loop, and a later field-4 entry re-enters this case.
                    do {
                        global::Network.Message.YDRLongCardInfo subValue;
                        var tmpToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each entry is read starting from default, which is null, so every card
                        // is a fresh instance rather than a merge into the previous element.
                        subValue = Read(default(global::Network.Message.YDRLongCardInfo), reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(tmpToken, reader);
                        tmpList.Add(subValue);
                    } while(reader.TryReadFieldHeader(readField));
                    break;
                }
                case 5:
                {
                    if(obj == null) { obj = new global::Network.Message.YDRClientActivityNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    obj.cardPlayerUid = reader.ReadInt32();
                    break;
                }
                default:
                {
                    if(obj == null) { obj = new global::Network.Message.YDRClientActivityNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if(obj == null) { obj = new global::Network.Message.YDRClientActivityNotify(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            
            return obj;
        }

        /// <summary>
        /// Unlike the two notify types, this request writes uid and activity unconditionally, even
        /// when they are zero. The cards go out as repeated field 3, and there is no separate
        /// single-card field.
        /// </summary>
        private static void Write(global::Network.Message.YDRClientActivityRequest obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::Network.Message.YDRClientActivityRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Network.Message.YDRClientActivityRequest), obj.GetType());
            global::ProtoBuf.SubItemToken tmpToken;
            
            {
            	int val = obj.uid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }

            {
            	int val = obj.activity;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }

            // As in the notify, a null or empty list writes nothing, and each card is its own
            // length-prefixed field-3 record.
            global::System.Collections.Generic.List<global::Network.Message.YDRLongCardInfo> tmpList = obj.ydrLongCardList;
            if(tmpList != null)
            {
                foreach(var subObj in tmpList)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    tmpToken = global::ProtoBuf.ProtoWriter.StartSubItem(subObj, writer);
                    Write(subObj, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tmpToken, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads uid and activity as varints and collects the field-3 card entries. Any other
        /// number becomes extension data.
        /// </summary>
        private static global::Network.Message.YDRClientActivityRequest Read(global::Network.Message.YDRClientActivityRequest obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
                case 1:
                {
                    if(obj == null) { obj = new global::Network.Message.YDRClientActivityRequest(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    obj.uid = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    if(obj == null) { obj = new global::Network.Message.YDRClientActivityRequest(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    obj.activity = reader.ReadInt32();
                    break;
                }
                case 3:
                {
                    if(obj == null) { obj = new global::Network.Message.YDRClientActivityRequest(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    var tmpList = obj.ydrLongCardList;
                    if(tmpList == null)
                    {
                        tmpList = new global::System.Collections.Generic.List<global::Network.Message.YDRLongCardInfo>();
                    }
                    // The run-reading pattern is the same as in case 4 of the notify. Consecutive
                    // field-3 headers are consumed in one visit, and each card is read as a fresh
                    // instance.
                    int readField = reader.FieldNumber;
                    do {
                        global::Network.Message.YDRLongCardInfo subValue;
                        var tmpToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        subValue = Read(default(global::Network.Message.YDRLongCardInfo), reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(tmpToken, reader);
                        tmpList.Add(subValue);
                    } while(reader.TryReadFieldHeader(readField));
                    break;
                }
                default:
                {
                    if(obj == null) { obj = new global::Network.Message.YDRClientActivityRequest(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if(obj == null) { obj = new global::Network.Message.YDRClientActivityRequest(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            
            return obj;
        }

        /// <summary>
        /// Writes a YDRCommandID as field 1 with the varint wire type. The integer comes from this
        /// switch table rather than from a cast of the enum, so a member's wire number changes only
        /// when its case line changes. For example, YDR_ACTIVITY_NOTIFY is sent as 4359.
        /// </summary>
        private static void Write(global::Network.Message.YDRCommandID obj, global::ProtoBuf.ProtoWriter writer)
        {
            // The header is written before the switch chooses the value. No value is skipped as a
            // default.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch(obj)
            {
                case global::Network.Message.YDRCommandID.YDR_READY_REQUEST:
                global::ProtoBuf.ProtoWriter.WriteInt32(4352, writer); // YD_SYSTEM_MSG_NOTIFY
                break;
                case global::Network.Message.YDRCommandID.YDR_STATUS_NOTIFY:
                global::ProtoBuf.ProtoWriter.WriteInt32(4353, writer); // YD_WELCOME_NOTIFY
                break;
                case global::Network.Message.YDRCommandID.YDR_SYNC_CURRENT_JU_NOTIFY:
                global::ProtoBuf.ProtoWriter.WriteInt32(4354, writer); // YD_SUPTER_ADMINISTRATOR_CMD_REQUEST
                break;
                case global::Network.Message.YDRCommandID.YDR_SYNC_CARD_NUMBER_NOTIFY:
                global::ProtoBuf.ProtoWriter.WriteInt32(4355, writer); // YD_SUPTER_ADMINISTRATOR_NOTIFY
                break;
                case global::Network.Message.YDRCommandID.YDR_SYNC_HOLD_CARDS_NOTIFY:
                global::ProtoBuf.ProtoWriter.WriteInt32(4356, writer); // YD_ACTIVITY_INFO_NOTIFY
                break;
                case global::Network.Message.YDRCommandID.YDR_READY_ALL_INFO_NOTIFY:
                global::ProtoBuf.ProtoWriter.WriteInt32(4357, writer); // YD_ACTIVITY_INFO_REQUEST
                break;
                case global::Network.Message.YDRCommandID.YDR_SYNC_ROOM_STATUS_NOTIFY:
                global::ProtoBuf.ProtoWriter.WriteInt32(4358, writer); // YD_CLIENT_ACTIVITY_INFO_NOTIFY
                break;
                case global::Network.Message.YDRCommandID.YDR_ACTIVITY_NOTIFY:
                global::ProtoBuf.ProtoWriter.WriteInt32(4359, writer); // YD_CLIENT_ACTIVITY_INFO_REQUEST
                break;
                case global::Network.Message.YDRCommandID.YDR_CLIENT_ACTIVITY_REQUEST:
                global::ProtoBuf.ProtoWriter.WriteInt32(4360, writer); // YD_ACTIVITY_SERVERID_INFO_NOTIFY
                break;
                case global::Network.Message.YDRCommandID.YDR_CLIENT_ACTIVITY_NOTIFY:
                global::ProtoBuf.ProtoWriter.WriteInt32(4361, writer); // YD_ACTIVITY_SERVERID_INFO_REQUEST
                break;
                // The table runs in steps of one from 4352 to 4361, then continues from 4368 to
                // 4371.
                case global::Network.Message.YDRCommandID.YDR_OUT_CRAD_ACTIVITY_REQUEST:
                global::ProtoBuf.ProtoWriter.WriteInt32(4368, writer); // YD_MISSION_COMPLETE_NOTIFY
                break;
                case global::Network.Message.YDRCommandID.YDR_GAME_START_NOTIFY:
                global::ProtoBuf.ProtoWriter.WriteInt32(4369, writer); // YD_MESSAGE_ALL_SERVER_ACTIVITY_REQUEST
                break;
                case global::Network.Message.YDRCommandID.YDR_SCENES_INFO_NOTIFY:
                global::ProtoBuf.ProtoWriter.WriteInt32(4370, writer); // YD_MESSAGE_ALL_SERVER_ACTIVITY_NOTIFY
                break;
                case global::Network.Message.YDRCommandID.YDR_SETTLEMENT_NOTIFY:
                global::ProtoBuf.ProtoWriter.WriteInt32(4371, writer); // YD_MESSAGE_ACTIVITY_COMPLETE_COUNT_NOTIFY
                break;
                // A member that has no case here, or an integer cast to the enum that matches no
                // case, reaches this branch. ThrowEnumException raises an error instead of writing
                // a value.
                default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                break;
            }
        }
    }
}

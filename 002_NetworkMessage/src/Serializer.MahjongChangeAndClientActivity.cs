/*
 * Encodes and decodes the mahjong card-swap, client-activity, hurt-info, currency and held-card
 * messages in protobuf wire format, using protobuf-net's ProtoWriter and ProtoReader. The message
 * Write methods reject subclasses and emit fields in ascending field number. Nested values are
 * bracketed by StartSubItem/EndSubItem and encoded by their own Write overload. The message Read
 * methods loop over field headers and create the target instance when the first field arrives.
 * They route each field number to a property and store unknown numbers as extension data, which
 * the matching Write re-emits. A Write and its Read must agree on every field number and wire
 * type, or a round trip loses or misreads data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

namespace Network.Message
{
	public sealed partial class Serializer : TypeModel
	{
		
		/// <summary>
		/// Writes every entry of changeCards as its own length-delimited field 1, then any
		/// preserved extension data. Two cards produce two separate entries, each starting with tag
		/// 0x0A, which is (1&lt;&lt;3)|2. A null list and an empty list both write nothing for
		/// field 1, so a reader cannot tell them apart.
		/// </summary>
		private static void Write(MJChangeCardInfoNotify value, global::ProtoBuf.ProtoWriter writer)
		{
			// The exact-type comparison makes ThrowUnexpectedSubtype reject derived types, because
			// this routine writes only the fields it names and would drop anything a subclass
			// adds.
			if(!object.ReferenceEquals(value.GetType(), typeof(MJChangeCardInfoNotify)))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MJChangeCardInfoNotify), value.GetType());
			}
			MJChangeCardInfoNotify obj = value as MJChangeCardInfoNotify;
			List<MJCardInfo> list1 = obj.changeCards;
			if(list1 != null)
			{
				List<MJCardInfo>.Enumerator item1 = list1.GetEnumerator();
				while(item1.MoveNext())
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					// StartSubItem opens a length-prefixed region for the nested card, and
					// EndSubItem with the same token closes it after the nested Write. The two
					// calls must stay paired around every nested value.
					global::ProtoBuf.SubItemToken item2 = global::ProtoBuf.ProtoWriter.StartSubItem(item1.Current, writer);
					Serializer.Write(item1.Current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(item2, writer);
				}
			}
			// Re-emits the unknown fields that an earlier Read kept through AppendExtensionData,
			// so a message passing through this code keeps fields it does not understand.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		
		/// <summary>
		/// The value argument may be null or an existing instance to merge into. The loop ends when
		/// ReadFieldHeader returns 0 at the end of the message or sub-item.
		/// </summary>
		private static MJChangeCardInfoNotify Read(MJChangeCardInfoNotify value, global::ProtoBuf.ProtoReader reader)
		{
			int num1 = 0;
			while ((num1 = reader.ReadFieldHeader()) > 0)
			{
				if(num1 == 1)
				{
					// The instance is created lazily when the first field arrives. NoteObject runs
					// right after construction, and every branch below repeats this pattern.
					if(object.ReferenceEquals(value, null))
					{
						value = new MJChangeCardInfoNotify();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					List<MJCardInfo> list1 = value.changeCards;
					if(list1 == null)
					{
						list1 = new List<MJCardInfo>();
					}
					// Keeps the current field number so the do-while can read consecutive entries
					// of the same repeated field without going back through the outer loop.
					int num2 = reader.FieldNumber;
					// TryReadFieldHeader consumes the next header only when it matches num2, and
					// leaves any other header for the outer ReadFieldHeader. Given entries tagged
					// 1, 1, 3, two cards are read here and field 3 then reaches the extension-data
					// branch.
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// Passing null makes the nested Read build a fresh card for each repeated
						// entry instead of merging into an earlier one.
						MJCardInfo item = Serializer.Read((MJCardInfo)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list1.Add(item);
					}
					while(reader.TryReadFieldHeader(num2));
				}
				else
				{
					if(object.ReferenceEquals(value, null))
					{
						value = new MJChangeCardInfoNotify();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// Unrecognised field numbers are stored on the object rather than discarded,
					// which gives the Write side something to append.
					reader.AppendExtensionData(value);
				}
			}
            // A message with no fields yields no headers, so value can still be null here. The
            // fallback builds an empty instance, so this method never returns null.
            if(!object.ReferenceEquals(value, null))
			{
				return value;
			}
			MJChangeCardInfoNotify obj = new MJChangeCardInfoNotify();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
			return obj;
		}
	
		
		/// <summary>
		/// Writes uid, roomId and changeCardsWay even when they hold zero or MJ_CHANGE_NONE, then
		/// each card as a repeated length-delimited field 4.
		/// </summary>
		private static void Write(MJChangeCardNotify value, global::ProtoBuf.ProtoWriter writer)
		{
			if(!object.ReferenceEquals(value.GetType(), typeof(MJChangeCardNotify)))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MJChangeCardNotify), value.GetType());
			}
			MJChangeCardNotify obj = value as MJChangeCardNotify;
			int num = obj.uid;
            // Field 1 as a varint: a uid of 300 becomes tag 0x08 followed by 0xAC 0x02. Negative
            // values take ten bytes, because WriteInt32 sign-extends them to 64 bits on the wire.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            
            int num2 = obj.roomId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);

            MJChangeCardsWay num3 = obj.changeCardsWay;
            // The header is written before the switch so the chosen number follows it directly.
            // Each named member maps to a fixed wire number from 0 to 3, so COUNTER_CLOCK_WISE
            // goes out as 0x18 0x02.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			switch(num3)
			{
			case MJChangeCardsWay.MJ_CHANGE_NONE:
				global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			case MJChangeCardsWay.CLOCK_WISE:
				global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case MJChangeCardsWay.COUNTER_CLOCK_WISE:
				global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			case MJChangeCardsWay.IS_ON:
				global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			default:
                // A value outside the four named members, such as an integer cast to the enum, is
                // rejected rather than written as a raw number.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)num3);
				break;
			}
			List<MJCardInfo> list1 = obj.changeCards;
			if(list1 != null)
			{
				List<MJCardInfo>.Enumerator item1 = list1.GetEnumerator();
				while(item1.MoveNext())
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken item2 = global::ProtoBuf.ProtoWriter.StartSubItem(item1.Current, writer);
					Serializer.Write(item1.Current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(item2, writer);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
	
		
		/// <summary>
		/// Maps field 1 to uid, field 2 to roomId, field 3 to changeCardsWay and field 4 to
		/// changeCards. Any other number becomes extension data. The merge-or-create handling
		/// matches the other readers.
		/// </summary>
		private static MJChangeCardNotify Read(MJChangeCardNotify value, global::ProtoBuf.ProtoReader reader)
		{
			while (true)
            {
                int num1 = reader.ReadFieldHeader();
                if(num1 <= 0)
                {
                    break;
                }
                if(num1==1)
                {
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new MJChangeCardNotify();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    int num2 = reader.ReadInt32();
                    value.uid = num2;
                }
                else if(num1 == 2)
                {
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new MJChangeCardNotify();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    int num2 = reader.ReadInt32();
                    value.roomId = num2;
                }
                else if (num1 == 3)
                {
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new MJChangeCardNotify();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // Turns the wire number back into a member. For example, 2 gives
                    // COUNTER_CLOCK_WISE and 3 gives IS_ON.
                    int num2 = reader.ReadInt32();
                    MJChangeCardsWay num3;
                    switch(num2)
                    {
                        case 0:
                            num3 = MJChangeCardsWay.MJ_CHANGE_NONE;
                            break;
                        case 1:
                            num3 = MJChangeCardsWay.CLOCK_WISE;
                            break;
                        case 2:
                            num3 = MJChangeCardsWay.COUNTER_CLOCK_WISE;
                            break;
                        case 3:
                            num3 = MJChangeCardsWay.IS_ON;
                            break;
                        default:
                            // ThrowEnumException reports a number outside 0 to 3. The assignment
                            // that follows exists because C# definite-assignment rules require
                            // num3 to hold a value on every path.
                            reader.ThrowEnumException(typeof(MJChangeCardsWay), num2);
                            num3 = MJChangeCardsWay.MJ_CHANGE_NONE;
                            break;
                    }
                    MJChangeCardsWay num4 = num3;
                    value.changeCardsWay = num4;
                }
                else if(num1==4)
                {
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new MJChangeCardNotify();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    List<MJCardInfo> list1 = value.changeCards;
                    if(list1 == null)
                    {
                        list1 = new List<MJCardInfo>();
                    }
                    // Repeated cards are read in a run of matching headers, as in the info
                    // notification's reader.
                    int num5 = reader.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        MJCardInfo item = Serializer.Read((MJCardInfo)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list1.Add(item);
                    }
                    while(reader.TryReadFieldHeader(num5));
                }
                else
                {
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new MJChangeCardNotify();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // Unknown fields are kept for later re-emission by the Write overload.
                    reader.AppendExtensionData(value);
                }
			}
            if (!object.ReferenceEquals(value, null))
			{
				return value;
			}
			MJChangeCardNotify obj = new MJChangeCardNotify();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
			return obj;
		}
	
		
		/// <summary>
		/// Always writes uid and roomId as fields 1 and 2, then the cards as repeated field 3. The
		/// notification above carries its cards on field 4, so the two messages number their card
		/// lists differently.
		/// </summary>
		private static void Write(MJChangeCardRequest value, global::ProtoBuf.ProtoWriter writer)
		{
            if (!object.ReferenceEquals(value.GetType(), typeof(MJChangeCardRequest)))
			{
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MJChangeCardRequest), value.GetType());
			}
			MJChangeCardRequest obj = value as MJChangeCardRequest;
			int num = obj.uid;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            int num2 = obj.roomId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
            List<MJCardInfo> list1 = obj.changeCards;
			if(list1 != null)
			{
				List<MJCardInfo>.Enumerator item1 = list1.GetEnumerator();
				while(item1.MoveNext())
				{
					// Field 3 with wire type 2 encodes as tag 0x1A ahead of each card's length
					// prefix.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken item2 = global::ProtoBuf.ProtoWriter.StartSubItem(item1.Current, writer);
					Serializer.Write(item1.Current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(item2, writer);
				}
            }
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
	
		
		/// <summary>
		/// Maps field 1 to uid, field 2 to roomId and field 3 to the repeated changeCards. Every
		/// other number goes to extension data, and an empty stream still returns a new instance.
		/// </summary>
		private static MJChangeCardRequest Read(MJChangeCardRequest value, global::ProtoBuf.ProtoReader reader)
		{
            while (true)
            {
                int num1 = reader.ReadFieldHeader();
                if (num1 <= 0)
                {
                    break;
                }
                if (num1 == 1)
                {
                    if (object.ReferenceEquals(value, null))
                    {
                        value = new MJChangeCardRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    int num2 = reader.ReadInt32();
                    value.uid = num2;
                }
                else if (num1 == 2)
                {
                    if (object.ReferenceEquals(value, null))
                    {
                        value = new MJChangeCardRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    int num2 = reader.ReadInt32();
                    value.roomId = num2;
                }
                else if (num1 == 3)
                {
                    if (object.ReferenceEquals(value, null))
                    {
                        value = new MJChangeCardRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    List<MJCardInfo> list1 = value.changeCards;
                    if (list1 == null)
                    {
                        list1 = new List<MJCardInfo>();
                    }
                    // Captures field 3 so that consecutive card entries are read in one pass.
                    int num3 = reader.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        MJCardInfo item = Serializer.Read((MJCardInfo)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list1.Add(item);
                    }
                    while (reader.TryReadFieldHeader(num3));
                }
                else
                {
                    if (object.ReferenceEquals(value, null))
                    {
                        value = new MJChangeCardRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                }
            }
            if (!object.ReferenceEquals(value, null))
            {
                return value;
            }
            MJChangeCardRequest obj = new MJChangeCardRequest();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            return obj;
		}
	
		
		/// <summary>
		/// Writes the enum as a standalone field 1 varint, using the same member-to-number mapping
		/// as in MJChangeCardNotify. For example, IS_ON becomes the bytes 0x08 0x03.
		/// </summary>
		private static void Write(MJChangeCardsWay value, global::ProtoBuf.ProtoWriter writer)
		{
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			switch(value)
			{
			case MJChangeCardsWay.MJ_CHANGE_NONE:
				global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			case MJChangeCardsWay.CLOCK_WISE:
				global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case MJChangeCardsWay.COUNTER_CLOCK_WISE:
				global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			case MJChangeCardsWay.IS_ON:
				global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)value);
				break;
			}
		}
	
		
		/// <summary>
		/// Reads only the varint, with no header, and ignores the value argument, so the result
		/// depends only on the number read. A 1 gives CLOCK_WISE, while a 4 reaches
		/// ThrowEnumException.
		/// </summary>
		private static MJChangeCardsWay Read(MJChangeCardsWay value, global::ProtoBuf.ProtoReader reader)
		{
			int num1 = reader.ReadInt32();
            MJChangeCardsWay num2;
            switch(num1)
            {
                case 0:
                    num2 = MJChangeCardsWay.MJ_CHANGE_NONE;
                    break;
                case 1:
                    num2 = MJChangeCardsWay.CLOCK_WISE;
                    break;
                case 2:
                    num2 = MJChangeCardsWay.COUNTER_CLOCK_WISE;
                    break;
                case 3:
                    num2 = MJChangeCardsWay.IS_ON;
                    break;
                default:
                    reader.ThrowEnumException(typeof(MJChangeCardsWay), num1);
                    // The fallback only gives num2 a value on the throwing path, which the
                    // language requires before the return.
                    num2 = MJChangeCardsWay.MJ_CHANGE_NONE;
                    break;
            }
            return num2;
        }
	
		
		/// <summary>
		/// uid and cardPlayerUid are omitted when 0, and card is omitted when null. activity is
		/// always written, even when 0. A reader that sees no field 1 or 5 keeps whatever value the
		/// constructor gave.
		/// </summary>
		private static void Write(MJClientActivityNotify value, global::ProtoBuf.ProtoWriter writer)
		{
			if(!object.ReferenceEquals(value.GetType(), typeof(MJClientActivityNotify)))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MJClientActivityNotify), value.GetType());
			}
			MJClientActivityNotify obj = value as MJClientActivityNotify;
			int num1 = obj.uid;
            if(num1 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
            }
			// uidList is written unpacked, with its own field-2 header per entry. For example, [5,
			// 7] becomes 0x10 0x05 0x10 0x07.
			List<int> list1 = obj.uidList;
			if(list1 != null)
			{
				List<int>.Enumerator item1 = list1.GetEnumerator();
				while(item1.MoveNext())
				{
					int num2 = item1.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
				}
            }
            // activity has no zero check, so field 3 appears in every encoded activity
            // notification.
            int num3 = obj.activity;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
            // The card is a nested message on field 4 with tag 0x22, written only when present.
            MJCardInfo obj1 = obj.card;
            if(obj1 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj1, writer);
				Serializer.Write(obj1, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            int num4 = obj.cardPlayerUid;
            if(num4 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
	
		
		/// <summary>
		/// Maps field 1 to uid, 2 to uidList, 3 to activity, 4 to card and 5 to cardPlayerUid. Any
		/// other number becomes extension data.
		/// </summary>
		private static MJClientActivityNotify Read(MJClientActivityNotify value, global::ProtoBuf.ProtoReader reader)
		{
            while (true)
            {
                int num1 = reader.ReadFieldHeader();
                if (num1 <= 0)
                {
                    break;
                }
                if (num1 == 1)
                {
                    if (object.ReferenceEquals(value, null))
                    {
                        value = new MJClientActivityNotify();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    int num2 = reader.ReadInt32();
                    value.uid = num2;
                }
                else if (num1 == 2)
                {
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new MJClientActivityNotify();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    List<int> list1 = value.uidList;
                    if(list1 == null)
                    {
                        list1 = new List<int>();
                    }
                    // Accepts both the unpacked form that Write produces and the packed form,
                    // where one length-delimited field 2 holds all values. The packed bytes 0x12
                    // 0x02 0x05 0x07 yield 5 and then 7.
                    if(reader.WireType != global::ProtoBuf.WireType.String)
                    {
                        int num3 = reader.FieldNumber;
                        do
                        {
                            // Each unpacked entry is a varint. TryReadFieldHeader keeps the loop
                            // going while the next header is field 2 again.
                            list1.Add(reader.ReadInt32());
                        }
                        while(reader.TryReadFieldHeader(num3));
                    }
                    else
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue stays true while bytes remain inside the packed block.
                        // EndSubItem then closes the block and returns the reader to the enclosing
                        // message.
                        while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            list1.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                }
                else if(num1 == 3)
                {
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new MJClientActivityNotify();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    int num4 = reader.ReadInt32();
                    value.activity = num4;
                }
                else if (num1 == 4)
                {
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new MJClientActivityNotify();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // The existing card is passed to the nested Read so a repeated field 4 merges
                    // into the same object. The result is assigned back only when the nested Read
                    // returned an instance.
                    MJCardInfo obj1 = value.card;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    MJCardInfo obj2 = Serializer.Read(obj1, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    MJCardInfo obj3 = obj2;
                    if(!object.ReferenceEquals(obj3, null))
                    {
                        value.card = obj3;
                    }
                }
                else if(num1==5)
                {
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new MJClientActivityNotify();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // A missing field 5 leaves cardPlayerUid untouched, which matches the Write
                    // side skipping zero.
                    int num2 = reader.ReadInt32();
                    value.cardPlayerUid = num2;
                }
                else
                {
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new MJClientActivityNotify();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                }
			}
            if (!object.ReferenceEquals(value, null))
			{
				return value;
			}
			MJClientActivityNotify obj = new MJClientActivityNotify();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
			return obj;
		}
	
		
		/// <summary>
		/// Always writes uid and activity, writes gangCard as nested field 3 only when it is not
		/// null, and writes activityIndex only when it is non-zero.
		/// </summary>
		private static void Write(MJClientActivityRequest value, global::ProtoBuf.ProtoWriter writer)
		{
            if (!object.ReferenceEquals(value.GetType(), typeof(MJClientActivityRequest)))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MJClientActivityRequest), value.GetType());
			}
			MJClientActivityRequest obj = value as MJClientActivityRequest;
            int num1 = obj.uid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
            int num2 = obj.activity;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
			MJCardInfo obj1 = obj.gangCard;
			if(obj1 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj1, writer);
				Serializer.Write(obj1, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
            // Because 0 is skipped, an activityIndex of 0 produces no field 4 at all. The reader
            // then leaves the property at its constructed value.
            int num3 = obj.activityIndex;
            if(num3 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
            }
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
	
		
		/// <summary>
		/// Maps field 1 to uid, 2 to activity, 3 to gangCard and 4 to activityIndex. Unknown
		/// numbers go to extension data.
		/// </summary>
		private static MJClientActivityRequest Read(MJClientActivityRequest value, global::ProtoBuf.ProtoReader reader)
		{
            while (true)
            {
                int num1 = reader.ReadFieldHeader();
                if (num1 <= 0)
                {
                    break;
                }
                if (num1 == 1)
                {
                    if (object.ReferenceEquals(value, null))
                    {
                        value = new MJClientActivityRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    int num2 = reader.ReadInt32();
                    value.uid = num2;
                }
                else if (num1 == 2)
                {
                    if (object.ReferenceEquals(value, null))
                    {
                        value = new MJClientActivityRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    int num2 = reader.ReadInt32();
                    value.activity = num2;
                }
                else if (num1 == 3)
                {
                    if (object.ReferenceEquals(value, null))
                    {
                        value = new MJClientActivityRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // An existing gangCard is merged into rather than replaced. Only a non-null
                    // nested result is stored back.
                    MJCardInfo obj1 = value.gangCard;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    MJCardInfo obj2 = Serializer.Read(obj1, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    MJCardInfo obj3 = obj2;
                    if (!object.ReferenceEquals(obj3, null))
                    {
                        value.gangCard = obj3;
                    }
                }
                else if (num1 == 4)
                {
                    if (object.ReferenceEquals(value, null))
                    {
                        value = new MJClientActivityRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    int num2 = reader.ReadInt32();
                    value.activityIndex = num2;
                }
                else
                {
                    if (object.ReferenceEquals(value, null))
                    {
                        value = new MJClientActivityRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                }
            }
            if (!object.ReferenceEquals(value, null))
            {
                return value;
            }
            MJClientActivityRequest obj = new MJClientActivityRequest();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            return obj;
		}
	
		
		/// <summary>
		/// Writes each entry of hurtsInfo as a repeated length-delimited field 1, each with its own
		/// sub-item token. A null list contributes no bytes.
		/// </summary>
		private static void Write(MJClientHurtInfoNotify value, global::ProtoBuf.ProtoWriter writer)
		{
			if(!object.ReferenceEquals(value.GetType(), typeof(MJClientHurtInfoNotify)))
			{
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MJClientHurtInfoNotify), value.GetType());
			}
            MJClientHurtInfoNotify obj = value as MJClientHurtInfoNotify;
			List<MJCalculationResults> list1 = obj.hurtsInfo;
			if(list1 != null)
			{
				List<MJCalculationResults>.Enumerator item1 = list1.GetEnumerator();
				while(item1.MoveNext())
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken item2 = global::ProtoBuf.ProtoWriter.StartSubItem(item1.Current, writer);
					Serializer.Write(item1.Current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(item2, writer);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
	
		
		/// <summary>
		/// Rebuilds hurtsInfo from consecutive field-1 entries. Any other field number is kept as
		/// extension data.
		/// </summary>
		private static MJClientHurtInfoNotify Read(MJClientHurtInfoNotify value, global::ProtoBuf.ProtoReader reader)
		{
			int num1 = 0;
			while ((num1 = reader.ReadFieldHeader()) > 0)
			{
				if(num1 == 1)
				{
					if(object.ReferenceEquals(value, null))
					{
						value = new MJClientHurtInfoNotify();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					List<MJCalculationResults> list1 = value.hurtsInfo;
					if(list1 == null)
                    {
						list1 = new List<MJCalculationResults>();
					}
					int num2 = reader.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// Each entry is decoded from null, so every result element is a distinct
						// object.
						MJCalculationResults item = Serializer.Read((MJCalculationResults)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list1.Add(item);
					}
					while(reader.TryReadFieldHeader(num2));
				}
				else
				{
					if(object.ReferenceEquals(value, null))
					{
						value = new MJClientHurtInfoNotify();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
				}
            }
			if(!object.ReferenceEquals(value, null))
			{
				return value;
			}
			MJClientHurtInfoNotify obj = new MJClientHurtInfoNotify();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
			return obj;
		}
	
		
		/// <summary>
		/// Always writes gold and money, and writes integral only when non-zero. Gold 0, money 5
		/// and integral 0 encode as 0x08 0x00 0x10 0x05.
		/// </summary>
		private static void Write(MJCurrenyType value, global::ProtoBuf.ProtoWriter writer)
		{
			if(!object.ReferenceEquals(value.GetType(), typeof(MJCurrenyType)))
			{
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MJCurrenyType), value.GetType());
			}
            // After the exact-type check the cast cannot produce null, so num1 here is the message
            // itself, not a number.
            MJCurrenyType num1 = value as MJCurrenyType;
			int num4 = num1.gold;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);

            int num2 = num1.money;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);

            int num3 = num1.integral;
            if(num3 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
            }
            // Extension data is appended last, after all known fields, matching the other Write
            // methods.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(num1, writer);
		}
	
		
		/// <summary>
		/// Maps field 1 to gold, 2 to money and 3 to integral. Anything else is stored as extension
		/// data, and an input with no fields returns a new empty instance.
		/// </summary>
		private static MJCurrenyType Read(MJCurrenyType value, global::ProtoBuf.ProtoReader reader)
		{
			int num1 = 0;
			while ((num1 = reader.ReadFieldHeader()) > 0)
			{
                if(num1 == 1)
                {
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new MJCurrenyType();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    int num2 = reader.ReadInt32();
                    value.gold = num2;
                }
                else if (num1 == 2)
                {
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new MJCurrenyType();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    int num3 = reader.ReadInt32();
                    value.money = num3;
                }
                else if (num1 == 3)
                {
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new MJCurrenyType();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    int num4 = reader.ReadInt32();
                    value.integral = num4;
                }
                else
                {
                    if(object.ReferenceEquals(value, null))
                    {
                        value = new MJCurrenyType();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                }
			}
			if(!object.ReferenceEquals(value, null))
			{
				return value;
			}
			MJCurrenyType obj = new MJCurrenyType();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
			return obj;
		}
	
		
		/// <summary>
		/// Writes the caller's own cards as repeated field 1 and the other players' card groups as
		/// repeated field 2. The count entries follow as unpacked varints on field 3, and bossUid
		/// is always written as field 4.
		/// </summary>
		private static void Write(MJHoldCardsNotify value, global::ProtoBuf.ProtoWriter writer)
		{
			if(!object.ReferenceEquals(value.GetType(), typeof(MJHoldCardsNotify)))
			{
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MJHoldCardsNotify), value.GetType());
			}
            MJHoldCardsNotify obj = value as MJHoldCardsNotify;
			List<MJCardInfo> list1 = obj.cardInfoList;
			if(list1 != null)
			{
				List<MJCardInfo>.Enumerator item1 = list1.GetEnumerator();
				while(item1.MoveNext())
				{
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken item2 = global::ProtoBuf.ProtoWriter.StartSubItem(item1.Current, writer);
					Serializer.Write(item1.Current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(item2, writer);
                }
            }
            // item1 is reused as a name in a separate block here, so it is a new enumerator over
            // the other players' groups, not the card enumerator above.
            List<MJOtherPlayerCards> list2 = obj.mjOtherPlayerCardList;
            if(list2 != null)
            {
                List<MJOtherPlayerCards>.Enumerator item1 = list2.GetEnumerator();
                while(item1.MoveNext())
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken item2 = global::ProtoBuf.ProtoWriter.StartSubItem(item1.Current, writer);
                    Serializer.Write(item1.Current, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(item2, writer);
                }
            }
            // Each count entry gets its own field-3 header. For example, [13, 13] becomes 0x18
            // 0x0D 0x18 0x0D.
            List<int> list3 = obj.count;
            if(list3 != null)
            {
                List<int>.Enumerator item1 = list3.GetEnumerator();
                while(item1.MoveNext())
                {
                    int num1 = item1.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
                }
            }
            // bossUid has no zero check, so field 4 with tag 0x20 is present in every encoded
            // held-cards notification.
            int num2 = obj.bossUid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
		
 	}
}

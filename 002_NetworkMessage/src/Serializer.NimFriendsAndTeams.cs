/*
 * Protobuf-net encoding and decoding for a group of friend, team, attribute and command-id
 * messages, written as static Read and Write overloads on the Serializer type model. Every Write
 * shown here emits the known fields in ascending field-number order through a ProtoWriter and then
 * appends whatever extension data the object holds. Every message Read loops over field headers
 * until the reader reports 0, creates its target lazily and registers it with NoteObject before
 * storing values, so unknown fields survive a read-then-write round trip. Nested messages and
 * packed lists depend on StartSubItem and EndSubItem tokens being paired around the inner work.
 */
using System;

namespace Network.Message
{
	public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Fields are uid (1, int32), type (2, AtrribType) and data (3, int64); a non-null a is
		/// filled in place, so values already on it stay unless the stream overwrites them.
		/// </summary>
		private static ModifyAttribAnswer Read(ModifyAttribAnswer a, global::ProtoBuf.ProtoReader b)
		{
			// ReadFieldHeader returns 0 at the end of the message, or at the end of the current
			// length-delimited span when called inside a sub-item, which ends the loop.
			while (b.ReadFieldHeader() > 0)
			{

				switch (b.FieldNumber)
				{
				default:
						// The instance is created on the first field of any kind, including
						// unknown ones, so extension data always has an object to attach to;
						// NoteObject registers it with the reader before any value is stored.
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new ModifyAttribAnswer(), b);
						// Field numbers not listed below are buffered as extension data on the
						// object rather than dropped, so a later Write can emit them again.
						b.AppendExtensionData(a);
						break;
				case 1:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new ModifyAttribAnswer(), b);
						a.uid = b.ReadInt32();
						break;
				case 2:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new ModifyAttribAnswer(), b);
						// The wire value is mapped explicitly rather than cast, e.g. 3 becomes
						// ROOMCARD, while 0 or 6 goes to ThrowEnumException instead of leaving an
						// undefined enum value in a.type.
						int x1 = b.ReadInt32();
						switch (x1)
						{
						case 1:
							a.type = AtrribType.GOLD;
							break;
						case 2:
							a.type = AtrribType.MONEY;
							break;
						case 3:
							a.type = AtrribType.ROOMCARD;
							break;
						case 4:
							a.type = AtrribType.COMMISSION_GOLD;
							break;
						case 5:
							a.type = AtrribType.COMMISSION_MONEY;
							break;
						default:
							b.ThrowEnumException(typeof(AtrribType), x1);
							break;
						}
						break;
				case 3:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new ModifyAttribAnswer(), b);
						// data is read as a 64-bit varint, unlike uid, so values beyond the int32
						// range round-trip intact.
						a.data = b.ReadInt64();
						break;
				}
			}
			// A message with no fields at all still yields a new default instance, so this method
			// never returns null.
			if (a == null)
				global::ProtoBuf.ProtoReader.NoteObject(a = new ModifyAttribAnswer(), b);
			return a;
		}

		/// <summary>
		/// Writes groupid as field 1 and member as nested field 2; a must be non-null, because the
		/// GetType call below would otherwise throw a NullReferenceException.
		/// </summary>
		private static void Write(NewMemberJoinGroupNotify a, global::ProtoBuf.ProtoWriter b)
		{
			// Only the exact type is accepted; a subclass instance throws because this writer
			// knows only the declared fields and would silently lose the subclass's data.
			if (a.GetType() != typeof(NewMemberJoinGroupNotify))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NewMemberJoinGroupNotify), a.GetType());

			// A null groupid omits field 1 entirely, while an empty string is still written as
			// header 0x0A followed by length 0, so a reader can tell the two apart.
			string x2 = a.groupid;
			if (x2 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(x2, b);
			}
			GroupMemberData x1 = a.member;
			if (x1 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				// The nested message is length-delimited: StartSubItem opens the span and the
				// returned token must be passed back to EndSubItem once the inner Write is done.
				global::ProtoBuf.SubItemToken t1 = global::ProtoBuf.ProtoWriter.StartSubItem(x1, b);
				// Recurses into the GroupMemberData overload of this partial class while the
				// sub-item is open.
				Write(x1, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(t1, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Reads groupid (1) and member (2); repeated occurrences of a field are handled with
		/// protobuf merge rules, so a later string wins and later member data merges into the
		/// earlier object.
		/// </summary>
		private static NewMemberJoinGroupNotify Read(NewMemberJoinGroupNotify a, global::ProtoBuf.ProtoReader b)
		{
			while (b.ReadFieldHeader() > 0)
			{

				switch (b.FieldNumber)
				{
				default:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NewMemberJoinGroupNotify(), b);
						b.AppendExtensionData(a);
						break;
				case 1:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NewMemberJoinGroupNotify(), b);
						{
							string x1 = b.ReadString();
							// The null check keeps any groupid already on a when the reader yields
							// no string.
							if (x1 != null)
								a.groupid = x1;
						}
						break;
				case 2:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NewMemberJoinGroupNotify(), b);
						{
							// The current member is handed to the inner Read so that a second
							// occurrence of field 2 merges into the same object instead of
							// replacing it.
							GroupMemberData x2 = a.member;
							// StartSubItem limits the inner Read to the length-prefixed span, so
							// its header loop stops at the span end instead of consuming the outer
							// message's remaining fields.
							global::ProtoBuf.SubItemToken t2 = global::ProtoBuf.ProtoReader.StartSubItem(b);
							GroupMemberData t1 = Read(x2, b);
							global::ProtoBuf.ProtoReader.EndSubItem(t2, b);
							GroupMemberData val = t1;
							// member is only replaced by a non-null result, so a null from the
							// inner Read leaves the previous value in place.
							if (val != null)
								a.member = val;
						}
						break;
				}
			}
			if (a == null)
				global::ProtoBuf.ProtoReader.NoteObject(a = new NewMemberJoinGroupNotify(), b);
			return a;
		}

		/// <summary>
		/// result is always written, but nim_result is skipped when it is 0.
		/// </summary>
		private static void Write(NimAddFriendAnswer a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(NimAddFriendAnswer))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NimAddFriendAnswer), a.GetType());

			// Even result 0 is emitted, as bytes 08 00, whereas nim_result 0 produces no bytes; on
			// read the missing field 2 leaves the default 0, so both still round-trip to the same
			// values.
			int x1 = a.result;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(x1, b);
			int x2 = a.nim_result;
			if (x2 != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt32(x2, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Merges result (1) and nim_result (2) into a, or into a new instance when a is null; a
		/// later duplicate field overwrites the earlier value.
		/// </summary>
		private static NimAddFriendAnswer Read(NimAddFriendAnswer a, global::ProtoBuf.ProtoReader b)
		{
			while (b.ReadFieldHeader() > 0)
			{

				switch (b.FieldNumber)
				{
				default:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimAddFriendAnswer(), b);
						b.AppendExtensionData(a);
						break;
				case 1:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimAddFriendAnswer(), b);
						a.result = b.ReadInt32();
						break;
				case 2:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimAddFriendAnswer(), b);
						a.nim_result = b.ReadInt32();
						break;
				}
			}
			if (a == null)
				global::ProtoBuf.ProtoReader.NoteObject(a = new NimAddFriendAnswer(), b);
			return a;
		}

		/// <summary>
		/// The single uid field is written unconditionally, so uid 0 still costs two bytes, 08 00.
		/// </summary>
		private static void Write(NimAgreeAddFriendRequest a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(NimAgreeAddFriendRequest))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NimAgreeAddFriendRequest), a.GetType());

			int x1 = a.uid;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(x1, b);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// If field 1 never arrives, uid keeps whatever value it had, which for a new instance is
		/// its initializer or default.
		/// </summary>
		private static NimAgreeAddFriendRequest Read(NimAgreeAddFriendRequest a, global::ProtoBuf.ProtoReader b)
		{
			while (b.ReadFieldHeader() > 0)
			{

				switch (b.FieldNumber)
				{
				default:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimAgreeAddFriendRequest(), b);
						b.AppendExtensionData(a);
						break;
				case 1:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimAgreeAddFriendRequest(), b);
						a.uid = b.ReadInt32();
						break;
				}
			}
			if (a == null)
				global::ProtoBuf.ProtoReader.NoteObject(a = new NimAgreeAddFriendRequest(), b);
			return a;
		}

		/// <summary>
		/// The field header goes out before the switch, so when an unlisted value throws, the
		/// header has already been written to b.
		/// </summary>
		private static void Write(NimCommandID a, global::ProtoBuf.ProtoWriter b)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			// Each member maps to a fixed wire value in the consecutive run 57344 to 57355, with
			// request and answer alternating; Read below must keep exactly the same pairs for a
			// value to survive a round trip.
			switch (a)
			{
			default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
				break;
			case NimCommandID.AGREE_ADD_FREINED_REQUEST:
				global::ProtoBuf.ProtoWriter.WriteInt32(57344, b);
				break;
			case NimCommandID.AGREE_ADD_FREINED_ANSWER:
				global::ProtoBuf.ProtoWriter.WriteInt32(57345, b);
				break;
			case NimCommandID.DEL_FREINED_REQUEST:
				global::ProtoBuf.ProtoWriter.WriteInt32(57346, b);
				break;
			case NimCommandID.DEL_FREINED_ANSWER:
				global::ProtoBuf.ProtoWriter.WriteInt32(57347, b);
				break;
			case NimCommandID.CREATE_TEAM_REQUEST:
				global::ProtoBuf.ProtoWriter.WriteInt32(57348, b);
				break;
			case NimCommandID.CREATE_TEAM_ANSWER:
				global::ProtoBuf.ProtoWriter.WriteInt32(57349, b);
				break;
			case NimCommandID.INVITE_TEAM_REQUEST:
				global::ProtoBuf.ProtoWriter.WriteInt32(57350, b);
				break;
			case NimCommandID.INVITE_TEAM_ANSWER:
				global::ProtoBuf.ProtoWriter.WriteInt32(57351, b);
				break;
			case NimCommandID.KICK_MEMEBER_REQUEST:
				global::ProtoBuf.ProtoWriter.WriteInt32(57352, b);
				break;
			case NimCommandID.KICK_MEMEBER_ANSWER:
				global::ProtoBuf.ProtoWriter.WriteInt32(57353, b);
				break;
			case NimCommandID.LEAVE_TEAM_REQUEST:
				global::ProtoBuf.ProtoWriter.WriteInt32(57354, b);
				break;
			case NimCommandID.LEAVE_TEAM_ANSWER:
				global::ProtoBuf.ProtoWriter.WriteInt32(57355, b);
				break;
			}
		}
		/// <summary>
		/// The inverse of the Write mapping; a is not consulted, and only the varint value is read
		/// because the caller has already consumed the field header.
		/// </summary>
		private static NimCommandID Read(NimCommandID a, global::ProtoBuf.ProtoReader b)
		{
			int x1 = b.ReadInt32();
			switch (x1)
			{
			case 57344:
				return NimCommandID.AGREE_ADD_FREINED_REQUEST;
			case 57345:
				return NimCommandID.AGREE_ADD_FREINED_ANSWER;
			case 57346:
				return NimCommandID.DEL_FREINED_REQUEST;
			case 57347:
				return NimCommandID.DEL_FREINED_ANSWER;
			case 57348:
				return NimCommandID.CREATE_TEAM_REQUEST;
			case 57349:
				return NimCommandID.CREATE_TEAM_ANSWER;
			case 57350:
				return NimCommandID.INVITE_TEAM_REQUEST;
			case 57351:
				return NimCommandID.INVITE_TEAM_ANSWER;
			case 57352:
				return NimCommandID.KICK_MEMEBER_REQUEST;
			case 57353:
				return NimCommandID.KICK_MEMEBER_ANSWER;
			case 57354:
				return NimCommandID.LEAVE_TEAM_REQUEST;
			case 57355:
				return NimCommandID.LEAVE_TEAM_ANSWER;
			default:
				// An unknown value, e.g. 0 or 57356, ends here in an exception rather than
				// producing an enum member outside the known set.
				b.ThrowEnumException(typeof(NimCommandID), x1);
				break;
			}
			// Needed because the compiler cannot tell that ThrowEnumException never returns, so
			// the method still needs a return on this path.
			return default(NimCommandID);
		}

		/// <summary>
		/// Same layout as the add-friend answer: result always, nim_result only when non-zero, then
		/// extension data.
		/// </summary>
		private static void Write(NimCreateTeamAnswer a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(NimCreateTeamAnswer))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NimCreateTeamAnswer), a.GetType());

			int x1 = a.result;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(x1, b);
			int x2 = a.nim_result;
			if (x2 != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt32(x2, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Field 1 goes to result and field 2 to nim_result; any other field number is kept as
		/// extension data.
		/// </summary>
		private static NimCreateTeamAnswer Read(NimCreateTeamAnswer a, global::ProtoBuf.ProtoReader b)
		{
			while (b.ReadFieldHeader() > 0)
			{

				switch (b.FieldNumber)
				{
				default:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimCreateTeamAnswer(), b);
						b.AppendExtensionData(a);
						break;
				case 1:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimCreateTeamAnswer(), b);
						a.result = b.ReadInt32();
						break;
				case 2:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimCreateTeamAnswer(), b);
						a.nim_result = b.ReadInt32();
						break;
				}
			}
			if (a == null)
				global::ProtoBuf.ProtoReader.NoteObject(a = new NimCreateTeamAnswer(), b);
			return a;
		}

		/// <summary>
		/// Only field 2 is defined; a null tname leaves the message body empty apart from any
		/// extension data.
		/// </summary>
		private static void Write(NimCreateTeamRequest a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(NimCreateTeamRequest))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NimCreateTeamRequest), a.GetType());

			string x1 = a.tname;
			if (x1 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(x1, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Field 1 is not a known field here, so if it arrives it is kept as extension data rather
		/// than being interpreted.
		/// </summary>
		private static NimCreateTeamRequest Read(NimCreateTeamRequest a, global::ProtoBuf.ProtoReader b)
		{
			while (b.ReadFieldHeader() > 0)
			{

				switch (b.FieldNumber)
				{
				default:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimCreateTeamRequest(), b);
						b.AppendExtensionData(a);
						break;
				case 2:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimCreateTeamRequest(), b);
						{
							string x1 = b.ReadString();
							// The null guard keeps the existing tname when no string is produced.
							if (x1 != null)
								a.tname = x1;
						}
						break;
				}
			}
			if (a == null)
				global::ProtoBuf.ProtoReader.NoteObject(a = new NimCreateTeamRequest(), b);
			return a;
		}

		/// <summary>
		/// Writes result unconditionally and nim_result only when non-zero, matching the other
		/// answer messages.
		/// </summary>
		private static void Write(NimDelFriendAnswer a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(NimDelFriendAnswer))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NimDelFriendAnswer), a.GetType());

			int x1 = a.result;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(x1, b);
			int x2 = a.nim_result;
			if (x2 != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt32(x2, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Reads the two int32 fields; when field 2 is absent, nim_result keeps its current value.
		/// </summary>
		private static NimDelFriendAnswer Read(NimDelFriendAnswer a, global::ProtoBuf.ProtoReader b)
		{
			while (b.ReadFieldHeader() > 0)
			{

				switch (b.FieldNumber)
				{
				default:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimDelFriendAnswer(), b);
						b.AppendExtensionData(a);
						break;
				case 1:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimDelFriendAnswer(), b);
						a.result = b.ReadInt32();
						break;
				case 2:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimDelFriendAnswer(), b);
						a.nim_result = b.ReadInt32();
						break;
				}
			}
			if (a == null)
				global::ProtoBuf.ProtoReader.NoteObject(a = new NimDelFriendAnswer(), b);
			return a;
		}

		/// <summary>
		/// The single uid field is always written, even when 0.
		/// </summary>
		private static void Write(NimDelFriendRequest a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(NimDelFriendRequest))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NimDelFriendRequest), a.GetType());

			int x1 = a.uid;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(x1, b);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Reads uid from field 1; every other field number goes to extension data.
		/// </summary>
		private static NimDelFriendRequest Read(NimDelFriendRequest a, global::ProtoBuf.ProtoReader b)
		{
			while (b.ReadFieldHeader() > 0)
			{

				switch (b.FieldNumber)
				{
				default:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimDelFriendRequest(), b);
						b.AppendExtensionData(a);
						break;
				case 1:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimDelFriendRequest(), b);
						a.uid = b.ReadInt32();
						break;
				}
			}
			if (a == null)
				global::ProtoBuf.ProtoReader.NoteObject(a = new NimDelFriendRequest(), b);
			return a;
		}

		/// <summary>
		/// Uses the same result / nim_result encoding as the other team answers.
		/// </summary>
		private static void Write(NimInviteTeamAnswer a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(NimInviteTeamAnswer))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NimInviteTeamAnswer), a.GetType());

			int x1 = a.result;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(x1, b);
			int x2 = a.nim_result;
			if (x2 != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt32(x2, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Merges result and nim_result in stream order, so the last occurrence of a field wins.
		/// </summary>
		private static NimInviteTeamAnswer Read(NimInviteTeamAnswer a, global::ProtoBuf.ProtoReader b)
		{
			while (b.ReadFieldHeader() > 0)
			{

				switch (b.FieldNumber)
				{
				default:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimInviteTeamAnswer(), b);
						b.AppendExtensionData(a);
						break;
				case 1:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimInviteTeamAnswer(), b);
						a.result = b.ReadInt32();
						break;
				case 2:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimInviteTeamAnswer(), b);
						a.nim_result = b.ReadInt32();
						break;
				}
			}
			if (a == null)
				global::ProtoBuf.ProtoReader.NoteObject(a = new NimInviteTeamAnswer(), b);
			return a;
		}

		/// <summary>
		/// Writes the uid list as repeated field 1 and gid as field 2.
		/// </summary>
		private static void Write(NimInviteTeamRequest a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(NimInviteTeamRequest))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NimInviteTeamRequest), a.GetType());

			// The list is written unpacked, one header per element, e.g. [3, 5] gives 08 03 08 05;
			// a null or empty list writes nothing for field 1.
			System.Collections.Generic.List<int> x2 = a.uid;
			if (x2 != null)
			{
				var x1 = x2;
				for (int i1 = 0; i1 < x1.Count; i1++)
                {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
					global::ProtoBuf.ProtoWriter.WriteInt32(x1[i1], b);
				}
			}
			string x3 = a.gid;
			if (x3 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(x3, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		private static NimInviteTeamRequest Read(NimInviteTeamRequest a, global::ProtoBuf.ProtoReader b)
		{
			while (b.ReadFieldHeader() > 0)
			{

				switch (b.FieldNumber)
				{
				default:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimInviteTeamRequest(), b);
						b.AppendExtensionData(a);
						break;
				case 1:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimInviteTeamRequest(), b);
						{
							// New elements are appended to the existing list when there is one, so
							// repeated runs of field 1 accumulate rather than replace.
							System.Collections.Generic.List<int> x1 = a.uid;
							if (x1 == null)
								x1 = new System.Collections.Generic.List<int>();

							// Both protobuf encodings are accepted: unpacked elements arrive as
							// Variant, packed ones as a single length-delimited String field, e.g.
							// 0A 02 03 05 also yields 3 and 5.
							if (b.WireType != global::ProtoBuf.WireType.String)
							{
								int i1 = (int)b.FieldNumber;
								// TryReadFieldHeader consumes the next header only when it carries
								// the same field number, so a run of consecutive elements is read
								// in one loop and any other field is left for the outer switch.
								do x1.Add(b.ReadInt32()); while (b.TryReadFieldHeader(i1));
							}
							else
							{
								var x3 = global::ProtoBuf.ProtoReader.StartSubItem(b);
								// HasSubValue stays true while bytes remain inside the packed
								// span, reading one varint per element until the span is used up.
								while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, b))
									x1.Add(b.ReadInt32());
								global::ProtoBuf.ProtoReader.EndSubItem(x3, b);
							}
						}
						break;
				case 2:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimInviteTeamRequest(), b);
						{
							// A later gid occurrence overwrites an earlier one, and a null read
							// keeps the current value.
							string x4 = b.ReadString();
							if (x4 != null)
								a.gid = x4;
						}
						break;
				}
			}
			if (a == null)
				global::ProtoBuf.ProtoReader.NoteObject(a = new NimInviteTeamRequest(), b);
			return a;
		}

		/// <summary>
		/// Writes result always and nim_result only when non-zero, then extension data.
		/// </summary>
		private static void Write(NimKickMemeberAnswer a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(NimKickMemeberAnswer))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NimKickMemeberAnswer), a.GetType());

			int x1 = a.result;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(x1, b);
			int x2 = a.nim_result;
			if (x2 != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt32(x2, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Reads result and nim_result; an empty message leaves both at the values of the new or
		/// supplied instance.
		/// </summary>
		private static NimKickMemeberAnswer Read(NimKickMemeberAnswer a, global::ProtoBuf.ProtoReader b)
		{
			while (b.ReadFieldHeader() > 0)
			{

				switch (b.FieldNumber)
				{
				default:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimKickMemeberAnswer(), b);
						b.AppendExtensionData(a);
						break;
				case 1:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimKickMemeberAnswer(), b);
						a.result = b.ReadInt32();
						break;
				case 2:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimKickMemeberAnswer(), b);
						a.nim_result = b.ReadInt32();
						break;
				}
			}
			if (a == null)
				global::ProtoBuf.ProtoReader.NoteObject(a = new NimKickMemeberAnswer(), b);
			return a;
		}

		/// <summary>
		/// uid is always written; gid is written only when non-null, so an empty string and null
		/// are encoded differently.
		/// </summary>
		private static void Write(NimKickMemeberRequest a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(NimKickMemeberRequest))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NimKickMemeberRequest), a.GetType());

			int x1 = a.uid;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(x1, b);
			string x2 = a.gid;
			if (x2 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(x2, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Reads uid (1) and gid (2) into a, creating it on the first field of any kind.
		/// </summary>
		private static NimKickMemeberRequest Read(NimKickMemeberRequest a, global::ProtoBuf.ProtoReader b)
		{
			while (b.ReadFieldHeader() > 0)
			{

				switch (b.FieldNumber)
				{
				default:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimKickMemeberRequest(), b);
						b.AppendExtensionData(a);
						break;
				case 1:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimKickMemeberRequest(), b);
						a.uid = b.ReadInt32();
						break;
				case 2:
						if (a == null)
							global::ProtoBuf.ProtoReader.NoteObject(a = new NimKickMemeberRequest(), b);
						{
							string x2 = b.ReadString();
							if (x2 != null)
								a.gid = x2;
						}
						break;
				}
			}
			if (a == null)
				global::ProtoBuf.ProtoReader.NoteObject(a = new NimKickMemeberRequest(), b);
			return a;
		}

		/// <summary>
		/// Writes a leave-team answer with the same layout as the other answers: a type check,
		/// result always written, nim_result skipped when 0, and extension data last.
		/// </summary>
		private static void Write(NimleaveTeamAnswer a, global::ProtoBuf.ProtoWriter b)
		{
			if (a.GetType() != typeof(NimleaveTeamAnswer))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NimleaveTeamAnswer), a.GetType());

			int x1 = a.result;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(x1, b);
			int x2 = a.nim_result;
			if (x2 != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt32(x2, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
	}
}

/*
 * Converts game log answers, gift log answers, quick-message notices and requests, remote player,
 * room and search records, and friend-request notices to and from the protobuf wire format, using
 * protobuf-net's ProtoWriter and ProtoReader. Each Write overload rejects subclasses, emits known
 * fields by number, writes nested messages as length-prefixed sub-items, and then appends any
 * unknown fields kept on the object. Each Read overload loops over field headers until the reader
 * reports the end of the message or sub-item. It creates the target object on the first field it
 * meets, or at the end if there were none. Unrecognised field numbers go into the object's
 * extension data, so a read followed by a write keeps them. Nested messages call the overload for
 * their own type in the same partial class, so field numbers must match on both sides for a round
 * trip to work.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Network.Message {
  public sealed partial class Serializer : TypeModel {
  /// <summary>
  /// Field 1 is the only known field here, and it is a repeated PlayGameLog; passing a non-null a
  /// merges the decoded data into that instance instead of building a new one.
  /// </summary>
  private static PlayGameLogAnswer Read(PlayGameLogAnswer a, ProtoBuf.ProtoReader b)
  {
    int num;
    // ReadFieldHeader returns 0 at the end of the stream or at the end of the enclosing sub-item's
    // length, and that is what ends this loop.
    while ((num = b.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          {
            if (a == null)
            {
              // The object is created on the first field and registered with NoteObject, so the
              // reader's object tracking knows it before any child object is read.
              PlayGameLogAnswer created;
              ProtoBuf.ProtoReader.NoteObject(created = new PlayGameLogAnswer(), b);
              a = created;
            }
            List<PlayGameLog> logs;
            if ((logs = a.logs) == null)
            {
              logs = new List<PlayGameLog>();
            }
            // The field number is captured so that TryReadFieldHeader below consumes the next
            // header only if it repeats this same field; any other header is left for the outer
            // loop.
            int fieldNumber = b.FieldNumber;
            do
            {
              // StartSubItem limits reading to the element's length prefix, so the nested Read
              // stops at that boundary, and EndSubItem then checks that the reader ended exactly
              // there.
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
              // Null is passed so that each element decodes into a fresh PlayGameLog instead of
              // merging into the previous one.
              PlayGameLog item = Read((PlayGameLog)null, b);
              ProtoBuf.ProtoReader.EndSubItem(token, b);
              logs.Add(item);
            }
            while (b.TryReadFieldHeader(fieldNumber));
            break;
          }
        default:
          {
            if (a == null)
            {
              PlayGameLogAnswer created;
              ProtoBuf.ProtoReader.NoteObject(created = new PlayGameLogAnswer(), b);
              a = created;
            }
            // Unknown field numbers are kept with the object instead of being skipped, so the
            // Write overloads can emit them again through AppendExtensionData.
            b.AppendExtensionData(a);
          }
          break;
      }
    }
    // This branch is reached only for an input with no fields at all, so the method never returns
    // null, even for an empty payload.
    if (a == null)
    {
      PlayGameLogAnswer created;
      ProtoBuf.ProtoReader.NoteObject(created = new PlayGameLogAnswer(), b);
      a = created;
    }
    return a;
  }

  /// <summary>
  /// PlayGameLogRequest has no declared fields, so its encoding consists only of the unknown fields
  /// kept from an earlier read.
  /// </summary>
  private static void Write(PlayGameLogRequest a, ProtoBuf.ProtoWriter b)
  {
    // The exact type comparison makes a derived instance throw through ThrowUnexpectedSubtype
    // instead of being written as this type.
    if (((object)a).GetType() != typeof(PlayGameLogRequest))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PlayGameLogRequest), ((object)a).GetType());
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
  }

  /// <summary>
  /// No field number is known to this reader, so every field it meets goes into extension data on
  /// the created object.
  /// </summary>
  private static PlayGameLogRequest Read(PlayGameLogRequest a, ProtoBuf.ProtoReader b)
  {
    int num;
    while ((num = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        PlayGameLogRequest created;
        ProtoBuf.ProtoReader.NoteObject(created = new PlayGameLogRequest(), b);
        a = created;
      }
      b.AppendExtensionData(a);
    }
    if (a == null)
    {
      PlayGameLogRequest created;
      ProtoBuf.ProtoReader.NoteObject(created = new PlayGameLogRequest(), b);
      a = created;
    }
    return a;
  }

  private static void Write(PlayGiftLogAnswer a, ProtoBuf.ProtoWriter b)
  {
    if (((object)a).GetType() != typeof(PlayGiftLogAnswer))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PlayGiftLogAnswer), ((object)a).GetType());
    }
    // Field 1 is written even when type is 0, so the reader always sees it; nothing is written for
    // field 2 when logs is null or has no items.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(a.type, b);
    List<GiftToRoleLog> logs = a.logs;
    if (logs != null)
    {
      foreach (GiftToRoleLog item in logs)
      {
        // Each element gets its own header and length prefix, which is the repeated shape that the
        // matching Read consumes with its TryReadFieldHeader loop.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
        // StartSubItem and EndSubItem wrap the element so that its bytes are preceded by their
        // length, as wire type String requires.
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, b);
        Write(item, b);
        ProtoBuf.ProtoWriter.EndSubItem(token, b);
      }
    }
    // Kept unknown fields are always appended after every known field, whatever position they had
    // in the input.
    ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
  }

  private static PlayGiftLogAnswer Read(PlayGiftLogAnswer a, ProtoBuf.ProtoReader b)
  {
    int num;
    while ((num = b.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          {
            if (a == null)
            {
              PlayGiftLogAnswer created;
              ProtoBuf.ProtoReader.NoteObject(created = new PlayGiftLogAnswer(), b);
              a = created;
            }
            // When field 1 appears more than once, each occurrence overwrites type, so the last
            // value on the wire wins.
            a.type = b.ReadInt32();
            break;
          }
        case 2:
          {
            if (a == null)
            {
              PlayGiftLogAnswer created;
              ProtoBuf.ProtoReader.NoteObject(created = new PlayGiftLogAnswer(), b);
              a = created;
            }
            List<GiftToRoleLog> logs;
            if ((logs = a.logs) == null)
            {
              logs = new List<GiftToRoleLog>();
            }
            // This uses the same consecutive-repeat pattern as the PlayGameLog list, but here it
            // is keyed to field 2.
            int fieldNumber = b.FieldNumber;
            do
            {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
              GiftToRoleLog item = Read((GiftToRoleLog)null, b);
              ProtoBuf.ProtoReader.EndSubItem(token, b);
              // Items are appended in wire order, so the list keeps the order in which the writer
              // emitted them.
              logs.Add(item);
            }
            while (b.TryReadFieldHeader(fieldNumber));
            break;
          }
        default:
          {
            if (a == null)
            {
              PlayGiftLogAnswer created;
              ProtoBuf.ProtoReader.NoteObject(created = new PlayGiftLogAnswer(), b);
              a = created;
            }
            b.AppendExtensionData(a);
          }
          break;
      }
    }
    if (a == null)
    {
      PlayGiftLogAnswer created;
      ProtoBuf.ProtoReader.NoteObject(created = new PlayGiftLogAnswer(), b);
      a = created;
    }
    return a;
  }

  private static void Write(QuickMessageNotify a, ProtoBuf.ProtoWriter b)
  {
    if (((object)a).GetType() != typeof(QuickMessageNotify))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(QuickMessageNotify), ((object)a).GetType());
    }
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
    // Both fields are written unconditionally, so zero still costs a header and a value: msgId 0
    // encodes as the two bytes 0x08 0x00, and uid uses tag 0x10.
    ProtoBuf.ProtoWriter.WriteInt32(a.msgId, b);
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(a.uid, b);
    ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
  }

  /// <summary>
  /// A field absent from the input keeps the value the object already has, because only a header
  /// that is present triggers an assignment.
  /// </summary>
  private static QuickMessageNotify Read(QuickMessageNotify a, ProtoBuf.ProtoReader b)
  {
    int num;
    while ((num = b.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          {
            if (a == null)
            {
              QuickMessageNotify created;
              ProtoBuf.ProtoReader.NoteObject(created = new QuickMessageNotify(), b);
              a = created;
            }
            // ReadInt32 reads back the varint written by WriteInt32; under the standard int32
            // encoding a negative msgId travels sign-extended as a 10-byte varint and is restored
            // here.
            a.msgId = b.ReadInt32();
            break;
          }
        case 2:
          {
            if (a == null)
            {
              QuickMessageNotify created;
              ProtoBuf.ProtoReader.NoteObject(created = new QuickMessageNotify(), b);
              a = created;
            }
            a.uid = b.ReadInt32();
            break;
          }
        default:
          {
            if (a == null)
            {
              QuickMessageNotify created;
              ProtoBuf.ProtoReader.NoteObject(created = new QuickMessageNotify(), b);
              a = created;
            }
            b.AppendExtensionData(a);
          }
          break;
      }
    }
    if (a == null)
    {
      QuickMessageNotify created;
      ProtoBuf.ProtoReader.NoteObject(created = new QuickMessageNotify(), b);
      a = created;
    }
    return a;
  }

  /// <summary>
  /// name and portrait are skipped only when null, so an empty string is still written as a
  /// zero-length field; uid, sex, gold, money, roomcard and online are always written.
  /// </summary>
  private static void Write(RemotePlayer a, ProtoBuf.ProtoWriter b)
  {
    if (((object)a).GetType() != typeof(RemotePlayer))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RemotePlayer), ((object)a).GetType());
    }
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(a.uid, b);
    string name = a.name;
    if (name != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
      ProtoBuf.ProtoWriter.WriteString(name, b);
    }
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(a.sex, b);
    string portrait = a.portrait;
    if (portrait != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, b);
      ProtoBuf.ProtoWriter.WriteString(portrait, b);
    }
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(a.gold, b);
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(a.money, b);
    ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(a.roomcard, b);
    ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
    // online is a bool written as a varint, so true goes on the wire as 1 and false as 0.
    ProtoBuf.ProtoWriter.WriteBoolean(a.online, b);
    ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
  }

  /// <summary>
  /// Field order on the wire does not matter, because the switch handles each header as it arrives
  /// and creates the object on whichever field comes first.
  /// </summary>
  private static RemotePlayer Read(RemotePlayer a, ProtoBuf.ProtoReader b)
  {
    int num;
    while ((num = b.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          {
            if (a == null)
            {
              RemotePlayer created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemotePlayer(), b);
              a = created;
            }
            a.uid = b.ReadInt32();
            break;
          }
        case 2:
          {
            if (a == null)
            {
              RemotePlayer created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemotePlayer(), b);
              a = created;
            }
            // The null check means a null result never overwrites a name that is already set,
            // which matters when a is a pre-filled instance being merged into.
            string value = b.ReadString();
            if (value != null)
            {
              a.name = value;
            }
            break;
          }
        case 3:
          {
            if (a == null)
            {
              RemotePlayer created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemotePlayer(), b);
              a = created;
            }
            a.sex = b.ReadInt32();
            break;
          }
        case 4:
          {
            if (a == null)
            {
              RemotePlayer created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemotePlayer(), b);
              a = created;
            }
            string value = b.ReadString();
            if (value != null)
            {
              a.portrait = value;
            }
            break;
          }
        case 5:
          {
            if (a == null)
            {
              RemotePlayer created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemotePlayer(), b);
              a = created;
            }
            a.gold = b.ReadInt32();
            break;
          }
        case 6:
          {
            if (a == null)
            {
              RemotePlayer created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemotePlayer(), b);
              a = created;
            }
            a.money = b.ReadInt32();
            break;
          }
        case 7:
          {
            if (a == null)
            {
              RemotePlayer created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemotePlayer(), b);
              a = created;
            }
            a.roomcard = b.ReadInt32();
            break;
          }
        case 8:
          {
            if (a == null)
            {
              RemotePlayer created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemotePlayer(), b);
              a = created;
            }
            // Field 8 pairs with WriteBoolean in the writer; both sides must keep it a bool for
            // the round trip to match.
            a.online = b.ReadBoolean();
            break;
          }
        default:
          {
            if (a == null)
            {
              RemotePlayer created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemotePlayer(), b);
              a = created;
            }
            b.AppendExtensionData(a);
          }
          break;
      }
    }
    if (a == null)
    {
      RemotePlayer created;
      ProtoBuf.ProtoReader.NoteObject(created = new RemotePlayer(), b);
      a = created;
    }
    return a;
  }

  /// <summary>
  /// groupid in field 1 and name in field 3 are left out only when null, while uid in field 2 is
  /// always written, so even a default instance encodes at least that header and value.
  /// </summary>
  private static void Write(RemotePlayerExitGroupNotify a, ProtoBuf.ProtoWriter b)
  {
    if (((object)a).GetType() != typeof(RemotePlayerExitGroupNotify))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RemotePlayerExitGroupNotify), ((object)a).GetType());
    }
    string groupid = a.groupid;
    if (groupid != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
      ProtoBuf.ProtoWriter.WriteString(groupid, b);
    }
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(a.uid, b);
    string name = a.name;
    if (name != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, b);
      ProtoBuf.ProtoWriter.WriteString(name, b);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
  }

  private static RemotePlayerExitGroupNotify Read(RemotePlayerExitGroupNotify a, ProtoBuf.ProtoReader b)
  {
    int num;
    while ((num = b.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          {
            if (a == null)
            {
              RemotePlayerExitGroupNotify created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemotePlayerExitGroupNotify(), b);
              a = created;
            }
            // Field 1 carries groupid as a length-delimited string, and it has the same null guard
            // as the other string fields in this class.
            string value = b.ReadString();
            if (value != null)
            {
              a.groupid = value;
            }
            break;
          }
        case 2:
          {
            if (a == null)
            {
              RemotePlayerExitGroupNotify created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemotePlayerExitGroupNotify(), b);
              a = created;
            }
            a.uid = b.ReadInt32();
            break;
          }
        case 3:
          {
            if (a == null)
            {
              RemotePlayerExitGroupNotify created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemotePlayerExitGroupNotify(), b);
              a = created;
            }
            string value = b.ReadString();
            if (value != null)
            {
              a.name = value;
            }
            break;
          }
        default:
          {
            if (a == null)
            {
              RemotePlayerExitGroupNotify created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemotePlayerExitGroupNotify(), b);
              a = created;
            }
            b.AppendExtensionData(a);
          }
          break;
      }
    }
    if (a == null)
    {
      RemotePlayerExitGroupNotify created;
      ProtoBuf.ProtoReader.NoteObject(created = new RemotePlayerExitGroupNotify(), b);
      a = created;
    }
    return a;
  }

  /// <summary>
  /// Two default rules are mixed: roomId, extId, createTime and destroyTime are skipped when zero,
  /// and extStrId when null or empty, while gameType, gameSubType, basescore and maxplayer are
  /// always written.
  /// </summary>
  private static void Write(RemoteRoomInfo a, ProtoBuf.ProtoWriter b)
  {
    if (((object)a).GetType() != typeof(RemoteRoomInfo))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RemoteRoomInfo), ((object)a).GetType());
    }
    int roomId = a.roomId;
    // A zero roomId is not written, so a reader cannot tell it apart from an absent one, and
    // either way the reader leaves roomId untouched.
    if (roomId != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteInt32(roomId, b);
    }
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(a.gameType, b);
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(a.gameSubType, b);
    List<int> playType = a.playType;
    if (playType != null)
    {
      foreach (int item in playType)
      {
        // playType is written unpacked, with one field-4 header per element; for [3, 5] the bytes
        // are 0x20 0x03 0x20 0x05.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(item, b);
      }
    }
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(a.basescore, b);
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(a.maxplayer, b);
    int extId = a.extId;
    if (extId != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteInt32(extId, b);
    }
    long createTime = a.createTime;
    if (createTime != 0L)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
      // createTime and destroyTime are 64-bit and use WriteInt64, so values outside the int32
      // range survive; cases 8 and 9 of the reader use ReadInt64 to match.
      ProtoBuf.ProtoWriter.WriteInt64(createTime, b);
    }
    long destroyTime = a.destroyTime;
    if (destroyTime != 0L)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteInt64(destroyTime, b);
    }
    string extStrId = a.extStrId;
    // An empty extStrId is skipped just like a null one, so neither puts anything on the wire.
    if (extStrId != null && extStrId != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.String, b);
      ProtoBuf.ProtoWriter.WriteString(extStrId, b);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
  }

  private static RemoteRoomInfo Read(RemoteRoomInfo a, ProtoBuf.ProtoReader b)
  {
    int num;
    while ((num = b.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          {
            if (a == null)
            {
              RemoteRoomInfo created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemoteRoomInfo(), b);
              a = created;
            }
            a.roomId = b.ReadInt32();
            break;
          }
        case 2:
          {
            if (a == null)
            {
              RemoteRoomInfo created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemoteRoomInfo(), b);
              a = created;
            }
            a.gameType = b.ReadInt32();
            break;
          }
        case 3:
          {
            if (a == null)
            {
              RemoteRoomInfo created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemoteRoomInfo(), b);
              a = created;
            }
            a.gameSubType = b.ReadInt32();
            break;
          }
        case 4:
          {
            if (a == null)
            {
              RemoteRoomInfo created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemoteRoomInfo(), b);
              a = created;
            }
            List<int> playType;
            if ((playType = a.playType) == null)
            {
              playType = new List<int>();
            }
            // Both encodings of a repeated int32 are accepted: unpacked, where each element has
            // its own varint header, and packed, where one length-delimited field holds all the
            // varints back to back; packed [3, 5] arrives as 0x22 0x02 0x03 0x05 and takes the
            // else branch.
            if (b.WireType != WireType.String)
            {
              int fieldNumber = b.FieldNumber;
              do
              {
                playType.Add(b.ReadInt32());
              }
              while (b.TryReadFieldHeader(fieldNumber));
            }
            else
            {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
              // HasSubValue reports whether bytes remain inside the packed block, so this loop
              // stops at the block's length and not at a header.
              while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, b))
              {
                playType.Add(b.ReadInt32());
              }
              ProtoBuf.ProtoReader.EndSubItem(token, b);
            }
            break;
          }
        case 5:
          {
            if (a == null)
            {
              RemoteRoomInfo created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemoteRoomInfo(), b);
              a = created;
            }
            a.basescore = b.ReadInt32();
            break;
          }
        case 6:
          {
            if (a == null)
            {
              RemoteRoomInfo created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemoteRoomInfo(), b);
              a = created;
            }
            a.maxplayer = b.ReadInt32();
            break;
          }
        case 7:
          {
            if (a == null)
            {
              RemoteRoomInfo created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemoteRoomInfo(), b);
              a = created;
            }
            // A sender whose extId was 0 never writes field 7, so when it is missing here the
            // field keeps whatever value the object already had.
            a.extId = b.ReadInt32();
            break;
          }
        case 8:
          {
            if (a == null)
            {
              RemoteRoomInfo created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemoteRoomInfo(), b);
              a = created;
            }
            a.createTime = b.ReadInt64();
            break;
          }
        case 9:
          {
            if (a == null)
            {
              RemoteRoomInfo created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemoteRoomInfo(), b);
              a = created;
            }
            a.destroyTime = b.ReadInt64();
            break;
          }
        case 10:
          {
            if (a == null)
            {
              RemoteRoomInfo created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemoteRoomInfo(), b);
              a = created;
            }
            string value = b.ReadString();
            if (value != null)
            {
              a.extStrId = value;
            }
            break;
          }
        default:
          {
            if (a == null)
            {
              RemoteRoomInfo created;
              ProtoBuf.ProtoReader.NoteObject(created = new RemoteRoomInfo(), b);
              a = created;
            }
            b.AppendExtensionData(a);
          }
          break;
      }
    }
    if (a == null)
    {
      RemoteRoomInfo created;
      ProtoBuf.ProtoReader.NoteObject(created = new RemoteRoomInfo(), b);
      a = created;
    }
    return a;
  }

  /// <summary>
  /// Every field is skipped at its default, meaning 0 for uid, sex and online and null or empty for
  /// name and portrait, so a default instance contributes no known fields.
  /// </summary>
  private static void Write(SearchRoleData a, ProtoBuf.ProtoWriter b)
  {
    if (((object)a).GetType() != typeof(SearchRoleData))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SearchRoleData), ((object)a).GetType());
    }
    int uid = a.uid;
    if (uid != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteInt32(uid, b);
    }
    string name = a.name;
    if (name != null && name != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
      ProtoBuf.ProtoWriter.WriteString(name, b);
    }
    string portrait = a.portrait;
    if (portrait != null && portrait != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, b);
      ProtoBuf.ProtoWriter.WriteString(portrait, b);
    }
    int sex = a.sex;
    if (sex != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteInt32(sex, b);
    }
    // online is an int in this message, unlike the bool of the same name in RemotePlayer, and case
    // 5 of the reader uses ReadInt32 to match.
    int online = a.online;
    if (online != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
      ProtoBuf.ProtoWriter.WriteInt32(online, b);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
  }

  /// <summary>
  /// Because zeros and empty strings are never written, this reader assigns only the fields the
  /// sender had set to non-default values.
  /// </summary>
  private static SearchRoleData Read(SearchRoleData a, ProtoBuf.ProtoReader b)
  {
    int num;
    while ((num = b.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          {
            if (a == null)
            {
              SearchRoleData created;
              ProtoBuf.ProtoReader.NoteObject(created = new SearchRoleData(), b);
              a = created;
            }
            a.uid = b.ReadInt32();
            break;
          }
        case 2:
          {
            if (a == null)
            {
              SearchRoleData created;
              ProtoBuf.ProtoReader.NoteObject(created = new SearchRoleData(), b);
              a = created;
            }
            string value = b.ReadString();
            if (value != null)
            {
              a.name = value;
            }
            break;
          }
        case 3:
          {
            if (a == null)
            {
              SearchRoleData created;
              ProtoBuf.ProtoReader.NoteObject(created = new SearchRoleData(), b);
              a = created;
            }
            string value = b.ReadString();
            if (value != null)
            {
              a.portrait = value;
            }
            break;
          }
        case 4:
          {
            if (a == null)
            {
              SearchRoleData created;
              ProtoBuf.ProtoReader.NoteObject(created = new SearchRoleData(), b);
              a = created;
            }
            a.sex = b.ReadInt32();
            break;
          }
        case 5:
          {
            if (a == null)
            {
              SearchRoleData created;
              ProtoBuf.ProtoReader.NoteObject(created = new SearchRoleData(), b);
              a = created;
            }
            // online is decoded as an int, so a value such as 2 is kept as it is and not turned
            // into a boolean.
            a.online = b.ReadInt32();
            break;
          }
        default:
          {
            if (a == null)
            {
              SearchRoleData created;
              ProtoBuf.ProtoReader.NoteObject(created = new SearchRoleData(), b);
              a = created;
            }
            b.AppendExtensionData(a);
          }
          break;
      }
    }
    if (a == null)
    {
      SearchRoleData created;
      ProtoBuf.ProtoReader.NoteObject(created = new SearchRoleData(), b);
      a = created;
    }
    return a;
  }

  /// <summary>
  /// friend is a nested FriendData written as a single length-prefixed sub-item under field 1, and
  /// it is left out entirely when null.
  /// </summary>
  private static void Write(SendAddFriendBegNotify a, ProtoBuf.ProtoWriter b)
  {
    if (((object)a).GetType() != typeof(SendAddFriendBegNotify))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SendAddFriendBegNotify), ((object)a).GetType());
    }
    FriendData friend = a.friend;
    if (friend != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(friend, b);
      Write(friend, b);
      ProtoBuf.ProtoWriter.EndSubItem(token, b);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
  }

  private static SendAddFriendBegNotify Read(SendAddFriendBegNotify a, ProtoBuf.ProtoReader b)
  {
    int num;
    while ((num = b.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          {
            if (a == null)
            {
              SendAddFriendBegNotify created;
              ProtoBuf.ProtoReader.NoteObject(created = new SendAddFriendBegNotify(), b);
              a = created;
            }
            // The current friend is passed to Read so that a repeated field 1 merges into the same
            // FriendData instead of replacing it.
            FriendData existing = a.friend;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
            FriendData friend = Read(existing, b);
            ProtoBuf.ProtoReader.EndSubItem(token, b);
            // The null guard keeps any existing friend unless the nested Read returns an object;
            // assigning back also covers the case where existing was null and a new object came
            // back.
            if (friend != null)
            {
              a.friend = friend;
            }
            break;
          }
        default:
          {
            if (a == null)
            {
              SendAddFriendBegNotify created;
              ProtoBuf.ProtoReader.NoteObject(created = new SendAddFriendBegNotify(), b);
              a = created;
            }
            b.AppendExtensionData(a);
          }
          break;
      }
    }
    if (a == null)
    {
      SendAddFriendBegNotify created;
      ProtoBuf.ProtoReader.NoteObject(created = new SendAddFriendBegNotify(), b);
      a = created;
    }
    return a;
  }

  /// <summary>
  /// The only known field is msgId in field 1, always written, with the same number and varint
  /// encoding as msgId in QuickMessageNotify.
  /// </summary>
  private static void Write(SendQuickMessageRequest a, ProtoBuf.ProtoWriter b)
  {
    if (((object)a).GetType() != typeof(SendQuickMessageRequest))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SendQuickMessageRequest), ((object)a).GetType());
    }
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(a.msgId, b);
    ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
  }

  private static SendQuickMessageRequest Read(SendQuickMessageRequest a, ProtoBuf.ProtoReader b)
  {
    int num;
    while ((num = b.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          {
            if (a == null)
            {
              SendQuickMessageRequest created;
              ProtoBuf.ProtoReader.NoteObject(created = new SendQuickMessageRequest(), b);
              a = created;
            }
            a.msgId = b.ReadInt32();
            break;
          }
        default:
          {
            if (a == null)
            {
              SendQuickMessageRequest created;
              ProtoBuf.ProtoReader.NoteObject(created = new SendQuickMessageRequest(), b);
              a = created;
            }
            b.AppendExtensionData(a);
          }
          break;
      }
    }
    // A request with no fields still decodes to a new object, with msgId left at its starting
    // value.
    if (a == null)
    {
      SendQuickMessageRequest created;
      ProtoBuf.ProtoReader.NoteObject(created = new SendQuickMessageRequest(), b);
      a = created;
    }
    return a;
  }
  }
}

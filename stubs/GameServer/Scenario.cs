// The game server's plain stand-in: table play from a scenario file. The file lists the
// notifications to push to the players of a room, in order, each after a delay or once the server
// has received a given request. Messages are written with the message classes' field names.
//
// {
//   "bots": [ { "name": "...", "sex": 1, "gold": 10000 } ],   players seated in the last seats of each new room
//   "maxJu": 8,                                                 rounds per room (MJ_READY_ALL_INFO_NOTIFY.maxJu)
//   "steps": [
//     { "on": "MJ_READY_REQUEST", "all": true },                wait until every seated person sent it ("all": false: anyone)
//     { "delay": 0.5, "id": "ENTER_ROUND_NOTIFY" },             wait 0.5 s, then push to everyone seated
//     { "id": "MJ_HOLD_CARDS_NOTIFY", "to": [0], "msg": { ... } }   push to seat 0 only
//   ],
//   "answers": { "MJ_BATTLE_RECORD_REQUEST": [ { "id": "MJ_BATTLE_RECORD_ANSWER", "msg": { ... } } ] },
//   "hall": [ { "delay": 3, "id": "GAME_SYSTEM_MSG_NOTIFY", "msg": { "msg": "..." } } ]   pushed to each player
// }                                                             entering the hall, each delay after the one before
// In messages, "$room" is the room id, "$seatN" the uid in seat (direction) N, "$nameN" that
// player's name, "$me" the requester's uid (answers only); enums take member names; lists are JSON
// arrays; // comments are allowed. A room plays the steps from its creation; after the last one it
// starts again from the top (so the next round's ready deals again), unless no step waits.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace GameServer;

public class Scenario
{
    public class Bot
    {
        public string name;
        public int sex = 1, gold = 10000;
    }

    public class Push
    {
        public string id;
        public JsonElement msg;
        public int[] to;
        [JsonIgnore] public int Id;
        [JsonIgnore] public Type Type;
    }

    public class Step : Push
    {
        public string on;
        public bool all;
        public double delay;
    }

    public List<Bot> bots = new List<Bot>();
    public int maxJu = 8;
    public List<Step> steps = new List<Step>();
    public Dictionary<string, List<Push>> answers = new Dictionary<string, List<Push>>();
    public List<Step> hall = new List<Step>();

    public static Scenario Load(string path)
    {
        JsonSerializerOptions options = new JsonSerializerOptions
        {
            IncludeFields = true, ReadCommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true,
            UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow,
        };
        Scenario s = JsonSerializer.Deserialize<Scenario>(File.ReadAllText(path), options);
        foreach (Step step in s.steps)
        {
            if (step.on != null) Protocol.Id(step.on);
            if (step.id != null) Check(step);
        }
        s.hall.ForEach(Check);
        foreach (KeyValuePair<string, List<Push>> answer in s.answers)
        {
            Protocol.Id(answer.Key);
            answer.Value.ForEach(Check);
        }
        Program.Log(string.Format("scenario {0}: {1} bots, {2} steps", path, s.bots.Count, s.steps.Count));
        return s;
    }

    static void Check(Push push)
    {
        push.Id = Protocol.Id(push.id);
        if (!Protocol.Types.TryGetValue(push.Id, out push.Type)) throw new FormatException("the client takes no message " + push.id);
        // Filled once now, so that a wrong field name shows at start-up.
        Make(push, null, 0);
    }

    public static object Make(Push push, Room room, int me)
    {
        if (push.msg.ValueKind == JsonValueKind.Undefined) return Activator.CreateInstance(push.Type);
        return Fill(push.Type, push.msg, room, me);
    }

    /// <summary>
    /// Pushes the hall steps to a player who entered the hall.
    /// </summary>
    public void Hall(Player p)
    {
        double at = 0;
        foreach (Step step in hall)
        {
            at += step.delay;
            Program.Later(at, () => p.Send(step.Id, Make(step, p.Room, p.Uid)));
        }
    }

    /// <summary>
    /// Sends the scenario's answers to a request, if it has any.
    /// </summary>
    public bool Answer(string request, Player p)
    {
        List<Push> list;
        if (!answers.TryGetValue(request, out list)) return false;
        foreach (Push push in list) p.Send(push.Id, Make(push, p.Room, p.Uid));
        return true;
    }

    /// <summary>
    /// A value of type t from JSON: message classes by their public fields, List&lt;T&gt; from
    /// arrays, enums by member name or number, ints also from "$room", "$seatN" and "$me".
    /// </summary>
    static object Fill(Type t, JsonElement e, Room room, int me)
    {
        if (e.ValueKind == JsonValueKind.Null) return null;
        if (t == typeof(string)) return e.ValueKind == JsonValueKind.String ? Text(e.GetString(), room) : e.GetRawText();
        if (t == typeof(bool)) return e.GetBoolean();
        if (t.IsEnum) return e.ValueKind == JsonValueKind.String ? Enum.Parse(t, e.GetString()) : Enum.ToObject(t, e.GetInt64());
        if (t == typeof(int) || t == typeof(long))
        {
            long v = e.ValueKind == JsonValueKind.String ? Resolve(e.GetString(), room, me) : e.GetInt64();
            return t == typeof(int) ? (object)(int)v : v;
        }
        if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
        {
            IList list = (IList)Activator.CreateInstance(t);
            foreach (JsonElement item in e.EnumerateArray()) list.Add(Fill(t.GetGenericArguments()[0], item, room, me));
            return list;
        }
        object o = Activator.CreateInstance(t);
        foreach (JsonProperty p in e.EnumerateObject())
        {
            FieldInfo f = t.GetField(p.Name, BindingFlags.Public | BindingFlags.Instance);
            if (f == null) throw new FormatException(t.Name + " has no field " + p.Name);
            f.SetValue(o, Fill(f.FieldType, p.Value, room, me));
        }
        return o;
    }

    static Player Seat(string text, string prefix, Room room)
    {
        int seat = int.Parse(text.Substring(prefix.Length));
        return room != null && seat < room.Seats.Length ? room.Seats[seat] : null;
    }

    static string Text(string text, Room room)
    {
        if (!text.StartsWith("$name", StringComparison.Ordinal)) return text;
        Player p = Seat(text, "$name", room);
        return p != null ? p.Name : string.Empty;
    }

    static long Resolve(string text, Room room, int me)
    {
        if (text == "$me") return me;
        if (text == "$room") return room != null ? room.Info.roomId : 0;
        if (text.StartsWith("$seat", StringComparison.Ordinal))
        {
            Player p = Seat(text, "$seat", room);
            return p != null ? p.Uid : 0;
        }
        return long.Parse(text);
    }
}

/// <summary>
/// A scenario being played in one room, from the room's creation.
/// </summary>
public class ScenarioRun
{
    readonly Scenario scenario;
    readonly Room room;
    readonly Server server;
    readonly Dictionary<string, HashSet<int>> received = new Dictionary<string, HashSet<int>>();
    int index;
    bool sleeping;
    bool slept;

    public ScenarioRun(Scenario scenario, Room room, Server server)
    {
        this.scenario = scenario;
        this.room = room;
        this.server = server;
        Advance();
    }

    public void OnRequest(string request, Player p)
    {
        HashSet<int> from;
        if (!received.TryGetValue(request, out from)) received[request] = from = new HashSet<int>();
        from.Add(p.Uid);
        Advance();
    }

    void Advance()
    {
        while (!room.Closed && !sleeping)
        {
            if (index == scenario.steps.Count)
            {
                // Played again from the top, e.g. on the next round's ready; a scenario that
                // waits for nothing is played once.
                if (!scenario.steps.Any(s => s.on != null)) return;
                Program.Log(string.Format("scenario: room {0} starts again", room.Info.roomId));
                index = 0;
            }
            Scenario.Step step = scenario.steps[index];
            if (!slept)
            {
                if (step.on != null)
                {
                    HashSet<int> from;
                    if (!received.TryGetValue(step.on, out from)) return;
                    if (step.all && room.Humans.Any(h => !from.Contains(h.Uid))) return;
                    received.Remove(step.on);
                }
                if (step.delay > 0)
                {
                    sleeping = true;
                    Program.Later(step.delay, () => { sleeping = false; slept = true; Advance(); });
                    return;
                }
            }
            slept = false;
            index++;
            if (step.Type == null) continue;
            IEnumerable<Player> to = step.to == null ? null : step.to.Where(i => i >= 0 && i < room.Seats.Length && room.Seats[i] != null).Select(i => room.Seats[i]);
            Program.Log(string.Format("scenario: room {0} step {1}/{2} {3}", room.Info.roomId, index, scenario.steps.Count, Protocol.Name(step.Id)));
            server.SendRoom(room, step.Id, Scenario.Make(step, room, 0), null, to);
        }
    }
}

/*
 * Maps each serializable game data type and several KeyValuePair types to a fixed integer key, and
 * routes protobuf-net serialization and deserialization by that key to a typed Write or Read
 * overload. The static constructor fills the type-to-key table, GetKeyImpl looks types up in it,
 * and Serialize and Deserialize switch on the key they receive. The same key must refer to the
 * same type in all three places, or a value would be cast to the wrong type. Pair types go through
 * small helpers on the read path so that a null incoming value becomes an empty pair instead of an
 * unboxing failure.
 */
using System;
using System.Collections.Generic;

public sealed partial class SuperPuckJamDataSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Holds 23 type-to-key pairs, and the initial capacity of 23 matches that count. It is filled
    /// only in the static constructor and only read afterwards.
    /// </summary>
    private static readonly Dictionary<Type, int> knownTypes = new Dictionary<Type, int>(23);
    
#pragma warning disable 0612
    /// <summary>
    /// Turns a runtime type into its key for the dispatch methods below. The lookup matches exact
    /// Type objects only, so a subclass or a different generic pair type gets no key.
    /// </summary>
    protected override int GetKeyImpl(System.Type type)
    {

        // For example, typeof(SuperPuckJamData.Ring) gives key 9, which Serialize and Deserialize
        // then handle as case 9.
        if (knownTypes.TryGetValue(type, out int key))
        {
            return key;
        }

        // A result of -1 means the type is not known to this model.
        return -1;
    }

    /// <summary>
    /// Casts the boxed value to the type registered under the key and passes it to the matching
    /// Write overload along with the writer.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest)
    {
        // A key outside 0 to 22 matches no case, so nothing is written and no error is raised
        // here.
        switch (key)
        {
            case 0:
                Write((global::SuperPuckJamData.ActiveMessage)value, dest);
                break;
            case 1:
                Write((global::SuperPuckJamData.Consumables)value, dest);
                break;
            case 2:
                Write((global::SuperPuckJamData.Equipment)value, dest);
                break;
            case 3:
                Write((global::SuperPuckJamData.Event)value, dest);
                break;
            case 4:
                Write((global::SuperPuckJamData.GameException)value, dest);
                break;
            case 5:
                Write((global::SuperPuckJamData.GameSettings)value, dest);
                break;
            case 6:
                Write((global::SuperPuckJamData.Goal)value, dest);
                break;
            case 7:
                Write((global::SuperPuckJamData.Pet)value, dest);
                break;
            case 8:
                Write((global::SuperPuckJamData.Profile)value, dest);
                break;
            case 9:
                Write((global::SuperPuckJamData.Ring)value, dest);
                break;
            case 10:
                Write((global::SuperPuckJamData.RunScore)value, dest);
                break;
            case 11:
                Write((global::SuperPuckJamData.SpecialAttack)value, dest);
                break;
            case 12:
                Write((global::SuperPuckJamData.Statistics)value, dest);
                break;
            case 13:
                Write((global::SuperPuckJamData.Upgrades)value, dest);
                break;
            case 14:
                // Keys 14 to 22 are boxed KeyValuePair structs. Each is unboxed to the exact
                // generic type registered for that key, because unboxing to any other pair type
                // throws InvalidCastException.
                Write((global::System.Collections.Generic.KeyValuePair<string, global::SuperPuckJamData.SpecialAttack>)value, dest);
                break;
            case 15:
                Write((global::System.Collections.Generic.KeyValuePair<int, string>)value, dest);
                break;
            case 16:
                Write((global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Goal>)value, dest);
                break;
            case 17:
                Write((global::System.Collections.Generic.KeyValuePair<string, global::SuperPuckJamData.Equipment>)value, dest);
                break;
            case 18:
                Write((global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Ring>)value, dest);
                break;
            case 19:
                Write((global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Pet>)value, dest);
                break;
            case 20:
                Write((global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Statistics>)value, dest);
                break;
            case 21:
                Write((global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.SortedDictionary<int, global::SuperPuckJamData.Goal>>)value, dest);
                break;
            case 22:
                Write((global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.Dictionary<int, string>>)value, dest);
                break;
        }

    }

    /// <summary>
    /// Reads into the given value, or into a new one when it is null, and returns the object that
    /// the Read overload produces. The result is boxed, so a pair comes back as a new boxed copy.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
    {
        // Keys 0 to 13 cast value directly. Keys 14 to 22 go through the helpers, because casting
        // a null object to the KeyValuePair struct would throw NullReferenceException.
        switch (key)
        {
            case 0:
                return Read((global::SuperPuckJamData.ActiveMessage)value, source);
            case 1:
                return Read((global::SuperPuckJamData.Consumables)value, source);
            case 2:
                return Read((global::SuperPuckJamData.Equipment)value, source);
            case 3:
                return Read((global::SuperPuckJamData.Event)value, source);
            case 4:
                return Read((global::SuperPuckJamData.GameException)value, source);
            case 5:
                return Read((global::SuperPuckJamData.GameSettings)value, source);
            case 6:
                return Read((global::SuperPuckJamData.Goal)value, source);
            case 7:
                return Read((global::SuperPuckJamData.Pet)value, source);
            case 8:
                return Read((global::SuperPuckJamData.Profile)value, source);
            case 9:
                return Read((global::SuperPuckJamData.Ring)value, source);
            case 10:
                return Read((global::SuperPuckJamData.RunScore)value, source);
            case 11:
                return Read((global::SuperPuckJamData.SpecialAttack)value, source);
            case 12:
                return Read((global::SuperPuckJamData.Statistics)value, source);
            case 13:
                return Read((global::SuperPuckJamData.Upgrades)value, source);
            case 14:
                return _14(value, source);
            case 15:
                return _15(value, source);
            case 16:
                return _16(value, source);
            case 17:
                return _17(value, source);
            case 18:
                return _18(value, source);
            case 19:
                return _19(value, source);
            case 20:
                return _20(value, source);
            case 21:
                return _21(value, source);
            case 22:
                return _22(value, source);
        }

        // An unknown key yields null without reading anything from the source.
        return null;
    }
#pragma warning restore 0612

    /// <summary>
    /// When value is null, an empty pair with a null key and a null SpecialAttack is passed to
    /// Read. Otherwise the boxed pair is unboxed and passed as is.
    /// </summary>
    internal static object _14(object value, ProtoBuf.ProtoReader source)
    {
        if (value != null)
        {
            return Read((global::System.Collections.Generic.KeyValuePair<string, global::SuperPuckJamData.SpecialAttack>)value, source);
        }
        // new on a struct with no arguments gives the default pair, the same as default(...) in
        // the one-line helpers below.
        return Read(new global::System.Collections.Generic.KeyValuePair<string, global::SuperPuckJamData.SpecialAttack>(), source);
    }

    /// <summary>
    /// For key 15, a null value starts from the pair (0, null).
    /// </summary>
    internal static object _15(object value, ProtoBuf.ProtoReader source)
    {
        if (value != null)
        {
            return Read((global::System.Collections.Generic.KeyValuePair<int, string>)value, source);
        }
        return Read(new global::System.Collections.Generic.KeyValuePair<int, string>(), source);
    }

    /// <summary>
    /// For key 16, a null value starts from the pair (0, null Goal).
    /// </summary>
    internal static object _16(object value, ProtoBuf.ProtoReader source)
    {
        if (value != null)
        {
            return Read((global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Goal>)value, source);
        }
        return Read(new global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Goal>(), source);
    }

    /// <summary>
    /// For key 17, a null value starts from a pair with a null string key and a null Equipment.
    /// </summary>
    internal static object _17(object value, ProtoBuf.ProtoReader source)
    {
        if (value != null)
        {
            return Read((global::System.Collections.Generic.KeyValuePair<string, global::SuperPuckJamData.Equipment>)value, source);
        }
        return Read(new global::System.Collections.Generic.KeyValuePair<string, global::SuperPuckJamData.Equipment>(), source);
    }

    /// <summary>
    /// For key 18, a null value starts from the pair (0, null Ring).
    /// </summary>
    internal static object _18(object value, ProtoBuf.ProtoReader source)
    {
        if (value != null)
        {
            return Read((global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Ring>)value, source);
        }
        return Read(new global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Ring>(), source);
    }

    /// <summary>
    /// Same pattern as _14 with the null check inverted. For example, a null value for key 19
    /// becomes the pair (0, null Pet) before Read is called.
    /// </summary>
    static internal object _19(object value, ProtoBuf.ProtoReader reader) { if(value==null) return Read(default(System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Pet>), reader); return Read((System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Pet>)value, reader); }
    /// <summary>
    /// For key 20, a null value starts from the pair (0, null Statistics).
    /// </summary>
    static internal object _20(object value, ProtoBuf.ProtoReader reader) { if(value==null) return Read(default(System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Statistics>), reader); return Read((System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Statistics>)value, reader); }
    /// <summary>
    /// For key 21, the pair's value is a sorted dictionary of Goals. A null value gives the pair
    /// (0, null), so no dictionary exists before Read is called.
    /// </summary>
    static internal object _21(object value, ProtoBuf.ProtoReader reader) { if(value==null) return Read(default(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.SortedDictionary<int, global::SuperPuckJamData.Goal>>), reader); return Read((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.SortedDictionary<int, global::SuperPuckJamData.Goal>>)value, reader); }
    /// <summary>
    /// For key 22, a null value gives the pair (0, null) in the same way, with no inner
    /// Dictionary&lt;int, string&gt; created beforehand.
    /// </summary>
    static internal object _22(object value, ProtoBuf.ProtoReader reader) { if(value==null) return Read(default(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, string>>), reader); return Read((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, string>>)value, reader); }    
    /// <summary>
    /// Runs once, before the first use of any static member of this class, so knownTypes is always
    /// filled before GetKeyImpl can read it. A duplicate type here would make Add throw and leave
    /// the class unusable through a TypeInitializationException.
    /// </summary>
    static SuperPuckJamDataSerializer()
    {
        // Keys 0 to 13 follow the alphabetical order of the data type names, and each must equal
        // the case label used for that type in Serialize and Deserialize.
        knownTypes.Add(typeof(global::SuperPuckJamData.ActiveMessage), 0);
        knownTypes.Add(typeof(global::SuperPuckJamData.Consumables), 1);
        knownTypes.Add(typeof(global::SuperPuckJamData.Equipment), 2);
        knownTypes.Add(typeof(global::SuperPuckJamData.Event), 3);
        knownTypes.Add(typeof(global::SuperPuckJamData.GameException), 4);
        knownTypes.Add(typeof(global::SuperPuckJamData.GameSettings), 5);
        knownTypes.Add(typeof(global::SuperPuckJamData.Goal), 6);
        knownTypes.Add(typeof(global::SuperPuckJamData.Pet), 7);
        knownTypes.Add(typeof(global::SuperPuckJamData.Profile), 8);
        knownTypes.Add(typeof(global::SuperPuckJamData.Ring), 9);
        knownTypes.Add(typeof(global::SuperPuckJamData.RunScore), 10);
        knownTypes.Add(typeof(global::SuperPuckJamData.SpecialAttack), 11);
        knownTypes.Add(typeof(global::SuperPuckJamData.Statistics), 12);
        knownTypes.Add(typeof(global::SuperPuckJamData.Upgrades), 13);
        // Each closed generic pair type gets its own key, so KeyValuePair<int, Goal> (16) and
        // KeyValuePair<int, Ring> (18) are told apart even though both have int keys.
        knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<string, global::SuperPuckJamData.SpecialAttack>), 14);
        knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, string>), 15);
        knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Goal>), 16);
        knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<string, global::SuperPuckJamData.Equipment>), 17);
        knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Ring>), 18);
        knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Pet>), 19);
        knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Statistics>), 20);
        knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.SortedDictionary<int, global::SuperPuckJamData.Goal>>), 21);
        knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, string>>), 22);
    }
}

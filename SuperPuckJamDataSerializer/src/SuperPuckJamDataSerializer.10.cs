using System;
using System.Collections.Generic;

public sealed partial class SuperPuckJamDataSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Capacity 23 equals the entries added below, keys 0 to 22, so the table never has to grow. A
    /// new type needs the capacity raised too.
    /// </summary>
    private static readonly Dictionary<Type, int> knownTypes = new Dictionary<Type, int>(23);
    
    /// <summary>
    /// The number after the underscore matches this pair type's key in knownTypes, 19. A null value
    /// means no pair exists yet, so reading starts from the default pair, with key 0 and a null
    /// Pet. A non-null value must be this exact boxed pair type, or the cast throws
    /// InvalidCastException.
    /// </summary>
    static internal object _19(object value, ProtoBuf.ProtoReader reader) { if(value==null) return (object) Read(default(System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Pet>), reader); return (object) Read((System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Pet>)value, reader); }
    /// <summary>
    /// Same pattern as _19, for key 20.
    /// </summary>
    static internal object _20(object value, ProtoBuf.ProtoReader reader) { if(value==null) return (object) Read(default(System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Statistics>), reader); return (object) Read((System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Statistics>)value, reader); }
    static internal object _21(object value, ProtoBuf.ProtoReader reader) { if(value==null) return (object) Read(default(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.SortedDictionary<int, global::SuperPuckJamData.Goal>>), reader); return (object) Read((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.SortedDictionary<int, global::SuperPuckJamData.Goal>>)value, reader); }
    static internal object _22(object value, ProtoBuf.ProtoReader reader) { if(value==null) return (object) Read(default(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, string>>), reader); return (object) Read((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.Dictionary<int, string>>)value, reader); }    
    /// <summary>
    /// Add throws on a repeated type, which would fail this static constructor and leave the
    /// serializer type unusable.
    /// </summary>
    static SuperPuckJamDataSerializer()
    {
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
        // Pair types take the keys after the fourteen plain types, starting at 14.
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

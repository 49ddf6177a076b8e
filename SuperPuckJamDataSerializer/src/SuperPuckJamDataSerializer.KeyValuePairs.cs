public sealed partial class SuperPuckJamDataSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Encodes one string-keyed SpecialAttack entry as a two-field message: field 1 holds the key
    /// and field 2 holds the nested value. The caller frames the entry as a sub-item, so this
    /// method writes only the inner fields. A null key or null value leaves its field out, so the
    /// Read overload below sees nothing for it and keeps its starting value.
    /// </summary>
    private static void Write(global::System.Collections.Generic.KeyValuePair<string, global::SuperPuckJamData.SpecialAttack> instance, ProtoBuf.ProtoWriter dest)
    {
        string key = instance.Key;
        // With a null key no header is written at all, because protobuf has no null marker; the
        // reader then falls back to the key it started with.
        if (key != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(key, dest);
        }

        global::SuperPuckJamData.SpecialAttack val = instance.Value;
        if (val != null)
        {
            // WireType.String is the length-delimited wire type, used for nested messages as well
            // as text; with field 2 its tag byte is (2 << 3) | 2 = 18.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            // StartSubItem reserves the length prefix and EndSubItem fills it in after the nested
            // Write has emitted the value's fields, so the two calls must stay paired around that
            // Write.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
            Write(val, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
    }

    /// <summary>
    /// Decodes the fields written by the matching Write, starting from the pair passed in; any
    /// field absent from the input leaves that part of the pair unchanged. KeyValuePair is
    /// immutable, so the parts are held in locals and a new pair is built at the end.
    /// </summary>
    private static global::System.Collections.Generic.KeyValuePair<string, global::SuperPuckJamData.SpecialAttack> Read(global::System.Collections.Generic.KeyValuePair<string, global::SuperPuckJamData.SpecialAttack> instance, ProtoBuf.ProtoReader source)
    {
        string key = instance.Key;
        global::SuperPuckJamData.SpecialAttack value = instance.Value;
        int field;
        // ReadFieldHeader returns 0 once the current sub-item or the stream has no more fields,
        // which ends the loop. A field may appear more than once: a later key replaces the earlier
        // one, and a later value is read on top of the current one.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    string newKey = source.ReadString();
                    // A null result keeps the key seen so far instead of overwriting it.
                    if (newKey != null)
                    {
                        key = newKey;
                    }
                    break;
                case 2:
                    // The current value, taken from the input pair and possibly null, is handed to
                    // the SpecialAttack Read overload; the sub-item token bounds that read to the
                    // value's own bytes.
                    global::SuperPuckJamData.SpecialAttack val = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::SuperPuckJamData.SpecialAttack newValue = Read(val, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // A null result from the nested read leaves the previous value in place.
                    if (newValue != null)
                    {
                        value = newValue;
                    }
                    break;
                default:
                    // Unknown field numbers are skipped rather than rejected, so input that
                    // carries extra fields still decodes.
                    source.SkipField();
                    break;
            }
        }

        // Key and value are paired only after every field has been read, so the order of fields 1
        // and 2 on the wire does not matter.
        return new global::System.Collections.Generic.KeyValuePair<string, global::SuperPuckJamData.SpecialAttack>(key, value);
    }

    /// <summary>
    /// Encodes an int-to-string entry. Unlike a string key, the int key is always written, even
    /// when it is 0. For key 5 and value "ab" the output is 08 05 12 02 61 62: tag 8 is field 1 as
    /// a varint, then tag 18 is field 2, length-delimited, with length 2.
    /// </summary>
    private static void Write(global::System.Collections.Generic.KeyValuePair<int, string> instance, ProtoBuf.ProtoWriter dest)
    {
        int key = instance.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // A negative key is written as a ten-byte varint, following the protobuf int32 encoding.
        ProtoBuf.ProtoWriter.WriteInt32(key, dest);
        string val = instance.Value;
        if (val != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val, dest);
        }
    }

    /// <summary>
    /// Reads one int-to-string entry. When called for dictionary entries it starts from default, so
    /// a missing field 1 gives key 0 and a missing field 2 gives a null value.
    /// </summary>
    private static global::System.Collections.Generic.KeyValuePair<int, string> Read(global::System.Collections.Generic.KeyValuePair<int, string> instance, ProtoBuf.ProtoReader source)
    {
        int key = instance.Key;
        string value = instance.Value;
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // A repeated field 1 overwrites the key, so the last one wins.
                    key = source.ReadInt32();
                    break;
                case 2:
                    string newValue = source.ReadString();
                    if (newValue != null)
                    {
                        value = newValue;
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }

        return new global::System.Collections.Generic.KeyValuePair<int, string>(key, value);
    }

    /// <summary>
    /// Uses the same layout as the int-to-string entry, but field 2 carries a nested Goal message
    /// framed as a sub-item. A null Goal writes only the key.
    /// </summary>
    private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Goal> instance, ProtoBuf.ProtoWriter dest)
    {
        int key = instance.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(key, dest);
        global::SuperPuckJamData.Goal val = instance.Value;
        if (val != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
            Write(val, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
    }

    /// <summary>
    /// Mirrors the Write above: the key comes from field 1, the Goal from field 2, and unknown
    /// fields are skipped.
    /// </summary>
    private static global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Goal> Read(global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Goal> instance, ProtoBuf.ProtoReader source)
    {
        int key = instance.Key;
        global::SuperPuckJamData.Goal value = instance.Value;
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = source.ReadInt32();
                    break;
                case 2:
                    global::SuperPuckJamData.Goal val = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The Goal overload receives the value read so far, initially the one in the
                    // passed-in pair. Only a non-null result replaces it.
                    global::SuperPuckJamData.Goal newValue = Read(val, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (newValue != null)
                    {
                        value = newValue;
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }

        return new global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Goal>(key, value);
    }

    /// <summary>
    /// Follows the SpecialAttack scheme: an optional string key in field 1 and an optional nested
    /// Equipment in field 2.
    /// </summary>
    private static void Write(global::System.Collections.Generic.KeyValuePair<string, global::SuperPuckJamData.Equipment> instance, ProtoBuf.ProtoWriter dest)
    {
        string key = instance.Key;
        if (key != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(key, dest);
        }

        global::SuperPuckJamData.Equipment val = instance.Value;
        if (val != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
            Write(val, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
    }

    /// <summary>
    /// Decoding counterpart of the Equipment write. A missing key or value leaves the one from the
    /// passed-in pair.
    /// </summary>
    private static global::System.Collections.Generic.KeyValuePair<string, global::SuperPuckJamData.Equipment> Read(global::System.Collections.Generic.KeyValuePair<string, global::SuperPuckJamData.Equipment> instance, ProtoBuf.ProtoReader source)
    {
        string key = instance.Key;
        global::SuperPuckJamData.Equipment value = instance.Value;
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    string newKey = source.ReadString();
                    if (newKey != null)
                    {
                        key = newKey;
                    }
                    break;
                case 2:
                    global::SuperPuckJamData.Equipment val = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::SuperPuckJamData.Equipment newValue = Read(val, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (newValue != null)
                    {
                        value = newValue;
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }

        return new global::System.Collections.Generic.KeyValuePair<string, global::SuperPuckJamData.Equipment>(key, value);
    }

    /// <summary>
    /// The int key goes in field 1 and is always written; the nested Ring goes in field 2 only when
    /// it is not null.
    /// </summary>
    private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Ring> instance, ProtoBuf.ProtoWriter dest)
    {
        int key = instance.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(key, dest);
        global::SuperPuckJamData.Ring val = instance.Value;
        if (val != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
            Write(val, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
    }

    /// <summary>
    /// Decodes the Ring entry. The Ring value is read through its own overload inside a sub-item,
    /// and a null result keeps the prior value.
    /// </summary>
    private static global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Ring> Read(global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Ring> instance, ProtoBuf.ProtoReader source)
    {
        int key = instance.Key;
        global::SuperPuckJamData.Ring value = instance.Value;
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = source.ReadInt32();
                    break;
                case 2:
                    global::SuperPuckJamData.Ring val = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::SuperPuckJamData.Ring newValue = Read(val, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (newValue != null)
                    {
                        value = newValue;
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }

        return new global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Ring>(key, value);
    }

    /// <summary>
    /// The Pet entry has the same format: a varint key in field 1 and an optional nested Pet in
    /// field 2.
    /// </summary>
    private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Pet> instance, ProtoBuf.ProtoWriter dest)
    {
        int key = instance.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(key, dest);
        global::SuperPuckJamData.Pet val = instance.Value;
        if (val != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
            Write(val, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
    }

    /// <summary>
    /// Reads a Pet entry with the same fallbacks: a field that never appears leaves the matching
    /// part of the input pair.
    /// </summary>
    private static global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Pet> Read(global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Pet> instance, ProtoBuf.ProtoReader source)
    {
        int key = instance.Key;
        global::SuperPuckJamData.Pet value = instance.Value;
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = source.ReadInt32();
                    break;
                case 2:
                    global::SuperPuckJamData.Pet val = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::SuperPuckJamData.Pet newValue = Read(val, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (newValue != null)
                    {
                        value = newValue;
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }

        return new global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Pet>(key, value);
    }

    /// <summary>
    /// The Statistics entry uses the same format as the Ring and Pet entries.
    /// </summary>
    private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Statistics> instance, ProtoBuf.ProtoWriter dest)
    {
        int key = instance.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(key, dest);
        global::SuperPuckJamData.Statistics val = instance.Value;
        if (val != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
            Write(val, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
    }

    /// <summary>
    /// Decodes the Statistics entry. Field 2 may repeat, and each occurrence is passed the value
    /// produced by the previous one.
    /// </summary>
    private static global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Statistics> Read(global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Statistics> instance, ProtoBuf.ProtoReader source)
    {
        int key = instance.Key;
        global::SuperPuckJamData.Statistics value = instance.Value;
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = source.ReadInt32();
                    break;
                case 2:
                    global::SuperPuckJamData.Statistics val = value;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::SuperPuckJamData.Statistics newValue = Read(val, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (newValue != null)
                    {
                        value = newValue;
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }

        return new global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Statistics>(key, value);
    }

    /// <summary>
    /// Encodes a map-of-maps entry. Field 1 is the outer int key, and each inner Goal entry becomes
    /// its own field 2 sub-item, so the nested map is written as a repeated field rather than one
    /// block. A null inner map and an empty one both write no field 2, and the reader cannot tell
    /// the two apart.
    /// </summary>
    private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.SortedDictionary<int, global::SuperPuckJamData.Goal>> instance, ProtoBuf.ProtoWriter dest)
    {
        int key = instance.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(key, dest);
        global::System.Collections.Generic.SortedDictionary<int, global::SuperPuckJamData.Goal> val = instance.Value;
        if (val != null)
        {
            // SortedDictionary enumerates in ascending key order, so the inner entries go out
            // sorted; with keys 3 and 1, the entry for 1 is written first.
            global::System.Collections.Generic.SortedDictionary<int, global::SuperPuckJamData.Goal>.Enumerator enumerator = val.GetEnumerator();
            while (enumerator.MoveNext())
            {
                global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Goal> item = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                // The entry is a struct, so null is passed as the instance. Each inner entry gets
                // its own length prefix, which EndSubItem fills in.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                // Resolves to the KeyValuePair<int, Goal> Write overload above, which writes the
                // entry's own fields 1 and 2.
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
    }

    /// <summary>
    /// Rebuilds a map-of-maps entry. Field 2 occurrences are read one entry at a time and added to
    /// the inner dictionary from the input pair, or to a new dictionary if that one is null.
    /// </summary>
    private static global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.SortedDictionary<int, global::SuperPuckJamData.Goal>> Read(global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.SortedDictionary<int, global::SuperPuckJamData.Goal>> instance, ProtoBuf.ProtoReader source)
    {
        int key = instance.Key;
        global::System.Collections.Generic.SortedDictionary<int, global::SuperPuckJamData.Goal> value = instance.Value;
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = source.ReadInt32();
                    break;
                case 2:
                    // Remembers which dictionary was passed in, so the code below can tell a newly
                    // created dictionary from one filled in place.
                    global::System.Collections.Generic.SortedDictionary<int, global::SuperPuckJamData.Goal> originalValue = value;
                    if (value == null)
                    {
                        value = new global::System.Collections.Generic.SortedDictionary<int, global::SuperPuckJamData.Goal>();
                    }
                    // FieldNumber is the number of the header just read (2). The loop below uses
                    // it to keep consuming consecutive entries with that number.
                    int fieldNumber = source.FieldNumber;
                    // A do-while is used because the outer loop has already read the header for
                    // the first entry. TryReadFieldHeader then consumes the next header only if it
                    // is also field 2; otherwise it leaves that header for the outer loop.
                    do
                    {
                        // Entries are added through ICollection.Add. For both Dictionary and
                        // SortedDictionary this throws ArgumentException when the key already
                        // exists, so a duplicate inner key in the input fails the read instead of
                        // replacing the entry.
                        global::System.Collections.Generic.SortedDictionary<int, global::SuperPuckJamData.Goal> dest = value;

                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each entry starts from default, so an entry missing its key field is
                        // added under key 0, and one missing its Goal gets a null value.
                        global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Goal> entry = Read(default(global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Goal>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<int, global::SuperPuckJamData.Goal>>)dest).Add(entry);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    // When a new dictionary was created, newValue is that dictionary. When the
                    // caller's dictionary was filled in place, newValue is null and value already
                    // refers to it. Either way value ends as the filled dictionary. For example,
                    // with field 2, then field 1, then field 2 again, the second pass through case
                    // 2 finds value non-null, appends to the same dictionary, and gets a null
                    // newValue.
                    global::System.Collections.Generic.SortedDictionary<int, global::SuperPuckJamData.Goal> newValue = (originalValue == value) ? null : value;
                    if (newValue != null)
                    {
                        value = newValue;
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }

        // The returned pair holds the same dictionary object that received the entries.
        return new global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.SortedDictionary<int, global::SuperPuckJamData.Goal>>(key, value);
    }

    /// <summary>
    /// Uses the same layout for an int key mapped to an int-to-string dictionary: each inner entry
    /// is one field 2 sub-item, written by the KeyValuePair&lt;int, string&gt; overload.
    /// </summary>
    private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.Dictionary<int, string>> instance, ProtoBuf.ProtoWriter dest)
    {
        int key = instance.Key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(key, dest);
        global::System.Collections.Generic.Dictionary<int, string> val = instance.Value;
        if (val != null)
        {
            // Dictionary's contract defines no enumeration order, so the order of inner entries on
            // the wire may differ from insertion order. The reader adds entries by key, so it does
            // not rely on order.
            global::System.Collections.Generic.Dictionary<int, string>.Enumerator enumerator = val.GetEnumerator();
            while (enumerator.MoveNext())
            {
                global::System.Collections.Generic.KeyValuePair<int, string> item = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                // As with the Goal map, null stands in for the struct entry, and each entry is
                // framed with its own length prefix.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
    }

    /// <summary>
    /// Follows the same decoding steps as the SortedDictionary&lt;int, Goal&gt; case, with inner
    /// entries read by the KeyValuePair&lt;int, string&gt; overload.
    /// </summary>
    private static global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.Dictionary<int, string>> Read(global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.Dictionary<int, string>> instance, ProtoBuf.ProtoReader source)
    {
        int key = instance.Key;
        global::System.Collections.Generic.Dictionary<int, string> value = instance.Value;
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = source.ReadInt32();
                    break;
                case 2:
                    global::System.Collections.Generic.Dictionary<int, string> originalValue = value;
                    if (value == null)
                    {
                        value = new global::System.Collections.Generic.Dictionary<int, string>();
                    }
                    // Captures field 2 as the number to repeat on, so consecutive entries are
                    // consumed in the inner loop without returning to the switch.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.Dictionary<int, string> dest = value;

                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // A missing value field leaves the entry's string null, which Dictionary
                        // accepts as a value; a missing key field gives key 0.
                        global::System.Collections.Generic.KeyValuePair<int, string> entry = Read(default(global::System.Collections.Generic.KeyValuePair<int, string>), source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<int, string>>)dest).Add(entry);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    // This is null when the caller's dictionary was reused, so value keeps
                    // pointing at it; otherwise it is the new dictionary built above.
                    global::System.Collections.Generic.Dictionary<int, string> newValue = (originalValue == value) ? null : value;
                    if (newValue != null)
                    {
                        value = newValue;
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }

        return new global::System.Collections.Generic.KeyValuePair<int, global::System.Collections.Generic.Dictionary<int, string>>(key, value);
    }
}

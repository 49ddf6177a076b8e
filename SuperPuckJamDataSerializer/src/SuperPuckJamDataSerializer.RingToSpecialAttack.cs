using System;
using ProtoBuf;
using ProtoBuf.Meta;
    public sealed partial class SuperPuckJamDataSerializer : TypeModel {
        /// <summary>
        /// Writes a Ring as tagged fields 1 to 18. The field numbers and wire types are the saved
        /// format, so existing saves can only be read if they stay the same. A field whose value is
        /// zero or null is left out entirely.
        /// </summary>
        private static void Write(global::SuperPuckJamData.Ring obj, ProtoBuf.ProtoWriter dest) {
            // Only the exact Ring type is accepted. A subclass would throw here rather than be
            // written with its extra members silently dropped.
            if(obj.GetType() != typeof(global::SuperPuckJamData.Ring)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SuperPuckJamData.Ring), obj.GetType());
            {
                float tmp1 = obj.itemLevel;
                // A zero value is not written, so a reader sees no field and keeps whatever the
                // target Ring already held. Negative zero compares equal to zero and is also
                // skipped. NaN is not equal to zero, so it is written.
                if (tmp1 != default(float)) {
                    // Floats are always Fixed32, taking four bytes after the header. The matching
                    // case in Read uses ReadSingle, and the two must agree or the stream
                    // desynchronises.
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(tmp1, dest);
                }
            }
            {
                float tmp2 = obj.level;
                if (tmp2 != default(float)) {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(tmp2, dest);
                }
            }
            {
                float tmp3 = obj.modifierPrimary;
                if (tmp3 != default(float)) {
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(tmp3, dest);
                }
            }
            {
                float tmp4 = obj.modifierSecondary;
                if (tmp4 != default(float)) {
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(tmp4, dest);
                }
            }
            {
                float tmp5 = obj.modifierTertiary;
                if (tmp5 != default(float)) {
                    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(tmp5, dest);
                }
            }
            {
                int tmp6 = obj.iconNumber;
                if (tmp6 != default(int)) {
                    // Ints go out as Variant. With WriteInt32, a negative value takes ten bytes on
                    // the wire, while small positive values take one or two.
                    ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp6, dest);
                }
            }
            {
                int tmp7 = obj.id;
                if (tmp7 != default(int)) {
                    ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp7, dest);
                }
            }
            {
                int tmp8 = obj.imageNumber;
                if (tmp8 != default(int)) {
                    ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp8, dest);
                }
            }
            {
                string tmp9 = obj.modifierPrimaryVariable;
                // Only null is skipped. An empty string is still written as a header plus a zero
                // length, so it reads back as empty rather than null.
                if (tmp9 != null) {
                    ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(tmp9, dest);
                }
            }
            {
                string tmp10 = obj.modifierSecondaryVariable;
                if (tmp10 != null) {
                    ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(tmp10, dest);
                }
            }
            {
                string tmp11 = obj.modifierTertiaryVariable;
                if (tmp11 != null) {
                    ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(tmp11, dest);
                }
            }
            {
                // maxLevel sits at field 12, between the modifier names and the name parts. The
                // order of these blocks is the order fields appear in the stream. Read accepts
                // fields in any order, so only the numbers matter, not the position.
                float tmp12 = obj.maxLevel;
                if (tmp12 != default(float)) {
                    ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(tmp12, dest);
                }
            }
            {
                string tmp13 = obj.namePrefix;
                if (tmp13 != null) {
                    ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(tmp13, dest);
                }
            }
            {
                string tmp14 = obj.nameMetal;
                if (tmp14 != null) {
                    ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(tmp14, dest);
                }
            }
            {
                string tmp15 = obj.nameGem;
                if (tmp15 != null) {
                    ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(tmp15, dest);
                }
            }
            {
                string tmp16 = obj.nameType;
                if (tmp16 != null) {
                    ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(tmp16, dest);
                }
            }
            {
                string tmp17 = obj.nameSuffix;
                if (tmp17 != null) {
                    ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(tmp17, dest);
                }
            }
            {
                string tmp18 = obj.nameCustom;
                if (tmp18 != null) {
                    ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(tmp18, dest);
                }
            }
        }
        /// <summary>
        /// Reads Ring fields until the end of the current message or sub-item and merges them into
        /// obj. When obj is null, a new Ring is created. Fields absent from the stream keep their
        /// current values: the constructor defaults for a new Ring, or the old values for a
        /// passed-in one.
        /// </summary>
        private static global::SuperPuckJamData.Ring Read(global::SuperPuckJamData.Ring obj, ProtoBuf.ProtoReader source) {
            int num;
            // ReadFieldHeader returns zero at the end of the message or enclosing sub-item, which
            // ends the loop. A field number that is not matched falls through to SkipField below.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    {
                        // The Ring is created lazily, at the first field. NoteObject registers it
                        // with the reader before any member is set, so reference tracking can
                        // resolve it.
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        float tmp19 = source.ReadSingle();
                        obj.itemLevel = tmp19;
                        continue;
                    }
                    case 2:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        float tmp20 = source.ReadSingle();
                        obj.level = tmp20;
                        continue;
                    }
                    case 3:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        float tmp21 = source.ReadSingle();
                        obj.modifierPrimary = tmp21;
                        continue;
                    }
                    case 4:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        float tmp22 = source.ReadSingle();
                        obj.modifierSecondary = tmp22;
                        continue;
                    }
                    case 5:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        float tmp23 = source.ReadSingle();
                        obj.modifierTertiary = tmp23;
                        continue;
                    }
                    case 6:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        int tmp24 = source.ReadInt32();
                        obj.iconNumber = tmp24;
                        continue;
                    }
                    case 7:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        int tmp25 = source.ReadInt32();
                        obj.id = tmp25;
                        continue;
                    }
                    case 8:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        int tmp26 = source.ReadInt32();
                        obj.imageNumber = tmp26;
                        continue;
                    }
                    case 9:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        string tmp27 = source.ReadString();
                        // A null result never overwrites a value already on the target.
                        if(tmp27 != null) obj.modifierPrimaryVariable = tmp27;
                        continue;
                    }
                    case 10:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        string tmp28 = source.ReadString();
                        if(tmp28 != null) obj.modifierSecondaryVariable = tmp28;
                        continue;
                    }
                    case 11:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        string tmp29 = source.ReadString();
                        if(tmp29 != null) obj.modifierTertiaryVariable = tmp29;
                        continue;
                    }
                    case 12:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        float tmp30 = source.ReadSingle();
                        obj.maxLevel = tmp30;
                        continue;
                    }
                    case 13:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        string tmp31 = source.ReadString();
                        if(tmp31 != null) obj.namePrefix = tmp31;
                        continue;
                    }
                    case 14:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        string tmp32 = source.ReadString();
                        if(tmp32 != null) obj.nameMetal = tmp32;
                        continue;
                    }
                    case 15:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        string tmp33 = source.ReadString();
                        if(tmp33 != null) obj.nameGem = tmp33;
                        continue;
                    }
                    case 16:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        string tmp34 = source.ReadString();
                        if(tmp34 != null) obj.nameType = tmp34;
                        continue;
                    }
                    case 17:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        string tmp35 = source.ReadString();
                        if(tmp35 != null) obj.nameSuffix = tmp35;
                        continue;
                    }
                    case 18:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        string tmp36 = source.ReadString();
                        if(tmp36 != null) obj.nameCustom = tmp36;
                        continue;
                    }
                }
                // An unknown field number still forces the Ring to exist, and its payload is
                // skipped by wire type. Data written with extra fields can therefore still be
                // read.
                if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                source.SkipField();
            }
            // Even an empty message, or one with no recognised fields, yields a new Ring, never
            // null. Writing a Ring whose members are all zero or null produces zero bytes, and it
            // reads back as a default Ring.
            if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
            return obj;
        }
        /// <summary>
        /// Writes a RunScore. settings and statistics are nested, length-prefixed messages, and the
        /// time stamp is always present.
        /// </summary>
        private static void Write(global::SuperPuckJamData.RunScore obj, ProtoBuf.ProtoWriter dest) {
            if(obj.GetType() != typeof(global::SuperPuckJamData.RunScore)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SuperPuckJamData.RunScore), obj.GetType());
            // One token is reused for both sub-items. This is safe only because each StartSubItem
            // is closed by its EndSubItem before the next one starts.
            SubItemToken token;
            {
                global::SuperPuckJamData.GameSettings tmp37 = obj.settings;
                if(tmp37 != null) {
                    // A nested message uses the String wire type because it is length-prefixed
                    // like a string. A null settings writes nothing, and the reader then keeps its
                    // existing settings.
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem and EndSubItem must pair up around the nested Write. The length
                    // prefix is fixed up at EndSubItem, so a missing or reordered call corrupts
                    // the surrounding stream.
                    token = ProtoWriter.StartSubItem(tmp37, dest);
                        Write(tmp37, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                global::SuperPuckJamData.Statistics tmp38 = obj.statistics;
                if(tmp38 != null) {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    token = ProtoWriter.StartSubItem(tmp38, dest);
                        Write(tmp38, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                // Unlike the other fields, the time stamp has no default check. It is written even
                // when it is DateTime.MinValue, so every RunScore produces at least this field.
                global::System.DateTime tmp39 = obj.timeStamp;
                // BclHelpers.WriteDateTime writes the time as its own nested message, which is why
                // the header says String rather than a numeric wire type. It must be read back
                // with BclHelpers.ReadDateTime.
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.BclHelpers.WriteDateTime(tmp39, dest);
            }
        }
        /// <summary>
        /// Reads a RunScore into obj, or into a new instance when obj is null. A nested settings or
        /// statistics message is merged into the object the RunScore already holds.
        /// </summary>
        private static global::SuperPuckJamData.RunScore Read(global::SuperPuckJamData.RunScore obj, ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    {
                        if(obj == default(global::SuperPuckJamData.RunScore)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.RunScore(), source);
                        // The token bounds the nested read to the sub-item's length. The nested
                        // Read stops at that boundary, and EndSubItem checks that the whole
                        // sub-item was consumed.
                        SubItemToken token40 = ProtoReader.StartSubItem(source);
                        // The current settings are passed in, so the nested Read updates that
                        // instance instead of replacing it. If the RunScore holds none, a new one
                        // is created.
                        global::SuperPuckJamData.GameSettings tmp41 = Read(obj.settings, source);
                        ProtoReader.EndSubItem(token40, source);
                        // The nested Read never returns null. The check only keeps the existing
                        // reference when nothing comes back.
                        if(tmp41 != null) obj.settings = tmp41;
                        continue;
                    }
                    case 2:
                    {
                        if(obj == default(global::SuperPuckJamData.RunScore)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.RunScore(), source);
                        // The same merge rule applies as for settings. A repeated field 2 merges
                        // into the statistics already read rather than starting over.
                        SubItemToken token42 = ProtoReader.StartSubItem(source);
                        global::SuperPuckJamData.Statistics tmp43 = Read(obj.statistics, source);
                        ProtoReader.EndSubItem(token42, source);
                        if(tmp43 != null) obj.statistics = tmp43;
                        continue;
                    }
                    case 3:
                    {
                        if(obj == default(global::SuperPuckJamData.RunScore)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.RunScore(), source);
                        // When field 3 is absent, timeStamp keeps its prior value. For a new
                        // RunScore that is whatever its constructor sets.
                        global::System.DateTime tmp44 = ProtoBuf.BclHelpers.ReadDateTime(source);
                        obj.timeStamp = tmp44;
                        continue;
                    }
                }
                // Unknown fields are skipped after the RunScore is created, keeping older readers
                // tolerant of added fields.
                if(obj == default(global::SuperPuckJamData.RunScore)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.RunScore(), source);
                source.SkipField();
            }
            // An empty message gives a new RunScore, never null.
            if(obj == default(global::SuperPuckJamData.RunScore)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.RunScore(), source);
            return obj;
        }
        /// <summary>
        /// Writes a SpecialAttack as fields 1 to 10. Here name is field 1, and the float modifiers
        /// and icon number follow. The numbering differs from Ring, so the two layouts must not be
        /// mixed.
        /// </summary>
        private static void Write(global::SuperPuckJamData.SpecialAttack obj, ProtoBuf.ProtoWriter dest) {
            // Only the exact type is written. A subclass throws instead of losing its extra
            // members.
            if(obj.GetType() != typeof(global::SuperPuckJamData.SpecialAttack)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SuperPuckJamData.SpecialAttack), obj.GetType());
            {
                string tmp45 = obj.name;
                // A null name is omitted, and an empty name is written with zero length.
                if (tmp45 != null) {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(tmp45, dest);
                }
            }
            {
                float tmp46 = obj.level;
                // Zero floats are not written, so a reader falls back to the target's current
                // value. The same applies to each modifier below.
                if (tmp46 != default(float)) {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(tmp46, dest);
                }
            }
            {
                float tmp47 = obj.modifierPrimary;
                if (tmp47 != default(float)) {
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(tmp47, dest);
                }
            }
            {
                float tmp48 = obj.modifierSecondary;
                if (tmp48 != default(float)) {
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(tmp48, dest);
                }
            }
            {
                float tmp49 = obj.modifierTertiary;
                if (tmp49 != default(float)) {
                    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(tmp49, dest);
                }
            }
            {
                float tmp50 = obj.modifierRage;
                if (tmp50 != default(float)) {
                    ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(tmp50, dest);
                }
            }
            {
                float tmp51 = obj.modifierRageStart;
                if (tmp51 != default(float)) {
                    ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(tmp51, dest);
                }
            }
            {
                float tmp52 = obj.modifierCooldown;
                if (tmp52 != default(float)) {
                    ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(tmp52, dest);
                }
            }
            {
                float tmp53 = obj.modifierLife;
                if (tmp53 != default(float)) {
                    ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(tmp53, dest);
                }
            }
            {
                int tmp54 = obj.iconNumber;
                // An icon number of zero is never stored. On reading, it comes back as the
                // target's existing value, zero for a new SpecialAttack.
                if (tmp54 != default(int)) {
                    ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp54, dest);
                }
            }
        }
        /// <summary>
        /// Reads a SpecialAttack by merging into obj, creating a new one on the first field or at
        /// the end. Fields that repeat overwrite earlier ones, so the last occurrence wins.
        /// </summary>
        private static global::SuperPuckJamData.SpecialAttack Read(global::SuperPuckJamData.SpecialAttack obj, ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    {
                        // The object is registered with the reader as soon as it is created,
                        // before any member is assigned.
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        string tmp55 = source.ReadString();
                        // A null name leaves the existing name in place.
                        if(tmp55 != null) obj.name = tmp55;
                        continue;
                    }
                    case 2:
                    {
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        float tmp56 = source.ReadSingle();
                        obj.level = tmp56;
                        continue;
                    }
                    case 3:
                    {
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        float tmp57 = source.ReadSingle();
                        obj.modifierPrimary = tmp57;
                        continue;
                    }
                    case 4:
                    {
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        float tmp58 = source.ReadSingle();
                        obj.modifierSecondary = tmp58;
                        continue;
                    }
                    case 5:
                    {
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        float tmp59 = source.ReadSingle();
                        obj.modifierTertiary = tmp59;
                        continue;
                    }
                    case 6:
                    {
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        float tmp60 = source.ReadSingle();
                        obj.modifierRage = tmp60;
                        continue;
                    }
                    case 7:
                    {
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        float tmp61 = source.ReadSingle();
                        obj.modifierRageStart = tmp61;
                        continue;
                    }
                    case 8:
                    {
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        float tmp62 = source.ReadSingle();
                        obj.modifierCooldown = tmp62;
                        continue;
                    }
                    case 9:
                    {
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        float tmp63 = source.ReadSingle();
                        obj.modifierLife = tmp63;
                        continue;
                    }
                    case 10:
                    {
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        int tmp64 = source.ReadInt32();
                        obj.iconNumber = tmp64;
                        continue;
                    }
                }
                // Unrecognised fields are skipped by wire type after the object is made to exist.
                if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                source.SkipField();
            }
            // An empty or fully unknown message still returns a new SpecialAttack, never null.
            if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
            return obj;
        }
    }

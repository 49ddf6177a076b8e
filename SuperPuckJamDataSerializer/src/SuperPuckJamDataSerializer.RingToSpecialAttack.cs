/*
 * Converts Ring, RunScore and SpecialAttack objects to and from the protobuf wire format using
 * protobuf-net's ProtoWriter and ProtoReader, with one static Write and Read overload pair per
 * type on a TypeModel subclass. Each Write emits field headers under fixed numbers and omits zero
 * numbers and null references, so those fields are simply absent from the output. Each Read loops
 * over incoming field headers, switches on the field number, creates the target instance the first
 * time anything arrives, and skips numbers it does not know. RunScore nests GameSettings and
 * Statistics as length-delimited sub-items by calling the matching overloads. The field numbers
 * and wire types in each Write must stay aligned with the cases in its Read.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
    public sealed partial class SuperPuckJamDataSerializer : TypeModel {
        /// <summary>
        /// Writes the Ring's eighteen fields in ascending field-number order: floats as Fixed32
        /// (four bytes each), ints as Variant and strings as length-delimited String. For example,
        /// a Ring whose only non-zero, non-null member is id = 5 produces just the field 7 header
        /// followed by the varint 5.
        /// </summary>
        private static void Write(global::SuperPuckJamData.Ring obj, ProtoBuf.ProtoWriter dest) {
            // Only an exact Ring is accepted; a subclass instance throws rather than being written
            // with its extra data silently dropped. The caller must pass a non-null object, since
            // GetType is called on it.
            if(obj.GetType() != typeof(global::SuperPuckJamData.Ring)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SuperPuckJamData.Ring), obj.GetType());
            {
                float itemLevel = obj.itemLevel;
                // Zero is treated as absent and costs no bytes. Negative zero compares equal to
                // 0f, so it is omitted too, while NaN compares unequal and is written. Read then
                // leaves an omitted member at whatever value the target instance already holds.
                if (itemLevel != default(float)) {
                    // Field 1 with Fixed32 must match case 1 in Read, which calls ReadSingle.
                    // Changing either side alone would misread data that has already been stored.
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(itemLevel, dest);
                }
            }
            {
                float level = obj.level;
                if (level != default(float)) {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(level, dest);
                }
            }
            {
                float modifierPrimary = obj.modifierPrimary;
                if (modifierPrimary != default(float)) {
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(modifierPrimary, dest);
                }
            }
            {
                float modifierSecondary = obj.modifierSecondary;
                if (modifierSecondary != default(float)) {
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(modifierSecondary, dest);
                }
            }
            {
                float modifierTertiary = obj.modifierTertiary;
                if (modifierTertiary != default(float)) {
                    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(modifierTertiary, dest);
                }
            }
            {
                int iconNumber = obj.iconNumber;
                // Ints go out as Variant, so small positive values take one or two bytes. A
                // negative int32 is sign-extended to ten varint bytes, so iconNumber = -1 costs
                // ten bytes plus the header.
                if (iconNumber != default(int)) {
                    ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(iconNumber, dest);
                }
            }
            {
                int id = obj.id;
                if (id != default(int)) {
                    ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(id, dest);
                }
            }
            {
                int imageNumber = obj.imageNumber;
                if (imageNumber != default(int)) {
                    ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(imageNumber, dest);
                }
            }
            {
                string modifierPrimaryVariable = obj.modifierPrimaryVariable;
                // Null strings are not written. Reading the message back therefore leaves the
                // target's existing modifierPrimaryVariable unchanged rather than setting it to
                // null.
                if (modifierPrimaryVariable != null) {
                    ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(modifierPrimaryVariable, dest);
                }
            }
            {
                string modifierSecondaryVariable = obj.modifierSecondaryVariable;
                if (modifierSecondaryVariable != null) {
                    ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(modifierSecondaryVariable, dest);
                }
            }
            {
                string modifierTertiaryVariable = obj.modifierTertiaryVariable;
                if (modifierTertiaryVariable != null) {
                    ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(modifierTertiaryVariable, dest);
                }
            }
            {
                // maxLevel uses field 12 even though it follows three string fields here. The
                // encoding depends only on the number and wire type, not on where the member sits
                // in this method.
                float maxLevel = obj.maxLevel;
                if (maxLevel != default(float)) {
                    ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(maxLevel, dest);
                }
            }
            {
                string namePrefix = obj.namePrefix;
                if (namePrefix != null) {
                    ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(namePrefix, dest);
                }
            }
            {
                string nameMetal = obj.nameMetal;
                if (nameMetal != null) {
                    ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(nameMetal, dest);
                }
            }
            {
                string nameGem = obj.nameGem;
                if (nameGem != null) {
                    ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(nameGem, dest);
                }
            }
            {
                string nameType = obj.nameType;
                if (nameType != null) {
                    ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(nameType, dest);
                }
            }
            {
                string nameSuffix = obj.nameSuffix;
                if (nameSuffix != null) {
                    ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(nameSuffix, dest);
                }
            }
            {
                // nameCustom is field 18, the highest number in use for Ring. A new member needs
                // an unused number added to both this method and a matching case in Read.
                string nameCustom = obj.nameCustom;
                if (nameCustom != null) {
                    ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(nameCustom, dest);
                }
            }
        }
        /// <summary>
        /// Merges the incoming fields into obj when one is passed, or builds a new Ring otherwise,
        /// and returns the result. The loop ends when ReadFieldHeader returns 0, which marks the
        /// end of the message or the current sub-item. Fields may arrive in any order, and a
        /// repeated field number overwrites the earlier value.
        /// </summary>
        private static global::SuperPuckJamData.Ring Read(global::SuperPuckJamData.Ring obj, ProtoBuf.ProtoReader source) {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch(field)
                {
                    case 1:
                    {
                        // Creation is repeated in every case because any field may arrive first.
                        // NoteObject registers the new instance with the reader before its members
                        // are filled in.
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        // ReadSingle expects the Fixed32 payload that Write produces for field 1.
                        float itemLevel = source.ReadSingle();
                        obj.itemLevel = itemLevel;
                        // continue jumps straight to the next header, bypassing the unknown-field
                        // handling after the switch.
                        continue;
                    }
                    case 2:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        float level = source.ReadSingle();
                        obj.level = level;
                        continue;
                    }
                    case 3:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        float modifierPrimary = source.ReadSingle();
                        obj.modifierPrimary = modifierPrimary;
                        continue;
                    }
                    case 4:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        float modifierSecondary = source.ReadSingle();
                        obj.modifierSecondary = modifierSecondary;
                        continue;
                    }
                    case 5:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        float modifierTertiary = source.ReadSingle();
                        obj.modifierTertiary = modifierTertiary;
                        continue;
                    }
                    case 6:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        int iconNumber = source.ReadInt32();
                        obj.iconNumber = iconNumber;
                        continue;
                    }
                    case 7:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        int id = source.ReadInt32();
                        obj.id = id;
                        continue;
                    }
                    case 8:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        int imageNumber = source.ReadInt32();
                        obj.imageNumber = imageNumber;
                        continue;
                    }
                    case 9:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        string modifierPrimaryVariable = source.ReadString();
                        // The null check means a null result never clears a value already present
                        // on a merged-into instance.
                        if(modifierPrimaryVariable != null) obj.modifierPrimaryVariable = modifierPrimaryVariable;
                        continue;
                    }
                    case 10:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        string modifierSecondaryVariable = source.ReadString();
                        if(modifierSecondaryVariable != null) obj.modifierSecondaryVariable = modifierSecondaryVariable;
                        continue;
                    }
                    case 11:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        string modifierTertiaryVariable = source.ReadString();
                        if(modifierTertiaryVariable != null) obj.modifierTertiaryVariable = modifierTertiaryVariable;
                        continue;
                    }
                    case 12:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        float maxLevel = source.ReadSingle();
                        // maxLevel is read as field 12, matching its position in Write's numbering
                        // rather than its place among the members.
                        obj.maxLevel = maxLevel;
                        continue;
                    }
                    case 13:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        string namePrefix = source.ReadString();
                        if(namePrefix != null) obj.namePrefix = namePrefix;
                        continue;
                    }
                    case 14:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        string nameMetal = source.ReadString();
                        if(nameMetal != null) obj.nameMetal = nameMetal;
                        continue;
                    }
                    case 15:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        string nameGem = source.ReadString();
                        if(nameGem != null) obj.nameGem = nameGem;
                        continue;
                    }
                    case 16:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        string nameType = source.ReadString();
                        if(nameType != null) obj.nameType = nameType;
                        continue;
                    }
                    case 17:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        string nameSuffix = source.ReadString();
                        if(nameSuffix != null) obj.nameSuffix = nameSuffix;
                        continue;
                    }
                    case 18:
                    {
                        if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                        string nameCustom = source.ReadString();
                        if(nameCustom != null) obj.nameCustom = nameCustom;
                        continue;
                    }
                }
                // Reached only for field numbers that have no case, such as field 19 from data
                // written with a wider schema. The instance is still created, and SkipField
                // discards that field's payload so the next header can be read.
                if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
                source.SkipField();
            }
            // With empty input and a null obj, the loop never runs, and this line makes the method
            // return a fresh Ring instead of null.
            if(obj == default(global::SuperPuckJamData.Ring)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.Ring(), source);
            return obj;
        }
        /// <summary>
        /// Writes settings and statistics as nested messages under fields 1 and 2, then writes
        /// timeStamp under field 3.
        /// </summary>
        private static void Write(global::SuperPuckJamData.RunScore obj, ProtoBuf.ProtoWriter dest) {
            if(obj.GetType() != typeof(global::SuperPuckJamData.RunScore)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SuperPuckJamData.RunScore), obj.GetType());
            // One token is reused for both sub-items because each is ended before the next one
            // starts.
            SubItemToken token;
            {
                global::SuperPuckJamData.GameSettings settings = obj.settings;
                if(settings != null) {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem opens a length-delimited section, the nested Write fills it,
                    // and EndSubItem closes it with its length. The three calls must stay paired
                    // in this order, or the enclosing message's framing is corrupted.
                    token = ProtoWriter.StartSubItem(settings, dest);
                        Write(settings, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                global::SuperPuckJamData.Statistics statistics = obj.statistics;
                if(statistics != null) {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    token = ProtoWriter.StartSubItem(statistics, dest);
                        // Statistics is written through its own overload in the same
                        // start-write-end sequence as settings.
                        Write(statistics, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                // Unlike every other member in this file, timeStamp has no default check, so field
                // 3 is written even for default(DateTime). BclHelpers encodes the DateTime in its
                // own nested form under the String wire type.
                global::System.DateTime timeStamp = obj.timeStamp;
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.BclHelpers.WriteDateTime(timeStamp, dest);
            }
        }
        /// <summary>
        /// Reads a RunScore, delegating the nested settings and statistics to their own Read
        /// overloads, each inside a sub-item window.
        /// </summary>
        private static global::SuperPuckJamData.RunScore Read(global::SuperPuckJamData.RunScore obj, ProtoBuf.ProtoReader source) {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch(field)
                {
                    case 1:
                    {
                        if(obj == default(global::SuperPuckJamData.RunScore)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.RunScore(), source);
                        // StartSubItem limits the reader to the nested message. token40 must reach
                        // EndSubItem, which moves the reader back to the enclosing RunScore.
                        SubItemToken token40 = ProtoReader.StartSubItem(source);
                        // The existing obj.settings is passed in, so nested fields merge into it
                        // rather than replacing it. If it is null, the nested Read supplies a new
                        // instance.
                        global::SuperPuckJamData.GameSettings settings = Read(obj.settings, source);
                        ProtoReader.EndSubItem(token40, source);
                        // Assigning only when the result is non-null keeps an existing settings
                        // object when the nested Read returns none.
                        if(settings != null) obj.settings = settings;
                        continue;
                    }
                    case 2:
                    {
                        if(obj == default(global::SuperPuckJamData.RunScore)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.RunScore(), source);
                        SubItemToken token42 = ProtoReader.StartSubItem(source);
                        // Mirrors the settings case: it merges into obj.statistics within its own
                        // sub-item window, tracked by token42.
                        global::SuperPuckJamData.Statistics statistics = Read(obj.statistics, source);
                        ProtoReader.EndSubItem(token42, source);
                        if(statistics != null) obj.statistics = statistics;
                        continue;
                    }
                    case 3:
                    {
                        if(obj == default(global::SuperPuckJamData.RunScore)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.RunScore(), source);
                        // ReadDateTime consumes the nested DateTime form written by WriteDateTime
                        // under field 3.
                        global::System.DateTime timeStamp = ProtoBuf.BclHelpers.ReadDateTime(source);
                        obj.timeStamp = timeStamp;
                        continue;
                    }
                }
                if(obj == default(global::SuperPuckJamData.RunScore)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.RunScore(), source);
                source.SkipField();
            }
            // Guarantees a non-null RunScore even when the message held no fields.
            if(obj == default(global::SuperPuckJamData.RunScore)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.RunScore(), source);
            return obj;
        }
        /// <summary>
        /// Writes SpecialAttack's ten fields: name as a string in field 1, eight floats in fields 2
        /// through 9, and iconNumber as a Variant in field 10. The same zero-or-null omission rules
        /// as Ring apply to every field.
        /// </summary>
        private static void Write(global::SuperPuckJamData.SpecialAttack obj, ProtoBuf.ProtoWriter dest) {
            // The exact-type rule is the same as for Ring, and obj must not be null.
            if(obj.GetType() != typeof(global::SuperPuckJamData.SpecialAttack)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SuperPuckJamData.SpecialAttack), obj.GetType());
            {
                string name = obj.name;
                // A null name is omitted, so reading the message back leaves the target's existing
                // name untouched.
                if (name != null) {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(name, dest);
                }
            }
            {
                float level = obj.level;
                if (level != default(float)) {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(level, dest);
                }
            }
            {
                float modifierPrimary = obj.modifierPrimary;
                if (modifierPrimary != default(float)) {
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(modifierPrimary, dest);
                }
            }
            {
                float modifierSecondary = obj.modifierSecondary;
                if (modifierSecondary != default(float)) {
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(modifierSecondary, dest);
                }
            }
            {
                float modifierTertiary = obj.modifierTertiary;
                if (modifierTertiary != default(float)) {
                    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(modifierTertiary, dest);
                }
            }
            {
                // modifierRage and modifierRageStart are separate fields, 6 and 7, each dropped
                // independently when zero.
                float modifierRage = obj.modifierRage;
                if (modifierRage != default(float)) {
                    ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(modifierRage, dest);
                }
            }
            {
                float modifierRageStart = obj.modifierRageStart;
                if (modifierRageStart != default(float)) {
                    ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(modifierRageStart, dest);
                }
            }
            {
                // A zero modifierCooldown is not written, so it reads back as the target
                // instance's existing value.
                float modifierCooldown = obj.modifierCooldown;
                if (modifierCooldown != default(float)) {
                    ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(modifierCooldown, dest);
                }
            }
            {
                float modifierLife = obj.modifierLife;
                if (modifierLife != default(float)) {
                    ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(modifierLife, dest);
                }
            }
            {
                // Field numbers are scoped to each type: iconNumber is field 10 here but field 6
                // in Ring, and the two do not interact.
                int iconNumber = obj.iconNumber;
                if (iconNumber != default(int)) {
                    ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(iconNumber, dest);
                }
            }
        }
        /// <summary>
        /// Works like the Ring reader: it merges into obj or creates a SpecialAttack on the first
        /// field, then returns the instance after a zero header ends the loop.
        /// </summary>
        private static global::SuperPuckJamData.SpecialAttack Read(global::SuperPuckJamData.SpecialAttack obj, ProtoBuf.ProtoReader source) {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch(field)
                {
                    case 1:
                    {
                        // Lazy creation happens in each case because name is not guaranteed to
                        // arrive first.
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        string name = source.ReadString();
                        // A null name read from the stream does not overwrite an existing value.
                        if(name != null) obj.name = name;
                        continue;
                    }
                    case 2:
                    {
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        float level = source.ReadSingle();
                        obj.level = level;
                        continue;
                    }
                    case 3:
                    {
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        float modifierPrimary = source.ReadSingle();
                        obj.modifierPrimary = modifierPrimary;
                        continue;
                    }
                    case 4:
                    {
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        float modifierSecondary = source.ReadSingle();
                        obj.modifierSecondary = modifierSecondary;
                        continue;
                    }
                    case 5:
                    {
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        float modifierTertiary = source.ReadSingle();
                        obj.modifierTertiary = modifierTertiary;
                        continue;
                    }
                    case 6:
                    {
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        float modifierRage = source.ReadSingle();
                        obj.modifierRage = modifierRage;
                        continue;
                    }
                    case 7:
                    {
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        float modifierRageStart = source.ReadSingle();
                        obj.modifierRageStart = modifierRageStart;
                        continue;
                    }
                    case 8:
                    {
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        // Field 8 is expected as Fixed32, matching the WriteSingle call in Write.
                        float modifierCooldown = source.ReadSingle();
                        obj.modifierCooldown = modifierCooldown;
                        continue;
                    }
                    case 9:
                    {
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        float modifierLife = source.ReadSingle();
                        obj.modifierLife = modifierLife;
                        continue;
                    }
                    case 10:
                    {
                        if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                        // iconNumber is read as a Variant int32 from field 10.
                        int iconNumber = source.ReadInt32();
                        obj.iconNumber = iconNumber;
                        continue;
                    }
                }
                // Unknown fields still produce an instance and are then skipped, so extra data
                // from a wider schema is tolerated.
                if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
                source.SkipField();
            }
            // Returns a new default SpecialAttack instead of null when no fields were present and
            // no object was passed in.
            if(obj == default(global::SuperPuckJamData.SpecialAttack)) ProtoReader.NoteObject(obj = new global::SuperPuckJamData.SpecialAttack(), source);
            return obj;
        }
    }

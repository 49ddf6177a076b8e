public sealed partial class SuperPuckJamDataSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes each Upgrades counter as a protobuf varint field, in ascending field-number order,
	/// and leaves out any counter that is 0. Read below maps the same numbers back to the same
	/// fields, so a number changed here must be changed there too. Protobuf messages carry no end
	/// marker, so the message's length has to come from whatever encloses it.
	/// </summary>
	private static void Write(SuperPuckJamData.Upgrades instance, ProtoBuf.ProtoWriter dest) {
		// Only the exact type passes. An instance of a subclass is rejected through
		// ThrowUnexpectedSubtype rather than being written as a plain Upgrades without the members
		// the subclass adds.
		if (instance.GetType() != typeof(SuperPuckJamData.Upgrades)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SuperPuckJamData.Upgrades), instance.GetType());
		}
		// Each counter is read once into a local and written only when nonzero. An all-zero
		// Upgrades therefore produces no bytes at all, and a reader sees a zero counter only as an
		// absent field.
		int life = instance.life;
		if (life != 0) {
			// The header is the varint of (field number << 3) | wire type 0. For life that is (1
			// << 3) | 0 = 8, the single byte 0x08, and life = 3 then adds 0x03, two bytes in all.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			// WriteInt32 sends a negative value sign-extended to 64 bits, so a counter of -1 costs
			// ten bytes, while values 0 to 127 cost one byte.
			ProtoBuf.ProtoWriter.WriteInt32(life, dest);
		}
		int autoHit = instance.autoHit;
		if (autoHit != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(autoHit, dest);
		}
		int increasedItems = instance.increasedItems;
		if (increasedItems != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(increasedItems, dest);
		}
		int increasedRage = instance.increasedRage;
		if (increasedRage != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(increasedRage, dest);
		}
		int increasedLuck = instance.increasedLuck;
		if (increasedLuck != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(increasedLuck, dest);
		}
		int criticalAttack = instance.criticalAttack;
		if (criticalAttack != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(criticalAttack, dest);
		}
		int criticalPuck = instance.criticalPuck;
		if (criticalPuck != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(criticalPuck, dest);
		}
		int adrenaline = instance.adrenaline;
		if (adrenaline != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(adrenaline, dest);
		}
		int flamingPunch = instance.flamingPunch;
		if (flamingPunch != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(flamingPunch, dest);
		}
		int goreDeath = instance.goreDeath;
		if (goreDeath != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(goreDeath, dest);
		}
		int decapitateDeath = instance.decapitateDeath;
		if (decapitateDeath != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(decapitateDeath, dest);
		}
		int autoPreempt = instance.autoPreempt;
		if (autoPreempt != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(autoPreempt, dest);
		}
		int autoEnrage = instance.autoEnrage;
		if (autoEnrage != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(autoEnrage, dest);
		}
		int autoPrevent = instance.autoPrevent;
		if (autoPrevent != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(autoPrevent, dest);
		}
		int anyCritical = instance.anyCritical;
		if (anyCritical != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(anyCritical, dest);
		}
		// Field number 16 is never written here; quickStick takes 17. From 16 on, the header needs
		// two bytes: (17 << 3) | 0 = 136 is encoded as 0x88 0x01.
		int quickStick = instance.quickStick;
		if (quickStick != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(quickStick, dest);
		}
		int quickCharge = instance.quickCharge;
		if (quickCharge != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(quickCharge, dest);
		}
		int caseBoost = instance.caseBoost;
		if (caseBoost != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(caseBoost, dest);
		}
		int ringBoost = instance.ringBoost;
		if (ringBoost != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(ringBoost, dest);
		}
		int petAbilityBoost = instance.petAbilityBoost;
		if (petAbilityBoost != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(petAbilityBoost, dest);
		}
		int experienceBoost = instance.experienceBoost;
		if (experienceBoost != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(experienceBoost, dest);
		}
		// Delivery's header is (23 << 3) | 0 = 184, sent as the two bytes 0xB8 0x01.
		int delivery = instance.delivery;
		if (delivery != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(delivery, dest);
		}
	}

    /// <summary>
    /// Fills instance from source, or a new Upgrades when instance is null, and returns it. Fields
    /// are merged: a counter absent from the data keeps the value instance already had. Because
    /// Write leaves zeros out, reading into a non-null instance can never reset a counter to 0.
    /// </summary>
    private static global::SuperPuckJamData.Upgrades Read(global::SuperPuckJamData.Upgrades instance, ProtoBuf.ProtoReader source)
    {
        int field;
        // ReadFieldHeader gives the next field number, or 0 once the message's bytes are used up,
        // which ends the loop. Headers are dispatched one at a time, so the data's field order
        // need not match Write's.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            int objValue;
            switch (field)
            {
                case 1:
                    // The object is created on the first field that arrives, whatever its number,
                    // so every case repeats this check and creation happens at most once per call.
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        // NoteObject registers the new object with the reader before any of its
                        // fields are set. The default case and the step after the loop do the
                        // same, so every object Read creates has been noted.
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // ReadInt32 decodes the varint value: the byte 0x03 after header 0x08 gives
                    // life = 3. If the same field number appears twice, the second assignment
                    // overwrites the first, so the last value wins.
                    objValue = source.ReadInt32();
                    instance.life = objValue;
                    continue;
                case 2:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.autoHit = objValue;
                    continue;
                case 3:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.increasedItems = objValue;
                    continue;
                case 4:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.increasedRage = objValue;
                    continue;
                case 5:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.increasedLuck = objValue;
                    continue;
                case 6:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.criticalAttack = objValue;
                    continue;
                case 7:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.criticalPuck = objValue;
                    continue;
                case 8:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.adrenaline = objValue;
                    continue;
                case 9:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.flamingPunch = objValue;
                    continue;
                case 10:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.goreDeath = objValue;
                    continue;
                case 11:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.decapitateDeath = objValue;
                    continue;
                case 12:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.autoPreempt = objValue;
                    continue;
                case 13:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.autoEnrage = objValue;
                    continue;
                case 14:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.autoPrevent = objValue;
                    continue;
                case 15:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.anyCritical = objValue;
                    continue;
                // No case handles 16. A field 16 in the data falls through to default and is
                // dropped, like any other number Write never sends.
                case 17:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.quickStick = objValue;
                    continue;
                case 18:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.quickCharge = objValue;
                    continue;
                case 19:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.caseBoost = objValue;
                    continue;
                case 20:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.ringBoost = objValue;
                    continue;
                case 21:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.petAbilityBoost = objValue;
                    continue;
                case 22:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.experienceBoost = objValue;
                    continue;
                case 23:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    objValue = source.ReadInt32();
                    instance.delivery = objValue;
                    continue;
                // An unknown number still creates the object, so a message holding only unknown
                // fields gives an all-zero Upgrades, not null.
                default:
                    if (instance == null)
                    {
                        instance = new global::SuperPuckJamData.Upgrades();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // SkipField consumes the field's value according to its wire type, so the next
                    // ReadFieldHeader starts on a header. The skipped data is not kept, so it is
                    // gone if this object is written again. The break leaves only the switch, and
                    // the loop goes on just as after continue.
                    source.SkipField();
                    break;
            }
        }

        // An empty message, which is exactly what Write produces for an all-zero Upgrades, still
        // yields an object with every counter 0, so Read never returns null.
        if (instance == null)
        {
            instance = new global::SuperPuckJamData.Upgrades();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }

        // When a non-null instance was passed in, this is that same reference, now updated.
        return instance;
    }
}

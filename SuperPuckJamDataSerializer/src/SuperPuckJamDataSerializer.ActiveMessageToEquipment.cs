public sealed partial class SuperPuckJamDataSerializer : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Builds or fills an ActiveMessage from the reader, one field header at a time. A non-null value
  /// passed in is updated in place, so fields absent from the stream keep whatever the caller's
  /// instance already held; a null value means an instance is created on first need. Write below
  /// emits the same field numbers, so the two must change together: renumbering a case here without
  /// the matching header there would send data into the wrong member or into SkipField.
  /// </summary>
  private static global::SuperPuckJamData.ActiveMessage Read(global::SuperPuckJamData.ActiveMessage value, global::ProtoBuf.ProtoReader source) {
    int field;
    // ReadFieldHeader yields the next field number and 0 when the current message ends, so the
    // loop stops at the message boundary. If a field number appears twice, the later value
    // overwrites the earlier one, since every case simply assigns.
    while((field = source.ReadFieldHeader()) > 0) {
      switch (field) {
        case 1: {
          // Each case creates the instance lazily before storing into it. NoteObject registers the
          // new object with the reader right after construction, before any member is set, so the
          // reader knows it as the object being built for this message.
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          // Field 1 arrives as a varint and is stored unconditionally, so a zero that appears on
          // the wire overwrites a nonzero id already held by a passed-in instance.
          int id = source.ReadInt32();
            value.id = id;                  break;
        }
        case 2: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          string title = source.ReadString();
          // Only a non-null string replaces the member, so a null from the reader leaves an
          // existing title untouched rather than clearing it. The same pattern repeats for every
          // string field below.
          if (title != null) {
            value.title = title;
          }
          break;
        }
        case 3: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          string message = source.ReadString();
          if (message != null) {
            value.message = message;
          }
          break;
        }
        case 4: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          int addGold = source.ReadInt32();
            value.addGold = addGold;                  break;
        }
        case 5: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          // Booleans come in as varints. Write only emits true for this field, so with this
          // serializer's own output this case only ever stores true.
          bool cancelable = source.ReadBoolean();
            value.cancelable = cancelable;                  break;
        }
        case 6: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          string linkUrl = source.ReadString();
          if (linkUrl != null) {
            value.linkUrl = linkUrl;
          }
          break;
        }
        case 7: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          string imageUrl = source.ReadString();
          if (imageUrl != null) {
            value.imageUrl = imageUrl;
          }
          break;
        }
        case 8: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          string objectType = source.ReadString();
          if (objectType != null) {
            value.objectType = objectType;
          }
          break;
        }
        case 9: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          string objectData = source.ReadString();
          if (objectData != null) {
            value.objectData = objectData;
          }
          break;
        }
        case 10: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          string actionType = source.ReadString();
          if (actionType != null) {
            value.actionType = actionType;
          }
          break;
        }
        case 11: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          string actionData = source.ReadString();
          if (actionData != null) {
            value.actionData = actionData;
          }
          break;
        }
        case 12: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          // Fields 12 and 13 are DateTime values read through BclHelpers, which consumes the
          // nested length-delimited value that Write emits for these two field numbers.
          global::System.DateTime timeStamp = global::ProtoBuf.BclHelpers.ReadDateTime(source);
            value.timeStamp = timeStamp;                  break;
        }
        case 13: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          global::System.DateTime expirationDate = global::ProtoBuf.BclHelpers.ReadDateTime(source);
            value.expirationDate = expirationDate;                  break;
        }
        case 14: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          // Field 14 is a 32-bit float read as four fixed bytes, matching the Fixed32 wire type
          // Write uses; reading it any other way would misalign every field after it.
          float displayPercentage = source.ReadSingle();
            value.displayPercentage = displayPercentage;                  break;
        }
        case 15: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          int maxExecutions = source.ReadInt32();
            value.maxExecutions = maxExecutions;                  break;
        }
        case 16: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          bool active = source.ReadBoolean();
            value.active = active;                  break;
        }
        case 17: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          string serverId = source.ReadString();
          if (serverId != null) {
            value.serverId = serverId;
          }
          break;
        }
        case 18: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          bool preserveAspect = source.ReadBoolean();
            value.preserveAspect = preserveAspect;                  break;
        }
        case 19: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          string audio = source.ReadString();
          if (audio != null) {
            value.audio = audio;
          }
          break;
        }
        // Unknown field numbers still force the instance into existence, then SkipField discards
        // the payload according to its wire type. A stream carrying field numbers outside 1 to 19
        // is read past rather than rejected, and that data is not kept on the object, so it is
        // absent on the next Write.
        default: {
          if (value == null) {
            value = new global::SuperPuckJamData.ActiveMessage();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          source.SkipField();
          break;
        }
      }
    }
    // Reached when the message had no fields at all, as with an empty payload: the caller still
    // gets a fresh, registered instance instead of null, so this method never returns null.
    if (value == null) {
      value = new global::SuperPuckJamData.ActiveMessage();
      global::ProtoBuf.ProtoReader.NoteObject(value, source);
    }
    return value;
  }
  /// <summary>
  /// Writes each ActiveMessage member as a field header plus payload in ascending field order, 1
  /// through 19, skipping members that carry nothing to send. The caller must pass a non-null
  /// object, since obj.GetType() on null throws before anything is written.
  /// </summary>
  private static void Write(global::SuperPuckJamData.ActiveMessage obj, global::ProtoBuf.ProtoWriter dest) {
    // Only the exact ActiveMessage type is accepted; a derived instance throws here because this
    // method knows only the base members and would drop the rest.
    if (obj.GetType() != typeof(global::SuperPuckJamData.ActiveMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SuperPuckJamData.ActiveMessage), obj.GetType());
    int? id = obj.id;
    // Numeric and boolean members are read into nullable locals and written only when they have a
    // value that differs from the type's default. For example, id 7 emits header 1 with a varint
    // 7, while id 0 emits nothing and a reader falls back on whatever the new instance holds.
    if ((id != null && id != default(int))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // WriteInt32 uses the plain varint form of protobuf int32, so a negative id costs ten
        // bytes on the wire while small positive ids take one or two.
        global::ProtoBuf.ProtoWriter.WriteInt32(id.GetValueOrDefault(), dest);
    }
    string title = obj.title;
    // Strings are skipped only when null. An empty string is still written, as a header followed
    // by a zero length, so Read restores it as empty rather than leaving the member null.
    if (title != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(title, dest);
    }
    string message = obj.message;
    if (message != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(message, dest);
    }
    int? addGold = obj.addGold;
    if ((addGold != null && addGold != default(int))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(addGold.GetValueOrDefault(), dest);
    }
    bool? cancelable = obj.cancelable;
    // cancelable is written only when true, so false and null look the same on the wire and both
    // read back as the member's initial value.
    if ((cancelable != null && cancelable != default(bool))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(cancelable.GetValueOrDefault(), dest);
    }
    string linkUrl = obj.linkUrl;
    if (linkUrl != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(linkUrl, dest);
    }
    string imageUrl = obj.imageUrl;
    if (imageUrl != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(imageUrl, dest);
    }
    string objectType = obj.objectType;
    if (objectType != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(objectType, dest);
    }
    string objectData = obj.objectData;
    if (objectData != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(objectData, dest);
    }
    string actionType = obj.actionType;
    if (actionType != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(actionType, dest);
    }
    string actionData = obj.actionData;
    if (actionData != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(actionData, dest);
    }
    global::System.DateTime timeStamp = obj.timeStamp;
    {
        // Unlike the other members, the two DateTime fields have no null or default check and are
        // written on every call, including a default DateTime. WireType.String is used because
        // BclHelpers writes the date as a nested, length-prefixed value rather than a single
        // scalar.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.BclHelpers.WriteDateTime(timeStamp, dest);
    }
    global::System.DateTime expirationDate = obj.expirationDate;
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.BclHelpers.WriteDateTime(expirationDate, dest);
    }
    float? displayPercentage = obj.displayPercentage;
    // The comparison with default(float) means 0 and negative zero are both skipped, since they
    // compare equal, while NaN compares unequal to 0 and is written. For example, 0.25 emits
    // header 14 then four little-endian bytes.
    if ((displayPercentage != null && displayPercentage != default(float))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(displayPercentage.GetValueOrDefault(), dest);
    }
    int? maxExecutions = obj.maxExecutions;
    // maxExecutions follows the same default-skip rule, so a value of 0 is never written and
    // cannot be told apart on the wire from an unset one.
    if ((maxExecutions != null && maxExecutions != default(int))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(maxExecutions.GetValueOrDefault(), dest);
    }
    bool? active = obj.active;
    if ((active != null && active != default(bool))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(active.GetValueOrDefault(), dest);
    }
    string serverId = obj.serverId;
    if (serverId != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(serverId, dest);
    }
    bool? preserveAspect = obj.preserveAspect;
    // preserveAspect, like active above, is emitted only when true; a reader merging into an
    // existing instance keeps its old flag when false was meant.
    if ((preserveAspect != null && preserveAspect != default(bool))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(preserveAspect.GetValueOrDefault(), dest);
    }
    string audio = obj.audio;
    // audio is the last field, number 19. A new member appended after it needs a matching case in
    // Read, or the reader's default branch will skip it.
    if (audio != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(audio, dest);
    }
  }
  /// <summary>
  /// Reads a Consumables message of five int32 counters on fields 1 to 5. Each is created lazily
  /// and merged into a passed-in instance the same way as ActiveMessage, with unknown fields
  /// skipped.
  /// </summary>
  private static global::SuperPuckJamData.Consumables Read(global::SuperPuckJamData.Consumables value, global::ProtoBuf.ProtoReader source) {
    int field;
    // The loop ends when ReadFieldHeader reports 0. A repeated counter field keeps only its last
    // value; it is not added to the earlier one.
    while((field = source.ReadFieldHeader()) > 0) {
      switch (field) {
        case 1: {
          if (value == null) {
            value = new global::SuperPuckJamData.Consumables();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          // Each counter is assigned as read, so a negative value on the wire is stored as is,
          // with no clamping.
          int armor = source.ReadInt32();
            value.armor = armor;                  break;
        }
        case 2: {
          if (value == null) {
            value = new global::SuperPuckJamData.Consumables();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          int invincible = source.ReadInt32();
            value.invincible = invincible;                  break;
        }
        case 3: {
          if (value == null) {
            value = new global::SuperPuckJamData.Consumables();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          int resurrection = source.ReadInt32();
            value.resurrection = resurrection;                  break;
        }
        case 4: {
          if (value == null) {
            value = new global::SuperPuckJamData.Consumables();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          int doublePuck = source.ReadInt32();
            value.doublePuck = doublePuck;                  break;
        }
        case 5: {
          if (value == null) {
            value = new global::SuperPuckJamData.Consumables();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          int potion = source.ReadInt32();
            value.potion = potion;                  break;
        }
        // Any field number outside 1 to 5 is skipped once the instance exists.
        default: {
          if (value == null) {
            value = new global::SuperPuckJamData.Consumables();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          source.SkipField();
          break;
        }
      }
    }
    // An empty Consumables payload still yields a new instance, so callers get an object with
    // every counter at its initial value rather than null.
    if (value == null) {
      value = new global::SuperPuckJamData.Consumables();
      global::ProtoBuf.ProtoReader.NoteObject(value, source);
    }
    return value;
  }
  /// <summary>
  /// Writes the five Consumables counters in field order. Each is emitted only when non-null and
  /// nonzero, so an instance with all counters at 0 produces no output here, which Read turns back
  /// into a fresh instance.
  /// </summary>
  private static void Write(global::SuperPuckJamData.Consumables obj, global::ProtoBuf.ProtoWriter dest) {
    // As with ActiveMessage, a subclass of Consumables is rejected before any byte is written.
    if (obj.GetType() != typeof(global::SuperPuckJamData.Consumables)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SuperPuckJamData.Consumables), obj.GetType());
    int? armor = obj.armor;
    // Example: armor 3 emits header 1 and varint 3. Armor 0 is omitted, so a reader merging into
    // an existing instance keeps its old armor rather than resetting it to 0.
    if ((armor != null && armor != default(int))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(armor.GetValueOrDefault(), dest);
    }
    int? invincible = obj.invincible;
    if ((invincible != null && invincible != default(int))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(invincible.GetValueOrDefault(), dest);
    }
    int? resurrection = obj.resurrection;
    if ((resurrection != null && resurrection != default(int))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(resurrection.GetValueOrDefault(), dest);
    }
    int? doublePuck = obj.doublePuck;
    if ((doublePuck != null && doublePuck != default(int))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(doublePuck.GetValueOrDefault(), dest);
    }
    int? potion = obj.potion;
    if ((potion != null && potion != default(int))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(potion.GetValueOrDefault(), dest);
    }
  }
  /// <summary>
  /// Reads an Equipment message. Field numbers here are local to Equipment, so id is field 8 in
  /// this type while it is field 1 in ActiveMessage, and the two mappings must not be mixed up.
  /// </summary>
  private static global::SuperPuckJamData.Equipment Read(global::SuperPuckJamData.Equipment value, global::ProtoBuf.ProtoReader source) {
    int field;
    while((field = source.ReadFieldHeader()) > 0) {
      switch (field) {
        case 1: {
          if (value == null) {
            value = new global::SuperPuckJamData.Equipment();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          // name is field 1 and, like every string here, replaces the member only when the reader
          // returns non-null.
          string name = source.ReadString();
          if (name != null) {
            value.name = name;
          }
          break;
        }
        case 2: {
          if (value == null) {
            value = new global::SuperPuckJamData.Equipment();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          // level and the three modifiers are floats read as fixed four-byte values, matching
          // Fixed32 in Write.
          float level = source.ReadSingle();
            value.level = level;                  break;
        }
        case 3: {
          if (value == null) {
            value = new global::SuperPuckJamData.Equipment();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          float modifierPrimary = source.ReadSingle();
            value.modifierPrimary = modifierPrimary;                  break;
        }
        case 4: {
          if (value == null) {
            value = new global::SuperPuckJamData.Equipment();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          float modifierSecondary = source.ReadSingle();
            value.modifierSecondary = modifierSecondary;                  break;
        }
        case 5: {
          if (value == null) {
            value = new global::SuperPuckJamData.Equipment();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          float modifierTertiary = source.ReadSingle();
            value.modifierTertiary = modifierTertiary;                  break;
        }
        case 6: {
          if (value == null) {
            value = new global::SuperPuckJamData.Equipment();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          // equipmentSlot is stored exactly as read; nothing in this method checks it against a
          // range of slots.
          int equipmentSlot = source.ReadInt32();
            value.equipmentSlot = equipmentSlot;                  break;
        }
        case 7: {
          if (value == null) {
            value = new global::SuperPuckJamData.Equipment();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          int iconNumber = source.ReadInt32();
            value.iconNumber = iconNumber;                  break;
        }
        case 8: {
          if (value == null) {
            value = new global::SuperPuckJamData.Equipment();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          int id = source.ReadInt32();
            value.id = id;                  break;
        }
        case 9: {
          if (value == null) {
            value = new global::SuperPuckJamData.Equipment();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          int sortOrder = source.ReadInt32();
            value.sortOrder = sortOrder;                  break;
        }
        case 10: {
          if (value == null) {
            value = new global::SuperPuckJamData.Equipment();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          int imageNumber = source.ReadInt32();
            value.imageNumber = imageNumber;                  break;
        }
        case 11: {
          if (value == null) {
            value = new global::SuperPuckJamData.Equipment();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          // Fields 11 to 13 pair a string with each of the three float modifiers by position:
          // primary, secondary and tertiary. They are read independently, so either half of a pair
          // may be present without the other.
          string modifierPrimaryVariable = source.ReadString();
          if (modifierPrimaryVariable != null) {
            value.modifierPrimaryVariable = modifierPrimaryVariable;
          }
          break;
        }
        case 12: {
          if (value == null) {
            value = new global::SuperPuckJamData.Equipment();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          string modifierSecondaryVariable = source.ReadString();
          if (modifierSecondaryVariable != null) {
            value.modifierSecondaryVariable = modifierSecondaryVariable;
          }
          break;
        }
        case 13: {
          if (value == null) {
            value = new global::SuperPuckJamData.Equipment();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          string modifierTertiaryVariable = source.ReadString();
          if (modifierTertiaryVariable != null) {
            value.modifierTertiaryVariable = modifierTertiaryVariable;
          }
          break;
        }
        // Field numbers beyond 13 are skipped once the instance exists.
        default: {
          if (value == null) {
            value = new global::SuperPuckJamData.Equipment();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          source.SkipField();
          break;
        }
      }
    }
    // An empty Equipment payload returns a new instance, never null.
    if (value == null) {
      value = new global::SuperPuckJamData.Equipment();
      global::ProtoBuf.ProtoReader.NoteObject(value, source);
    }
    return value;
  }
  /// <summary>
  /// Writes Equipment fields in ascending order, 1 to 13. Floats and ints are omitted when null or
  /// zero, strings only when null, and the caller must pass a non-null object.
  /// </summary>
  private static void Write(global::SuperPuckJamData.Equipment obj, global::ProtoBuf.ProtoWriter dest) {
    if (obj.GetType() != typeof(global::SuperPuckJamData.Equipment)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SuperPuckJamData.Equipment), obj.GetType());
    string name = obj.name;
    if (name != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(name, dest);
    }
    float? level = obj.level;
    // A level of 0 is not written, so after a round trip into a new instance, level comes back as
    // whatever Equipment initialises it to. For example, level 2.5 emits header 2 and four bytes,
    // and level 0 emits nothing.
    if ((level != null && level != default(float))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(level.GetValueOrDefault(), dest);
    }
    float? modifierPrimary = obj.modifierPrimary;
    if ((modifierPrimary != null && modifierPrimary != default(float))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(modifierPrimary.GetValueOrDefault(), dest);
    }
    float? modifierSecondary = obj.modifierSecondary;
    if ((modifierSecondary != null && modifierSecondary != default(float))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(modifierSecondary.GetValueOrDefault(), dest);
    }
    float? modifierTertiary = obj.modifierTertiary;
    if ((modifierTertiary != null && modifierTertiary != default(float))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(modifierTertiary.GetValueOrDefault(), dest);
    }
    int? equipmentSlot = obj.equipmentSlot;
    if ((equipmentSlot != null && equipmentSlot != default(int))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(equipmentSlot.GetValueOrDefault(), dest);
    }
    int? iconNumber = obj.iconNumber;
    if ((iconNumber != null && iconNumber != default(int))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(iconNumber.GetValueOrDefault(), dest);
    }
    int? id = obj.id;
    // id is written under field 8 here, not 1, to match case 8 in the Equipment Read.
    if ((id != null && id != default(int))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(id.GetValueOrDefault(), dest);
    }
    int? sortOrder = obj.sortOrder;
    if ((sortOrder != null && sortOrder != default(int))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(sortOrder.GetValueOrDefault(), dest);
    }
    int? imageNumber = obj.imageNumber;
    if ((imageNumber != null && imageNumber != default(int))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(imageNumber.GetValueOrDefault(), dest);
    }
    string modifierPrimaryVariable = obj.modifierPrimaryVariable;
    // The three variable-name strings are written after all numeric fields, in the same 11, 12, 13
    // order that Read handles them, though Read accepts fields in any order.
    if (modifierPrimaryVariable != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(modifierPrimaryVariable, dest);
    }
    string modifierSecondaryVariable = obj.modifierSecondaryVariable;
    if (modifierSecondaryVariable != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(modifierSecondaryVariable, dest);
    }
    string modifierTertiaryVariable = obj.modifierTertiaryVariable;
    if (modifierTertiaryVariable != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(modifierTertiaryVariable, dest);
    }
  }

}

public sealed partial class SuperPuckJamDataSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes each member of a Pet as a protobuf field, tagged with a fixed field number from 1 to
	/// 21. Members holding their default value are left out, so a freshly constructed Pet writes no
	/// bytes at all. Read undoes this using the same field numbers and types, so a change to a
	/// number or type here must be matched there.
	/// </summary>
	private static void Write(global::SuperPuckJamData.Pet obj, ProtoBuf.ProtoWriter writer)
	{
		// Only the exact Pet type is accepted. A derived object would lose its extra members,
		// because this writer knows no subtype fields, so the mismatch is raised through
		// ThrowUnexpectedSubtype instead of being written.
		if (obj.GetType() != typeof(global::SuperPuckJamData.Pet))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SuperPuckJamData.Pet), obj.GetType());
		}
		// Writing is skipped only when the value compares equal to 0f. Negative zero also compares
		// equal and is dropped, so it reads back as positive zero. NaN is not equal to 0f, so it
		// is still written.
		float itemLevel = obj.itemLevel;
		if (itemLevel != 0f)
		{
			// Fixed32 puts the float in four raw bytes. The header varint is (field << 3) | wire
			// type, so field 1 with Fixed32 (5) becomes the single byte 13.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(itemLevel, writer);
		}
		float level = obj.level;
		if (level != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(level, writer);
		}
		float modifierPrimary = obj.modifierPrimary;
		if (modifierPrimary != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(modifierPrimary, writer);
		}
		float modifierSecondary = obj.modifierSecondary;
		if (modifierSecondary != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(modifierSecondary, writer);
		}
		float modifierTertiary = obj.modifierTertiary;
		if (modifierTertiary != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(modifierTertiary, writer);
		}
		// Int32 members use the Variant wire type. For id = 7 the header is (7 << 3) | 0 = 56,
		// followed by the single byte 7. Under standard protobuf varint encoding, a negative int32
		// takes ten bytes.
		int iconNumber = obj.iconNumber;
		if (iconNumber != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(iconNumber, writer);
		}
		int id = obj.id;
		if (id != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(id, writer);
		}
		int imageNumber = obj.imageNumber;
		if (imageNumber != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(imageNumber, writer);
		}
		// String members are skipped only when null. An empty string is still written as a header
		// followed by a zero length, so "" and null read back differently.
		string modifierPrimaryVariable = obj.modifierPrimaryVariable;
		if (modifierPrimaryVariable != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(modifierPrimaryVariable, writer);
		}
		string modifierSecondaryVariable = obj.modifierSecondaryVariable;
		if (modifierSecondaryVariable != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(modifierSecondaryVariable, writer);
		}
		string modifierTertiaryVariable = obj.modifierTertiaryVariable;
		if (modifierTertiaryVariable != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(modifierTertiaryVariable, writer);
		}
		// maxLevel is field 12 but comes after the string fields 9 to 11. The output is in
		// ascending field-number order, not grouped by type, and Read accepts fields in any order.
		float maxLevel = obj.maxLevel;
		if (maxLevel != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(maxLevel, writer);
		}
		string namePrefix = obj.namePrefix;
		if (namePrefix != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(namePrefix, writer);
		}
		string namePrefixSecondary = obj.namePrefixSecondary;
		if (namePrefixSecondary != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(namePrefixSecondary, writer);
		}
		string nameName = obj.nameName;
		if (nameName != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(nameName, writer);
		}
		// Field numbers from 16 up no longer fit the one-byte header form. Here (16 << 3) | 2 =
		// 130, which encodes as the two varint bytes 0x82 0x01.
		string nameType = obj.nameType;
		if (nameType != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(nameType, writer);
		}
		string nameSuffix = obj.nameSuffix;
		if (nameSuffix != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(nameSuffix, writer);
		}
		string nameCustom = obj.nameCustom;
		if (nameCustom != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(nameCustom, writer);
		}
		string modifierSpecialType = obj.modifierSpecialType;
		if (modifierSpecialType != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(modifierSpecialType, writer);
		}
		string modifierSpecialValue = obj.modifierSpecialValue;
		if (modifierSpecialValue != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(modifierSpecialValue, writer);
		}
		string movementType = obj.movementType;
		if (movementType != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(movementType, writer);
		}
	}

	/// <summary>
	/// Fills in a Pet from the reader, field by field, until the message ends. If obj is passed in,
	/// its current values stay unless a field in the stream overwrites them, so this merges into an
	/// existing instance. If obj is null, a new Pet is created the first time anything is read.
	/// </summary>
	private static global::SuperPuckJamData.Pet Read(global::SuperPuckJamData.Pet obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 when no further field is available. Any positive value is a
		// field number to dispatch on.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			// Every case repeats the lazy creation because any field may arrive first. NoteObject
			// registers the new instance with the reader before its members are filled in.
			case 1:
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				// If the same field number appears more than once, each read overwrites the
				// previous one, so the last value in the stream wins.
				obj.itemLevel = reader.ReadSingle();
				continue;
			case 2:
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				obj.level = reader.ReadSingle();
				continue;
			case 3:
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				obj.modifierPrimary = reader.ReadSingle();
				continue;
			case 4:
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				obj.modifierSecondary = reader.ReadSingle();
				continue;
			case 5:
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				obj.modifierTertiary = reader.ReadSingle();
				continue;
			case 6:
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				// ReadInt32 reads a varint and must mirror the Variant wire type used by Write for
				// field 6.
				obj.iconNumber = reader.ReadInt32();
				continue;
			case 7:
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				obj.id = reader.ReadInt32();
				continue;
			case 8:
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				obj.imageNumber = reader.ReadInt32();
				continue;
			case 9:
			{
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				// The string is assigned only when ReadString gives a non-null result. Otherwise
				// the existing value of a merged obj is left as it was.
				string modifierPrimaryVariable = reader.ReadString();
				if (modifierPrimaryVariable != null)
				{
					obj.modifierPrimaryVariable = modifierPrimaryVariable;
				}
				continue;
			}
			case 10:
			{
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				string modifierSecondaryVariable = reader.ReadString();
				if (modifierSecondaryVariable != null)
				{
					obj.modifierSecondaryVariable = modifierSecondaryVariable;
				}
				continue;
			}
			case 11:
			{
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				string modifierTertiaryVariable = reader.ReadString();
				if (modifierTertiaryVariable != null)
				{
					obj.modifierTertiaryVariable = modifierTertiaryVariable;
				}
				continue;
			}
			case 12:
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				// Field 12 is read as a Single, matching the Fixed32 float that Write emits for
				// maxLevel.
				obj.maxLevel = reader.ReadSingle();
				continue;
			case 13:
			{
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				string namePrefix = reader.ReadString();
				if (namePrefix != null)
				{
					obj.namePrefix = namePrefix;
				}
				continue;
			}
			case 14:
			{
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				string namePrefixSecondary = reader.ReadString();
				if (namePrefixSecondary != null)
				{
					obj.namePrefixSecondary = namePrefixSecondary;
				}
				continue;
			}
			case 15:
			{
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				string nameName = reader.ReadString();
				if (nameName != null)
				{
					obj.nameName = nameName;
				}
				continue;
			}
			case 16:
			{
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				string nameType = reader.ReadString();
				if (nameType != null)
				{
					obj.nameType = nameType;
				}
				continue;
			}
			case 17:
			{
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				string nameSuffix = reader.ReadString();
				if (nameSuffix != null)
				{
					obj.nameSuffix = nameSuffix;
				}
				continue;
			}
			case 18:
			{
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				string nameCustom = reader.ReadString();
				if (nameCustom != null)
				{
					obj.nameCustom = nameCustom;
				}
				continue;
			}
			case 19:
			{
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				string modifierSpecialType = reader.ReadString();
				if (modifierSpecialType != null)
				{
					obj.modifierSpecialType = modifierSpecialType;
				}
				continue;
			}
			case 20:
			{
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				string modifierSpecialValue = reader.ReadString();
				if (modifierSpecialValue != null)
				{
					obj.modifierSpecialValue = modifierSpecialValue;
				}
				continue;
			}
			case 21:
			{
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				string movementType = reader.ReadString();
				if (movementType != null)
				{
					obj.movementType = movementType;
				}
				continue;
			}
			}
			// Control reaches here only for field numbers with no matching case, since every case
			// ends with continue. The object is still created so the result is never null.
			// SkipField then discards the unknown payload, so fields this reader does not know are
			// read past and dropped rather than treated as an error.
			if (obj == null)
			{
				obj = new global::SuperPuckJamData.Pet();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			reader.SkipField();
		}
		// With an empty stream and a null obj, the loop never runs. A default Pet is created and
		// registered here, so the method always returns an instance. If obj was passed in, it is
		// returned unchanged.
		if (obj == null)
		{
			obj = new global::SuperPuckJamData.Pet();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
}

public sealed partial class SuperPuckJamDataSerializer : ProtoBuf.Meta.TypeModel
{
	private static void Write(global::SuperPuckJamData.Pet obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::SuperPuckJamData.Pet))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SuperPuckJamData.Pet), obj.GetType());
		}
		float num = obj.itemLevel;
		if (num != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(num, writer);
		}
		float num2 = obj.level;
		if (num2 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(num2, writer);
		}
		float num3 = obj.modifierPrimary;
		if (num3 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(num3, writer);
		}
		float num4 = obj.modifierSecondary;
		if (num4 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(num4, writer);
		}
		float num5 = obj.modifierTertiary;
		if (num5 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(num5, writer);
		}
		int num6 = obj.iconNumber;
		if (num6 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num6, writer);
		}
		int num7 = obj.id;
		if (num7 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num7, writer);
		}
		int num8 = obj.imageNumber;
		if (num8 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num8, writer);
		}
		string text = obj.modifierPrimaryVariable;
		if (text != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		string text2 = obj.modifierSecondaryVariable;
		if (text2 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text2, writer);
		}
		string text3 = obj.modifierTertiaryVariable;
		if (text3 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text3, writer);
		}
		float num9 = obj.maxLevel;
		if (num9 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(num9, writer);
		}
		string text4 = obj.namePrefix;
		if (text4 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text4, writer);
		}
		string text5 = obj.namePrefixSecondary;
		if (text5 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text5, writer);
		}
		string text6 = obj.nameName;
		if (text6 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text6, writer);
		}
		string text7 = obj.nameType;
		if (text7 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text7, writer);
		}
		string text8 = obj.nameSuffix;
		if (text8 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text8, writer);
		}
		string text9 = obj.nameCustom;
		if (text9 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text9, writer);
		}
		string text10 = obj.modifierSpecialType;
		if (text10 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text10, writer);
		}
		string text11 = obj.modifierSpecialValue;
		if (text11 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text11, writer);
		}
		string text12 = obj.movementType;
		if (text12 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text12, writer);
		}
	}

	private static global::SuperPuckJamData.Pet Read(global::SuperPuckJamData.Pet obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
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
				string text2 = reader.ReadString();
				if (text2 != null)
				{
					obj.modifierPrimaryVariable = text2;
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
				string text4 = reader.ReadString();
				if (text4 != null)
				{
					obj.modifierSecondaryVariable = text4;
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
				string text6 = reader.ReadString();
				if (text6 != null)
				{
					obj.modifierTertiaryVariable = text6;
				}
				continue;
			}
			case 12:
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				obj.maxLevel = reader.ReadSingle();
				continue;
			case 13:
			{
				if (obj == null)
				{
					obj = new global::SuperPuckJamData.Pet();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				string text8 = reader.ReadString();
				if (text8 != null)
				{
					obj.namePrefix = text8;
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
				string text10 = reader.ReadString();
				if (text10 != null)
				{
					obj.namePrefixSecondary = text10;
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
				string text12 = reader.ReadString();
				if (text12 != null)
				{
					obj.nameName = text12;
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
				string text14 = reader.ReadString();
				if (text14 != null)
				{
					obj.nameType = text14;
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
				string text16 = reader.ReadString();
				if (text16 != null)
				{
					obj.nameSuffix = text16;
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
				string text18 = reader.ReadString();
				if (text18 != null)
				{
					obj.nameCustom = text18;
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
				string text20 = reader.ReadString();
				if (text20 != null)
				{
					obj.modifierSpecialType = text20;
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
				string text22 = reader.ReadString();
				if (text22 != null)
				{
					obj.modifierSpecialValue = text22;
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
				string text24 = reader.ReadString();
				if (text24 != null)
				{
					obj.movementType = text24;
				}
				continue;
			}
			}
			if (obj == null)
			{
				obj = new global::SuperPuckJamData.Pet();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			reader.SkipField();
		}
		if (obj == null)
		{
			obj = new global::SuperPuckJamData.Pet();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
}

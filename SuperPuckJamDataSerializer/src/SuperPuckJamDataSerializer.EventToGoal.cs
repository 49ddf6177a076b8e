/*
 * Turns four data types (Event, GameException, GameSettings and Goal) into protobuf bytes and
 * back, using protobuf-net's ProtoWriter and ProtoReader inside a custom TypeModel. Each type has
 * a Write that emits its members in ascending field-number order and leaves out most null or zero
 * values. Each type also has a Read that loops over field headers, creates the target object
 * lazily, assigns the fields it knows and skips the rest. Write and Read of a type must agree on
 * every field number and wire type, because those numbers are the contract with data that is
 * already stored or sent. Read returns an object even when the input is empty.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using SuperPuckJamData;

public sealed partial class SuperPuckJamDataSerializer : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Writes an Event as fields 1 to 20. Nullable number and bool members are emitted only when they
  /// hold a non-default value. Strings are emitted only when non-null, so an empty string is still
  /// written. The two dates are written every time. Since 0, 0f and false are left out just like
  /// null, the stream cannot tell a stored null from a stored default: an id of null and an id of 0
  /// both produce no field 1.
  /// </summary>
  private static void Write(global::SuperPuckJamData.Event obj, global::ProtoBuf.ProtoWriter dest) {
    // Exact-type check: only Event's own members are written below, so a subclass instance would
    // be serialized incompletely and is rejected with an exception instead.
    if (obj.GetType() != typeof(global::SuperPuckJamData.Event)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SuperPuckJamData.Event), obj.GetType());
    int? id = obj.id;
    // Both tests are needed: a null id has no value to write, and an id of 0 is treated as the
    // protobuf default and omitted. For id = 7 this writes a varint header for field 1 and then
    // the value 7. For id = 0 nothing is written.
    if ((id != null && id != default(int))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(id.GetValueOrDefault(), dest);
    }
    string eventId = obj.eventId;
    // Strings are skipped only when null. An empty eventId still produces field 2 with zero
    // length, so a reader gets "" rather than an absent field.
    if (eventId != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(eventId, dest);
    }
    string name = obj.name;
    if (name != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(name, dest);
    }
    float? modifierPrimary = obj.modifierPrimary;
    // The comparison is against 0f, so -0f counts as equal and is omitted, while NaN counts as
    // unequal and is written. Fixed32 matches the four bytes of a single-precision float.
    if ((modifierPrimary != null && modifierPrimary != default(float))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(modifierPrimary.GetValueOrDefault(), dest);
    }
    float? modifierSecondary = obj.modifierSecondary;
    if ((modifierSecondary != null && modifierSecondary != default(float))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(modifierSecondary.GetValueOrDefault(), dest);
    }
    float? modifierTertiary = obj.modifierTertiary;
    if ((modifierTertiary != null && modifierTertiary != default(float))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(modifierTertiary.GetValueOrDefault(), dest);
    }
    string modifierPrimaryVariable = obj.modifierPrimaryVariable;
    if (modifierPrimaryVariable != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(modifierPrimaryVariable, dest);
    }
    string modifierSecondaryVariable = obj.modifierSecondaryVariable;
    if (modifierSecondaryVariable != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(modifierSecondaryVariable, dest);
    }
    string modifierTertiaryVariable = obj.modifierTertiaryVariable;
    if (modifierTertiaryVariable != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(modifierTertiaryVariable, dest);
    }
    // Dates have no default test, so fields 10 and 11 appear in every Event's output, even when a
    // date is DateTime.MinValue.
    global::System.DateTime startDate = obj.startDate;
    {
        // The length-delimited wire type in this header must match what BclHelpers.WriteDateTime
        // emits and what BclHelpers.ReadDateTime expects in the reader below.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.BclHelpers.WriteDateTime(startDate, dest);
    }
    global::System.DateTime expirationDate = obj.expirationDate;
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.BclHelpers.WriteDateTime(expirationDate, dest);
    }
    bool? active = obj.active;
    // A false active is omitted just like null, so only true produces field 12.
    if ((active != null && active != default(bool))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(active.GetValueOrDefault(), dest);
    }
    string linkUrl = obj.linkUrl;
    if (linkUrl != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(linkUrl, dest);
    }
    string imageUrl = obj.imageUrl;
    if (imageUrl != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(imageUrl, dest);
    }
    string title = obj.title;
    if (title != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(title, dest);
    }
    string message = obj.message;
    if (message != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(message, dest);
    }
    string modifierSpecialType = obj.modifierSpecialType;
    if (modifierSpecialType != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(modifierSpecialType, dest);
    }
    string modifierSpecialValue = obj.modifierSpecialValue;
    if (modifierSpecialValue != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(modifierSpecialValue, dest);
    }
    int? iconNumber = obj.iconNumber;
    if ((iconNumber != null && iconNumber != default(int))) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(iconNumber.GetValueOrDefault(), dest);
    }
    string displayMode = obj.displayMode;
    if (displayMode != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(displayMode, dest);
    }
  }
	/// <summary>
	/// Reads fields into value until ReadFieldHeader returns 0, which marks the end of the current
	/// message. When value is passed in, the stream is merged into it: present fields overwrite
	/// members and absent fields leave them as they were. When value is null, an Event is created
	/// at the first field of any number.
	/// </summary>
	private static Event Read(Event value, ProtoReader source)
	{
		int field;
		// Fields are handled in whatever order they arrive. A field number that appears twice
		// overwrites its earlier value, so the last occurrence wins.
		while((field=source.ReadFieldHeader())>0)switch (field) {
			case 1:
			{
				// Lazy creation: the instance is built only once a field is seen, and NoteObject
				// registers it with the reader before any member is assigned. Every creation point
				// repeats this pair, so the object is registered whichever field comes first.
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				// ReadInt32 decodes the varint written by WriteInt32. An Event written with id 0
				// never reaches this case, so its id keeps whatever value the new or passed-in
				// object already had.
				value.id=source.ReadInt32();
				break;
			}
			case 2:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				string eventId;
				// A null result leaves the existing eventId in place instead of clearing it, which
				// matters when merging into a passed-in Event.
				if((eventId=source.ReadString())!=null)value.eventId=eventId;
				break;
			}
			case 3:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				string name;
				if((name=source.ReadString())!=null)value.name=name;
				break;
			}
			case 4:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				// ReadSingle consumes the four Fixed32 bytes; a float written as NaN reads back as
				// NaN.
				value.modifierPrimary=source.ReadSingle();
				break;
			}
			case 5:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				value.modifierSecondary=source.ReadSingle();
				break;
			}
			case 6:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				value.modifierTertiary=source.ReadSingle();
				break;
			}
			case 7:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				string modifierPrimaryVariable;
				if((modifierPrimaryVariable=source.ReadString())!=null)value.modifierPrimaryVariable=modifierPrimaryVariable;
				break;
			}
			case 8:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				string modifierSecondaryVariable;
				if((modifierSecondaryVariable=source.ReadString())!=null)value.modifierSecondaryVariable=modifierSecondaryVariable;
				break;
			}
			case 9:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				string modifierTertiaryVariable;
				if((modifierTertiaryVariable=source.ReadString())!=null)value.modifierTertiaryVariable=modifierTertiaryVariable;
				break;
			}
			case 10:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				// Decodes the length-delimited date that Write emits for field 10. Because Write
				// always emits fields 10 and 11, reading its output always replaces both dates.
				DateTime tmp=BclHelpers.ReadDateTime(source);
				value.startDate=tmp;
				break;
			}
			case 11:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				DateTime tmp=BclHelpers.ReadDateTime(source);
				value.expirationDate=tmp;
				break;
			}
			case 12:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				// Data from Write can only carry true here, since a false active is never emitted;
				// false therefore arrives as an absent field and the member keeps its prior value.
				bool tmp=source.ReadBoolean();
				value.active=tmp;
				break;
			}
			case 13:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				string linkUrl;
				if((linkUrl=source.ReadString())!=null)value.linkUrl=linkUrl;
				break;
			}
			case 14:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				string imageUrl;
				if((imageUrl=source.ReadString())!=null)value.imageUrl=imageUrl;
				break;
			}
			case 15:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				string title;
				if((title=source.ReadString())!=null)value.title=title;
				break;
			}
			case 16:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				string message;
				if((message=source.ReadString())!=null)value.message=message;
				break;
			}
			case 17:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				string modifierSpecialType;
				if((modifierSpecialType=source.ReadString())!=null)value.modifierSpecialType=modifierSpecialType;
				break;
			}
			case 18:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				string modifierSpecialValue;
				if((modifierSpecialValue=source.ReadString())!=null)value.modifierSpecialValue=modifierSpecialValue;
				break;
			}
			case 19:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				value.iconNumber=source.ReadInt32();
				break;
			}
			case 20:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				string displayMode;
				if((displayMode=source.ReadString())!=null)value.displayMode=displayMode;
				break;
			}
			// Unknown field numbers are skipped rather than rejected, so input with fields beyond
			// 20 still deserializes. The object is still created, so a message made only of
			// unknown fields yields an Event.
			default:
			{
				if (value == null)
				{
					value = new Event();
					ProtoReader.NoteObject(value, source);
				}
				source.SkipField();
				break;
			}
		}
		// Reached when the input had no fields and no Event was passed in: an empty message
		// deserializes to a new Event, not to null.
		if (value == null)
		{
			value = new Event();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// Writes a GameException as fields 1 to 4: the three strings only when non-null, and timeStamp
	/// always, so field 4 is present in every output.
	/// </summary>
	private static void Write(GameException value, ProtoWriter dest)
	{
		// Same exact-type rule as the Event writer: a subclass is rejected because its extra
		// members would not be written.
		if (value.GetType() != typeof (GameException))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GameException), value.GetType());
		string message;
		if((message=value.message)!=null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(message, dest);
		}
		string stackTrace;
		if((stackTrace=value.stackTrace)!=null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(stackTrace, dest);
		}
		string deviceDetail;
		if((deviceDetail=value.deviceDetail)!=null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(deviceDetail, dest);
		}
		// timeStamp has no default test and uses the same length-delimited date encoding as the
		// Event dates.
		var timeStamp=value.timeStamp;
		ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
		BclHelpers.WriteDateTime(timeStamp, dest);
	}
	/// <summary>
	/// Uses the same loop as the Event reader for fields 1 to 4. It creates and registers the
	/// object lazily, overwrites on each present field, keeps a string when ReadString yields null,
	/// skips unknown numbers and returns a new instance for empty input.
	/// </summary>
	private static GameException Read(GameException value, ProtoReader source)
	{
		int field;
		while((field=source.ReadFieldHeader())>0)switch (field) {
			case 1:
			{
				if (value == null)
				{
					value = new GameException();
					ProtoReader.NoteObject(value, source);
				}
				string message;
				if((message=source.ReadString())!=null)value.message=message;
				break;
			}
			case 2:
			{
				if (value == null)
				{
					value = new GameException();
					ProtoReader.NoteObject(value, source);
				}
				string stackTrace;
				if((stackTrace=source.ReadString())!=null)value.stackTrace=stackTrace;
				break;
			}
			case 3:
			{
				if (value == null)
				{
					value = new GameException();
					ProtoReader.NoteObject(value, source);
				}
				string deviceDetail;
				if((deviceDetail=source.ReadString())!=null)value.deviceDetail=deviceDetail;
				break;
			}
			case 4:
			{
				if (value == null)
				{
					value = new GameException();
					ProtoReader.NoteObject(value, source);
				}
				DateTime tmp=BclHelpers.ReadDateTime(source);
				value.timeStamp=tmp;
				break;
			}
			default:
			{
				if (value == null)
				{
					value = new GameException();
					ProtoReader.NoteObject(value, source);
				}
				source.SkipField();
				break;
			}
		}
		if (value == null)
		{
			value = new GameException();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// Writes eight settings as fields 1 to 8. The floats are not nullable here, so the only value
	/// left out is 0f, and the bools are written only when true. For example, settings with
	/// musicVolume 0 and every flag false write only the other non-zero floats.
	/// </summary>
	private static void Write(GameSettings value, ProtoWriter dest)
	{
		if (value.GetType() != typeof (GameSettings))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GameSettings), value.GetType());
		float difficulty=value.difficulty;
		// For difficulty = 0.5, field 1 is written with four bytes. For difficulty = 0, nothing is
		// written.
		if((difficulty!=0f))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(difficulty, dest);
		}
		float musicVolume=value.musicVolume;
		if((musicVolume!=0f))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(musicVolume, dest);
		}
		float graphicQuality=value.graphicQuality;
		if((graphicQuality!=0f))
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(graphicQuality, dest);
		}
		float soundVolume=value.soundVolume;
		if((soundVolume!=0f))
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(soundVolume, dest);
		}
		bool invertYAxis=value.invertYAxis;
		// Only true is written; false is the protobuf default and is left out.
		if((invertYAxis))
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(invertYAxis, dest);
		}
		bool hideQuitConfirmation=value.hideQuitConfirmation;
		if((hideQuitConfirmation))
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(hideQuitConfirmation, dest);
		}
		bool cameraShaking=value.cameraShaking;
		if((cameraShaking))
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(cameraShaking, dest);
		}
		bool rememberGameMode=value.rememberGameMode;
		if((rememberGameMode))
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(rememberGameMode, dest);
		}
	}
	/// <summary>
	/// Reads fields 1 to 8 into value. Write leaves out 0f and false, so those members are set only
	/// when present. Reading into an existing GameSettings with musicVolume 0.8, from data whose
	/// musicVolume was 0, leaves 0.8 in place. Reading into a new instance leaves whatever the
	/// constructor set.
	/// </summary>
	private static GameSettings Read(GameSettings value, ProtoReader source)
	{
		int field;
		while((field=source.ReadFieldHeader())>0)switch (field) {
			case 1:
			{
				if (value == null)
				{
					value = new GameSettings();
					ProtoReader.NoteObject(value, source);
				}
				value.difficulty=source.ReadSingle();
				break;
			}
			case 2:
			{
				if (value == null)
				{
					value = new GameSettings();
					ProtoReader.NoteObject(value, source);
				}
				value.musicVolume=source.ReadSingle();
				break;
			}
			case 3:
			{
				if (value == null)
				{
					value = new GameSettings();
					ProtoReader.NoteObject(value, source);
				}
				value.graphicQuality=source.ReadSingle();
				break;
			}
			case 4:
			{
				if (value == null)
				{
					value = new GameSettings();
					ProtoReader.NoteObject(value, source);
				}
				value.soundVolume=source.ReadSingle();
				break;
			}
			case 5:
			{
				if (value == null)
				{
					value = new GameSettings();
					ProtoReader.NoteObject(value, source);
				}
				// ReadBoolean decodes the varint produced by WriteBoolean for field 5.
				bool tmp=source.ReadBoolean();
				value.invertYAxis=tmp;
				break;
			}
			case 6:
			{
				if (value == null)
				{
					value = new GameSettings();
					ProtoReader.NoteObject(value, source);
				}
				bool tmp=source.ReadBoolean();
				value.hideQuitConfirmation=tmp;
				break;
			}
			case 7:
			{
				if (value == null)
				{
					value = new GameSettings();
					ProtoReader.NoteObject(value, source);
				}
				bool tmp=source.ReadBoolean();
				value.cameraShaking=tmp;
				break;
			}
			case 8:
			{
				if (value == null)
				{
					value = new GameSettings();
					ProtoReader.NoteObject(value, source);
				}
				bool tmp=source.ReadBoolean();
				value.rememberGameMode=tmp;
				break;
			}
			default:
			{
				if (value == null)
				{
					value = new GameSettings();
					ProtoReader.NoteObject(value, source);
				}
				// A field number outside 1 to 8 is skipped, leaving every setting untouched.
				source.SkipField();
				break;
			}
		}
		if (value == null)
		{
			value = new GameSettings();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	/// <summary>
	/// Writes a Goal as fields 1 to 18. The numbers follow the order of the writes, not the
	/// grouping of members: id is field 14, index is field 18 and the counter targets are 15 to 17.
	/// A new member must take an unused number, and an existing number must not be reassigned, or
	/// older data would be read into the wrong member.
	/// </summary>
	private static void Write(Goal value, ProtoWriter dest)
	{
		if (value.GetType() != typeof (Goal))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Goal), value.GetType());
		string name;
		if((name=value.name)!=null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}
		string description;
		if((description=value.description)!=null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(description, dest);
		}
		float counterPrimary=value.counterPrimary;
		// Zero counters are omitted: counterPrimary = 3.5 writes field 3, and counterPrimary = 0
		// writes nothing.
		if((counterPrimary!=0f))
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(counterPrimary, dest);
		}
		float counterSecondary=value.counterSecondary;
		if((counterSecondary!=0f))
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(counterSecondary, dest);
		}
		float counterTertiary=value.counterTertiary;
		if((counterTertiary!=0f))
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(counterTertiary, dest);
		}
		string counterPrimaryName;
		if((counterPrimaryName=value.counterPrimaryName)!=null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(counterPrimaryName, dest);
		}
		string counterSecondaryName;
		if((counterSecondaryName=value.counterSecondaryName)!=null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			ProtoWriter.WriteString(counterSecondaryName, dest);
		}
		string counterTertiaryName;
		if((counterTertiaryName=value.counterTertiaryName)!=null)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
			ProtoWriter.WriteString(counterTertiaryName, dest);
		}
		string counterPrimaryVariable;
		if((counterPrimaryVariable=value.counterPrimaryVariable)!=null)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
			ProtoWriter.WriteString(counterPrimaryVariable, dest);
		}
		string counterSecondaryVariable;
		if((counterSecondaryVariable=value.counterSecondaryVariable)!=null)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
			ProtoWriter.WriteString(counterSecondaryVariable, dest);
		}
		string counterTertiaryVariable;
		if((counterTertiaryVariable=value.counterTertiaryVariable)!=null)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
			ProtoWriter.WriteString(counterTertiaryVariable, dest);
		}
		float gold=value.gold;
		if((gold!=0f))
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(gold, dest);
		}
		int iconNumber=value.iconNumber;
		// Integers are left out at 0 in the same way, so an iconNumber, id or index of 0 leaves no
		// trace in the output.
		if((iconNumber!=0))
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
			ProtoWriter.WriteInt32(iconNumber, dest);
		}
		int id=value.id;
		if((id!=0))
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
			ProtoWriter.WriteInt32(id, dest);
		}
		float counterPrimaryGoal=value.counterPrimaryGoal;
		if((counterPrimaryGoal!=0f))
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(counterPrimaryGoal, dest);
		}
		float counterSecondaryGoal=value.counterSecondaryGoal;
		if((counterSecondaryGoal!=0f))
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(counterSecondaryGoal, dest);
		}
		float counterTertiaryGoal=value.counterTertiaryGoal;
		if((counterTertiaryGoal!=0f))
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(counterTertiaryGoal, dest);
		}
		int index=value.index;
		if((index!=0))
		{
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
			ProtoWriter.WriteInt32(index, dest);
		}
	}
	/// <summary>
	/// Reads fields 1 to 18 with the same lazy creation, registration, overwrite and skip rules as
	/// the other readers. Each case must match the writer's wire type: fields 13, 14 and 18 use
	/// ReadInt32 for varints, and fields 3 to 5, 12 and 15 to 17 use ReadSingle for Fixed32 floats.
	/// </summary>
	private static Goal Read(Goal value, ProtoReader source)
	{
		int field;
		while((field=source.ReadFieldHeader())>0)switch (field) {
			case 1:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				string name;
				if((name=source.ReadString())!=null)value.name=name;
				break;
			}
			case 2:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				string description;
				if((description=source.ReadString())!=null)value.description=description;
				break;
			}
			case 3:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				// A zero counter is never written, so when merging into an existing Goal its
				// counterPrimary is not reset to 0.
				value.counterPrimary=source.ReadSingle();
				break;
			}
			case 4:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				value.counterSecondary=source.ReadSingle();
				break;
			}
			case 5:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				value.counterTertiary=source.ReadSingle();
				break;
			}
			case 6:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				string counterPrimaryName;
				if((counterPrimaryName=source.ReadString())!=null)value.counterPrimaryName=counterPrimaryName;
				break;
			}
			case 7:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				string counterSecondaryName;
				if((counterSecondaryName=source.ReadString())!=null)value.counterSecondaryName=counterSecondaryName;
				break;
			}
			case 8:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				string counterTertiaryName;
				if((counterTertiaryName=source.ReadString())!=null)value.counterTertiaryName=counterTertiaryName;
				break;
			}
			case 9:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				string counterPrimaryVariable;
				if((counterPrimaryVariable=source.ReadString())!=null)value.counterPrimaryVariable=counterPrimaryVariable;
				break;
			}
			case 10:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				string counterSecondaryVariable;
				if((counterSecondaryVariable=source.ReadString())!=null)value.counterSecondaryVariable=counterSecondaryVariable;
				break;
			}
			case 11:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				string counterTertiaryVariable;
				if((counterTertiaryVariable=source.ReadString())!=null)value.counterTertiaryVariable=counterTertiaryVariable;
				break;
			}
			case 12:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				value.gold=source.ReadSingle();
				break;
			}
			case 13:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				value.iconNumber=source.ReadInt32();
				break;
			}
			case 14:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				// id travels as field 14, not field 1; changing the number on only one side would
				// put ids into another member.
				value.id=source.ReadInt32();
				break;
			}
			case 15:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				value.counterPrimaryGoal=source.ReadSingle();
				break;
			}
			case 16:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				value.counterSecondaryGoal=source.ReadSingle();
				break;
			}
			case 17:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				value.counterTertiaryGoal=source.ReadSingle();
				break;
			}
			case 18:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				// Field 18 fills index. Like id, an index of 0 is absent in the stream and leaves
				// the member unchanged.
				value.index=source.ReadInt32();
				break;
			}
			default:
			{
				if (value == null)
				{
					value = new Goal();
					ProtoReader.NoteObject(value, source);
				}
				source.SkipField();
				break;
			}
		}
		// An empty message yields a new Goal rather than null.
		if (value == null)
		{
			value = new Goal();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}
}

/*
 * Rebuilds a Profile from a protobuf stream read through protobuf-net's ProtoReader. It either
 * fills a Profile passed in by the caller or creates one on first use. The Read method loops over
 * field headers and switches on the field number. Scalar fields are read directly. Nested messages
 * are wrapped in StartSubItem/EndSubItem and passed to the class's other Read overloads. Repeated
 * fields collect every consecutive entry with the same number into a list or dictionary. Nested
 * objects and collections already on the target are reused, so reading into a populated Profile
 * merges into it rather than replacing it. Unknown field numbers are skipped, and an empty message
 * still yields a new Profile.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SuperPuckJamDataSerializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Returns obj itself when it is non-null. Otherwise it returns a Profile created the first
	/// time any field, known or unknown, is seen, or at the end if the message has no fields. The
	/// reader must be positioned at the start of the Profile's content. A caller reading a Profile
	/// as a nested item wraps this call in StartSubItem/EndSubItem, the same way the cases below do
	/// for child messages.
	/// </summary>
	private static global::SuperPuckJamData.Profile Read(global::SuperPuckJamData.Profile obj, global::ProtoBuf.ProtoReader reader)
	{
		// Holds the field number from the current header. ReadFieldHeader returns zero once the
		// current message or sub-item has no more fields, which ends the loop.
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			// These locals are declared once per iteration and shared by several cases. token is
			// the handle returned by StartSubItem, and EndSubItem needs it to return the reader to
			// this message's scope. fieldNumber remembers which repeated field a collection loop
			// is gathering.
			SubItemToken token;
			global::SuperPuckJamData.GameSettings gameSettings;
			global::SuperPuckJamData.Upgrades upgrades;
			global::SuperPuckJamData.Consumables consumables;
			global::SuperPuckJamData.Statistics statisticsBest;
			int fieldNumber;
			global::SuperPuckJamData.Statistics statisticsTotals;
			switch (field)
			{
				// Every case starts with the same lazy creation, so the Profile exists before any
				// member is written. NoteObject registers the new instance with the reader
				// immediately after construction, before any child message is read.
				case 1:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Only a non-null string overwrites name. If field 1 appears more than once,
					// the last value read wins.
					string name = reader.ReadString();
					if (name != null)
					{
						obj.name = name;
					}
					continue;
				}
				case 2:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// The float is stored without any range check. As with every scalar case, a
					// later field 2 in the same stream overwrites this value.
					float gold = reader.ReadSingle();
					obj.gold = gold;
					continue;
				}
				case 3:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Stored as read. A negative wire value is not rejected here.
					int gamesPlayed = reader.ReadInt32();
					obj.gamesPlayed = gamesPlayed;
					continue;
				}
				case 4:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Overwrites any hideAds value that was already set on a Profile passed in.
					bool hideAds = reader.ReadBoolean();
					obj.hideAds = hideAds;
					continue;
				}
				case 5:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// StartSubItem limits the reader to the length-prefixed settings payload. The
					// existing obj.settings is passed as the target, so incoming fields are merged
					// into it rather than replacing the whole object. EndSubItem with the same
					// token must run before the next header is read, so the outer loop resumes in
					// this message and not inside the child's bytes.
					token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					gameSettings = global::SuperPuckJamDataSerializer.Read(obj.settings, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					// The assignment matters when settings was null and the child Read created a
					// fresh object. When the existing object was reused, this stores the same
					// reference again.
					if (gameSettings != null)
					{
						obj.settings = gameSettings;
					}
					continue;
				}
				case 6:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Same merge pattern as field 5: an Upgrades object already on the Profile
					// receives the incoming fields, and a new one is stored only when it was
					// created.
					token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					upgrades = global::SuperPuckJamDataSerializer.Read(obj.upgrades, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (upgrades != null)
					{
						obj.upgrades = upgrades;
					}
					continue;
				}
				case 7:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Consumables follow the same sub-item pattern. The token from StartSubItem
					// must be paired with exactly one EndSubItem.
					token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					consumables = global::SuperPuckJamDataSerializer.Read(obj.consumables, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (consumables != null)
					{
						obj.consumables = consumables;
					}
					continue;
				}
				case 8:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// statisticsBest and statisticsTotals (field 10) share the Statistics type but
					// are independent fields, each merged into its own existing object.
					token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					statisticsBest = global::SuperPuckJamDataSerializer.Read(obj.statisticsBest, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (statisticsBest != null)
					{
						obj.statisticsBest = statisticsBest;
					}
					continue;
				}
				case 9:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// The list already on the Profile is kept and appended to, not cleared. For
					// example, if obj.runScores holds 2 entries and the stream carries 3 field-9
					// entries, the list ends with 5.
					List<global::SuperPuckJamData.RunScore> runScores = obj.runScores;
					List<global::SuperPuckJamData.RunScore> originalRunScores = runScores;
					if (runScores == null)
					{
						runScores = new List<global::SuperPuckJamData.RunScore>();
					}
					// fieldNumber is captured so that TryReadFieldHeader consumes only a following
					// header with this same number. A header with any other number stays pending
					// for the outer ReadFieldHeader.
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// Each element is read with a null target, so a new RunScore is built for
						// every entry. The result is added without the null check that the
						// single-message fields use.
						global::SuperPuckJamData.RunScore runScore = global::SuperPuckJamDataSerializer.Read((global::SuperPuckJamData.RunScore)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						runScores.Add(runScore);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					// Only a newly allocated list needs to be stored back. When the existing list
					// was used, it already holds the new items, the comparison yields null, and no
					// assignment happens. If field 9 entries appear in two separate runs, the
					// second run finds the list created by the first run on obj and appends to it.
					originalRunScores = ((originalRunScores != runScores) ? runScores : null);
					if (originalRunScores != null)
					{
						obj.runScores = originalRunScores;
					}
					continue;
				}
				case 10:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// statisticsTotals uses the same Statistics reader as field 8, applied to its
					// own existing object.
					statisticsTotals = global::SuperPuckJamDataSerializer.Read(obj.statisticsTotals, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (statisticsTotals != null)
					{
						obj.statisticsTotals = statisticsTotals;
					}
					continue;
				}
				case 11:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// This is a map field. Each entry is its own sub-message, which another Read
					// overload decodes into a KeyValuePair.
					Dictionary<string, global::SuperPuckJamData.SpecialAttack> specialAttacks = obj.specialAttacks;
					Dictionary<string, global::SuperPuckJamData.SpecialAttack> originalSpecialAttacks = specialAttacks;
					if (specialAttacks == null)
					{
						specialAttacks = new Dictionary<string, global::SuperPuckJamData.SpecialAttack>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						// Entries are added through ICollection on a Dictionary, which throws
						// ArgumentException when the key is already present. A stream that repeats
						// a key, or a merge into a Profile whose map already holds that key,
						// therefore fails instead of overwriting the entry.
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// Each pair starts from default, so nothing from the previous entry
						// carries over into this one.
						KeyValuePair<string, global::SuperPuckJamData.SpecialAttack> specialAttack = global::SuperPuckJamDataSerializer.Read(default(KeyValuePair<string, global::SuperPuckJamData.SpecialAttack>), reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((ICollection<KeyValuePair<string, global::SuperPuckJamData.SpecialAttack>>)specialAttacks).Add(specialAttack);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalSpecialAttacks = ((originalSpecialAttacks != specialAttacks) ? specialAttacks : null);
					if (originalSpecialAttacks != null)
					{
						obj.specialAttacks = originalSpecialAttacks;
					}
					continue;
				}
				case 12:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Maps int keys to strings. The same KeyValuePair<int, string> reader also
					// serves fields 14, 15 and 18.
					Dictionary<int, string> equippedSpecialAttacks = obj.equippedSpecialAttacks;
					Dictionary<int, string> originalEquippedSpecialAttacks = equippedSpecialAttacks;
					if (equippedSpecialAttacks == null)
					{
						equippedSpecialAttacks = new Dictionary<int, string>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, string> equippedSpecialAttack = global::SuperPuckJamDataSerializer.Read(default(KeyValuePair<int, string>), reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((ICollection<KeyValuePair<int, string>>)equippedSpecialAttacks).Add(equippedSpecialAttack);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					// As with the lists, the property is assigned only when the dictionary was
					// created here. Otherwise the entries were already added to the existing
					// instance.
					originalEquippedSpecialAttacks = ((originalEquippedSpecialAttacks != equippedSpecialAttacks) ? equippedSpecialAttacks : null);
					if (originalEquippedSpecialAttacks != null)
					{
						obj.equippedSpecialAttacks = originalEquippedSpecialAttacks;
					}
					continue;
				}
				case 13:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// activeGoals is a SortedDictionary, so entries are ordered by their int key
					// whatever order the stream uses. For example, keys arriving as 5, 1, 3
					// enumerate as 1, 3, 5.
					SortedDictionary<int, global::SuperPuckJamData.Goal> activeGoals = obj.activeGoals;
					SortedDictionary<int, global::SuperPuckJamData.Goal> originalActiveGoals = activeGoals;
					if (activeGoals == null)
					{
						activeGoals = new SortedDictionary<int, global::SuperPuckJamData.Goal>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, global::SuperPuckJamData.Goal> activeGoal = global::SuperPuckJamDataSerializer.Read(default(KeyValuePair<int, global::SuperPuckJamData.Goal>), reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((ICollection<KeyValuePair<int, global::SuperPuckJamData.Goal>>)activeGoals).Add(activeGoal);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalActiveGoals = ((originalActiveGoals != activeGoals) ? activeGoals : null);
					if (originalActiveGoals != null)
					{
						obj.activeGoals = originalActiveGoals;
					}
					continue;
				}
				case 14:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// achievements uses the same int-to-string pair reader and the same rule for
					// storing the dictionary back only when it is new.
					Dictionary<int, string> achievements = obj.achievements;
					Dictionary<int, string> originalAchievements = achievements;
					if (achievements == null)
					{
						achievements = new Dictionary<int, string>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, string> achievement = global::SuperPuckJamDataSerializer.Read(default(KeyValuePair<int, string>), reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((ICollection<KeyValuePair<int, string>>)achievements).Add(achievement);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalAchievements = ((originalAchievements != achievements) ? achievements : null);
					if (originalAchievements != null)
					{
						obj.achievements = originalAchievements;
					}
					continue;
				}
				case 15:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// goals is separate from activeGoals (field 13) and completedGoals (field 34).
					// Each has its own field number and dictionary type.
					Dictionary<int, string> goals = obj.goals;
					Dictionary<int, string> originalGoals = goals;
					if (goals == null)
					{
						goals = new Dictionary<int, string>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, string> goal = global::SuperPuckJamDataSerializer.Read(default(KeyValuePair<int, string>), reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((ICollection<KeyValuePair<int, string>>)goals).Add(goal);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalGoals = ((originalGoals != goals) ? goals : null);
					if (originalGoals != null)
					{
						obj.goals = originalGoals;
					}
					continue;
				}
				case 16:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Field numbers do not follow member order. Each case is independent, so
					// fields may arrive in any order in the stream.
					bool hideTutorial = reader.ReadBoolean();
					obj.hideTutorial = hideTutorial;
					continue;
				}
				case 17:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Keyed by string. The pair reader for Equipment decodes both the key and the
					// nested Equipment message inside one sub-item.
					Dictionary<string, global::SuperPuckJamData.Equipment> equipment = obj.equipment;
					Dictionary<string, global::SuperPuckJamData.Equipment> originalEquipment = equipment;
					if (equipment == null)
					{
						equipment = new Dictionary<string, global::SuperPuckJamData.Equipment>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<string, global::SuperPuckJamData.Equipment> equipmentItem = global::SuperPuckJamDataSerializer.Read(default(KeyValuePair<string, global::SuperPuckJamData.Equipment>), reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((ICollection<KeyValuePair<string, global::SuperPuckJamData.Equipment>>)equipment).Add(equipmentItem);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalEquipment = ((originalEquipment != equipment) ? equipment : null);
					if (originalEquipment != null)
					{
						obj.equipment = originalEquipment;
					}
					continue;
				}
				case 18:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// The values are strings keyed by int. Nothing here checks that they match
					// keys in the equipment map from field 17.
					Dictionary<int, string> equippedEquipment = obj.equippedEquipment;
					Dictionary<int, string> originalEquippedEquipment = equippedEquipment;
					if (equippedEquipment == null)
					{
						equippedEquipment = new Dictionary<int, string>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, string> equippedItem = global::SuperPuckJamDataSerializer.Read(default(KeyValuePair<int, string>), reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((ICollection<KeyValuePair<int, string>>)equippedEquipment).Add(equippedItem);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalEquippedEquipment = ((originalEquippedEquipment != equippedEquipment) ? equippedEquipment : null);
					if (originalEquippedEquipment != null)
					{
						obj.equippedEquipment = originalEquippedEquipment;
					}
					continue;
				}
				case 19:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Like the other string fields, a null result leaves any profileVersion
					// already on the Profile as it was.
					string profileVersion = reader.ReadString();
					if (profileVersion != null)
					{
						obj.profileVersion = profileVersion;
					}
					continue;
				}
				case 20:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Read and stored independently of profileVersion. Neither value is compared
					// with the other here.
					string profileVersionSocial = reader.ReadString();
					if (profileVersionSocial != null)
					{
						obj.profileVersionSocial = profileVersionSocial;
					}
					continue;
				}
				case 21:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Rings from this field are decoded into their own dictionary. Field 22
					// decodes its Ring values separately.
					Dictionary<int, global::SuperPuckJamData.Ring> rings = obj.rings;
					Dictionary<int, global::SuperPuckJamData.Ring> originalRings = rings;
					if (rings == null)
					{
						rings = new Dictionary<int, global::SuperPuckJamData.Ring>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, global::SuperPuckJamData.Ring> ring = global::SuperPuckJamDataSerializer.Read(default(KeyValuePair<int, global::SuperPuckJamData.Ring>), reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((ICollection<KeyValuePair<int, global::SuperPuckJamData.Ring>>)rings).Add(ring);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalRings = ((originalRings != rings) ? rings : null);
					if (originalRings != null)
					{
						obj.rings = originalRings;
					}
					continue;
				}
				case 22:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Same type and handling as rings. A merge into a Profile that already has one
					// of these int keys throws on Add.
					Dictionary<int, global::SuperPuckJamData.Ring> equippedRings = obj.equippedRings;
					Dictionary<int, global::SuperPuckJamData.Ring> originalEquippedRings = equippedRings;
					if (equippedRings == null)
					{
						equippedRings = new Dictionary<int, global::SuperPuckJamData.Ring>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, global::SuperPuckJamData.Ring> equippedRing = global::SuperPuckJamDataSerializer.Read(default(KeyValuePair<int, global::SuperPuckJamData.Ring>), reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((ICollection<KeyValuePair<int, global::SuperPuckJamData.Ring>>)equippedRings).Add(equippedRing);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalEquippedRings = ((originalEquippedRings != equippedRings) ? equippedRings : null);
					if (originalEquippedRings != null)
					{
						obj.equippedRings = originalEquippedRings;
					}
					continue;
				}
				case 23:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Only a non-null id replaces the current value.
					string id = reader.ReadString();
					if (id != null)
					{
						obj.id = id;
					}
					continue;
				}
				case 24:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Each ActiveMessage entry is read into a fresh object and appended to the
					// existing list.
					List<global::SuperPuckJamData.ActiveMessage> activeMessages = obj.activeMessages;
					List<global::SuperPuckJamData.ActiveMessage> originalActiveMessages = activeMessages;
					if (activeMessages == null)
					{
						activeMessages = new List<global::SuperPuckJamData.ActiveMessage>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::SuperPuckJamData.ActiveMessage activeMessage = global::SuperPuckJamDataSerializer.Read((global::SuperPuckJamData.ActiveMessage)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						activeMessages.Add(activeMessage);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalActiveMessages = ((originalActiveMessages != activeMessages) ? activeMessages : null);
					if (originalActiveMessages != null)
					{
						obj.activeMessages = originalActiveMessages;
					}
					continue;
				}
				case 25:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// A second SortedDictionary of goals, filled exactly like field 13 but stored
					// in activeSpecialGoals.
					SortedDictionary<int, global::SuperPuckJamData.Goal> activeSpecialGoals = obj.activeSpecialGoals;
					SortedDictionary<int, global::SuperPuckJamData.Goal> originalActiveSpecialGoals = activeSpecialGoals;
					if (activeSpecialGoals == null)
					{
						activeSpecialGoals = new SortedDictionary<int, global::SuperPuckJamData.Goal>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, global::SuperPuckJamData.Goal> activeSpecialGoal = global::SuperPuckJamDataSerializer.Read(default(KeyValuePair<int, global::SuperPuckJamData.Goal>), reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((ICollection<KeyValuePair<int, global::SuperPuckJamData.Goal>>)activeSpecialGoals).Add(activeSpecialGoal);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalActiveSpecialGoals = ((originalActiveSpecialGoals != activeSpecialGoals) ? activeSpecialGoals : null);
					if (originalActiveSpecialGoals != null)
					{
						obj.activeSpecialGoals = originalActiveSpecialGoals;
					}
					continue;
				}
				case 26:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Pet entries arrive as one sub-message per key/value pair.
					Dictionary<int, global::SuperPuckJamData.Pet> pets = obj.pets;
					Dictionary<int, global::SuperPuckJamData.Pet> originalPets = pets;
					if (pets == null)
					{
						pets = new Dictionary<int, global::SuperPuckJamData.Pet>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, global::SuperPuckJamData.Pet> pet = global::SuperPuckJamDataSerializer.Read(default(KeyValuePair<int, global::SuperPuckJamData.Pet>), reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((ICollection<KeyValuePair<int, global::SuperPuckJamData.Pet>>)pets).Add(pet);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalPets = ((originalPets != pets) ? pets : null);
					if (originalPets != null)
					{
						obj.pets = originalPets;
					}
					continue;
				}
				case 27:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// equippedPets is decoded separately from pets (field 26), so the two
					// dictionaries get their Pet values from separate reads.
					Dictionary<int, global::SuperPuckJamData.Pet> equippedPets = obj.equippedPets;
					Dictionary<int, global::SuperPuckJamData.Pet> originalEquippedPets = equippedPets;
					if (equippedPets == null)
					{
						equippedPets = new Dictionary<int, global::SuperPuckJamData.Pet>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, global::SuperPuckJamData.Pet> equippedPet = global::SuperPuckJamDataSerializer.Read(default(KeyValuePair<int, global::SuperPuckJamData.Pet>), reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((ICollection<KeyValuePair<int, global::SuperPuckJamData.Pet>>)equippedPets).Add(equippedPet);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalEquippedPets = ((originalEquippedPets != equippedPets) ? equippedPets : null);
					if (originalEquippedPets != null)
					{
						obj.equippedPets = originalEquippedPets;
					}
					continue;
				}
				case 28:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Stored only when the reader returns a non-null string.
					string email = reader.ReadString();
					if (email != null)
					{
						obj.email = email;
					}
					continue;
				}
				case 29:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// @event is used because event is a C# keyword. Each entry becomes a new Event
					// appended in stream order.
					List<global::SuperPuckJamData.Event> events = obj.events;
					List<global::SuperPuckJamData.Event> originalEvents = events;
					if (events == null)
					{
						events = new List<global::SuperPuckJamData.Event>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::SuperPuckJamData.Event @event = global::SuperPuckJamDataSerializer.Read((global::SuperPuckJamData.Event)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						events.Add(@event);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalEvents = ((originalEvents != events) ? events : null);
					if (originalEvents != null)
					{
						obj.events = originalEvents;
					}
					continue;
				}
				case 30:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Statistics keyed by int, kept separate from the single statisticsTotals
					// message in field 10.
					Dictionary<int, global::SuperPuckJamData.Statistics> statsTotals = obj.statsTotals;
					Dictionary<int, global::SuperPuckJamData.Statistics> originalStatsTotals = statsTotals;
					if (statsTotals == null)
					{
						statsTotals = new Dictionary<int, global::SuperPuckJamData.Statistics>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, global::SuperPuckJamData.Statistics> statsTotal = global::SuperPuckJamDataSerializer.Read(default(KeyValuePair<int, global::SuperPuckJamData.Statistics>), reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((ICollection<KeyValuePair<int, global::SuperPuckJamData.Statistics>>)statsTotals).Add(statsTotal);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalStatsTotals = ((originalStatsTotals != statsTotals) ? statsTotals : null);
					if (originalStatsTotals != null)
					{
						obj.statsTotals = originalStatsTotals;
					}
					continue;
				}
				case 31:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Filled the same way as statsTotals. A duplicate int key in the stream causes
					// the Add to throw.
					Dictionary<int, global::SuperPuckJamData.Statistics> statsBest = obj.statsBest;
					Dictionary<int, global::SuperPuckJamData.Statistics> originalStatsBest = statsBest;
					if (statsBest == null)
					{
						statsBest = new Dictionary<int, global::SuperPuckJamData.Statistics>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, global::SuperPuckJamData.Statistics> bestStats = global::SuperPuckJamDataSerializer.Read(default(KeyValuePair<int, global::SuperPuckJamData.Statistics>), reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((ICollection<KeyValuePair<int, global::SuperPuckJamData.Statistics>>)statsBest).Add(bestStats);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalStatsBest = ((originalStatsBest != statsBest) ? statsBest : null);
					if (originalStatsBest != null)
					{
						obj.statsBest = originalStatsBest;
					}
					continue;
				}
				case 32:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// This map holds nested maps. Each value is a whole SortedDictionary decoded
					// inside the pair's sub-item by its own Read overload. If obj.activeGoalsNew
					// already has an outer key that the stream repeats, the Add throws instead of
					// merging the two inner dictionaries.
					Dictionary<int, SortedDictionary<int, global::SuperPuckJamData.Goal>> activeGoalsNew = obj.activeGoalsNew;
					Dictionary<int, SortedDictionary<int, global::SuperPuckJamData.Goal>> originalActiveGoalsNew = activeGoalsNew;
					if (activeGoalsNew == null)
					{
						activeGoalsNew = new Dictionary<int, SortedDictionary<int, global::SuperPuckJamData.Goal>>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, SortedDictionary<int, global::SuperPuckJamData.Goal>> activeGoalGroup = global::SuperPuckJamDataSerializer.Read(default(KeyValuePair<int, SortedDictionary<int, global::SuperPuckJamData.Goal>>), reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((ICollection<KeyValuePair<int, SortedDictionary<int, global::SuperPuckJamData.Goal>>>)activeGoalsNew).Add(activeGoalGroup);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalActiveGoalsNew = ((originalActiveGoalsNew != activeGoalsNew) ? activeGoalsNew : null);
					if (originalActiveGoalsNew != null)
					{
						obj.activeGoalsNew = originalActiveGoalsNew;
					}
					continue;
				}
				case 33:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Same layout and handling as activeGoalsNew: an int key mapping to a
					// SortedDictionary of goals, in a separate member.
					Dictionary<int, SortedDictionary<int, global::SuperPuckJamData.Goal>> currentGoals = obj.currentGoals;
					Dictionary<int, SortedDictionary<int, global::SuperPuckJamData.Goal>> originalCurrentGoals = currentGoals;
					if (currentGoals == null)
					{
						currentGoals = new Dictionary<int, SortedDictionary<int, global::SuperPuckJamData.Goal>>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, SortedDictionary<int, global::SuperPuckJamData.Goal>> currentGoalGroup = global::SuperPuckJamDataSerializer.Read(default(KeyValuePair<int, SortedDictionary<int, global::SuperPuckJamData.Goal>>), reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((ICollection<KeyValuePair<int, SortedDictionary<int, global::SuperPuckJamData.Goal>>>)currentGoals).Add(currentGoalGroup);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalCurrentGoals = ((originalCurrentGoals != currentGoals) ? currentGoals : null);
					if (originalCurrentGoals != null)
					{
						obj.currentGoals = originalCurrentGoals;
					}
					continue;
				}
				case 34:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// The inner values are plain Dictionary<int, string> instances, which the pair
					// reader builds completely before the outer Add.
					Dictionary<int, Dictionary<int, string>> completedGoals = obj.completedGoals;
					Dictionary<int, Dictionary<int, string>> originalCompletedGoals = completedGoals;
					if (completedGoals == null)
					{
						completedGoals = new Dictionary<int, Dictionary<int, string>>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						KeyValuePair<int, Dictionary<int, string>> completedGoalGroup = global::SuperPuckJamDataSerializer.Read(default(KeyValuePair<int, Dictionary<int, string>>), reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((ICollection<KeyValuePair<int, Dictionary<int, string>>>)completedGoals).Add(completedGoalGroup);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalCompletedGoals = ((originalCompletedGoals != completedGoals) ? completedGoals : null);
					if (originalCompletedGoals != null)
					{
						obj.completedGoals = originalCompletedGoals;
					}
					continue;
				}
				case 35:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// A single int32, overwritten by any later field 35 in the stream.
					int lastGameMode = reader.ReadInt32();
					obj.lastGameMode = lastGameMode;
					continue;
				}
				case 36:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// GameException entries are appended in stream order, with one new object per
					// entry.
					List<global::SuperPuckJamData.GameException> gameExceptions = obj.gameExceptions;
					List<global::SuperPuckJamData.GameException> originalGameExceptions = gameExceptions;
					if (gameExceptions == null)
					{
						gameExceptions = new List<global::SuperPuckJamData.GameException>();
					}
					fieldNumber = reader.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::SuperPuckJamData.GameException gameException = global::SuperPuckJamDataSerializer.Read((global::SuperPuckJamData.GameException)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						gameExceptions.Add(gameException);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					originalGameExceptions = ((originalGameExceptions != gameExceptions) ? gameExceptions : null);
					if (originalGameExceptions != null)
					{
						obj.gameExceptions = originalGameExceptions;
					}
					continue;
				}
				case 37:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// level, experience and their perceived counterparts (fields 37–40) are
					// independent floats. Nothing here links one to another.
					float level = reader.ReadSingle();
					obj.level = level;
					continue;
				}
				case 38:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					float experience = reader.ReadSingle();
					obj.experience = experience;
					continue;
				}
				case 39:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// perceivedLevel is read separately from level. It is not derived from it.
					float perceivedLevel = reader.ReadSingle();
					obj.perceivedLevel = perceivedLevel;
					continue;
				}
				case 40:
				{
					if (obj == null)
					{
						obj = new global::SuperPuckJamData.Profile();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					float perceivedExperience = reader.ReadSingle();
					obj.perceivedExperience = perceivedExperience;
					continue;
				}
			}
			// This code runs only when no case matched, because every case ends in continue. The
			// Profile is still created, so a message holding only unknown fields still yields an
			// instance. SkipField consumes the unknown field's payload according to its wire type,
			// so the next header is read from the right place.
			if (obj == null)
			{
				obj = new global::SuperPuckJamData.Profile();
				global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			reader.SkipField();
		}
		// Handles an empty message. When the loop body never ran and no obj was passed in, a
		// default Profile is created here. When obj was supplied, it is returned unchanged.
		if (obj == null)
		{
			obj = new global::SuperPuckJamData.Profile();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
}

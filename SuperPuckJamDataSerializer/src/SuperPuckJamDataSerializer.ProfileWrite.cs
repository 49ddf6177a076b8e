/*
 * Serializes a Profile into protobuf wire format by hand. Each field is written as a numbered
 * header followed by its value, in ascending field number order from 1 to 40. Strings and scalars
 * are written inline and skipped when null or at their type's default. Nested objects are framed
 * by StartSubItem/EndSubItem around a call to the Write overload for their own type. Lists and
 * dictionaries become repeated fields with one framed entry per element, and every call writes
 * into the one ProtoWriter dest passed down the chain.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class SuperPuckJamDataSerializer : TypeModel {
	
	private static void Write(SuperPuckJamData.Profile obj, ProtoBuf.ProtoWriter dest) {
		// The exact-type comparison rejects a derived instance before any byte reaches dest, so
		// only plain Profile objects are written; a null obj fails earlier, at GetType, with a
		// NullReferenceException.
		if(obj.GetType() != typeof(SuperPuckJamData.Profile)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SuperPuckJamData.Profile), obj.GetType());
		
	// Only null is skipped: an empty name is still written as a header plus a zero length prefix.
	// WireType.String marks the field as length-delimited.
	string name = obj.name;
	if(name != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(name, dest);
	}
	// 0.0f is skipped and so is -0.0f, since it compares equal to zero, while NaN is unequal to
	// everything and is written. Fixed32 always takes four bytes after the header.
	float gold = obj.gold;
	if(gold != default(float)) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(gold, dest);
	}
	// Zero is omitted, so an absent field and 0 look the same on the wire. As a worked case, 300
	// games gives key 0x18 ((3<<3)|0) followed by varint bytes 0xAC 0x02.
	int gamesPlayed = obj.gamesPlayed;
	if(gamesPlayed != default(int)) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(gamesPlayed, dest);
	}
	// false is omitted and true is written as the one-byte varint 1.
	bool hideAds = obj.hideAds;
	if(hideAds != default(bool)) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteBoolean(hideAds, dest);
	}
	// A nested message is written as header, then length-prefixed body. Each StartSubItem must be
	// closed by EndSubItem with the token it returned, before the next field's header, or the
	// framing breaks. Field 5's key byte is 0x2A ((5<<3)|2).
	SuperPuckJamData.GameSettings settings = obj.settings;
	if(settings != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
		ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(settings, dest);
		Write(settings, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
	SuperPuckJamData.Upgrades upgrades = obj.upgrades;
	if(upgrades != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
		ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(upgrades, dest);
		Write(upgrades, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
	SuperPuckJamData.Consumables consumables = obj.consumables;
	if(consumables != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
		ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(consumables, dest);
		Write(consumables, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
	SuperPuckJamData.Statistics statisticsBest = obj.statisticsBest;
	if(statisticsBest != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
		ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(statisticsBest, dest);
		Write(statisticsBest, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
// The list becomes an unpacked repeated field: every element gets its own field 9 header and
// sub-item. Element order is kept, and an empty list writes nothing, exactly like null.
List<SuperPuckJamData.RunScore> runScores = obj.runScores;
if(runScores != null) {
	foreach(var runScore in runScores) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(runScore, dest);
		Write(runScore, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
	SuperPuckJamData.Statistics statisticsTotals = obj.statisticsTotals;
	if(statisticsTotals != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
		ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(statisticsTotals, dest);
		Write(statisticsTotals, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
// Each dictionary entry is framed as its own sub-item, and the KeyValuePair is handed whole to a
// Write overload for that pair type. Dictionary enumeration order is unspecified in .NET, so entry
// order in the output can differ between otherwise equal profiles.
Dictionary<string,SuperPuckJamData.SpecialAttack> specialAttacks = obj.specialAttacks;
if(specialAttacks != null) {
	foreach(var specialAttack in specialAttacks) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(specialAttack, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
// The same Write overload for KeyValuePair<int,string> serves four fields: 12, 14, 15 and 18. Only
// the field number tells these maps apart on the wire.
Dictionary<int,string> equippedSpecialAttacks = obj.equippedSpecialAttacks;
if(equippedSpecialAttacks != null) {
	foreach(var equippedSpecialAttack in equippedSpecialAttacks) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(equippedSpecialAttack, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
// SortedDictionary enumerates in ascending key order, so field 13 entries always come out sorted
// by key. The plain Dictionary fields give no such guarantee.
SortedDictionary<int,SuperPuckJamData.Goal> activeGoals = obj.activeGoals;
if(activeGoals != null) {
	foreach(var activeGoal in activeGoals) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(activeGoal, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
Dictionary<int,string> achievements = obj.achievements;
if(achievements != null) {
	foreach(var achievement in achievements) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(achievement, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
Dictionary<int,string> goals = obj.goals;
if(goals != null) {
	foreach(var goal in goals) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(goal, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
	// From field 16 on, the key needs two varint bytes. Here it is (16<<3)|0 = 128, written as
	// 0x80 0x01, whereas fields 1 to 15 fit in one byte.
	bool hideTutorial = obj.hideTutorial;
	if(hideTutorial != default(bool)) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteBoolean(hideTutorial, dest);
	}
Dictionary<string,SuperPuckJamData.Equipment> equipment = obj.equipment;
if(equipment != null) {
	foreach(var equipmentItem in equipment) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(equipmentItem, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
Dictionary<int,string> equippedEquipment = obj.equippedEquipment;
if(equippedEquipment != null) {
	foreach(var equippedItem in equippedEquipment) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(equippedItem, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
	string profileVersion = obj.profileVersion;
	if(profileVersion != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(profileVersion, dest);
	}
	string profileVersionSocial = obj.profileVersionSocial;
	if(profileVersionSocial != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(profileVersionSocial, dest);
	}
// rings and equippedRings share one entry type and one Write overload, and only field numbers 21
// and 22 keep them apart.
Dictionary<int,SuperPuckJamData.Ring> rings = obj.rings;
if(rings != null) {
	foreach(var ring in rings) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(ring, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
Dictionary<int,SuperPuckJamData.Ring> equippedRings = obj.equippedRings;
if(equippedRings != null) {
	foreach(var equippedRing in equippedRings) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(equippedRing, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
	// Strings from this point on follow the same null-only skip as name, so an empty string is
	// still emitted.
	string id = obj.id;
	if(id != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(id, dest);
	}
// Here the element itself is passed to StartSubItem, as with other list elements, whereas
// dictionary entries pass null.
List<SuperPuckJamData.ActiveMessage> activeMessages = obj.activeMessages;
if(activeMessages != null) {
	foreach(var activeMessage in activeMessages) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(activeMessage, dest);
		Write(activeMessage, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
// Sorted by key like field 13, but written under field 25, so the two goal maps stay separate on
// the wire.
SortedDictionary<int,SuperPuckJamData.Goal> activeSpecialGoals = obj.activeSpecialGoals;
if(activeSpecialGoals != null) {
	foreach(var activeSpecialGoal in activeSpecialGoals) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(activeSpecialGoal, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
Dictionary<int,SuperPuckJamData.Pet> pets = obj.pets;
if(pets != null) {
	foreach(var pet in pets) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(pet, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
Dictionary<int,SuperPuckJamData.Pet> equippedPets = obj.equippedPets;
if(equippedPets != null) {
	foreach(var equippedPet in equippedPets) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(equippedPet, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
	string email = obj.email;
	if(email != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(email, dest);
	}
// The @ prefix is needed because event is a C# keyword, and it does not change the identifier.
List<SuperPuckJamData.Event> events = obj.events;
if(events != null) {
	foreach(var @event in events) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(@event, dest);
		Write(@event, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
// statsTotals and statsBest share the KeyValuePair<int,Statistics> overload, which is distinct
// from the single Statistics objects at fields 8 and 10.
Dictionary<int,SuperPuckJamData.Statistics> statsTotals = obj.statsTotals;
if(statsTotals != null) {
	foreach(var statsTotal in statsTotals) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(statsTotal, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
Dictionary<int,SuperPuckJamData.Statistics> statsBest = obj.statsBest;
if(statsBest != null) {
	foreach(var bestStats in statsBest) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(bestStats, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
// Each outer entry's value is itself a sorted map. The overload for this pair type must frame the
// inner map inside the outer entry's sub-item, giving nested length prefixes.
Dictionary<int,SortedDictionary<int,SuperPuckJamData.Goal>> activeGoalsNew = obj.activeGoalsNew;
if(activeGoalsNew != null) {
	foreach(var activeGoalGroup in activeGoalsNew) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(activeGoalGroup, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
Dictionary<int,SortedDictionary<int,SuperPuckJamData.Goal>> currentGoals = obj.currentGoals;
if(currentGoals != null) {
	foreach(var currentGoalGroup in currentGoals) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(currentGoalGroup, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
// The value is a Dictionary<int,string>, so the inner map's entry order is unspecified, unlike the
// sorted maps in fields 32 and 33.
Dictionary<int,Dictionary<int,string>> completedGoals = obj.completedGoals;
if(completedGoals != null) {
	foreach(var completedGoalGroup in completedGoals) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(completedGoalGroup, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
	// A negative mode would be written by WriteInt32 as a ten-byte sign-extended varint, as
	// protobuf int32 requires, while 0 is omitted.
	int lastGameMode = obj.lastGameMode;
	if(lastGameMode != default(int)) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(lastGameMode, dest);
	}
List<SuperPuckJamData.GameException> gameExceptions = obj.gameExceptions;
if(gameExceptions != null) {
	foreach(var gameException in gameExceptions) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(36, ProtoBuf.WireType.String, dest);
		var token = ProtoBuf.ProtoWriter.StartSubItem(gameException, dest);
		Write(gameException, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
}
	// The last four floats use the same rule as gold: 0 and -0 are dropped and any other value,
	// NaN included, costs a two-byte key plus four data bytes.
	float level = obj.level;
	if(level != default(float)) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(37, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(level, dest);
	}
	float experience = obj.experience;
	if(experience != default(float)) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(38, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(experience, dest);
	}
	float perceivedLevel = obj.perceivedLevel;
	if(perceivedLevel != default(float)) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(39, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(perceivedLevel, dest);
	}
	float perceivedExperience = obj.perceivedExperience;
	if(perceivedExperience != default(float)) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(40, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(perceivedExperience, dest);
	}
	}
}

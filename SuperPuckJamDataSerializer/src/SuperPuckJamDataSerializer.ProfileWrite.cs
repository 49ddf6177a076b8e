using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class SuperPuckJamDataSerializer : TypeModel {
	
	private static void Write(SuperPuckJamData.Profile obj, ProtoBuf.ProtoWriter dest) {
		// Only an exact Profile is accepted. A subclass could carry fields this writer does not
		// know, so it is rejected instead of being silently cut down to the base fields.
		if(obj.GetType() != typeof(SuperPuckJamData.Profile)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SuperPuckJamData.Profile), obj.GetType());
		
	string tmp1 = obj.name; // name
	// A null string is left out, but an empty string is still written as a zero-length field. A
	// reader therefore sees null and "" differently.
	if(tmp1 != null) {
		// Field numbers are the wire contract with saved profiles. Renumbering or reusing one
		// makes older saves decode into the wrong member. The header is (1 << 3) | 2 = 10, one
		// byte.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(tmp1, dest);
	}
	float tmp2 = obj.gold; // gold
	// The default check skips 0 and also -0f, since -0f == 0f. NaN never equals 0, so it is always
	// written. A missing field reads back as 0.
	if(tmp2 != default(float)) {
		// Fixed32 always takes 4 bytes after the header. For gold = 12.5 the output is header (2
		// << 3) | 5 = 21, then the 4 little-endian bytes of the float.
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(tmp2, dest);
	}
	int tmp3 = obj.gamesPlayed; // gamesPlayed
	if(tmp3 != default(int)) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		// A negative int as a varint takes 10 bytes, because it is sign-extended to 64 bits. Zero
		// is never written.
		ProtoBuf.ProtoWriter.WriteInt32(tmp3, dest);
	}
	bool tmp4 = obj.hideAds; // hideAds
	if(tmp4 != default(bool)) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		// Only true is ever written. False is the default on read.
		ProtoBuf.ProtoWriter.WriteBoolean(tmp4, dest);
	}
	SuperPuckJamData.GameSettings tmp5 = obj.settings; // settings
	if(tmp5 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
		// The item is passed so the writer can track it while it is open. StartSubItem and
		// EndSubItem must always pair with the same token. The nested message is length-prefixed,
		// so a missed EndSubItem corrupts everything after it.
		ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(tmp5, dest);
		// Overload resolution on the static type picks the GameSettings writer here, not this
		// method.
		Write(tmp5, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token1, dest);
	}
	SuperPuckJamData.Upgrades tmp6 = obj.upgrades; // upgrades
	if(tmp6 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
		ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(tmp6, dest);
		Write(tmp6, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
	}
	SuperPuckJamData.Consumables tmp7 = obj.consumables; // consumables
	if(tmp7 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
		ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(tmp7, dest);
		Write(tmp7, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
	}
	SuperPuckJamData.Statistics tmp8 = obj.statisticsBest; // statisticsBest
	if(tmp8 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
		ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem(tmp8, dest);
		Write(tmp8, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
	}
List<SuperPuckJamData.RunScore> tmp9 = obj.runScores; // runScores
if(tmp9 != null) {
	// Each element repeats field 9 as its own sub-message. An empty list writes nothing, the same
	// as null, so a reader cannot tell the two apart. Null elements are not checked here.
	foreach(var tmp10 in tmp9) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
		var token5 = ProtoBuf.ProtoWriter.StartSubItem(tmp10, dest);
		Write(tmp10, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token5, dest);
	}
}
	SuperPuckJamData.Statistics tmp11 = obj.statisticsTotals; // statisticsTotals
	if(tmp11 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
		ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoWriter.StartSubItem(tmp11, dest);
		Write(tmp11, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token6, dest);
	}
Dictionary<string,SuperPuckJamData.SpecialAttack> tmp12 = obj.specialAttacks; // specialAttacks
if(tmp12 != null) {
	// Entry order follows Dictionary enumeration, which is not guaranteed stable. The same profile
	// can therefore produce different bytes, so do not compare saves byte for byte.
	foreach(var tmp13 in tmp12) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
		// Dictionary entries are KeyValuePair structs, so no object is passed for tracking. Each
		// entry becomes one repeated map-style sub-message.
		var token7 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp13, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token7, dest);
	}
}
Dictionary<int,string> tmp14 = obj.equippedSpecialAttacks; // equippedSpecialAttacks
if(tmp14 != null) {
	foreach(var tmp15 in tmp14) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
		var token8 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp15, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token8, dest);
	}
}
SortedDictionary<int,SuperPuckJamData.Goal> tmp16 = obj.activeGoals; // activeGoals
if(tmp16 != null) {
	// SortedDictionary enumerates in ascending key order, so these entries are written sorted by
	// key.
	foreach(var tmp17 in tmp16) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
		var token9 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp17, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token9, dest);
	}
}
Dictionary<int,string> tmp18 = obj.achievements; // achievements
if(tmp18 != null) {
	foreach(var tmp19 in tmp18) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
		var token10 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp19, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token10, dest);
	}
}
Dictionary<int,string> tmp20 = obj.goals; // goals
if(tmp20 != null) {
	foreach(var tmp21 in tmp20) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
		var token11 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp21, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token11, dest);
	}
}
	bool tmp22 = obj.hideTutorial; // hideTutorial
	if(tmp22 != default(bool)) {
		// Fields are written in ascending number order, which is why hideTutorial (16) comes after
		// the field-15 map. A reader accepts any order, but keeping this order keeps the output
		// stable.
		ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteBoolean(tmp22, dest);
	}
Dictionary<string,SuperPuckJamData.Equipment> tmp23 = obj.equipment; // equipment
if(tmp23 != null) {
	foreach(var tmp24 in tmp23) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, dest);
		var token12 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp24, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token12, dest);
	}
}
Dictionary<int,string> tmp25 = obj.equippedEquipment; // equippedEquipment
if(tmp25 != null) {
	foreach(var tmp26 in tmp25) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, dest);
		var token13 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp26, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token13, dest);
	}
}
	string tmp27 = obj.profileVersion; // profileVersion
	if(tmp27 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(tmp27, dest);
	}
	string tmp28 = obj.profileVersionSocial; // profileVersionSocial
	if(tmp28 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(tmp28, dest);
	}
Dictionary<int,SuperPuckJamData.Ring> tmp29 = obj.rings; // rings
if(tmp29 != null) {
	foreach(var tmp30 in tmp29) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, dest);
		var token14 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp30, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token14, dest);
	}
}
Dictionary<int,SuperPuckJamData.Ring> tmp31 = obj.equippedRings; // equippedRings
if(tmp31 != null) {
	foreach(var tmp32 in tmp31) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, dest);
		var token15 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp32, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token15, dest);
	}
}
	string tmp33 = obj.id; // id
	if(tmp33 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(tmp33, dest);
	}
List<SuperPuckJamData.ActiveMessage> tmp34 = obj.activeMessages; // activeMessages
if(tmp34 != null) {
	foreach(var tmp35 in tmp34) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.String, dest);
		var token16 = ProtoBuf.ProtoWriter.StartSubItem(tmp35, dest);
		Write(tmp35, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token16, dest);
	}
}
SortedDictionary<int,SuperPuckJamData.Goal> tmp36 = obj.activeSpecialGoals; // activeSpecialGoals
if(tmp36 != null) {
	foreach(var tmp37 in tmp36) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, dest);
		var token17 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp37, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token17, dest);
	}
}
Dictionary<int,SuperPuckJamData.Pet> tmp38 = obj.pets; // pets
if(tmp38 != null) {
	foreach(var tmp39 in tmp38) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, dest);
		var token18 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp39, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token18, dest);
	}
}
Dictionary<int,SuperPuckJamData.Pet> tmp40 = obj.equippedPets; // equippedPets
if(tmp40 != null) {
	foreach(var tmp41 in tmp40) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.String, dest);
		var token19 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp41, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token19, dest);
	}
}
	string tmp42 = obj.email; // email
	if(tmp42 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(tmp42, dest);
	}
List<SuperPuckJamData.Event> tmp43 = obj.events; // events
if(tmp43 != null) {
	foreach(var tmp44 in tmp43) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.String, dest);
		var token20 = ProtoBuf.ProtoWriter.StartSubItem(tmp44, dest);
		Write(tmp44, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token20, dest);
	}
}
Dictionary<int,SuperPuckJamData.Statistics> tmp45 = obj.statsTotals; // statsTotals
if(tmp45 != null) {
	foreach(var tmp46 in tmp45) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.String, dest);
		var token21 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp46, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token21, dest);
	}
}
Dictionary<int,SuperPuckJamData.Statistics> tmp47 = obj.statsBest; // statsBest
if(tmp47 != null) {
	foreach(var tmp48 in tmp47) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.String, dest);
		var token22 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp48, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token22, dest);
	}
}
// The value is itself a SortedDictionary. Each outer entry nests a further set of entry
// sub-messages, one level deeper of length prefixes.
Dictionary<int,SortedDictionary<int,SuperPuckJamData.Goal>> tmp49 = obj.activeGoalsNew; // activeGoalsNew
if(tmp49 != null) {
	foreach(var tmp50 in tmp49) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.String, dest);
		var token23 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp50, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token23, dest);
	}
}
Dictionary<int,SortedDictionary<int,SuperPuckJamData.Goal>> tmp51 = obj.currentGoals; // currentGoals
if(tmp51 != null) {
	foreach(var tmp52 in tmp51) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.String, dest);
		var token24 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp52, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token24, dest);
	}
}
// This is an inner map of int to string inside each outer entry. An empty inner map still writes
// the outer entry with its key.
Dictionary<int,Dictionary<int,string>> tmp53 = obj.completedGoals; // completedGoals
if(tmp53 != null) {
	foreach(var tmp54 in tmp53) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.String, dest);
		var token25 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp54, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token25, dest);
	}
}
	int tmp55 = obj.lastGameMode; // lastGameMode
	if(tmp55 != default(int)) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(tmp55, dest);
	}
List<SuperPuckJamData.GameException> tmp56 = obj.gameExceptions; // gameExceptions
if(tmp56 != null) {
	foreach(var tmp57 in tmp56) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(36, ProtoBuf.WireType.String, dest);
		var token26 = ProtoBuf.ProtoWriter.StartSubItem(tmp57, dest);
		Write(tmp57, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token26, dest);
	}
}
	float tmp58 = obj.level; // level
	if(tmp58 != default(float)) {
		// Field numbers from 16 up need a two-byte header. Here (37 << 3) | 5 = 301 encodes as
		// bytes 0xAD 0x02.
		ProtoBuf.ProtoWriter.WriteFieldHeader(37, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(tmp58, dest);
	}
	float tmp59 = obj.experience; // experience
	if(tmp59 != default(float)) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(38, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(tmp59, dest);
	}
	float tmp60 = obj.perceivedLevel; // perceivedLevel
	if(tmp60 != default(float)) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(39, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(tmp60, dest);
	}
	float tmp61 = obj.perceivedExperience; // perceivedExperience
	// This follows the same zero-skip rule as the other floats. A perceived experience of exactly
	// 0 is omitted, and on read it is indistinguishable from a field that was never set.
	if(tmp61 != default(float)) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(40, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(tmp61, dest);
	}
	}
}

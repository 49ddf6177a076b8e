public sealed partial class SuperPuckJamDataSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Rebuilds a Statistics object from a protobuf stream. When the caller passes an existing
	/// instance, fields found in the stream overwrite its values and fields not in the stream keep
	/// their current values, so this merges rather than replaces. When null is passed, a new object
	/// is created on first use. The result is never null, even for an empty message.
	/// </summary>
	private static SuperPuckJamData.Statistics Read(SuperPuckJamData.Statistics instance, ProtoBuf.ProtoReader source) {
		int num;
		// ReadFieldHeader returns zero or less at the end of this message, which ends the loop.
		// Each case must consume exactly its own payload so the next header is read from the right
		// position.
		while ((num = source.ReadFieldHeader()) > 0) {
			// Every statistic except the timestamp is stored as a float and read as a 32-bit fixed
			// value. Changing a field's type here without changing the writer would make existing
			// saves read wrongly.
			float single;
			switch (num) {
				case 1: {
						// The object is created lazily and registered with NoteObject before any
						// of its fields are assigned. That registration lets the reader resolve
						// references back to this object while the message is still being read, so
						// it must stay ahead of the field reads.
						if (instance == null) {
							SuperPuckJamData.Statistics statistics = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics, source);
							instance = statistics;
						}
						// The case labels are the field numbers stored in saved data. Renumbering
						// a case would move existing values into a different statistic.
						single = source.ReadSingle();
						instance.goldCollected = single;
						continue;
					}
				case 2: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics1 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics1, source);
							instance = statistics1;
						}
						single = source.ReadSingle();
						instance.totalScore = single;
						continue;
					}
				case 3: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics2 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics2, source);
							instance = statistics2;
						}
						single = source.ReadSingle();
						instance.totalDistance = single;
						continue;
					}
				case 4: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics3 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics3, source);
							instance = statistics3;
						}
						single = source.ReadSingle();
						instance.enemiesKilled = single;
						continue;
					}
				case 5: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics4 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics4, source);
							instance = statistics4;
						}
						single = source.ReadSingle();
						instance.bottlesKilled = single;
						continue;
					}
				case 6: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics5 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics5, source);
							instance = statistics5;
						}
						single = source.ReadSingle();
						instance.hitByEnemies = single;
						continue;
					}
				case 7: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics6 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics6, source);
							instance = statistics6;
						}
						single = source.ReadSingle();
						instance.hitByBottles = single;
						continue;
					}
				case 8: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics7 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics7, source);
							instance = statistics7;
						}
						single = source.ReadSingle();
						instance.itemsCollected = single;
						continue;
					}
				case 9: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics8 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics8, source);
							instance = statistics8;
						}
						single = source.ReadSingle();
						instance.pucksThrown = single;
						continue;
					}
				case 10: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics9 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics9, source);
							instance = statistics9;
						}
						single = source.ReadSingle();
						instance.stickSwung = single;
						continue;
					}
				case 11: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics10 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics10, source);
							instance = statistics10;
						}
						// The timestamp is the only non-float field. It uses protobuf-net's BCL
						// DateTime encoding and not ReadSingle, so the save must hold it in that
						// same encoding.
						System.DateTime dateTime = ProtoBuf.BclHelpers.ReadDateTime(source);
						instance.timeStamp = dateTime;
						continue;
					}
				case 12: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics11 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics11, source);
							instance = statistics11;
						}
						single = source.ReadSingle();
						instance.cratesKilled = single;
						continue;
					}
				case 13: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics12 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics12, source);
							instance = statistics12;
						}
						single = source.ReadSingle();
						instance.enemiesHit = single;
						continue;
					}
				case 14: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics13 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics13, source);
							instance = statistics13;
						}
						single = source.ReadSingle();
						instance.maximumCombo = single;
						continue;
					}
				case 15: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics14 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics14, source);
							instance = statistics14;
						}
						single = source.ReadSingle();
						instance.damageDealt = single;
						continue;
					}
				case 16: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics15 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics15, source);
							instance = statistics15;
						}
						single = source.ReadSingle();
						instance.cratesMissed = single;
						continue;
					}
				case 17: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics16 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics16, source);
							instance = statistics16;
						}
						single = source.ReadSingle();
						instance.bottlesMissed = single;
						continue;
					}
				case 18: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics17 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics17, source);
							instance = statistics17;
						}
						single = source.ReadSingle();
						instance.pucksDeflected = single;
						continue;
					}
				case 19: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics18 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics18, source);
							instance = statistics18;
						}
						single = source.ReadSingle();
						instance.enemiesMissed = single;
						continue;
					}
				case 20: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics19 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics19, source);
							instance = statistics19;
						}
						single = source.ReadSingle();
						instance.stickHits = single;
						continue;
					}
				case 21: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics20 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics20, source);
							instance = statistics20;
						}
						single = source.ReadSingle();
						instance.faceShots = single;
						continue;
					}
				case 22: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics21 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics21, source);
							instance = statistics21;
						}
						single = source.ReadSingle();
						instance.groinShots = single;
						continue;
					}
				case 23: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics22 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics22, source);
							instance = statistics22;
						}
						single = source.ReadSingle();
						instance.hitByKegs = single;
						continue;
					}
				case 24: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics23 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics23, source);
							instance = statistics23;
						}
						single = source.ReadSingle();
						instance.kegsKilled = single;
						continue;
					}
				case 25: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics24 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics24, source);
							instance = statistics24;
						}
						single = source.ReadSingle();
						instance.goldSpent = single;
						continue;
					}
				case 26: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics25 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics25, source);
							instance = statistics25;
						}
						single = source.ReadSingle();
						instance.criticalPuckHits = single;
						continue;
					}
				case 27: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics26 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics26, source);
							instance = statistics26;
						}
						single = source.ReadSingle();
						instance.criticalStickHits = single;
						continue;
					}
				case 28: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics27 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics27, source);
							instance = statistics27;
						}
						single = source.ReadSingle();
						instance.upgradesPurchased = single;
						continue;
					}
				case 29: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics28 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics28, source);
							instance = statistics28;
						}
						single = source.ReadSingle();
						instance.preemptiveStrikes = single;
						continue;
					}
				case 30: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics29 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics29, source);
							instance = statistics29;
						}
						single = source.ReadSingle();
						instance.counterAttacks = single;
						continue;
					}
				case 31: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics30 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics30, source);
							instance = statistics30;
						}
						single = source.ReadSingle();
						instance.timesEnraged = single;
						continue;
					}
				case 32: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics31 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics31, source);
							instance = statistics31;
						}
						single = source.ReadSingle();
						instance.damageNeglected = single;
						continue;
					}
				case 33: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics32 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics32, source);
							instance = statistics32;
						}
						single = source.ReadSingle();
						instance.specialPuckStorm = single;
						continue;
					}
				case 34: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics33 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics33, source);
							instance = statistics33;
						}
						single = source.ReadSingle();
						instance.specialHowitzer = single;
						continue;
					}
				case 35: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics34 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics34, source);
							instance = statistics34;
						}
						single = source.ReadSingle();
						instance.specialEnforcer = single;
						continue;
					}
				case 36: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics35 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics35, source);
							instance = statistics35;
						}
						single = source.ReadSingle();
						instance.specialCheck = single;
						continue;
					}
				case 37: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics36 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics36, source);
							instance = statistics36;
						}
						single = source.ReadSingle();
						instance.hitByTires = single;
						continue;
					}
				case 38: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics37 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics37, source);
							instance = statistics37;
						}
						single = source.ReadSingle();
						instance.hitByTShirts = single;
						continue;
					}
				case 39: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics38 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics38, source);
							instance = statistics38;
						}
						single = source.ReadSingle();
						instance.goaliesKilled = single;
						continue;
					}
				case 40: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics39 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics39, source);
							instance = statistics39;
						}
						single = source.ReadSingle();
						instance.jambonisKilled = single;
						continue;
					}
				case 41: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics40 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics40, source);
							instance = statistics40;
						}
						single = source.ReadSingle();
						instance.lightsDestroyed = single;
						continue;
					}
				case 42: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics41 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics41, source);
							instance = statistics41;
						}
						single = source.ReadSingle();
						instance.rainbowKills = single;
						continue;
					}
				case 43: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics42 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics42, source);
							instance = statistics42;
						}
						single = source.ReadSingle();
						instance.enemiesDecapitated = single;
						continue;
					}
				case 44: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics43 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics43, source);
							instance = statistics43;
						}
						single = source.ReadSingle();
						instance.rageGained = single;
						continue;
					}
				case 45: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics44 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics44, source);
							instance = statistics44;
						}
						single = source.ReadSingle();
						instance.rageWasted = single;
						continue;
					}
				case 46: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics45 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics45, source);
							instance = statistics45;
						}
						single = source.ReadSingle();
						instance.rageLost = single;
						continue;
					}
				case 47: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics46 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics46, source);
							instance = statistics46;
						}
						single = source.ReadSingle();
						instance.rageSpent = single;
						continue;
					}
				case 48: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics47 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics47, source);
							instance = statistics47;
						}
						single = source.ReadSingle();
						instance.chargedShots = single;
						continue;
					}
				case 49: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics48 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics48, source);
							instance = statistics48;
						}
						single = source.ReadSingle();
						instance.toiletPaperExplosion = single;
						continue;
					}
				case 50: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics49 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics49, source);
							instance = statistics49;
						}
						single = source.ReadSingle();
						instance.goalsCompleted = single;
						continue;
					}
				case 51: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics50 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics50, source);
							instance = statistics50;
						}
						single = source.ReadSingle();
						instance.gameTime = single;
						continue;
					}
				case 52: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics51 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics51, source);
							instance = statistics51;
						}
						single = source.ReadSingle();
						instance.goldFromSales = single;
						continue;
					}
				case 53: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics52 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics52, source);
							instance = statistics52;
						}
						single = source.ReadSingle();
						instance.equipmentFound = single;
						continue;
					}
				case 54: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics53 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics53, source);
							instance = statistics53;
						}
						single = source.ReadSingle();
						instance.equipmentUpgrades = single;
						continue;
					}
				case 55: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics54 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics54, source);
							instance = statistics54;
						}
						single = source.ReadSingle();
						instance.equipmentSold = single;
						continue;
					}
				case 56: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics55 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics55, source);
							instance = statistics55;
						}
						single = source.ReadSingle();
						instance.casesCollected = single;
						continue;
					}
				case 57: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics56 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics56, source);
							instance = statistics56;
						}
						single = source.ReadSingle();
						instance.blimpsDestroyed = single;
						continue;
					}
				case 58: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics57 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics57, source);
							instance = statistics57;
						}
						single = source.ReadSingle();
						instance.superEnemiesKilled = single;
						continue;
					}
				case 59: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics58 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics58, source);
							instance = statistics58;
						}
						single = source.ReadSingle();
						instance.ringLevelFound = single;
						continue;
					}
				case 60: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics59 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics59, source);
							instance = statistics59;
						}
						single = source.ReadSingle();
						instance.goalsDismissed = single;
						continue;
					}
				case 61: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics60 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics60, source);
							instance = statistics60;
						}
						single = source.ReadSingle();
						instance.poisonCollected = single;
						continue;
					}
				case 62: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics61 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics61, source);
							instance = statistics61;
						}
						single = source.ReadSingle();
						instance.weeklyGoalsCompleted = single;
						continue;
					}
				case 63: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics62 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics62, source);
							instance = statistics62;
						}
						single = source.ReadSingle();
						instance.dailyRewardGold = single;
						continue;
					}
				case 64: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics63 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics63, source);
							instance = statistics63;
						}
						single = source.ReadSingle();
						instance.petLevelFound = single;
						continue;
					}
				case 65: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics64 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics64, source);
							instance = statistics64;
						}
						single = source.ReadSingle();
						instance.petsFound = single;
						continue;
					}
				case 66: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics65 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics65, source);
							instance = statistics65;
						}
						single = source.ReadSingle();
						instance.hitByGlass = single;
						continue;
					}
				case 67: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics66 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics66, source);
							instance = statistics66;
						}
						single = source.ReadSingle();
						instance.blimpBossesKilled = single;
						continue;
					}
				case 68: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics67 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics67, source);
							instance = statistics67;
						}
						single = source.ReadSingle();
						instance.gamesPlayed = single;
						continue;
					}
				// Unrecognised field numbers are skipped, not rejected. Data that carries extra
				// fields still loads, and those fields are dropped. An instance is still created
				// here, so a message holding only unknown fields gives a fresh object and not
				// null.
				default: {
						if (instance == null) {
							SuperPuckJamData.Statistics statistics68 = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(statistics68, source);
							instance = statistics68;
						}
						source.SkipField();
						continue;
					}
			}
		}
		// This covers a message with no fields at all. The caller still gets a registered instance
		// with default values, so no null check is needed downstream.
		if (instance == null) {
			SuperPuckJamData.Statistics statistics1 = new SuperPuckJamData.Statistics();
			ProtoBuf.ProtoReader.NoteObject(statistics1, source);
			instance = statistics1;
		}
		return instance;
	}
}

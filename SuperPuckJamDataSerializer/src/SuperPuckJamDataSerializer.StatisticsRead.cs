public sealed partial class SuperPuckJamDataSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Merges one protobuf-encoded Statistics message from source into instance and returns it. A
	/// caller may pass an existing object: only the field numbers that appear in the stream
	/// overwrite its members, and absent fields keep their current values. A null instance makes
	/// the method build a new object, either on the first field it meets or after the loop when no
	/// field arrived. The result is therefore never null, and it is the caller's own object
	/// whenever one was passed.
	/// </summary>
	private static SuperPuckJamData.Statistics Read(SuperPuckJamData.Statistics instance, ProtoBuf.ProtoReader source) {
		// Holds the number of the current field header; it is declared outside the loop so the
		// while condition can both assign and test it.
		int field;
		// ReadFieldHeader moves to the next field and yields its number, or a value of zero or
		// less once the current message has no more fields, which ends the loop. Each branch must
		// consume its own value (through ReadSingle, ReadDateTime or SkipField) before the next
		// header is read, so the reader stays positioned on a header.
		while ((field = source.ReadFieldHeader()) > 0) {
			// Shared scratch slot for every float-valued field; it carries nothing between
			// iterations because each branch writes it before using it.
			float single;
			// Dispatches on the field number, which is the wire contract: numbers 1 to 68 each map
			// to exactly one member, so renumbering a case would send previously written data into
			// a different member. For example, a header numbered 5 routes the next float into
			// bottlesKilled.
			switch (field) {
				case 1: {
						// The object is created lazily, only when a field arrives and no instance
						// was passed in; every branch repeats this guard because any field number
						// may be the first one in the stream.
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							// NoteObject registers the new object with the reader right after
							// construction and before any value is read into it, so the reader
							// knows this object is the one being filled for the current message.
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						// Reads the value that follows the header just read as a 32-bit float.
						single = source.ReadSingle();
						// If the same field number occurs more than once in the stream, each
						// occurrence assigns again, so the last value read wins.
						instance.goldCollected = single;
						// continue jumps straight back to the header read; nothing follows the
						// switch inside the loop, so every branch ends this way.
						continue;
					}
				// From here on each case follows the same steps as case 1: make sure an instance
				// exists, read one value, store it in one member, and go back for the next header.
				// Only case 11 reads a type other than float.
				case 2: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.totalScore = single;
						continue;
					}
				case 3: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.totalDistance = single;
						continue;
					}
				case 4: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						// Whatever float arrives, including zero or a negative value, is stored
						// without checks; this method enforces no range on any counter.
						instance.enemiesKilled = single;
						continue;
					}
				case 5: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.bottlesKilled = single;
						continue;
					}
				case 6: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.hitByEnemies = single;
						continue;
					}
				case 7: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.hitByBottles = single;
						continue;
					}
				case 8: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.itemsCollected = single;
						continue;
					}
				case 9: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.pucksThrown = single;
						continue;
					}
				case 10: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.stickSwung = single;
						continue;
					}
				// Field 11 is the only field whose value is not a float; it carries a DateTime.
				case 11: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						// BclHelpers.ReadDateTime decodes protobuf-net's own DateTime encoding;
						// ReadSingle would not decode this field's value, so the type of read must
						// match the member for each field number.
						System.DateTime dateTime = ProtoBuf.BclHelpers.ReadDateTime(source);
						// Like the float members, timeStamp is overwritten by any later occurrence
						// of field 11.
						instance.timeStamp = dateTime;
						continue;
					}
				// Float fields resume at 12, so the timestamp sits between stickSwung and
				// cratesKilled in the numbering.
				case 12: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.cratesKilled = single;
						continue;
					}
				case 13: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.enemiesHit = single;
						continue;
					}
				case 14: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.maximumCombo = single;
						continue;
					}
				case 15: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.damageDealt = single;
						continue;
					}
				case 16: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.cratesMissed = single;
						continue;
					}
				case 17: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.bottlesMissed = single;
						continue;
					}
				case 18: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.pucksDeflected = single;
						continue;
					}
				case 19: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.enemiesMissed = single;
						continue;
					}
				case 20: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.stickHits = single;
						continue;
					}
				case 21: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.faceShots = single;
						continue;
					}
				case 22: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.groinShots = single;
						continue;
					}
				case 23: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.hitByKegs = single;
						continue;
					}
				case 24: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.kegsKilled = single;
						continue;
					}
				case 25: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.goldSpent = single;
						continue;
					}
				// Counters such as criticalPuckHits are read as floats like all other statistics,
				// so a fractional value on the wire is kept rather than rounded.
				case 26: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.criticalPuckHits = single;
						continue;
					}
				case 27: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.criticalStickHits = single;
						continue;
					}
				case 28: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.upgradesPurchased = single;
						continue;
					}
				case 29: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.preemptiveStrikes = single;
						continue;
					}
				case 30: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.counterAttacks = single;
						continue;
					}
				case 31: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.timesEnraged = single;
						continue;
					}
				case 32: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.damageNeglected = single;
						continue;
					}
				case 33: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.specialPuckStorm = single;
						continue;
					}
				case 34: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.specialHowitzer = single;
						continue;
					}
				case 35: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.specialEnforcer = single;
						continue;
					}
				case 36: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.specialCheck = single;
						continue;
					}
				case 37: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.hitByTires = single;
						continue;
					}
				case 38: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.hitByTShirts = single;
						continue;
					}
				// A new statistic needs a new case with an unused number; reusing any number from
				// this list would make existing data written under that number land in the new
				// member.
				case 39: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.goaliesKilled = single;
						continue;
					}
				case 40: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.jambonisKilled = single;
						continue;
					}
				case 41: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.lightsDestroyed = single;
						continue;
					}
				case 42: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.rainbowKills = single;
						continue;
					}
				case 43: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.enemiesDecapitated = single;
						continue;
					}
				case 44: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.rageGained = single;
						continue;
					}
				case 45: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.rageWasted = single;
						continue;
					}
				case 46: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.rageLost = single;
						continue;
					}
				case 47: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.rageSpent = single;
						continue;
					}
				case 48: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.chargedShots = single;
						continue;
					}
				case 49: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.toiletPaperExplosion = single;
						continue;
					}
				case 50: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.goalsCompleted = single;
						continue;
					}
				case 51: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.gameTime = single;
						continue;
					}
				case 52: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.goldFromSales = single;
						continue;
					}
				case 53: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.equipmentFound = single;
						continue;
					}
				case 54: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.equipmentUpgrades = single;
						continue;
					}
				case 55: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.equipmentSold = single;
						continue;
					}
				case 56: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.casesCollected = single;
						continue;
					}
				case 57: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.blimpsDestroyed = single;
						continue;
					}
				case 58: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.superEnemiesKilled = single;
						continue;
					}
				case 59: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.ringLevelFound = single;
						continue;
					}
				case 60: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.goalsDismissed = single;
						continue;
					}
				case 61: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.poisonCollected = single;
						continue;
					}
				case 62: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.weeklyGoalsCompleted = single;
						continue;
					}
				case 63: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.dailyRewardGold = single;
						continue;
					}
				case 64: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.petLevelFound = single;
						continue;
					}
				case 65: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.petsFound = single;
						continue;
					}
				case 66: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.hitByGlass = single;
						continue;
					}
				case 67: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.blimpBossesKilled = single;
						continue;
					}
				// Field 68 is the highest number handled here; any larger number falls through to
				// the default branch.
				case 68: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						single = source.ReadSingle();
						instance.gamesPlayed = single;
						continue;
					}
				// An unknown field number is not an error: the object is still created, so the
				// result is non-null even when a message holds only unknown fields, and the value
				// itself is skipped.
				default: {
						if (instance == null) {
							instance = new SuperPuckJamData.Statistics();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						// SkipField consumes the value according to the wire type in its header,
						// which keeps the reader aligned on the next header; data written with
						// extra fields therefore still loads, and those extras are dropped.
						source.SkipField();
						continue;
					}
			}
		}
		// Reached with a null instance only when the stream held no fields at all and the caller
		// passed none: the empty message still yields a fresh Statistics with every member at its
		// default, registered with the reader just as in the branches.
		if (instance == null) {
			instance = new SuperPuckJamData.Statistics();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		// When the caller passed an instance, this is the same reference, now carrying the values
		// that were read.
		return instance;
	}
}

public sealed partial class SuperPuckJamDataSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serializes one Statistics object field by field onto the writer, using the protobuf field
    /// numbers 1 to 68, in ascending order. Field 11 is a DateTime and every other field is a
    /// float. Calling this with a null argument throws NullReferenceException at the first GetType
    /// call, before anything is written.
    /// </summary>
    private static void Write(SuperPuckJamData.Statistics statistics, ProtoBuf.ProtoWriter writer) {
        // The check compares exact runtime types, so an instance of any subclass is rejected
        // through ThrowUnexpectedSubtype before a single byte reaches the writer. A subclass would
        // otherwise be written as if it were the base class.
        if (statistics.GetType() != typeof(SuperPuckJamData.Statistics)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SuperPuckJamData.Statistics), statistics.GetType());
        }

        // Each float field follows the same pattern: read the member once into a local, skip it
        // when it equals zero, otherwise write a header and then the value. Because -0f == 0f in
        // C#, negative zero is skipped too. NaN compares unequal to zero, so a NaN value is
        // written.
        float goldCollected = statistics.goldCollected;
        if (goldCollected != 0f) {
            // The header is the varint (fieldNumber << 3) | wireType, and Fixed32 is wire type 5.
            // For field 1 that gives (1 << 3) | 5 = 13, the single byte 0x0D.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, writer);
            // WriteSingle emits the float as four little-endian bytes, so this whole field takes
            // five bytes on the wire: one tag byte plus four payload bytes.
            ProtoBuf.ProtoWriter.WriteSingle(goldCollected, writer);
        }

        // Field 2 follows the same skip-on-zero rule. Its tag is (2 << 3) | 5 = 21, the byte 0x15.
        float totalScore = statistics.totalScore;
        if (totalScore != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(totalScore, writer);
        }

        // Field 3 uses tag (3 << 3) | 5 = 29. A Statistics object whose floats are all zero writes
        // none of them, only the timestamp.
        float totalDistance = statistics.totalDistance;
        if (totalDistance != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(totalDistance, writer);
        }

        // Field 4 uses tag (4 << 3) | 5 = 37.
        float enemiesKilled = statistics.enemiesKilled;
        if (enemiesKilled != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(enemiesKilled, writer);
        }

        float bottlesKilled = statistics.bottlesKilled;
        if (bottlesKilled != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(bottlesKilled, writer);
        }

        float hitByEnemies = statistics.hitByEnemies;
        if (hitByEnemies != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(hitByEnemies, writer);
        }

        // Field 7 uses tag (7 << 3) | 5 = 61. Every float field up to 15 still fits in a one-byte
        // tag.
        float hitByBottles = statistics.hitByBottles;
        if (hitByBottles != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(hitByBottles, writer);
        }

        float itemsCollected = statistics.itemsCollected;
        if (itemsCollected != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(itemsCollected, writer);
        }

        float pucksThrown = statistics.pucksThrown;
        if (pucksThrown != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(pucksThrown, writer);
        }

        // Field 10 uses tag (10 << 3) | 5 = 85. It is the last float field before the timestamp at
        // 11, which keeps the output in ascending field order.
        float stickSwung = statistics.stickSwung;
        if (stickSwung != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(stickSwung, writer);
        }

        // Unlike every other member, the timestamp has no zero check. It is written even when it
        // holds default(DateTime), so field 11 appears in every encoded Statistics.
        System.DateTime timeStamp = statistics.timeStamp;
        // Wire type String is the protobuf length-delimited type, value 2. The tag is (11 << 3) |
        // 2 = 90, the byte 0x5A. It has to precede the call below, which writes the DateTime as a
        // nested length-delimited value.
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
        // BclHelpers.WriteDateTime encodes the DateTime in protobuf-net's own representation for
        // BCL types, not as a float. A reader must decode field 11 with the matching protobuf-net
        // helper.
        ProtoBuf.BclHelpers.WriteDateTime(timeStamp, writer);

        // Field 12 resumes the float pattern right after the timestamp, using tag (12 << 3) | 5 =
        // 101.
        float cratesKilled = statistics.cratesKilled;
        if (cratesKilled != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(cratesKilled, writer);
        }

        float enemiesHit = statistics.enemiesHit;
        if (enemiesHit != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(enemiesHit, writer);
        }

        // Field 14 uses tag (14 << 3) | 5 = 117.
        float maximumCombo = statistics.maximumCombo;
        if (maximumCombo != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(maximumCombo, writer);
        }

        // Field 15 uses tag (15 << 3) | 5 = 125. This is the largest tag that still fits in one
        // varint byte, since values up to 127 need only seven bits.
        float damageDealt = statistics.damageDealt;
        if (damageDealt != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(damageDealt, writer);
        }

        // From field 16 onward the tag needs two varint bytes: (16 << 3) | 5 = 133 is written as
        // 0x85 0x01. Each nonzero float from here on therefore costs six bytes instead of five.
        float cratesMissed = statistics.cratesMissed;
        if (cratesMissed != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(cratesMissed, writer);
        }

        // Field 17 uses tag 141, encoded as 0x8D 0x01.
        float bottlesMissed = statistics.bottlesMissed;
        if (bottlesMissed != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(bottlesMissed, writer);
        }

        float pucksDeflected = statistics.pucksDeflected;
        if (pucksDeflected != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(pucksDeflected, writer);
        }

        float enemiesMissed = statistics.enemiesMissed;
        if (enemiesMissed != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(enemiesMissed, writer);
        }

        // Field 20 uses tag (20 << 3) | 5 = 165, still two varint bytes.
        float stickHits = statistics.stickHits;
        if (stickHits != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(stickHits, writer);
        }

        float faceShots = statistics.faceShots;
        if (faceShots != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(faceShots, writer);
        }

        float groinShots = statistics.groinShots;
        if (groinShots != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(groinShots, writer);
        }

        // Field 23 follows the same zero-skip rule. A zero here is indistinguishable on the wire
        // from a field that was never set.
        float hitByKegs = statistics.hitByKegs;
        if (hitByKegs != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(hitByKegs, writer);
        }

        float kegsKilled = statistics.kegsKilled;
        if (kegsKilled != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(kegsKilled, writer);
        }

        // Field 25 uses tag (25 << 3) | 5 = 205.
        float goldSpent = statistics.goldSpent;
        if (goldSpent != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(goldSpent, writer);
        }

        float criticalPuckHits = statistics.criticalPuckHits;
        if (criticalPuckHits != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(criticalPuckHits, writer);
        }

        float criticalStickHits = statistics.criticalStickHits;
        if (criticalStickHits != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(criticalStickHits, writer);
        }

        float upgradesPurchased = statistics.upgradesPurchased;
        if (upgradesPurchased != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(upgradesPurchased, writer);
        }

        // Field 29 uses tag (29 << 3) | 5 = 237.
        float preemptiveStrikes = statistics.preemptiveStrikes;
        if (preemptiveStrikes != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(preemptiveStrikes, writer);
        }

        float counterAttacks = statistics.counterAttacks;
        if (counterAttacks != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(counterAttacks, writer);
        }

        float timesEnraged = statistics.timesEnraged;
        if (timesEnraged != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(timesEnraged, writer);
        }

        // Field 32 uses tag (32 << 3) | 5 = 261, encoded as 0x85 0x02 because 261 = 2 × 128 + 5.
        float damageNeglected = statistics.damageNeglected;
        if (damageNeglected != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(damageNeglected, writer);
        }

        float specialPuckStorm = statistics.specialPuckStorm;
        if (specialPuckStorm != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(specialPuckStorm, writer);
        }

        float specialHowitzer = statistics.specialHowitzer;
        if (specialHowitzer != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(specialHowitzer, writer);
        }

        float specialEnforcer = statistics.specialEnforcer;
        if (specialEnforcer != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(specialEnforcer, writer);
        }

        float specialCheck = statistics.specialCheck;
        if (specialCheck != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(36, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(specialCheck, writer);
        }

        // Field 37 uses tag (37 << 3) | 5 = 301.
        float hitByTires = statistics.hitByTires;
        if (hitByTires != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(37, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(hitByTires, writer);
        }

        float hitByTShirts = statistics.hitByTShirts;
        if (hitByTShirts != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(38, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(hitByTShirts, writer);
        }

        float goaliesKilled = statistics.goaliesKilled;
        if (goaliesKilled != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(39, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(goaliesKilled, writer);
        }

        float jambonisKilled = statistics.jambonisKilled;
        if (jambonisKilled != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(40, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(jambonisKilled, writer);
        }

        // Field 41 uses tag (41 << 3) | 5 = 333.
        float lightsDestroyed = statistics.lightsDestroyed;
        if (lightsDestroyed != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(41, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(lightsDestroyed, writer);
        }

        float rainbowKills = statistics.rainbowKills;
        if (rainbowKills != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(42, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(rainbowKills, writer);
        }

        float enemiesDecapitated = statistics.enemiesDecapitated;
        if (enemiesDecapitated != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(43, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(enemiesDecapitated, writer);
        }

        // Fields 44 to 47 are consecutive and each writes independently. Any mix of them can be
        // zero, and only the nonzero ones appear in the output.
        float rageGained = statistics.rageGained;
        if (rageGained != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(44, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(rageGained, writer);
        }

        float rageWasted = statistics.rageWasted;
        if (rageWasted != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(45, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(rageWasted, writer);
        }

        float rageLost = statistics.rageLost;
        if (rageLost != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(46, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(rageLost, writer);
        }

        float rageSpent = statistics.rageSpent;
        if (rageSpent != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(47, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(rageSpent, writer);
        }

        // Field 48 uses tag (48 << 3) | 5 = 389.
        float chargedShots = statistics.chargedShots;
        if (chargedShots != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(48, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(chargedShots, writer);
        }

        float toiletPaperExplosion = statistics.toiletPaperExplosion;
        if (toiletPaperExplosion != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(49, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(toiletPaperExplosion, writer);
        }

        float goalsCompleted = statistics.goalsCompleted;
        if (goalsCompleted != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(50, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(goalsCompleted, writer);
        }

        // Field 51 is still a Fixed32 float like the rest, so its value is stored as four bytes
        // with no unit conversion.
        float gameTime = statistics.gameTime;
        if (gameTime != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(51, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(gameTime, writer);
        }

        float goldFromSales = statistics.goldFromSales;
        if (goldFromSales != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(52, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(goldFromSales, writer);
        }

        // Field 53 uses tag (53 << 3) | 5 = 429.
        float equipmentFound = statistics.equipmentFound;
        if (equipmentFound != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(53, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(equipmentFound, writer);
        }

        float equipmentUpgrades = statistics.equipmentUpgrades;
        if (equipmentUpgrades != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(54, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(equipmentUpgrades, writer);
        }

        float equipmentSold = statistics.equipmentSold;
        if (equipmentSold != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(55, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(equipmentSold, writer);
        }

        float casesCollected = statistics.casesCollected;
        if (casesCollected != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(56, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(casesCollected, writer);
        }

        // Field 57 uses tag (57 << 3) | 5 = 461.
        float blimpsDestroyed = statistics.blimpsDestroyed;
        if (blimpsDestroyed != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(57, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(blimpsDestroyed, writer);
        }

        float superEnemiesKilled = statistics.superEnemiesKilled;
        if (superEnemiesKilled != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(58, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(superEnemiesKilled, writer);
        }

        float ringLevelFound = statistics.ringLevelFound;
        if (ringLevelFound != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(59, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(ringLevelFound, writer);
        }

        float goalsDismissed = statistics.goalsDismissed;
        if (goalsDismissed != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(60, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(goalsDismissed, writer);
        }

        // Field 61 uses tag (61 << 3) | 5 = 493.
        float poisonCollected = statistics.poisonCollected;
        if (poisonCollected != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(61, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(poisonCollected, writer);
        }

        float weeklyGoalsCompleted = statistics.weeklyGoalsCompleted;
        if (weeklyGoalsCompleted != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(62, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(weeklyGoalsCompleted, writer);
        }

        float dailyRewardGold = statistics.dailyRewardGold;
        if (dailyRewardGold != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(63, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(dailyRewardGold, writer);
        }

        // Field 64 uses tag (64 << 3) | 5 = 517, encoded as 0x85 0x04 because 517 = 4 × 128 + 5.
        float petLevelFound = statistics.petLevelFound;
        if (petLevelFound != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(64, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(petLevelFound, writer);
        }

        float petsFound = statistics.petsFound;
        if (petsFound != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(65, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(petsFound, writer);
        }

        float hitByGlass = statistics.hitByGlass;
        if (hitByGlass != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(66, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(hitByGlass, writer);
        }

        // Field 67 uses tag (67 << 3) | 5 = 541.
        float blimpBossesKilled = statistics.blimpBossesKilled;
        if (blimpBossesKilled != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(67, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(blimpBossesKilled, writer);
        }

        // Field 68 is the highest field number written. Its tag is (68 << 3) | 5 = 549, encoded as
        // 0xA5 0x04 because 549 = 4 × 128 + 37. All 68 fields together stay within two-byte tags,
        // so a fully populated Statistics takes at most 15 × 5 + 52 × 6 float bytes plus the
        // timestamp field.
        float gamesPlayed = statistics.gamesPlayed;
        if (gamesPlayed != 0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(68, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(gamesPlayed, writer);
        }
    }
}

/*
 * Holds a ring's serialized stats and name parts and provides the shared tables that map modifier
 * keys to labels and formatted values. GetDescription pairs each key's label from
 * GetModifierDescription with its number from GetValueFormat. It then adds level and sell-value
 * lines based on GetCost. Pet and Event forward to these two static switches, so a key added here
 * becomes displayable for all three types. Both switches must list the key, or its line shows a
 * blank label or value.
 */
using System;
using System.Linq;
using System.Text;
using ProtoBuf;

namespace SuperPuckJamData
{
    [ProtoContract]
    public class Ring
    {


        public Ring()
        {
            
        }

        
        /// <summary>
        /// Drives GetCost and is printed as the item level in GetDescription.
        /// </summary>
        [ProtoMember(1)]
        public float itemLevel;

        /// <summary>
        /// The upgrade level, compared with maxLevel by IsMaxLevel. GetCost squares level minus
        /// one, so level 1 adds no upgrade cost.
        /// </summary>
        [ProtoMember(2)]
        public float level;

        [ProtoMember(3)]
        public float modifierPrimary;

        [ProtoMember(4)]
        public float modifierSecondary;

        [ProtoMember(5)]
        public float modifierTertiary;

		[ProtoMember(6)]
		public int iconNumber;

		[ProtoMember(7)]
		public int id;

		[ProtoMember(8)]
		public int imageNumber;

		[ProtoMember(9)]
		public String modifierPrimaryVariable;

		[ProtoMember(10)]
		public String modifierSecondaryVariable;

		[ProtoMember(11)]
		public String modifierTertiaryVariable;

		[ProtoMember(12)]
		public Single maxLevel;

		[ProtoMember(13)]
		public String namePrefix;

		[ProtoMember(14)]
		public String nameMetal;

		[ProtoMember(15)]
		public String nameGem;

		[ProtoMember(16)]
		public String nameType;

		[ProtoMember(17)]
		public String nameSuffix;

		[ProtoMember(18)]
		public String nameCustom;


        #region Color Codes
        private const string colorPrefixGreen = "<color=#77FF77>";
        private const string colorPrefixCyan = "<color=#55FFFF>";
        private const string colorPrefixBlue = "<color=#AAAAAA>";
        /// <summary>
        /// Used only for the sell value. Its value matches Pet's colorPrefixOrange.
        /// </summary>
        private const string colorPrefixYellow = "<color=#FCBF26>";
        private const string colorSuffix = "</color>";
        #endregion

        public string GetTitle()
        {
			// A non-empty custom name replaces the generated one.
			if (nameCustom != null && nameCustom != "")
				return nameCustom;
            
			// Each non-empty part is appended with a trailing space, in the order prefix, metal,
			// gem, type, suffix. For example, metal 'Gold' and type 'Ring' give 'Gold Ring '. If
			// every part is empty the title is an empty string.
			StringBuilder stringBuilder = new StringBuilder();

			if (!string.IsNullOrEmpty(namePrefix))
				stringBuilder.Append(namePrefix + " ");

			if (!string.IsNullOrEmpty(nameMetal))
				stringBuilder.Append(nameMetal + " ");

			if (!string.IsNullOrEmpty(nameGem))
				stringBuilder.Append(nameGem + " ");
            
			if (!string.IsNullOrEmpty(nameType))
				stringBuilder.Append(nameType + " ");

			if (!string.IsNullOrEmpty(nameSuffix))
				stringBuilder.Append(nameSuffix + " ");
            
			return stringBuilder.ToString();
        }

        public string GetDescription()
        {
			StringBuilder stringBuilder = new StringBuilder();

			// Unlike Pet and Event there is no special-ability line. The primary line is always
			// written, even for a zero value or an unknown key.
			stringBuilder.AppendLine(GetModifierDescription(modifierPrimaryVariable) + " : " + colorPrefixGreen + GetValueFormat(modifierPrimaryVariable, modifierPrimary) + colorSuffix);
			// Secondary and tertiary lines appear only for strictly positive values.
			if (modifierSecondary > 0)
				stringBuilder.AppendLine(GetModifierDescription(modifierSecondaryVariable) + " : " + colorPrefixGreen + GetValueFormat(modifierSecondaryVariable, modifierSecondary) + colorSuffix);
			if (modifierTertiary > 0)
				stringBuilder.AppendLine(GetModifierDescription(modifierTertiaryVariable) + " : " + colorPrefixGreen + GetValueFormat(modifierTertiaryVariable, modifierTertiary) + colorSuffix);
            
			// itemLevel, level and maxLevel are concatenated with default float formatting, so 3
			// prints as 3. The sell value is GetCost()/2 rounded to even, so a cost of 300 shows
			// 150.
			stringBuilder.AppendLine("Item Level : " + colorPrefixBlue + itemLevel + colorSuffix + "      Upgrade Level : " + colorPrefixCyan + level + " / " + maxLevel + colorSuffix + "\n" +
			                         "Sell Value: " + colorPrefixYellow + (float)Math.Round(GetCost()/2) + colorSuffix);
			
			return stringBuilder.ToString();
            
        }
        

        #region Value Formatting

        /// <summary>
        /// Maps a modifier key to its display number. Most keys hold fractions shown as
        /// percentages: Value * 100 formatted with '#0.0' or '#0.00', which keeps at least one
        /// integer digit. For example, 0.05 gives '+5.0%', and 0.0125 with two decimals gives
        /// '+1.25%'. The sign is literal text chosen per key and does not follow Value's own sign.
        /// ToString uses the current culture's decimal separator.
        /// </summary>
        public static String GetValueFormat(String VariableName, Single Value)
        {
            // A null key matches no case and falls to default, returning an empty string.
            switch (VariableName)
            {
                //Rings
				case "masterLuckPercentage":
					return "+" + (Value * 100).ToString("#0.00") + "%";

				case "masterGoldModifier":
					// The gold keys use one decimal: 0.125 gives '+12.5%'.
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterGoldModifierItems":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterGoldModifierGoals":
					return "+" + (Value * 100).ToString("#0.0") + "%";

				case "masterRagePuckCount":
					// Shown as a plain count rather than a percentage: 2 gives '+2'.
					return "+" + (Value).ToString();
				case "masterRagePuckLoss":
					// The minus is fixed text, so 0.2 gives '-20.0%'.
					return "-" + (Value * 100).ToString("#0.0") + "%";
				case "masterRageHitLoss":
					// No sign prefix is added, so a negative Value prints with its own minus.
					return (Value * 100).ToString("#0.0") + "%";
				case "masterRageGain":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterRageEnragePercentage":
					return "+" + (Value * 100).ToString("#0.0") + "%";

				case "masterStickRechargeRate":
					// A unit follows the percentage: 0.1 gives '+10.0% Per Second'.
					return "+" + (Value * 100).ToString("#0.0") + "% Per Second";
				case "masterStickCriticalPercentage":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterStickCounterattackPercentage":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterStickPreemptivePercentage":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterStickAutoDamage":
					// Several keys here and below map to an empty string, as the default does.
					// GetDescription still writes a line for them with an empty green span.
					return "";
				case "masterStickDamage":
					return "";
				case "masterStickAttackDelay":
					// Value is divided by 0.26 before scaling to percent, and a space comes before
					// the % sign: 0.013 becomes 0.05 and is shown as '-5.0 %'.
					return "-" + ((Value / 0.26f)*100).ToString("#0.0") + " %";

				case "masterPuckCriticalPercentage":
					return "+" + (Value * 100).ToString("#0.00") + "%";
				case "masterPuckCriticalThreshold":
					return "";
				case "masterPuckChargeModifier":
					// Value is already in seconds and is not scaled: 0.25 gives '-0.25 Seconds'.
					return "-" + Value.ToString("#0.00") + " Seconds";
				case "masterPuckWeakSpotForgivnessPercentage":
					return "+" + (Value * 100).ToString("#0.00") + "%";
				case "masterPuckDecapitationPercentage":
					return "+" + (Value * 100).ToString("#0.00") + "%";
				case "masterPuckFoodModifier":
					return "+" + (Value * 100).ToString("#0.00") + "%";
				case "masterPuckRainbowKillPercentage":
					return "+" + (Value * 100).ToString("#0.00") + "%";
				case "masterPuckAttackDelay":
					// This uses the same relative form against 0.125: 0.0125 becomes 10.0 and is
					// shown as '+10.0%'.
					return "+" + ((Value / 0.125f) * 100).ToString("#0.0") + "%";

				case "masterComboTimer":
					// Value is multiplied by 0.1 to give seconds: 5 gives '+0.5 Seconds'.
					return "+" + (Value * 0.1f).ToString("#0.0") + " Seconds";

				case "masterDamageAvoidPercentage":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterDamageAvoidCriticalPercentage":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterEnemyMissPercentage":
					return "+" + (Value * 100).ToString("#0.0") + "%";

				case "masterSpecialCooldownModifier":
					// Seconds, unscaled, with one decimal: 1.5 gives '-1.5 Seconds'.
					return "-" + Value.ToString("#0.0") + " Seconds";
				case "masterSpecialRageRequirementModifier":
					// Both rage modifiers are fixed-minus percentages: 0.15 gives '-15.0%'.
					return "-" + (Value * 100).ToString("#0.0") + "%";
				case "masterSpecialRageCostModifier":
					return "-" + (Value * 100).ToString("#0.0") + "%";

				case "masterToiletPaperExplosionPercentage":
					return "+" + (Value * 100).ToString("#0.00") + "%";

				case "masterDifficultyIncrement":
					return "";
				case "masterSpeedIncrement":
					return "";
				case "masterDistanceMultiplier":
					return "+" + (Value * 100).ToString("#0.0") + "%";
                
				//End Rings
				//Additional Ring Modifiers

				case "masterBlimpChanceMultiplier":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterMissedCratesReleaseItemPercentage":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterMegaCriticalPercentage":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterRandomHealingPercentage":
					// Uses two decimals, unlike its neighbours: 0.005 gives '+0.50%'.
					return "+" + (Value * 100).ToString("#0.00") + "%";
				case "masterEnemyExplosionPercentage":
					return "+" + (Value * 100).ToString("#0.0") + "%";

				case "masterLightChanceMultiplier":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterLightDamageRadiusMultiplier":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterLightDamage":
					// Concatenation uses the default float string with no fixed decimals, so 2.5
					// gives '+2.5' and 3 gives '+3'.
					return "+" + (Value);

				case "masterSpecialTimerResetPercentage":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterStickAttackFiresWavePercentage":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterBottleRageMultiplier":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterKegDamage":
					return "+" + (Value);
				case "masterMoneyDropPercentage":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterPoisonImmunityPercentage":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterStickAttackHitScreenPercentage":
					return "+" + (Value * 100).ToString("#0.0") + "%";

				case "masterShieldProtectionAmount":
					return "+" + (Value);
				case "masterMagicStickTimeMultiplier":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterWaveAttackDamage":
					return "+" + (Value);
				case "masterStoreDiscount":
					// Math.Abs makes the result independent of sign: both 0.1 and -0.1 give '10.0%
					// Off'. No leading sign is added.
					return (Math.Abs(Value) * 100).ToString("#0.0") + "% Off";
				
				case "masterBossDifficultySubtrationPercentage":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterGoldModifierBosses":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				case "masterBossLifeMultiplier":
					return "+" + (Value * 100).ToString("#0.0") + "%";
				
				case "masterCaseItemLevelMultiplier":
					return "+" + (Value * 100).ToString("#0.0") + "%";


                default:
                    // Unknown keys yield an empty value string rather than an error.
                    return "";
            }
        }

        /// <summary>
        /// Returns the label for a key. Its cases mirror GetValueFormat's, including the keys that
        /// map to an empty string, so a key added to one switch needs a matching case in the other.
        /// </summary>
        public static string GetModifierDescription(String VariableName)
        {
			switch (VariableName)
			{
				//Rings
				case "masterLuckPercentage":
					return "Luck Modifier";

				case "masterGoldModifier":
					return "Enemy Gold Modifier";
				case "masterGoldModifierItems":
					return "Item Gold Modifier";
				case "masterGoldModifierGoals":
					return "Goal Gold Modifier";

				case "masterRagePuckCount":
					return "Pucks Before Rage Loss";
				case "masterRagePuckLoss":
					return "Rage Loss from Missed Pucks";
				case "masterRageHitLoss":
					return "Rage Lost from Taking Damage";
				case "masterRageGain":
					return "Rage Gain Bonus";
				case "masterRageEnragePercentage":
					return "Enrage Chance";

				case "masterStickRechargeRate":
					return "Stick Recharge Rate";
				case "masterStickCriticalPercentage":
					return "Stick Critical Chance";
				case "masterStickCounterattackPercentage":
					return "Counterattack Chance";
				case "masterStickPreemptivePercentage":
					return "Preemptive Attack Chance";
				case "masterStickAutoDamage":
					return "";
				case "masterStickDamage":
					return "";
				case "masterStickAttackDelay":
					return "Stick Attack Recovery Delay";

				case "masterPuckCriticalPercentage":
					return "Puck Critical Chance";
				case "masterPuckCriticalThreshold":
					return "";
				case "masterPuckChargeModifier":
					return "Puck Charge Time Reduction";
				case "masterPuckWeakSpotForgivnessPercentage":
					return "Vulnerability Miss Forgiveness";
				case "masterPuckDecapitationPercentage":
					return "Chance Of Decapitation";
				case "masterPuckFoodModifier":
					return "Chance Enemies Drop Food";
				case "masterPuckRainbowKillPercentage":
					return "Chance of Rainbow Kill";
				case "masterPuckAttackDelay":
					return "Pucks Per Second Increase";

				case "masterComboTimer":
					return "Time Before Combo Ends";

				case "masterDamageAvoidPercentage":
					return "Damage Avoidance Chance";
				case "masterDamageAvoidCriticalPercentage":
					return "Double Damage Avoidance Chance";
				case "masterEnemyMissPercentage":
					return "Enemy Miss Chance";

				case "masterSpecialCooldownModifier":
					return "Special Attack Cooldown";
				case "masterSpecialRageRequirementModifier":
					return "Special Attack Rage Requirement";
				case "masterSpecialRageCostModifier":
					return "Special Attack Rage Cost";

				case "masterToiletPaperExplosionPercentage":
					return "Toilet Paper Explosion Chance";

				case "masterDifficultyIncrement":
					return "";
				case "masterSpeedIncrement":
					return "";
				case "masterDistanceMultiplier":
					return "Distance Modifier";
                
				//End Rings
				//Additional Ring Modifiers

				case "masterBlimpChanceMultiplier":
					return "Blimp Chance";
				case "masterMissedCratesReleaseItemPercentage":
					return "Missed Crates Release Item";
				case "masterMegaCriticalPercentage":
					return "Mega Critical Chance";
				case "masterRandomHealingPercentage":
					return "Random Healing Item Chance";
				case "masterEnemyExplosionPercentage":
					return "Enemies Explode Chance";

				case "masterLightChanceMultiplier":
					return "Ceiling Light Chance";
				case "masterLightDamageRadiusMultiplier":
					return "Ceiling Light Damage Radius";
				case "masterLightDamage":
					return "Ceiling Light Damage";

				case "masterSpecialTimerResetPercentage":
					return "Special Timer Reset Chance";
				case "masterStickAttackFiresWavePercentage":
					return "Wave Attack Chance";
				case "masterBottleRageMultiplier":
					return "Bottle Rage Modifier";
				case "masterKegDamage":
					return "Keg Damage";
				case "masterMoneyDropPercentage":
					return "Enemies Drop Money Chance";
				case "masterPoisonImmunityPercentage":
					return "Poison Immunity Chance";
				case "masterStickAttackHitScreenPercentage":
					return "Stick Boom Attack Chance";

				case "masterShieldProtectionAmount":
					return "Shield Protection Modifier";
				case "masterMagicStickTimeMultiplier":
					return "Magic Stick Time";
				case "masterWaveAttackDamage":
					return "Wave Attack Damage";
				case "masterStoreDiscount":
					return "Upgrade Shop Discount";

				case "masterBossDifficultySubtrationPercentage":
					return "Boss Difficulty Relief";
				case "masterGoldModifierBosses":
					return "Boss Gold Modifier";
				case "masterBossLifeMultiplier":
					return "Boss Life Modifier";

				case "masterCaseItemLevelMultiplier":
					return "Case Item Level";

				// Unknown or null keys give an empty label, so their GetDescription line starts
				// with ' : '.
				default:
					return "";
			}
        }

        public float GetCost()
        {
			// cost = 200 + round(i*(i+1)*50 + (level-1)^2*500*i), where i is itemLevel. Example:
			// itemLevel 2 and level 1 give 2*3*50 = 300, so the cost is 500. Level 3 adds 4*500*2
			// = 4000, giving 4500. An itemLevel of 0 makes every level cost 200.
			return 200 + (float)Math.Round(itemLevel * ((itemLevel + 1) * 50) + ((level-1) * (level-1)) * (500 * itemLevel));
        }

        public bool IsMaxLevel()
        {
            // This is exact equality on floats, so a level above maxLevel reports false.
            return level == maxLevel;
        }

        #endregion
    }
}

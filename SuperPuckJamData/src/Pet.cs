/*
 * Holds a pet's serialized stats and name parts and turns them into display text and a price.
 * GetTitle assembles a name. GetDescription lists the special ability and modifiers through the
 * same lookups Ring uses, then adds a level line and a sell value derived from GetCost. Pet also
 * owns the special-ability text table that Event forwards to, so a new special type is added in
 * that one switch.
 */
using System;
using System.Linq;
using System.Text;
using ProtoBuf;

namespace SuperPuckJamData
{
	[ProtoContract]
	public class Pet
	{
		public Pet()
		{
		}

		
		[ProtoMember(1)]
		public float itemLevel;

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
		public String namePrefixSecondary;

		[ProtoMember(15)]
		public String nameName;

		[ProtoMember(16)]
		public String nameType;

		[ProtoMember(17)]
		public String nameSuffix;

		[ProtoMember(18)]
		public String nameCustom;

		[ProtoMember(19)]
		public String modifierSpecialType;

		[ProtoMember(20)]
		public String modifierSpecialValue;

		[ProtoMember(21)]
		public String movementType;


		#region Color Codes
		private const string colorPrefixGreen = "<color=#77FF77>";
		private const string colorPrefixCyan = "<color=#55FFFF>";
		private const string colorPrefixBlue = "<color=#AAAAAA>";
		private const string colorPrefixOrange = "<color=#FCBF26>";
		private const string colorPrefixRed = "<color=#FF8888>";
		private const string colorSuffix = "</color>";
		#endregion

		public string GetTitle()
		{
			// A non-empty custom name replaces the generated one entirely.
			if (nameCustom != null && nameCustom != "")
				return nameCustom;

			// The generated form is nameName, ' the ', the optional prefixes, the type and an
			// optional suffix, each followed by a space. For example, nameName 'Rex' and nameType
			// 'Dog' give 'Rex the Dog ' with a trailing space. A null nameName still leaves ' the
			// ' at the start.
			StringBuilder stringBuilder = new StringBuilder(nameName + " the ");

			if (!string.IsNullOrEmpty(namePrefix))
				stringBuilder.Append(namePrefix + " ");

			if (!string.IsNullOrEmpty(namePrefixSecondary))
				stringBuilder.Append(namePrefixSecondary + " ");
            
			// nameType is appended without an emptiness check, so a null or empty type still adds
			// a space.
			stringBuilder.Append(nameType + " ");

			if (!string.IsNullOrEmpty(nameSuffix))
				stringBuilder.Append(nameSuffix + " ");

			return stringBuilder.ToString();
		}

		public string GetDescription()
		{
			StringBuilder stringBuilder = new StringBuilder();

			// Only the special ability, the primary modifier and a positive secondary modifier are
			// listed here; modifierTertiary is not shown.
			if (!string.IsNullOrEmpty(modifierSpecialType))
				stringBuilder.AppendLine(GetSpecialModiferDescription(modifierSpecialType));
			stringBuilder.AppendLine(GetModiferDescription(modifierPrimaryVariable) + " : " + colorPrefixGreen + GetValueFormat(modifierPrimaryVariable, modifierPrimary) + colorSuffix);
			if (modifierSecondary > 0)
				stringBuilder.AppendLine(GetModiferDescription(modifierSecondaryVariable) + " : " + colorPrefixGreen + GetValueFormat(modifierSecondaryVariable, modifierSecondary) + colorSuffix);
			// The embedded \n splits this into a level line and a sell line. The sell value is
			// half of GetCost, rounded by Math.Round's default to-even mode. Because costs are
			// whole numbers, a cost of 401 shows 200 and a cost of 403 shows 202.
			stringBuilder.AppendLine("Pet Level : " + colorPrefixBlue + itemLevel + colorSuffix + "      Upgrade Level : " + colorPrefixCyan + level + " / " + maxLevel + colorSuffix + "\n" +
			                         "Sell Value: " + colorPrefixOrange + (float)Math.Round(GetCost()/2) + colorSuffix);

			return stringBuilder.ToString();

		}

		#region Value Formatting

		/// <summary>
		/// Delegates to Ring, so pet modifier keys use the ring formatting table.
		/// </summary>
		public static String GetValueFormat(String VariableName, Single Value)
		{
			return Ring.GetValueFormat(VariableName, Value);
		}

		public static string GetModiferDescription(String VariableName)
		{
			return Ring.GetModifierDescription(VariableName);
		}


		//Special Abilities
		public static string GetSpecialModiferDescription(String ModifierType)
		{
			// Each known type returns a red name, a colon and a green effect text. Matching is
			// exact and case-sensitive.
			switch (ModifierType)
			{
				case "specialGambler":
					return colorPrefixRed + "Gambler " + colorSuffix + ":" + colorPrefixGreen + " Small chance of enemies dropping gold!" + colorSuffix;
				case "specialMedic":
					return colorPrefixRed + "Medic " + colorSuffix + ":" + colorPrefixGreen + " 70% Chance of immunity to poison!" + colorSuffix;
				case "specialNinja":
					return colorPrefixRed + "Ninja " + colorSuffix + ":" + colorPrefixGreen + " Chance for stick attacks to hit entire screen!" + colorSuffix;
				case "specialBartender":
					return colorPrefixRed + "Bartender " + colorSuffix + ":" + colorPrefixGreen + " More bottle rage & kegs do more damage!" + colorSuffix;
				case "specialTrainer":
					return colorPrefixRed + "Trainer " + colorSuffix + ":" + colorPrefixGreen + " Stick attacks can fire energy waves!" + colorSuffix;
				case "specialTimekeeper":
					return colorPrefixRed + "Timekeeper " + colorSuffix + ":" + colorPrefixGreen + " Chance of special timer instant reset!" + colorSuffix;
				case "specialElectrician":
					return colorPrefixRed + "Electrician " + colorSuffix + ":" + colorPrefixGreen + " More lights appear & are more deadly!" + colorSuffix;
				case "specialPyro":
					return colorPrefixRed + "Pyro " + colorSuffix + ":" + colorPrefixGreen + " Chance of enemies exploding on death!" + colorSuffix;

				case "specialFryCook":
					return colorPrefixRed + "Fry Cook " + colorSuffix + ":" + colorPrefixGreen + " Small chance of serving up food!" + colorSuffix;
				case "specialEquipmentManager":
					return colorPrefixRed + "Equipment Manager " + colorSuffix + ":" + colorPrefixGreen + " Small chance of mega critical!" + colorSuffix;
				case "specialJanitor":
					return colorPrefixRed + "Janitor " + colorSuffix + ":" + colorPrefixGreen + " Chance missed crates release item!" + colorSuffix;
				case "specialReferee":
					return colorPrefixRed + "Referee " + colorSuffix + ":" + colorPrefixGreen + " Magic Stick & Shield 2x as effective!" + colorSuffix;

				// Unknown or null types give an empty string, which GetDescription still appends
				// as a blank line when modifierSpecialType is non-empty.
				default:
					return "";
			}
		}

		public float GetCost()
		{
			// itemLevel is scaled by 1.33 and then put through the same formula Ring.GetCost uses:
			// cost = 200 + round(r*(r+1)*50 + (level-1)^2*500*r). For any positive item level this
			// prices a pet above a ring with equal levels. Example for itemLevel 1 and level 1: r
			// = 1.33, and 1.33*2.33*50 ≈ 154.9 rounds to 155, so the cost is 355. At level 2 the
			// formula adds 665, giving 1020.
			float realLevel = itemLevel * 1.33f;
			return 200 + (float)Math.Round(realLevel * ((realLevel + 1) * 50) + ((level - 1) * (level - 1)) * (500 * realLevel));
		}

		public bool IsMaxLevel()
		{
			// This is an exact float comparison: it is true only when level equals maxLevel, so a
			// level above maxLevel reports false.
			return level == maxLevel;
		}

		#endregion
	}
}

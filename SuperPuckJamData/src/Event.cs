/*
 * Pairs serialized event data with text builders for showing it: up to three numeric modifiers
 * with their variable keys, dates, and text and display fields. GetDescription turns the modifiers
 * into colored lines. It gets labels and number formatting from Ring's static lookups and
 * special-ability text from Pet's, so an event modifier key displays exactly as the same key does
 * on a ring or pet. The ProtoMember numbers identify fields in encoded data and must stay stable.
 */
using System;
using System.Text;
using ProtoBuf;

namespace SuperPuckJamData
{
	[ProtoContract]
	public class Event
	{
		[ProtoMember(1)]
		public int id;

		[ProtoMember(2)]
		public string eventId;

		[ProtoMember(3)]
		public string name;

		[ProtoMember(4)]
		public float modifierPrimary;

		[ProtoMember(5)]
		public float modifierSecondary;

		[ProtoMember(6)]
		public float modifierTertiary;

		[ProtoMember(7)]
		public string modifierPrimaryVariable;

		[ProtoMember(8)]
		public string modifierSecondaryVariable;

		[ProtoMember(9)]
		public string modifierTertiaryVariable;

		[ProtoMember(10)]
		public DateTime startDate;

		[ProtoMember(11)]
		public DateTime expirationDate;

		[ProtoMember(12)]
		public bool active;

		[ProtoMember(13)]
		public string linkUrl;

		[ProtoMember(14)]
		public string imageUrl;

		[ProtoMember(15)]
		public string title;

		[ProtoMember(16)]
		public string message;

		[ProtoMember(17)]
		public string modifierSpecialType;

		[ProtoMember(18)]
		public string modifierSpecialValue;

		[ProtoMember(19)]
		public int iconNumber;

		[ProtoMember(20)]
		public string displayMode;


		#region Color Codes
		/// <summary>
		/// Each colored span is built as a prefix, the text, then colorSuffix, so every prefix used
		/// must be closed by the suffix.
		/// </summary>
		private const string colorPrefixGreen = "<color=#77FF77>";
		private const string colorPrefixCyan = "<color=#55FFFF>";
		private const string colorPrefixBlue = "<color=#AAAAAA>";
		private const string colorPrefixOrange = "<color=#FCBF26>";
		private const string colorPrefixRed = "<color=#FF8888>";
		private const string colorSuffix = "</color>";
		#endregion

		public string GetTitle()
		{
			return title;
		}

		public string GetDescription()
		{
			// Lines are appended in a fixed order: special ability, primary, secondary, then
			// tertiary. Each AppendLine adds the environment newline.
			StringBuilder stringBuilder = new StringBuilder();

			// A non-empty but unrecognized special type still adds a blank line, because Pet's
			// lookup returns an empty string for it.
			if (!string.IsNullOrEmpty(modifierSpecialType))
				stringBuilder.AppendLine(GetSpecialModiferDescription(modifierSpecialType));
			// The primary line is written even when modifierPrimary is zero or its key is unknown;
			// an unknown key yields ' : ' followed by an empty green span.
			stringBuilder.AppendLine(GetModiferDescription(modifierPrimaryVariable) + " : " + colorPrefixGreen + GetValueFormat(modifierPrimaryVariable, modifierPrimary) + colorSuffix);
			// Secondary and tertiary lines are skipped unless strictly positive, so a zero or
			// negative value hides the line whatever its key.
			if (modifierSecondary > 0)
				stringBuilder.AppendLine(GetModiferDescription(modifierSecondaryVariable) + " : " + colorPrefixGreen + GetValueFormat(modifierSecondaryVariable, modifierSecondary) + colorSuffix);
			if (modifierTertiary > 0)
				stringBuilder.AppendLine(GetModiferDescription(modifierTertiaryVariable) + " : " + colorPrefixGreen + GetValueFormat(modifierTertiaryVariable, modifierTertiary) + colorSuffix);

			return stringBuilder.ToString();
		}

		#region Value Formatting

		public static String GetValueFormat(String VariableName, Single Value)
		{
			// Forwards to Ring so events, pets and rings share one formatting table.
			return Ring.GetValueFormat(VariableName, Value);
		}

		public static string GetModiferDescription(String VariableName)
		{
			return Ring.GetModifierDescription(VariableName);
		}


		//Special Abilities
		public static string GetSpecialModiferDescription(String ModifierType)
		{
			return Pet.GetSpecialModiferDescription(ModifierType);
		}

		#endregion
	}
}

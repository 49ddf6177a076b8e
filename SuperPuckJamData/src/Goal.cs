/*
 * Tracks up to three counters against target values and raises GoalComplete when all three targets
 * are met. Each Set or Updated method changes one counter only while the goal is incomplete, then
 * rechecks Complete. As a result the callback fires once, on the transition, and later updates are
 * ignored.
 */
using System;
using ProtoBuf;

namespace SuperPuckJamData
{
	[ProtoContract]
	public class Goal
	{
		
		[ProtoMember(1)]
		public string name;

		[ProtoMember(2)]
		public string description;

		[ProtoMember(3)]
		public float counterPrimary;

		[ProtoMember(4)]
		public float counterSecondary;

		[ProtoMember(5)]
		public float counterTertiary;

		[ProtoMember(6)]
		public string counterPrimaryName;

		[ProtoMember(7)]
		public string counterSecondaryName;

		[ProtoMember(8)]
		public string counterTertiaryName;

		[ProtoMember(9)]
		public string counterPrimaryVariable;

		[ProtoMember(10)]
		public string counterSecondaryVariable;

		[ProtoMember(11)]
		public string counterTertiaryVariable;

		[ProtoMember(12)]
		public float gold;

		[ProtoMember(13)]
		public int iconNumber;

		[ProtoMember(14)]
		public int id;

		[ProtoMember(15)]
		public float counterPrimaryGoal;

		[ProtoMember(16)]
		public float counterSecondaryGoal;

		[ProtoMember(17)]
		public float counterTertiaryGoal;

		[ProtoMember(18)]
		public int index;

		/// <summary>
		/// This is not a ProtoMember, so it is not serialized and must be reassigned after loading.
		/// It must be set before any update that can complete the goal, because it is invoked
		/// without a null check.
		/// </summary>
		public Action<Goal> GoalComplete;

		public void PrimarySet(float Amount)
		{
			if (!Complete())
			{
				// Set replaces the counter rather than adding to it, so a lower Amount can move
				// progress backwards while the goal is incomplete.
				counterPrimary = Amount;
				if (Complete())
					GoalComplete(this);
			}
		}

		public void PrimaryUpdated(float Amount)
		{
			// Example: with a goal of 10 and a counter of 8, PrimaryUpdated(3) makes 11, Complete
			// turns true and GoalComplete runs. A further call sees Complete already true and
			// changes nothing.
			if (!Complete())
			{
				counterPrimary += Amount;
				if (Complete())
					GoalComplete(this);
			}
		}

		public void SecondarySet(float Amount)
		{
			if (!Complete())
			{
				counterSecondary = Amount;
				if (Complete())
					GoalComplete(this);
			}
		}

		public void SecondaryUpdated(float Amount)
		{
			if (!Complete())
			{
				counterSecondary += Amount;
				if (Complete())
					GoalComplete(this);
			}
		}

		public void TertiarySet(float Amount)
		{
			if (!Complete())
			{
				counterTertiary = Amount;
				if (Complete())
					GoalComplete(this);
			}
		}

		public void TertiaryUpdated(float Amount)
		{
			if (!Complete())
			{
				counterTertiary += Amount;
				if (Complete())
					GoalComplete(this);
			}
		}

		public bool Complete()
        {
			// A target left at 0 is met by a counter at its default 0, so unused counters never
			// block completion. A goal loaded already complete never fires the callback.
			return counterPrimary >= counterPrimaryGoal && 
				counterSecondary >= counterSecondaryGoal && 
				counterTertiary >= counterTertiaryGoal;
        }
	}
}

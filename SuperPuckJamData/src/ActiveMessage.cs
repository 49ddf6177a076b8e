/*
 * Holds nineteen public fields that protobuf-net serializes and has no behavior of its own. The
 * ProtoMember numbers, not field order or names, identify each field in the encoded data, so
 * renumbering or reusing a number breaks reading data written earlier. New fields need fresh
 * numbers.
 */
using System;
using ProtoBuf;

namespace SuperPuckJamData
{
	[ProtoContract]
	public class ActiveMessage
	{

		public ActiveMessage()
		{
		}

		[ProtoMember(1)]
		public Int32 id;

		[ProtoMember(2)]
		public string title;

		[ProtoMember(3)]
		public string message;

		[ProtoMember(4)]
		public Int32 addGold;

		[ProtoMember(5)]
		public Boolean cancelable;

		[ProtoMember(6)]
		public string linkUrl;

		[ProtoMember(7)]
		public string imageUrl;

		[ProtoMember(8)]
		public string objectType;

		[ProtoMember(9)]
		public string objectData;

		[ProtoMember(10)]
		public string actionType;

		[ProtoMember(11)]
		public string actionData;

		[ProtoMember(12)]
		public DateTime timeStamp;

		[ProtoMember(13)]
		public DateTime expirationDate;

		[ProtoMember(14)]
		public Single displayPercentage;

		[ProtoMember(15)]
		public Int32 maxExecutions;

		[ProtoMember(16)]
		public Boolean active;

		[ProtoMember(17)]
		public string serverId;

		[ProtoMember(18)]
		public Boolean preserveAspect;

		[ProtoMember(19)]
		public string audio;

	}
}

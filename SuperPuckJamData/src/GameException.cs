/*
 * Holds four serialized fields describing one recorded error and has no behavior of its own.
 */
using System;
using ProtoBuf;

namespace SuperPuckJamData
{
	[ProtoContract]
	public class GameException
	{

		[ProtoMember(1)]
		public string message;

		[ProtoMember(2)]
		public string stackTrace;

		[ProtoMember(3)]
		public string deviceDetail;

		[ProtoMember(4)]
		public DateTime timeStamp;
	}
}

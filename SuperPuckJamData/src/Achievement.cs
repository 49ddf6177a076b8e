/*
 * Holds one achievement as a protobuf-net record: its text, primary and secondary counter goals
 * with their names and variables, a gold amount, an icon number and an id.
 */
using System;

using ProtoBuf;

namespace SuperPuckJamData
{
    [ProtoContract]
    public class Achievement
    {
        /// <summary>
        /// Protobuf identifies each field by these tag numbers, so changing or reusing one breaks
        /// reading data already serialized.
        /// </summary>
        [ProtoMember(1)]
        public String name;
        [ProtoMember(2)]
        public String description;
        [ProtoMember(3)]
        public float counterPrimaryGoal;
        [ProtoMember(4)]
        public float counterSecondaryGoal;
        [ProtoMember(5)]
        public String counterPrimaryName;
        [ProtoMember(6)]
        public String counterSecondaryName;
        [ProtoMember(7)]
        public String counterPrimaryVariable;
        [ProtoMember(8)]
        public String counterSecondaryVariable;
        [ProtoMember(9)]
        public float gold;
        [ProtoMember(10)]
        public int iconNumber;
        [ProtoMember(11)]
        public int id;
    } 
}

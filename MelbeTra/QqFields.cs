/*
 * Lays out a QQ header as sizes and chained offsets: flag 0, version 1, command 3, sequence 5,
 * number 7, payload 11; static initializers run in textual order, so the sizes must come first.
 */
using System;

namespace MelbeTra
{
    public struct QqFields
    {
        public static readonly int Flag = 1;
        public static readonly int Version = 2;
        public static readonly int Command = 2;
        public static readonly int Sequence = 2;
        public static readonly int QQNumber = 4;
        public static readonly int FlagPostion = 0;
        public static readonly int VersionPostion = FlagPostion + Flag;
        public static readonly int CommandPostion = VersionPostion + Version;
        public static readonly int SequencePostion = CommandPostion + Command;
        public static readonly int QQNumberPostion = SequencePostion + Sequence;
        public static readonly int PayloadPostion = QQNumberPostion + QQNumber;

    }
}

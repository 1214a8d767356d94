/*
 * Lays out the fixed 12-byte DNS header as six two-byte fields and their offsets, with the
 * question and answer data starting right after them.
 */
using System;

namespace MelbeTra
{
    public struct DnsFields
    { 
        public static readonly int ID = 2;
        public static readonly int Flags = 2;
        public static readonly int QuestionsCounts = 2;
        public static readonly int AnswersCounts = 2;
        public static readonly int AuthorityCounts = 2;
        public static readonly int AdditionalCounts = 2;
        /// <summary>
        /// Offsets work out to 0, 2, 4, 6, 8 and 10, and DataPostion to 12; these initializers
        /// depend on the sizes above having run first.
        /// </summary>
        public static readonly int IDPostion = 0;
        public static readonly int FlagsPostion = IDPostion + ID;
        public static readonly int QuestionsCountsPostion = FlagsPostion + Flags;
        public static readonly int AnswersCountsPostion = QuestionsCountsPostion + QuestionsCounts;
        public static readonly int AuthorityCountsPostion = AnswersCountsPostion + AnswersCounts;
        public static readonly int AdditionalCountsPostion = AuthorityCountsPostion + AuthorityCounts;
        public static readonly int DataPostion = AdditionalCountsPostion + AdditionalCounts ;
       
    }
}

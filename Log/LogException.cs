/*
 * Exception type internal to its assembly, built either with a message passed to Exception or with
 * none.
 */
using System;

namespace Log
{
    internal class LogException : Exception
    {
        internal LogException( string ErrMsg )
            : base( ErrMsg )
        {
        }

        #region LogException()
		/// <summary>
		/// 默认构造函数
		/// </summary>
		internal LogException()
		{
		}
		#endregion
    }
}

/*
 * Builds document and journal numbers as a two-letter prefix, the local time to the millisecond
 * and a three-digit counter. That gives 20 characters, for example "BS" + 15 time digits + "007".
 */
using System;
using System.Threading;

namespace PosCommons.UUID
{
    /// <summary>
    /// 单据号与流水号生成：前缀 + 时间(毫秒) + 序号，同一时刻多次调用也不重复
    /// </summary>
    public static class SetUpUUID
    {
        private static int sequence;

        private static string next(string prefix)
        {
            // Interlocked gives each concurrent caller its own counter value. The modulo keeps
            // three digits, so the 1001st call gives "001", and numbers stay distinct within one
            // millisecond only for up to 1000 calls.
            int seq = Interlocked.Increment(ref sequence) % 1000;
            return prefix + DateTime.Now.ToString("yyMMddHHmmssfff") + seq.ToString("000");
        }

        /// <summary>
        /// 库存流水ID
        /// </summary>
        public static string getTransferUUID()
        {
            return next("TR");
        }

        /// <summary>
        /// 报损单号
        /// </summary>
        public static string getStoreLossUUID()
        {
            return next("BS");
        }

        /// <summary>
        /// 促销申请单号
        /// </summary>
        public static string getCXRequestUUID()
        {
            return next("CX");
        }
    }
}

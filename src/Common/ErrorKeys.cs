/*
 * Keys Scanner uses as exception text and DiaResult status for busy, cancelled, failed or empty
 * runs.
 */
namespace MivaLor.Common
{
    public class ErrorKeys
    {
        // 文本提示key
        public const string DETECTING = "DETECTING";
        public const string USER_CANCLE = "USER_CANCLE";
        public const string DETECTING_EXCEPTION = "DETECTING_EXCEPTION";
        public const string DETECTING_RESULT_ISNULL = "DETECTING_RESULT_ISNULL";
    }
}

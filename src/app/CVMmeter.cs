/*
 * Bare data holder whose public fields callers set directly, with no validation.
 */
namespace RenreZa.app
{
    public class CVMmeter
    {
        public int meterIndex;     //meter的序号
        public int chindex;     //channel的起始序号
        public int channelnum;  //channel的数量

        /// <summary>
        /// All three fields stay zero until a caller assigns them.
        /// </summary>
        public CVMmeter()      //构造函数
        {
            
        }
    }
}

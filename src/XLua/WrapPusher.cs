/*
 * Hands the enum to the general Push, which stores it as userdata, not a number.
 */
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public partial class ObjectTranslator
    {
        public void PushCWNO_WARNING_CLIENT2(RealStatePtr L, BELROREN.NO_WARNING_CLIENT2 val)
        {
            Push(L, val);
        }
    }
}

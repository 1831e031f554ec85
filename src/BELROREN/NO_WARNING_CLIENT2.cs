/*
 * A one-member enum, value 1, that Lua reaches through the generated registration.
 */
namespace BELROREN
{
    public enum NO_WARNING_CLIENT2
    {
        NO_WARNING_CLIENT2_1 = 1,
    }
}

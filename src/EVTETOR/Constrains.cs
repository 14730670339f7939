/*
 * Holds the top level number; a win stops raising saved progress here.
 */
namespace EVTETOR
{
    public class Constrains
    {
        public static int maxlevel = 1755;
    }
}

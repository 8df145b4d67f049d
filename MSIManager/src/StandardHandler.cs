/*
 * Public handler signature taking no arguments and returning nothing, usable for parameterless
 * callbacks or events.
 */
namespace MSIManager
{
    public delegate void StandardHandler();
}

/*
 * Declares a callback signature that takes a char array and two ints and returns an int.
 */
namespace MisaBex.UnrealScriptParser
{
    public delegate int BlockReader(char[] block, int index, int number);
}

/*
 * Declares ReflectionUtils as an empty class with no fields or methods.
 */
using System.Runtime.CompilerServices;

public class ReflectionUtils
{
}

/*
 * Defines a delegate type for any parameterless method that returns a string.
 */
namespace BBServer
{
  public delegate string SetString();
}

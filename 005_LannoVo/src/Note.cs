/*
 * Declares an empty internal Note class with no members or behavior.
 */
namespace LannoVo
{
  internal class Note
  {
  }
}

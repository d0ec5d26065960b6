/*
 * Declares a static Init method whose body is empty, so calling it does nothing.
 */
namespace ElteMex
{
  class InitProgram
  {
    public static void Init()
    {
    }
  }
}
